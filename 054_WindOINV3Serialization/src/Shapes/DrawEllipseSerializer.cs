/*
 * Converts an ellipse shape between its component form and a binary record written after the base
 * vector data. SetData copies the shadow into the base data and derives type, center and axes from
 * the component's bounds; Write and Read move the record field by field in matching order; GetData
 * rebuilds a ClosedShapeComponent from the base display rectangle. The NMF paths store the center
 * relative to a given start point and rebuild the bounds from center and axes.
 */
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Runtime.InteropServices;
using System;
namespace WindOINV3.Serialization.Shapes
{
    public class DrawEllipseSerializer : VectorDataSerializer
    {
        /// <summary>
        /// Ellipse record filled by SetData or Read and used by Write, GetData and GetSize.
        /// </summary>
        private Ellipse ellipse = new Ellipse(false);
        public DrawEllipseSerializer()
        {
        }
        public DrawEllipseSerializer(IComponent component)
        {
            SetData(component);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(ellipse));
        }
        public DrawEllipseSerializer(IComponent component, Point NMFStartPt)
        {
            SetDataForNMF(component, NMFStartPt);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(ellipse));
        }
        /// <summary>
        /// Only the center becomes relative to NMFStartPt; type, axes and shadow keep the values
        /// SetData gave them.
        /// </summary>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            SetData(component);
            ellipse.nCenterPointX = (short)(System.Math.Abs(component.StartPoint.X + component.EndPoint.X) / 2 - NMFStartPt.X);
            ellipse.nCenterPointY = (short)(System.Math.Abs(component.StartPoint.Y + component.EndPoint.Y) / 2 - NMFStartPt.Y);
        }
        public override void SetData(IComponent component)
        {
            base.SetData(component);
            // The component must be a ClosedShapeComponent: for any other type the as-cast gives
            // null and reading Shadow throws.
            vectorData.byShadow = (byte)(component as ClosedShapeComponent).Shadow;
            // Equal width and height select type 1; otherwise type 4.
            if (component.Height == component.Width)
                ellipse.byType = 1;
            else
                ellipse.byType = 4;

            // Integer midpoint of the bounds: start X 10 and end X 30 give center 20.
            ellipse.nCenterPointX = (short)(System.Math.Abs(component.StartPoint.X + component.EndPoint.X) / 2);
            ellipse.nCenterPointY = (short)(System.Math.Abs(component.StartPoint.Y + component.EndPoint.Y) / 2);
            int width = component.Width;
            int height = component.Height;
            // Half of width and height, truncated: a height of 15 gives a minor axis of 7.
            ellipse.nMajorAxis = (short)System.Math.Abs(width / 2);
            ellipse.nMinorAxis = (short)System.Math.Abs(height / 2);
        }
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            bw.WriteByte(ellipse.byType);
            bw.WriteByte(ellipse.byDummy1);
            bw.WriteShort(ellipse.nDummy2);
            bw.WriteShort(ellipse.nCenterPointX);
            bw.WriteShort(ellipse.nCenterPointY);
            bw.WriteShort(ellipse.nMajorAxis);
            bw.WriteShort(ellipse.nMinorAxis);
            // Four dummy shorts fill out the record; Read consumes them at the same positions.
            bw.WriteShort(ellipse.nDummy3);
            bw.WriteShort(ellipse.nDummy4);
            bw.WriteShort(ellipse.nDummy5);
            bw.WriteShort(ellipse.nDummy6);
        }
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ClosedShapeComponent ellipseComponent = (ClosedShapeComponent)base.GetData(screenCountManager);
            // The ellipse counter advances only when a manager is given.
            if (screenCountManager != null)
                ellipseComponent.EntityID = ++screenCountManager.EllipseCounter;
            ellipseComponent.Shadow = (int)vectorData.byShadow;
            Point ptStart = new Point();
            ptStart.X = (int)vectorData.nDisplayPointX;
            ptStart.Y = (int)vectorData.nDisplayPointY;
            ellipseComponent.StartPoint = ptStart;
            Point ptEnd = new Point();
            // Inclusive end: display X 10 with width 21 gives end X 30.
            ptEnd.X = (int)(vectorData.nDisplayPointX + vectorData.nWidth - 1);
            ptEnd.Y = (int)(vectorData.nDisplayPointY + vectorData.nHeight - 1);
            ellipseComponent.EndPoint = ptEnd;
            return ellipseComponent;
        }
        public override IComponent GetDataForNMF()
        {
            IComponent argCom = GetData(null);
            Point ptStart = new Point();
            // Start comes from center minus axes: center (20,30) with axes (10,7) gives (10,23);
            // the end then adds the stored width and height minus one.
            ptStart.X = (int)(ellipse.nCenterPointX - ellipse.nMajorAxis);
            ptStart.Y = (int)(ellipse.nCenterPointY - ellipse.nMinorAxis);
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
            ellipse.byType = rw.ReadByte();
            ellipse.byDummy1 = rw.ReadByte();
            ellipse.nDummy2 = rw.ReadShort();
            ellipse.nCenterPointX = rw.ReadShort();
            ellipse.nCenterPointY = rw.ReadShort();
            ellipse.nMajorAxis = rw.ReadShort();
            ellipse.nMinorAxis = rw.ReadShort();
            ellipse.nDummy3 = rw.ReadShort();
            ellipse.nDummy4 = rw.ReadShort();
            ellipse.nDummy5 = rw.ReadShort();
            ellipse.nDummy6 = rw.ReadShort();
        }
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + Marshal.SizeOf(ellipse));
        }
    }
}
