/*
 * Handles a file that already uses the 15-interface layout, so nothing is converted. The interface
 * list is built directly with Serial3 at position 2, the index table starts as 15 default entries,
 * and both reading and writing use exactly 15 entries. WriteData here writes the inherited
 * interfaceBaseSOList and indexTableDataList, not the rebuilt lists that the V0111 class fills in
 * UpdateDataPointers.
 */
using System.Collections.Generic;
using System.IO;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{ 
    public class CommInterfaceDataFileSOBaseV0112 : CommInterfaceDataFileSOBaseV0111
    {
        protected CommInterfaceDataFileSOBaseV0112 commInterfaceDataBase0112 = null;

        public CommInterfaceDataFileSOBaseV0112(string projectName) : base(projectName) 
        {
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        /// <summary>
        /// The order fixes each interface's table position: three serial, OI-Link, Ethernet,
        /// Parallel, two USB, then seven Ethernet protocol interfaces, 15 in all, matching the 15
        /// table entries.
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            InterfaceBaseSOBase interfaceSO = null;

            //serial interface1
            interfaceSO = new Serial1InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //serial interface2
            interfaceSO = new Serial2InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //serial interface3
            interfaceSO = new Serial3InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //OI-LINK interface
            interfaceSO = new OILinkInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //Ethernet interface
            interfaceSO = new EthernetInterfaceSOBaseV170();
            interfaceBaseSOList.Add(interfaceSO);

            //Parallel interface
            interfaceSO = new ParallelInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //USB interface
            interfaceSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            //USB interface 2
            interfaceSO = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceSO);

            for(int i = 0; i < 7; i++)
            {
                //Ethernet Protocol interface
                interfaceSO = new EthernetProtocolInterfaceSOBase();
                interfaceBaseSOList.Add(interfaceSO);
            }
        }

        protected override void AddInterface()
        {
            // A new list replaces any earlier table, so calling this again resets the table rather
            // than appending to it.
            indexTableDataList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

            for (int indexInterface = 0; indexInterface < 15; indexInterface++)
            {
                indexTableDataList.Add(new INTERFACE_INDEX_TABLE_DATA_STRUCT(true));
            }
        }

        protected override void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.WriteUInt(indexTableSize);
                // Writes 15 entries from indexTableDataList; the bodies follow in the order of
                // interfaceBaseSOList, which FillInterfaceBaseSOList fixes.
                for (int i = 0; i < 15; i++)
                {
                    bw.WriteShort(indexTableDataList[i].InterfaceNo);
                    bw.WriteShort(indexTableDataList[i].Protocol1);
                    bw.WriteByte(indexTableDataList[i].Protocol2);
                    bw.WriteByte(indexTableDataList[i].DummyArr[0]);
                    bw.WriteByte(indexTableDataList[i].DummyArr[1]);
                    bw.WriteByte(indexTableDataList[i].DummyArr[2]);
                    bw.WriteUInt(indexTableDataList[i].InterfaceSettingDataPtr);
                    bw.WriteUInt(indexTableDataList[i].ProtocolSettingDataPtr);
                }

                int SerialInterFaceCount = interfaceBaseSOList.Count;
                for (int i = 0; i < SerialInterFaceCount; i++)
                {
                    interfaceBaseSOList[i].WriteData(bw);
                }

                int protocolDataBaseCount = protocolDataBaseSOList.Count;
                for (int i = 0; i < protocolDataBaseCount; i++)
                {
                    protocolDataBaseSOList[i].WriteData(bw);
                }
            }
        }

        protected override void ReadIndexTableDataList(BinaryReaderEx binaryReader)
        {
            // The count of 15 must match the entries WriteData writes and the 15 entries
            // CalculateIndexTableSize counts.
            for (int indexInterface = 0; indexInterface < 15; indexInterface++)
            {
                //Reads the Data into a structure
                ReadIndexTableData(ref binaryReader, indexInterface);
            }
        }
    }
}
