/*
 * Converts the extended host communication settings between a fixed binary record and the
 * project's ExtendHostCommunicationCDC. ReadData fills the protocol header, two monitor-output
 * device records and a 64-slot device list from the stream, and GetProtocolData then turns these
 * into a protocol name, device address strings and check states. SetProtocolData runs the reverse,
 * building the same fields from the CDC so that WriteData can emit them. Device addresses are
 * resolved through a TCE document chosen by protocol index, and an empty slot is marked by the
 * value 255. ReadData or SetProtocolData must run before WriteData, GetProtocolData or
 * GetObjectSize, since those index the device list directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.TagManager;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;
using System.Windows.Forms;
using WindOINV4.WNVHelp;
using WindOINV3.Global;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class ExtendHostCommProtocolDataSO : ProtocolDataBaseSO
    {
        /// <summary>
        /// Protocol names stored in ProtocolName; an empty name means no protocol is configured,
        /// and GetDeviceListData then skips the device list.
        /// </summary>
        private const string MICROSMART = "MicroSmart";
        private const string MODBUSRTUMASTER = "Modbus RTU Master";
        /// <summary>
        /// Header written first in the record: host communication type, manufacture, protocol2, the
        /// option bit field and a padding byte.
        /// </summary>
        protected PROTOCOL_DATA_STRUCT_SUBHOST protocolDataStruct;
        /// <summary>
        /// Device records for the all-station and each-station error information monitor outputs,
        /// written right after the header in this order.
        /// </summary>
        DEVICE_STRUCT monitorOutputAllErrorinformationStruct;
        DEVICE_STRUCT monitorOutputEachErrorinformationStruct;

        /// <summary>
        /// Holds one record per device slot; WriteData, GetDeviceListData and SetDeviceListData
        /// work on exactly 64 entries, and ReadData and SetDeviceListData each append 64.
        /// </summary>
        List<DEVICE_STRUCT> deviceInfoStructList;

        WindOINV3.CDC.CommunicationInterface tempCommunicationInterface;

        public ExtendHostCommProtocolDataSO()
        {
            protocolDataStruct = new PROTOCOL_DATA_STRUCT_SUBHOST(true);
            monitorOutputAllErrorinformationStruct = new DEVICE_STRUCT(true);
            monitorOutputEachErrorinformationStruct = new DEVICE_STRUCT(true);

            deviceInfoStructList = new List<DEVICE_STRUCT>(64);

            tempCommunicationInterface = new CommunicationInterface();

        }

        /// <summary>
        /// Field order must match ReadData exactly: the header, both monitor records, then 64 slots
        /// of four bytes plus a uint address each.
        /// </summary>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteInt(protocolDataStruct.hostCommType);
            bw.WriteByte(protocolDataStruct.manufacture);
            bw.WriteByte(protocolDataStruct.protocol2);
            bw.WriteByte(protocolDataStruct.option);
            bw.WriteByte(protocolDataStruct.dummy);

            InterfaceBaseSO.WriteDeviceData(ref bw, ref monitorOutputAllErrorinformationStruct);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref monitorOutputEachErrorinformationStruct);

            // Requires at least 64 entries in deviceInfoStructList, or the indexing throws.
            for (int i = 0; i < 64; i++)
            {
                bw.WriteByte(deviceInfoStructList[i].DeviceID);
                bw.WriteByte(deviceInfoStructList[i].PortNo);
                bw.WriteByte(deviceInfoStructList[i].Bit);
                bw.WriteByte(deviceInfoStructList[i].Dummy);
                bw.WriteUInt(deviceInfoStructList[i].Address);
            }
        }

        /// <summary>
        /// Mirrors WriteData field for field; reading in any other order shifts every later value.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx br)
        {
            protocolDataStruct.hostCommType = br.ReadInt32();
            protocolDataStruct.manufacture = br.ReadByte();
            protocolDataStruct.protocol2 = br.ReadByte();
            protocolDataStruct.option = br.ReadByte();
            protocolDataStruct.dummy = br.ReadByte();

            InterfaceBaseSO.ReadDeviceData(ref br, ref monitorOutputAllErrorinformationStruct);
            InterfaceBaseSO.ReadDeviceData(ref br, ref monitorOutputEachErrorinformationStruct);

            // Entries are appended, so indices 0 to 63 map to this stream's slots only when the
            // list started empty.
            for (int i = 0; i < 64; i++)
            {
                DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(true);

                deviceStruct.DeviceID = br.ReadByte();
                deviceStruct.PortNo = br.ReadByte();
                deviceStruct.Bit = br.ReadByte();
                deviceStruct.Dummy = br.ReadByte();
                deviceStruct.Address = br.ReadUInt();

                deviceInfoStructList.Add(deviceStruct);
            }
        }

        /// <summary>
        /// Sums the marshalled sizes of the header, 64 device slots and the two monitor records; it
        /// indexes deviceInfoStructList[0], so the list must hold an entry first.
        /// </summary>
        public override uint GetObjectSize()
        {
            Marshal.SizeOf(protocolDataStruct);
            var tmpDeviceInfoStruct = new DEVICE_STRUCT(true);

            return (uint)(Marshal.SizeOf(deviceInfoStructList[0]) * 64
                + Marshal.SizeOf(protocolDataStruct)
                + Marshal.SizeOf(tmpDeviceInfoStruct)
                + Marshal.SizeOf(tmpDeviceInfoStruct));
        }

        /// <summary>
        /// Device addresses are resolved before the remaining header fields are copied; both steps
        /// read state filled by ReadData.
        /// </summary>
        public override void GetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            GetDeviceListData(objProjectSettingCDC);
            GetOtherData(objProjectSettingCDC);
        }

        private void GetDeviceListData(ProjectSettingCDC objProjectSettingCDC)
        {
            // The stored host communication type maps to the protocol enum: 0 is no protocol, 7
            // MicroSmart, 28 Modbus RTU Master; any other value leaves the enum as it was.
            int tempIndex = 0;
            global::Data.Core.Document doc;

            // get protocol index;
            switch (protocolDataStruct.hostCommType)
            {
                case 0:
                    objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = eProtocolName.E_INVALID_PROTOCOL;
                    break;
                case 7:
                    objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = eProtocolName.E_MICROSMART;
                    break;
                case 28:
                    objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = eProtocolName.ModbusRTUMaster;
                    break;
            }

            // tempIndex picks the program file and is 0 for MicroSmart and 1 for Modbus RTU
            // Master; it stays 0 when there is no protocol.
            var protocolName = string.Empty;
            switch (objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum)
            {
                case eProtocolName.E_INVALID_PROTOCOL:
                    protocolName = string.Empty;
                    break;
                case eProtocolName.E_MICROSMART: // MicroSmart
                    protocolName = MICROSMART;
                    tempIndex = 0;
                    break;
                case eProtocolName.ModbusRTUMaster: //Modbus RTU Master
                    protocolName = MODBUSRTUMASTER;
                    tempIndex = 1;
                    break;
                default:
                    break;
            }
            // The TCE document for the selected program file turns each stored device record back
            // into an address string.
            doc = new global::Data.Core.TCEDocument(NV3ProgramFiles.Default.programFilesForExtend[tempIndex], TCE.TCEManager.Instance.DocMgr, true, null);
            objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolName = protocolName;

            // With no protocol, ArrDeviceAddress is left untouched rather than cleared.
            if (!string.IsNullOrEmpty(protocolName))
            {
                objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Clear();
                for (int i = 0; i < 64; i++)
                {
                    String tempDevice = string.Empty;

                    // DeviceID 255 marks an empty slot, as written by SetDeviceListData, and
                    // becomes an empty string.
                    if (deviceInfoStructList[i].DeviceID == 255)
                        objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Add(String.Empty);
                    else
                    {
                        if (doc != null)
                        {
                            tempDevice = GetDeviceID(doc, deviceInfoStructList[i]);
                        }
                        objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Add(tempDevice);
                    }
                }
            }
            //To avoid clearing the TCE editing information of the port information when project information is recovered from the .Nv3 file, 
            //check if project recovery is requested and confirm whether to clear the editing information.
            if (!NV3HelperFunctions.isRecoveryExcuting)
            {
                NV3HelperFunctions.ClearTCEEditingInformation();
            }
        }
        /// <summary>
        /// Copies the header values and unpacks the option byte: bit 0 is the all-station monitor
        /// check, bit 1 the each-station monitor check, and bit 2 keep running while skipping
        /// stations.
        /// </summary>
        private void GetOtherData(ProjectSettingCDC objProjectSettingCDC)
        {
            objProjectSettingCDC.ExtendHostCommunicationCDC.HostCommType = protocolDataStruct.hostCommType;
            objProjectSettingCDC.ExtendHostCommunicationCDC.Manufacture = protocolDataStruct.manufacture;
            objProjectSettingCDC.ExtendHostCommunicationCDC.Protocol2 = protocolDataStruct.protocol2;

            objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState = (BitOperations.GetBitAtPosition(protocolDataStruct.option, 0) == true) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState = (BitOperations.GetBitAtPosition(protocolDataStruct.option, 1) == true) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.ExtendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState = (BitOperations.GetBitAtPosition(protocolDataStruct.option, 2) == true) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // Both monitor records are turned into address strings with the same "ALL" argument.
            var tempDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(monitorOutputAllErrorinformationStruct, "ALL");
            objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo = tempDeviceAddress;

            tempDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(monitorOutputEachErrorinformationStruct, "ALL");
            objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo = tempDeviceAddress;
        }

        /// <summary>
        /// Fills the header, the option bits, the 64 device slots and both monitor records from the
        /// CDC, ready for WriteData.
        /// </summary>
        public override void SetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            tempCommunicationInterface = objProjectSettingCDC.CommunicationInterface;
            SetDeviceListData(objProjectSettingCDC);

            //unUsed,Comm setting null.
            if (objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum == eProtocolName.E_INVALID_PROTOCOL)
            {
                // With no protocol, every option bit is cleared regardless of the stored check
                // states.
                protocolDataStruct.option = 0;
            }
            else
            {
                // Each check state maps to one option bit, set when GetCheckState returns 1, which
                // is the inverse of the unpacking in GetOtherData; bit 3 is always cleared.
                BitOperations.SetBitAtPosition(ref protocolDataStruct.option, 0,
                    GetCheckState(objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState) == 1);
                BitOperations.SetBitAtPosition(ref protocolDataStruct.option, 1,
                    GetCheckState(objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState) == 1);
                BitOperations.SetBitAtPosition(ref protocolDataStruct.option, 2,
                    GetCheckState(objProjectSettingCDC.ExtendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState) == 1);
                BitOperations.SetBitAtPosition(ref protocolDataStruct.option, 3, false);
            }

            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo,
                ref monitorOutputAllErrorinformationStruct);
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo,
                ref monitorOutputEachErrorinformationStruct);
        }

        /// <summary>
        /// Picks the protocol index, fills the header from the configuration lists at that index,
        /// then converts each of the 64 address strings into a device record.
        /// </summary>
        private void SetDeviceListData(ProjectSettingCDC objProjectSettingCDC)
        {
            // Stays 0 when there is no protocol, so the document below is still opened from the
            // first program file.
            Int32 index = 0;

            // set protocol index;
            if (objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum == eProtocolName.E_MICROSMART)
            {
                index = 0;
            }
            else if (objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum == eProtocolName.ModbusRTUMaster)
            {
                index = 1;
            }

            // if user setting is "Null"
            if (objProjectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum == eProtocolName.E_INVALID_PROTOCOL)
            {
                // No protocol writes zeros, which GetDeviceListData later reads as hostCommType 0,
                // the no-protocol case.
                protocolDataStruct.hostCommType = new Int32();
                protocolDataStruct.manufacture = new Byte();
                protocolDataStruct.protocol2 = new Byte();
            }
            else
            {
                // The configuration lists hold the values as strings, one per protocol at the same
                // index as the program files; Parse throws if an entry is not a number.
                protocolDataStruct.hostCommType = Int32.Parse(WindOINV3.ProjectDB.ConfigurationDataBase.Default.HostInfoData.HostCommTypeItemList[index]);
                protocolDataStruct.manufacture = Byte.Parse(WindOINV3.ProjectDB.ConfigurationDataBase.Default.HostInfoData.ManufactureItemList[index]);
                protocolDataStruct.protocol2 = Byte.Parse(WindOINV3.ProjectDB.ConfigurationDataBase.Default.HostInfoData.Protocol2ItemList[index]);
            }

            global::Data.Core.Document doc;

            doc = new global::Data.Core.TCEDocument(NV3ProgramFiles.Default.programFilesForExtend[index], TCE.TCEManager.Instance.DocMgr, true, null);

            // An empty list is padded to 64 empty strings, so every slot below becomes an empty
            // record.
            if (objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Count == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress.Add(string.Empty);
                }
            }
            for (int i = 0; i < 64; i++)
            {
                DEVICE_STRUCT TempDevice = new DEVICE_STRUCT(true);

                // An empty address becomes a record with every field set to 255; GetDeviceListData
                // checks DeviceID 255 to restore the empty string.
                if (string.IsNullOrEmpty(objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress[i]))
                {
                    TempDevice.Bit = 255;
                    TempDevice.DeviceID = 255;
                    TempDevice.Dummy = 255;
                    TempDevice.PortNo = 255;
                    TempDevice.Address = 255;
                }
                else if (doc != null)
                {
                    GetDeviceInfo(doc, objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress[i], ref TempDevice);
                }
                else
                {
                    SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.ExtendHostCommunicationCDC.ArrDeviceAddress[i], ref TempDevice);//Affects also service file.
                }
                deviceInfoStructList.Add(TempDevice);
            }

            //To avoid clearing the TCE editing information of the port information when project information is recovered from the .Nv3 file, 
            //check if project recovery is requested and confirm whether to clear the editing information.
            if (!NV3HelperFunctions.isRecoveryExcuting)
            {
                NV3HelperFunctions.ClearTCEEditingInformation();
            }
        }

        /// <summary>
        /// Resolves a device name through the document into a registered device and copies it into
        /// the record, truncating DeviceID, PortNo and Bit to bytes.
        /// </summary>
        private void GetDeviceInfo(global::Data.Core.Document doc, string devicename, ref DEVICE_STRUCT _a_DeviceStruct)
        {
            RegisteredDeviceCDC registeredDevice = new RegisteredDeviceCDC();
            String displayDeviceName = string.Empty;

            WindOINV4.TagManager.NV3HelperFunctions.FormRegisteredDeviceCDC(doc, devicename, ref registeredDevice, out displayDeviceName);

            if (registeredDevice != null)
            {
                ulong ulongValue = 0u;
                TCE.ICore.Data.DeviceProperty devPro = WindOINV4.TagManager.NV3HelperFunctions.FindDevProperty(registeredDevice.DeviceID);
                // When the device property's gradual is 16, the address is taken as is; otherwise
                // its decimal digits are read as hex, so an address of 100 becomes 0x100, which is
                // 256.
                if (devPro != null && devPro.GetGradual().ToString() == "16")
                {
                    ulongValue = registeredDevice.Address;
                }
                else
                {
                    // internal/external register address change with hex format
                    ulongValue = UInt64.Parse(registeredDevice.Address.ToString(), System.Globalization.NumberStyles.HexNumber);
                }
                _a_DeviceStruct.DeviceID = (Byte)registeredDevice.DeviceID;
                _a_DeviceStruct.PortNo = (Byte)registeredDevice.PortNo;
                _a_DeviceStruct.Bit = (Byte)registeredDevice.Bit;
                // Dummy is 0 for filled slots, unlike the 255 used for empty ones.
                _a_DeviceStruct.Dummy = 0;
                _a_DeviceStruct.Address = (UInt32)ulongValue;
            }
            else
            {
                // A null result resets the record to its default constructed value.
                _a_DeviceStruct = new DEVICE_STRUCT(true);
            }
        }

        /// <summary>
        /// Returns Device ID in string format
        /// </summary>
        public string GetDeviceID(global::Data.Core.Document doc, DEVICE_STRUCT device_struct)
        {
            // Returns an empty string when the document has no property for the device ID;
            // otherwise it returns the external device name for the port, a colon, and the
            // formatted address.
            String DevName = String.Empty;
            TCE.ICore.Data.DeviceProperty devPro = WindOINV4.TagManager.NV3HelperFunctions.FindDevProperty(doc, device_struct.DeviceID);
            if (devPro != null)
            {
                // Undoes the conversion in GetDeviceInfo: the stored value is printed as hex, then
                // for gradual 16 it is parsed back as hex unchanged, and otherwise it is read as
                // decimal, so a stored 256 gives "100" and then 100.
                String Addr = device_struct.Address.ToString("X");

                //DirectDev case. //Affects also service file.
                if (devPro.GetGradual().ToString() == "16")
                {
                    device_struct.Address = UInt32.Parse(Addr, System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    device_struct.Address = Convert.ToUInt32(Addr);
                }

                DevName = WindOINV4.TagManager.NV3HelperFunctions.FormatDeviceAddress(devPro.Symbol, device_struct.Address, devPro.Digit, devPro, (short)device_struct.Bit);
                // The port number, as decimal text, selects the external device name used as the
                // prefix.
                DevName = WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceNameForExternalDeviceID(device_struct.PortNo.ToString())
                    + ":" + DevName;
            }
            return DevName;
        }
    }
}
