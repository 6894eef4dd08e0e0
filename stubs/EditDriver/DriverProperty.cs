// Stand-in for the ComSystem driver editor's DriverProperty, which belongs to that
// editor and can't be had: the virtuals a driver overrides and the parameter tables
// that the host fills, one per driver id.
using System;
using System.Collections;

namespace ComSystem.BaseClasses.EditDriver
{
	public class DriverProperty
	{
		private Hashtable m_ApiTbl=new Hashtable();

		//--<パラメータテーブル>----------------------------------------------------
		// パラメータ：DriverID	uint
		// 戻り値　　：Hashtable	キー（"[sio],speed" など）→値の文字列
		// 機　　能　：ドライバのパラメータテーブルを返す。なければ作る。
		//--------------------------------------------------------------------------
		public Hashtable DriverAPIs(uint DriverID)
		{
			Hashtable api=(Hashtable)m_ApiTbl[DriverID];
			if(api==null)
			{
				api=new Hashtable();
				m_ApiTbl[DriverID]=api;
			}
			return api;
		}

		public virtual IDriverControl NewGUI(uint DriverID,string Group)
		{
			return null;
		}

		//--<お問合せ>--------------------------------------------------------------
		// パラメータ：DriverID	uint
		//			 ：Key		string
		// 戻り値　　：Keyの値を数値にしたもの
		//			 ：0xFFFFFFFF：エラー（値がない、数値でない）
		//--------------------------------------------------------------------------
		public virtual uint InQuiry(uint DriverID,string Key)
		{
			try
			{
				return uint.Parse((string)DriverAPIs(DriverID)[Key]);
			}
			catch(Exception)
			{
				return 0xFFFFFFFF;
			}
		}

		public virtual object GetPropertySummary(uint DriverID,string strKey)
		{
			return null;
		}

		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}
	}
}
