/*
 * Converts a communication interface data file stored in the 484 layout into the version-up base
 * structures. The Fill overrides build fixed-order lists of protocol and interface objects, and
 * the Read overrides hand the binary reader to those objects by list position, so list order must
 * match the order of the stored data. After reading, the index table is rebuilt so Ethernet
 * protocol entries occupy slots 7 to 13. UpdateDataPointers turns Ethernet protocol operation mode
 * 3 into 1. ConvertExtentionInfo strips external-device trigger conditions and may move the serial
 * 1 protocol and settings to serial 2, steered by interface1Port captured during reading.
 */
using System;
using WindLDR.Globals.Functions;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ConfigurationManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484.CommInterfaceData
{
    public class CommInterfaceDataFileSO484 : CommInterfaceDataFileSOBase
    {
        /// <summary>
        /// Port byte of the serial 1 interface, set in ReadInterfaceData and compared with ports D
        /// and E in ConvertPortAssignment; it stays zero until that read has run.
        /// </summary>
        protected byte interface1Port;

        /// <summary>
        /// The base constructor runs first, then projectConfigRangeStruct is loaded so
        /// ReadProtocolData can pass it to the HostCom1 reader.
        /// </summary>
        public CommInterfaceDataFileSO484(string projectName)
            : base(projectName)
        {
            GetProjectConfigRangeStruct();
        }


        /// <summary>
        /// Virtual and called from the constructor, so an override runs before any derived
        /// constructor body has executed; each call reads the range through a new ProjectSO484.
        /// </summary>
        protected virtual void GetProjectConfigRangeStruct()
        {
            ProjectSO484 projectSO484 = new ProjectSO484();
            projectConfigRangeStruct = projectSO484.ReadProjectConfigureRange();
        }

        /// <summary>
        /// Seven fixed protocol objects go in first; ReadProtocolData relies on their types, not
        /// their positions, to decide which ones read from the stream and which get defaults.
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase protocolDataBaseSO = null;
            // The 484-specific HostCom1 reader is kept in the shared hostCom1ProtocolDataSOBase
            // field as well as in the list.
            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSO484();
            protocolDataBaseSOList.Add(hostCom1ProtocolDataSOBase);
            protocolDataBaseSO = new HostCom2ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);
            protocolDataBaseSO = new HostCom3ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);
            protocolDataBaseSO = new HostCom4ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);
            protocolDataBaseSO = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);
            protocolDataBaseSO = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);
            protocolDataBaseSO = new ExtendHostCommProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataBaseSO);

            // User protocol objects are appended after the seven fixed entries.
            FillUserProtocolSOList();
        }

        /// <summary>
        /// Builds 14 interface objects: seven fixed ones, with USB added twice, then seven Ethernet
        /// protocol interfaces; ReadInterfaceData reads only the first ten, so the last four keep
        /// their constructed state.
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            InterfaceBaseSOBase interfaceBaseSO = null;
            interfaceBaseSO = new Serial1InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);
            interfaceBaseSO = new Serial2InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);
            interfaceBaseSO = new OILinkInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);
            // The 484 Ethernet subclass adjusts the processing interval right after its data is
            // read.
            interfaceBaseSO = new EthernetInterfaceSO484();
            interfaceBaseSOList.Add(interfaceBaseSO);
            interfaceBaseSO = new ParallelInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);
            interfaceBaseSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);
            interfaceBaseSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            // Positions 7 to 13 of this list line up with index table entries 7 to 13, which
            // ReadIndexTableDataList assigns to Ethernet protocols 1 to 7.
            for (int i = 0; i < 7; i++)
            {
                interfaceBaseSO = new EthernetProtocolInterfaceSOBase();
                interfaceBaseSOList.Add(interfaceBaseSO);
            }
        }

        /// <summary>
        /// Only ten index entries exist in the stream, but entries up to 13 are written through the
        /// indexer, so indexTableDataList must already hold at least 14 slots.
        /// </summary>
        protected override void ReadIndexTableDataList(BinaryReaderEx binaryReader)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceIndexTableDataStruct;
            for (int index = 0; index < 10; index++)
            {
                ReadIndexTableData(ref binaryReader, index);
            }

            // Entries 7 to 9 are rebuilt in place so they point at the Ethernet protocol 1 to 3
            // interfaces while keeping their read protocol values.
            SetIndexTableData(7, indexTableDataList[7].Protocol1, eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL1);
            SetIndexTableData(8, indexTableDataList[8].Protocol1, eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL2);
            SetIndexTableData(9, indexTableDataList[9].Protocol1, eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL3);
            // Entry 10 inherits the protocol read for entry 3, the old Ethernet slot, as Ethernet
            // protocol 4. This must run before entry 3 is cleared below, or that protocol value
            // would be lost.
            SetIndexTableData(10, indexTableDataList[3].Protocol1, eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL4);
            // Entries 11 to 13 have no stored counterpart and start with no protocol.
            SetIndexTableData(11, GetProtocol1Value(eSelectableProtocolBase.E_PROTOCOL_NA), eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL5);
            SetIndexTableData(12, GetProtocol1Value(eSelectableProtocolBase.E_PROTOCOL_NA), eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL6);
            SetIndexTableData(13, GetProtocol1Value(eSelectableProtocolBase.E_PROTOCOL_NA), eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL7);

            // Entry 3 keeps its other fields but loses its protocol and setting pointer, since the
            // protocol now lives in entry 10.
            interfaceIndexTableDataStruct = new INTERFACE_INDEX_TABLE_DATA_STRUCT(indexTableDataList[3]);
            interfaceIndexTableDataStruct.Protocol1 = GetProtocol1Value(eSelectableProtocolBase.E_PROTOCOL_NA);
            interfaceIndexTableDataStruct.ProtocolSettingDataPtr = 0;
            indexTableDataList[3] = interfaceIndexTableDataStruct;
        }

        /// <summary>
        /// A fresh entry is built rather than an existing one edited, so every field except
        /// InterfaceNo, Protocol1 and Protocol2 takes whatever the struct's (true) constructor
        /// gives; Protocol2 is always set to 1.
        /// </summary>
        protected void SetIndexTableData(int index, Int16 protocol1, eCommunicationInterfaceTypeBase communicationInterfaceType)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceIndexTableDataStruct;
            interfaceIndexTableDataStruct = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            interfaceIndexTableDataStruct.InterfaceNo = GetInterFaceNumber(communicationInterfaceType);
            interfaceIndexTableDataStruct.Protocol1 = protocol1;
            interfaceIndexTableDataStruct.Protocol2 = 1;
            indexTableDataList[index] = interfaceIndexTableDataStruct;
        }

        /// <summary>
        /// Reads interfaces 0 to 9 in list order: serial 1, serial 2, OI link, Ethernet, parallel,
        /// two USB, then Ethernet protocols 1 to 3.
        /// </summary>
        protected override void ReadInterfaceData(BinaryReaderEx binaryReader)
        {
            InterfaceBaseSOBase interfaceBaseSO = null;
            for (int index = 0; index < 10; index++)
            {
                interfaceBaseSO = interfaceBaseSOList[index];
                interfaceBaseSO.ReadData(binaryReader);
                if (interfaceBaseSO is Serial1InterfaceSOBase)
                {
                    // Stored for ConvertPortAssignment, which runs later and needs the port serial
                    // 1 was read with.
                    interface1Port = (interfaceBaseSO as Serial1InterfaceSOBase).InterfaceDataStruct.Port;
                }
            }
        }

        /// <summary>
        /// The HostCom1 reader gets the project name and range before reading. HostCom2 to 4,
        /// including any subclasses, consume nothing from the stream. Every other protocol, user
        /// protocols included, reads in list order.
        /// </summary>
        protected override void ReadProtocolData(BinaryReaderEx binaryReader)
        {
            for (int index = 0; index < protocolDataBaseSOList.Count; index++)
            {
                if (protocolDataBaseSOList[index] is HostCom1ProtocolDataSO484)
                {
                    (protocolDataBaseSOList[index] as HostCom1ProtocolDataSO484).SetVersionUpInfo(projectName, projectConfigRangeStruct);
                    protocolDataBaseSOList[index].ReadData(binaryReader);
                }
                else if (protocolDataBaseSOList[index] is HostCom2ProtocolDataSOBase
                    || protocolDataBaseSOList[index] is HostCom3ProtocolDataSOBase
                    || protocolDataBaseSOList[index] is HostCom4ProtocolDataSOBase)
                {
                    // The stream position does not advance here, so the next protocol reads the
                    // data that follows HostCom1.
                    protocolDataBaseSOList[index].SetDefaultProtocolData();
                }
                else
                {
                    protocolDataBaseSOList[index].ReadData(binaryReader);
                }
            }
        }

        /// <summary>
        /// The base pointers are updated first; then every Ethernet protocol interface found in
        /// operation mode 3 is switched to mode 1.
        /// </summary>
        protected override void UpdateDataPointers()
        {
            base.UpdateDataPointers();

            //Interwired Dynamic Frame
            InterfaceBaseSOBase interfaceBaseSO = null;
            int interfaceBaseCount = interfaceBaseSOList.Count;
            for (int index = 0; index < interfaceBaseCount; index++)
            {
                interfaceBaseSO = interfaceBaseSOList[index];
                if (interfaceBaseSO is EthernetProtocolInterfaceSOBase
                    && (interfaceBaseSO as EthernetProtocolInterfaceSOBase).InterfaceDataStruct.OperationMode == 3)
                {
                    // The struct is copied out, changed and assigned back so the change reaches
                    // the interface object.
                    var structTmp = (interfaceBaseSO as EthernetProtocolInterfaceSOBase).InterfaceDataStruct;
                    structTmp.OperationMode = 1;
                    (interfaceBaseSO as EthernetProtocolInterfaceSOBase).InterfaceDataStruct = structTmp;
                }
            }
        }

        /// <summary>
        /// Trigger conditions are cleaned on each user protocol before the port reassignment runs.
        /// </summary>
        protected override void ConvertExtentionInfo()
        {
            for (int index = 0; index < protocolDataBaseSOList.Count; index++)
            {
                if (protocolDataBaseSOList[index] is UserProtocolDataSOBase)
                {
                    (protocolDataBaseSOList[index] as UserProtocolDataSOBase).DeleteExternalDeviceForTriggerConditions();
                }
            }

            ConvertPortAssignment();
        }

        /// <summary>
        /// Runs only when the helper reports that serial interface 2 data needs converting. It may
        /// fill Ethernet protocol 4 with ComputerLink, then acts on entry 0's protocol. For five
        /// listed protocols, it moves serial 1 to serial 2 if serial 1 was on port D or E, and
        /// otherwise clears serial 2. HostCom1 always moves, with serial 2 forced to port D. Any
        /// other protocol clears serial 2. Both clears are skipped during NV3 conversion.
        /// </summary>
        private void ConvertPortAssignment()
        {
            if (HGHelper484.Instance.IsSerialInterface2DataConvertNeeded())
            {
                // True when entry 1 already holds HostCom1 and an NV3 project is being converted;
                // this blocks the ComputerLink assignment below.
                bool convertFromNVForHostCom1 = indexTableDataList[1].Protocol1 == (int)eProtocolTreeValue.HostCom1Protocol && GlobalFunctions.IsConvertingOldProjectFromNV3;

                // Entry 10 gets ComputerLink only when it has no protocol, serial 1 is not
                // HostCom1, the flag above is false and the interface type queried for the
                // HostCom1 driver file is 2.
                if (indexTableDataList[10].Protocol1 == 0
                    && indexTableDataList[0].Protocol1 != (int)eProtocolTreeValue.HostCom1Protocol
                    && !convertFromNVForHostCom1)
                {
                    string driverDevTableFileNameComputerLink = HostCom1ProtocolDataSOBase.protocol1;
                    var protocolInterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(driverDevTableFileNameComputerLink);
                    if (protocolInterfaceType == 2)
                    {
                        INTERFACE_INDEX_TABLE_DATA_STRUCT tmpInterfaceIndexTableDataStruct = indexTableDataList[10];
                        tmpInterfaceIndexTableDataStruct.Protocol1 = (int)eSelectableProtocol.ComputerLink;
                        indexTableDataList[10] = tmpInterfaceIndexTableDataStruct;
                    }
                }

                Serial1InterfaceSOBase interfaceSerial1SO = null;
                Serial2InterfaceSOBase interfaceSerial2SO = null;
                InterfaceBaseSOBase interfaceBaseSO = null;
                // The scan stops once both serial objects are found; the branches below assume
                // both were found.
                for (int i = 0; i < interfaceBaseSOList.Count; i++)
                {
                    interfaceBaseSO = interfaceBaseSOList[i];
                    if (interfaceBaseSO is Serial1InterfaceSOBase)
                    {
                        interfaceSerial1SO = interfaceBaseSO as Serial1InterfaceSOBase;
                    }
                    else if (interfaceBaseSO is Serial2InterfaceSOBase)
                    {
                        interfaceSerial2SO = interfaceBaseSO as Serial2InterfaceSOBase;
                    }
                    if (interfaceSerial1SO != null && interfaceSerial2SO != null)
                    {
                        break;
                    }
                }

                if ((indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.UserProtocol)
                    || (indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.ComputerLinkForUser)
                    || (indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.ShimadenModbusSlaveProtocol)
                    || (indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.ComputerLinkProtocol)
                    || (indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.CompoWayFProtocol))
                {
                    // For example, if serial 1 was read with port D or port E, its protocol and
                    // settings move to serial 2; any other port leaves serial 1 as is.
                    if (interface1Port == (int)MultiOIConsts.enumPort.enumPortD || interface1Port == (int)MultiOIConsts.enumPort.enumPortE)
                    {
                        MoveSerial1ProtocolToSerial2(interfaceSerial1SO, interfaceSerial2SO);
                    }
                    else
                    {
                        // When converting an NV3 project, serial 2 is left as read instead of
                        // being cleared.
                        if (!GlobalFunctions.IsConvertingOldProjectFromNV3)
                        {
                            RemoveSerial2Protocol(interfaceSerial2SO);
                        }
                    }
                }
                else if (indexTableDataList[0].Protocol1 == (int)eProtocolTreeValue.HostCom1Protocol)
                {
                    // MoveSerial1ProtocolToSerial2 copies serial 1's port along with its other
                    // settings, so serial 2's port is overwritten with D afterwards.
                    MoveSerial1ProtocolToSerial2(interfaceSerial1SO, interfaceSerial2SO);
                    INTERFACE_DATA_STRUCT_SERIAL tempInterfaceSerialDataStruct = interfaceSerial2SO.InterfaceDataStruct;
                    tempInterfaceSerialDataStruct.Port = (int)MultiOIConsts.enumPort.enumPortD;
                    interfaceSerial2SO.InterfaceDataStruct = tempInterfaceSerialDataStruct;

                }
                else
                {
                    if (!GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        RemoveSerial2Protocol(interfaceSerial2SO);
                    }
                }
            }
        }

        /// <summary>
        /// Entry 0's protocol moves to entry 1 and entry 0 becomes 0. Serial 1's whole settings
        /// struct is copied to serial 2, and serial 1 is reset to defaults built for port D.
        /// </summary>
        private void MoveSerial1ProtocolToSerial2(Serial1InterfaceSOBase interfaceSerial1SO, Serial2InterfaceSOBase interfaceSerial2SO)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT tempInterfaceIndexTableDataStruct = indexTableDataList[0];
            Int16 tempProtocol1Value = tempInterfaceIndexTableDataStruct.Protocol1;
            tempInterfaceIndexTableDataStruct.Protocol1 = 0;
            indexTableDataList[0] = tempInterfaceIndexTableDataStruct;

            tempInterfaceIndexTableDataStruct = indexTableDataList[1];
            tempInterfaceIndexTableDataStruct.Protocol1 = tempProtocol1Value;
            indexTableDataList[1] = tempInterfaceIndexTableDataStruct;

            interfaceSerial2SO.InterfaceDataStruct = interfaceSerial1SO.InterfaceDataStruct;
            interfaceSerial1SO.InterfaceDataStruct = SetDefaultSerialInterfaceData((int)MultiOIConsts.enumPort.enumPortD);
        }

        /// <summary>
        /// Clears entry 1's protocol and resets serial 2 to defaults built for port E.
        /// </summary>
        private void RemoveSerial2Protocol(Serial2InterfaceSOBase interfaceSerial2SO)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT tempInterfaceIndexTableDataStruct = indexTableDataList[1];
            tempInterfaceIndexTableDataStruct.Protocol1 = 0;
            indexTableDataList[1] = tempInterfaceIndexTableDataStruct;
            interfaceSerial2SO.InterfaceDataStruct = SetDefaultSerialInterfaceData((int)MultiOIConsts.enumPort.enumPortE);
        }

        /// <summary>
        /// Loads the driver table profile for the not-used protocol and maps its SERIALINFO values
        /// onto struct codes. Any value not recognised leaves that field at the default from the
        /// struct's (true) constructor. serialNo selects how Port is set.
        /// </summary>
        public INTERFACE_DATA_STRUCT_SERIAL SetDefaultSerialInterfaceData(int serialNo)
        {
            INTERFACE_DATA_STRUCT_SERIAL tempInterfaceDataStructSerial = new INTERFACE_DATA_STRUCT_SERIAL(true);

            string fileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50"));
            // The profile is removed and added again, so the values below come from the profile
            // added here.
            Configuration.RemoveProfileFromPath(fileName);
            Configuration.AddProfile(fileName);

            String strVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "BIT", "-1");
            int intVal = 0;
            // Only the text before a dot is parsed: "8.0" gives 8 and BitRate 1. A missing key
            // gives "-1", and a failed parse gives 0; neither matches a case.
            if (strVal.Contains("."))
            {
                Int32.TryParse(strVal.Split('.')[0], out intVal);
            }
            else
            {
                Int32.TryParse(strVal, out intVal);
            }

            switch (intVal)
            {
                case 7:
                    tempInterfaceDataStructSerial.BitRate = 0;
                    break;
                case 8:
                    tempInterfaceDataStructSerial.BitRate = 1;
                    break;
            }

            // Rates map to ascending codes 1 to 10. For example, 9600 gives 4, and a missing key
            // (-1) leaves BaudRate unchanged.
            intVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "BAUDRATE", -1);

            switch (intVal)
            {
                case 1200:
                    tempInterfaceDataStructSerial.BaudRate = 1;
                    break;
                case 2400:
                    tempInterfaceDataStructSerial.BaudRate = 2;
                    break;
                case 4800:
                    tempInterfaceDataStructSerial.BaudRate = 3;
                    break;
                case 9600:
                    tempInterfaceDataStructSerial.BaudRate = 4;
                    break;
                case 19200:
                    tempInterfaceDataStructSerial.BaudRate = 5;
                    break;
                case 38400:
                    tempInterfaceDataStructSerial.BaudRate = 6;
                    break;
                case 57600:
                    tempInterfaceDataStructSerial.BaudRate = 7;
                    break;
                case 115200:
                    tempInterfaceDataStructSerial.BaudRate = 8;
                    break;
                case 187500:
                    tempInterfaceDataStructSerial.BaudRate = 9;
                    break;
                case 375000:
                    tempInterfaceDataStructSerial.BaudRate = 10;
                    break;
            }

            strVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "STOP", "-1");
            intVal = 0;
            // Only the first comma field counts: "1,2" gives 1 and StopBit 0.
            if (strVal.Contains(","))
            {
                Int32.TryParse(strVal.Split(',')[0], out intVal);
            }
            else
            {
                Int32.TryParse(strVal, out intVal);
            }

            switch (intVal)
            {
                case 1:
                    tempInterfaceDataStructSerial.StopBit = 0;
                    break;
                case 2:
                    tempInterfaceDataStructSerial.StopBit = 1;
                    break;
            }

            strVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "PARITY", string.Empty);

            // Matching is exact and case-sensitive, so "none" or an empty value leaves ParityBit
            // unchanged.
            if (strVal == "NONE")
            {
                tempInterfaceDataStructSerial.ParityBit = 0;
            }
            else if (strVal == "ODD")
            {
                tempInterfaceDataStructSerial.ParityBit = 1;
            }
            else if (strVal == "EVEN")
            {
                tempInterfaceDataStructSerial.ParityBit = 2;
            }

            strVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "ER_CONTROL", string.Empty);

            // Uses the first comma field or the whole value: 0 and 1 map directly. Unlike the
            // TryParse calls above, Convert.ToInt32 throws FormatException on non-numeric text. An
            // empty value is skipped.
            if (strVal.Contains(","))
            {
                string[] strTempArray = strVal.Split(',');
                if (Convert.ToInt32(strTempArray[0]) == 0)
                {
                    tempInterfaceDataStructSerial.FlowControl = 0;
                }
                if (Convert.ToInt32(strTempArray[0]) == 1)
                {
                    tempInterfaceDataStructSerial.FlowControl = 1;
                }
            }
            else if (!String.IsNullOrEmpty(strVal))
            {
                if (Convert.ToInt32(strVal) == 0)
                {
                    tempInterfaceDataStructSerial.FlowControl = 0;
                }
                if (Convert.ToInt32(strVal) == 1)
                {
                    tempInterfaceDataStructSerial.FlowControl = 1;
                }
            }

            // Port D always gets enumCBs232D. For port E, the first '1' or '2' in PORT picks E or
            // F, so "2,1" gives F. Any other serialNo leaves Port at its default.
            if (serialNo == (int)MultiOIConsts.enumPort.enumPortD)
            {
                tempInterfaceDataStructSerial.Port = (byte)enumCBs232.enumCBs232D;
            }
            else if (serialNo == (int)MultiOIConsts.enumPort.enumPortE)
            {
                strVal = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fileName)].GetValue("SERIALINFO", "PORT", string.Empty);

                foreach (char charTemp in strVal.ToCharArray())
                {
                    if (charTemp == '1')
                    {
                        tempInterfaceDataStructSerial.Port = (byte)enumCBs232.enumCBs232E;
                        break;
                    }
                    else if (charTemp == '2')
                    {
                        tempInterfaceDataStructSerial.Port = (byte)enumCBs232.enumCBs232F;
                        break;
                    }
                }
            }

            return tempInterfaceDataStructSerial;
        }
    }
}
