/*
 * Converts an arc shape between its component form and a fixed binary record that follows the base
 * vector data. SetData fills the record from the component's bounds and pie points, Write and Read
 * move it field by field in matching order, and GetData rebuilds a ShapeComponent from the base
 * display rectangle. The NMF paths store the center and pie points relative to a given start point
 * and rebuild the bounds from center and axes.
 */
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using System;
namespace WindOINV3.Serialization.Shapes
{
    public class DrawArcSerializer : VectorDataSerializer
    {
        /// <summary>
        /// Arc record shared by all methods: filled by SetData or Read, then used by Write, GetData
        /// and GetSize.
        /// </summary>
        private Arc arc = new Arc(false);
        public DrawArcSerializer()
        {
        }
        public DrawArcSerializer(IComponent component)
        {
            SetData(component);
            // Set after SetData so the size covers the fixed base part plus the marshalled arc
            // record, narrowed to short.
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(arc));
        }
        public DrawArcSerializer(IComponent component, Point NMFStartPt)
        {
            SetDataForNMF(component, NMFStartPt);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(arc));
        }
        /// <summary>
        /// Runs SetData, then replaces the center and both pie points with offsets from NMFStartPt
        /// while the axes and type stay absolute: start (10,20), end (30,40) and NMFStartPt (5,5)
        /// give center (15,25).
        /// </summary>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            SetData(component);
            arc.nCenterPointX = (short)(System.Math.Abs(component.StartPoint.X + component.EndPoint.X) / 2 - NMFStartPt.X);
            arc.nCenterPointY = (short)(System.Math.Abs(component.StartPoint.Y + component.EndPoint.Y) / 2 - NMFStartPt.Y);
            arc.nPoint1X = (short)(((ShapeComponent)component).Arc_PieStart.X - NMFStartPt.X);
            arc.nPoint1Y = (short)(((ShapeComponent)component).Arc_PieStart.Y - NMFStartPt.Y);
            arc.nPoint2X = (short)(((ShapeComponent)component).Arc_PieEnd.X - NMFStartPt.X);
            arc.nPoint2Y = (short)(((ShapeComponent)component).Arc_PieEnd.Y - NMFStartPt.Y);
        }
        public override void SetData(IComponent component)
        {
            base.SetData(component);
            // Equal width and height select type 2; any other shape gets type 5.
            if (component.Height == component.Width)
                arc.byType = 2;
            else
                arc.byType = 5;

            // Integer midpoint, so odd sums round down: start X 10 and end X 31 give center 20.
            arc.nCenterPointX = (short)(System.Math.Abs(component.StartPoint.X + component.EndPoint.X) / 2);
            arc.nCenterPointY = (short)(System.Math.Abs(component.StartPoint.Y + component.EndPoint.Y) / 2);
            int width = component.Width;
            int height = component.Height;
            // Half the width and height, truncated: a width of 21 gives a major axis of 10.
            arc.nMajorAxis = (short)System.Math.Abs(width / 2);
            arc.nMinorAxis = (short)System.Math.Abs(height / 2);
            arc.nPoint1X = (short)((ShapeComponent)component).Arc_PieStart.X;
            arc.nPoint1Y = (short)((ShapeComponent)component).Arc_PieStart.Y;
            arc.nPoint2X = (short)((ShapeComponent)component).Arc_PieEnd.X;
            arc.nPoint2Y = (short)((ShapeComponent)component).Arc_PieEnd.Y;
        }
        public override void Write(ref BinaryWriterEx bw)
        {
            // Base data goes first; the arc fields, dummies included, follow in the exact order
            // Read consumes them, so both must change together.
            base.Write(ref bw);
            bw.WriteByte(arc.byType);
            bw.WriteByte(arc.byDummy1);
            bw.WriteShort(arc.nDummy2);
            bw.WriteShort(arc.nCenterPointX);
            bw.WriteShort(arc.nCenterPointY);
            bw.WriteShort(arc.nMajorAxis);
            bw.WriteShort(arc.nMinorAxis);
            bw.WriteShort(arc.nPoint1X);
            bw.WriteShort(arc.nPoint1Y);
            bw.WriteShort(arc.nPoint2X);
            bw.WriteShort(arc.nPoint2Y);
        }
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ShapeComponent arcComponent = (ShapeComponent)base.GetData(screenCountManager);
            // The arc counter advances only when a manager is given; GetDataForNMF passes null to
            // skip it.
            if (screenCountManager != null)
                arcComponent.EntityID = ++screenCountManager.ArcCounter;
            arcComponent.ComponentType = "ARC";
            Point ptStart = new Point();
            ptStart.X = (int)vectorData.nDisplayPointX;
            ptStart.Y = (int)vectorData.nDisplayPointY;
            arcComponent.StartPoint = ptStart;
            Point ptEnd = new Point();
            // End point is inclusive: display X 10 with width 21 gives end X 30.
            ptEnd.X = (int)(vectorData.nDisplayPointX + vectorData.nWidth - 1);
            ptEnd.Y = (int)(vectorData.nDisplayPointY + vectorData.nHeight - 1);
            arcComponent.EndPoint = ptEnd;
            // Pie points come back exactly as stored, so after an NMF write they stay relative to
            // the NMF start point.
            arcComponent.Arc_PieStart.X = arc.nPoint1X;
            arcComponent.Arc_PieStart.Y = arc.nPoint1Y;
            arcComponent.Arc_PieEnd.X = arc.nPoint2X;
            arcComponent.Arc_PieEnd.Y = arc.nPoint2Y;
            return arcComponent;
        }
        public override IComponent GetDataForNMF()
        {
            IComponent argCom = GetData(null);
            Point ptStart = new Point();
            // Start comes from center minus axes instead of the display point: center 15 and major
            // axis 10 give start X 5, then width 21 gives end X 25.
            ptStart.X = (int)(arc.nCenterPointX - arc.nMajorAxis);
            ptStart.Y = (int)(arc.nCenterPointY - arc.nMinorAxis);
            argCom.StartPoint = ptStart;
            Point ptEnd = new Point();
            ptEnd.X = (int)(argCom.StartPoint.X + vectorData.nWidth - 1);
            ptEnd.Y = (int)(argCom.StartPoint.Y + vectorData.nHeight - 1);
            argCom.EndPoint = ptEnd;
            return argCom;
        }
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            arc.byType = rw.ReadByte();
            arc.byDummy1 = rw.ReadByte();
            arc.nDummy2 = rw.ReadShort();
            arc.nCenterPointX = rw.ReadShort();
            arc.nCenterPointY = rw.ReadShort();
            arc.nMajorAxis = rw.ReadShort();
            arc.nMinorAxis = rw.ReadShort();
            arc.nPoint1X = rw.ReadShort();
            arc.nPoint1Y = rw.ReadShort();
            arc.nPoint2X = rw.ReadShort();
            arc.nPoint2Y = rw.ReadShort();
        }
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + Marshal.SizeOf(arc));
        }
    }
}
