/*
 * Extends the 0112 reader so text records, at top level and inside groups, are read as
 * TextSOBaseV0115 objects. Multi-function buttons are handled as MultiFunctionButtonSOBaseV0115.
 * Both are obtained through the default manager cast to SerializationManagerBaseV0115. The draw
 * loop, the group recursion and the regrouping of button parts in the shared parts container keep
 * the same steps as the 0112 reader.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.VersionUpBase.Core
{
    public class BaseScreenSerializerBaseV0115 : BaseScreenSerializerBaseV0112
    {
        public BaseScreenSerializerBaseV0115(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Overridden because the inherited 0112 loop sends text to ReadDrawTextDataV0112; this
        /// copy routes it to the V0115 reader. The inherited one-argument ReadDrawData still
        /// supplies the new header's draw offset.
        /// </summary>
        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);
            while (uint.MaxValue != br.PeekUInt())
            {
                int currentPosition = (int)br.BaseStream.Position;
                byte readByte = br.ReadByte();
                br.Seek(currentPosition);
                switch (readByte)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref currentPosition));
                        // Only group records need this seek, since they report their end through
                        // currentPosition instead of leaving the stream there.
                        br.Seek(currentPosition);
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        vectorDataSOList.Add(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        vectorDataSOList.Add(ReadDrawTextDataV0115(br));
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
        public virtual TextSOBaseV0115 ReadDrawTextDataV0115(BinaryReaderEx br)
        {
            // Requires Default to be a SerializationManagerBaseV0115 whose text object is a
            // TextSOBaseV0115. Either as-cast yields null otherwise, and the ReadData call then
            // throws.
            var textSOBase = (SerializationManagerBase.Default as SerializationManagerBaseV0115).GetSingleTextSO() as TextSOBaseV0115;
            textSOBase.ReadData(br);
            return textSOBase;
        }
        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase drawObjectGroupSOBase = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectGroupSOBase.ReadData(br);
            int subObjectCount = drawObjectGroupSOBase.GetSubKeyButtonCount();
            // GetSize covers only the group's own header, so the children start right after it.
            // With a child count of zero, the group returns with currentPosition just past that
            // header.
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
                        drawObjectGroupSOBase.AddSubObjects(ReadDrawTextDataV0115(br));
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
        /// partIndex rises to the first child slot and falls back at the end, so the caller sees it
        /// on the button. With a zero count, the existing entry must already be a
        /// MultiFunctionButtonSOBaseV0115, or the as-cast yields null.
        /// </summary>
        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOBaseV0115 multiFuncButton;
            short subObjectCount = br.ReadShort();
            if (subObjectCount == 0)
            {
                multiFuncButton = partsDataSOContainer[partIndex] as MultiFunctionButtonSOBaseV0115;
            }
            else
            {
                // all Button items are same for sub-objects of Multi-functional button
                // multifunctional Buttons cannot have different styles
                multiFuncButton = (SerializationManagerBase.Default as SerializationManagerBaseV0115).GetSingleMultiButtonSOV0115();
                partsDataSOContainer.Insert(partIndex, multiFuncButton);
            }
            partIndex++;
            for (int subObjIndex = 0; subObjIndex < subObjectCount; subObjIndex++)
            {
                multiFuncButton.AddSubObjects(partsDataSOContainer[partIndex]);
                // Each removal shifts the next child into partIndex, so a count of 2 takes the two
                // parts right after the button.
                partsDataSOContainer.RemoveAt(partIndex);
            }
            br.Seek(currentPosition);
            // The button's own data is read last, from currentPosition, after its children are
            // attached.
            multiFuncButton.ReadData(br);
            partIndex--;
            return multiFuncButton;
        }
    }
}
