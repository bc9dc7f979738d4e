/*
 * Serves as the base for communication-port interface data. GetObjectSize returns a fixed 4, and
 * ReadData and WriteData do nothing unless overridden. Protected helpers read and write
 * fixed-layout Ethernet, serial, USB and Wi-Fi records field by field. Each write helper emits
 * fields in the order its read helper consumes them, so the pairs must change together. Size
 * helpers for Ethernet and serial sum Marshal.SizeOf over the same fields. Two public methods size
 * an IP info header followed by 32 identical IP address entries, one for each header layout.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class InterfaceBaseSOBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterfaceBaseSOBase() { }

        /// <summary>
        /// 通信ポートインターフェースデータのサイズを計算
        /// </summary>
        /// <returns></returns>
        public virtual uint GetObjectSize()
        {
            // The fixed 4 is returned regardless of any data, since this base class reads and
            // writes nothing.
            return 4;
        }

        /// <summary>
        /// 共通のIP情報構造体サイズを求める
        /// </summary>
        /// <returns></returns>
        public uint GetCommonHostCommProtocolStructSize()
        {
            // These instances exist only to be measured; the element lookups below need their
            // arrays allocated, and a null array would throw.
            IP_ADDRESSINFO_STRUCT ipAddressInfoStruct = new IP_ADDRESSINFO_STRUCT(true);
            IP_ADDRESS_STRUCT ipAddressStruct = new IP_ADDRESS_STRUCT(true);

            uint size = 0;

            // The header size is the sum of its four fields' marshalled sizes.
            size = (uint)
                (Marshal.SizeOf(ipAddressInfoStruct.IPType) +
                Marshal.SizeOf(ipAddressInfoStruct.IPNumber) +
                Marshal.SizeOf(ipAddressInfoStruct.IPSize) +
                Marshal.SizeOf(ipAddressInfoStruct.dummy));

            // The same entry size is added 32 times, so the total is header + 32 × entry. For
            // example, an entry of 48 bytes would add 1536. The arrays count as their element size
            // times fixed counts of 8, 20 and 4, not their actual lengths.
            for (int i = 0; i < 32; i++)
            {
                size +=
                (uint)(Marshal.SizeOf(ipAddressStruct.IPAddress) +
                    Marshal.SizeOf(ipAddressStruct.port) +
                    Marshal.SizeOf(ipAddressStruct.deviceNo) +
                    Marshal.SizeOf(ipAddressStruct.externalCommDeviceNo) +
                    Marshal.SizeOf(ipAddressStruct.extension[0]) * 8 +
                    Marshal.SizeOf(ipAddressStruct.deviceName[0]) * 20 +
                    Marshal.SizeOf(ipAddressStruct.dummy[0]) * 4);
            }

            return size;
        }

        /// <summary>
        /// OI v180以降の共通のIP情報構造体サイズを求める
        /// </summary>
        /// <returns></returns>
        public uint GetCommonHostCommProtocolStructSizeFromV180()
        {
            // This layout differs from GetCommonHostCommProtocolStructSize only in the header,
            // which adds two slave-number fields and 16 Dummy1 elements.
            IP_ADDRESSINFO_STRUCT_NEW ipAddressInfoStruct = new IP_ADDRESSINFO_STRUCT_NEW(true);
            IP_ADDRESS_STRUCT ipAddressStruct = new IP_ADDRESS_STRUCT(true);

            uint size = 0;

            size = (uint)
                (Marshal.SizeOf(ipAddressInfoStruct.IPType) +
                Marshal.SizeOf(ipAddressInfoStruct.IPNumber) +
                Marshal.SizeOf(ipAddressInfoStruct.IPSize) +
                Marshal.SizeOf(ipAddressInfoStruct.Dummy) +
                Marshal.SizeOf(ipAddressInfoStruct.SpecifySlaveNoByDeviceAddress) +
                Marshal.SizeOf(ipAddressInfoStruct.TopDeviceAddressSlaveNo) +
                Marshal.SizeOf(ipAddressInfoStruct.Dummy1[0]) * 16);

            // The entries are sized exactly as in the older layout: 32 copies of the same
            // per-entry sum.
            for (int i = 0; i < 32; i++)
            {
                size +=
                (uint)(Marshal.SizeOf(ipAddressStruct.IPAddress) +
                    Marshal.SizeOf(ipAddressStruct.port) +
                    Marshal.SizeOf(ipAddressStruct.deviceNo) +
                    Marshal.SizeOf(ipAddressStruct.externalCommDeviceNo) +
                    Marshal.SizeOf(ipAddressStruct.extension[0]) * 8 +
                    Marshal.SizeOf(ipAddressStruct.deviceName[0]) * 20 +
                    Marshal.SizeOf(ipAddressStruct.dummy[0]) * 4);
            }

            return size;
        }

        /// <summary>
        /// 読む
        /// </summary>
        /// <param name="binaryReader">BinaryReaderクラスのインスタンス</param>
        public virtual void ReadData(BinaryReaderEx binaryReader)
        {
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterクラスのインスタンス</param>
        public virtual void WriteData(BinaryWriterEx binaryWriter)
        {
        }

        /// <summary>
        /// The field order defines the stream layout and must stay identical to
        /// WriteEthernetProtocolData. The three-element dummy arrays are filled by index, so each
        /// must have at least three elements.
        /// </summary>
        protected void ReadEthernetProtocolData(ref BinaryReaderEx binaryReader, ref INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
        {
            interfaceDataStruct.OperationMode = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr[0] = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr[1] = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr[2] = binaryReader.ReadByte();
            interfaceDataStruct.IPAddress = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy2[0] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy2[1] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy2[2] = binaryReader.ReadUInt32();
            interfaceDataStruct.Port = binaryReader.ReadUShort();
            interfaceDataStruct.Dummy3 = binaryReader.ReadShort();
            // The device address uses as many bytes as the serializer's ReadDeviceData consumes,
            // which sits between the fixed-width fields around it.
            interfaceDataStruct.DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(binaryReader, true);
            interfaceDataStruct.LocalPort = binaryReader.ReadUShort();
            interfaceDataStruct.Dummy4 = binaryReader.ReadShort();
            interfaceDataStruct.AcceptableIP = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy5[0] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy5[1] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy5[2] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy6[0] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy6[1] = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy6[2] = binaryReader.ReadUInt32();
        }

        /// <summary>
        /// This mirrors ReadEthernetProtocolData field for field, so a record written here reads
        /// back into the same values.
        /// </summary>
        protected void WriteEthernetProtocolData(ref BinaryWriterEx binaryWriter, ref INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
        {
            binaryWriter.WriteByte(interfaceDataStruct.OperationMode);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr[0]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr[1]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr[2]);
            binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy2[0]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy2[1]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy2[2]);
            binaryWriter.WriteUShort(interfaceDataStruct.Port);
            binaryWriter.WriteShort(interfaceDataStruct.Dummy3);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, interfaceDataStruct.DeviceStruct);
            binaryWriter.WriteUShort(interfaceDataStruct.LocalPort);
            binaryWriter.WriteShort(interfaceDataStruct.Dummy4);
            binaryWriter.WriteUInt(interfaceDataStruct.AcceptableIP);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy5[0]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy5[1]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy5[2]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy6[0]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy6[1]);
            binaryWriter.WriteUInt(interfaceDataStruct.Dummy6[2]);
        }

        /// <summary>
        /// The device struct is counted through its five members rather than through the
        /// serializer, so these must match what WriteDeviceData emits for the size to equal the
        /// bytes written. Each three-element dummy array counts as element size × 3, matching its
        /// three reads.
        /// </summary>
        protected uint GetEthernetProtocolObjectSize(ref INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
        {
            return
                (uint)(
                    Marshal.SizeOf(interfaceDataStruct.OperationMode) +
                    Marshal.SizeOf(interfaceDataStruct.DummyArr[0]) * 3 +
                    Marshal.SizeOf(interfaceDataStruct.IPAddress) +
                    Marshal.SizeOf(interfaceDataStruct.Dummy2[0]) * 3 +
                    Marshal.SizeOf(interfaceDataStruct.Port) +
                    Marshal.SizeOf(interfaceDataStruct.Dummy3) +
                    Marshal.SizeOf(interfaceDataStruct.DeviceStruct.DeviceID) +
                    Marshal.SizeOf(interfaceDataStruct.DeviceStruct.PortNo) +
                    Marshal.SizeOf(interfaceDataStruct.DeviceStruct.Bit) +
                    Marshal.SizeOf(interfaceDataStruct.DeviceStruct.Dummy) +
                    Marshal.SizeOf(interfaceDataStruct.DeviceStruct.Address) +
                    Marshal.SizeOf(interfaceDataStruct.LocalPort) +
                    Marshal.SizeOf(interfaceDataStruct.Dummy4) +
                    Marshal.SizeOf(interfaceDataStruct.AcceptableIP) +
                    Marshal.SizeOf(interfaceDataStruct.Dummy5[0]) * 3 +
                    Marshal.SizeOf(interfaceDataStruct.Dummy6[0]) * 3
                );
        }

        /// <summary>
        /// Eight one-byte-per-field reads in ReadSerialInterfaceData match this sum when each field
        /// marshals to one byte, giving 6 + 2 = 8.
        /// </summary>
        protected uint GetSerialInterfaceObjectSize(ref INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
        {
            return
                (uint)(
                    Marshal.SizeOf(interfaceDataStruct.BaudRate) +
                    Marshal.SizeOf(interfaceDataStruct.BitRate) +
                    Marshal.SizeOf(interfaceDataStruct.StopBit) +
                    Marshal.SizeOf(interfaceDataStruct.ParityBit) +
                    Marshal.SizeOf(interfaceDataStruct.FlowControl) +
                    Marshal.SizeOf(interfaceDataStruct.Port) +
                    Marshal.SizeOf(interfaceDataStruct.DummyArr[0]) +
                    Marshal.SizeOf(interfaceDataStruct.DummyArr[1])
                );
        }

        /// <summary>
        /// It consumes one byte per field, eight in all, in the same order WriteSerialInterfaceData
        /// emits them.
        /// </summary>
        protected void ReadSerialInterfaceData(ref BinaryReaderEx br, ref INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
        {
            interfaceDataStruct.BaudRate = br.ReadByte();
            interfaceDataStruct.BitRate = br.ReadByte();
            interfaceDataStruct.StopBit = br.ReadByte();
            interfaceDataStruct.ParityBit = br.ReadByte();
            interfaceDataStruct.FlowControl = br.ReadByte();
            interfaceDataStruct.Port = br.ReadByte();
            interfaceDataStruct.DummyArr[0] = br.ReadByte();
            interfaceDataStruct.DummyArr[1] = br.ReadByte();
        }

        /// <summary>
        /// This mirrors ReadSerialInterfaceData byte for byte.
        /// </summary>
        protected void WriteSerialInterfaceData(ref BinaryWriterEx bw, ref INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct)
        {
            bw.WriteByte(interfaceDataStruct.BaudRate);
            bw.WriteByte(interfaceDataStruct.BitRate);
            bw.WriteByte(interfaceDataStruct.StopBit);
            bw.WriteByte(interfaceDataStruct.ParityBit);
            bw.WriteByte(interfaceDataStruct.FlowControl);
            bw.WriteByte(interfaceDataStruct.Port);
            bw.WriteByte(interfaceDataStruct.DummyArr[0]);
            bw.WriteByte(interfaceDataStruct.DummyArr[1]);
        }

        /// <summary>
        /// The USB record carries no settings, only four padding bytes read into dummyArr, which
        /// must have at least four elements.
        /// </summary>
        protected void ReadUSBInterfaceData(ref BinaryReaderEx br, ref INTERFACE_DATA_STRUCT_USB interfaceDataStruct)
        {
            interfaceDataStruct.dummyArr[0] = br.ReadByte();
            interfaceDataStruct.dummyArr[1] = br.ReadByte();
            interfaceDataStruct.dummyArr[2] = br.ReadByte();
            interfaceDataStruct.dummyArr[3] = br.ReadByte();
        }

        /// <summary>
        /// It writes the four padding bytes back in the order ReadUSBInterfaceData reads them.
        /// </summary>
        protected void WriteUSBInterfaceData(ref BinaryWriterEx bw, ref INTERFACE_DATA_STRUCT_USB interfaceDataStruct)
        {
            bw.WriteByte(interfaceDataStruct.dummyArr[0]);
            bw.WriteByte(interfaceDataStruct.dummyArr[1]);
            bw.WriteByte(interfaceDataStruct.dummyArr[2]);
            bw.WriteByte(interfaceDataStruct.dummyArr[3]);
        }

        /// <summary>
        /// Each byte array is filled up to its current Length, so the lengths set when the struct
        /// was built decide how many bytes are consumed. A null array would throw.
        /// </summary>
        protected void ReadWifiInterfaceData(ref BinaryReaderEx binaryReader, ref INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct)
        {
            for (int i = 0; i < interfaceDataStruct.SSID.Length; i++)
            {
                interfaceDataStruct.SSID[i] = binaryReader.ReadByte();
            }
            interfaceDataStruct.CertificateMethod = binaryReader.ReadByte();
            for (int i = 0; i < interfaceDataStruct.CountryCode.Length; i++)
            {
                interfaceDataStruct.CountryCode[i] = binaryReader.ReadByte();
            }
            interfaceDataStruct.Dummy1 = binaryReader.ReadByte();
            for (int i = 0; i < interfaceDataStruct.WifiPassword.Length; i++)
            {
                interfaceDataStruct.WifiPassword[i] = binaryReader.ReadByte();
            }
            for (int i = 0; i < interfaceDataStruct.ID.Length; i++)
            {
                interfaceDataStruct.ID[i] = binaryReader.ReadByte();
            }
            // After the byte arrays, the record is a run of fixed-width scalars that must match
            // the order of WriteWifiInterfaceData.
            interfaceDataStruct.DataLinkLayerInformation = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddress = binaryReader.ReadUInt32();
            interfaceDataStruct.SubNetMask = binaryReader.ReadUInt32();
            interfaceDataStruct.DefaultGateway = binaryReader.ReadUInt32();
            interfaceDataStruct.DHCP = binaryReader.ReadByte();
            interfaceDataStruct.ConnectSpeed = binaryReader.ReadByte();
            interfaceDataStruct.MaintenancePortNumber = binaryReader.ReadUShort();
            interfaceDataStruct.ForExtensionNIC = binaryReader.ReadInt32();
            interfaceDataStruct.PreferredDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.AlternateDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy2 = binaryReader.ReadInt32();
        }

        /// <summary>
        /// Each byte array is passed whole to Write, so a read followed by a write stays aligned
        /// only while every array keeps the Length it was read with.
        /// </summary>
        protected void WriteWifiInterfaceData(ref BinaryWriterEx binaryWriter, ref INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct)
        {
            binaryWriter.Write(interfaceDataStruct.SSID);
            binaryWriter.WriteByte(interfaceDataStruct.CertificateMethod);
            binaryWriter.Write(interfaceDataStruct.CountryCode);
            binaryWriter.WriteByte(interfaceDataStruct.Dummy1);
            binaryWriter.Write(interfaceDataStruct.WifiPassword);
            binaryWriter.Write(interfaceDataStruct.ID);
            // The scalar fields follow in the same order ReadWifiInterfaceData reads them.
            binaryWriter.WriteInt(interfaceDataStruct.DataLinkLayerInformation);
            binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
            binaryWriter.WriteUInt(interfaceDataStruct.SubNetMask);
            binaryWriter.WriteUInt(interfaceDataStruct.DefaultGateway);
            binaryWriter.WriteByte(interfaceDataStruct.DHCP);
            binaryWriter.WriteByte(interfaceDataStruct.ConnectSpeed);
            binaryWriter.WriteUShort(interfaceDataStruct.MaintenancePortNumber);
            binaryWriter.WriteInt(interfaceDataStruct.ForExtensionNIC);
            binaryWriter.WriteUInt(interfaceDataStruct.PreferredDNSServer);
            binaryWriter.WriteUInt(interfaceDataStruct.AlternateDNSServer);
            binaryWriter.WriteInt(interfaceDataStruct.Dummy2);
        }
    }
}
