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

        /// <summary>
        /// The stored (CDC) form of a device or tag typed in a dialog; null when it is none of the
        /// panel's devices.
        /// </summary>
        internal static string GetCDCDevice(string device)
        {
            string displayDevice;
            return NV3HelperFunctions.ValidateDeviceAddressInTCE(device, "ALL", out displayDevice)
                ? NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device) : null;
        }

        /// <summary>
        /// The dialogs' device types: the panel's internal devices only, or with the control
        /// devices; a word or a bit device, as ProjectSettingCDC filters them.
        /// </summary>
        internal static string GetFilter(NVDeviceTypeOfUniversalComProtocol type)
        {
            switch (type)
            {
                case NVDeviceTypeOfUniversalComProtocol.InternalWord:
                case NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord:
                case NVDeviceTypeOfUniversalComProtocol.InternalAndControlWordIncludeLTD:
                    return "WORD_RW";
                case NVDeviceTypeOfUniversalComProtocol.InternalBit:
                case NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit:
                case NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeI:
                case NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeQ:
                    return "BIT_R_RW";
                default:
                    return NV3HelperFunctions.GetDeviceFilter(type);
            }
        }

        private static bool IsInternalAndControl(NVDeviceTypeOfUniversalComProtocol type)
        {
            return type >= NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord && type <= NVDeviceTypeOfUniversalComProtocol.InternalAndControlWordIncludeLTD;
        }

        /// <summary>
        /// True when the device (stored form when isCDCDevice) is one of the panel's devices of
        /// the type.
        /// </summary>
        internal static bool IsDevice(string device, NVDeviceTypeOfUniversalComProtocol type, bool isCDCDevice)
        {
            if (IsInternalAndControl(type))
            {
                return NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(device, GetFilter(type), isCDCDevice);
            }
            string displayDevice;
            bool isInternalOnly = type == NVDeviceTypeOfUniversalComProtocol.InternalWord || type == NVDeviceTypeOfUniversalComProtocol.InternalBit;
            return NV3HelperFunctions.ValidateDeviceAddressInTCE(device, GetFilter(type), out displayDevice, isCDCDevice, isInternalOnly);
        }

        /// <summary>
        /// True when the count devices from the stored device on all exist.
        /// </summary>
        internal static bool IsInRange(string cdcDevice, uint count)
        {
            return !string.IsNullOrEmpty(Increment(cdcDevice, count - 1));
        }

        /// <summary>
        /// The device count devices after the stored device; "" when there is none.
        /// </summary>
        internal static string Increment(string cdcDevice, uint count)
        {
            bool isOutOfRange = false;
            string device = TCE.TCEManager.Instance.IncrementDeviceAddress(cdcDevice, (int)count, ref isOutOfRange);
            return isOutOfRange ? string.Empty : device;
        }

        /// <summary>
        /// The devices a block of count devices from the stored device takes, "(first - last)" as
        /// the dialogs show their ranges; "( - )" when the block does not fit.
        /// </summary>
        internal static string GetRangeText(string cdcDevice, uint count)
        {
            string last = count == 0 ? string.Empty : Increment(cdcDevice, count - 1);
            return string.IsNullOrEmpty(last) ? "( - )"
                : string.Format("({0} - {1})", NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(cdcDevice, false), NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(last, false));
        }

        /// <summary>
        /// The panel's device list opened on the device, offering the type's devices; the device
        /// chosen, "" when none is.
        /// </summary>
        internal static string ShowDevicePicker(string device, NVDeviceTypeOfUniversalComProtocol type)
        {
            if (IsInternalAndControl(type))
            {
                return NV3HelperFunctions.ShowTCEForUniversalComProtocol(device, GetFilter(type), UniversalComProtocolTCEDialog.InternalDevice);
            }
            if (type == NVDeviceTypeOfUniversalComProtocol.InternalWord || type == NVDeviceTypeOfUniversalComProtocol.InternalBit)
            {
                return NV3HelperFunctions.ShowTCEDialogForInternal(device, GetFilter(type));
            }
            return NV3HelperFunctions.ShowTCEDialogForAll(device, GetFilter(type));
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
