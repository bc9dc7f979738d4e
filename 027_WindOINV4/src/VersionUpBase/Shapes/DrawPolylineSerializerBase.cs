using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Polyline and polygon record after the vector header: type, padding, a count word and the
    /// points. Type 1 is a polyline and 2 a polygon, whose point count is the count word plus one;
    /// the regular shapes (3 triangle to 8 octagon) hold as many points as their type.
    /// </summary>
    public class DrawPolylineSerializerBase : VectorDataSerializerBase
    {
        protected byte type;
        protected byte dummy1;
        protected short dummy2;
        protected List<Point> polyPoint = new List<Point>();

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            type = br.ReadByte();
            dummy1 = br.ReadByte();
            dummy2 = br.ReadShort();

            int pointCount = (type == 1 || type == 2) ? dummy2 + 1 : type;
            polyPoint.Clear();
            for (int i = 0; i < pointCount; i++)
            {
                polyPoint.Add(new Point(br.ReadShort(), br.ReadShort()));
            }
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            bw.Write(type);
            bw.Write(dummy1);
            bw.Write(dummy2);
            foreach (var point in polyPoint)
            {
                bw.WriteShort(Convert.ToInt16(point.X));
                bw.WriteShort(Convert.ToInt16(point.Y));
            }
        }

        public override uint GetSize()
        {
            return base.GetSize() + 4 + (uint)(polyPoint.Count * 4);
        }

        public override string GetEntityType()
        {
            switch (type)
            {
                case 1:
                    return "POLYLINE";
                case 2:
                    return "POLYGON";
                case 3:
                    return "TRIANGLE";
                case 4:
                    return "DIAMOND";
                case 5:
                    return "PENTAGON";
                case 6:
                    return "HEXAGON";
                case 8:
                    return "OCTAGON";
                default:
                    return string.Empty;
            }
        }
    }
}
