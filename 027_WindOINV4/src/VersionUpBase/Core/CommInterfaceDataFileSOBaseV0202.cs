/*
 * Uses the 16-interface layout with WiFi for every unit type, with no Linux-series check, and puts
 * EthernetInterfaceSOBaseV0202 in the Ethernet slot. Writing and the index table size come from
 * CommInterfaceDataFileSOBaseV0201, which already uses 16 entries, so the interface list, the
 * table and the read count here all stay at 16.
 */
using System.Collections.Generic;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV3.Common.HelperClasses;
using System.IO.Ports;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class CommInterfaceDataFileSOBaseV0202 : CommInterfaceDataFileSOBaseV0201
    {
        public CommInterfaceDataFileSOBaseV0202(string projectName) : base(projectName) 
        { 
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// Builds the list for every unit; the slot order (three serial, OI-Link, Ethernet, WiFi,
        /// Parallel, two USB, seven Ethernet protocol) must stay in line with the 16 table entries.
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
            interfaceSO = new EthernetInterfaceSOBaseV0202();
            interfaceBaseSOList.Add(interfaceSO);

            //WIFI interface
            interfaceSO = new WifiInterfaceSOBase();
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

        /// <summary>
        /// Unlike the override in CommInterfaceDataFileSOBaseV0201, there is no base call for
        /// non-Linux units, so 16 default entries are always prepared.
        /// </summary>
        protected override void AddInterface()
        {
            indexTableDataList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

            for (int indexInterface = 0; indexInterface < 16; indexInterface++)
            {
                indexTableDataList.Add(new INTERFACE_INDEX_TABLE_DATA_STRUCT(true));
            }
        }
        protected override void ReadIndexTableDataList(BinaryReaderEx binaryReader)
        {
            // Always reads 16 entries, matching AddInterface and the 16 entries WriteData writes.
            for (int indexInterface = 0; indexInterface < 16; indexInterface++)
            {
                //Reads the Data into a structure
                ReadIndexTableData(ref binaryReader, indexInterface);
            }
        }
    }
}
