/*
 * Serializes a multi-function command part that either wraps a list of sub-command objects or
 * stands alone with no commands. The header, name and comment always come first. After them, an
 * empty list means the inherited data, trigger data and dummy data; otherwise each sub-command
 * writes itself in list order. Sub-commands must be added with AddSubObjects before ReadData,
 * GetSize and link-data building, since all of them branch on the list count. Link-data building
 * and boundary updates follow the same two cases.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;


namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiFunctionCommandSOBase : PDContact2SOBase
    {
        /// <summary>
        /// Part ID stored in the header by default, and used for the part-data link entry when
        /// there are no commands.
        /// </summary>
        protected const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA = 0x6f;
        protected const int DEFAULT_COMMAND_WIDTH_AND_HEIGHT = 20;


        /// <summary>
        /// Sub-commands in serialization order; writing, reading and sizing skip null entries.
        /// </summary>
        protected List<PartSerializationObjectBase> partsDataSOContainer;

        /// <summary>
        /// Eight bytes of header (1+1+2+2+2), followed in the stream by the name and comment.
        /// </summary>
        public struct MULTIFUNCTION_COMMAND_DATA_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short dataNumber;
            public short currentMode;
            public short dummy2;

            public MULTIFUNCTION_COMMAND_DATA_STRUCT(bool dummy)
            {
                // Left at zero here, unlike the other parts; GetSize and the link pointer offset
                // use whatever value ReadData loads.
                headerSize = 0;
                partID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA;
                dataNumber = 0;
                currentMode = 0;
                dummy2 = 0;
            }
        }

        public MULTIFUNCTION_COMMAND_DATA_STRUCT multiFunctionCommandDataStruct;

        /// <summary>
        /// Returns zero when the list is null; the constructor always creates it.
        /// </summary>
        public int GetSubCommandCount()
        {
            if (partsDataSOContainer != null)
            {
                return partsDataSOContainer.Count;
            }
            else
            {
                return 0;
            }
        }

        public MultiFunctionCommandSOBase()
        {
            m_sPartsName = String.Empty;
            m_sComment = String.Empty;

            multiFunctionCommandDataStruct = new MULTIFUNCTION_COMMAND_DATA_STRUCT(true);
            partsDataSOContainer = new List<PartSerializationObjectBase>();
        }
        public override void WriteData(BinaryWriterEx bw)
        {
            //Header Data
            bw.WriteByte(multiFunctionCommandDataStruct.headerSize);
            bw.WriteByte(multiFunctionCommandDataStruct.partID);
            
            bw.WriteShort(multiFunctionCommandDataStruct.dataNumber);
            bw.WriteShort(multiFunctionCommandDataStruct.currentMode);
            bw.WriteShort(multiFunctionCommandDataStruct.dummy2);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            // With no sub-commands, the part writes its own inherited data, trigger and dummy
            // data. With sub-commands this block is skipped and the children supply the body.
            if (partsDataSOContainer.Count == 0)
            {
                base.WriteData(bw);

                // Total Control Signal
                WriteTriggerData(ref bw);
                SetDummyDataForMulti(ref bw);
            }

            for (int index = 0; index < partsDataSOContainer.Count; index++)
            {
                if (partsDataSOContainer[index] != null)
                    partsDataSOContainer[index].WriteData(bw);
            }
        }

        public override void ReadData(BinaryReaderEx br)
        {
            ReadHeaderRange(br);

            // The list must already hold sub-command objects that match the stream, since their
            // number and types decide what is read here.
            if (partsDataSOContainer.Count == 0)
            {
                base.ReadData(br);
                ReadTriggerData(ref br);
                GetDummyDataForMulti(ref br);
            }

            for (int index = 0; index < partsDataSOContainer.Count; index++)
            {
                if (partsDataSOContainer[index] != null)
                {
                    partsDataSOContainer[index].ReadData(br);
                    // Any word-write sub-command in advance mode sets currentMode to 1. It is
                    // never reset to 0 here, so a mode of 1 read from the header also stays.
                    if (partsDataSOContainer[index] is WordWriteCommandSOBase)
                    {
                        if ((partsDataSOContainer[index] as WordWriteCommandSOBase).IsAdvanceMode == true)
                            multiFunctionCommandDataStruct.currentMode = 1;
                    }
                }
            }
        }

        protected virtual void ReadHeaderRange(BinaryReaderEx br)
        {
            multiFunctionCommandDataStruct.headerSize = br.ReadByte();
            multiFunctionCommandDataStruct.partID = br.ReadByte();
            multiFunctionCommandDataStruct.dataNumber = br.ReadShort();
            multiFunctionCommandDataStruct.currentMode = br.ReadShort();
            multiFunctionCommandDataStruct.dummy2 = br.ReadShort();

            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
           
        }

        public override UInt32 GetSize()
        {
            // Starts from the stored header size rather than Marshal.SizeOf; for example,
            // headerSize 40 with two children of 60 and 80 bytes gives 180.
            UInt32 size = (UInt32)multiFunctionCommandDataStruct.headerSize;
            if (partsDataSOContainer.Count == 0)
            {
                // No-command case: the base header struct, the trigger object and a fixed 16,
                // paired with the three calls in WriteData's empty branch.
                size += (UInt32)(Marshal.SizeOf(baseHeaderRangeStruct) +
                        GetTriggerObjectSize() + //Trigger Object
                        16);
            }

            int subObjectSize = 0;
            for (int index = 0; index < partsDataSOContainer.Count; index++)
            {
                if (partsDataSOContainer[index] != null)
                {
                    subObjectSize += (int)partsDataSOContainer[index].GetSize();
                }
            }


            size += (UInt32)subObjectSize;

            return size;
        }

        public virtual void AddSubObjects(PartSerializationObjectBase serializationObject)
        {
            partsDataSOContainer.Add(serializationObject);
        }

        public override string GetEntityType()
        {
            return "MULTICOMMAND";
        }

        /// <summary>
        /// Fills link entries starting at currentIndex and leaves currentIndex just past the last
        /// one used. For example, with partsDataPtr 1000, headerSize 40 and children of 60 bytes,
        /// the first child points at 1040 and the second at 1100.
        /// </summary>
        public virtual void SetPartsLinkDataForMultiFunction(List<PartsLinkDataSOBase> partsLinkDataSOContainer, ref int currentIndex, UInt32 partsDataPtr)
        {
            int mulitiFunctionActualHeader = multiFunctionCommandDataStruct.headerSize;

            if (partsDataSOContainer.Count == 0)
            {
                // Takes one entry for the stand-alone part; SetCommandsLinkData below then adds
                // nothing, because the list is empty.
                SetNoCommandLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
            }

            partsDataPtr += (UInt32)mulitiFunctionActualHeader;
            SetCommandsLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
        }

        private void SetNoCommandLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, UInt32 partsDataPtr)
        {
            // Each link struct is taken as a local, edited and assigned back to the property so
            // that the change is kept.
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkData1 = partsLinkData[currentIndex].PartsLinkData1Struct;
            partsLinkData1.LinkType = (int)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_BODY;
            partsLinkData1.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkData1.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData1.DisplayPointY = (short)m_ptLeftTop.Y;
            // The body entry points at the part data, while the part-data entry below gets pointer
            // 0.
            partsLinkData1.PartDataPointer = partsDataPtr;
            partsLinkData[currentIndex].PartsLinkData1Struct = partsLinkData1;

            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkData2 = partsLinkData[currentIndex].PartsLinkData2Struct;
            partsLinkData2.LinkType = (byte)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_PART_DATA;
            partsLinkData2.PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA;
            partsLinkData2.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkData2.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData2.DisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData2.PartDataPointer = 0;
            partsLinkData[currentIndex].PartsLinkData2Struct = partsLinkData2;

            currentIndex++;
        }

        /// <summary>
        /// Entries are used only for children that are PartObjectSOBase; other children take
        /// neither an index nor pointer space here.
        /// </summary>
        private void SetCommandsLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            int count = partsDataSOContainer.Count;

            for (int index = 0; index < count; index++)
            {
                PartObjectSOBase command = partsDataSOContainer[index] as PartObjectSOBase;

                if (command != null)
                {
                    PartsLinkDataSOBase partsLink = partsLinkData[currentIndex];
                    command.SetPartsLinkData(ref partsLink, partsDataPtr);
                    currentIndex++;
                    partsDataPtr += command.GetSize();
                }
            }
        }

        public override void UpdateComponentBoundary()
        {
            // With no commands, the boundary is a 20-by-20 square from the top-left, for example
            // (100,50) to (120,70). Otherwise the first sub-command's boundary is refreshed and
            // copied.
            if (partsDataSOContainer.Count == 0)
            {
                componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
                componentBoundary.EndPoint = new Point(m_ptLeftTop.X + DEFAULT_COMMAND_WIDTH_AND_HEIGHT, m_ptLeftTop.Y + DEFAULT_COMMAND_WIDTH_AND_HEIGHT);
                return;
            }

            partsDataSOContainer[0].UpdateComponentBoundary();
            componentBoundary = partsDataSOContainer[0].ComponentBoundary;
        }
    }
}
