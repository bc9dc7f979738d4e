/*
 * Serializes the settings of an OI Link serial interface as one 8-byte serial struct.
 * SetInterfaceData converts the CDC's enum settings into byte codes through the base helpers, and
 * GetInterfaceData converts them back. ReadData and WriteData pass the struct to the base's static
 * serial helpers, and WriteData forces the port code on the way out.
 */
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
	internal class OILinkInterfaceSO : InterfaceBaseSO
	{
		/// <summary>
		/// Set up by its true-argument constructor. The read and write helpers index its dummyArr.
		/// </summary>
		private P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

		public OILinkInterfaceSO()
		{
			this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_SERIAL(true);

			this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK;
		}

		public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
		{
			// A wrong CDC type makes the cast throw. The null check only guards against a null
			// argument.
			OILinkInterfaceCDC oilinkInterfaceCDC = (OILinkInterfaceCDC)objInterfaceBaseCDC;

			if (oilinkInterfaceCDC != null)
			{
				// Port and padding are not copied to the CDC. Port is set only inside WriteData.
				oilinkInterfaceCDC.BaudRate = this.GetBaudRate(this.interfaceDataStruct.baudRate);
				oilinkInterfaceCDC.BitRate = this.GetBitRate(this.interfaceDataStruct.bitRate);
				oilinkInterfaceCDC.StopBit = this.GetStopBit(this.interfaceDataStruct.stopBit);
				oilinkInterfaceCDC.ParityBit = this.GetParityBit(this.interfaceDataStruct.parityBit);
				oilinkInterfaceCDC.FlowControl = this.GetFlowControl(this.interfaceDataStruct.flowControl);
			}

		}

		public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
		{
			OILinkInterfaceCDC oilinkInterfaceCDC = (OILinkInterfaceCDC)objInterfaceBaseCDC;

			if (oilinkInterfaceCDC != null)
			{
				// Unset or unknown enum values are stored as code 0 by the base converters.
				this.interfaceDataStruct.baudRate = this.GetBaudRate(oilinkInterfaceCDC.BaudRate);
				this.interfaceDataStruct.bitRate = this.GetBitRate(oilinkInterfaceCDC.BitRate);
				this.interfaceDataStruct.stopBit = this.GetStopBit(oilinkInterfaceCDC.StopBit);
				this.interfaceDataStruct.parityBit = this.GetParityBit(oilinkInterfaceCDC.ParityBit);
				this.interfaceDataStruct.flowControl = this.GetFlowControl(oilinkInterfaceCDC.FlowControl);
			}
		}

		/// <summary>
		/// Always 8 bytes, which matches the eight WriteData writes.
		/// </summary>
		public override uint GetObjectSize()
		{
			return InterfaceBaseSO.GetSerialInterfaceObjectSize(ref this.interfaceDataStruct);
		}

		public override void ReadData(ref BinaryReaderEx br)
		{
			//	byte	baudRate
			//	byte	bitRate
			//	byte	stopBit
			//	byte	parityBit
			//	byte	flowControl
			//	byte	port
			//	byte[]	dummyArr[2]
			InterfaceBaseSO.ReadSerialInterfaceData(ref br, ref this.interfaceDataStruct);
		}

		public override void WriteData(ref BinaryWriterEx bw)
		{
			//	byte	baudRate
			//	byte	bitRate
			//	byte	stopBit
			//	byte	parityBit
			//	byte	flowControl
			//	byte	port
			//	byte[]	dummyArr[2]

			//	Port를 OI Link Mode로.. override
			this.interfaceDataStruct.port = 1;

			InterfaceBaseSO.WriteSerialInterfaceData(ref bw, ref this.interfaceDataStruct);
		}
	}
}
