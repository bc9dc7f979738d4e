/*
 * Serializes polyline, polygon and fixed regular shapes (triangle, diamond, pentagon, hexagon,
 * octagon) as a header plus a list of short point pairs. SetData maps the component type string to
 * a type byte and copies the points; for a polygon it appends a copy of the first point to close
 * the outline. Write emits the type, a dummy byte, the count field and then every point, and Read
 * rebuilds the list. Read takes the point count from the count field for types 1 and 2, and from
 * the type byte itself otherwise. GetData drops the closing point again, and GetDataForNMF
 * recomputes the bounds from the smallest coordinates for polylines and polygons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.Shapes
{
    public class DrawPolylineSerializer : VectorDataSerializer
    {
        private Byte byType;            // polygon type
        private Byte byDummy;           // dummy
        private Int16 nDummy1;          // If it is a polyline, it is (total number of points - 1),
                                        // and if it is a polygon, it is the total number of points.
        private Int32 pointCount;       // number of points

        /// <summary>
        /// Holds the points in write order. For a polygon the last entry duplicates the first.
        /// </summary>
        List<Point> PolyPoint = new List<Point>();
        public DrawPolylineSerializer()
        {
        }
        /// <summary>
        /// The record size is the fixed header, plus 4 bytes for the type, dummy and count fields,
        /// plus 4 bytes per point (two shorts). A 3-point polygon stores 4 points, giving fixed + 4
        /// + 16.
        /// </summary>
        public DrawPolylineSerializer(IComponent component) : base(component)
        {
            this.SetData(component);
            this.vectorData.nDataSize = (Int16)(VectorData.GetFixedDataSize() + 4 + (pointCount * 4));
        }
        public DrawPolylineSerializer(IComponent component, Point NMFStartPt) : base(component)
        {
            this.SetDataForNMF(component, NMFStartPt);
            this.vectorData.nDataSize = (Int16)(VectorData.GetFixedDataSize() + 4 + (pointCount * 4));
        }

        /// <summary>
        /// An unrecognised string leaves byType unchanged. Code 7 is never assigned.
        /// </summary>
        public void SetShapeType(string type)
        {
            if (type == "POLYLINE") { this.byType = 1; }
            else if (type == "POLYGON") { this.byType = 2; }
            else if (type == "TRIANGLE") { this.byType = 3; }
            else if (type == "DIAMOND") { this.byType = 4; }
            else if (type == "PENTAGON") { this.byType = 5; }
            else if (type == "HEXAGON") { this.byType = 6; }
            else if (type == "OCTAGON") { this.byType = 8; }
        }
        public string GetShapeType()
        {
            if (this.byType == 1) { return "POLYLINE"; }
            else if (this.byType == 2) { return "POLYGON"; }
            else if (this.byType == 3) { return "TRIANGLE"; }
            else if (this.byType == 4) { return "DIAMOND"; }
            else if (this.byType == 5) { return "PENTAGON"; }
            else if (this.byType == 6) { return "HEXAGON"; }
            else if (this.byType == 8) { return "OCTAGON"; }
            // Any byType without a mapping yields an empty string, and GetShapeEntityID then
            // assigns no ID.
            return "";
        }
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            // SetData already set pointCount. The list is rebuilt here with the same number of
            // entries, shifted by NMFStartPt, so the count stays valid.
            this.SetData(component);
            PolyPoint.Clear();
            foreach (var point in ((ClosedShapeComponent)component).PolyPoints)
            {
                PolyPoint.Add(new Point(point.X - NMFStartPt.X, point.Y - NMFStartPt.Y));
            }
            if (this.IsPolygon() && ((ClosedShapeComponent)component).PolyPoints.Length > 0)
            {
                PolyPoint.Add(new Point(((ClosedShapeComponent)component).PolyPoints[0].X - NMFStartPt.X, ((ClosedShapeComponent)component).PolyPoints[0].Y - NMFStartPt.Y));
            }
            // Only the fixed regular shapes have their display point moved relative to NMFStartPt.
            // Convert.ToInt16 throws OverflowException if the offset falls outside the short
            // range.
            if (component.ComponentType == "TRIANGLE" || component.ComponentType == "DIAMOND" || component.ComponentType == "PENTAGON" || component.ComponentType == "HEXAGON" || component.ComponentType == "OCTAGON")
            {
                this.vectorData.nDisplayPointX = Convert.ToInt16(component.StartPoint.X - NMFStartPt.X);
                this.vectorData.nDisplayPointY = Convert.ToInt16(component.StartPoint.Y - NMFStartPt.Y);
            }
        }

        public override void SetData(IComponent component)
        {
            base.SetData(component);

            this.SetShapeType(component.ComponentType);
            PolyPoint.Clear();
            foreach (var point in ((ClosedShapeComponent)component).PolyPoints)
            {
                PolyPoint.Add(point);
            }

            // For a polygon, add one point to make it the same as the first one.
            if (this.IsPolygon() && ((ClosedShapeComponent)component).PolyPoints.Length > 0)
            {
                PolyPoint.Add(((ClosedShapeComponent)component).PolyPoints[0]);
            }
            // For a polygon the count includes the closing duplicate, so 3 distinct points give
            // pointCount 4.
            this.pointCount = PolyPoint.Count;

            // This branch tests the component's type string, not byType. A 3-point polygon stores
            // 3 here, and Read adds 1 back to get 4. If the value does not fit in a short,
            // TryParse fails and the field becomes 0.
            if (component.ComponentType == "POLYLINE" || component.ComponentType == "POLYGON")
            {
                Int32 count = this.pointCount - 1;
                Int16.TryParse(count.ToString(), out this.nDummy1);
            }
            else
            {
                // For fixed shapes Read uses byType as the point count. To round-trip, the
                // component must therefore supply exactly as many points as its type code: 3 for a
                // triangle, 8 for an octagon.
                this.nDummy1 = 0;
            }
        }

        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            bw.Write(this.byType);
            bw.Write(this.byDummy);
            // These three fields take 4 bytes together and must stay in the order Read expects.
            bw.Write(this.nDummy1);

            foreach (var point in PolyPoint)
            {
                // Each coordinate is narrowed with Convert.ToInt16, which throws on values outside
                // the short range instead of wrapping.
                bw.WriteShort(Convert.ToInt16(point.X));
                bw.WriteShort(Convert.ToInt16(point.Y));
            }
        }

        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            var polyData = (ClosedShapeComponent)base.GetData(screenCountManager);

            polyData.ComponentType = this.GetShapeType();
            if (screenCountManager is not null)
            {
                polyData.EntityID = GetShapeEntityID(polyData.ComponentType, screenCountManager);
            }

            // A polygon array drops the duplicated closing point; a polygon read with pointCount
            // zero gives an empty array.
            Point[] polyPoints = new Point[this.IsPolygon() ? Math.Max(0, this.pointCount - 1) : this.pointCount];
            int i = 0;
            foreach (var PolyPoint in this.PolyPoint)
            {
                // For a polygon, don't add the last point, because it was added one more point to make it the same as the first one.
                if (this.IsPolygon() && i >= (this.PolyPoint.Count - 1))
                {
                    break;
                }
                polyPoints[i] = new Point(PolyPoint.X, PolyPoint.Y);
                i++;
            }
            polyData.PolyPoints = polyPoints;

            return polyData;
        }
        private Int32 GetShapeEntityID(string componentType, ScreenCountManager screenCountManager)
        {
            Int32 EntityID = 0;

            // The match ignores case. A type that matches no case returns 0 and leaves every
            // counter untouched.
            switch (componentType.ToUpperInvariant())
            {
                case "POLYGON": EntityID = ++screenCountManager.PolyonCounter; break;
                case "POLYLINE": EntityID = ++screenCountManager.PolylineCounter; break;
                case "DIAMOND": EntityID = ++screenCountManager.DiamondCounter; break;
                case "TRIANGLE": EntityID = ++screenCountManager.TriangleCounter; break;
                case "PENTAGON": EntityID = ++screenCountManager.PentagonCounter; break;
                case "OCTAGON": EntityID = ++screenCountManager.OctagonCounter; break;
                case "HEXAGON": EntityID = ++screenCountManager.HexagonCounter; break;
            }

            return EntityID;
        }

        public override IComponent GetDataForNMF()
        {
            // A null manager means GetData consumes no entity counter.
            var component = this.GetData(null);
            if (component.ComponentType == "POLYLINE" || component.ComponentType == "POLYGON") //only extract polyline and polygon
            {
                // The minimum scan covers the stored list, including a polygon's closing
                // duplicate, which cannot change the result. An empty list leaves both values at
                // Int32.MaxValue. Points (10,5) and (30,2) give a start of (10,2), and the end
                // adds the component's width and height without subtracting one.
                int minX = Int32.MaxValue;
                int minY = Int32.MaxValue;

                foreach (var point in PolyPoint)
                {
                    if (point.X < minX) minX = point.X;
                    if (point.Y < minY) minY = point.Y;
                }
                component.StartPoint = new Point(minX, minY);
                component.EndPoint = new Point(minX + component.Width, minY + component.Height);
            }
            return component;
        }

        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);

            this.byType = rw.ReadByte();
            this.byDummy = rw.ReadByte();
            this.nDummy1 = rw.ReadShort();

            // Types 1 and 2 read count + 1 points. A stored 3 therefore gives 4 points, which is a
            // closed triangle outline for a polygon.
            if (this.byType == 1 || this.byType == 2) // polyline, polygon
            {
                this.pointCount = this.nDummy1 + 1;
            }
            else
            {
                // For the fixed shapes the type code doubles as the vertex count, so a hexagon
                // reads 6 points.
                this.pointCount = this.byType;
            }

            // The list is cleared first so that a reused serializer does not keep points from an
            // earlier record.
            PolyPoint.Clear();
            for (int i = 0; i < this.pointCount; i++)
            {
                Point point = new Point
                {
                    X = rw.ReadShort(),
                    Y = rw.ReadShort()
                };
                PolyPoint.Add(point);
            }
        }

        /// <summary>
        /// The GetSize
        /// </summary>
        /// <returns>The <see cref="UInt32"/></returns>
        public override UInt32 GetSize()
        {
            UInt32 Ret = base.GetSize();
            // The size mirrors the constructors' nDataSize: 4 bytes for the type, dummy and count
            // fields, then 4 bytes per point.
            Ret += 4; // byType + byDummy + nDummy1

            Ret += ((UInt32)(this.pointCount * 4));

            return Ret;
        }

        /// <summary>
        /// The IsPolygon
        /// </summary>
        /// <returns>The <see cref="bool"/>well if it is Polygon</returns>
        private bool IsPolygon()
        {
            // Only type 2 gets the closing duplicate point. The regular shapes, though closed, are
            // stored without one.
            return this.byType == 2;
        }
    }
}
