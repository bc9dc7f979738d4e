using System;
using System.Collections.Generic;
using System.IO;
using GartaVan.Constants;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers.CommonDelegate
{
    /// <summary>
    /// Checks and counts the devices of a BACnet, MQTT or EtherNet/IP table. Each entry is a
    /// device in CDC format, the device type filter it is checked with and the number of
    /// consecutive devices it takes. Empty entries are devices that are not set and are skipped.
    /// </summary>
    internal static class UniversalComProtocolDevices
    {
        /// <summary>
        /// True when every set device exists in the tag manager under its filter.
        /// </summary>
        internal static bool IsAllDeviceValid(List<Tuple<string, string, uint>> devices)
        {
            string displayDevice;
            foreach (Tuple<string, string, uint> device in devices)
            {
                if (!string.IsNullOrEmpty(device.Item1)
                    && !NV3HelperFunctions.ValidateDeviceAddressInTCE(device.Item1, device.Item2, out displayDevice, true, false))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the devices that are not host devices to usedDevices, bit cleared so that the bits
        /// of one word count once, as the data copy settings count theirs, and returns how many
        /// were new.
        /// </summary>
        internal static int AddControlDevices(List<Tuple<string, string, uint>> devices, List<DEVICE_STRUCT> usedDevices)
        {
            int count = 0;
            foreach (Tuple<string, string, uint> device in devices)
            {
                if (string.IsNullOrEmpty(device.Item1)
                    || NV3HelperFunctions.CheckForHostDevice(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device.Item1, device.Item2, true, false)))
                {
                    continue;
                }
                DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(true);
                SerializationManager.Default.GetDeviceInfo(device.Item1, ref deviceStruct);
                deviceStruct.Bit = 0;
                if (!usedDevices.Contains(deviceStruct))
                {
                    usedDevices.Add(deviceStruct);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The device struct of a CDC device in the settings files' form (8 bytes, as
        /// SerializationManager writes it); an empty device gives the empty struct.
        /// </summary>
        internal static byte[] GetDeviceStructBytes(string cdcDevice)
        {
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(true);
            SerializationManager.Default.GetDeviceInfo(cdcDevice, ref deviceStruct);
            using (MemoryStream stream = new MemoryStream())
            {
                SerializationManager.Default.WriteDeviceData(new BinaryWriterEx(stream), deviceStruct);
                return stream.ToArray();
            }
        }

        internal static void AddDeviceStruct(string cdcDevice, ref List<byte> binaryData, ref ushort count)
        {
            byte[] code = GetDeviceStructBytes(cdcDevice);
            binaryData.AddRange(code);
            count += (ushort)code.Length;
        }

        /// <summary>
        /// The CDC device of a device struct read back; "" for the empty struct.
        /// </summary>
        internal static string GetDevice(byte[] code, string filter)
        {
            DEVICE_STRUCT deviceStruct = SerializationManager.Default.ReadDeviceData(new BinaryReaderEx(new MemoryStream(code)));
            return SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(deviceStruct, filter);
        }

        internal static string ReadDevice(BinaryReader reader, NVDeviceTypeOfUniversalComProtocol type)
        {
            return GetDevice(reader.ReadBytes(8), NV3HelperFunctions.GetDeviceFilter(type));
        }

        internal static void Add(List<Tuple<string, string, uint>> devices, bool used, string device, string filter, uint count = 1)
        {
            if (used)
            {
                devices.Add(Tuple.Create(device, filter, count));
            }
        }
    }
}
