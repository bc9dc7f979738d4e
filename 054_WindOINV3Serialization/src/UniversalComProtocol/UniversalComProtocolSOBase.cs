using System.IO;
using WindLDR.Globals;

namespace WindOINV3.Serialization.UniversalComProtocol
{
    /// <summary>
    /// Base of the serializers of the universal communication protocol files (BACnet, MQTT,
    /// EtherNet/IP): each file ends with the read table of the devices that its protocol uses.
    /// </summary>
    public abstract class UniversalComProtocolSOBase : ICommonReadTable
    {
        /// <summary>
        /// The device is copied into a read-table entry with the same ID, port, bit and address,
        /// then added with the given count.
        /// </summary>
        public void AddDeviceToReadTable(DEVICE_STRUCT device, ReadTableSO so, bool isReadOrWrite, uint deviceCount = 1, bool ignoreIncreaseBitDevice = false)
        {
            READ_DEVICE_INFO deviceInfo = new READ_DEVICE_INFO();
            deviceInfo.m_byDeviceID = device.DeviceID;
            deviceInfo.m_byPortNo = device.PortNo;
            deviceInfo.m_byBit = device.Bit;
            deviceInfo.m_uiAddress = device.Address;
            so.AddDevice(device, deviceInfo, isReadOrWrite, deviceCount, false, ignoreIncreaseBitDevice);
        }

        /// <summary>
        /// Appends the device records of the read table to the stream.
        /// </summary>
        protected void WriteReadTable(ReadTableSO so, Stream stream)
        {
            so.SaveData(stream);
        }
    }
}
