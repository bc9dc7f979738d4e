/*
 * Reads popup screen draw data for the V0114 format, turning each record in the draw block into a
 * serialization object and nesting group records with their children. ReadDrawData walks records
 * until a uint.MaxValue terminator and dispatches on the first byte of each record.
 * CreateDrawObjectGroupSO recurses through groups and passes the read position by reference, so
 * the caller resumes after the whole group. CreateMultiFunctionButtonSO rearranges
 * partsDataSOContainer so that a button owns the parts that follow it.
 */
namespace WindOINV4.NV4Converter.V0114.Core
{
    using System.IO.Compression;
    using WindOINV3.Common.HelperClasses;
    using WindOINV4.NV4Converter.V0112.Core;
    using WindOINV4.NV4Converter.V0114.Shapes;
    using WindOINV4.VersionUpBase.Core;
    using WindOINV4.VersionUpBase.Enums;
    using WindOINV4.VersionUpBase.PartObjects;
    using WindOINV4.VersionUpBase.Shapes;
    using WindOINV4.VersionUpBase.Structures;

    public class PopupScreenSerializerV0114 : PopupScreenSerializerBaseV0112
    {
        public PopupScreenSerializerV0114(string filePath)
            : base(filePath)
        {
        }

        /// <summary>
        /// Reads the draw data.
        /// </summary>
        /// <param name="drawDataPtr">The draw data PTR.</param>
        /// <param name="br">The binary reader.</param>
        protected override void ReadDrawData(uint drawDataPtr, BinaryReaderEx br)
        {
            byte drawObjectType;
            int currentPos;
            br.Seek((int)drawDataPtr);

            // The terminator is peeked, not read, so it is still in the stream for the final
            // ReadUInt after the loop.
            while (uint.MaxValue != br.PeekUInt())
            {
                currentPos = (int)br.BaseStream.Position;
                // The type byte is read and the stream is put back at the record start, since each
                // handler reads the record from its first byte.
                drawObjectType = br.ReadByte();
                br.Seek(currentPos);

                switch (drawObjectType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        {
                            // A group reports its end through currentPos, and the stream is moved
                            // there before the next record is examined.
                            vectorDataSOList.Add(CreateDrawObjectGroupSO(br, ref currentPos));
                            br.Seek(currentPos);
                            break;
                        }
                    case (byte)eScreenDataType.DRAWPICTURE:
                        {
                            vectorDataSOList.Add(ReadDrawPictureData(br));
                            break;
                        }
                    case (byte)eScreenDataType.TEXT:
                        {
                            vectorDataSOList.Add(ReadDrawTextData(br));
                            break;
                        }
                    default:
                        {
                            // Records of any other type go to ReadVectorData, and this method adds
                            // nothing to vectorDataSOList for them.
                            ReadVectorData(br);
                            break;
                        }
                }
            }

            drawDataTerminate = br.ReadUInt();
        }

        /// <summary>
        /// Reads the draw text data.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <returns></returns>
        protected override TextSOBase ReadDrawTextData(BinaryReaderEx br)
        {
            TextSOBase text = new TextSOV0114();
            text.ReadData(br);
            return text;
        }

        /// <summary>
        /// Creates the draw object group SO.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <returns></returns>
        protected override IScreenEntitySerializerBase CreateDrawObjectGroupSO(BinaryReaderEx br, ref int currentPosition)
        {
            DrawObjectGroupSOBase drawObjectGroup = SerializationManagerBase.Default.GetSingleDrawObjectGroupSO();
            br.Seek(currentPosition);
            drawObjectGroup.ReadData(br);
            // The sub key button count is taken as the number of child records that follow the
            // group; currentPosition moves past the group's own size to the first child.
            int dummySubKeyButtonCount = drawObjectGroup.GetSubKeyButtonCount();
            currentPosition += (int)drawObjectGroup.GetSize();

            for (int index = 0; index < dummySubKeyButtonCount; index++)
            {
                br.Seek(currentPosition);
                // Reading the type byte advances the stream, so each non-group branch seeks back
                // to the child's start before reading it.
                byte drawObjectType = br.ReadByte();

                switch (drawObjectType)
                {
                    case (byte)eScreenDataType.DRAWOBJECT:
                        {
                            // A nested group is read recursively from currentPosition, which the
                            // call advances past that group.
                            drawObjectGroup.AddSubObjects(CreateDrawObjectGroupSO(br, ref currentPosition));
                            break;
                        }

                    case (byte)eScreenDataType.DRAWPICTURE:
                        {
                            br.Seek(currentPosition);
                            drawObjectGroup.AddSubObjects(ReadDrawPictureData(br));
                            break;
                        }

                    case (byte)eScreenDataType.TEXT:
                        {
                            br.Seek(currentPosition);
                            drawObjectGroup.AddSubObjects(ReadDrawTextData(br));
                            break;
                        }

                    default:
                        {
                            br.Seek(currentPosition);
                            CreateOtherDrawObjectSO(br, drawObjectGroup);
                            break;
                        }
                }

                // The next child starts wherever the stream stopped after this one.
                currentPosition = (int)br.BaseStream.Position;
            }

            return drawObjectGroup;
        }

        /// <summary>
        /// Creates the multi function button SO.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <returns></returns>
        protected override PartSerializationObjectBase CreateMultiFunctionButtonSO(ref int partIndex, BinaryReaderEx br, ref int currentPosition)
        {
            WindOINV4.NV4Converter.V0114.PartObjects.Buttons.MultiFunctionButtonSOV0114 multiFunctionButton;
            // The operation count is read at the stream's current position, before the button's
            // own data is read from currentPosition.
            var operationCount = br.ReadShort();
            // With a zero count the part already at partIndex serves as the button and must be a
            // MultiFunctionButtonSOV0114; otherwise a new button is inserted at partIndex.
            if (operationCount == (short)0)
            {
                multiFunctionButton = (partsDataSOContainer[partIndex]) as WindOINV4.NV4Converter.V0114.PartObjects.Buttons.MultiFunctionButtonSOV0114;
            }
            else
            {
                multiFunctionButton = SerializationManagerV0114.Default.GetSingleMultiButtonSOV0114();
                partsDataSOContainer.Insert(partIndex, multiFunctionButton);
            }

            partIndex++;

            // The operations are the parts right after the button: each is added as a sub-object
            // and removed, so the next one slides into partIndex. Example: [A, B, C, D] with
            // partIndex 1 and count 2 becomes [A, M, B, C, D], then M takes B and C, leaving [A,
            // M, D].
            for (int count = 0; count < operationCount; count++)
            {
                multiFunctionButton.AddSubObjects(partsDataSOContainer[partIndex]);
                partsDataSOContainer.RemoveAt(partIndex);
            }

            br.Seek(currentPosition);
            multiFunctionButton.ReadData(br);
            // partIndex ends where it started, now pointing at the button.
            partIndex--;
            return multiFunctionButton;
        }
    }
}
