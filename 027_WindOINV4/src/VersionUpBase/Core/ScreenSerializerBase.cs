/*
 * Converts one screen file in place: VersionUp reads the whole file into serialization objects,
 * lets a derived class recalculate offsets, then truncates the file and writes the objects back,
 * deleting the file when any step fails. ReadData, WriteData and ReCalculateDataPoints are empty
 * here, so a derived class chooses which sections to read and write, and in what order, from the
 * Read* and Write* helpers. Parts-link records must be read before parts data, because
 * ReadPartsLinkData fills partsDataSOContainer with the part objects that ReadPartsData then fills
 * in and nests into groups and multi-function objects. The Get*Size helpers and SetPartsLinkData
 * work on the loaded objects to give section sizes and part offsets for writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class ScreenSerializerBase
    {
        /// <summary>
        /// Top-level drawing entities in file order; groups hold their own children, so only the
        /// outermost objects appear here.
        /// </summary>
        protected List<IScreenEntitySerializerBase> vectorDataSOList;
        /// <summary>
        /// Part objects created from parts-link records, in link order; ReadPartsData consumes this
        /// list, removing entries once they are moved into groups or multi-function objects.
        /// </summary>
        protected List<PartSerializationObjectBase> partsDataSOContainer = new List<PartSerializationObjectBase>();
        /// <summary>
        /// Top-level part objects in the order ReadPartsData met them, which is also the order
        /// WritePartsData writes them.
        /// </summary>
        protected List<PartSerializationObjectBase> partsDataSOList;
        /// <summary>
        /// Every parts-link record read, including those whose part ID produced no part object.
        /// </summary>
        protected List<PartsLinkDataSOBase> partsLinkDataSOContainer;
        protected string screenSavePath;
        /// <summary>
        /// Holds the value read after the drawing data; it starts at uint.MaxValue, so
        /// WriteDrawData still writes that value when ReadDrawData never ran.
        /// </summary>
        protected uint drawDataTerminate = uint.MaxValue;
        /// <summary>
        /// Like drawDataTerminate, these hold section terminators: partsLinkDataTerminate comes
        /// from ReadPartsLinkData and readTableTerminate from ReadReadTableSO, and both are written
        /// back unchanged.
        /// </summary>
        protected uint partsLinkDataTerminate;
        protected uint readTableTerminate;
        protected DummyData2Struct dummyDataStruct = new DummyData2Struct(false);
        protected ScriptTableSOBase scriptTableSO;
        protected ReadTableSOBase readTableSO;

        public ScreenSerializerBase(string filePath)
        {
            screenSavePath = filePath;
            scriptTableSO = new ScriptTableSOBase();
            readTableSO = new ReadTableSOBase();
            vectorDataSOList = new List<IScreenEntitySerializerBase>();
            partsDataSOList = new List<PartSerializationObjectBase>();
            partsLinkDataSOContainer = new List<PartsLinkDataSOBase>();
        }

        /// <summary>
        /// Returns false without touching anything when the file does not exist. The file is read
        /// fully and closed before it is reopened with FileMode.Truncate, because truncating first
        /// would discard the data still to be read.
        /// </summary>
        public virtual bool VersionUp()
        {
            bool result = false;
            try
            {
                if (File.Exists(screenSavePath))
                {
                    using (FileStream fs = new FileStream(screenSavePath, FileMode.Open, FileAccess.Read))
                    {
                        ReadData(fs);
                    }

                    ReCalculateDataPoints();

                    using (FileStream fs = new FileStream(screenSavePath, FileMode.Truncate, FileAccess.ReadWrite))
                    {
                        WriteData(fs);
                    }

                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, recalculating or writing is logged and leaves result
                // false.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            // After a failure the screen file is deleted, including one already truncated and
            // partly written, so no half-converted file remains.
            if (!result && File.Exists(screenSavePath))
            {
                File.Delete(screenSavePath);
            }

            return result;
        }

        public virtual void ReadData(FileStream fileStream)
        {
        }

        /// <summary>
        /// Reads drawing records from drawDataPtr until the next four bytes read as 0xffffffff. The
        /// control byte is read and the stream sought back, so every reader starts at the record's
        /// first byte, control code included.
        /// </summary>
        protected virtual void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);
            while (0xffffffff != br.PeekUInt())
            {
                byte drawDataContrlCode;
                int curPos = (int)br.BaseStream.Position;
                drawDataContrlCode = br.ReadByte();
                br.Seek(curPos);
                switch (drawDataContrlCode)
                {
                    // A group also reads its children and moves curPos past them, so the stream is
                    // sought there before the next record.
                    case (byte)eScreenDataType.DRAWOBJECT:
                        vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref curPos));
                        br.Seek(curPos);
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        vectorDataSOList.Add(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        vectorDataSOList.Add(ReadDrawTextData(br));
                        break;
                    // Any other control code is a plain vector shape whose serializer is chosen
                    // from its type ID and fill type.
                    default:
                        ReadVectorData(br);
                        break;
                }
            }

            // The loop only ends on 0xffffffff, so after a complete read this terminator, and with
            // it drawDataTerminate, is always that value.
            drawDataTerminate = br.ReadUInt();
        }

        /// <summary>
        /// Reads a drawing group whose header starts at currentPosition, then as many child records
        /// as its sub-key-button count, leaving currentPosition after the last child. GetSize
        /// covers only the header, so children begin right after it: a 12-byte header at 500 puts
        /// the first child at 512, and each later child starts where the stream stopped after the
        /// one before.
        /// </summary>
        protected virtual IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase drawObjectGroupDataSO = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectGroupDataSO.ReadData(br);

            int noOfSubKeyButtons = drawObjectGroupDataSO.GetSubKeyButtonCount();
            currentPosition += (int)drawObjectGroupDataSO.GetSize();

            for (int j = 0; j < noOfSubKeyButtons; j++)
            {
                br.Seek(currentPosition);
                byte ctrlCode = br.ReadByte();
                switch (ctrlCode)
                {
                    // Nested groups are read recursively, sharing the same ref position.
                    case (byte)eScreenDataType.DRAWOBJECT:
                        drawObjectGroupDataSO.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                        break;
                    // Each child is read from its first byte, so the stream is sought back over
                    // the control byte just read.
                    case (byte)eScreenDataType.DRAWPICTURE:
                        br.Seek(currentPosition);
                        drawObjectGroupDataSO.AddSubObjects(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        br.Seek(currentPosition);
                        drawObjectGroupDataSO.AddSubObjects(ReadDrawTextData(br));
                        break;
                    default:
                        br.Seek(currentPosition);
                        CreateOtherDrawObjectSO(br, drawObjectGroupDataSO);
                        break;
                }

                // Resyncing from the stream covers children whose readers advanced the stream but
                // not currentPosition.
                currentPosition = (int)br.BaseStream.Position;
            }

            return drawObjectGroupDataSO;
        }

        protected virtual DrawPictureSerializerBase ReadDrawPictureData(BinaryReaderEx br)
        {
            DrawPictureSerializerBase drawPictureDataSO = SerializationManagerBase.Default.GetSinglePictureSO();
            drawPictureDataSO.ReadData(br);

            return drawPictureDataSO;
        }

        protected virtual TextSOBase ReadDrawTextData(BinaryReaderEx br)
        {
            TextSOBase drawTextDataSO = SerializationManagerBase.Default.GetSingleTextSO();
            drawTextDataSO.ReadData(br);

            return drawTextDataSO;
        }

        /// <summary>
        /// Picks a serializer from the bytes PeekByte returns for 1 and for the single vector-data
        /// size (type ID and fill type), attaches it to the group, then reads it from the record
        /// start the caller sought to.
        /// </summary>
        protected virtual void CreateOtherDrawObjectSO(BinaryReaderEx br, DrawObjectGroupSOBase drawObjectGroupSO)
        {
            byte drawObjectTypeID = br.PeekByte(1);
            byte drawObjectFillType = br.PeekByte((uint)SerializationManagerBase.Default.GetSingleVectorDataSize());
            IScreenEntitySerializerBase serializer = SerializationManagerBase.Default.GetSerializerForDrawObject(drawObjectTypeID, drawObjectFillType);
            drawObjectGroupSO.AddSubObjects(serializer);
            serializer.ReadData(br);
        }

        /// <summary>
        /// Same lookup as CreateOtherDrawObjectSO, but the shape is read first and then added to
        /// the top-level list.
        /// </summary>
        protected virtual void ReadVectorData(BinaryReaderEx br)
        {
            byte drawObjectTypeID = br.PeekByte(1);
            byte drawObjectFillType = br.PeekByte((uint)SerializationManagerBase.Default.GetSingleVectorDataSize());
            IScreenEntitySerializerBase serializer = SerializationManagerBase.Default.GetSerializerForDrawObject(drawObjectTypeID, drawObjectFillType);
            serializer.ReadData(br);
            vectorDataSOList.Add(serializer);
        }

        /// <summary>
        /// Reads fixed-size parts-link records lying between partsLinkDataOffset and
        /// readTableOffset. The record count is the byte span divided by the record size with any
        /// remainder dropped: a span of 84 bytes with 16-byte records gives 5.
        /// </summary>
        protected virtual void ReadPartsLinkData(uint partsLinkDataOffset, uint readTableOffset, BinaryReaderEx br, WindOINV3.CDC.eScreenType screenType)
        {
            int partsLinkDataSize;

            PartsLinkDataSOBase tempPartsLinkDataSO = new PartsLinkDataSOBase();
            partsLinkDataSize = (int)(readTableOffset - partsLinkDataOffset) / tempPartsLinkDataSO.GetSize();

            br.Seek((int)partsLinkDataOffset);
            PartSerializationObjectBase partSO;
            for (int i = 0; i < partsLinkDataSize; i++)
            {
                // Keeping the record start lets the next record be sought at start plus record
                // size, whatever CreateSOFromPartsLinkData reads from br.
                int partsLinkPosition = (int)br.BaseStream.Position;
                tempPartsLinkDataSO = new PartsLinkDataSOBase();
                tempPartsLinkDataSO.Read(br);
                // Every record is kept for writing back, even when no part object comes from it.
                partsLinkDataSOContainer.Add(tempPartsLinkDataSO);

                partSO = CreateSOFromPartsLinkData(tempPartsLinkDataSO, br);

                // Only records that yield a part object add an entry, so partsDataSOContainer can
                // be shorter than the link list.
                if (partSO != null)
                {
                    partSO.SetData(tempPartsLinkDataSO);
                    partsDataSOContainer.Add(partSO);
                }

                br.Seek(partsLinkPosition + tempPartsLinkDataSO.GetSize());
            }

            // The terminator after the last record is kept for WritePartsLinkData.
            partsLinkDataTerminate = br.ReadUInt();

        }

        /// <summary>
        /// Only CONTACT and BUTTON part IDs give a part object; every other ID returns null.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateSOFromPartsLinkData(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partsSO = null;

            switch (partsLinkData.PartsLinkData1Struct.PartID)
            {
                case (byte)ePartType.CONTACT:
                    partsSO = SerializationManagerBase.Default.CreateSOForContactType(partsLinkData, br);
                    break;
                case (byte)ePartType.BUTTON:
                    partsSO = SerializationManagerBase.Default.CreateSOForButtonType(partsLinkData, br);
                    break;

            }
            return partsSO;
        }

        /// <summary>
        /// Reads the parts data from partsDataPtr, matching records to partsDataSOContainer entries
        /// in order. The loop bound is re-read on each pass because groups and multi-function
        /// objects insert and remove entries. The byte at offset 1 of each record decides how it is
        /// read.
        /// </summary>
        protected virtual void ReadPartsData(uint partsDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)partsDataPtr);
            byte groupPartIDUnit;
            Int32 currentPosition;

            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                currentPosition = (int)br.BaseStream.Position;
                // Only the second byte is needed to choose the case; each branch seeks back to
                // currentPosition before reading the record itself.
                br.Seek(currentPosition + 1);
                groupPartIDUnit = br.ReadByte();

                switch (groupPartIDUnit)
                {
                    // A group has no entry of its own, but its children are removed from index i
                    // as they are read, so i-- keeps the loop on the next unread entry: with
                    // entries A, B, C and a group holding A and B, C is left at index i.
                    case (byte)ePartType.GROUP:
                        partsDataSOList.Add(CreateGroupSO(ref i, br, ref currentPosition));
                        br.Seek(currentPosition);
                        i--;
                        break;



                    // Code 110 goes to CreateMultiFunctionButtonSO, which leaves the
                    // multi-function object at index i with its buttons removed behind it, so i
                    // moves on normally; 111 does the same for commands.
                    case 110:
                        partsDataSOList.Add(CreateMultiFunctionButtonSO(ref i, br, ref currentPosition));
                        break;
                    case 111:
                        partsDataSOList.Add(CreateMultiFunctionCommandSO(ref i, br, ref currentPosition));
                        break;
                    // A plain part fills the container entry at the same index, so the i-th plain
                    // record belongs to the i-th remaining entry.
                    default:
                        br.Seek(currentPosition);
                        partsDataSOContainer[i].ReadData(br);
                        partsDataSOList.Add(partsDataSOContainer[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a part group at currentPosition and attaches its children. Each child is taken
        /// from partsDataSOContainer[partIndex] and then removed there, so the next child's entry
        /// moves into the same index and partIndex never needs to advance.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateGroupSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            GroupSOBase groupSO = SerializationManagerBase.Default.GetSinglePartObjectGroupSO();
            br.Seek(currentPosition);
            groupSO.ReadData(br);

            int noOfSubKeyButtons = groupSO.GetSubKeyButtonCount();
            currentPosition += (int)groupSO.GetSize();

            for (int j = 0; j < noOfSubKeyButtons; j++)
            {
                // As in ReadPartsData, the second byte of the child record selects how it is read.
                br.Seek(currentPosition + 1);
                byte ctrlCode = br.ReadByte();
                switch (ctrlCode)
                {
                    case (byte)ePartType.GROUP:
                        groupSO.AddSubObjects(CreateGroupSO(ref partIndex, br, ref currentPosition));
                        currentPosition = (int)br.BaseStream.Position;
                        break;

                    case 110:
                        groupSO.AddSubObjects(CreateMultiFunctionButtonSO(ref partIndex, br, ref currentPosition));
                        // The multi-function object was left at partIndex; removing it makes it
                        // belong only to this group.
                        partsDataSOContainer.RemoveAt(partIndex);
                        currentPosition = (int)br.BaseStream.Position;
                        break;
                    case 111:
                        groupSO.AddSubObjects(CreateMultiFunctionCommandSO(ref partIndex, br, ref currentPosition));
                        partsDataSOContainer.RemoveAt(partIndex);
                        currentPosition = (int)br.BaseStream.Position;
                        break;
                    default:
                        br.Seek(currentPosition);
                        // The entry is added to the group and removed from the container before
                        // its data is read, so partSO keeps hold of it.
                        PartSerializationObjectBase partSO = partsDataSOContainer[partIndex];
                        groupSO.AddSubObjects(partsDataSOContainer[partIndex]);
                        partsDataSOContainer.RemoveAt(partIndex);
                        partSO.ReadData(br);
                        currentPosition = (int)br.BaseStream.Position;
                        break;
                }
            }

            // currentPosition ends where the stream stopped, so the caller can seek past the whole
            // group.
            currentPosition = (int)br.BaseStream.Position;

            return groupSO;
        }


        /// <summary>
        /// Called with the stream just past the record's second byte, so the first short read is
        /// the button count. With a count of zero the entry already at partIndex is reused;
        /// otherwise a new object is inserted there and the count entries after it become its
        /// buttons. Entries A, B, C, D at index 0 with a count of 2 give M, C, D, with A and B
        /// inside M and partIndex back on M.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOBase multiButtonSO;
            short noOfButtons;

            noOfButtons = br.ReadShort();
            if (noOfButtons == 0)
            {
                multiButtonSO = partsDataSOContainer[partIndex] as MultiFunctionButtonSOBase;
            }
            else
            {
                multiButtonSO = SerializationManagerBase.Default.GetSingleMultiButtonSO();
                partsDataSOContainer.Insert(partIndex, multiButtonSO);
            }

            partIndex++;
            for (int j = 0; j < noOfButtons; j++)
            {
                multiButtonSO.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }

            // The object's own data is read from the record's first byte once its buttons are
            // attached.
            br.Seek(currentPosition);
            multiButtonSO.ReadData(br);

            // partIndex is moved back so it points at the multi-function object again.
            partIndex--;

            return multiButtonSO;
        }

        /// <summary>
        /// Same steps as CreateMultiFunctionButtonSO, with the short taken as the command count and
        /// commands moved into the object.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateMultiFunctionCommandSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionCommandSOBase multiCommandSO;
            short noOfCommands;

            noOfCommands = br.ReadShort();
            if (noOfCommands == 0)
            {
                multiCommandSO = partsDataSOContainer[partIndex] as MultiFunctionCommandSOBase;
            }
            else
            {
                multiCommandSO = SerializationManagerBase.Default.GetSingleMultiCommandSO();
                partsDataSOContainer.Insert(partIndex, multiCommandSO);
            }

            partIndex++;
            for (int j = 0; j < noOfCommands; j++)
            {
                multiCommandSO.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }


            br.Seek(currentPosition);
            multiCommandSO.ReadData(br);

            partIndex--;
            return multiCommandSO;
        }

        public void ReadScriptData(BinaryReaderEx br)
        {
            scriptTableSO.Read(br);
        }

        /// <summary>
        /// Reads a short and then a ushort, the order WriteDummyStruct writes them back in.
        /// </summary>
        protected virtual void ReadDummyStruct(BinaryReaderEx br)
        {
            dummyDataStruct.Dummy = br.ReadShort();
            dummyDataStruct.Terminate = br.ReadUShort();
        }

        protected virtual void ReadReadTableData(BinaryReaderEx br)
        {
        }

        /// <summary>
        /// Reads the read table followed by its four-byte terminator, which WriteReadTableData
        /// writes back.
        /// </summary>
        public void ReadReadTableSO(BinaryReaderEx br)
        {
            readTableSO.ReadData(br);
            readTableTerminate = br.ReadUInt();
        }


        public virtual void WriteData(FileStream fileStream)
        {
        }

        /// <summary>
        /// Writes each top-level entity in read order, then the stored terminator.
        /// </summary>
        protected virtual void WriteDrawData(BinaryWriterEx bw)
        {
            foreach (IScreenEntitySerializerBase screenEntityStructDataSO in vectorDataSOList)
            {
                screenEntityStructDataSO.WriteData(bw);
            }

            bw.WriteUInt(drawDataTerminate);
        }


        /// <summary>
        /// Unlike the other sections, no terminator is written after the parts data.
        /// </summary>
        protected virtual void WritePartsData(BinaryWriterEx bw)
        {
            foreach (PartSerializationObjectBase partObject in partsDataSOList)
            {
                partObject.WriteData(bw);
            }
        }

        protected virtual void WriteScriptData(BinaryWriterEx bw)
        {
            scriptTableSO.Write(bw);
        }

        /// <summary>
        /// Writes every link record, including those with no part object, then the terminator read
        /// earlier.
        /// </summary>
        protected virtual void WritePartsLinkData(BinaryWriterEx bw)
        {
            foreach (PartsLinkDataSOBase partsLinkData in partsLinkDataSOContainer)
            {
                partsLinkData.Write(bw);
            }

            bw.WriteUInt(partsLinkDataTerminate);
        }

        protected virtual void WriteDummyStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(dummyDataStruct.Dummy);
            bw.WriteUShort(dummyDataStruct.Terminate);
        }

        protected virtual void WriteReadTableData(BinaryWriterEx bw)
        {
            readTableSO.WriteData(bw);
            bw.WriteUInt(readTableTerminate);
        }

        protected virtual void ReCalculateDataPoints()
        {
        }

        /// <summary>
        /// Sums the sizes of all drawing entities, adding group headers and their children
        /// recursively; the terminator is not counted.
        /// </summary>
        protected virtual uint GetDrawDataSize()
        {
            uint i;
            i = 0;

            foreach (IScreenEntitySerializerBase drawObject in vectorDataSOList)
            {
                if (drawObject is DrawObjectGroupSOBase)
                {
                    i += GetDrawGroupSOSize(drawObject as DrawObjectGroupSOBase);
                }
                else
                {
                    i += drawObject.GetSize();
                }
            }

            return i;
        }

        /// <summary>
        /// A group's GetSize is its header only, so each child's size is added, recursing into
        /// nested groups.
        /// </summary>
        private uint GetDrawGroupSOSize(DrawObjectGroupSOBase groupSO)
        {
            uint size = groupSO.GetSize();
            foreach (IScreenEntitySerializerBase drawDataSO in groupSO.DrawObjectDataSOContainer)
            {
                if (drawDataSO is DrawObjectGroupSOBase)
                {
                    size += GetDrawGroupSOSize(drawDataSO as DrawObjectGroupSOBase);
                }
                else
                {
                    size += drawDataSO.GetSize();
                }
            }

            return size;
        }

        /// <summary>
        /// Same sum over the parts data, recursing through each group's PartsDataSOContainer.
        /// </summary>
        protected virtual uint GetPartsDataSize()
        {
            uint i, j;
            i = 0;

            for (j = 0; j < partsDataSOList.Count; j++)
            {
                if (partsDataSOList[(int)j] is GroupSOBase)
                {
                    i += GetGroupSOSize(partsDataSOList[(int)j] as GroupSOBase);
                }
                else
                {
                    i += partsDataSOList[(int)j].GetSize();
                }
            }

            return i;
        }

        private uint GetGroupSOSize(GroupSOBase groupSO)
        {
            uint size = groupSO.GetSize();
            foreach (IScreenEntitySerializerBase partSO in groupSO.PartsDataSOContainer)
            {
                if (partSO is GroupSOBase)
                {
                    size += GetGroupSOSize(partSO as GroupSOBase);
                }
                else
                {
                    size += partSO.GetSize();
                }
            }

            return size;
        }


        /// <summary>
        /// Every link record is counted at the first record's size: 5 records of 16 bytes give 80,
        /// an empty list gives 0. The terminator is not counted.
        /// </summary>
        public uint GetPartsLinkDataSize()
        {
            uint partsLinkSize = 0;

            if (partsLinkDataSOContainer.Count > 0)
            {
                partsLinkSize = (uint)(partsLinkDataSOContainer.Count * partsLinkDataSOContainer[0].GetSize());
            }

            return partsLinkSize;
        }

        public uint GetScriptTableSize()
        {

            return (uint)scriptTableSO.GetSize();

        }

        /// <summary>
        /// Gives each part its offset in the written parts data, walking partsDataSOList in write
        /// order from partsDataPtr while handing out parts-link records in list order.
        /// </summary>
        protected void SetPartsLinkData(uint partsDataPtr)
        {
            int partsLinkDataContainerIndex = 0;
            for (int i = 0; i < partsDataSOList.Count; i++)
            {
                SetPartsLinkData(partsDataSOList[i], ref partsLinkDataContainerIndex, ref partsDataPtr);
            }
        }

        /// <summary>
        /// Advances partsDataPtr by each object's size and partsLinkIndex by one for each plain
        /// part. From 1000, a group with an 8-byte header and two 20-byte parts uses no link record
        /// itself, gives the parts 1008 and 1028 with link indexes 0 and 1, and leaves the pointer
        /// at 1048.
        /// </summary>
        protected void SetPartsLinkData(PartSerializationObjectBase objectSO, ref int partsLinkIndex, ref uint partsDataPtr)
        {


            // A group advances past its header only; its children are then walked with the same
            // pointer and index.
            if (objectSO is GroupSOBase)
            {
                partsDataPtr += objectSO.GetSize();
                GroupSOBase groupSO = objectSO as GroupSOBase;
                for (int j = 0; j < groupSO.PartsDataSOContainer.Count; j++)
                {
                    SetPartsLinkData((PartSerializationObjectBase)(object)groupSO.PartsDataSOContainer[j], ref partsLinkIndex, ref partsDataPtr);
                }
                return;
            }

            // Multi-function objects assign link records to their own children through
            // SetPartsLinkDataForMultiFunction, which moves partsLinkIndex itself; the first
            // matching type test wins, so the order of these tests matters.
            if (objectSO is MultiFunctionButtonSOBaseV0115)
            {
                MultiFunctionButtonSOBaseV0115 temp1 = objectSO as MultiFunctionButtonSOBaseV0115;
                temp1.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref partsLinkIndex, partsDataPtr);
                partsDataPtr += objectSO.GetSize();
                return;
            }

            if (objectSO is MultiFunctionButtonSOBase)
            {
                MultiFunctionButtonSOBase temp1 = objectSO as MultiFunctionButtonSOBase;
                temp1.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref partsLinkIndex, partsDataPtr);
                partsDataPtr += objectSO.GetSize();
                return;
            }

            if (objectSO is MultiFunctionButtonSOBaseV0112)
            {
                MultiFunctionButtonSOBaseV0112 temp1 = objectSO as MultiFunctionButtonSOBaseV0112;
                temp1.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref partsLinkIndex, partsDataPtr);
                partsDataPtr += objectSO.GetSize();
                return;
            }

            if (objectSO is NV4Converter.V0114.PartObjects.Buttons.MultiFunctionButtonSOV0114)
            {
                NV4Converter.V0114.PartObjects.Buttons.MultiFunctionButtonSOV0114 temp1 = objectSO as NV4Converter.V0114.PartObjects.Buttons.MultiFunctionButtonSOV0114;
                temp1.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref partsLinkIndex, partsDataPtr);
                partsDataPtr += objectSO.GetSize();
                return;
            }

            if (objectSO is MultiFunctionCommandSOBase)
            {
                MultiFunctionCommandSOBase temp1 = objectSO as MultiFunctionCommandSOBase;
                temp1.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref partsLinkIndex, partsDataPtr);
                partsDataPtr += objectSO.GetSize();
                return;
            }

            // A plain part takes the next link record and receives its own start offset, and then
            // the pointer moves past it.
            PartsLinkDataSOBase partLinkSO = partsLinkDataSOContainer[partsLinkIndex];
            objectSO.SetPartsLinkData(ref partLinkSO, partsDataPtr);
            partsDataPtr += objectSO.GetSize();
            partsLinkIndex++;
        }
    }
}
