/*
 * Holds a group record: a fixed 16-byte header that ReadData fills field by field, plus a list of
 * child serializers that the caller fills through AddSubObjects. ReadData reads only the header,
 * so the children must be read and added separately. WriteData writes the header and then each
 * child in the order it was added, so the list order becomes the order in the output.
 * GetSubKeyButtonCount exposes the header's count of following drawings. UpdateComponentBoundary
 * sets no boundary of its own and only passes the call to each child.
 */
using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Header of a group of drawings: data type 4, three padding bytes, position, size, the number
    /// of drawings that follow and a padding word, 16 bytes. The drawings themselves are read by
    /// the screen reader and added through AddSubObjects; WriteData writes them after the header.
    /// </summary>
    public class DrawObjectGroupSOBase : ShapeDataSerializerBase
    {
        /// <summary>
        /// Fields are in read and write order: four single bytes, then six shorts, so 4 + 12 = 16
        /// bytes, the value GetSize returns.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte DataType;
            public byte Dummy1;
            public byte Dummy2;
            public byte Dummy3;
            public short DisplayPointX;
            public short DisplayPointY;
            public short Width;
            public short Height;
            public short DataNumber;
            public short Dummy4;
        }

        protected HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Nothing compares the number of children in this list with DataNumber, so whatever was
        /// added is what WriteData writes.
        /// </summary>
        private List<IScreenEntitySerializerBase> drawObjectDataSOContainer = new List<IScreenEntitySerializerBase>();

        /// <summary>
        /// Returns the list itself, not a copy, so changes made through this property change what
        /// WriteData writes.
        /// </summary>
        public List<IScreenEntitySerializerBase> DrawObjectDataSOContainer
        {
            get { return drawObjectDataSOContainer; }
        }

        public DrawObjectGroupSOBase()
        {
            // Type 4 is preset so that a group built in code without ReadData still writes its
            // type byte; ReadData overwrites it with the value from the stream.
            headerRangeStruct = new HEADERRANGE_STRUCT();
            headerRangeStruct.DataType = 4;
        }

        public override void ReadData(BinaryReaderEx br)
        {
            headerRangeStruct.DataType = br.ReadByte();
            headerRangeStruct.Dummy1 = br.ReadByte();
            headerRangeStruct.Dummy2 = br.ReadByte();
            headerRangeStruct.Dummy3 = br.ReadByte();
            headerRangeStruct.DisplayPointX = br.ReadShort();
            headerRangeStruct.DisplayPointY = br.ReadShort();
            headerRangeStruct.Width = br.ReadShort();
            headerRangeStruct.Height = br.ReadShort();
            headerRangeStruct.DataNumber = br.ReadShort();
            headerRangeStruct.Dummy4 = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.DataType);
            bw.WriteByte(headerRangeStruct.Dummy1);
            bw.WriteByte(headerRangeStruct.Dummy2);
            bw.WriteByte(headerRangeStruct.Dummy3);
            bw.WriteShort(headerRangeStruct.DisplayPointX);
            bw.WriteShort(headerRangeStruct.DisplayPointY);
            bw.WriteShort(headerRangeStruct.Width);
            bw.WriteShort(headerRangeStruct.Height);
            bw.WriteShort(headerRangeStruct.DataNumber);
            bw.WriteShort(headerRangeStruct.Dummy4);

            // Children follow the header directly, so the bytes written are 16 plus the sum of the
            // children's own output.
            foreach (IScreenEntitySerializerBase drawObjectDataSO in drawObjectDataSOContainer)
            {
                drawObjectDataSO.WriteData(bw);
            }
        }

        /// <summary>
        /// Size of the header only; the screen writer adds the sizes of the drawings in the group.
        /// </summary>
        public override uint GetSize()
        {
            return 16;
        }

        public override string GetEntityType()
        {
            return "GROUP";
        }

        public int GetSubKeyButtonCount()
        {
            // The count comes from the header as read, not from the container; before ReadData it
            // is 0.
            return headerRangeStruct.DataNumber;
        }

        /// <summary>
        /// Appends without any check, so a child added twice is written twice.
        /// </summary>
        public virtual void AddSubObjects(IScreenEntitySerializerBase serializationObject)
        {
            drawObjectDataSOContainer.Add(serializationObject);
        }

        public override void UpdateComponentBoundary()
        {
            // An empty group updates nothing, and the group's own boundary is left as it is.
            foreach (IScreenEntitySerializerBase drawObjectDataSO in drawObjectDataSOContainer)
            {
                drawObjectDataSO.UpdateComponentBoundary();
            }
        }
    }
}
