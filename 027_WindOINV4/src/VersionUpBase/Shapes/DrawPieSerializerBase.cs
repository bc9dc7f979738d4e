/*
 * Adds a 20-byte pie record after the inherited vector header. ReadData and WriteData first run
 * the base header step and then handle the pie fields in struct order, and GetSize adds those 20
 * bytes to the header size. The field order in PIE_STRUCT must match that sequence.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Pie record after the vector header: type, padding, centre, both axes and the start
    /// and end points, 20 bytes.
    /// </summary>
    public struct PIE_STRUCT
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

    public class DrawPieSerializerBase : VectorDataSerializerBase
    {
        /// <summary>
        /// All fields start at zero, so a pie created without ReadData writes a zeroed pie record.
        /// </summary>
        protected PIE_STRUCT pie = new PIE_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            // The header, including its layer bytes unless ReadLayerData is overridden to skip
            // them, must be consumed before the pie fields start.
            base.ReadData(br);
            pie.Type = br.ReadByte();
            pie.Dummy1 = br.ReadByte();
            pie.Dummy2 = br.ReadShort();
            pie.CenterPointX = br.ReadShort();
            pie.CenterPointY = br.ReadShort();
            pie.MajorAxis = br.ReadShort();
            pie.MinorAxis = br.ReadShort();
            pie.Point1X = br.ReadShort();
            pie.Point1Y = br.ReadShort();
            pie.Point2X = br.ReadShort();
            pie.Point2Y = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // Always writes the full header with its layer bytes, even when the reader skipped
            // them.
            base.WriteData(bw);
            bw.WriteByte(pie.Type);
            bw.WriteByte(pie.Dummy1);
            bw.WriteShort(pie.Dummy2);
            bw.WriteShort(pie.CenterPointX);
            bw.WriteShort(pie.CenterPointY);
            bw.WriteShort(pie.MajorAxis);
            bw.WriteShort(pie.MinorAxis);
            bw.WriteShort(pie.Point1X);
            bw.WriteShort(pie.Point1Y);
            bw.WriteShort(pie.Point2X);
            bw.WriteShort(pie.Point2Y);
        }

        public override uint GetSize()
        {
            return base.GetSize() + 20;
        }

        public override string GetEntityType()
        {
            return "PIE";
        }
    }
}
