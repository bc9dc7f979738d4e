/*
 * Reads the host communication 1 section of an old project's binary data and converts its 32-entry
 * IP address table into a new 32-entry table, newIPAddressList, according to the old driver
 * connection mode. ReadData reads the protocol data, then the IP table, and the end of that read
 * calls ConvertMultiDrivers, so conversion happens during reading. HostIFDriverCommunicationType
 * in projectConfigRangeStruct selects 1:1 mode (0) or 1:N mode (1). In 1:N mode, station numbers
 * gathered from the old project's host tag files decide which slots become RS485_Serial, and more
 * than 32 stations marks the version-up as failed. Writing substitutes the converted table for the
 * read one before the base writer runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484.CommInterfaceData
{
    public class HostCom1ProtocolDataSO484 : HostCom1ProtocolDataSOBase
    {
        // Station numbers used by the old project's host tag files, in ascending order.
        private List<int> deviceStationNumberList;

        #region public member functions
        public HostCom1ProtocolDataSO484() : base() { }

        /// <summary>
        /// Protocol data comes first because the conversion that ends ReadHostCommCommonDataStruct
        /// reads HostCom1ProtocolDataSOBase.protocol1 and the protocolDataStruct parameters, so
        /// whatever ReadProtocolData sets must already be in place.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            ReadProtocolData(br);
            ReadHostCommCommonDataStruct(br);
        }

        /// <summary>
        /// Consumes no bytes from br: the comm number is fixed at 1 and the protocol comes from the
        /// project configuration range, not from the stream.
        /// </summary>
        protected override void ReadProtocol(BinaryReaderEx br, ref PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            protocolDataStruct.ExternalDeviceCommNo = 1;
            SetDefaultProtocol(projectConfigRangeStruct, ref protocolDataStruct);
        }

        /// <summary>
        /// Falls back to the fixed triple below when the configured Protocol1 is 1 or the
        /// manufacturer, Protocol2 and Protocol1 combination is unknown to the OI type data;
        /// otherwise the three configured values are copied unchanged.
        /// </summary>
        private void SetDefaultProtocol(PROJECTCONFIGURERANGE_STRUCT projectConfigRangeStruct, ref PROTOCOL_DATA_STRUCT_HOST hostProtocolDataStruct)
        {
            //存在チェック
            if (1 == projectConfigRangeStruct.Protocol1 || false == ConfigurationDataBase.Default.OItypeData.CheckIfProtocolExists(projectConfigRangeStruct.Manufacturer, projectConfigRangeStruct.Protocol2, projectConfigRangeStruct.Protocol1))
            {
                hostProtocolDataStruct.Protocol1 = 1;
                hostProtocolDataStruct.Manufacturer = 29;
                hostProtocolDataStruct.Protocol2 = 1;
            }
            else
            {
                hostProtocolDataStruct.Protocol1 = projectConfigRangeStruct.Protocol1;
                hostProtocolDataStruct.Manufacturer = projectConfigRangeStruct.Manufacturer;
                hostProtocolDataStruct.Protocol2 = projectConfigRangeStruct.Protocol2;
            }
        }

        /// <summary>
        /// The layout is four shorts followed by exactly 32 entries, whatever IPNumber holds; each
        /// entry is a uint address, a ushort port, two single bytes, then as many bytes as the
        /// extension array of a freshly constructed IP_ADDRESS_STRUCT holds.
        /// </summary>
        protected override void ReadHostCommCommonDataStruct(BinaryReaderEx br)
        {
            IPAddressInfoStruct.IPType = br.ReadShort();
            IPAddressInfoStruct.IPNumber = br.ReadShort();
            IPAddressInfoStruct.IPSize = br.ReadShort();
            IPAddressInfoStruct.dummy = br.ReadShort();
            // A fresh list on each read keeps a second read from appending to the first table.
            ipAddressList = new List<IP_ADDRESS_STRUCT>();

            for (int i = 0; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddressStructForEachIndex = new IP_ADDRESS_STRUCT(true);
                ipAddressStructForEachIndex.IPAddress = br.ReadUInt();
                ipAddressStructForEachIndex.port = br.ReadUShort();
                ipAddressStructForEachIndex.deviceNo = br.ReadByte();
                ipAddressStructForEachIndex.externalCommDeviceNo = br.ReadByte();

                for (int j = 0; j < ipAddressStructForEachIndex.extension.Length; j++)
                {
                    ipAddressStructForEachIndex.extension[j] = br.ReadByte();
                }

                ipAddressList.Add(ipAddressStructForEachIndex);
            }
            // Conversion runs here, at read time, so newIPAddressList is ready before any write or
            // device mapping.
            ConvertMultiDrivers();
        }
        #endregion

        #region private member functions
        #region Convert11Mode
        //1工程複数台接続機能を変換する箇所
        private void ConvertMultiDrivers()
        {
            //通信ドライバ変換
            string protocol1 = HostCom1ProtocolDataSOBase.protocol1;
            int interfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(protocol1);
            byte multiDriverModeFromOldData = this.projectConfigRangeStruct.HostIFDriverCommunicationType;

            // Mode values other than 0 and 1 add no entries to newIPAddressList here.
            switch (multiDriverModeFromOldData)
            {
                case 0:
                    ConvertMultiDriversIn11Mode(interfaceType);
                    break;
                case 1:
                    string protocolFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(HostCom1ProtocolDataSOBase.protocol1);
                    short minSlaveNo = 0;
                    short maxSlaveNo = 0;
                    // When the driver table defines no min/max, both values stay 0, which gives a
                    // count of 1, but 1:N mode then takes the out-of-range path because
                    // multiDropMinMaxExist is false.
                    bool multiDropMinMaxExist = ConfigurationDataBase.Default.OItypeData.QueryDriverMinMaxSlaveNo(protocolFileName, ref minSlaveNo, ref maxSlaveNo);
                    // Inclusive range size: min 1 and max 31 give 31; min 0 and max 40 give 41,
                    // which is over 32 and sends 1:N mode down the out-of-range path.
                    int maxSlaveNoCount = maxSlaveNo - minSlaveNo + 1;
                    ConvertMultiDriversIn1NMode(interfaceType, maxSlaveNoCount, multiDropMinMaxExist);
                    break;
            }

            // The 1:N path sets VersionUpFailed when more than 32 stations are found and leaves
            // the table empty, so the maps below are built only while the flag is clear.
            if (SerializationManager484.Default.VersionUpFailed == false)
            {
                SerializationManager484.Default.DeviceTagNamePortNoDict = new Dictionary<string, byte>();
                string deviceTagName = string.Empty;

                for (int i = 0; i < 32; i++)
                {
                    // Slots with externalCommDeviceNo 0 are left out of the name-to-slot map.
                    if (newIPAddressList[i].externalCommDeviceNo != 0)
                    {
                        // Device names are stored as bytes, so they are decoded as ASCII and
                        // trailing NUL padding is trimmed before use as a key.
                        deviceTagName = System.Text.Encoding.ASCII.GetString(newIPAddressList[i].deviceName).Trim('\0');
                        // Dictionary.Add throws on a repeated name, so each active slot needs a
                        // distinct device name.
                        SerializationManager484.Default.DeviceTagNamePortNoDict.Add(deviceTagName, (byte)i);
                    }
                }
                string filePath = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(HostCom1ProtocolDataSOBase.protocol1);
                SIFReader484 sifReader = new SIFReader484();
                // The external device properties come from the current protocol's driver table,
                // read under the PLCDEVICE section.
                SerializationManager484.Default.ExternalDevicePropertyList = sifReader.Read(filePath, "PLCDEVICE");

                string oiTypeStr = ConfigurationDataBase.Default.QueryOITypeStringForConfig(HGHelper484.CurrentOIType);
                string id = string.Format("NV4-{0}", oiTypeStr);
                // The internal device table is looked up by an ID built from the current OI type,
                // for example "NV4-" followed by the configured OI type string, and read under
                // PDDEVICE.
                filePath = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilenameByID(id);
                SerializationManager484.Default.InternalDevicePropertyList = sifReader.Read(filePath, "PDDEVICE");
            }
        }

        /// <summary>
        /// In 1:1 mode slot 0 carries the single device, marked RS485_Serial only for interface
        /// types 1 and 2; slots 1 to 31 are always None_485 and named by their index.
        /// </summary>
        private void ConvertMultiDriversIn11Mode(int interfaceType)
        {
            IP_ADDRESS_STRUCT ipAddressStruct = CopyIPAddressStructCommonInformation(0, eExternalDeviceCommunicationBase.None_485);
            if (interfaceType == 1 || interfaceType == 2)
            {
                ipAddressStruct = CopyIPAddressStructCommonInformation(0, eExternalDeviceCommunicationBase.RS485_Serial);
            }
            SetDeviceName(ref ipAddressStruct, ipAddressStruct.deviceNo.ToString());

            int communicationType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(HostCom1ProtocolDataSOBase.protocol1);
            // Only interface type 1 with driver communication type 2 moves a station number out of
            // the protocol parameters into slot 0.
            if (interfaceType == 1 && communicationType == 2)
            {
                string strParameter = string.Empty;
                string protocolFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(HostCom1ProtocolDataSOBase.protocol1);
                PLCDriverParameter parameter = ConfigurationDataBase.Default.OItypeData.QueryDriverParameter(protocolFileName, ref strParameter);
                SpecificProcessFor11Mode(ref ipAddressStruct, strParameter, parameter);
            }
            newIPAddressList.Add(ipAddressStruct);

            for (int i = 1; i < 32; i++)
            {
                ipAddressStruct = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                SetDeviceName(ref ipAddressStruct, i.ToString());
                newIPAddressList.Add(ipAddressStruct);
            }
        }

        /// <summary>
        /// Address, port and extension are taken from the old entry only for indexes 0 to 15 that
        /// exist in ipAddressList; indexes 16 to 31 get address and port 0. deviceNo and deviceName
        /// are never taken from the old entry, so callers set them afterwards.
        /// </summary>
        private IP_ADDRESS_STRUCT CopyIPAddressStructCommonInformation(int index, eExternalDeviceCommunicationBase edc)
        {
            IP_ADDRESS_STRUCT ipAddressStructToBeAssigned = new IP_ADDRESS_STRUCT(true);
            if (ipAddressList.Count > index && index < 16)
            {
                ipAddressStructToBeAssigned.IPAddress = ipAddressList[index].IPAddress;
                ipAddressStructToBeAssigned.port = ipAddressList[index].port;
                ipAddressStructToBeAssigned.extension = ipAddressList[index].extension;
            }
            else
            {
                ipAddressStructToBeAssigned.IPAddress = 0;
                ipAddressStructToBeAssigned.port = 0;
            }
            ipAddressStructToBeAssigned.externalCommDeviceNo = (byte)edc;
            return ipAddressStructToBeAssigned;
        }

        /// <summary>
        /// Each character is written as one byte from index 0 onward; bytes past the name's length
        /// are not touched.
        /// </summary>
        private void SetDeviceName(ref IP_ADDRESS_STRUCT ipAddressStruct, string deviceName)
        {
            for (int i = 0; i < deviceName.Length; i++)
            {
                ipAddressStruct.deviceName[i] = (byte)deviceName[i];
            }
        }

        /// <summary>
        /// Acts only when the driver's parameter string mentions STATION_NO; the selected
        /// parameter's value becomes the slot's deviceNo and the parameter is then zeroed, so the
        /// station number ends up only in the IP entry. Parameter values other than StationNo1 to
        /// StationNo4 change nothing.
        /// </summary>
        private void SpecificProcessFor11Mode(ref IP_ADDRESS_STRUCT ipAddressStruct, string strParameter, PLCDriverParameter parameter)
        {
            if (strParameter.Contains("STATION_NO"))
            {
                switch (parameter)
                {
                    case PLCDriverParameter.StationNo1:
                        ipAddressStruct.deviceNo = HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter1;
                        HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter1 = 0;
                        break;
                    case PLCDriverParameter.StationNo2:
                        ipAddressStruct.deviceNo = HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter2;
                        HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter2 = 0;
                        break;
                    case PLCDriverParameter.StationNo3:
                        ipAddressStruct.deviceNo = HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter3;
                        HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter3 = 0;
                        break;
                    case PLCDriverParameter.StationNo4:
                        ipAddressStruct.deviceNo = HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter4;
                        HostCom1ProtocolDataSOBase.protocolDataStruct.Parameter4 = 0;
                        break;
                }
            }
        }
        #endregion

        #region Convert1NMode
        /// <summary>
        /// The out-of-range path is taken when the driver allows more than 32 slaves or defines no
        /// min/max.
        /// </summary>
        private void ConvertMultiDriversIn1NMode(int interfaceType, int maxSlaveNoCount, bool multiDropMinMaxExist)
        {
            if (maxSlaveNoCount > 32 || multiDropMinMaxExist == false)
            {
                // The station count is tested only when some station was found; with more than 32
                // the version-up is marked failed and no entries are added.
                if (ReadAndCaculateAllDevicesInProject() && deviceStationNumberList.Count > 32)
                {
                    SerializationManager484.Default.VersionUpFailed = true;
                    return;
                }
                //接続台数が32局（IP_ADDRESS_LISTのデバイスNo）以下
                ConvertMultiDriversIn1NModeWhenOutOfRange(interfaceType);
            }
            else
            {
                // The return value is ignored here because only deviceStationNumberList is needed.
                ReadAndCaculateAllDevicesInProject();
                ConvertMultiDriversIn1NModeWhenInRange(interfaceType, maxSlaveNoCount);
            }
        }

        /// <summary>
        /// Matches "&lt;OldProjectName&gt;.host*.tag" in the temporary path and lets every file add
        /// to one dictionary keyed by station number, so a station named in several files counts
        /// once. The keys are sorted ascending, and the method returns true when at least one
        /// station was found.
        /// </summary>
        private bool ReadAndCaculateAllDevicesInProject()
        {
            string projectName = SerializationManager484.Default.OldProjectName + ".host*.tag";
            string[] tagFile = System.IO.Directory.GetFiles(SerializationManager484.Default.OldProjectTemporaryPath, projectName);

            TagFileSerializer484 tagFileReader = new TagFileSerializer484();
            Dictionary<int, int> dictionaryStationNumberToAddress = new Dictionary<int, int>();
            deviceStationNumberList = new List<int>();

            foreach (string tagFileForEachHost in tagFile)
            {
                tagFileReader.ReadExternalWNVTagFile(tagFileForEachHost, dictionaryStationNumberToAddress);
            }

            deviceStationNumberList = dictionaryStationNumberToAddress.Keys.ToList();
            deviceStationNumberList.Sort();
            if (deviceStationNumberList.Count > 0)
            {
                return true;
            }
            return false;
        }

        private void ConvertMultiDriversIn1NModeWhenOutOfRange(int interfaceType)
        {
            // For interface types other than 1, every slot is left unconnected, named by its
            // index, with deviceNo not set.
            if (interfaceType != 1)
            {
                for (int i = 0; i < 32; i++)
                {
                    IP_ADDRESS_STRUCT ipAddressStructUnconnected = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                    SetDeviceName(ref ipAddressStructUnconnected, i.ToString());
                    newIPAddressList.Add(ipAddressStructUnconnected);
                }
                return;
            }

            // When the highest station is 32 or more, station numbers cannot serve as slot
            // indexes, so stations are packed into the first slots in ascending order.
            if (deviceStationNumberList.Count > 0 && deviceStationNumberList[deviceStationNumberList.Count - 1] >= 32)  //Max局が32以上
            {
                int incrementCount = 0;
                for (int i = 0; i < 32; i++)
                {
                    IP_ADDRESS_STRUCT ipAddressStructToBeAssigned;
                    if (i < deviceStationNumberList.Count)
                    {
                        ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.RS485_Serial);
                        ipAddressStructToBeAssigned.deviceNo = (byte)deviceStationNumberList[i];
                        SetDeviceName(ref ipAddressStructToBeAssigned, ipAddressStructToBeAssigned.deviceNo.ToString());
                    }
                    else
                    {
                        ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                        // Spare slots get names that skip taken station numbers: with stations [3,
                        // 40], slot 2 is named "2", slot 3 finds 3 taken and becomes "4", slot 4
                        // becomes "5".
                        SetDeviceName(ref ipAddressStructToBeAssigned, GetIncrementedIndex(ref incrementCount, i).ToString());
                    }
                    newIPAddressList.Add(ipAddressStructToBeAssigned);
                }
            }
            else
            {
                // All stations are below 32 here, so slot i is connected exactly when station i
                // exists.
                for (int i = 0; i < 32; i++)
                {
                    IP_ADDRESS_STRUCT ipAddressStructToBeAssigned;
                    if (deviceStationNumberList.Contains(i))
                    {
                        ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.RS485_Serial);
                    }
                    else
                    {
                        ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                    }

                    // deviceNo equals the slot index up to the highest station and 0 beyond it:
                    // stations [2, 5] give deviceNo 0 to 5 in slots 0 to 5 and 0 in slots 6 to 31.
                    // An empty list gives every slot deviceNo 0 and None_485.
                    if (deviceStationNumberList.Count > 0 && deviceStationNumberList[deviceStationNumberList.Count - 1] >= i)
                    {
                        ipAddressStructToBeAssigned.deviceNo = (byte)i;
                    }
                    else
                    {
                        ipAddressStructToBeAssigned.deviceNo = 0;
                    }
                    SetDeviceName(ref ipAddressStructToBeAssigned, i.ToString());
                    newIPAddressList.Add(ipAddressStructToBeAssigned);
                }
            }
        }

        /// <summary>
        /// A slot is connected only when its index is below maxSlaveNoCount and that index was
        /// found as a station: count 8 with stations [1, 9] connects slot 1 only, since 9 is not
        /// below 8. The comparison uses the slot index itself, not an offset from the minimum slave
        /// number.
        /// </summary>
        private void ConvertMultiDriversIn1NModeWhenInRange(int interfaceType, int maxSlaveNoCount)
        {
            switch (interfaceType)
            {
                case 1:
                    for (int i = 0; i < 32; i++)
                    {
                        IP_ADDRESS_STRUCT ipAddressStructToBeAssigned;
                        if (i < maxSlaveNoCount && deviceStationNumberList.Contains(i))
                        {
                            ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.RS485_Serial);
                        }
                        else
                        {
                            ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                        }
                        // For interface type 1, deviceNo is the slot index inside the slave range
                        // and 0 outside it.
                        ipAddressStructToBeAssigned.deviceNo = (byte)(i < maxSlaveNoCount ? i : 0);

                        SetDeviceName(ref ipAddressStructToBeAssigned, i.ToString());
                        newIPAddressList.Add(ipAddressStructToBeAssigned);
                    }
                    return;
                case 2:
                default:
                    for (int i = 0; i < 32; i++)
                    {
                        IP_ADDRESS_STRUCT ipAddressStructToBeAssigned;
                        if (i < maxSlaveNoCount && deviceStationNumberList.Contains(i))
                        {
                            ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.RS485_Serial);
                        }
                        else
                        {
                            ipAddressStructToBeAssigned = CopyIPAddressStructCommonInformation(i, eExternalDeviceCommunicationBase.None_485);
                        }
                        // For other interface types, deviceNo is carried over from the old entry
                        // at the same index, or 0 when that entry does not exist.
                        ipAddressStructToBeAssigned.deviceNo = ipAddressList.Count > i ? ipAddressList[i].deviceNo : (byte)0;

                        SetDeviceName(ref ipAddressStructToBeAssigned, i.ToString());
                        newIPAddressList.Add(ipAddressStructToBeAssigned);
                    }
                    return;
            }
        }

        /// <summary>
        /// Checks a single candidate per call and steps past at most one taken number;
        /// incrementCount persists across calls through ref, so later slots stay shifted by every
        /// skip made so far.
        /// </summary>
        private int GetIncrementedIndex(ref int incrementCount, int currentIndex)
        {
            if (deviceStationNumberList.Contains(currentIndex + incrementCount))
            {
                incrementCount++;
            }
            return currentIndex + incrementCount;
        }
        #endregion

        #region FillMapOfExternalDeviceNameToExternalDeviceNo
        /// <summary>
        /// Maps each converted slot, in order, to the protocol data of host comm 1 to 4 according
        /// to its externalCommDeviceNo; any other value yields a default struct. The result stops
        /// early when newIPAddressList has fewer than 32 entries, so list position equals slot
        /// index.
        /// </summary>
        public override List<PROTOCOL_DATA_STRUCT_HOST> FillMapOfExternalDeviceNameAndExternalDeviceNo()
        {
            List<PROTOCOL_DATA_STRUCT_HOST> assignedExternalDeviceList = new List<PROTOCOL_DATA_STRUCT_HOST>();
            for (int i = 0; i < 32; i++)
            {
                if (newIPAddressList.Count <= i)
                {
                    break;
                }

                PROTOCOL_DATA_STRUCT_HOST protocolDataStructHost;
                switch ((eExternalDeviceCommunication)newIPAddressList[i].externalCommDeviceNo)
                {
                    case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_1:
                        protocolDataStructHost = HostCom1ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_2:
                        protocolDataStructHost = HostCom2ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_3:
                        protocolDataStructHost = HostCom3ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_4:
                        protocolDataStructHost = HostCom4ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    default:
                        protocolDataStructHost = new PROTOCOL_DATA_STRUCT_HOST();
                        break;
                }
                assignedExternalDeviceList.Add(protocolDataStructHost);
            }
            return assignedExternalDeviceList;
        }
        #endregion

        /// <summary>
        /// The base writer serializes ipAddressList, so the converted table is swapped in first;
        /// afterwards both fields refer to the same list object.
        /// </summary>
        protected override void WriteHostCommCommonDataStruct(BinaryWriterEx bw)
        {
            ipAddressList = newIPAddressList;
            base.WriteHostCommCommonDataStruct(bw);
        }
        #endregion
    }
}
