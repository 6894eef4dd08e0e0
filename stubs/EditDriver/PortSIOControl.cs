// Stand-in for the ComSystem driver editor's serial line-port screen, which belongs to
// that editor and can't be had: its controls laid out in code, the station among them,
// with the titles of the [sio] keys and a Default button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		public PortSIOControl()
		{
			AddRadios("[sio],siotype","Interface",8,8,384,new string[]{"rdRS232c","rdRS422_2","rdRS422_4"},new string[]{"RS-232C","RS-422 2-wire","RS-422 4-wire"},0);
			ComboBox cbSpeed=new ComboBox();
			cbSpeed.DropDownStyle=ComboBoxStyle.DropDownList;
			AddInput("[sio],speed","lbSpeed","Speed",cbSpeed,"cbSpeed",60);
			AddRadios("[sio],length","Data length",8,88,184,new string[]{"rdLength7","rdLength8"},new string[]{"7 bits","8 bits"},1);
			AddRadios("[sio],parity","Parity",8,140,384,new string[]{"rdParityNone","rdParityEven","rdParityOdd"},new string[]{"None","Even","Odd"},0);
			AddRadios("[sio],stop","Stop bits",200,88,192,new string[]{"rdStop1","rdStop2"},new string[]{"1 bit","2 bits"},0);
			AddRadios("[sio],flow","Flow control",8,192,384,new string[]{"rdFlowNone","rdFlowXONXOFF","rdFlowEr"},new string[]{"None","XON/XOFF","ER"},0);
			AddUpDown("[sio],timeout","Timeout","Timeout",244,3);
			AddUpDown("[sio],retry","Retry","Retry",272,2);
			AddUpDown("[sio],txwait","TxWait","TX wait",300,0);
			AddUpDown(null,"Station","Station No.",328,0);

			Size=new Size(400,380);
			Button bnDefault=new Button();
			bnDefault.Name="bnDefault";
			bnDefault.Text="Default";
			bnDefault.SetBounds(325,357,75,23);
			bnDefault.Click+=new EventHandler(bnDefault_Click);
			Controls.Add(bnDefault);
		}

		private void AddRadios(string key,string title,int x,int y,int w,string[] names,string[] texts,int check)
		{
			GroupBox gb=new GroupBox();
			gb.Text=title;
			gb.SetBounds(x,y,w,44);
			int rdWidth=(w-16)/names.Length;
			for(int i=0;i<names.Length;i++)
			{
				RadioButton rd=new RadioButton();
				rd.Name=names[i];
				rd.Text=texts[i];
				rd.SetBounds(8+i*rdWidth,16,rdWidth-4,20);
				rd.Checked=(i==check);
				gb.Controls.Add(rd);
			}
			Controls.Add(gb);
			m_TitleTbl[key]=title;
		}

		private void AddInput(string key,string lbName,string title,Control ctrl,string name,int y)
		{
			Label lb=new Label();
			lb.Name=lbName;
			lb.Text=title;
			lb.SetBounds(8,y+3,100,16);
			ctrl.Name=name;
			ctrl.SetBounds(120,y,120,21);
			Controls.Add(lb);
			Controls.Add(ctrl);
			if(key!=null)
				m_TitleTbl[key]=title;
		}

		private void AddUpDown(string key,string name,string title,int y,decimal val)
		{
			NumericUpDown ud=new NumericUpDown();
			ud.Maximum=999;
			ud.Value=val;
			AddInput(key,"lb"+name,title,ud,"ud"+name,y);
		}

		private void bnDefault_Click(object sender,EventArgs e)
		{
			SetDefaultValue(true);
		}
	}
}
