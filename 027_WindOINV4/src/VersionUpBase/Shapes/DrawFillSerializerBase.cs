/*
 * Reads and writes a fill drawing as the vector header followed by its paint point. GetSize adds
 * the 4 bytes of that point.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Paint point of a fill, written after the vector header.
    /// </summary>
    public struct FILL_STRUCT
    {
        public short PointX;
        public short PointY;
    }

    public class DrawFillSerializerBase : VectorDataSerializerBase
    {
        protected FILL_STRUCT fill = new FILL_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            // The base header comes first so that the point is read at its offset.
            base.ReadData(br);
            fill.PointX = br.ReadShort();
            fill.PointY = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            bw.WriteShort(fill.PointX);
            bw.WriteShort(fill.PointY);
        }

        public override uint GetSize()
        {
            // The point is two shorts, 4 bytes.
            return base.GetSize() + 4;
        }

        public override string GetEntityType()
        {
            return "FILL";
        }
    }
}
