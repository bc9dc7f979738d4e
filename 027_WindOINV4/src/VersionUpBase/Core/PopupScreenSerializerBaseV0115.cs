/*
 * Reads the draw data and multi-function buttons of a popup screen in the 1.15 layout.
 * ReadDrawData starts at a pointer and walks draw records until it reaches a uint.MaxValue
 * terminator, peeking each record's type byte to choose a reader. Text records go to
 * ReadDrawTextDataV0115 and groups go to CreateDrawObjectGroupSO, which recurses through nested
 * groups and passes the stream offset by reference. CreateMultiFunctionButtonSO moves entries of
 * partsDataSOContainer under a button before reading the button. Text and button objects come from
 * the current serialization manager, which must be a SerializationManagerBaseV0115.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Reads popup screens of format V0115: the V0112 popup layout with the V0115 text and
    /// multi-function button types, as BaseScreenSerializerBaseV0115 reads base screens.
    /// </summary>
    public class PopupScreenSerializerBaseV0115 : PopupScreenSerializerBaseV0112
    {
        public PopupScreenSerializerBaseV0115(string filePath)
            : base(filePath)
        {
        }

        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            br.Seek((int)drawDataPtr);
            // PeekUInt does not move the position, so the terminator stays in the stream until the
            // final ReadUInt consumes it.
            while (uint.MaxValue != br.PeekUInt())
            {
                int currentPosition = (int)br.BaseStream.Position;
                byte drawType = br.ReadByte();
                // The type byte is read only to choose a reader. Seeking back lets each reader
                // parse the record from its first byte.
                br.Seek(currentPosition);
                switch (drawType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref currentPosition));
                        // The group reader moves currentPosition past the group and all its
                        // children, so seeking there continues with the next record.
                        br.Seek(currentPosition);
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        vectorDataSOList.Add(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        vectorDataSOList.Add(ReadDrawTextDataV0115(br));
                        break;
                    default:
                        // Other types go to ReadVectorData, whose result is not added to
                        // vectorDataSOList here.
                        ReadVectorData(br);
                        break;
                }
            }

            drawDataTerminate = br.ReadUInt();
        }

        public virtual TextSOBaseV0115 ReadDrawTextDataV0115(BinaryReaderEx br)
        {
            // The manager is cast with as, so the current manager has to be a
            // SerializationManagerBaseV0115 for this call to work.
            var textSO = (SerializationManagerBase.Default as SerializationManagerBaseV0115).GetSingleTextSO() as TextSOBaseV0115;
            textSO.ReadData(br);
            return textSO;
        }

        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase drawObjectSO = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectSO.ReadData(br);
            int subObjectCount = drawObjectSO.GetSubKeyButtonCount();
            // Children start right after the group's own record. For example, a group at offset
            // 100 with GetSize 20 has its first child at 120.
            currentPosition += (int)drawObjectSO.GetSize();
            for (int i = 0; i < subObjectCount; i++)
            {
                br.Seek(currentPosition);
                byte drawType = br.ReadByte();
                switch (drawType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        // No seek is needed here, because the recursive call seeks to
                        // currentPosition itself and moves it past the nested group.
                        drawObjectSO.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                        break;
                    case (byte)eScreenDataType.DRAWPICTURE:
                        br.Seek(currentPosition);
                        drawObjectSO.AddSubObjects(ReadDrawPictureData(br));
                        break;
                    case (byte)eScreenDataType.TEXT:
                        br.Seek(currentPosition);
                        drawObjectSO.AddSubObjects(ReadDrawTextDataV0115(br));
                        break;
                    default:
                        br.Seek(currentPosition);
                        CreateOtherDrawObjectSO(br, drawObjectSO);
                        break;
                }

                // The position where the child's reader stopped becomes the start of the next
                // child.
                currentPosition = (int)br.BaseStream.Position;
            }

            return drawObjectSO;
        }

        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            MultiFunctionButtonSOBaseV0115 multiFunctionButtonSO;
            short referCount = br.ReadShort();
            if (referCount == 0)
            {
                // With no referenced parts, the entry already at partIndex is the button itself.
                multiFunctionButtonSO = partsDataSOContainer[partIndex] as MultiFunctionButtonSOBaseV0115;
            }
            else
            {
                multiFunctionButtonSO = (SerializationManagerBase.Default as SerializationManagerBaseV0115).GetSingleMultiButtonSOV0115();
                partsDataSOContainer.Insert(partIndex, multiFunctionButtonSO);
            }

            // Moves to the first entry after the button, and each RemoveAt shifts the next entry
            // into the same index. For example, with partIndex 3 and referCount 2, the new button
            // goes in at 3 and the old entries 3 and 4 move to 4 and 5. Both are then taken from
            // index 4, and partIndex ends at 3 again.
            partIndex++;
            for (int i = 0; i < referCount; i++)
            {
                multiFunctionButtonSO.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }

            // Returns to currentPosition so ReadData reads the record from there, not from after
            // the count.
            br.Seek(currentPosition);
            multiFunctionButtonSO.ReadData(br);
            // Restores partIndex to the button's own index.
            partIndex--;
            return multiFunctionButtonSO;
        }
    }
}
