/*
 * Keeps the default value of an INT16 extension as a 32-bit int, copies it to or from an INT16CDC,
 * and serializes it as a single Int32. GetObjectSize must stay equal to the bytes WriteData emits.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
	internal class INT16SO : ExtensionBaseSO
	{
		private int defaultValue;

		public INT16SO()
		{
			this.defaultValue = 0;
		}

		public override uint GetObjectSize()
		{
			// Four bytes, the size of the one Int32 written by WriteData and read back by
			// ReadData.
			return Convert.ToUInt32(4);
		}

		public override void WriteData(BinaryWriterEx bw)
		{
			//	Int32	defaultValue
			bw.WriteInt(this.defaultValue);
		}

		public override void ReadData(BinaryReaderEx br)
		{
			//	Int32	defaultValue
			this.defaultValue = br.ReadInt32();
		}

		public override void GetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
		{
			// The cast throws InvalidCastException unless an INT16CDC is passed.
			INT16CDC objINT16CDC = (INT16CDC)objExtensionBaseCDC;

			objINT16CDC.DefaultValue = this.defaultValue;
		}

		public override void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
		{
			INT16CDC objINT16CDC = (INT16CDC)objExtensionBaseCDC;

			this.defaultValue = objINT16CDC.DefaultValue;
		}
	}
}
