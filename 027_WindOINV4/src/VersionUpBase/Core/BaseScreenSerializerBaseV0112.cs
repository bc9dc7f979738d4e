/*
 * Reads the draw section of a base screen in the 0112 layout and regroups multi-function button
 * parts. Draw records follow one another from the draw offset until a 0xFFFFFFFF marker, and each
 * record's first byte picks its reader. Group records recurse into their children through a
 * position shared by ref. Multi-function buttons take over the parts that follow them in the
 * shared parts container.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.VersionUpBase.Core
{
    public class BaseScreenSerializerBaseV0112 : BaseScreenSerializerBaseV180
    {

        public BaseScreenSerializerBaseV0112(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Takes the new header's draw offset with no version check. It goes through the virtual
        /// two-argument overload, so a subclass's loop is used instead of this class's.
        /// </summary>
        protected override void ReadDrawData(BinaryReaderEx br)
        {
            ReadDrawData(headerRangeStructNew.DrawDataPtr, br);
        }

        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);
            // PeekUInt does not consume, so the loop ends with the stream on the 4-byte marker,
            // and the ReadUInt after the loop consumes it.
            while (uint.MaxValue != br.PeekUInt())
            {
                int currentPosition = (int)br.BaseStream.Position;
                byte readByte = br.ReadByte();
                // Rewinds past the type byte so each reader starts at its record's first byte.
                br.Seek(currentPosition);
                switch (readByte)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref currentPosition));
                        // The group reader reports its end through currentPosition; the picture
                        // and text readers leave the stream after their record themselves.
                        br.Seek(currentPosition);
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        vectorDataSOList.Add(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        vectorDataSOList.Add(ReadDrawTextDataV0112(br));
                        break;
                    default:
                        {
                            ReadVectorData(br);
                        }
                        break;
                }
            }
            drawDataTerminate = br.ReadUInt();
        }
        public virtual TextSOBaseV0112 ReadDrawTextDataV0112(BinaryReaderEx br)
        {
            var textSOBase = SerializationManagerBase.Default.GetSingleTextSOV0112();
            textSOBase.ReadData(br);
            return textSOBase;
        }

        /// <summary>
        /// Reads the group header, moves currentPosition past it by GetSize, then reads
        /// GetSubKeyButtonCount children in sequence. A nested group recurses with the same ref
        /// variable, so on return it points past the whole nested tree.
        /// </summary>
        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase drawObjectGroupSOBase = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectGroupSOBase.ReadData(br);
            int subObjectCount = drawObjectGroupSOBase.GetSubKeyButtonCount();
            currentPosition += (int)drawObjectGroupSOBase.GetSize();
            for (int ndx = 0; ndx < subObjectCount; ndx++)
            {
                br.Seek(currentPosition);
                byte type = br.ReadByte();
                switch (type)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        drawObjectGroupSOBase.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        br.Seek(currentPosition);
                        drawObjectGroupSOBase.AddSubObjects(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        br.Seek(currentPosition);
                        drawObjectGroupSOBase.AddSubObjects(ReadDrawTextDataV0112(br));
                        break;
                    default:
                        br.Seek(currentPosition);
                        CreateOtherDrawObjectSO(br, drawObjectGroupSOBase);
                        break;
                }
                currentPosition = (int)br.BaseStream.Position;
            }
            return drawObjectGroupSOBase;
        }

        /// <summary>
        /// Reads a child count. With zero, the part already at partIndex is used as the button; the
        /// as-cast leaves it null if that part is not a MultiFunctionButtonSOBaseV0112. Otherwise a
        /// new button is inserted there. Example: parts [A,B,C,D], partIndex 1 and count 2 become
        /// [A,M,B,C,D], then B and C move into M, leaving [A,M,D] with partIndex back at 1.
        /// </summary>
        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOBaseV0112 multiFuncButton;
            short subObjectCount = br.ReadShort();
            if (subObjectCount == 0)
            {
                multiFuncButton = partsDataSOContainer[partIndex] as MultiFunctionButtonSOBaseV0112;
            }
            else
            {
                // all Button items are same for sub-objects of Multi-functional button
                // multifunctional Buttons cannot have different styles
                multiFuncButton = SerializationManagerBase.Default.GetSingleMultiButtonSOV0112();
                partsDataSOContainer.Insert(partIndex, multiFuncButton);
            }
            partIndex++;
            for (int subObjIndex = 0; subObjIndex < subObjectCount; subObjIndex++)
            {
                // Reads at the same index each time because RemoveAt shifts the next part into
                // that slot.
                multiFuncButton.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }
            // Rewinds so the button's ReadData starts at currentPosition rather than after the
            // count just read.
            br.Seek(currentPosition);
            multiFuncButton.ReadData(br);
            partIndex--;
            return multiFuncButton;
        }
    }
}
