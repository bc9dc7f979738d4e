using System;
using System.Collections.Generic;
using WindLDR.Globals;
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

        internal static void Add(List<Tuple<string, string, uint>> devices, bool used, string device, string filter, uint count = 1)
        {
            if (used)
            {
                devices.Add(Tuple.Create(device, filter, count));
            }
        }
    }
}
