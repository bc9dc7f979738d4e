/*
 * Base for the per-setting serializers, holding the parameter type and display type bytes. By
 * default it reads and writes only the parameter type byte, reports 1 byte of object size and
 * contributes 0 command bytes. CommandSettingSO creates the subclasses by type and calls these
 * virtual members for each setting.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
namespace WindOINV3.Serialization
{
	public class DataSettingBaseSO
	{
		public byte mbyParameterType;
		public byte mbydisplayType;
		public DataSettingBaseSO()
		{
			mbyParameterType = 0;
		}

		public virtual void SetData(eCommandType a_eCommandType, DataSettingBaseCDC a_DataSettingBaseCDC)
		{
		}

		public virtual int GetObjectSize()
		{
			return (byte)Marshal.SizeOf(mbyParameterType);
		}

		public virtual void WriteData(ref BinaryWriterEx bw)
		{
			bw.WriteByte(mbyParameterType);
		}

		public virtual void ReadData(ref BinaryReaderEx br)
		{
			mbyParameterType = br.ReadByte();
		}

		public virtual void GetData(eCommandType a_eCommandType, ref DataSettingBaseCDC a_DataSettingBaseCDC)
		{
		}

		public virtual void SetParameterType(byte a_byParameterType)
		{
			mbyParameterType = a_byParameterType;
		}

		public virtual byte GetParameterType()
		{
			return mbyParameterType;
		}

		public virtual short GetCommandDataSize()
		{
			return 0;
		}

		/// <summary>
		/// Appends each byte as two uppercase hex digits, padding single digits with a 0. Example:
		/// 0x0A and 0xFF append "0AFF". Because the digits are appended, an odd-length starting
		/// string gets a 0 added at its front.
		/// </summary>
		public void GetHexData(List<byte> byteArray, ref string commandData)
		{
			byte[] array = byteArray.ToArray();
			int byteCount = array.Length;
			byte b = 0;
			for (int i = 0; i < byteCount; i++)
			{
				b = array[i];
				if (string.Format("{0:X}", b).Length % 2 != 0)
				{
					commandData = commandData + "0" + $"{b:X}";
				}
				else
				{
					commandData += $"{b:X}";
				}
			}

			if (commandData.Length % 2 != 0)
			{
				commandData = "0" + commandData;
			}
		}
	}
}
