/*
 * Drives the HSIO driver the way the ComSystem editor would. Each test fills the parameter table
 * of driver 1 from key=value lines and asks NewGUI for a screen. It loads the table into the
 * controls with DoDataExchange(false), changes controls, stores them back with
 * DoDataExchange(true), and then checks the table. The screens share that one Hashtable with the
 * test, so entries set before Open are what a screen loads. Out-of-range and unparseable entries
 * are expected to leave the stored values as they were.
 */
using System.Collections;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;
using Xunit;

namespace ComSystem.Drivers.TALSARIX_HSIO.Tests
{
	// The driver called as the ComSystem editor calls it: NewGUI, then DoDataExchange,
	// GetSummary and the Default button, on the parameter table of driver 1.
	public class DriverTests
	{
		/// <summary>
		/// xUnit builds a new instance for each fact, so every test starts from a fresh
		/// DriverProperty and a freshly filled table.
		/// </summary>
		private DriverProperty drv=new DriverProperty();
		private Hashtable api;

		public DriverTests()
		{
			// This is the same table the screens edit, so the assertions read it directly, and any
			// change made to it before Open is what the screen loads.
			api=drv.DriverAPIs(1);
			string[] lines={"[sio],siotype=2","[sio],speed=0096","[sio],length=1","[sio],parity=2","[sio],stop=2",
				"[sio],flow=4","[sio],timeout=5","[sio],retry=6","[sio],txwait=7","[sio],Protocol=1","[node],model=1","[node],StaNo=7"};
			// Each line splits at '=' into key and value. For example, "[sio],speed=0096" gives
			// the key "[sio],speed" and the value "0096". The keys hold commas but no '='.
			foreach(string line in lines)
				api[line.Split('=')[0]]=line.Split('=')[1];
		}

		private DriverControl Open(string group)
		{
			DriverControl gui=(DriverControl)drv.NewGUI(1,group);
			// Loading puts the stored values into the controls; without it they would show only
			// their design-time values.
			gui.DoDataExchange(false);
			return gui;
		}

		private static bool Checked(DriverControl gui,string name)
		{
			return ((RadioButton)gui.ControlGet(name)).Checked;
		}

		[Fact]
		public void NameAndMakerComeFromTheStringResources()
		{
			Assert.Equal("TALSARIX HSIO",drv.GetPropertyName(1));
			Assert.Equal("TALSARIX",drv.GetPropertyMakerName(1));
		}

		[Fact]
		public void NewGUIGivesTheScreenOfItsGroupOnTheDriversTable()
		{
			// The three device groups share DeviceControl, and each must carry the driver's own
			// table and the group name it was asked for; any other group gives null.
			Assert.IsType<PortSIOControl>(drv.NewGUI(1,"guiportsio"));
			Assert.IsType<MachineSIOControl>(drv.NewGUI(1,"guimachinesio"));
			foreach(string group in new string[]{"guibitdevice","guiworddevice","guidsystemdevice"})
			{
				DriverControl gui=(DriverControl)drv.NewGUI(1,group);
				Assert.IsType<DeviceControl>(gui);
				Assert.Same(api,gui.DriverAPIs);
				Assert.Equal(group,gui.Group);
			}
			Assert.Null(drv.NewGUI(1,"guiunknown"));
		}

		[Fact]
		public void PortScreenShowsAndStoresTheSioValues()
		{
			DriverControl gui=Open("guiportsio");
			// The stored codes map to radios: siotype 2 is RS-422 2-wire, length 1 is 7 bits,
			// parity 2 is Even, stop 2 is two bits and flow 4 is ER.
			Assert.True(Checked(gui,"rdRS422_2") && Checked(gui,"rdLength7") && Checked(gui,"rdParityEven") && Checked(gui,"rdStop2") && Checked(gui,"rdFlowEr"));
			// The speed code "0096" shows as "9600". The list holds seven speeds, and index 6
			// stores "1152" further down.
			Assert.Equal("9600",gui.ControlGet("cbSpeed").Text);
			Assert.Equal(7,((ComboBox)gui.ControlGet("cbSpeed")).Items.Count);
			Assert.Equal("Protocol 2",gui.ControlGet("cbProtocol").Text);
			Assert.Equal(5m,((NumericUpDown)gui.ControlGet("udTimeout")).Value);
			// The station input exists on this screen but must stay hidden.
			Assert.False(gui.ControlGet("udStation").Visible);

			((RadioButton)gui.ControlGet("rdRS422_4")).Checked=true;
			((ComboBox)gui.ControlGet("cbSpeed")).SelectedIndex=6;
			((ComboBox)gui.ControlGet("cbProtocol")).SelectedIndex=0;
			// Only Text is set, not Value, so this checks that DoDataExchange(true) takes the
			// typed text.
			gui.ControlGet("udRetry").Text="9";
			gui.DoDataExchange(true);
			Assert.Equal("4",api["[sio],siotype"]);
			Assert.Equal("1152",api["[sio],speed"]);
			Assert.Equal("0",api["[sio],Protocol"]);
			Assert.Equal("9",api["[sio],retry"]);
		}

		[Fact]
		public void PortScreenPutsAnOutOfRangeTimeoutBack()
		{
			DriverControl gui=Open("guiportsio");
			NumericUpDown udTimeout=(NumericUpDown)gui.ControlGet("udTimeout");
			// 200 is out of range for the timeout, so the stored "5" and the control's Value of 5
			// are both expected back; 1000 likewise.
			udTimeout.Text="200";
			gui.DoDataExchange(true);
			Assert.Equal("5",api["[sio],timeout"]);
			Assert.Equal(5m,udTimeout.Value);
			udTimeout.Text="1000";
			gui.DoDataExchange(true);
			Assert.Equal("5",api["[sio],timeout"]);
			// An empty, non-numeric or negative entry leaves all three stored numbers as the
			// constructor set them.
			foreach(string text in new string[]{"","x","-1"})
			{
				udTimeout.Text=text;
				gui.ControlGet("udRetry").Text=text;
				gui.ControlGet("udTxWait").Text=text;
				gui.DoDataExchange(true);
				Assert.Equal("5",api["[sio],timeout"]);
				Assert.Equal("6",api["[sio],retry"]);
				Assert.Equal("7",api["[sio],txwait"]);
			}
		}

		[Fact]
		public void PortDefaultButtonStoresTheDesignedDefaults()
		{
			DriverControl gui=Open("guiportsio");
			((Button)gui.ControlGet("bnDefault")).PerformClick();
			// Default both sets and stores the designed values: the first radio of each group
			// except data length (8 bits, "2"), the first speed "0024", timeout 3, retry 2, tx
			// wait 0 and protocol 0.
			Assert.Equal("1",api["[sio],siotype"]);
			Assert.Equal("0024",api["[sio],speed"]);
			Assert.Equal("2",api["[sio],length"]);
			Assert.Equal("1",api["[sio],parity"]);
			Assert.Equal("1",api["[sio],stop"]);
			Assert.Equal("1",api["[sio],flow"]);
			Assert.Equal("3",api["[sio],timeout"]);
			Assert.Equal("2",api["[sio],retry"]);
			Assert.Equal("0",api["[sio],txwait"]);
			Assert.Equal("0",api["[sio],Protocol"]);
		}

		[Fact]
		public void NodeScreenShowsAndStoresSeriesAndStation()
		{
			DriverControl gui=Open("guimachinesio");
			ComboBox cbSeries=(ComboBox)gui.ControlGet("cbSeries");
			Assert.Equal(3,cbSeries.Items.Count);
			// Model code "1" shows as "Series 1", and index 2 stores "2", so here the stored model
			// code equals the list index.
			Assert.Equal("Series 1",cbSeries.Text);
			Assert.Equal(7m,((NumericUpDown)gui.ControlGet("udStaNo")).Value);

			cbSeries.SelectedIndex=2;
			gui.ControlGet("udStaNo").Text="31";
			gui.DoDataExchange(true);
			Assert.Equal("2",api["[node],model"]);
			Assert.Equal("31",api["[node],StaNo"]);
		}

		[Fact]
		public void NodeScreenPutsAnOutOfRangeStationBack()
		{
			DriverControl gui=Open("guimachinesio");
			// 31 is accepted above, but 40, 100 and an empty entry each keep the stored 7.
			gui.ControlGet("udStaNo").Text="40";
			gui.DoDataExchange(true);
			Assert.Equal("7",api["[node],StaNo"]);
			gui.ControlGet("udStaNo").Text="100";
			gui.DoDataExchange(true);
			Assert.Equal("7",api["[node],StaNo"]);
			gui.ControlGet("udStaNo").Text="";
			gui.DoDataExchange(true);
			Assert.Equal("7",api["[node],StaNo"]);
		}

		[Fact]
		public void NodeScreenOnRS232cDisablesTheStationAndStores00()
		{
			// This is set before Open so that the screen loads RS-232C; on that interface the
			// station is disabled, and it is stored and summarised as "00" rather than 7.
			api["[sio],siotype"]="1";
			DriverControl gui=Open("guimachinesio");
			Assert.False(gui.ControlGet("udStaNo").Enabled);
			gui.DoDataExchange(true);
			Assert.Equal("00",api["[node],StaNo"]);
			Assert.Contains("Station No.:00",(string)drv.GetPropertySummary(1,"[node,summary]"));
		}

		[Fact]
		public void NodeDefaultButtonStoresTheDefaultsAndDisposeRaisesClosed()
		{
			DriverControl gui=Open("guimachinesio");
			((Button)gui.ControlGet("bnDefault")).PerformClick();
			Assert.Equal("0",api["[node],model"]);
			Assert.Equal("0",api["[node],StaNo"]);

			bool closed=false;
			// The handler is subscribed after the Default click, so only the Dispose below can set
			// the flag.
			gui.Closed+=delegate{ closed=true; };
			gui.Dispose();
			Assert.True(closed);
		}

		[Fact]
		public void SummariesGiveThePortAndNodeSettings()
		{
			// Summaries are asked of the driver by key without a screen being opened. Each line is
			// the title, a colon, the shown value and CRLF, and the sio lines end with the
			// protocol.
			string sio=(string)drv.GetPropertySummary(1,"[sio,summary]");
			Assert.Contains("Interface:RS-422 2-wire\r\nSpeed:9600\r\n",sio);
			Assert.Contains("Timeout:5\r\n",sio);
			Assert.EndsWith("Protocol:Protocol 2\r\n",sio);
			Assert.Equal("Series:Series 1\r\nStation No.:7\r\n",drv.GetPropertySummary(1,"[node,summary]"));
			// An unknown summary key gives null.
			Assert.Null(drv.GetPropertySummary(1,"[other,summary]"));
		}

		[Fact]
		public void InQuiryGivesTheStoredNumber()
		{
			Assert.Equal(5u,drv.InQuiry(1,"[sio],timeout"));
			// A key absent from the table gives 0xFFFFFFFF instead of a number.
			Assert.Equal(0xFFFFFFFFu,drv.InQuiry(1,"[sio],missing"));
		}
	}
}
