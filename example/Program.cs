// Host example: does the ComSystem driver editor's part (that editor can't be had) for
// the TALSARIX HSIO driver, on a parameter file of key=value lines.
// HostExample.exe params.txt [guiportsio|guimachinesio|guibitdevice|guiworddevice|guidsystemdevice]
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;

namespace HostExample
{
	/// <summary>
	/// Loads key=value lines from the file named by the first argument into the parameter table for
	/// driver index 1, then prints the driver's name and maker. If a second argument names a
	/// screen, that screen opens in a modal OK/Cancel window. On OK, the screen's values go back
	/// into the table, and the file is rewritten: file keys come first in their original order,
	/// then keys the table gained. Two summaries from the driver are printed last, whether or not a
	/// screen was shown.
	/// </summary>
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			ComSystem.Drivers.TALSARIX_HSIO.DriverProperty drv=new ComSystem.Drivers.TALSARIX_HSIO.DriverProperty();
			Hashtable api=drv.DriverAPIs(1);
			ArrayList keys=new ArrayList();
			foreach(string line in File.ReadAllLines(args[0]))
			{
				// Only the first '=' splits the line, so "a=b=c" gives key "a" and value "b=c".
				// Lines without '=' are skipped.
				int i=line.IndexOf('=');
				if(i<0)
					continue;
				keys.Add(line.Substring(0,i));
				api[line.Substring(0,i)]=line.Substring(i+1);
			}
			Console.WriteLine("{0} ({1})",drv.GetPropertyName(1),drv.GetPropertyMakerName(1));

			if(args.Length>1)
			{
				IDriverControl gui=drv.NewGUI(1,args[1]);
				gui.DoDataExchange(false);
				if(ShowGUI((Control)gui,args[1])==DialogResult.OK)
				{
					gui.DoDataExchange(true);
					// Keys not read from the file are appended so they are saved too.
					foreach(DictionaryEntry de in api)
						if(!keys.Contains(de.Key))
							keys.Add(de.Key);
					// Opening the file this way replaces its whole content.
					StreamWriter sw=new StreamWriter(args[0]);
					foreach(string key in keys)
						sw.WriteLine("{0}={1}",key,api[key]);
					sw.Close();
				}
			}
			Console.WriteLine(drv.GetPropertySummary(1,"[sio,summary]"));
			Console.WriteLine(drv.GetPropertySummary(1,"[node,summary]"));
		}

		//--<画面表示>--------------------------------------------------------------
		// パラメータ：gui		Control	ドライバの画面
		//			 ：title	string
		// 戻り値　　：DialogResult	OK / Cancel
		// 機　　能　：ドライバの画面を OK・Cancel 付きのウィンドウで開く。
		//--------------------------------------------------------------------------
		static DialogResult ShowGUI(Control gui,string title)
		{
			Form form=new Form();
			form.Text=title;
			// The extra 36 pixels hold the 23-pixel button row placed 8 pixels below the screen.
			form.ClientSize=new Size(gui.Width,gui.Height+36);
			Button bnOK=new Button();
			bnOK.Text="OK";
			bnOK.DialogResult=DialogResult.OK;
			bnOK.SetBounds(8,gui.Height+8,75,23);
			Button bnCancel=new Button();
			bnCancel.Text="Cancel";
			bnCancel.DialogResult=DialogResult.Cancel;
			bnCancel.SetBounds(88,gui.Height+8,75,23);
			form.Controls.Add(gui);
			form.Controls.Add(bnOK);
			form.Controls.Add(bnCancel);
			form.AcceptButton=bnOK;
			form.CancelButton=bnCancel;
			return form.ShowDialog();
		}
	}
}
