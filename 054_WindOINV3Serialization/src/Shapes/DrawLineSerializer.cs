/*
 * Converts a straight line between its component form and a record of two endpoints stored after
 * the base vector data. SetData copies the start and end points into the record, Write and Read
 * move the four shorts in the same order, and GetData rebuilds a ShapeComponent directly from
 * those endpoints. The NMF path stores the endpoints relative to a given start point, and
 * GetDataForNMF returns them as stored.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
namespace WindOINV3.Serialization.Shapes
{
    public class DrawLineSerializer : VectorDataSerializer
    {
        private Line line = new Line(false);
        public DrawLineSerializer()
        {
        }
        public DrawLineSerializer(IComponent component)
            : base(component)
        {
            SetData(component);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(line));
        }
        public DrawLineSerializer(IComponent component, Point NMFStartPt)
            : base(component)
        {
            SetDataForNMF(component, NMFStartPt);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(line));
        }
        /// <summary>
        /// Runs SetData, then replaces all four coordinates with offsets from NMFStartPt: start
        /// (100,50) with NMFStartPt (40,20) becomes (60,30).
        /// </summary>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            SetData(component);
            line.Point1X = (short)(component.StartPoint.X - NMFStartPt.X);
            line.Point1Y = (short)(component.StartPoint.Y - NMFStartPt.Y);
            line.Point2X = (short)(component.EndPoint.X - NMFStartPt.X);
            line.Point2Y = (short)(component.EndPoint.Y - NMFStartPt.Y);
        }

        public override void SetData(IComponent component)
        {
            base.SetData(component);
            // Each coordinate is narrowed to short, so values outside -32768 to 32767 do not
            // survive the cast.
            line.Point1X = (short)component.StartPoint.X;
            line.Point1Y = (short)component.StartPoint.Y;
            line.Point2X = (short)component.EndPoint.X;
            line.Point2Y = (short)component.EndPoint.Y;
        }
        public override void Write(ref BinaryWriterEx bw)
        {
            // The four points follow the base data in the order Read expects them.
            base.Write(ref bw);
            bw.WriteShort(line.Point1X);
            bw.WriteShort(line.Point1Y);
            bw.WriteShort(line.Point2X);
            bw.WriteShort(line.Point2Y);
        }
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ShapeComponent shapeComponent = (ShapeComponent)base.GetData(screenCountManager);
            // The line counter advances only when a manager is given.
            if (screenCountManager != null)
                shapeComponent.EntityID = ++screenCountManager.LineCounter;
            Point ptStart = new Point();
            // Endpoints come from the line record rather than the base display rectangle, so the
            // order from point 1 to point 2 is kept.
            ptStart.X = (int)line.Point1X;
            ptStart.Y = (int)line.Point1Y;
            shapeComponent.StartPoint = ptStart;
            Point ptEnd = new Point();
            ptEnd.X = (int)line.Point2X;
            ptEnd.Y = (int)line.Point2Y;
            shapeComponent.EndPoint = ptEnd;
            return shapeComponent;
        }
        public override IComponent GetDataForNMF()
        {
            // No offset is added back, so coordinates written by the NMF path stay relative to its
            // start point.
            return GetData(null);
        }
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            line.Point1X = rw.ReadShort();
            line.Point1Y = rw.ReadShort();
            line.Point2X = rw.ReadShort();
            line.Point2Y = rw.ReadShort();
        }
        public override uint GetSize()
        {
            // Base size plus the marshalled line record.
            return (uint)(base.GetSize() + Marshal.SizeOf(line));
        }
    }
}
