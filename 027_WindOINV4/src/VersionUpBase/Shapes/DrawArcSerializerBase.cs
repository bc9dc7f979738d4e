/*
 * Reads and writes an arc drawing. The base vector header comes first, then the 20-byte arc
 * record, field by field. GetSize and GetEntityType report that size and the entity type to the
 * callers of the vector serializers.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Arc record after the vector header: type, padding, centre, both axes and the start
    /// and end points, 20 bytes.
    /// </summary>
    public struct ARC_STRUCT
    {
        public byte Type;
        public byte Dummy1;
        public short Dummy2;
        public short CenterPointX;
        public short CenterPointY;
        public short MajorAxis;
        public short MinorAxis;
        public short Point1X;
        public short Point1Y;
        public short Point2X;
        public short Point2Y;
    }

    /// <summary>
    /// Keeps one arc. ReadData fills it and WriteData writes it back unchanged, padding included.
    /// </summary>
    public class DrawArcSerializerBase : VectorDataSerializerBase
    {
        protected ARC_STRUCT arc = new ARC_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            // The vector header has to come first so that the arc fields line up with their
            // offsets.
            base.ReadData(br);
            arc.Type = br.ReadByte();
            arc.Dummy1 = br.ReadByte();
            arc.Dummy2 = br.ReadShort();
            arc.CenterPointX = br.ReadShort();
            arc.CenterPointY = br.ReadShort();
            arc.MajorAxis = br.ReadShort();
            arc.MinorAxis = br.ReadShort();
            arc.Point1X = br.ReadShort();
            arc.Point1Y = br.ReadShort();
            arc.Point2X = br.ReadShort();
            arc.Point2Y = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // Fields are written in the same order they are read, which keeps the record at the 20
            // bytes GetSize adds.
            base.WriteData(bw);
            bw.WriteByte(arc.Type);
            bw.WriteByte(arc.Dummy1);
            bw.WriteShort(arc.Dummy2);
            bw.WriteShort(arc.CenterPointX);
            bw.WriteShort(arc.CenterPointY);
            bw.WriteShort(arc.MajorAxis);
            bw.WriteShort(arc.MinorAxis);
            bw.WriteShort(arc.Point1X);
            bw.WriteShort(arc.Point1Y);
            bw.WriteShort(arc.Point2X);
            bw.WriteShort(arc.Point2Y);
        }

        public override uint GetSize()
        {
            // 20 is two bytes, one short and eight shorts of coordinates and axes: 1 + 1 + 2 + 16.
            return base.GetSize() + 20;
        }

        public override string GetEntityType()
        {
            return "ARC";
        }
    }
}
