// Stand-in for the ComSystem driver editor's DriverControl, which belongs to that
// editor and can't be had: the base of every driver screen, exchanging its controls
// with the driver's parameter table (DDX_*), giving its summary and its defaults.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	public class DriverControl : UserControl, IDriverControl
	{
		protected Hashtable m_api;
		protected ListDictionary m_TitleTbl=new ListDictionary();	// キー→タイトル（追加順）
		private Hashtable m_DefaultTbl=new Hashtable();			// コントロール→既定値
		private Hashtable m_ShowTbl=new Hashtable();			// キー→表示中の文字列
		private string m_Group;

		public event EventHandler Closed;

		public Hashtable DriverAPIs
		{
			get{ return m_api; }
			set
			{
				m_api=value;
				m_DefaultTbl.Clear();
				SaveDefault(Controls);
			}
		}

		public string Group
		{
			get{ return m_Group; }
			set{ m_Group=value; }
		}

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		//--<コントロール取得>------------------------------------------------------
		// パラメータ：name		string	コントロール名
		// 戻り値　　：Control：成功
		//			 ：null	：なし
		// 機　　能　：名前でコントロールを探す（子の子まで）。
		//--------------------------------------------------------------------------
		public Control ControlGet(string name)
		{
			Control[] found=Controls.Find(name,true);
			return found.Length>0 ? found[0] : null;
		}

		protected void ControlShow(string name,bool visible)
		{
			ControlGet(name).Visible=visible;
		}

		protected void DDX_Radio(bool bSave,string name,string key,string val)
		{
			RadioButton rd=(RadioButton)ControlGet(name);
			if(bSave==false)
				rd.Checked=(val==(m_api[key] as string));
			else if(rd.Checked)
				m_api[key]=val;
			if(rd.Checked)
				m_ShowTbl[key]=rd.Text;
		}

		protected void DDX_Combo(bool bSave,string name,string key,string[] codes)
		{
			ComboBox cb=(ComboBox)ControlGet(name);
			if(bSave==false)
				cb.SelectedIndex=Array.IndexOf(codes,m_api[key]);
			else if(cb.SelectedIndex>=0)
				m_api[key]=codes[cb.SelectedIndex];
			m_ShowTbl[key]=cb.Text;
		}

		protected void DDX_Text(bool bSave,Control ctrl,string key)
		{
			if(bSave==false)
				ctrl.Text=m_api[key] as string;
			NumericUpDown ud=ctrl as NumericUpDown;
			if(ud!=null)	// 入力文字を Value へ（Mono は検証しないことがある）
				ud.Value=Math.Max(ud.Minimum,Math.Min(ud.Maximum,decimal.Parse(ud.Text)));
			if(bSave)
				m_api[key]=ctrl.Text;
			m_ShowTbl[key]=ctrl.Text;
		}

		//--<サマリ>----------------------------------------------------------------
		// 戻り値　　：string	1行1項目「タイトル:表示値」
		// 機　　能　：画面を読み込み、タイトルごとに表示中の値を返す。
		//			   コントロールと交換しなかった項目は格納値。
		//--------------------------------------------------------------------------
		public string GetSummary()
		{
			m_ShowTbl.Clear();
			DoDataExchange(false);
			string str="";
			foreach(DictionaryEntry de in m_TitleTbl)
			{
				object val=m_ShowTbl.Contains(de.Key) ? m_ShowTbl[de.Key] : m_api[de.Key];
				str+=string.Format("{0}:{1}\r\n",de.Value,val);
			}
			return str;
		}

		//--<既定値>----------------------------------------------------------------
		// パラメータ：bSave		bool	=true：既定値を格納する
		// 機　　能　：入力を DriverAPIs を受けた時の値（設計時の既定値）に戻す。
		//--------------------------------------------------------------------------
		public void SetDefaultValue(bool bSave)
		{
			foreach(DictionaryEntry de in m_DefaultTbl)
			{
				if(de.Key is RadioButton)
					((RadioButton)de.Key).Checked=(bool)de.Value;
				else if(de.Key is ComboBox)
					((ComboBox)de.Key).SelectedIndex=(int)de.Value;
				else
					((NumericUpDown)de.Key).Value=(decimal)de.Value;
			}
			if(bSave)
				DoDataExchange(true);
		}

		private void SaveDefault(Control.ControlCollection ctrls)
		{
			foreach(Control ctrl in ctrls)
			{
				if(ctrl is RadioButton)
					m_DefaultTbl[ctrl]=((RadioButton)ctrl).Checked;
				else if(ctrl is ComboBox)
					m_DefaultTbl[ctrl]=Math.Max(((ComboBox)ctrl).SelectedIndex,0);
				else if(ctrl is NumericUpDown)
					m_DefaultTbl[ctrl]=((NumericUpDown)ctrl).Value;
				SaveDefault(ctrl.Controls);
			}
		}

		protected void PerformClosed(object sender,EventArgs e)
		{
			if(Closed!=null)
				Closed(sender,e);
		}
	}
}
