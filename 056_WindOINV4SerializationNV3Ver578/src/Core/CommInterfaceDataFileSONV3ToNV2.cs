/*
 * Converts a communication interface data file between the NV3 and NV2 layouts using a fixed index
 * table of ten entries, ten interface serializers and a protocol serializer list that starts with
 * the host communication protocol. Reading walks the index table, then the interfaces, then the
 * protocols, each in list order. WriteData emits the table size, the table, the interfaces and the
 * protocols in that same order. The table and its pointers (AddInterface, UpdateDataPointers)
 * therefore need to be filled before WriteData runs.
 */
using System;
using System.Collections.Generic;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using System.IO;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    public class CommInterfaceDataFileSONV3ToNV2 : CommInterfaceDataFileSOBase
    {
        /// <summary>
        /// The project configuration is loaded here so that ReadProtocolData can later hand it to
        /// the host communication protocol serializer.
        /// </summary>
        public CommInterfaceDataFileSONV3ToNV2(string projectName)
            : base(projectName)
        {
            this.GetProjectConfigRangeStruct();
        }

        /// <summary>
        /// Reads the configure range through a new ProjectSONV3ToNV2 instance and keeps it in
        /// projectConfigRangeStruct; being virtual, a subclass can supply it differently.
        /// </summary>
        protected virtual void GetProjectConfigRangeStruct()
        {
            ProjectSONV3ToNV2 project = new ProjectSONV3ToNV2();
            this.projectConfigRangeStruct = project.ReadProjectConfigureRange();
        }

        /// <summary>
        /// Add interfaces to interface table
        /// </summary>
        protected override void AddInterface()
        {
            // The list is replaced rather than appended to, so repeated calls still leave exactly
            // ten entries, the count every loop below assumes.
            this.indexTableDataList = new List<INTERFACE_INDEX_TABLE_DATA_STRUCT>();

            for (int iIndex = 0; iIndex < 10; iIndex++)
            {
                this.indexTableDataList.Add(new INTERFACE_INDEX_TABLE_DATA_STRUCT(true));
            }
        }

        /// <summary>
        /// Fill the protocol objects to list
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase protocolDataBase = null;

            // The host communication protocol is kept in its own field and also placed first in
            // the list, which fixes its position in the file; user protocols are appended last by
            // FillUserProtocolSOList.
            this.hostCom1ProtocolDataSOBase = new WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom1ProtocolDataSONV3ToNV2();
            this.protocolDataBaseSOList.Add((ProtocolDataBaseSOBase)this.hostCom1ProtocolDataSOBase);

            protocolDataBase = new OILinkProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataBase);

            protocolDataBase = new PrinterProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataBase);

            protocolDataBase = new ExtendHostCommProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataBase);

            this.FillUserProtocolSOList();
        }

        /// <summary>
        /// Fill the interface objects to list
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            InterfaceBaseSOBase interfaceBaseSO = null;

            // The order of additions is the order on file; the two USB entries and three Ethernet
            // protocol entries bring the total to ten, matching the fixed loops in
            // ReadInterfaceData and the index table.
            interfaceBaseSO = new Serial1InterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new Serial2InterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new OILinkInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new EthernetInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new ParallelInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new USBInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            interfaceBaseSO = new USBInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceBaseSO);

            for (int j = 0; j < 3; ++j)
            {
                interfaceBaseSO = new EthernetProtocolInterfaceSOBase();
                this.interfaceBaseSOList.Add(interfaceBaseSO);
            }
        }

        /// <summary>
        /// Read Index Table Data List
        /// </summary>
        protected override void ReadIndexTableDataList(BinaryReaderEx binaryReader)
        {
            for (int iIndex = 0; iIndex < 10; ++iIndex)
            {
                this.ReadIndexTableData(ref binaryReader, iIndex);
            }
        }

        /// <summary>
        /// Read InterfaceData
        /// </summary>
        protected override void ReadInterfaceData(BinaryReaderEx binaryReader)
        {
            // Only the first ten list entries are read; a list shorter than ten throws
            // ArgumentOutOfRangeException.
            for (int iIndex = 0; iIndex < 10; ++iIndex)
            {
                this.interfaceBaseSOList[iIndex].ReadData(binaryReader);
            }

        }

        /// <summary>
        /// Read protocol data
        /// </summary>
        protected override void ReadProtocolData(BinaryReaderEx binaryReader)
        {
            // The host communication serializer receives the project name and configuration before
            // its ReadData; every other protocol is read directly, in the same list order
            // WriteData uses.
            for (var i = 0; i < this.protocolDataBaseSOList.Count; i++)
            {
                //Added the following if() to send protocol1 value to the readData function to know host com type as part of 
                //configuration file conversion from NV3 to NV2
                if (this.protocolDataBaseSOList[i] is WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom1ProtocolDataSONV3ToNV2)
                {
                    ((this.protocolDataBaseSOList[i] as WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom1ProtocolDataSONV3ToNV2)).SetVersionUpInfo(projectName, projectConfigRangeStruct);
                    this.protocolDataBaseSOList[i].ReadData(binaryReader);
                }
                else
                    this.protocolDataBaseSOList[i].ReadData(binaryReader);
            }
        }

        protected override void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                // The leading uint holds the index table size; each entry then takes 16 bytes: two
                // shorts, one byte, three padding bytes and two uint pointers.
                bw.WriteUInt(this.indexTableSize);

                int interfaceCount = 0;
                int protocolCount = 0;

                for (int iIndex = 0; iIndex < 10; ++iIndex)
                {
                    bw.WriteShort(this.indexTableDataList[iIndex].InterfaceNo);
                    bw.WriteShort(this.indexTableDataList[iIndex].Protocol1);
                    bw.WriteByte(this.indexTableDataList[iIndex].Protocol2);
                    bw.WriteByte(this.indexTableDataList[iIndex].DummyArr[0]);
                    bw.WriteByte(this.indexTableDataList[iIndex].DummyArr[1]);
                    bw.WriteByte(this.indexTableDataList[iIndex].DummyArr[2]);
                    bw.WriteUInt(this.indexTableDataList[iIndex].InterfaceSettingDataPtr);
                    bw.WriteUInt(this.indexTableDataList[iIndex].ProtocolSettingDataPtr);
                }

                interfaceCount = this.interfaceBaseSOList.Count;
                for (int i = 0; i < interfaceCount; ++i)
                {
                    this.interfaceBaseSOList[i].WriteData(bw);
                }

                protocolCount = this.protocolDataBaseSOList.Count;
                for (int i = 0; i < protocolCount; ++i)
                {
                    this.protocolDataBaseSOList[i].WriteData(bw);
                }
            }
        }

        protected override void UpdateDataPointers()
        {
            InterfaceBaseSOBase interfaceBaseSO = null;

            int count = this.interfaceBaseSOList.Count;

            // First pass: interfaceDataPtr becomes the summed size of all interface objects.
            this.CalculateIndexTableSize();

            this.interfaceDataPtr = 0;
            for (int i = 0; i < count; i++)
            {
                interfaceBaseSO = this.interfaceBaseSOList[i];
                this.interfaceDataPtr += interfaceBaseSO.GetObjectSize();
            }

            uint protocolDataPtr = 0;
            // Second pass: each table entry gets a protocol pointer from a running offset that
            // starts at 0 and grows by that interface object's size. For example, sizes 8 and 12
            // give offsets 0, 8 and 20.
            for (int i = 0; i < count; i++)
            {
                interfaceBaseSO = this.interfaceBaseSOList[i];

                this.SetProtocolDataPointerToIndexTable(i, this.GetProtocol1Enum(this.indexTableDataList[i].Protocol1), protocolDataPtr);
                protocolDataPtr += interfaceBaseSO.GetObjectSize();
            }
        }

        protected override void CalculateIndexTableSize()
        {
            // The 4 bytes cover the leading uint size field. With field widths of 2+2+1+3+4+4 = 16
            // bytes per entry, the total is 4 + 16 × 10 = 164.
            this.indexTableSize = 4U;
               //align with NV2 file-format
            INTERFACE_INDEX_TABLE_DATA_STRUCT indexTable = new INTERFACE_INDEX_TABLE_DATA_STRUCT(true);
            this.indexTableSize += (uint)(Marshal.SizeOf(indexTable.InterfaceNo) +                                    //one data
                                        Marshal.SizeOf(indexTable.Protocol1) +                                    //one data
                                        Marshal.SizeOf(indexTable.Protocol2) +                                    //one data
                                        Marshal.SizeOf(indexTable.DummyArr[0]) * 3 +                              //one array--3 data
                                        Marshal.SizeOf(indexTable.InterfaceSettingDataPtr) +                      //one data
                                        Marshal.SizeOf(indexTable.ProtocolSettingDataPtr)) * 10;                  //one data -- multiply for 10 fixed times                       
        }
    }
}
