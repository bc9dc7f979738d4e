/*
 * Extends the 1.8.0 popup reader with its own draw-data parser and multi-function button grouping.
 * Draw items are walked from the new header's DrawDataPtr until a uint.MaxValue marker. Text items
 * become V0112 text objects. A draw-object group pulls in as many following items as its sub-key
 * button count, recursively. Multi-function buttons absorb the parts that follow them in
 * partsDataSOContainer.
 */
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common;

namespace WindOINV4.VersionUpBase.Core
{
    public class PopupScreenSerializerBaseV0112 : PopupScreenSerializerBaseV180
    {
        #region public constructors

        public PopupScreenSerializerBaseV0112(string filePath)
            : base(filePath)
        {

        }
        #endregion

        #region protected methods

        protected override void ReadDrawData(BinaryReaderEx br)
        {
            // Always takes the pointer from popupRangeStructNew, unlike the V180 override, which
            // chooses the struct by file version.
            ReadDrawData(popupRangeStructNew.DrawDataPtr, br);
        }

        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);

            // The marker is only peeked here, so it stays unread until the loop ends and the line
            // after the loop consumes it.
            while (uint.MaxValue != br.PeekUInt())
            {
                // The type byte is read and the reader then seeks back, so each item reader starts
                // at the beginning of its own record.
                int curPos = (int)br.BaseStream.Position;
                byte drawType = br.ReadByte();
                br.Seek(curPos);
                switch (drawType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        {
                            vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref curPos));
                            // The group reader advances curPos past the group and all its nested
                            // items, so the reader is moved there before the next item.
                            br.Seek(curPos);
                            break;
                        }
                    case (byte)eScreenDataType.DRAWPICTURE:
                        {
                            vectorDataSOList.Add(ReadDrawPictureData(br));
                            break;
                        }
                    case (byte)eScreenDataType.TEXT:
                        {
                            vectorDataSOList.Add(ReadDrawTextDataV0112(br));
                            break;
                        }
                    default:
                        {
                            // Unrecognised types go to ReadVectorData at the item start, and
                            // nothing is added to vectorDataSOList in this branch.
                            ReadVectorData(br);
                            break;
                        }
                }
            }

            drawDataTerminate = br.ReadUInt();
        }

        public virtual TextSOBaseV0112 ReadDrawTextDataV0112(BinaryReaderEx br)
        {
            var textSO = SerializationManagerBase.Default.GetSingleTextSOV0112();
            textSO.ReadData(br);
            return textSO;
        }

        /// <summary>
        /// currentPosition is shared by reference through the recursion. On return it points at the
        /// group's own record end, and the caller then resyncs from the stream.
        /// </summary>
        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            var drawObjectSO = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectSO.ReadData(br);

            int numberOfButtons = drawObjectSO.GetSubKeyButtonCount();

            // Skips the group's own record. Its numberOfButtons child items follow back to back,
            // and each one becomes a sub-object.
            currentPosition += (int)drawObjectSO.GetSize();

            for (int i = 0; i < numberOfButtons; i++)
            {
                br.Seek(currentPosition);
                byte drawType = br.ReadByte();
                switch (drawType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        {
                            drawObjectSO.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                            break;
                        }
                    case (byte)eScreenDataType.DRAWPICTURE:
                        {
                            br.Seek(currentPosition);
                            drawObjectSO.AddSubObjects(ReadDrawPictureData(br));
                            break;
                        }
                    case (byte)eScreenDataType.TEXT:
                        {
                            br.Seek(currentPosition);
                            drawObjectSO.AddSubObjects(ReadDrawTextDataV0112(br));
                            break;
                        }
                    default:
                        {
                            br.Seek(currentPosition);
                            CreateOtherDrawObjectSO(br, drawObjectSO);
                            break;
                        }
                }
                // After each child, the next start is taken from wherever its reader left the
                // stream.
                currentPosition = (int)br.BaseStream.Position;
            }

            return drawObjectSO;
        }

        /// <summary>
        /// A referCount of 0 means the button already sits at partIndex. Otherwise a new one is
        /// inserted there and the next referCount entries move into it. For example, with [A,B,C],
        /// partIndex 0 and referCount 2, the list becomes [M,A,B,C], then [M,C], with A and B as
        /// M's sub-objects, and partIndex is back at 0.
        /// </summary>
        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOBaseV0112 multiFunctionButtonSO;
            // The count is taken from the current stream position. The seek back to
            // currentPosition below lets ReadData parse the whole record, including this count.
            short referCount = br.ReadShort();

            if (referCount == 0)
            {
                multiFunctionButtonSO = partsDataSOContainer[partIndex] as MultiFunctionButtonSOBaseV0112;
            }
            else
            {
                multiFunctionButtonSO = SerializationManagerBase.Default.GetSingleMultiButtonSOV0112();
                partsDataSOContainer.Insert(partIndex, multiFunctionButtonSO);
            }
            partIndex++;

            for (int i = 0; i < referCount; i++)
            {
                multiFunctionButtonSO.AddSubObjects(partsDataSOContainer[partIndex]);
                // Removing at the same index shifts the next part into place for the following
                // iteration.
                partsDataSOContainer.RemoveAt(partIndex);
            }
            br.Seek(currentPosition);
            multiFunctionButtonSO.ReadData(br);
            // Undoes the earlier increment, so partIndex again points at the button's own slot.
            partIndex--;

            return multiFunctionButtonSO;
        }

        #endregion
    }
}
