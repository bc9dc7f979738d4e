using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// End points of a line, written after the vector header.
    /// </summary>
    public struct LINE_STRUCT
    {
        public short Point1X;
        public short Point1Y;
        public short Point2X;
        public short Point2Y;
    }

    /// <summary>
    /// A line: the vector header followed by its two end points, 8 bytes.
    /// </summary>
    public class DrawLineSerializerBase : VectorDataSerializerBase
    {
        protected LINE_STRUCT line = new LINE_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            line.Point1X = br.ReadShort();
            line.Point1Y = br.ReadShort();
            line.Point2X = br.ReadShort();
            line.Point2Y = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            bw.WriteShort(line.Point1X);
            bw.WriteShort(line.Point1Y);
            bw.WriteShort(line.Point2X);
            bw.WriteShort(line.Point2Y);
        }

        public override uint GetSize()
        {
            return base.GetSize() + 8;
        }

        public override string GetEntityType()
        {
            return "LINE";
        }
    }
}
