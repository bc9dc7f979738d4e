/*
 * Reads and writes an ellipse drawing. The base vector header comes first, then the 20-byte
 * ellipse record, field by field. GetSize reports the record size and GetEntityType names it as a
 * circle for the callers of the vector serializers.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Ellipse record after the vector header: type, padding, centre, both axes and four unused
    /// shorts, 20 bytes. Type 1 or 4 marks an ellipse among the shape type 6 records.
    /// </summary>
    public struct ELLIPSE_STRUCT
    {
        public byte Type;
        public byte Dummy1;
        public short Dummy2;
        public short CenterPointX;
        public short CenterPointY;
        public short MajorAxis;
        public short MinorAxis;
        public short Dummy3;
        public short Dummy4;
        public short Dummy5;
        public short Dummy6;
    }

    /// <summary>
    /// Keeps one ellipse. The unused shorts are read and written back too, so the record keeps its
    /// length and content.
    /// </summary>
    public class DrawEllipseSerializerBase : VectorDataSerializerBase
    {
        protected ELLIPSE_STRUCT ellipse = new ELLIPSE_STRUCT();

        public override void ReadData(BinaryReaderEx br)
        {
            // Reading the vector header first puts the ellipse fields at their offsets.
            base.ReadData(br);
            ellipse.Type = br.ReadByte();
            ellipse.Dummy1 = br.ReadByte();
            ellipse.Dummy2 = br.ReadShort();
            ellipse.CenterPointX = br.ReadShort();
            ellipse.CenterPointY = br.ReadShort();
            ellipse.MajorAxis = br.ReadShort();
            ellipse.MinorAxis = br.ReadShort();
            ellipse.Dummy3 = br.ReadShort();
            ellipse.Dummy4 = br.ReadShort();
            ellipse.Dummy5 = br.ReadShort();
            ellipse.Dummy6 = br.ReadShort();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The write order matches the read order field by field. Changing either one shifts
            // every later field.
            base.WriteData(bw);
            bw.WriteByte(ellipse.Type);
            bw.WriteByte(ellipse.Dummy1);
            bw.WriteShort(ellipse.Dummy2);
            bw.WriteShort(ellipse.CenterPointX);
            bw.WriteShort(ellipse.CenterPointY);
            bw.WriteShort(ellipse.MajorAxis);
            bw.WriteShort(ellipse.MinorAxis);
            bw.WriteShort(ellipse.Dummy3);
            bw.WriteShort(ellipse.Dummy4);
            bw.WriteShort(ellipse.Dummy5);
            bw.WriteShort(ellipse.Dummy6);
        }

        public override uint GetSize()
        {
            // 20 is two bytes plus nine shorts: 1 + 1 + 18. Four of those shorts are unused but
            // still counted.
            return base.GetSize() + 20;
        }

        public override string GetEntityType()
        {
            // An ellipse reports the entity type "CIRCLE", not a name of its own.
            return "CIRCLE";
        }
    }
}
