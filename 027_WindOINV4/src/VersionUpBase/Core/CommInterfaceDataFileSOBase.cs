/*
 * Converts a communication interface data file from an older project into the current format. The
 * old .p2f file is read into a fixed table of 14 index entries, a list of interface objects and a
 * list of protocol objects. The entry offsets are then recomputed, and everything is written to
 * the new file in the same order. The constructor builds the lists, and their order fixes the read
 * layout, the write layout and the protocol offsets. Virtual fill, read and pointer methods let
 * version-specific subclasses swap in other object types or sizes, and the same read path also
 * serves to extract external device mappings from the old file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.CommInterfaceData;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.ProjectDB;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals.Enums;
using WindOINV3.Global;
namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Holds the whole file content between ReadData and WriteData. VersionUp needs ReadData, then
    /// UpdateDataPointers, then WriteData, because WriteData only emits what the fields already
    /// contain.
    /// </summary>
    public class CommInterfaceDataFileSOBase : FileSerializationObjectBase
    {
        //Fields for read data
        protected PROJECTCONFIGURERANGE_STRUCT projectConfigRangeStruct;
        /// <summary>
        /// One entry per interface slot, 14 in all after AddInterface. ReadIndexTableData replaces
        /// entries by index, so the list must be filled before reading.
        /// </summary>
        protected List<INTERFACE_INDEX_TABLE_DATA_STRUCT> indexTableDataList;
        /// <summary>
        /// The order here is the on-disk order of the interface blocks. Position i is also paired
        /// with index table entry i in UpdateDataPointers.
        /// </summary>
        protected List<InterfaceBaseSOBase> interfaceBaseSOList;
        /// <summary>
        /// The order here is the on-disk order of the protocol blocks and the positions that
        /// GetProtocolDataPointer counts through.
        /// </summary>
        protected List<ProtocolDataBaseSOBase> protocolDataBaseSOList;

        /// <summary>
        /// Byte length of the index table, including its own 4-byte length field. The value read
        /// from the file is replaced by CalculateIndexTableSize before writing.
        /// </summary>
        protected UInt32 indexTableSize = 0;
        /// <summary>
        /// After UpdateDataPointers, this is the offset where protocol data begins: the summed
        /// interface object sizes plus the common host comm protocol struct size.
        /// </summary>
        protected UInt32 interfaceDataPtr = 0;

        /// <summary>
        /// Also the first entry of the protocol list. It is kept separately so
        /// GetMapOfExternalDeviceNameAndProtocolP2F can query it after reading.
        /// </summary>
        protected HostCom1ProtocolDataSOBase hostCom1ProtocolDataSOBase = null;

        protected string projectName;

        public CommInterfaceDataFileSOBase(string projectName)
        {
            this.projectName = projectName;
            // Virtual calls made in a constructor run any derived override before the derived
            // constructor body. Overrides may therefore rely only on fields already set at that
            // point, such as projectName.
            AddInterface();
            interfaceBaseSOList = new List<InterfaceBaseSOBase>();
            protocolDataBaseSOList = new List<ProtocolDataBaseSOBase>();

            indexTableSize = 0;
            interfaceDataPtr = 0;

            // Both lists must exist before these calls, because the fill methods append to them.
            FillInterfaceBaseSOList();
            FillProtocolBaseSOList();
        }

        protected virtual void AddInterface()
        {
            indexTableDataList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();
            // ReadIndexTableData assigns entries by index, so these placeholders must exist. If
            // nothing is read, they are also what WriteData emits.
            for (int i = 0; i < 14; i++)
            {
                indexTableDataList.Add(new INTERFACE_INDEX_TABLE_DATA_STRUCT(true)); // Fully member number(0-13) initialization is needed for fixing F2DEV010600066075 issue
            }
        }

        protected virtual void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase protocolData = null;
            // Host com 1 to 4 occupy positions 0 to 3, OI link is at 4, printer at 5, extend host
            // comm at 6 and the user protocols at 7 to 9. GetProtocolDataPointer depends on these
            // positions.
            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSOBase();
            protocolDataBaseSOList.Add(hostCom1ProtocolDataSOBase);

            protocolData = new HostCom2ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new HostCom3ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new HostCom4ProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new ExtendHostCommProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            FillUserProtocolSOList();
        }

        protected virtual void FillUserProtocolSOList()
        {
            ProtocolDataBaseSOBase protocolData = null;

            //Initialize with 3 User protocol data. This list will be updated before accessing
            for (int i = 0; i < 3; i++)
            {
                // These are appended after the fixed seven, so the three user protocols end up at
                // positions 7, 8 and 9.
                protocolData = new UserProtocolDataSOBase();
                protocolDataBaseSOList.Add(protocolData);
            }
        }

        protected virtual void FillInterfaceBaseSOList()
        {
            InterfaceBaseSOBase interfaceBaseSO = null;

            // Seven fixed interfaces followed by seven Ethernet protocol entries give 14 objects,
            // matching the 14 index entries that UpdateDataPointers pairs them with. The two
            // objects of the same USB type fill positions 5 and 6.
            interfaceBaseSO = new Serial1InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new Serial2InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new OILinkInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new EthernetInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new ParallelInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSO);

            //Initialize with 7 Ethernet protocols. This list will be updated before accessing
            for (int i = 0; i < 7; i++)
            {
                interfaceBaseSO = new EthernetProtocolInterfaceSOBase();
                interfaceBaseSOList.Add(interfaceBaseSO);
            }
        }

        /// <summary>
        /// Reads the old .p2f file and returns the external device list that the host com 1
        /// protocol object builds from it. Any exception, including a missing file, is logged, and
        /// the empty list created here is returned instead.
        /// </summary>
        public override List<PROTOCOL_DATA_STRUCT_HOST> GetMapOfExternalDeviceNameAndProtocolP2F()
        {
            FileStream filestream = null;
            List<PROTOCOL_DATA_STRUCT_HOST> listofExtDevice = new List<PROTOCOL_DATA_STRUCT_HOST>();
            try
            {
                string projectPath = SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar;
                string commProjectSearchPattern = "p2f";
                // The path comes from GetIfNecessaryToRenameFile. A missing file skips the
                // attribute step and makes File.Open throw into the catch.
                string CommInterfaceDataFilePath = SerializationManagerBase.Default.GetIfNecessaryToRenameFile(projectName, projectPath, ("." + commProjectSearchPattern));

                if (File.Exists(CommInterfaceDataFilePath))
                {
                    // Clears attributes such as read-only on the old file before it is opened.
                    File.SetAttributes(CommInterfaceDataFilePath, FileAttributes.Normal);
                }
                filestream = File.Open(CommInterfaceDataFilePath, FileMode.Open, FileAccess.Read);
                // Fills all lists from the file, and the host com 1 object must be filled before
                // it can build the list.
                ReadData(filestream);

                listofExtDevice = hostCom1ProtocolDataSOBase.FillMapOfExternalDeviceNameAndExternalDeviceNo();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return listofExtDevice;
        }

        /// <summary>
        /// Returns true only when the old file has been read and the new file written without an
        /// exception. Any failure is logged and yields false.
        /// </summary>
        public override bool VersionUp()
        {
            bool result = false;
            //Read the data from .p2f file.
            string p2fFilePath = SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar +
                SerializationManagerBase.Default.OldProjectName + ".p2f";

            //Write data to the communication interface data file.
            string commInterfaceDataFile = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();
            FileStream filestream = null;

            try
            {
                // The old file is located by the old project name, while the output file uses
                // projectName and the configured extension.
                filestream = File.Open(p2fFilePath, FileMode.Open, FileAccess.Read);
                ReadData(filestream);
                // The input is closed before the output is opened. The finally block closes
                // whichever stream is still assigned at the end.
                filestream.Close();

                // Hook for subclasses to change the read data before offsets are computed. It is
                // empty here.
                ConvertExtentionInfo();

                // This must come after reading and conversion, because the offsets depend on the
                // sizes of the objects as they will be written.
                UpdateDataPointers();

                // Create truncates an existing file, so no bytes from an earlier, longer file
                // remain after the written data.
                filestream = File.Open(commInterfaceDataFile, FileMode.Create, FileAccess.Write);
                WriteData(filestream);

                result = true;  // read and write is successful
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the 4-byte index table size, then the 14 index entries, then every interface
        /// object and every protocol object in list order. The file holds no object counts, so the
        /// list lengths and types must match the file exactly.
        /// </summary>
        protected virtual void ReadData(FileStream filestream)
        {
            using (var binaryReader = new BinaryReaderEx(filestream))
            {
                indexTableSize = binaryReader.ReadUInt();
                ReadIndexTableDataList(binaryReader);
                ReadInterfaceData(binaryReader);
                ReadProtocolData(binaryReader);
            }
        }

        protected virtual void ReadIndexTableDataList(BinaryReaderEx binaryReader)
        {
            for (int i = 0; i < 14; i++)
            {
                ReadIndexTableData(ref binaryReader, i);
            }
        }

        /// <summary>
        /// Builds a new entry and stores it at index, replacing the placeholder. The field widths
        /// read here (2, 2, 1, 3×1, 4 and 4 bytes) must match WriteData and
        /// CalculateIndexTableSize.
        /// </summary>
        protected virtual void ReadIndexTableData(ref BinaryReaderEx binaryReader, int index)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT indexTableData = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);

            indexTableData.InterfaceNo = binaryReader.ReadShort();
            indexTableData.Protocol1 = binaryReader.ReadShort();
            indexTableData.Protocol2 = binaryReader.ReadByte();
            indexTableData.DummyArr[0] = binaryReader.ReadByte();
            indexTableData.DummyArr[1] = binaryReader.ReadByte();
            indexTableData.DummyArr[2] = binaryReader.ReadByte();
            indexTableData.InterfaceSettingDataPtr = binaryReader.ReadUInt();
            indexTableData.ProtocolSettingDataPtr = binaryReader.ReadUInt();

            indexTableDataList[index] = indexTableData;
        }

        /// <summary>
        /// Maps a protocol to its bit value in the Protocol1 field, as the inverse of
        /// GetProtocol1Enum. For example, E_PROTOCOL_PRINTER gives 8, while NA and any unmatched
        /// value give 0.
        /// </summary>
        protected virtual short GetProtocol1Value(eSelectableProtocolBase selectedProtocolType)
        {
            short protocolValue = -1;

            switch (selectedProtocolType)
            {
                case eSelectableProtocolBase.E_PROTOCOL_NA:
                    protocolValue = (short)0;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    protocolValue = (short)1;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_OI_LINK_MASTER:
                    protocolValue = (short)2;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_OI_LINK_SLAVE:
                    protocolValue = (short)4;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_PRINTER:
                    protocolValue = (short)8;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_1:
                    protocolValue = (short)16;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_2:
                    protocolValue = (short)32;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_3:
                    protocolValue = (short)64;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    protocolValue = (short)256;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    protocolValue = (short)512;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    protocolValue = (short)1024;
                    break;
                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    protocolValue = (short)2048;
                    break;
                default:
                    protocolValue = (short)0;
                    break;
            }

            return protocolValue;
        }

        /// <summary>
        /// Maps an interface type to its slot number 0 to 13, in the same order as the interface
        /// object list. An unmatched type returns 0, the same as serial 1.
        /// </summary>
        protected virtual byte GetInterFaceNumber(eCommunicationInterfaceTypeBase communicationInterfaceType)
        {
            byte interfaceNum = 0;

            switch (communicationInterfaceType)
            {
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_SERIAL_1:
                    interfaceNum = 0;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_SERIAL_2:
                    interfaceNum = 1;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_OI_LINK:
                    interfaceNum = 2;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET:
                    interfaceNum = 3;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_PARALLEL:
                    interfaceNum = 4;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_USB:
                    interfaceNum = 5;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_USB1:
                    interfaceNum = 6;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    interfaceNum = 7;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    interfaceNum = 8;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    interfaceNum = 9;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    interfaceNum = 10;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    interfaceNum = 11;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    interfaceNum = 12;
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    interfaceNum = 13;
                    break;
            }

            return interfaceNum;
        }

        /// <summary>
        /// Each object consumes its own bytes from the shared reader, so the list order is the read
        /// order.
        /// </summary>
        protected virtual void ReadInterfaceData(BinaryReaderEx binaryReader)
        {
            for (int i = 0; i < interfaceBaseSOList.Count; i++)
            {
                interfaceBaseSOList[i].ReadData(binaryReader);
            }
        }

        /// <summary>
        /// The protocol blocks follow the interface blocks directly, so this must run after
        /// ReadInterfaceData.
        /// </summary>
        protected virtual void ReadProtocolData(BinaryReaderEx binaryReader)
        {
            for (int i = 0; i < protocolDataBaseSOList.Count; i++)
            {
                protocolDataBaseSOList[i].ReadData(binaryReader);
            }
        }

        /// <summary>
        /// Rebuilds the index table pointers. First, interfaceDataPtr becomes the total size of all
        /// interface objects plus one common host comm struct, which is where protocol data starts.
        /// Then each entry i gets the running offset of interface object i, counted from 0 without
        /// indexTableSize. It also gets a protocol pointer when its Protocol1 names a protocol. The
        /// list needs at least one object, or the call after the first loop throws on a null
        /// reference, and at most 14, the index table length.
        /// </summary>
        protected virtual void UpdateDataPointers()
        {
            InterfaceBaseSOBase interfaceBaseSOTemp = null;
            int interfaceBaseSOListCount = interfaceBaseSOList.Count;

            CalculateIndexTableSize();

            interfaceDataPtr = 0;
            //Update the Interface Data Pointer
            for (int i = 0; i < interfaceBaseSOListCount; i++)
            {
                interfaceBaseSOTemp = interfaceBaseSOList[i];
                interfaceDataPtr += interfaceBaseSOTemp.GetObjectSize();
            }

            // This value will be used to calculate Protocol Pointer offset value
            interfaceDataPtr += interfaceBaseSOTemp.GetCommonHostCommProtocolStructSize();

            // Update the Protocol Data Pointer
            uint protocolDataPointer = 0;
            for (int i = 0; i < interfaceBaseSOListCount; i++)
            {
                interfaceBaseSOTemp = interfaceBaseSOList[i];
                // Example: if objects 0 and 1 are 100 and 80 bytes, entries 0, 1 and 2 get
                // interface pointers 0, 100 and 180.
                SetProtocolDataPointerToIndexTable(i, GetProtocol1Enum(indexTableDataList[i].Protocol1), protocolDataPointer);
                protocolDataPointer += interfaceBaseSOTemp.GetObjectSize();
            }
        }

        protected virtual void CalculateIndexTableSize()
        {
            // If the fields have the widths used by ReadIndexTableData, each entry is 2 + 2 + 1 +
            // 3 + 4 + 4 = 16 bytes, so the total is 4 + 14 × 16 = 228.
            indexTableSize = 4;    // Size of IndexTableSize

            // Data structure available in each interface index
            INTERFACE_INDEX_TABLE_DATA_STRUCT indexTableData = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);

            // Total interface = 14
            indexTableSize += (uint)(14 *
                   (Marshal.SizeOf(indexTableData.InterfaceNo) +
                    Marshal.SizeOf(indexTableData.Protocol1) +
                    Marshal.SizeOf(indexTableData.Protocol2) +
                    Marshal.SizeOf(indexTableData.DummyArr[0]) * 3 +
                    Marshal.SizeOf(indexTableData.InterfaceSettingDataPtr) +
                    Marshal.SizeOf(indexTableData.ProtocolSettingDataPtr))
                              );
        }

        ///<summary>
        ///This method is used to get selectedProtocol for Protocol 1
        ///</summary>
        protected eSelectableProtocolBase GetProtocol1Enum(short selectedProtocolType)
        {
            // Inverse of GetProtocol1Value. Protocol1 holds a single bit value, so a combination
            // such as 3 or an unknown value such as 128 falls to the default and means NA.
            eSelectableProtocolBase selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_NA;

            switch (selectedProtocolType)
            {
                case 0:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_NA;
                    break;
                case 1:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1;
                    break;
                case 2:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_OI_LINK_MASTER;
                    break;
                case 4:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_OI_LINK_SLAVE;
                    break;
                case 8:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_PRINTER;
                    break;
                case 16:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_1;
                    break;
                case 32:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_2;
                    break;
                case 64:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_3;
                    break;
                case 256:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_EXTEND_HOST_COMMUNICATION;
                    break;
                case 512:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2;
                    break;
                case 1024:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3;
                    break;
                case 2048:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4;
                    break;
                default:
                    selectedProtocol = eSelectableProtocolBase.E_PROTOCOL_NA;
                    break;
            }

            return selectedProtocol;
        }


        ///<summary>
        ///This method is used to set Protocol address to index table based on the protocol 1 details
        ///</summary>
        protected virtual void SetProtocolDataPointerToIndexTable(int index, eSelectableProtocolBase protocol, uint interfaceDataPtr)
        {
            INTERFACE_INDEX_TABLE_DATA_STRUCT indexTableData = indexTableDataList[index];

            // When Protocol1 is NA, the protocol pointer read from the old file is kept. The
            // parameter interfaceDataPtr here is the interface object's offset and hides the field
            // of the same name, which GetProtocolDataPointer uses.
            if (protocol != eSelectableProtocolBase.E_PROTOCOL_NA)
            {
                indexTableData.ProtocolSettingDataPtr = GetProtocolDataPointer(protocol);
            }

            indexTableData.InterfaceSettingDataPtr = interfaceDataPtr;

            indexTableDataList[index] = indexTableData;
        }
        ///<summary>
        ///This method is used to get Protocol address based on the protocol 1 details
        ///</summary>
        protected uint GetProtocolDataPointer(eSelectableProtocolBase selectedProtocol)
        {
            // The result is the field interfaceDataPtr, where protocol data starts, plus the sizes
            // of all protocol objects before the selected one. For example, the printer at
            // position 5 gets interfaceDataPtr plus the sizes of host com 1 to 4 and OI link. NA
            // or an unmatched value returns 0.
            UInt32 protocolDataPointer = 0;
            // protocol SO list holds the host comm protocols 1-4, OI link protocol, printer protocol,
            // extend host comm protocol and 3 user protocols, in this order
            int size = protocolDataBaseSOList.Count;

            switch (selectedProtocol)
            {
                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    protocolDataPointer = interfaceDataPtr;
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 1);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 2);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 3);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_OI_LINK_MASTER:
                // Master and slave share the single OI link protocol object at position 4.
                case eSelectableProtocolBase.E_PROTOCOL_OI_LINK_SLAVE:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 4);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_PRINTER:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 5);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 6);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_1:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 7);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_2:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 8);
                    break;

                case eSelectableProtocolBase.E_PROTOCOL_USER_COMMUNICATION_3:
                    SetProtocolDataPointer(ref protocolDataPointer, size, 9);
                    break;
            }

            return protocolDataPointer;
        }

        /// <summary>
        /// Sets the pointer to the start of the protocol section, then adds the sizes of list
        /// positions 0 to index - 1. If the list has fewer than index entries, the sum is skipped
        /// and the result stays at the section start.
        /// </summary>
        private void SetProtocolDataPointer(ref uint protocolDataPointer, int size, int index)
        {
            protocolDataPointer = interfaceDataPtr;
            if (size >= index)
            {
                for (int i = 0; i < index; i++)
                {
                    protocolDataPointer = protocolDataPointer + protocolDataBaseSOList[i].GetObjectSize();
                }
            }
        }

        /// <summary>
        /// Left empty here so VersionUp can call it unconditionally. Subclasses override it to
        /// adjust the read data before UpdateDataPointers.
        /// </summary>
        protected virtual void ConvertExtentionInfo()
        {
        }

        /// <summary>
        /// Writes in exactly the order ReadData reads: the size, the 14 entries, the interface
        /// objects and then the protocol objects.
        /// </summary>
        protected virtual void WriteData(FileStream filestream)
        {
            using (var binaryWriter = new BinaryWriterEx(filestream))
            {
                // Written as recomputed by CalculateIndexTableSize, not as read.
                binaryWriter.WriteUInt(indexTableSize);

                for (int count = 0; count < 14; count++)
                {
                    binaryWriter.WriteShort(indexTableDataList[count].InterfaceNo);
                    binaryWriter.WriteShort(indexTableDataList[count].Protocol1);
                    binaryWriter.WriteByte(indexTableDataList[count].Protocol2);
                    binaryWriter.WriteByte(indexTableDataList[count].DummyArr[0]);
                    binaryWriter.WriteByte(indexTableDataList[count].DummyArr[1]);
                    binaryWriter.WriteByte(indexTableDataList[count].DummyArr[2]);
                    binaryWriter.WriteUInt(indexTableDataList[count].InterfaceSettingDataPtr);
                    binaryWriter.WriteUInt(indexTableDataList[count].ProtocolSettingDataPtr);
                }

                int count1 = interfaceBaseSOList.Count;
                for (int count = 0; count < count1; count++)
                {
                    interfaceBaseSOList[count].WriteData(binaryWriter);
                }

                int count2 = protocolDataBaseSOList.Count;
                for (int count = 0; count < count2; count++)
                {
                    protocolDataBaseSOList[count].WriteData(binaryWriter);
                }
            }
        }
    }
}
