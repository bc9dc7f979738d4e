/*
 * Adds a 12-byte rectangle record after the inherited vector header. The header is read and
 * written first, then the rectangle fields in struct order, and GetSize adds 12 to the header
 * size.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Rectangle record after the vector header: round type, padding, corner radius and the two
    /// corner points, 12 bytes.
    /// </summary>
    public struct RECTANGLE_STRUCT
    {
        public byte RoundRectType;
        public byte Dummy;
        public short RoundRectRadius;
        public short Point1X;
        public short Point1Y;
        public short Point2X;
        public short Point2Y;
    }

    public class DrawRectangleSerializerBase : VectorDataSerializerBase
    {
        /// <summary>
        /// Zeroed until ReadData runs, so a new rectangle writes round type, radius and both
        /// corners as 0.
        /// </summary>
        protected RECTANGLE_STRUCT rectStruct = new RECTANGLE_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            // The header must be consumed first; the rectangle fields start right after its layer
            // bytes, or after its fixed part when ReadLayerData reads nothing.
            base.ReadData(br);
            rectStruct.RoundRectType = br.ReadByte();
            rectStruct.Dummy = br.ReadByte();
            rectStruct.RoundRectRadius = br.ReadShort();
            rectStruct.Point1X = br.ReadShort();
            rectStruct.Point1Y = br.ReadShort();
            rectStruct.Point2X = br.ReadShort();
            rectStruct.Point2Y = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The header is written with its layer bytes however it was read.
            base.WriteData(bw);
            bw.WriteByte(rectStruct.RoundRectType);
            bw.WriteByte(rectStruct.Dummy);
            bw.WriteShort(rectStruct.RoundRectRadius);
            bw.WriteShort(rectStruct.Point1X);
            bw.WriteShort(rectStruct.Point1Y);
            bw.WriteShort(rectStruct.Point2X);
            bw.WriteShort(rectStruct.Point2Y);
        }

        public override uint GetSize()
        {
            return base.GetSize() + 12;
        }

        public override string GetEntityType()
        {
            return "RECTANGLE";
        }
    }
}
