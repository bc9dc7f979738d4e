/*
 * Parses the V0114 drawing-data section of a screen into serialization objects, and folds
 * multi-function button parts together. ReadDrawData walks top-level records until a
 * UInt32.MaxValue marker. For each record it reads the type byte and rewinds, so each record
 * reader starts at the record's first byte. Groups go through CreateDrawObjectGroupSO, which
 * recurses into nested groups and passes the stream offset back through a ref parameter.
 * CreateMultiFunctionButtonSO rearranges the shared partsDataSOContainer list.
 */
using System;

using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.V0114.Shapes;
using WindOINV4.NV4Converter.V0114.PartObjects.Buttons;

namespace WindOINV4.NV4Converter.V0114.Core
{
    public class BaseScreenSerializerV0114 : BaseScreenSerializerBaseV0112
    {
        #region Functions

        public BaseScreenSerializerV0114(string filePath)
            : base(filePath)
        {
        }


        /// <summary>
        /// Results are added to vectorDataSOList in stream order. Records of any other type go to
        /// ReadVectorData and are not added here. The loop never checks for the end of the stream,
        /// so reading stops only at the terminator.
        /// </summary>
        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);
            while (UInt32.MaxValue != br.PeekUInt())
            {
                byte cBaseType;
                int currentPosition = (int)br.BaseStream.Position;
                cBaseType = br.ReadByte();
                // Rewinding after the type byte lets each record reader consume the whole record,
                // type byte included.
                br.Seek(currentPosition);
                switch (cBaseType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        // Only this branch seeks afterwards, to the offset the group reader leaves
                        // in currentPosition, just past its last child.
                        vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref currentPosition));
                        br.Seek(currentPosition);
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        vectorDataSOList.Add(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        vectorDataSOList.Add((IScreenEntitySerializerBase)ReadDrawTextData(br));
                        break;
                    default:
                        ReadVectorData(br);
                        break;
                }
            }
            drawDataTerminate = br.ReadUInt();
        }//ReadDrawData

        protected override TextSOBase ReadDrawTextData(BinaryReaderEx br)
        {
            TextSOV0114 textSO = new TextSOV0114();
            textSO.ReadData(br);
            return textSO;
        }

        /// <summary>
        /// The group header is read first. GetSubKeyButtonCount gives how many child records follow
        /// it, and GetSize gives the header length, which moves currentPosition past the header.
        /// Each child's type byte is peeked and the reader is rewound; nested groups seek for
        /// themselves. The next child starts where the stream stopped.
        /// </summary>
        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase groupSO = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            groupSO.ReadData(br);
            int subKeyButtonCount = groupSO.GetSubKeyButtonCount();
            currentPosition += (int)groupSO.GetSize();
            for (int paletteRepresentationSOIndex = 0; paletteRepresentationSOIndex < subKeyButtonCount; paletteRepresentationSOIndex++)
            {
                br.Seek(currentPosition);
                byte cType = br.ReadByte();
                switch (cType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        groupSO.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        br.Seek(currentPosition);
                        groupSO.AddSubObjects(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        br.Seek(currentPosition);
                        groupSO.AddSubObjects(ReadDrawTextData(br));
                        break;
                    default:
                        br.Seek(currentPosition);
                        CreateOtherDrawObjectSO(br, groupSO);
                        break;
                }
                currentPosition = (int)br.BaseStream.Position;
            }
            return groupSO;
        }//CreateDrawObjectGroupSO

        /// <summary>
        /// The count short is read at the reader's current position, before the seek back to
        /// currentPosition that lets ReadData read the full record. A count of zero reuses the
        /// entry at partIndex through an as-cast. Otherwise a new object is inserted there.
        /// Example: [A,B,C,D], partIndex 1, count 2: inserting M gives [A,M,B,C,D]; B and C move
        /// into M, leaving [A,M,D], and partIndex ends at 1, on M.
        /// </summary>
        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOV0114 multiButtonSO;
            short buttonGroupCount = br.ReadShort();
            if (0 == buttonGroupCount)
            {
                multiButtonSO = partsDataSOContainer[partIndex] as MultiFunctionButtonSOV0114;
            }
            else
            {
                multiButtonSO = (MultiFunctionButtonSOV0114)SerializationManagerV0114.Default.GetSingleMultiButtonSOV0114();
                partsDataSOContainer.Insert(partIndex, multiButtonSO);
            }
            partIndex++;
            for (int multiButtonIndex = 0; multiButtonIndex < buttonGroupCount; multiButtonIndex++)
            {
                multiButtonSO.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }
            br.Seek(currentPosition);
            multiButtonSO.ReadData(br);
            partIndex--;
            return multiButtonSO;
        }

        #endregion
    }
}
