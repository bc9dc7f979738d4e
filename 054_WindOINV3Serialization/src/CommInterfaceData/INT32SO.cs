/*
 * Keeps the default value of an INT32 extension, copies it to or from an INT32CDC, and serializes
 * it as one Int32. The 4 bytes from GetObjectSize have to match what WriteData writes.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
	internal class INT32SO : ExtensionBaseSO
	{
		private int defaultValue;

		public INT32SO()
		{
			this.defaultValue = 0;
		}

		public override uint GetObjectSize()
		{
			// Four bytes, matching the single Int32 that ReadData and WriteData handle.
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
			// The cast throws InvalidCastException if anything but an INT32CDC is passed.
			INT32CDC objINT32CDC = (INT32CDC)objExtensionBaseCDC;

			objINT32CDC.DefaultValue = this.defaultValue;
		}

		public override void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
		{
			INT32CDC objINT32CDC = (INT32CDC)objExtensionBaseCDC;

			this.defaultValue = objINT32CDC.DefaultValue;
		}
	}
}
