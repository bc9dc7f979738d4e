/*
 * Adds a WiFi interface for Linux-series units: on those units the interface list gets WiFi after
 * Ethernet, making 16 interfaces and 16 index table entries, while other units keep the base class
 * list, table and 15-entry read. FillInterfaceBaseSOList, AddInterface and ReadIndexTableDataList
 * each check the series separately, so they agree only if the current OI type stays the same
 * between calls. WriteData and CalculateIndexTableSize use 16 entries whatever the series.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV3.Common.HelperClasses;
using System.IO.Ports;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{ 
    public class CommInterfaceDataFileSOBaseV0201 : WindOINV4.NV4Converter.V0115.Core.CommInterfaceDataFileSOBaseV0115
    {
        protected CommInterfaceDataFileSOBaseV0201 commInterfaceDataBase0201 = null;
        protected List<InterfaceBaseSOBase> newInterfaceBaseListV0201 = new List<InterfaceBaseSOBase>();
        protected List<INTERFACE_INDEX_TABLE_DATA_STRUCT> newInterfaceTableListV0201 = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

        public CommInterfaceDataFileSOBaseV0201(string projectName) : base(projectName) 
        { 
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// Non-Linux units return right after the base list is filled, so none of the interfaces
        /// below are added for them.
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                base.FillInterfaceBaseSOList();
                return;
            }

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

            //WIFI interface
            interfaceSO = new WifiInterfaceSOBase();
            // WiFi sits at position 5, after Ethernet, which moves Parallel, both USB interfaces
            // and the Ethernet protocol interfaces one place later than in the 15-interface
            // layout.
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

            for (int i = 0; i < 7; i++)
            {
                //Ethernet Protocol interface
                interfaceSO = new EthernetProtocolInterfaceSOBase();
                interfaceBaseSOList.Add(interfaceSO);
            }
        }

        protected override void AddInterface()
        {
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                base.AddInterface();
                return;
            }

            // Sixteen default entries, one for each interface FillInterfaceBaseSOList adds for
            // Linux units.
            indexTableDataList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

            for (int indexInterface = 0; indexInterface < 16; indexInterface++)
            {
                indexTableDataList.Add(new INTERFACE_INDEX_TABLE_DATA_STRUCT(true));
            }
        }

        protected override void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.WriteUInt(indexTableSize);
                // The entry fields are written in the same order as in the 15-entry layout, only
                // with 16 entries, so indexTableDataList must hold at least 16.
                for (int i = 0; i < 16; i++)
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
            // The number of entries read depends on the series: 15 for non-Linux units and 16 for
            // Linux units, matching the table AddInterface prepares for each.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                for (int indexInterface = 0; indexInterface < 15; indexInterface++)
                {
                    //Reads the Data into a structure
                    ReadIndexTableData(ref binaryReader, indexInterface);
                }
            }
            else
            {
                for (int indexInterface = 0; indexInterface < 16; indexInterface++)
                {
                    //Reads the Data into a structure
                    ReadIndexTableData(ref binaryReader, indexInterface);
                }
            }
        }

        protected override void CalculateIndexTableSize()
        {
            // Four bytes for the size field plus 16 entries; if each entry is 16 bytes, as its
            // written field types suggest, the total is 260.
            indexTableSize = 4;
            INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceTableData = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            indexTableSize += (uint)((Marshal.SizeOf(interfaceTableData.InterfaceNo) +
                Marshal.SizeOf(interfaceTableData.Protocol1) +
                Marshal.SizeOf(interfaceTableData.Protocol2) +
                Marshal.SizeOf(interfaceTableData.DummyArr[0]) * 3 +
                Marshal.SizeOf(interfaceTableData.InterfaceSettingDataPtr) +
                Marshal.SizeOf(interfaceTableData.ProtocolSettingDataPtr)) * 16);
        }
    }
}
