/*
 * Builds and parses a project's binary communication interface data file. The file holds a uint
 * with the index table size, then one index entry per selectable interface slot, then one block
 * per interface serializer and one per protocol serializer, each in list order. The constructor
 * fixes both serializer lists from the project settings, adding one user protocol block for each
 * distinct user communication protocol the interfaces offer. Saving runs SetData, which copies the
 * settings into the serializers and works out each entry's protocol codes and block offsets, and
 * then WriteData emits everything in sequence. Reading decrypts the file, consumes it in the same
 * sequence through ReadData and copies the values back into the project in GetData. A shorter read
 * stops after the HostCom4 block to map external device names to communication drivers.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Holds the interface and protocol serializers and the index table for one project. The lists
    /// built in the constructor decide the size and order of every block, so a file can only be
    /// read back by an instance whose lists match the ones that wrote it.
    /// </summary>
    public class CommInterfaceDataFileSO
    {

        #region Member Variables

        /// <summary>
        /// Byte count of the size field plus all index entries. CalculateIndexTableSize sets it
        /// before writing, and reading takes it from the first uint of the file.
        /// </summary>
        uint indexTableSize;
        /// <summary>
        /// Running offset during SetData. While the interface loop runs, it is the offset of the
        /// current interface block, counted from 0 over the blocks before it. Afterwards it is the
        /// base where the protocol blocks start, and the protocol pointer helpers add to it.
        /// </summary>
        protected uint interfaceDataPtr;
        /// <summary>
        /// Offset just past the last protocol block. SetData sets it by summing every protocol
        /// serializer's size onto interfaceDataPtr.
        /// </summary>
        uint protocolDataPtr;
        /// <summary>
        /// Number of distinct user communication protocols (1, 2 or 3) that the project's
        /// interfaces offer. In this class it is 0 to 3, and it equals the number of
        /// UserProtocolDataSO objects at the tail of the protocol list.
        /// </summary>
        int userProtocolCount;
        /// <summary>
        /// Sixteen interface serializers in a fixed order. Position i here matches index table
        /// entry i, both when writing and when reading.
        /// </summary>
        protected List<InterfaceBaseSO> interfaceBaseSOList;
        /// <summary>
        /// Seven fixed protocol serializers, with HostCom1 first, followed by the user protocol
        /// serializers. GetProtocolDataPointer relies on these positions.
        /// </summary>
        protected List<ProtocolDataBaseSO> protocolDataBaseSOList;

        /// <summary>
        /// Project settings that SetData reads from and GetData writes into. This is the caller's
        /// project object, so reading a file changes that project directly.
        /// </summary>
        protected ProjectSettingCDC objProjectSettingCDC;
        /// <summary>
        /// One entry per selectable interface slot for the current OI type. SetData and
        /// ReadIndexTableData overwrite entries by position and never add any, so the length set in
        /// the constructor stays the length.
        /// </summary>
        protected List<P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT> indexTableDataList;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the lists once from the project. The user protocol count is taken from the
        /// interfaces as they stand at this point, so this instance does not see later changes to
        /// the offered protocols.
        /// </summary>
        public CommInterfaceDataFileSO(ProjectCDC objProjectCDC)
        {
            objProjectSettingCDC = new ProjectSettingCDC();
            objProjectSettingCDC = objProjectCDC.ProjectSettingCDC;

            indexTableDataList = new List<P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT>();
            // Placeholder entries let SetIndexTableData and ReadIndexTableData assign by index.
            // The slot count must be at least the sixteen interface serializers, because SetData
            // assigns entry i for each of them.
            for (int index = 0; index < ConfigurationDataBase.Default.GetMaxSelectableInterfacesForSelectedOIType(); index++)
            {
                indexTableDataList.Add(new P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT(true));
            }

            interfaceBaseSOList = new List<InterfaceBaseSO>();
            protocolDataBaseSOList = new List<ProtocolDataBaseSO>();

            indexTableSize = 0x00;
            interfaceDataPtr = 0x00;
            protocolDataPtr = 0x00;
            FillInterfaceBaseSOList();
            // FillUserProtocolSOList reads the project settings rather than the interface list, so
            // it only needs objProjectSettingCDC to be set first.
            FillProtocolBaseSOList();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends the seven fixed protocol serializers in the positions GetProtocolDataPointer
        /// expects, from 0 for HostCom1 to 6 for ExtendHostComm. The user protocol serializers are
        /// appended after them.
        /// </summary>
        private void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSO objProtocolDataBaseSO = null;

            objProtocolDataBaseSO = new HostCom1ProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO = new HostCom2ProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO = new HostCom3ProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO = new HostCom4ProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO = new OILinkProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO =new PrinterProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            objProtocolDataBaseSO = new ExtendHostCommProtocolDataSO();
            protocolDataBaseSOList.Add(objProtocolDataBaseSO);

            // User protocol serializers must come last. SetData and GetData treat the final
            // userProtocolCount entries as user protocols and pair them by position with
            // ArrProtocolCDC.
            FillUserProtocolSOList();
        }

        /// <summary>
        /// Counts each user communication protocol once, however many interfaces offer it, and
        /// appends that many user serializers. It checks every selectable protocol of an interface,
        /// not only the selected one. For example, if Serial 1 offers user 1 and user 2 and Serial
        /// 2 offers user 1, the count is 2 and the list grows from 7 to 9 entries.
        /// </summary>
        protected virtual void FillUserProtocolSOList()
        {
            ProtocolDataBaseSO objProtocolDataBaseSO = null;
            bool bIsModbusAsciiUseAdded = false;
            bool bIsModbusRtuUseAdded = false;
            bool bIsBacnetMstpUseAdded = false;

            int iInterfaceBaseListCount = objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count();
            // Reset so a repeated call does not add to an earlier count.
            userProtocolCount = 0;
            for (int iIndex = 0; iIndex < iInterfaceBaseListCount; iIndex++)
            {
                int iProtocolCount = objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndex].ArrSelectableProtocols.Count();
                for (int iProtocolIndex = 0; iProtocolIndex < iProtocolCount; iProtocolIndex++)
                {
                    eSelectableProtocol selectedProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                    selectedProtocol = objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndex].ArrSelectableProtocols[iProtocolIndex];

                    // Each flag guards one user protocol, so the same protocol offered on another
                    // interface does not add a second block.
                    switch (selectedProtocol)
                    {
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            if (!bIsModbusAsciiUseAdded)
                            {
                                bIsModbusAsciiUseAdded = true;
                                userProtocolCount++;
                            }
                            break;

                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            if (!bIsModbusRtuUseAdded)
                            {
                                bIsModbusRtuUseAdded = true;
                                userProtocolCount++;
                            }
                            break;

                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                            if (!bIsBacnetMstpUseAdded)
                            {
                                bIsBacnetMstpUseAdded = true;
                                userProtocolCount++;
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            // Every block is a plain UserProtocolDataSO. Which user protocol a block stands for is
            // given only by its position and by the ArrProtocolCDC entry paired with it.
            for (int iIndex = 0; iIndex < userProtocolCount; iIndex++)
            {
                objProtocolDataBaseSO = new UserProtocolDataSO();
                protocolDataBaseSOList.Add(objProtocolDataBaseSO);
            }
        }

        /// <summary>
        /// Fixes the sixteen interface serializers and their order. That order is the file order of
        /// the interface blocks and the index table slot of each. Inserting or moving one shifts
        /// every later offset and slot, including slot 2, which SetIndexTableData treats specially.
        /// </summary>
        private void FillInterfaceBaseSOList()
        {
            InterfaceBaseSO objInterfaceBaseSO = null;

            objInterfaceBaseSO = new Serial1InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new Serial2InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new Serial3InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new OILinkInterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetInterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new WifiInterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new ParallelInterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new USBInterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new USB1InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol1InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol2InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol3InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol4InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol5InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol6InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);

            objInterfaceBaseSO = new EthernetProtocol7InterfaceSO();
            interfaceBaseSOList.Add(objInterfaceBaseSO);
        }

        /// <summary>
        /// Maps an interface type to the number stored in the entry's interfaceNo field. The
        /// numbers do not follow list order: Serial 3 is third in the list but gets 0x0E. Types not
        /// listed fall to 0, the same number as Serial 1.
        /// </summary>
        protected byte GetInterFaceNumber(eCommunicationInterfaceType communicationInterfaceType)
        {
            byte interFaceNumber = 0x00;
            switch (communicationInterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    interFaceNumber = 0x00;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    interFaceNumber = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    interFaceNumber = 0x0E;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    interFaceNumber = 0x02;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    interFaceNumber = 0x03;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                    interFaceNumber = 0x04;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    interFaceNumber = 0x05;
                    break;

                case eCommunicationInterfaceType.USB_Type_A:
                    interFaceNumber = 0x06;
                    break;

                case eCommunicationInterfaceType.USB_Type_B:
                    interFaceNumber = 0x07;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    interFaceNumber = 0x08;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    interFaceNumber = 0x09;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    interFaceNumber = 0x0A;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    interFaceNumber = 0x0B;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    interFaceNumber = 0x0C;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    interFaceNumber = 0x0D;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    interFaceNumber = 0x0F;
                    break;

                default:
                    break;
            }
            return interFaceNumber;
        }

        /// <summary>
        /// Turns the selected protocol into the code stored in protocol1. Every non-zero code is a
        /// distinct power of two, so the short overload can map it back exactly. Codes 128 and 4096
        /// are never produced. For example, OI link slave gives 4.
        /// </summary>
        protected short GetProtocol1(eSelectableProtocol selectedProtocolType)
        {
            short iProtocol = -1;

            switch (selectedProtocolType)
            {
                case eSelectableProtocol.E_PROTOCOL_NA:
                    iProtocol = 0;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    iProtocol = 1;
                    break;

                case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                    iProtocol = 2;
                    break;

                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    iProtocol = 4;
                    break;

                case eSelectableProtocol.E_PROTOCOL_PRINTER:
                    iProtocol = 8;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                    iProtocol = 16;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                    iProtocol = 32;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    iProtocol = 64;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    iProtocol = 256;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    iProtocol = 512;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    iProtocol = 1024;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    iProtocol = 2048;
                    break;

                case eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN:
                    iProtocol = 8192;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USB_SPEAKER:
                    iProtocol = 16384;
                    break;

                // Unlisted protocols such as Host_NET_Link_Conditional are stored as 0 and read
                // back as E_PROTOCOL_NA, so they do not survive a save and reload.
                default:
                    iProtocol = 0;
                    break;
            }

            return iProtocol;
        }
        
        /// <summary>
        /// Inverse of the enum overload, used when reading. A code from the file maps back to its
        /// protocol; for example, 512 gives external device communication 2. Any value that is not
        /// one of the listed codes, including the sum of two codes, gives E_PROTOCOL_NA.
        /// </summary>
        protected eSelectableProtocol GetProtocol1(short selectedProtocolType)
        {
            eSelectableProtocol eProtocol = eSelectableProtocol.E_PROTOCOL_NA;

            switch (selectedProtocolType)
            {
                case 0: 
                    eProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                    break;

                case 1:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1;
                    break;

                case 2:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER;
                    break;

                case 4:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE;
                    break;

                case 8:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_PRINTER;
                    break;

                case 16:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1;
                    break;

                case 32:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2;
                    break;

                case 64:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3;
                    break;

                case 256:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION;
                    break;

                case 512:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2;
                    break;

                case 1024:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3;
                    break;

                case 2048:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4;
                    break;

                case 8192:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN;
                    break;

                case 16384:
                    eProtocol = eSelectableProtocol.E_PROTOCOL_USB_SPEAKER;
                    break;

                default:
                    break;
            }

            return eProtocol;
        }

        /// <summary>
        /// Works out an entry's protocol2 byte from the interface type. Most types get a fixed 0 or
        /// 1. Ethernet and Ethernet protocol 7 instead get 1 only when their
        /// ForbidMaintenanceCommunication is E_CHECKED, which is the state the reading overload of
        /// GetProtocol2 restores.
        /// </summary>
        protected byte GetProtocol2(eCommunicationInterfaceType communicationInterfaceType)
        {
            byte iProtocol = 0x00;

            switch (communicationInterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    iProtocol = 0x00;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    iProtocol = 0x00;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    // SetIndexTableData calls this only with a CDC of this type in hand, so the
                    // lookup finds an entry. The cast expects that entry to be an
                    // EthernetInterfaceCDC.
                    EthernetInterfaceCDC objEthInterfaceCDC = (EthernetInterfaceCDC)GetInterfaceCDC(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
                    iProtocol = (byte)(eCheckState.E_CHECKED == objEthInterfaceCDC.ForbidMaintenanceCommunication ? 0x01 : 0x00);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    iProtocol = 0x00;
                    break;

                case eCommunicationInterfaceType.USB_Type_A:
                    iProtocol = 0x00;
                    break;

                case eCommunicationInterfaceType.USB_Type_B:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    iProtocol = 0x01;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    // Here the lookup result is checked, so a project without this interface
                    // writes 0. The entry is cast to WifiInterfaceCDC.
                    WifiInterfaceCDC objWifiInterfaceCDC = (WifiInterfaceCDC)GetInterfaceCDC(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7);
                    iProtocol = 0x00;
                    if (objWifiInterfaceCDC != null)
                    {
                        if(eCheckState.E_CHECKED == objWifiInterfaceCDC.ForbidMaintenanceCommunication)
                        {
                            iProtocol = 0x01;
                        }
                    }
                    break;
                default:
                    break;
            }
            return iProtocol;
        }

        /// <summary>
        /// Searches the project's interface CDCs in order and returns the first one whose type
        /// matches. With no match, or an empty list, it returns null, not the placeholder object
        /// created on entry.
        /// </summary>
        private InterfaceBaseCDC GetInterfaceCDC(eCommunicationInterfaceType a_eCommunicationInterfaceType)
        {
            InterfaceBaseCDC objInterfaceBaseCDC = new InterfaceBaseCDC();

            bool bIsTypeFound = false;
            int iIndex = 0;
            int cdcCount = objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count();
            for (iIndex = 0; iIndex < cdcCount; iIndex++)
            {
                objInterfaceBaseCDC = objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndex];
                if (objInterfaceBaseCDC.CommunicationInterfaceType == a_eCommunicationInterfaceType)
                {
                    bIsTypeFound = true;
                    break;
                }
            }

            if (!bIsTypeFound)
            {
                return null;
            }
            return objInterfaceBaseCDC;
        }

        /// <summary>
        /// Builds the index entry for slot index. The interface number is always set, but the
        /// protocol codes keep the struct's defaults when the project has no CDC of this type. The
        /// setting pointer is the running interfaceDataPtr, which SetData has not yet advanced for
        /// this block, so it is this block's own offset.
        /// </summary>
        private void SetIndexTableData(int index ,InterfaceBaseCDC interfaceBaseCDC, eCommunicationInterfaceType communicationInterfaceType)
        {
            P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTableStruct = new P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            indexTableStruct.interfaceNo = GetInterFaceNumber(communicationInterfaceType);
            if (interfaceBaseCDC != null)
            {
                // With a control device enabled, slot 2 is rewritten on the project object itself:
                // its protocol becomes external device communication 4 and its type becomes
                // Serial_3. This change stays after saving.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && index == 2)
                {
                    interfaceBaseCDC.SelectableProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4;
                    interfaceBaseCDC.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3;
                }
                // Read after the slot 2 rewrite, so that slot's codes come from the rewritten
                // protocol and type.
                indexTableStruct.protocol1 = GetProtocol1(interfaceBaseCDC.SelectableProtocol);
                indexTableStruct.protocol2 = GetProtocol2(interfaceBaseCDC.CommunicationInterfaceType);
            }

            // The protocol pointer is not set here. SetProtocolDataPointerToIndexTable fills it in
            // a later pass, once interfaceDataPtr holds the protocol base.
            indexTableStruct.interfaceSettingDataPtr = interfaceDataPtr;
            indexTableDataList[index] = indexTableStruct;
        }

        /// <summary>
        /// Returns the file offset of the protocol block an interface uses. External device
        /// communication 1 returns the protocol base, which is HostCom1's block. Every other
        /// protocol not listed returns 0.
        /// </summary>
        protected uint GetProtocolDataPointer(eSelectableProtocol selectedProtocol)
        {
            // Must run after SetData's interface loop and after the common host comm struct size
            // is added, because every result builds on interfaceDataPtr as the protocol base.
            uint iProtocolPointer = 0x00;

            ProtocolDataBaseSO objProtocolDataBaseSO = null;
            int iProtocolDataListCount = protocolDataBaseSOList.Count();

            switch (selectedProtocol)
            {
                // HostCom1 is the first protocol block, so no sizes are added.
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    iProtocolPointer = interfaceDataPtr;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    // Index 1 adds only the size of HostCom1, which lands on HostCom2's block.
                    // Indexes 2 and 3 work the same way for HostCom3 and HostCom4.
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x01);
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x02);
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x03);
                    break;

                // Master and slave share the OILink block at index 4.
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x04);
                    break;

                case eSelectableProtocol.E_PROTOCOL_PRINTER:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x05);
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x06);
                    break;
                // Index 7 is the first block after the seven fixed ones, which is the first user
                // protocol block. If no user protocol is offered, index 7 is past the end, and
                // SetProtocolDataPointer returns the base.
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, 0x07);
                    break;

                // Only the user protocols the interfaces offer have a block, in the order 1, 2, 3,
                // so user communication 3 is the last block and 2 follows 1 only where 1 is offered.
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                    // For example, with user 1 and user 2 offered, the user blocks sit at 7 and 8
                    // and user 2 gets 8. With only user 2 and user 3 offered, user 2 gets 7.
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount,
                        objProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(i => i.ArrSelectableProtocols.Contains(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1)) ? 0x08 : 0x07);
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    // Because iSize is the list count, count - 1 is the last protocol block. With
                    // two user blocks the count is 9, so index 8 is reached by summing blocks 0 to
                    // 7.
                    SetProtocolDataPointer(ref iProtocolPointer, ref objProtocolDataBaseSO, ref iProtocolDataListCount, iProtocolDataListCount - 1);
                    break;

                default:
                    break;
            }
            return iProtocolPointer;
        }

        /// <summary>
        /// Sets protocolDataPointer to the protocol base plus the sizes of the first index
        /// serializers, which is the offset of the serializer at that position. When index exceeds
        /// the list size, no sizes are added and the base is returned. The size is passed by ref
        /// but is not changed.
        /// </summary>
        private void SetProtocolDataPointer(ref uint protocolDataPointer, ref ProtocolDataBaseSO objProtocolDataBaseSO, ref int iSize, int index)
        {
            protocolDataPointer = interfaceDataPtr;
            // An index equal to the count passes this check and gives the offset just past the
            // last block.
            if (iSize >= index)
            {
                for(int iFinder = 0; iFinder < index; iFinder++)
                {
                    objProtocolDataBaseSO = protocolDataBaseSOList[iFinder];
                    protocolDataPointer = protocolDataPointer + objProtocolDataBaseSO.GetObjectSize();
                }
            }
        }

        /// <summary>
        /// Stores the protocol block offset for slot index, or 0 when the project has no CDC for
        /// that interface. It changes only protocolSettingDataPtr and then writes the entry back
        /// into the list.
        /// </summary>
        private void SetProtocolDataPointerToIndexTable(int index, InterfaceBaseCDC objInterfaceBaseCDC)
        {
            P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTableDataStruct = indexTableDataList[index];
            if (objInterfaceBaseCDC != null)
            {
                indexTableDataStruct.protocolSettingDataPtr = GetProtocolDataPointer(objInterfaceBaseCDC.SelectableProtocol);
            }
            else
            {
                indexTableDataStruct.protocolSettingDataPtr = 0x00;
            }

            indexTableDataList[index] = indexTableDataStruct;
        }
        #endregion

        #region public Method


        /// <summary>
        /// Converts the Object values to bytes and 
        /// writes the bytes to the File
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="temporaryFolderPath"></param>
        public void SaveCommunicationInterfaceDataFileSO(string projectName, string temporaryFolderPath = "")
        {
            // SetData must run before anything is written. It fills every serializer from the
            // project and computes the index table values and offsets that WriteData emits.
            SetData();
            FileStream filestream = null;
            string filePath = string.Empty;

            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }

            string fileExtension = ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();
            string fullFilePath = filePath + projectName + "." + fileExtension;

            // Attributes such as read-only are cleared so that File.Open with FileMode.Create can
            // replace the existing file.
            if (File.Exists(fullFilePath))
            {
                File.SetAttributes(fullFilePath, FileAttributes.Normal);
            }

            // FileMode.Create truncates any earlier content, so the file holds only what WriteData
            // writes now.
            filestream = File.Open(fullFilePath, FileMode.Create, FileAccess.Write);
            WriteData(filestream);
            filestream.Close();
        }

        /// <summary>
        /// Loads the project's file from the serialization temporary folder, first into this
        /// instance and then into the project settings. ReadData must finish before GetData,
        /// because GetData only uses the values ReadData stored.
        /// </summary>
        public void ReadCommunicationInterfaceDataFileSO(string projectName)
        {
            MemoryStream filestream = null;
            string strfilePath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            string fileExtension = ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();

            // Called before the path is built, so the file opened afterwards is the one named
            // after projectName with the configured extension.
            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, strfilePath, "." + fileExtension);
            string fullFilePath = strfilePath + projectName + "." + fileExtension;

            if (File.Exists(fullFilePath))
            {
                File.SetAttributes(fullFilePath, FileAttributes.Normal);
            }
            // The whole file is decrypted into memory, and ReadData then reads it from the start.
            filestream = Helper.DecryptFile(fullFilePath);


            ReadData(filestream);
            filestream.Close();

            GetData();
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Copies the read values into the project settings. For each interface serializer with a
        /// matching CDC, it sets the selected protocol from the index entry at the same position,
        /// lets the serializer fill the CDC, restores the maintenance flag from protocol2 and
        /// updates the OI link settings. The fixed protocol blocks then fill the project settings,
        /// and the user blocks fill ArrProtocolCDC by position.
        /// </summary>
        protected virtual void GetData()
        {
            InterfaceBaseSO objInterfaceBaseSO = null;
            InterfaceBaseCDC objInterfaceBaseCDC = null;

            int iFinder = 0;

            int iInterfaceCount = interfaceBaseSOList.Count();
            for (iFinder = 0; iFinder < iInterfaceCount; iFinder++)
            {
                objInterfaceBaseSO = interfaceBaseSOList[iFinder];

                // Interfaces the project does not have are skipped, so the data read for them goes
                // unused.
                objInterfaceBaseCDC = GetInterfaceCDC(objInterfaceBaseSO.communicationInterfaceType);

                if (objInterfaceBaseCDC != null)
                {
                    // Assumes entry iFinder belongs to interface iFinder, which holds when the
                    // file was written with the same interface order.
                    objInterfaceBaseCDC.SelectableProtocol = GetProtocol1(indexTableDataList[iFinder].protocol1);
                    objInterfaceBaseSO.GetInterfaceData(objInterfaceBaseCDC);
                    GetProtocol2(indexTableDataList[iFinder].protocol2, objInterfaceBaseSO.communicationInterfaceType);
                    // Runs last, so it sees the protocol on the CDC as it stands after
                    // GetInterfaceData.
                    SetOILinkProtocolAndState(objInterfaceBaseCDC);
                }
            }

            ProtocolDataBaseSO objProtocolDataBaseSO = null;

            int protocolDataListCount = protocolDataBaseSOList.Count();
            int iProtocolIndex = 0;
            // With the seven fixed blocks and two user blocks, the count is 9 and user data starts
            // at index 7.
            int userProtocolStartingIndex = protocolDataListCount - userProtocolCount;
            
            //GetDeviceBaseData CDC
            for (iProtocolIndex = 0; iProtocolIndex < userProtocolStartingIndex; iProtocolIndex++)
            {
                objProtocolDataBaseSO = protocolDataBaseSOList[iProtocolIndex];
                objProtocolDataBaseSO.GetProtocolData(objProjectSettingCDC);
            }

            //GetUserProtocolData 
            for (int userProtocolIndex = 0; iProtocolIndex < protocolDataListCount; iProtocolIndex++, userProtocolIndex++)
            {
                objProtocolDataBaseSO = protocolDataBaseSOList[iProtocolIndex];
                // An empty ArrProtocolCDC skips the user blocks. A non-empty one must hold at
                // least userProtocolCount entries, because userProtocolIndex runs from 0 up to
                // that count.
                if (objProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Count() > 0)
                {
                    objProtocolDataBaseSO.GetProtocolData(objProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC[userProtocolIndex]);
                }
            }
        }

        /// <summary>
        /// Set the user properties for the OILink Interface 
        /// </summary>
        /// <param name="interfaceBaseCDC"></param>
        private void SetOILinkProtocolAndState(InterfaceBaseCDC interfaceBaseCDC)
        {
            // Only OI link, Serial 1 and Serial 2 interfaces change project state here. This
            // method only ever sets OILinkState to Enabled and never resets it.
            if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK)
            {
                //Set oi link protocol and state
                if (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == interfaceBaseCDC.SelectableProtocol ||
                    eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == interfaceBaseCDC.SelectableProtocol)
                {
                    objProjectSettingCDC.ProtocolForOILinkInterface = interfaceBaseCDC.SelectableProtocol;
                }

                // The OILinkProtocol byte follows the selection: NA gives None, master gives
                // NetLink and slave gives NetMulti. Host_NET_Link_Conditional, external device
                // communication 1 and any other protocol leave the byte as it was.
                switch (interfaceBaseCDC.SelectableProtocol)
                {
                    case eSelectableProtocol.Host_NET_Link_Conditional:
                    case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                        break;
                    case eSelectableProtocol.E_PROTOCOL_NA:
                        objProjectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)E_OILinkType.None;
                        break;
                    case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                        objProjectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)E_OILinkType.NetLink;
                        objProjectSettingCDC.OILinkState = eOILinkState.Enabled;
                        break;
                    case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                        objProjectSettingCDC.CommunicationInterface.OILinkProtocol = (byte)E_OILinkType.NetMulti;
                        objProjectSettingCDC.OILinkState = eOILinkState.Enabled;
                        break;
                    default:
                        break;
                }
            }
            else if (eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1 == interfaceBaseCDC.CommunicationInterfaceType ||
                     eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2 == interfaceBaseCDC.CommunicationInterfaceType)
            {
                //Set oi link state based on the serial port
                var objOILink = interfaceBaseCDC.SelectableProtocol;
                // A serial port running OI link master or slave also enables OI link, but it
                // changes neither OILinkProtocol nor ProtocolForOILinkInterface.
                if (objOILink == eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER ||
                    objOILink == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                {
                    objProjectSettingCDC.OILinkState = eOILinkState.Enabled;
                }
            }
        }

        /// <summary>
        /// Reading counterpart of the byte-returning GetProtocol2. Only Ethernet and Ethernet
        /// protocol 7 use protocol2, and only to set ForbidMaintenanceCommunication. All other
        /// interface types ignore the byte.
        /// </summary>
        private void GetProtocol2(byte selectedProtocol, eCommunicationInterfaceType CommunicationInterfaceType)
        {
            switch (CommunicationInterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    EthernetInterfaceCDC objEthInterfaceCDC = (EthernetInterfaceCDC)GetInterfaceCDC(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
                    if (objEthInterfaceCDC == null)
                    {
                        return;
                    }
                    // Exactly 1 gives E_CHECKED. Any other byte gives E_DIMMED_CHECKED, so a
                    // written 0 comes back as dimmed checked.
                    objEthInterfaceCDC.ForbidMaintenanceCommunication = (0x01 == selectedProtocol) ? eCheckState.E_CHECKED : eCheckState.E_DIMMED_CHECKED;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    WifiInterfaceCDC objWifiInterfaceCDC = (WifiInterfaceCDC)GetInterfaceCDC(eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7);
                    if (objWifiInterfaceCDC != null)
                    {
                        objWifiInterfaceCDC.ForbidMaintenanceCommunication = (0x01 == selectedProtocol) ? eCheckState.E_CHECKED : eCheckState.E_DIMMED_CHECKED;
                    }             
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the file strictly in sequence, in the order WriteData wrote it. The offsets in the
        /// index table are read but never used to seek, so each serializer must consume exactly the
        /// bytes of its own block.
        /// </summary>
        protected void ReadData(MemoryStream filestream)
        {
            BinaryReaderEx objBinaryReader = new BinaryReaderEx(filestream);

            // The size is kept as read and is not checked against the current slot count.
            indexTableSize = objBinaryReader.ReadUInt();
            ReadIndexTableDataList(ref objBinaryReader);
            ReadInterfaceData(ref objBinaryReader);
            ReadProtocolData(ref objBinaryReader);
        }

        /// <summary>
        /// Reads one entry for each selectable interface slot of the current OI type, so the file
        /// must have been written for an OI type with the same slot count.
        /// </summary>
        protected virtual void ReadIndexTableDataList(ref BinaryReaderEx binaryReader)
        {
            for (int index = 0; index < ConfigurationDataBase.Default.GetMaxSelectableInterfacesForSelectedOIType(); index++)
            {
                ReadIndexTableData(ref binaryReader, index);
            }
        }

        /// <summary>
        /// Field order and widths match WriteData: two shorts, the protocol2 byte, three filler
        /// bytes and two uint offsets.
        /// </summary>
        protected virtual void ReadIndexTableData(ref BinaryReaderEx binaryReader, int index)
        {
            P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT tableData =
                new P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT(true);

            tableData.interfaceNo = binaryReader.ReadShort();
            tableData.protocol1 = binaryReader.ReadShort();
            tableData.protocol2 = binaryReader.ReadByte();
            tableData.dummyArr[0] = binaryReader.ReadByte();
            tableData.dummyArr[1] = binaryReader.ReadByte();
            tableData.dummyArr[2] = binaryReader.ReadByte();
            tableData.interfaceSettingDataPtr = binaryReader.ReadUInt();
            tableData.protocolSettingDataPtr = binaryReader.ReadUInt();

            indexTableDataList[index] = tableData;
        }

        /// <summary>
        /// Each interface serializer reads its own block, in list order.
        /// </summary>
        protected virtual void ReadInterfaceData(ref BinaryReaderEx binaryReader)
        {
            int iInterfaceCount = interfaceBaseSOList.Count();
            for (int iFinder = 0; iFinder < iInterfaceCount; iFinder++)
            {
                interfaceBaseSOList[iFinder].ReadData(ref binaryReader);
            }
        }

        /// <summary>
        /// Reads every protocol block, including the user blocks. Their count comes from the
        /// current project, not from the file.
        /// </summary>
        protected virtual void ReadProtocolData(ref BinaryReaderEx binaryReader)
        {
            int iProtocolCount = protocolDataBaseSOList.Count();
            for (int iFinder = 0; iFinder < iProtocolCount; iFinder++)
            {
                protocolDataBaseSOList[iFinder].ReadData(ref binaryReader);
            }
        }

        /// <summary>
        /// Write all the Values to the FileStream
        /// </summary>
        /// <param name="filestream"></param>
        protected void WriteData(FileStream filestream)
        {
            // Writes the uint index table size, then one entry per interface slot, then each
            // interface block and each protocol block in list order. This layout must stay in step
            // with ReadData and with ReadDataToGetMapOfExternalDeviceNameAndProtocol.
            BinaryWriterEx objBinaryWriter = new BinaryWriterEx(filestream);

            objBinaryWriter.WriteUInt(indexTableSize);

            int iFinder = 0;

            // Every slot of the current OI type is written. Any slots beyond the sixteen
            // interfaces keep the default entries created in the constructor.
            for (iFinder = 0; iFinder < ConfigurationDataBase.Default.GetMaxSelectableInterfacesForSelectedOIType(); iFinder++)
            {
                objBinaryWriter.WriteShort(indexTableDataList[iFinder].interfaceNo);
                objBinaryWriter.WriteShort(indexTableDataList[iFinder].protocol1);
                objBinaryWriter.WriteByte(indexTableDataList[iFinder].protocol2); 
                objBinaryWriter.WriteByte(indexTableDataList[iFinder].dummyArr[0]);
                objBinaryWriter.WriteByte(indexTableDataList[iFinder].dummyArr[1]);
                objBinaryWriter.WriteByte(indexTableDataList[iFinder].dummyArr[2]);
                objBinaryWriter.WriteUInt(indexTableDataList[iFinder].interfaceSettingDataPtr);
                objBinaryWriter.WriteUInt(indexTableDataList[iFinder].protocolSettingDataPtr);
            }

            // The interface blocks follow the table in the same order whose sizes SetData summed
            // into the offsets.
            int interfaceCount = interfaceBaseSOList.Count();
            for (iFinder = 0; iFinder < interfaceCount; iFinder++)
            {
                interfaceBaseSOList[iFinder].WriteData(ref objBinaryWriter);
            }

            // The protocol blocks come after the interface blocks, starting with HostCom1 and
            // ending with the user blocks.
            int iProtocolListCount = protocolDataBaseSOList.Count();
            for (iFinder = 0; iFinder < iProtocolListCount; iFinder++)
            {
                protocolDataBaseSOList[iFinder].WriteData(ref objBinaryWriter);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Prepares everything WriteData needs, in four passes. First it fills each interface
        /// serializer and its index entry while summing block sizes, and adds the common host comm
        /// struct size to reach the protocol base. Then it fills every protocol serializer, and
        /// finally it stores each entry's protocol offset. The index entries are visited twice
        /// because the protocol offsets cannot be computed until the base is known.
        /// </summary>
        private void SetData()
        {
            InterfaceBaseSO objInterfaceBaseSO = null;
            InterfaceBaseCDC objInterfaceBaseCDC = null;

            // The result depends only on the slot count, not on the project data.
            CalculateIndexTableSize();

            // Reset on each save so offsets start from 0 again instead of continuing from the end
            // of an earlier save.
            interfaceDataPtr = 0x00;

            int iInterfaceCount = interfaceBaseSOList.Count();
            int iFinder = 0;
            for (iFinder = 0; iFinder < iInterfaceCount; iFinder++)
            {
                objInterfaceBaseSO = interfaceBaseSOList[iFinder];

                objInterfaceBaseCDC = GetInterfaceCDC(objInterfaceBaseSO.communicationInterfaceType);

                // Called even when the project has no CDC of this type, in which case the
                // serializer receives null.
                objInterfaceBaseSO.SetInterfaceData(objInterfaceBaseCDC);
                
                SetIndexTableData(iFinder,objInterfaceBaseCDC, objInterfaceBaseSO.communicationInterfaceType);

                // Advanced after SetIndexTableData, so entry iFinder holds the offset where its
                // own block starts. For example, with blocks of 40 and 60 bytes, entry 0 gets 0,
                // entry 1 gets 40 and entry 2 gets 100.
                interfaceDataPtr = interfaceDataPtr + objInterfaceBaseSO.GetObjectSize();
            }

            // Uses the last interface serializer in the list, which FillInterfaceBaseSOList always
            // fills, so it is not null here. After this line interfaceDataPtr is the base of the
            // protocol blocks.
            interfaceDataPtr = interfaceDataPtr + objInterfaceBaseSO.GetCommonHostCommProtocolStructSize();

            ProtocolDataBaseSO objProtocolDataBaseSO = null;
            int iProtocolDataListCount = protocolDataBaseSOList.Count();

            int iProtocolIndex = 0;
            // The first entries, seven in the base lists, each take the whole project settings.
            // The remaining entries each take one user protocol.
            int userProtocolStartingIndex = iProtocolDataListCount - userProtocolCount;
            
            //CDC Device Base Protocols
            for (iProtocolIndex = 0; iProtocolIndex < userProtocolStartingIndex; iProtocolIndex++)
            {
                objProtocolDataBaseSO = protocolDataBaseSOList[iProtocolIndex];
                objProtocolDataBaseSO.SetProtocolData(objProjectSettingCDC);
            }
            
            //CDC User Protocols
            for (int userProtocolIndex = 0; iProtocolIndex < iProtocolDataListCount; iProtocolIndex++, userProtocolIndex++)
            {
                // ArrProtocolCDC must hold at least userProtocolCount entries, paired by position
                // with the user blocks.
                objProtocolDataBaseSO = protocolDataBaseSOList[iProtocolIndex];                
                objProtocolDataBaseSO.SetProtocolData(objProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC[userProtocolIndex]);
            }

            // Second pass over the interfaces, now that interfaceDataPtr is the protocol base and
            // every protocol serializer has been filled.
            for (iFinder = 0; iFinder < iInterfaceCount; iFinder++)
            {
                objInterfaceBaseSO = interfaceBaseSOList[iFinder];
                objInterfaceBaseCDC = GetInterfaceCDC(objInterfaceBaseSO.communicationInterfaceType);
                SetProtocolDataPointerToIndexTable(iFinder, objInterfaceBaseCDC);
            }

            // Starts from the protocol base and adds each block's size, ending at the offset just
            // past the last protocol block.
            protocolDataPtr = interfaceDataPtr;
            for (int iFinder1 = 0; iFinder1 < iProtocolDataListCount; iFinder1++)
            {
                // A failure while sizing one block is logged and the loop continues, so that
                // block's size is left out of protocolDataPtr.
                try
                {
                    objProtocolDataBaseSO = protocolDataBaseSOList[iFinder1];
                    protocolDataPtr = protocolDataPtr + objProtocolDataBaseSO.GetObjectSize();
                }
                catch (Exception ex)
                {
                    ErrorLog objErrorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                    ErrorLogHandler.Instance.AddErrorLog(objErrorLog, ex);
                }
            }
        }

        /// <summary>
        /// Computes the value written first in the file. If interfaceNo and protocol1 are shorts,
        /// protocol2 and the filler are bytes and the pointers are uints, as the reader reads them,
        /// Marshal.SizeOf gives 2 + 2 + 1 + 3 + 4 + 4 = 16 bytes per entry. For 16 slots the value
        /// is 4 + 16 * 16 = 260.
        /// </summary>
        protected void CalculateIndexTableSize()
        {
            // The first 4 bytes count the uint that holds this size.
            indexTableSize = 0x04;

            P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT objIndexData = new P2FStructure.INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            indexTableSize += (uint)(
                                    Marshal.SizeOf(objIndexData.interfaceNo)
                                  + Marshal.SizeOf(objIndexData.protocol1)
                                  + Marshal.SizeOf(objIndexData.protocol2)
                                  + Marshal.SizeOf(objIndexData.dummyArr[0])
                                  * 3
                                  + Marshal.SizeOf(objIndexData.interfaceSettingDataPtr)
                                  + Marshal.SizeOf(objIndexData.protocolSettingDataPtr)
                                  ) * (uint)ConfigurationDataBase.Default.GetMaxSelectableInterfacesForSelectedOIType();
        }

        #endregion

        #region External DeviceName and External DeviceNo Methods
        /// <summary>
        /// Reads only as much of the project's file as is needed to map external device names to
        /// communication drivers, and adds those pairs to the caller's map. It reads from
        /// tempFolder when one is given, otherwise from the serialization temporary folder.
        /// Afterwards the project's Protocol is copied from the static
        /// HostCom1ProtocolDataSO.protocol1.
        /// </summary>
        public void GetMapOfExternalDeviceNameAndProtocolP2F(ref Dictionary<string, Common.CDC.CommunicationDriverCDC> mapOfExternalDeviceAndProtocol,
            string projectName,
            string tempFolder = null)
        {
            MemoryStream filestream = null;
            string strfilePath = string.Empty;
            if (!string.IsNullOrEmpty(tempFolder))
            {
                strfilePath = tempFolder + Path.DirectorySeparatorChar;
            }
            else
            {
                strfilePath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            }

            string fileExtension = ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();
            // Unlike ReadCommunicationInterfaceDataFileSO, this takes the full path returned by
            // GetIfNecessaryToRenameFile instead of building it from projectName.
            string fullFilePath = SerializationManager.Default.GetIfNecessaryToRenameFile(projectName, strfilePath, "." + fileExtension);
            if (File.Exists(fullFilePath))
            {
                File.SetAttributes(fullFilePath, FileAttributes.Normal);
            }

            // The global flag chooses between decrypting the file and reading its raw bytes. Both
            // paths end with the whole file in a MemoryStream.
            if (GlobalFunctions.IsNeedToDecryptP2FBeforeRead)
            {
                filestream = Helper.DecryptFile(fullFilePath);
            }
            else
            {
                FileStream fileStream = File.Open(fullFilePath, FileMode.Open, FileAccess.Read);

                byte[] bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, bytes.Length);
                fileStream.Close();

                filestream = new MemoryStream(bytes);
            }

            ReadDataToGetMapOfExternalDeviceNameAndProtocol(filestream, ref mapOfExternalDeviceAndProtocol);

            objProjectSettingCDC.Protocol = HostCom1ProtocolDataSO.protocol1;
            filestream.Close();
        }

        /// <summary>
        /// Walks the file in the same order as ReadData, but discards the index table and stops
        /// after the HostCom4 block, so later protocol blocks are never read. The number of user
        /// blocks therefore does not affect this read.
        /// </summary>
        protected virtual void ReadDataToGetMapOfExternalDeviceNameAndProtocol(MemoryStream filestream,
            ref Dictionary<string, Common.CDC.CommunicationDriverCDC> mapOfExternalDeviceAndProtocol)
        {
            BinaryReaderEx objBinaryReader = new BinaryReaderEx(filestream);

            indexTableSize = objBinaryReader.ReadUInt();

            // Each entry is skipped using the widths ReadIndexTableData reads: two shorts, four
            // bytes and two uints.
            for (int index = 0; index < ConfigurationDataBase.Default.GetMaxSelectableInterfacesForSelectedOIType(); index++)
            {
                objBinaryReader.ReadShort();
                objBinaryReader.ReadShort();
                objBinaryReader.ReadByte();
                objBinaryReader.ReadByte();
                objBinaryReader.ReadByte();
                objBinaryReader.ReadByte();
                objBinaryReader.ReadUInt();
                objBinaryReader.ReadUInt();
            }

            // The interface blocks must still be read in full, because the protocol blocks follow
            // them and the reader never seeks.
            int iInterfaceCount = interfaceBaseSOList.Count();
            for (int iFinder = 0; iFinder < iInterfaceCount; iFinder++)
            {
                interfaceBaseSOList[iFinder].ReadData(ref objBinaryReader);
            }

            //Hostcom4 is to be read to get ExternalDeviceNameAndExternalDeviceNo
            //information
            int iProtocolCount = protocolDataBaseSOList.Count();
            // HostCom1 to HostCom4 are the first four protocol blocks, so this reads exactly those
            // and leaves the rest of the stream unread.
            for (int iFinder = 0; iFinder < iProtocolCount; iFinder++)
            {
                ProtocolDataBaseSO protocolDataBaseSo = protocolDataBaseSOList[iFinder];
                protocolDataBaseSo.ReadData(ref objBinaryReader);
                if (protocolDataBaseSo is HostCom4ProtocolDataSO)
                {
                    break;
                }
            }

            FillMapOfExternalDeviceNameAndExternalDeviceNo(ref mapOfExternalDeviceAndProtocol);
        }

        /// <summary>
        /// Fills a fresh ProjectSettingCDC from the protocol serializers up to HostCom4. It then
        /// asks the HostCom1 serializer for its name-to-number map and turns each number into a
        /// driver from that fresh object. Device numbers are 1-based: number 2 gives
        /// LstCommunicationDriver[1], and 0 or below gives a null driver.
        /// </summary>
        protected void FillMapOfExternalDeviceNameAndExternalDeviceNo(ref Dictionary<string, Common.CDC.CommunicationDriverCDC> mapOfExternalDeviceAndProtocol)
        {
            ProtocolDataBaseSO protocolDataBaseSo = null;
            int iProtocolCount = protocolDataBaseSOList.Count();
            // A separate settings object, so the project's own settings are not passed to the
            // serializers here.
            ProjectSettingCDC projectSettingCDC = new ProjectSettingCDC();

            //Gets the ExternalDeviceName to ExternalDeviceNo information
            //Needed only up to HostCom4. So we are not getting
            //the protocol data for others here.
            for (int iFinder = 0; iFinder < iProtocolCount; iFinder++)
            {
                protocolDataBaseSo = protocolDataBaseSOList[iFinder];
                protocolDataBaseSo.GetProtocolData(projectSettingCDC);
                if (protocolDataBaseSo is HostCom4ProtocolDataSO)
                {
                    break;
                }
            }
            
            Dictionary<string, int> mapOfExternalDeviceNameAndExternalDeviceNo = new Dictionary<string, int>();

            for (int iFinder = 0; iFinder < iProtocolCount; iFinder++)
            {
                protocolDataBaseSo = protocolDataBaseSOList[iFinder];
                // Only the first HostCom1 serializer is used, because the method returns after
                // handling it.
                if (protocolDataBaseSo is HostCom1ProtocolDataSO)
                {
                    ((HostCom1ProtocolDataSO)protocolDataBaseSo).FillMapOfExternalDeviceNameAndExternalDeviceNo(ref mapOfExternalDeviceNameAndExternalDeviceNo);
                    
                    Common.CDC.CommunicationDriverCDC comCDC = null;
                    for(int i = 0; i < mapOfExternalDeviceNameAndExternalDeviceNo.Count; i++)
                    {
                        // Entries are walked by position with ElementAt, so the pairs are added in
                        // the name map's enumeration order.
                        if (mapOfExternalDeviceNameAndExternalDeviceNo.ElementAt(i).Value > 0)
                        {
                            comCDC = projectSettingCDC.LstCommunicationDriver[mapOfExternalDeviceNameAndExternalDeviceNo.ElementAt(i).Value - 1];
                        }
                        else
                        {
                            comCDC = null;
                        }
                        // Dictionary.Add throws if the caller's map already holds this device
                        // name, so the map passed in must not contain any of these names.
                        mapOfExternalDeviceAndProtocol.Add(mapOfExternalDeviceNameAndExternalDeviceNo.ElementAt(i).Key, comCDC);
                    }
                    // Ends the search once the map is built. Without a HostCom1 serializer in the
                    // list, nothing is added.
                    return;
                }
            }
        }
        #endregion
    }
}
