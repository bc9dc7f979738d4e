using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// External device communication 1 converted up to 1.14: the 32 device entries of the old
    /// layout are read and written back in the 1.13 entry layout, which adds the 12-byte Ethernet
    /// parameter field to each entry.
    /// </summary>
    public class HostCom1ProtocolDataSOBaseV0114 : HostCom1ProtocolDataSOBaseV180
    {
        protected List<IP_ADDRESS_STRUCTV0113> ipAddressListV0113 = new List<IP_ADDRESS_STRUCTV0113>();

        protected override void ReadIPAddressList(BinaryReaderEx br)
        {
            base.ReadIPAddressList(br);
            ipAddressListV0113 = new List<IP_ADDRESS_STRUCTV0113>();
            foreach (IP_ADDRESS_STRUCT ipAddress in ipAddressList)
            {
                ipAddressListV0113.Add(new IP_ADDRESS_STRUCTV0113(ipAddress));
            }
        }

        protected override void WriteIPAddressList(BinaryWriterEx bw)
        {
            foreach (IP_ADDRESS_STRUCTV0113 ipAddress in ipAddressListV0113)
            {
                bw.WriteUInt(ipAddress.IPAddress);
                bw.WriteUShort(ipAddress.Port);
                bw.WriteByte(ipAddress.DeviceNo);
                bw.WriteByte(ipAddress.ExternalCommDeviceNo);
                bw.Write(ipAddress.Extension);
                bw.Write(ipAddress.DeviceName);
                bw.Write(ipAddress.EtherParaString);
            }
        }
    }
}
