using System;

namespace WindOINV3.CDC
{
	public class IPAddressDefaultData : System.ICloneable
	{
		#region 変数
		private string mstrIPAddress;
		private int miPort;
		#endregion 変数

		#region Get…Set…メソッド
		/// <summary>
		/// IPアドレス
		/// </summary>
		public string sIPAddress
		{
			set
			{
				this.mstrIPAddress = value;
			}
			get
			{
				return this.mstrIPAddress;
			}
		}

		/// <summary>
		/// ポート番号
		/// </summary>
		public int iPortNo
		{
			set
			{
				this.miPort = value;
			}
			get
			{
				return this.miPort;
			}
		}
		#endregion Get…Set…メソッド

		#region 初期化
		/// <summary>
		/// Structure
		/// </summary>
		public IPAddressDefaultData()
		{
			//ポート番号初期値：0
			this.miPort = 0;
			//IPアドレス初期値：0.0.0.0（不完全なIPアドレスの意味を持つので、設計書に従わない）
			this.mstrIPAddress = "0.0.0.0";
		}

		public IPAddressDefaultData(IPAddressDefaultData a_IPAddressDefaultData)
		{
			if (a_IPAddressDefaultData != null)
			{
				this.mstrIPAddress = a_IPAddressDefaultData.mstrIPAddress;
				this.miPort = a_IPAddressDefaultData.miPort;
			}
		}

		/// <summary>
		/// Clone is virtual and builds through the copy constructor, so a derived class must
		/// override it to copy its own fields.
		/// </summary>
		public virtual Object Clone()
		{
			return new IPAddressDefaultData(this);
		}
		#endregion 初期化
	}
}
