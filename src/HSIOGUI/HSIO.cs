/*
 * Supplies the property editor for a serial driver: DriverProperty builds a WinForms control for a
 * requested group string, hands it the driver's API object and the group, and reuses the same
 * controls to produce summary text. PortSIOControl extends a base port-settings control by hiding
 * its station fields, adding a protocol combo in their place and binding each control to a
 * "[sio],..." key in DoDataExchange. MachineSIOControl edits the "[node],..." model and station
 * number. On load, it enables the station number according to the port's "[sio],siotype" value.
 * Both controls keep the last accepted numeric values in fields, so that rejected text is restored
 * from them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;
using System.Reflection;
using System.Resources;

namespace ComSystem.Drivers.TALSARIX_HSIO
{
	/// <summary>
	/// DriverProperty の概略の説明です。
	/// </summary>
	public class DriverProperty : ComSystem.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		//--<新規GUI作成>----------------------------------------------------------
		// パラメータ：DriverID	uint
		//			 ：Group			string “guiportsio”
		//							 “guimachinesio”
		// 戻り値　　：IDriverControl：成功
		//			 ：null：失敗
		// 機　　能　：グループに応じたGUIコントロールを作成する。
		//--------------------------------------------------------------------------
		public override IDriverControl NewGUI(uint DriverID,string Group)
		{
			// Stays null for any group string not matched below, so an unknown group makes the
			// method return null.
			IDriverControl gui=null;

			if(Group=="guiportsio")
				gui=new PortSIOControl();
			else if(Group=="guimachinesio")
				gui=new MachineSIOControl();
			else if( Group == "guibitdevice" )
			{
				// The three device groups all get a DeviceControl and differ only in the Group
				// string assigned afterwards.
				gui = new DeviceControl();
			}
			else if( Group == "guiworddevice" )
			{
				gui = new DeviceControl();
			}
			else if( Group == "guidsystemdevice" )
			{
				gui = new DeviceControl();
			}
			
			// Each created control gets the API object for DriverID and then its group; the cast
			// throws InvalidCastException if a created control is not a DriverControl.
			if(gui!=null)
				((DriverControl)gui).DriverAPIs=DriverAPIs(DriverID);
			if( gui != null )
				((DriverControl)gui).Group=Group;
			
			return gui;
		}
		//--<お問合せ>----------------------------------------------------------
		// パラメータ：DriverID	uint
		// 戻り値　　：0xFFFFFFFE：オンライン値でのお問合せが必要
		//			 ：0xFFFFFFFF：エラー
		// 機　　能　：入力されたパラメータ情報をチェック
		//--------------------------------------------------------------------------
		public override uint InQuiry(uint DriverID,string Key)
		{
			return base.InQuiry (DriverID,Key);
		}
		//--<ﾊﾟﾗﾒｰﾀｻﾏﾘ>--------------------------------------------------------
		// パラメータ：DriverID	uint
		// 戻り値　　：null		失敗
		//            オブジェクト	成功
		// 機　　能　：GUIに表示する文字列を返す。
		//--------------------------------------------------------------------------
		public override object GetPropertySummary(uint DriverID,string strKey)
		{
			DriverControl	ctrl=null;

			// Only two keys yield a summary: "[node,summary]" builds a fresh machine control and
			// "[sio,summary]" a fresh port control; any other key leaves ctrl null, so null is
			// returned.
			switch(strKey){
			case "[node,summary]":
				ctrl=NewGUI(DriverID,"guimachinesio") as DriverControl;
				break;
			case "[sio,summary]":
				ctrl=NewGUI(DriverID,"guiportsio")    as DriverControl;
				break;
			}

			if(ctrl==null)
				return null;

			return ctrl.GetSummary();
		}
		//--<ｿﾞｰﾝ名>----------------------------------------------------------
		// パラメータ：DriverID	uint
		// 戻り値　　：String：成功
		//			 ：null	   ：失敗
		// 機　　能　：ゾーンの名称
		//--------------------------------------------------------------------------



		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name is the namespace plus ".String", looked up in this assembly;
			// DriverID does not affect the result.
			string strNameSpace=string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager	res=new ResourceManager(strNameSpace,Assembly.GetExecutingAssembly());
			return				res.GetString("Name");
		}
		//--<ｿﾞｰﾝﾒｰｶ名>----------------------------------------------------------
		// パラメータ：DriverID	uint
		// 戻り値　　：String：成功
		//			 ：null	   ：失敗
		// 機　　能　：ゾーンのメーカ名
		//--------------------------------------------------------------------------
		public override object GetPropertyMakerName(uint DriverID)
		{
			// Reads the same resource table as GetPropertyName, under the key "MakerName".
			string strNameSpace=string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager	res=new ResourceManager(strNameSpace,Assembly.GetExecutingAssembly());
			return				res.GetString("MakerName");
		}







	}

	//--<PortSIOGUI>----------------------------------------------------------
	// 概　　要　：システム情報登録【ラインポート】
	// 作 成 日　：2004-01-09
	//--------------------------------------------------------------------------
	public class PortSIOControl : ComSystem.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary>
		/// These fields are the fallbacks restored when timeout, retry or tx-wait text is rejected;
		/// the tx-wait fallback starts at 0.
		/// </summary>
		private decimal decTimeoutOldVal = 3;
		private decimal decRetryOldVal	 = 2;
		private decimal decTxWaitOldVal;

		private System.Windows.Forms.Label lbProtocol;
		private System.Windows.Forms.ComboBox cbProtocol;
		private System.ComponentModel.IContainer components;

		public PortSIOControl()
		{
			InitializeComponent();
			
			ComboBox		cbSpeed=(ComboBox)ControlGet("cbSpeed");
			cbSpeed.Items.Clear();
			// The position of each speed here must match the code at the same index in
			// DoDataExchange, for example "9600" at index 2 maps to "0096".
			cbSpeed.Items.AddRange(new object[] {"2400",
													"4800",
													"9600",
													"19200",
													"38400",
													"57600",
													"115200"});

			//
			// 局番・インターフェイス関連
			ControlShow("lbStation",false);	
			ControlShow("udStation",false);	                 

			// The protocol label and combo take over the positions of the hidden station label and
			// up-down.
			Control		lbStation = ControlGet("lbStation");
			Control		udStation = ControlGet("udStation");

			lbProtocol.Location	= lbStation.Location;
			cbProtocol.Location	= udStation.Location;

			Point p1 = lbProtocol.Location;
			Point p2 = udStation.Location;

			// The height shrinks by the protocol label's Y minus the up-down's Y; with the label
			// at Y 100 and the up-down at Y 96, the control loses 4 pixels (a negative difference
			// grows it).
			p1.Y	-= p2.Y;
			Size = new Size(Size.Width,(Size.Height-p1.Y));

			// Protocol1 and Protocol2 are added in this order so that they line up with the codes
			// "0" and "1" bound to cbProtocol.
			ResourceManager res=new ResourceManager("ComSystem.Drivers.TALSARIX_HSIO.String",Assembly.GetExecutingAssembly());
			string str=res.GetString("Protocol1");
			cbProtocol.Items.Add(str);
			str=res.GetString("Protocol2");
			cbProtocol.Items.Add(str);

			Button bn=(Button)ControlGet("bnDefault");
			// The default button is re-anchored to the bottom-right corner after the height
			// change.
			bn.Location=new System.Drawing.Point(this.Size.Width-bn.Size.Width,this.Size.Height-bn.Size.Height);

			// Registers the protocol label text as the title of the "[sio],Protocol" key.
			m_TitleTbl[string.Format("[sio],{0}","Protocol")]=lbProtocol.Text;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.lbProtocol = new System.Windows.Forms.Label();
			this.cbProtocol = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbProtocol
			// 
			this.lbProtocol.AccessibleDescription = resources.GetString("lbProtocol.AccessibleDescription");
			this.lbProtocol.AccessibleName = resources.GetString("lbProtocol.AccessibleName");
			this.lbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbProtocol.Anchor")));
			this.lbProtocol.AutoSize = ((bool)(resources.GetObject("lbProtocol.AutoSize")));
			this.lbProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbProtocol.Dock")));
			this.lbProtocol.Enabled = ((bool)(resources.GetObject("lbProtocol.Enabled")));
			this.lbProtocol.Font = ((System.Drawing.Font)(resources.GetObject("lbProtocol.Font")));
			this.lbProtocol.Image = ((System.Drawing.Image)(resources.GetObject("lbProtocol.Image")));
			this.lbProtocol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.ImageAlign")));
			this.lbProtocol.ImageIndex = ((int)(resources.GetObject("lbProtocol.ImageIndex")));
			this.lbProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbProtocol.ImeMode")));
			this.lbProtocol.Location = ((System.Drawing.Point)(resources.GetObject("lbProtocol.Location")));
			this.lbProtocol.Name = "lbProtocol";
			this.lbProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbProtocol.RightToLeft")));
			this.lbProtocol.Size = ((System.Drawing.Size)(resources.GetObject("lbProtocol.Size")));
			this.lbProtocol.TabIndex = ((int)(resources.GetObject("lbProtocol.TabIndex")));
			this.lbProtocol.Text = resources.GetString("lbProtocol.Text");
			this.lbProtocol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.TextAlign")));
			this.lbProtocol.Visible = ((bool)(resources.GetObject("lbProtocol.Visible")));
			// 
			// cbProtocol
			// 
			this.cbProtocol.AccessibleDescription = resources.GetString("cbProtocol.AccessibleDescription");
			this.cbProtocol.AccessibleName = resources.GetString("cbProtocol.AccessibleName");
			this.cbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbProtocol.Anchor")));
			this.cbProtocol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbProtocol.BackgroundImage")));
			this.cbProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbProtocol.Dock")));
			this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProtocol.Enabled = ((bool)(resources.GetObject("cbProtocol.Enabled")));
			this.cbProtocol.Font = ((System.Drawing.Font)(resources.GetObject("cbProtocol.Font")));
			this.cbProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbProtocol.ImeMode")));
			this.cbProtocol.IntegralHeight = ((bool)(resources.GetObject("cbProtocol.IntegralHeight")));
			this.cbProtocol.ItemHeight = ((int)(resources.GetObject("cbProtocol.ItemHeight")));
			this.cbProtocol.Location = ((System.Drawing.Point)(resources.GetObject("cbProtocol.Location")));
			this.cbProtocol.MaxDropDownItems = ((int)(resources.GetObject("cbProtocol.MaxDropDownItems")));
			this.cbProtocol.MaxLength = ((int)(resources.GetObject("cbProtocol.MaxLength")));
			this.cbProtocol.Name = "cbProtocol";
			this.cbProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbProtocol.RightToLeft")));
			this.cbProtocol.Size = ((System.Drawing.Size)(resources.GetObject("cbProtocol.Size")));
			this.cbProtocol.TabIndex = ((int)(resources.GetObject("cbProtocol.TabIndex")));
			this.cbProtocol.Text = resources.GetString("cbProtocol.Text");
			this.cbProtocol.Visible = ((bool)(resources.GetObject("cbProtocol.Visible")));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbProtocol);
			this.Controls.Add(this.lbProtocol);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lbProtocol, 0);
			this.Controls.SetChildIndex(this.cbProtocol, 0);
			this.ResumeLayout(false);

		}
		#endregion

		//--<データ交換>------------------------------------------------------------
		// パラメータ：bSave		bool	=true：コントロール →オブジェクト＊
		//											=false：コントロール ←オブジェクト＊
		// 戻り値　　：uint			=0：成功
		// 機　　能　：コントロールのオブジェクト指定項目をDoDataExchangeで変換処理をする。
		//--------------------------------------------------------------------------
		public override uint DoDataExchange(bool bSave)
		{
			// Each radio binds the same key and stores its own code when checked.
			DDX_Radio(bSave,"rdRS232c",		string.Format("[sio],{0}","siotype"),"1");
			DDX_Radio(bSave,"rdRS422_2",	string.Format("[sio],{0}","siotype"),"2");
			DDX_Radio(bSave,"rdRS422_4",	string.Format("[sio],{0}","siotype"),"4");
			DDX_Combo(bSave,"cbSpeed",		string.Format("[sio],{0}","speed")  ,new string[]{"0024","0048","0096","0192","0384","0576","1152"});
			DDX_Radio(bSave,"rdLength7",	string.Format("[sio],{0}","length"),"1");
			DDX_Radio(bSave,"rdLength8",	string.Format("[sio],{0}","length"),"2");
			DDX_Radio(bSave,"rdParityNone",	string.Format("[sio],{0}","parity"),"1");
			DDX_Radio(bSave,"rdParityEven",	string.Format("[sio],{0}","parity"),"2");
			DDX_Radio(bSave,"rdParityOdd",	string.Format("[sio],{0}","parity"),"4");
			DDX_Radio(bSave,"rdStop1",		string.Format("[sio],{0}","stop"),  "1");
			DDX_Radio(bSave,"rdStop2",		string.Format("[sio],{0}","stop"),  "2");
			DDX_Radio(bSave,"rdFlowNone",	string.Format("[sio],{0}","flow"),  "1");
			DDX_Radio(bSave,"rdFlowXONXOFF",string.Format("[sio],{0}","flow"),  "2");
			DDX_Radio(bSave,"rdFlowEr",		string.Format("[sio],{0}","flow"),  "4");

			uint			uiVal;
			NumericUpDown	UpDown;
			UpDown		=(NumericUpDown)ControlGet("udTimeout");
			// Text of 4 or more characters is reverted without parsing, even on load. Shorter text
			// that fails to parse becomes uint.MaxValue, so a save treats it as out of range. For
			// example, "0" or "200" reverts to the previous timeout on save, because only 1 to 127
			// is accepted.
			if(UpDown.Text.Length< 4)
			{
				try{
					uiVal=uint.Parse(UpDown.Text);
				}catch{
					uiVal=uint.MaxValue;	// 数値でない入力は範囲外として元に戻す
				}
				if(bSave==true){
					if(uiVal < 1 || 127 < uiVal){
						UpDown.Text	=decTimeoutOldVal.ToString();
						UpDown.Value=decTimeoutOldVal;
					}
				}
			}else{
				UpDown.Text	=decTimeoutOldVal.ToString();
				UpDown.Value=decTimeoutOldVal;
			}
			DDX_Text(bSave,UpDown,string.Format("[sio],{0}","timeout"));
			// Whatever value survives becomes the fallback for the next exchange.
			decTimeoutOldVal = UpDown.Value;

			UpDown=(NumericUpDown)ControlGet("udRetry");
			if(UpDown.Text.Length< 4)
			{
				try{
					uiVal=uint.Parse(UpDown.Text);
				}catch{
					uiVal=uint.MaxValue;	// 数値でない入力は範囲外として元に戻す
				}
				if(bSave==true){
					// A uint cannot be below 0, so only values above 255 or unparsable text
					// trigger the revert.
					if(0>uiVal || 255<uiVal){
						UpDown.Text=decRetryOldVal.ToString();
						UpDown.Value=decRetryOldVal;
					}
				}
			}else{
				UpDown.Text=decRetryOldVal.ToString();
				UpDown.Value=decRetryOldVal;
			}
			DDX_Text(bSave,UpDown,string.Format("[sio],{0}","retry"));
			decRetryOldVal = UpDown.Value;


			UpDown=(NumericUpDown)ControlGet("udTxWait");
			if(UpDown.Text.Length< 4)
			{
				try{
					uiVal=uint.Parse(UpDown.Text);
				}catch{
					uiVal=uint.MaxValue;	// 数値でない入力は範囲外として元に戻す
				}
				if(bSave==true){
					// Uses the same 0 to 255 rule as the retry check, with a fallback that starts
					// at 0.
					if(0>uiVal || 255<uiVal){
						UpDown.Text	=decTxWaitOldVal.ToString();
						UpDown.Value=decTxWaitOldVal;
					}
				}
			}else{
				UpDown.Text	=decTxWaitOldVal.ToString();
				UpDown.Value=decTxWaitOldVal;
			}
			DDX_Text(bSave,UpDown,string.Format("[sio],{0}","txwait"));
			decTxWaitOldVal = UpDown.Value;


			// The combo index maps to "0" or "1" in the order the protocol items were added.
			DDX_Combo(bSave,"cbProtocol",	string.Format("[sio],{0}","Protocol"),	new string[]{"0","1"});

			// Returns 0 on every path.
			return 0;
		}

	}

	public class MachineSIOControl : DriverControl
	{
		#region フォーム変数
		/// <summary>
		/// Last accepted station number, restored when the text is rejected; starts at 0.
		/// </summary>
		private decimal decStaNoOldVal;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.Label ModelMsg;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbStaNo;
		public System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.NumericUpDown udStaNo;
		#endregion
		private System.ComponentModel.IContainer components;

		public MachineSIOControl()
		{
			InitializeComponent();

			// Sets the group so that a control created outside NewGUI still has it.
			Group = "guimachinesio";

			string str;
			string strRes=string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager	res=new ResourceManager(strRes,Assembly.GetExecutingAssembly());
			// The series items are added in this order to match the codes "0", "1" and "2" bound
			// to cbSeries.
			str=res.GetString("Series0");
			cbSeries.Items.Add(str);
			str=res.GetString("Series1");
			cbSeries.Items.Add(str);
			str=res.GetString("Series2");
			cbSeries.Items.Add(str);


			m_TitleTbl[string.Format("[node],{0}","model")]	=lbSeries.Text;
			m_TitleTbl[string.Format("[node],{0}","StaNo")]	=lbStaNo.Text;


			bnDefault.Location=new System.Drawing.Point(this.Size.Width-bnDefault.Size.Width,this.Size.Height-bnDefault.Size.Height);
		}

		//--<破棄>------------------------------------------------------------------
		// パラメータ：disposing：bool
		// 戻り値　　：なし
		// 機　　能　：フォームを破棄したとき
		//--------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Raises the closed notification only after base disposal has run.
			PerformClosed(this, new EventArgs());
		}

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		///  デザイナ サポートに必要なメソッドです。
		///  このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbSeries = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.ModelMsg = new System.Windows.Forms.Label();
			this.lbStaNo = new System.Windows.Forms.Label();
			this.udStaNo = new System.Windows.Forms.NumericUpDown();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udStaNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
			// 
			// ModelMsg
			// 
			this.ModelMsg.AccessibleDescription = resources.GetString("ModelMsg.AccessibleDescription");
			this.ModelMsg.AccessibleName = resources.GetString("ModelMsg.AccessibleName");
			this.ModelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ModelMsg.Anchor")));
			this.ModelMsg.AutoSize = ((bool)(resources.GetObject("ModelMsg.AutoSize")));
			this.ModelMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ModelMsg.Dock")));
			this.ModelMsg.Enabled = ((bool)(resources.GetObject("ModelMsg.Enabled")));
			this.ModelMsg.Font = ((System.Drawing.Font)(resources.GetObject("ModelMsg.Font")));
			this.ModelMsg.Image = ((System.Drawing.Image)(resources.GetObject("ModelMsg.Image")));
			this.ModelMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.ImageAlign")));
			this.ModelMsg.ImageIndex = ((int)(resources.GetObject("ModelMsg.ImageIndex")));
			this.ModelMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ModelMsg.ImeMode")));
			this.ModelMsg.Location = ((System.Drawing.Point)(resources.GetObject("ModelMsg.Location")));
			this.ModelMsg.Name = "ModelMsg";
			this.ModelMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ModelMsg.RightToLeft")));
			this.ModelMsg.Size = ((System.Drawing.Size)(resources.GetObject("ModelMsg.Size")));
			this.ModelMsg.TabIndex = ((int)(resources.GetObject("ModelMsg.TabIndex")));
			this.ModelMsg.Text = resources.GetString("ModelMsg.Text");
			this.ModelMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.TextAlign")));
			this.ModelMsg.Visible = ((bool)(resources.GetObject("ModelMsg.Visible")));
			// 
			// lbStaNo
			// 
			this.lbStaNo.AccessibleDescription = resources.GetString("lbStaNo.AccessibleDescription");
			this.lbStaNo.AccessibleName = resources.GetString("lbStaNo.AccessibleName");
			this.lbStaNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStaNo.Anchor")));
			this.lbStaNo.AutoSize = ((bool)(resources.GetObject("lbStaNo.AutoSize")));
			this.lbStaNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStaNo.Dock")));
			this.lbStaNo.Enabled = ((bool)(resources.GetObject("lbStaNo.Enabled")));
			this.lbStaNo.Font = ((System.Drawing.Font)(resources.GetObject("lbStaNo.Font")));
			this.lbStaNo.Image = ((System.Drawing.Image)(resources.GetObject("lbStaNo.Image")));
			this.lbStaNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.ImageAlign")));
			this.lbStaNo.ImageIndex = ((int)(resources.GetObject("lbStaNo.ImageIndex")));
			this.lbStaNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStaNo.ImeMode")));
			this.lbStaNo.Location = ((System.Drawing.Point)(resources.GetObject("lbStaNo.Location")));
			this.lbStaNo.Name = "lbStaNo";
			this.lbStaNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStaNo.RightToLeft")));
			this.lbStaNo.Size = ((System.Drawing.Size)(resources.GetObject("lbStaNo.Size")));
			this.lbStaNo.TabIndex = ((int)(resources.GetObject("lbStaNo.TabIndex")));
			this.lbStaNo.Text = resources.GetString("lbStaNo.Text");
			this.lbStaNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.TextAlign")));
			this.lbStaNo.Visible = ((bool)(resources.GetObject("lbStaNo.Visible")));
			// 
			// udStaNo
			// 
			this.udStaNo.AccessibleDescription = resources.GetString("udStaNo.AccessibleDescription");
			this.udStaNo.AccessibleName = resources.GetString("udStaNo.AccessibleName");
			this.udStaNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStaNo.Anchor")));
			this.udStaNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStaNo.Dock")));
			this.udStaNo.Enabled = ((bool)(resources.GetObject("udStaNo.Enabled")));
			this.udStaNo.Font = ((System.Drawing.Font)(resources.GetObject("udStaNo.Font")));
			this.udStaNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStaNo.ImeMode")));
			this.udStaNo.Location = ((System.Drawing.Point)(resources.GetObject("udStaNo.Location")));
			this.udStaNo.Maximum = new System.Decimal(new int[] {
																	31,
																	0,
																	0,
																	0});
			this.udStaNo.Name = "udStaNo";
			this.udStaNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStaNo.RightToLeft")));
			this.udStaNo.Size = ((System.Drawing.Size)(resources.GetObject("udStaNo.Size")));
			this.udStaNo.TabIndex = ((int)(resources.GetObject("udStaNo.TabIndex")));
			this.udStaNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStaNo.TextAlign")));
			this.udStaNo.ThousandsSeparator = ((bool)(resources.GetObject("udStaNo.ThousandsSeparator")));
			this.udStaNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStaNo.UpDownAlign")));
			this.udStaNo.Visible = ((bool)(resources.GetObject("udStaNo.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udStaNo);
			this.Controls.Add(this.lbStaNo);
			this.Controls.Add(this.ModelMsg);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udStaNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//--<データ交換>------------------------------------------------------------
		// パラメータ：bSave		bool	=true：コントロール →オブジェクト＊
		//											=false：コントロール ←オブジェクト＊
		// 戻り値　　：uint			=0：成功
		// 機　　能　：コントロールのオブジェクト指定項目をDoDataExchangeで変換処理をする。
		//--------------------------------------------------------------------------
		public override uint DoDataExchange(bool bSave)
		{
 			// Only on load does the siotype decide whether the station controls are enabled: "1"
 			// disables them and any other value enables them. The key must be present in m_api.
 			if( bSave == false )
			{
				string	str=string.Format("[sio],{0}","siotype");
				if(m_api[str].ToString()=="1")
				{
					lbStaNo.Enabled=false;
					udStaNo.Enabled=false;
				}else{
					lbStaNo.Enabled=true;
					udStaNo.Enabled=true;
				}
			}	
			DDX_Combo(bSave,"cbSeries",		string.Format("[node],{0}","model"),new string[]{"0","1","2"});

			// Uses the enabled state from the most recent load, so a save follows the siotype seen
			// then.
			if(udStaNo.Enabled)
			{

				uint			uiVal;
				// Text of 3 or more characters always reverts. On save, values above 31 revert,
				// for example "45", and so does unparsable text.
				if(udStaNo.Text.Length< 3)
				{
					try{
						uiVal=uint.Parse(udStaNo.Text);
					}catch{
						uiVal=uint.MaxValue;	// 数値でない入力は範囲外として元に戻す
					}
					if(bSave==true){
						if(0 > uiVal || 31 < uiVal){
							udStaNo.Text=decStaNoOldVal.ToString();
							udStaNo.Value=decStaNoOldVal;
						}
					}
				}else{
					udStaNo.Text=decStaNoOldVal.ToString();
					udStaNo.Value=decStaNoOldVal;
				}
				DDX_Text(bSave,udStaNo,string.Format("[node],{0}","StaNo"));
				decStaNoOldVal = udStaNo.Value;
			}else{
				// When the station number is disabled, "00" is stored in both directions and the
				// fallback is reset to 0.
				m_api[string.Format("[node],{0}","StaNo")]="00";
				decStaNoOldVal=0;
			}
			return 0;
		}
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// Resets the fields to the base class defaults.
			SetDefaultValue( true );
		}
	}
}
