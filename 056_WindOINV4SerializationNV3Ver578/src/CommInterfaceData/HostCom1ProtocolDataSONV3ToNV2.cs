/*
 * Reads a host communication block and writes it back: first the base protocol data, then an
 * IP-address table header and its entries, and on output the protocol structure, the extension
 * structure and the same IP table. Reading always leaves the table at exactly 32 entries. It pads
 * with zeroed entries and forces the count to 32, and the writer relies on this because it emits
 * entries 0 to 31 without checking. The IP header and list live in inherited fields that the read
 * and write paths share, so ReadData must run before WriteData.
 */
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.SerializationNV3Ver578.CommInterfaceData
{
    public class HostCom1ProtocolDataSONV3ToNV2:HostCom1ProtocolDataSOBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public HostCom1ProtocolDataSONV3ToNV2()
        {

        }

        #region Functions

        /// <summary>
        /// 读档
        /// </summary>
        /// <param name="br"></param>
        public override void ReadData(BinaryReaderEx br)
        {
            // The base part is read first, and the IP table read next starts where it stops, so
            // this order follows the file layout.
            base.ReadProtocolData(br);

            ReadHostCommCommonDataStruct(br);
        }

        protected override void ReadProtocol(WindOINV3.Common.HelperClasses.BinaryReaderEx br, ref VersionUpBase.Structures.PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {

        }

        /// <summary>
        /// 读取HostCommCommonDataStruct部分
        /// </summary>
        /// <param name="br">读档指针</param>
        protected override void ReadHostCommCommonDataStruct(BinaryReaderEx br)
        {
            // The header is four 16-bit fields. Only IPNumber decides how many entries follow; the
            // other three are kept as read and written back unchanged.
            IPAddressInfoStruct.IPType = br.ReadShort();
            IPAddressInfoStruct.IPNumber = br.ReadShort();
            IPAddressInfoStruct.IPSize = br.ReadShort();
            IPAddressInfoStruct.dummy = br.ReadShort();
            //ip地址
            ipAddressList = new List<IP_ADDRESS_STRUCT>();
            // Each entry is read in file order: a 32-bit address, a 16-bit port, two single bytes,
            // then one byte per element of extension, whose length comes from the
            // IP_ADDRESS_STRUCT(true) constructor. A zero or negative count reads no entries.
            for (int i = 0; i < IPAddressInfoStruct.IPNumber; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = new IP_ADDRESS_STRUCT(true);
                ipAddress.IPAddress = br.ReadUInt();
                ipAddress.port = br.ReadUShort();
                ipAddress.deviceNo = br.ReadByte();
                ipAddress.externalCommDeviceNo = br.ReadByte();
                for (int j = 0; j < ipAddress.extension.Length; j++)
                {
                    ipAddress.extension[j] = br.ReadByte();
                }
                ipAddressList.Add(ipAddress);
            }
            // Pads the list with all-zero entries up to 32. For example, IPNumber 5 reads 5
            // entries and adds 27. When IPNumber is above 32 no padding runs, and the list keeps
            // every entry that was read.
            for (int i = IPAddressInfoStruct.IPNumber; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = new IP_ADDRESS_STRUCT(true);
                ipAddress.IPAddress = 0;
                ipAddress.port = 0;
                ipAddress.deviceNo = 0;
                ipAddress.externalCommDeviceNo = 0;
                for (int j = 0; j < ipAddress.extension.Length; j++)
                {
                    ipAddress.extension[j] = 0;
                }
                ipAddressList.Add(ipAddress);
            }
            // The count is forced to 32 so the header the writer emits matches the 32 entries it
            // writes.
            IPAddressInfoStruct.IPNumber = 32;
        }
        #region WriteFunctions

        /// <summary>
        /// 写档
        /// </summary>
        /// <param name="bw">写档指针</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // 写入通信协议结构体
            WriteProtocolDataStruct(bw, HostCom1ProtocolDataSOBase.protocolDataStruct);

            // 写入扩展结构体
            base.WriteExtensionData(bw, this.extensionDataStruct);

            //写入Host通讯共通结构体
            WriteHostCommCommonDataStruct(bw);
        }

        /// <summary>
        /// 写入ProtocolDataStruct结构体数据部分
        /// </summary>
        /// <param name="bw">写档指针</param>
        protected override void WriteProtocolDataStruct(BinaryWriterEx bw, PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            // Fields are written back to back in a fixed order with no length prefixes, so this
            // order is the stored layout. Dummy1 and Dummy2 each add as many bytes as their
            // length.
            bw.WriteByte(protocolDataStruct.UsePathThrough);
            bw.WriteByte(protocolDataStruct.RetryCount);
            bw.WriteByte(protocolDataStruct.TimeOut);
            bw.WriteByte(protocolDataStruct.TransmitWait);
            bw.WriteByte(protocolDataStruct.Parameter1);
            bw.WriteByte(protocolDataStruct.Parameter2);
            bw.WriteByte(protocolDataStruct.Parameter3);
            bw.WriteByte(protocolDataStruct.Parameter4);
            bw.WriteByte(protocolDataStruct.Mode1N);
            for (int i = 0; i < protocolDataStruct.Dummy1.Length; i++)
            {
                bw.WriteByte(protocolDataStruct.Dummy1[i]);
            }
            // Device entries go through SerializationManagerBase.Default, so their encoding
            // follows whichever manager is installed as that default.
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.ErrorInfoDevice1N);
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.StationErrorInfoDevice1N);
            bw.WriteShort(protocolDataStruct.MaxDev1N);
            for (int i = 0; i < protocolDataStruct.Dummy2.Length; i++)
            {
                bw.WriteByte(protocolDataStruct.Dummy2[i]);
            }
            bw.WriteByte(protocolDataStruct.Dummy3);
            bw.WriteByte(protocolDataStruct.HostKind);
            bw.WriteByte(protocolDataStruct.DeviceStatement);
            bw.WriteByte(protocolDataStruct.Dummy);
        }

        /// <summary>
        /// 写入HostCommCommonDataStruct结构体数据部分
        /// </summary>
        /// <param name="bw">写档指针</param>
        protected override void WriteHostCommCommonDataStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(IPAddressInfoStruct.IPType);
            bw.WriteShort(IPAddressInfoStruct.IPNumber);
            bw.WriteShort(IPAddressInfoStruct.IPSize);
            bw.WriteShort(IPAddressInfoStruct.dummy);

            // Exactly 32 entries are written whatever the count says, so ipAddressList must hold
            // at least 32 items, which ReadHostCommCommonDataStruct guarantees. Items past index
            // 31 are not written.
            for (int i = 0; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = ipAddressList[i];
                bw.WriteUInt(ipAddress.IPAddress);
                bw.WriteUShort(ipAddress.port);
                bw.WriteByte(ipAddress.deviceNo);
                bw.WriteByte(ipAddress.externalCommDeviceNo);
                for (int j = 0; j < ipAddress.extension.Length; j++)
                {
                    bw.WriteByte(ipAddress.extension[j]);
                }
            }
        }
        #endregion WriteFunctions

        #endregion Functions
    }
}
