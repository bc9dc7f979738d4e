/*
 * Base for the serializable communication-interface objects. It holds the interface type and has
 * no-op virtual hooks that subclasses override to read, write and exchange settings with a CDC
 * object. It also has shared helpers those subclasses call. The paired GetX helpers convert
 * between stored byte codes and CDC enums: unknown bytes become the enum's Null value, and unknown
 * enums become 0. The Read, Write and Size helpers for the Ethernet, serial and USB structs must
 * list the same fields in the same order and widths, because sizes are summed by hand and not
 * measured from the stream.
 */
using System;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindLDR.Globals;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
	public class InterfaceBaseSO
	{
		/// <summary>
		/// Both constructors leave this INVALID, so each subclass must set its own type.
		/// </summary>
		public eCommunicationInterfaceType communicationInterfaceType;

		public InterfaceBaseSO()
		{
			this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
		}

		/// <summary>
		/// The component argument is not read, so this behaves like the parameterless constructor.
		/// </summary>
		public InterfaceBaseSO(IComponent component)
		{
			this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
		}

		/// <summary>
		/// Default size of 4 bytes for subclasses that do not override it.
		/// </summary>
		public virtual uint GetObjectSize()
		{
			return Convert.ToUInt32(sizeof(int));
		}

		/// <summary>
		/// Byte size of one IP address info header plus a fixed table of 32 IP address entries.
		/// Each entry is 36 bytes plus the length of etherParaString. So for a header of size H and
		/// a length L the total is H + 32 × (36 + L).
		/// </summary>
		public uint GetCommonHostCommProtocolStructSize()
		{
			uint totalSize = 0;
			// These instances exist only so Marshal.SizeOf and etherParaString.Length can be read.
			// They are never serialized here.
			P2FStructure.IP_ADDRESSINFO_STRUCT globaIPAddressInfoStruct = new P2FStructure.IP_ADDRESSINFO_STRUCT(true);
			P2FStructure.IP_ADDRESS_STRUCT globaIPAddressStruct = new P2FStructure.IP_ADDRESS_STRUCT(true);

			totalSize = Convert.ToUInt32
			(
				sizeof(short) /* globaIPAddressInfoStruct.IPType */ +
				sizeof(short) /* globaIPAddressInfoStruct.IPNumber */ +
				sizeof(short) /* globaIPAddressInfoStruct.IPSize */ +
				sizeof(byte) /* globaIPAddressInfoStruct.dummy */ +
				sizeof(byte) /* globaIPAddressInfoStruct.specifySlaveNoByDeviceAddress */ +
				Marshal.SizeOf(globaIPAddressInfoStruct.topDeviceAddressSlaveNo) +
				sizeof(byte) * 16 /* globaIPAddressInfoStruct.Dummy1 */);

			// The count of 32 entries is fixed and has to match the table length used wherever
			// this block is written.
			for (int i = 0; i < 32; i++)
			{
				totalSize += Convert.ToUInt32
				(
					sizeof(uint) /* globaIPAddressStruct.IPAddress */ +
					sizeof(ushort) /* globaIPAddressStruct.port */ +
					sizeof(byte) /* globaIPAddressStruct.deviceNo */ +
					sizeof(byte) /* globaIPAddressStruct.externalCommDeviceNo */ +
					sizeof(byte) * 8 /* globaIPAddressStruct.extension */ +
					sizeof(byte) * 20 /* globaIPAddressStruct.deviceName */ +
					sizeof(byte) * globaIPAddressStruct.etherParaString.Length
				);
			}

			return totalSize;
		}

		//	CDC Data 참조로 해당 관련 Protocol Data setting
		public virtual void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
		{
		}

		/// <summary>
		/// Maps stored codes 1 to 10 to rates from 1200 up to 375000 baud. Any other byte,
		/// including 0, gives eBaudRate.Null.
		/// </summary>
		protected eBaudRate GetBaudRate(byte byBaudRate)
		{
			eBaudRate baudRateType = eBaudRate.Null;

			switch (byBaudRate)
			{
				case 0x1:
					baudRateType = eBaudRate.E_1200;
					break;

				case 0x2:
					baudRateType = eBaudRate.E_2400;
					break;

				case 0x3:
					baudRateType = eBaudRate.E_4800;
					break;

				case 0x4:
					baudRateType = eBaudRate.E_9600;
					break;

				case 0x5:
					baudRateType = eBaudRate.E_19200;
					break;

				case 0x6:
					baudRateType = eBaudRate.E_38400;
					break;

				case 0x7:
					baudRateType = eBaudRate.E_57600;
					break;

				case 0x8:
					baudRateType = eBaudRate.E_115200;
					break;

				case 0x9:
					baudRateType = eBaudRate.E_187500;
					break;

				case 0x0a:
					baudRateType = eBaudRate.E_375000;
					break;
			}

			return baudRateType;
		}

		/// <summary>
		/// Inverse of the byte overload. Null or any unlisted rate becomes 0, so an unknown code
		/// such as 0x0b is written back as 0.
		/// </summary>
		protected byte GetBaudRate(eBaudRate baudRateType)
		{
			byte byBaudRate = 0;

			switch (baudRateType)
			{
				case eBaudRate.E_1200:
					byBaudRate = 1;
					break;

				case eBaudRate.E_2400:
					byBaudRate = 2;
					break;

				case eBaudRate.E_4800:
					byBaudRate = 3;
					break;

				case eBaudRate.E_9600:
					byBaudRate = 4;
					break;

				case eBaudRate.E_19200:
					byBaudRate = 5;
					break;

				case eBaudRate.E_38400:
					byBaudRate = 6;
					break;

				case eBaudRate.E_57600:
					byBaudRate = 7;
					break;

				case eBaudRate.E_115200:
					byBaudRate = 8;
					break;

				case eBaudRate.E_187500:
					byBaudRate = 9;
					break;

				case eBaudRate.E_375000:
					byBaudRate = 10;
					break;
			}

			return byBaudRate;
		}

		/// <summary>
		/// 0 gives 7-bit and 1 gives 8-bit; any other byte gives Null.
		/// </summary>
		protected eBitRate GetBitRate(byte bitRate)
		{
			eBitRate bitRateType = eBitRate.Null;

			switch (bitRate)
			{
				case 0:
					bitRateType = eBitRate.E_7_BIT;
					break;

				case 1:
					bitRateType = eBitRate.E_8_BIT;
					break;
			}

			return bitRateType;
		}

		/// <summary>
		/// Null becomes 0, the same code as 7-bit, so an unset bit rate is stored as 7-bit.
		/// </summary>
		protected byte GetBitRate(eBitRate bitRateType)
		{
			byte bitRate = 0;

			switch (bitRateType)
			{
				case eBitRate.E_7_BIT:
					bitRate = 0;
					break;

				case eBitRate.E_8_BIT:
					bitRate = 1;
					break;
			}

			return bitRate;
		}

		/// <summary>
		/// 0 gives one stop bit and 1 gives two; other bytes give Null.
		/// </summary>
		protected eStopBit GetStopBit(byte stopBit)
		{
			eStopBit stopBitType = eStopBit.Null;

			switch (stopBit)
			{
				case 0:
					stopBitType = eStopBit.E_1_BIT;
					break;

				case 1:
					stopBitType = eStopBit.E_2_BIT;
					break;
			}

			return stopBitType;
		}

		/// <summary>
		/// Null becomes 0, the same code as one stop bit.
		/// </summary>
		protected byte GetStopBit(eStopBit stopBitType)
		{
			byte stopBit = 0;

			switch (stopBitType)
			{
				case eStopBit.E_1_BIT:
					stopBit = 0;
					break;

				case eStopBit.E_2_BIT:
					stopBit = 1;
					break;
			}

			return stopBit;
		}

		/// <summary>
		/// 0 gives none, 1 odd and 2 even; other bytes give Null.
		/// </summary>
		protected eParityBit GetParityBit(byte parityBit)
		{
			eParityBit parityBitType = eParityBit.Null;

			switch (parityBit)
			{
				case 0:
					parityBitType = eParityBit.E_NONE_PARITY;
					break;

				case 1:
					parityBitType = eParityBit.E_ODD_PARITY;
					break;

				case 2:
					parityBitType = eParityBit.E_EVEN_PARITY;
					break;
			}

			return parityBitType;
		}

		/// <summary>
		/// Null becomes 0, the same code as no parity.
		/// </summary>
		protected byte GetParityBit(eParityBit parityBitType)
		{
			byte parityBit = 0;

			switch (parityBitType)
			{
				case eParityBit.E_NONE_PARITY:
					parityBit = 0;
					break;

				case eParityBit.E_ODD_PARITY:
					parityBit = 1;
					break;

				case eParityBit.E_EVEN_PARITY:
					parityBit = 2;
					break;
			}

			return parityBit;
		}

		/// <summary>
		/// 0 gives no flow control and 1 gives RS_CS; other bytes give Null.
		/// </summary>
		protected eFlowControl GetFlowControl(byte flowControl)
		{
			eFlowControl flowControlType = eFlowControl.Null;

			switch (flowControl)
			{
				case 0:
					flowControlType = eFlowControl.E_FLOW_CONTROL_NONE;
					break;

				case 1:
					flowControlType = eFlowControl.RS_CS;
					break;
			}

			return flowControlType;
		}

		/// <summary>
		/// Null becomes 0, the same code as no flow control.
		/// </summary>
		protected byte GetFlowControl(eFlowControl flowControlType)
		{
			byte flowControl = 0;

			switch (flowControlType)
			{
				case eFlowControl.E_FLOW_CONTROL_NONE:
					flowControl = 0;
					break;

				case eFlowControl.RS_CS:
					flowControl = 1;
					break;
			}

			return flowControl;
		}

		/// <summary>
		/// Codes 0 to 3 give E_RS232C, PORT_422, PORT_RS1 and PORT_RS2; other bytes give Null.
		/// </summary>
		protected ePort GetPort(byte port)
		{
			ePort portType = ePort.Null;

			switch (port)
			{
				case 0:
					portType = ePort.E_RS232C;
					break;

				case 1:
					portType = ePort.PORT_422;
					break;

				case 2:
					portType = ePort.PORT_RS1;
					break;

				case 3:
					portType = ePort.PORT_RS2;
					break;
			}

			return portType;
		}

		/// <summary>
		/// Null becomes 0, the same code as E_RS232C.
		/// </summary>
		protected byte GetPort(ePort portType)
		{
			byte port = 0;

			switch (portType)
			{
				case ePort.E_RS232C:
					port = 0;
					break;

				case ePort.PORT_422:
					port = 1;
					break;

				case ePort.PORT_RS1:
					port = 2;
					break;

				case ePort.PORT_RS2:
					port = 3;
					break;
			}

			return port;
		}

		/// <summary>
		/// Unchecked gives 0 and checked gives 1. Any other state also gives 0.
		/// </summary>
		protected byte GetCheckState(eCheckState checkStateType)
		{
			byte checkState = 0;

			if (checkStateType == eCheckState.E_UNCHECKED)
			{
				checkState = 0;
			}
			else if (checkStateType == eCheckState.E_CHECKED)
			{
				checkState = 1;
			}

			return checkState;
		}

		public virtual void GetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
		{
		}

		/// <summary>
		/// The reader is passed by ref, so an override may replace it; the base does nothing.
		/// </summary>
		public virtual void ReadData(ref BinaryReaderEx binaryReader)
		{
		}

		public virtual void WriteData(ref BinaryWriterEx binaryWriter)
		{
		}

		/// <summary>
		/// Reads the Ethernet protocol block in exactly the order WriteEthernetProtocolData writes
		/// it. The dummyArr, dummy2, dummy5 and dummy6 arrays must already be allocated with at
		/// least three elements, or indexing throws.
		/// </summary>
		public void ReadEthernetProtocolData(ref BinaryReaderEx binaryReader, ref P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
			{
				interfaceDataStruct.operationMode = binaryReader.ReadByte();
				interfaceDataStruct.dummyArr[0] = binaryReader.ReadByte();
				interfaceDataStruct.dummyArr[1] = binaryReader.ReadByte();
				interfaceDataStruct.dummyArr[2] = binaryReader.ReadByte();
				interfaceDataStruct.IPAddress = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy2[0] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy2[1] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy2[2] = binaryReader.ReadUInt32();
				interfaceDataStruct.port = binaryReader.ReadUShort();
				interfaceDataStruct.dummy3 = binaryReader.ReadShort();
				// The device struct sits in the middle of the block, so the fields after it depend
				// on ReadDeviceData using exactly the bytes that GetEthernetProtocolObjectSize
				// counts for it.
				ReadDeviceData(ref binaryReader, ref interfaceDataStruct.deviceStruct);
				interfaceDataStruct.localPort = binaryReader.ReadUShort();
				interfaceDataStruct.dummy4 = binaryReader.ReadShort();
				interfaceDataStruct.acceptableIP = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy5[0] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy5[1] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy5[2] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy6[0] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy6[1] = binaryReader.ReadUInt32();
				interfaceDataStruct.dummy6[2] = binaryReader.ReadUInt32();
			}

		public void WriteEthernetProtocolData(ref BinaryWriterEx binaryWriter, ref P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
		{
			binaryWriter.WriteByte(interfaceDataStruct.operationMode);
			binaryWriter.WriteByte(interfaceDataStruct.dummyArr[0]);
			binaryWriter.WriteByte(interfaceDataStruct.dummyArr[1]);
			binaryWriter.WriteByte(interfaceDataStruct.dummyArr[2]);
			binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy2[0]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy2[1]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy2[2]);
			binaryWriter.WriteUShort(interfaceDataStruct.port);
			binaryWriter.WriteShort(interfaceDataStruct.dummy3);
			WriteDeviceData(ref binaryWriter, ref interfaceDataStruct.deviceStruct);
			binaryWriter.WriteUShort(interfaceDataStruct.localPort);
			binaryWriter.WriteShort(interfaceDataStruct.dummy4);
			binaryWriter.WriteUInt(interfaceDataStruct.acceptableIP);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy5[0]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy5[1]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy5[2]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy6[0]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy6[1]);
			binaryWriter.WriteUInt(interfaceDataStruct.dummy6[2]);
		}

		/// <summary>
		/// Adds up to a fixed 64 bytes whatever the struct holds. This counts 8 bytes for the
		/// device struct, which must agree with what SerializationManager writes for it.
		/// </summary>
		public uint GetEthernetProtocolObjectSize(ref P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
		{
			return Convert.ToUInt32(
				sizeof(byte) /* operationMode */ +
				sizeof(byte) * 3 /* dummyArr */ +
				sizeof(uint) /* IPAddress */ +
				sizeof(uint) * 3 /* dummy2 */ +
				sizeof(ushort) /* port */ +
				sizeof(short) /* dummy3 */ +
				sizeof(byte) /* deviceStruct.DeviceID */ +
				sizeof(byte) /* deviceStruct.PortNo */ +
				sizeof(byte) /* deviceStruct.Bit */ +
				sizeof(byte) /* deviceStruct.Dummy */ +
				sizeof(uint) /* deviceStruct.Address */ +
				sizeof(ushort) /* localPort */ +
				sizeof(short) /* dummy4 */ +
				sizeof(uint) /* acceptableIP */ +
				sizeof(uint) * 3 /* dummy5 */ +
				sizeof(uint) * 3 /* dummy6 */);
		}

		public static void WriteDeviceData(ref BinaryWriterEx binaryWriter, ref DEVICE_STRUCT deviceStruct)
		{
			SerializationManager.Default.WriteDeviceData(binaryWriter, deviceStruct);
		}

		/// <summary>
		/// The whole struct passed by ref is replaced with the value SerializationManager returns.
		/// </summary>
		public static void ReadDeviceData(ref BinaryReaderEx binaryReader, ref DEVICE_STRUCT devicestruct)
		{
			devicestruct = SerializationManager.Default.ReadDeviceData(binaryReader);
		}

		/// <summary>
		/// Fixed at 8 bytes, six settings plus two padding bytes, matching the read and write
		/// helpers below.
		/// </summary>
		public static uint GetSerialInterfaceObjectSize(ref P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
		{
			return Convert.ToUInt32(
				sizeof(byte) /* baudRate */ +
				sizeof(byte) /* bitRate */ +
				sizeof(byte) /* stopBit */ +
				sizeof(byte) /* parityBit */ +
				sizeof(byte) /* flowControl */ +
				sizeof(byte) /* port */ +
				sizeof(byte) /* dummyArr[0] */ +
				sizeof(byte) /* dummyArr[1] */);
		}

		/// <summary>
		/// The field order must match WriteSerialInterfaceData. dummyArr needs at least two
		/// elements.
		/// </summary>
		public static void ReadSerialInterfaceData(ref BinaryReaderEx br, ref P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
		{
			interfaceDataStruct.baudRate = br.ReadByte();
			interfaceDataStruct.bitRate = br.ReadByte();
			interfaceDataStruct.stopBit = br.ReadByte();
			interfaceDataStruct.parityBit = br.ReadByte();
			interfaceDataStruct.flowControl = br.ReadByte();
			interfaceDataStruct.port = br.ReadByte();
			interfaceDataStruct.dummyArr[0] = br.ReadByte();
			interfaceDataStruct.dummyArr[1] = br.ReadByte();
		}

		public static void WriteSerialInterfaceData(ref BinaryWriterEx bw, ref P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
		{
			bw.WriteByte(interfaceDataStruct.baudRate);
			bw.WriteByte(interfaceDataStruct.bitRate);
			bw.WriteByte(interfaceDataStruct.stopBit);
			bw.WriteByte(interfaceDataStruct.parityBit);
			bw.WriteByte(interfaceDataStruct.flowControl);
			bw.WriteByte(interfaceDataStruct.port);
			bw.WriteByte(interfaceDataStruct.dummyArr[0]);
			bw.WriteByte(interfaceDataStruct.dummyArr[1]);
		}

		/// <summary>
		/// Reads only four padding bytes. The write side emits the same four, and dummyArr needs at
		/// least four elements.
		/// </summary>
		public static void ReadUSBInterfaceData(ref BinaryReaderEx br, ref P2FStructure.INTERFACE_DATA_STRUCT_USB interfaceDataStruct)
		{
			interfaceDataStruct.dummyArr[0] = br.ReadByte();
			interfaceDataStruct.dummyArr[1] = br.ReadByte();
			interfaceDataStruct.dummyArr[2] = br.ReadByte();
			interfaceDataStruct.dummyArr[3] = br.ReadByte();
		}

		public static void WriteUSBInterfaceData(ref BinaryWriterEx bw, ref P2FStructure.INTERFACE_DATA_STRUCT_USB interfaceDataStruct)
		{
			bw.WriteByte(interfaceDataStruct.dummyArr[0]);
			bw.WriteByte(interfaceDataStruct.dummyArr[1]);
			bw.WriteByte(interfaceDataStruct.dummyArr[2]);
			bw.WriteByte(interfaceDataStruct.dummyArr[3]);
		}

		/// <summary>
		/// True only for the MELSEC, OMRON FINS and the two MMCP client protocols; false for any
		/// other value.
		/// </summary>
		public static bool IsExternalDeviceCommuncation(eSelectableProtocol protocol)
		{
			switch (protocol)
			{
				case eSelectableProtocol.MELSEC_COMM:
				case eSelectableProtocol.OMRON_FINS_COMM:
				case eSelectableProtocol.MMCP_CLIENT_READ_WRITE:
				case eSelectableProtocol.MMCP_CLIENT_READ:
					return true;
			}
			return false;
		}
	}
}
