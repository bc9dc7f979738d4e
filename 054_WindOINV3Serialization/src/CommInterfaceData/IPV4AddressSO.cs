/*
 * Keeps the default value of an IPV4Address extension as an unsigned 64-bit value. It moves that
 * value to or from an IPV4AddressCDC and serializes it as one UInt64, so the object takes 8 bytes
 * in the stream.
 */
using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;


namespace WindOINV3.Serialization.CommInterfaceData
{
	/// <summary>
	/// Store information about Object's Extension Type IPV4Address
	/// </summary>
	internal class IPV4AddressSO : ExtensionBaseSO
	{
		private ulong defaultValue;

		public IPV4AddressSO()
		{
			this.defaultValue = 0;
		}

		public override uint GetObjectSize()
		{
			// sizeof(ulong) is 8, the width of the single UInt64 that WriteData writes.
			return Convert.ToUInt32(sizeof(ulong));
		}

		public override void WriteData(BinaryWriterEx bw)
		{
			//	UInt64	defaultValue
			bw.WriteULong(this.defaultValue);
		}

		public override void ReadData(BinaryReaderEx br)
		{
			//	UInt64	defaultValue
			this.defaultValue = br.ReadUInt64();
		}

		public override void GetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
		{
			// The cast throws InvalidCastException unless the argument is an IPV4AddressCDC.
			IPV4AddressCDC objUINT32CDC = (IPV4AddressCDC)objExtensionBaseCDC;

			objUINT32CDC.DefaultValue = this.defaultValue;
		}


		public override void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
		{
			IPV4AddressCDC objINT32CDC = (IPV4AddressCDC)objExtensionBaseCDC;

			this.defaultValue = objINT32CDC.DefaultValue;
		}
	}
}
