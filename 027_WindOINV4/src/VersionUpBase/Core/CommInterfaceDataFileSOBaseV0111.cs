/*
 * Converts a communication interface file to a layout that includes a third serial interface. The
 * old interface objects and index table entries are copied into new lists, with a default Serial3
 * entry inserted at position 2, giving 15 of each. UpdateDataPointers builds those lists,
 * recomputes the index table size and fills each table entry's interface and protocol pointers.
 * WriteData then writes the table, each interface body and each protocol block from the new lists
 * in that same order, so UpdateDataPointers must run once, before WriteData.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{ 
    public class CommInterfaceDataFileSOBaseV0111: WindOINV4.NV4Converter.Base.Core.CommInterfaceDataFileSOBaseV0110
    {
        protected CommInterfaceDataFileSOBaseV0111 commInterfaceDataBase0111 = null;
        /// <summary>
        /// Captures the serialization manager's version number when the object is constructed.
        /// </summary>
        protected string oldVersionNo = SerializationManagerBase.Default.VersionNo;
        /// <summary>
        /// Rebuilt interface list that WriteData writes; only AddInterfaceBaseList fills it.
        /// </summary>
        protected List<InterfaceBaseSOBase> newInterfaceBase = new List<InterfaceBaseSOBase>();
        /// <summary>
        /// Rebuilt index table that WriteData writes; its order must match newInterfaceBase,
        /// because the pointers for entry i come from interface i.
        /// </summary>
        protected List<INTERFACE_INDEX_TABLE_DATA_STRUCT> newInterfaceTableList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

        public CommInterfaceDataFileSOBaseV0111(string projectName) : base(projectName) { }

        protected override void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.WriteUInt(indexTableSize);
                // Exactly 15 entries are written, so newInterfaceTableList must hold at least 15,
                // which AddInterfaceTable provides (2 + 1 + 12).
                for (int i = 0; i < 15; i++)
                {
                    bw.WriteShort(newInterfaceTableList[i].InterfaceNo);
                    bw.WriteShort(newInterfaceTableList[i].Protocol1);
                    bw.WriteByte(newInterfaceTableList[i].Protocol2);
                    bw.WriteByte(newInterfaceTableList[i].DummyArr[0]);
                    bw.WriteByte(newInterfaceTableList[i].DummyArr[1]);
                    bw.WriteByte(newInterfaceTableList[i].DummyArr[2]);
                    bw.WriteUInt(newInterfaceTableList[i].InterfaceSettingDataPtr);
                    bw.WriteUInt(newInterfaceTableList[i].ProtocolSettingDataPtr);
                }

                // Interface bodies go out in list order, the same order in which
                // UpdateDataPointers summed their sizes into the offsets.
                int SerialInterFaceCount = newInterfaceBase.Count;
                for (int i = 0; i < SerialInterFaceCount; i++)
                {
                    newInterfaceBase[i].WriteData(bw);
                }

                int protocolDataBaseCount = protocolDataBaseSOList.Count;
                for (int i = 0; i < protocolDataBaseCount; i++)
                {
                    protocolDataBaseSOList[i].WriteData(bw);
                }
            }
        }
        /// <summary>
        /// Copies old entries 0 and 1, appends a new Serial3 interface, then copies old entries 2
        /// to 13, so the source list must hold at least 14 items.
        /// </summary>
        protected virtual void AddInterfaceBaseList(List<InterfaceBaseSOBase> interfaceBaseSOList)
        {
            for (int i = 0; i < 2; i++)
            {
                newInterfaceBase.Add(interfaceBaseSOList[i]);
            }
            Serial3InterfaceSOBase serial3Interface = new Serial3InterfaceSOBase();
            INTERFACE_DATA_STRUCT_SERIAL serial3Data = 
                new INTERFACE_DATA_STRUCT_SERIAL(true);
            // Only these three fields are set on the new Serial3 interface; all other fields keep
            // what INTERFACE_DATA_STRUCT_SERIAL(true) gives them.
            serial3Data.BaudRate = 0x4;
            serial3Data.BitRate = 0;
            serial3Data.ParityBit = 2;
            serial3Interface.InterfaceDataStruct = serial3Data;
            newInterfaceBase.Add(serial3Interface);
            for (int i = 2; i < 14; i++ )
            {
                newInterfaceBase.Add(interfaceBaseSOList[i]);
            }
        }
        /// <summary>
        /// Builds the table in the same order as AddInterfaceBaseList, so table entry 2 describes
        /// the inserted Serial3 interface.
        /// </summary>
        protected virtual void AddInterfaceTable(List<INTERFACE_INDEX_TABLE_DATA_STRUCT> indexTableDataList)
        {
            for (int i = 0; i < 2; i++)
            {
                newInterfaceTableList.Add(indexTableDataList[i]);
            }
            INTERFACE_INDEX_TABLE_DATA_STRUCT serial3Index = 
                new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            // Interface number 14 matches what GetInterFaceNumber returns for serial 3, although
            // the entry sits at table position 2.
            serial3Index.InterfaceNo = 0xE;
            // This pointer is replaced in UpdateDataPointers by the running interface offset.
            serial3Index.InterfaceSettingDataPtr = 0x10;
            newInterfaceTableList.Add(serial3Index);
            for (int i = 2; i < 14; i++)
            {
                newInterfaceTableList.Add(indexTableDataList[i]);
            }
        }
        protected override void UpdateDataPointers()
        {
            // Both builders append, so a second call would grow each list to 30 entries and the
            // pointers would no longer match the 15 written entries.
            AddInterfaceBaseList(interfaceBaseSOList);
            AddInterfaceTable(indexTableDataList);
            InterfaceBaseSOBase commonInterfaceBase = null;
            int iSerialInterFacesCount = newInterfaceBase.Count;
            CalculateIndexTableSize();
            // interfaceDataPtr ends as the total byte size of all interface bodies plus the common
            // host protocol struct size taken from the last interface.
            interfaceDataPtr = 0;

            for (int i = 0; i < iSerialInterFacesCount; i++)
            {
                commonInterfaceBase = newInterfaceBase[i];
                interfaceDataPtr += commonInterfaceBase.GetObjectSize();
            }
            //add protocol data size
            interfaceDataPtr += commonInterfaceBase.GetCommonHostCommProtocolStructSizeFromV180();
            //offset to interface setting data
            uint protocolDataSOPtr = 0;
            // Interface offsets add up from 0: with bodies of 20, 20 and 30 bytes, entries 0, 1
            // and 2 get 0, 20 and 40; each entry's protocol pointer is chosen from its Protocol1
            // value.
            for (int i = 0; i < iSerialInterFacesCount; i++)
            {
                commonInterfaceBase = newInterfaceBase[i];
                SetProtocolDataPointerToIndexTable(i, 
                    GetProtocol1Enum(newInterfaceTableList[i].Protocol1), protocolDataSOPtr);                
                protocolDataSOPtr += commonInterfaceBase.GetObjectSize();
            }
        }
        protected override void CalculateIndexTableSize()
        {
            // Four bytes for the leading table-size uint, then 15 entries; if the fields have the
            // short, short, byte and uint types they are written as, each entry is 2+2+1+3+4+4 =
            // 16 bytes and the total is 244.
            indexTableSize = 4;
            INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceTableData = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            indexTableSize += (uint)((Marshal.SizeOf(interfaceTableData.InterfaceNo) +
                Marshal.SizeOf(interfaceTableData.Protocol1) +
                Marshal.SizeOf(interfaceTableData.Protocol2) +
                Marshal.SizeOf(interfaceTableData.DummyArr[0]) * 3 +
                Marshal.SizeOf(interfaceTableData.InterfaceSettingDataPtr) +
                Marshal.SizeOf(interfaceTableData.ProtocolSettingDataPtr)) * 15);
        }
        /// <summary>
        /// The interfaceDataPtr parameter is this interface's own offset, not the field of the same
        /// name.
        /// </summary>
        protected override void SetProtocolDataPointerToIndexTable(int index, eSelectableProtocolBase protocol, uint interfaceDataPtr)
        {
            // The entry is read out, changed and stored back, so the list holds the update even if
            // the entry type is a value type.
            INTERFACE_INDEX_TABLE_DATA_STRUCT tableSt = newInterfaceTableList[index];
            // A protocol of 0 leaves ProtocolSettingDataPtr unchanged; any other value gets its
            // pointer from GetProtocolDataPointer.
            if (0 != (int)protocol)
            {
                tableSt.ProtocolSettingDataPtr = GetProtocolDataPointer(protocol);
            }
            tableSt.InterfaceSettingDataPtr = interfaceDataPtr;
            newInterfaceTableList[index] = tableSt;

        }
        /// <summary>
        /// Maps an interface type to its number in this layout: serial 3 becomes 14 and every other
        /// listed type gets a number from 0 to 13, while unlisted types fall through to 0, the same
        /// as serial 1.
        /// </summary>
        protected override byte GetInterFaceNumber(eCommunicationInterfaceTypeBase communicationInterfaceType)
        {
            byte ret = 0;
            switch (communicationInterfaceType)
            {
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_SERIAL_1:
                    {
                        ret = 0;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_SERIAL_2:
                    {
                        ret = 1;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_SERIAL_3:
                    {
                        ret = 14;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_OI_LINK:
                    {
                        ret = 2;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET:
                    {
                        ret = 3;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_PARALLEL:
                    {
                        ret = 4;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_USB:
                    {
                        ret = 5;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_USB1:
                    {
                        ret = 6;                        
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    {
                        ret = 7;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    {
                        ret = 8;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    {
                        ret = 9;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    {
                        ret = 10;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    {
                        ret = 11;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    {
                        ret = 12;
                    }
                    break;
                case eCommunicationInterfaceTypeBase.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    {
                        ret = 13;
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Appends three user protocol blocks, which WriteData writes after all interface bodies.
        /// </summary>
        protected override void FillUserProtocolSOList()
        {
            ProtocolDataBaseSOBase baseData = null;
            for (int i = 0; i < 3; i++)
            {
                baseData = new UserProtocolDataSOBaseV0111();
                protocolDataBaseSOList.Add(baseData);
            }
        }
    }
}
