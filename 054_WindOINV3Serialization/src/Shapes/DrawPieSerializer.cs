/*
 * Converts a pie shape component to and from a fixed binary record and back into a component. A
 * constructor fills the private Pie struct through SetData, or through SetDataForNMF, which calls
 * SetData and then shifts the points by an origin. It then sets the record size from the common
 * header size plus the Pie struct size. Write and Read move the Pie fields in one fixed order
 * after the common vector data, so the two must stay in step. GetData rebuilds a
 * ClosedShapeComponent from the read fields, and GetDataForNMF rebuilds the bounds from the stored
 * centre and axes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.Shapes
{
    /// <summary>
    /// Defines The Draw Pie Serializer
    /// </summary>
    public class DrawPieSerializer : VectorDataSerializer
    {
        /// <summary>
        /// Defines the pie
        /// </summary>
        private Pie pie = new Pie(false);

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPieSerializer"/> class.
        /// </summary>
        public DrawPieSerializer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPieSerializer"/> class.
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        public DrawPieSerializer(IComponent component)
        {
            // The record size depends only on the fixed header size and the Pie struct size, so it
            // is the same for every pie whatever the component holds.
            this.SetData(component);
            //set data
            this.vectorData.nDataSize = (short)((uint)VectorData.GetFixedDataSize() + Marshal.SizeOf(this.pie));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPieSerializer"/> class.
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        /// <param name="NMFStartPt">The NMFStartPt<see cref="Point"/></param>
        public DrawPieSerializer(IComponent component, Point NMFStartPt)
        {
            this.SetDataForNMF(component, NMFStartPt);
            // set data
            this.vectorData.nDataSize = (short)((uint)VectorData.GetFixedDataSize() + Marshal.SizeOf(this.pie));
        }

        /// <summary>
        /// The SetDataForNMF
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        /// <param name="NMFStartPt">The NMFStartPt<see cref="Point"/></param>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            this.SetData(component);
            // SetData has already filled the axes and type; only the centre and the two arc points
            // are redone here, relative to NMFStartPt. For example, start (10,20), end (50,60) and
            // NMFStartPt (5,5) give the centre (25,35).
            this.pie.nCenterPointX = (short)((Math.Abs(component.StartPoint.X + component.EndPoint.X) / 2) - NMFStartPt.X);
            this.pie.nCenterPointY = (short)((Math.Abs(component.StartPoint.Y + component.EndPoint.Y) / 2) - NMFStartPt.Y);
            // The cast throws InvalidCastException if the component is not a ClosedShapeComponent.
            this.pie.nPoint1X = (short)(((ClosedShapeComponent)component).Arc_PieStart.X - NMFStartPt.X);
            this.pie.nPoint1Y = (short)(((ClosedShapeComponent)component).Arc_PieStart.Y - NMFStartPt.Y);
            this.pie.nPoint2X = (short)(((ClosedShapeComponent)component).Arc_PieEnd.X - NMFStartPt.X);
            this.pie.nPoint2Y = (short)(((ClosedShapeComponent)component).Arc_PieEnd.Y - NMFStartPt.Y);
        }

        /// <summary>
        /// The SetData
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        public override void SetData(IComponent component)
        {
            // The base call fills the shared vector header before the pie-specific fields are set.
            base.SetData(component);

            // pie type
            if (component.Height == component.Width)
            {
                // Equal width and height picks type 3; every other size, including a zero
                // dimension with a non-zero one, picks 6.
                this.pie.byType = 3; //circle
            }
            else
            {
                this.pie.byType = 6; //not circle
            }

            // The centre is the integer midpoint of the two corners, with the sign of the sum
            // dropped before halving: start (10,20) and end (50,60) give (30,40).
            this.pie.nCenterPointX = (short)((Math.Abs(component.StartPoint.X + component.EndPoint.X)) / 2);
            this.pie.nCenterPointY = (short)((Math.Abs(component.StartPoint.Y + component.EndPoint.Y)) / 2);

            var width = component.Width;
            var height = component.Height;

            // The axes are half the width and half the height with the sign dropped, so a width of
            // 40 gives a major axis of 20. The axes do not depend on which corner comes first.
            this.pie.nMajorAxis = (short)Math.Abs(width / 2);
            this.pie.nMinorAxis = (short)Math.Abs(height / 2);

            // The arc endpoints are copied in absolute coordinates and narrowed to short.
            this.pie.nPoint1X = (short)((ClosedShapeComponent)component).Arc_PieStart.X;
            this.pie.nPoint1Y = (short)((ClosedShapeComponent)component).Arc_PieStart.Y;
            this.pie.nPoint2X = (short)((ClosedShapeComponent)component).Arc_PieEnd.X;
            this.pie.nPoint2Y = (short)((ClosedShapeComponent)component).Arc_PieEnd.Y;
        }

        /// <summary>
        /// The Write
        /// </summary>
        /// <param name="bw">The bw<see cref="BinaryWriterEx"/></param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // The common header is written first, and Read consumes it in the same place.
            base.Write(ref bw);

            // The field order here must match Read exactly. The two dummy fields are written as
            // they stand: from Read, or from the Pie(false) default.
            bw.WriteByte(this.pie.byType);
            bw.WriteByte(this.pie.byDummy1);
            bw.WriteShort(this.pie.nDummy2);
            bw.WriteShort(this.pie.nCenterPointX);
            bw.WriteShort(this.pie.nCenterPointY);
            bw.WriteShort(this.pie.nMajorAxis);
            bw.WriteShort(this.pie.nMinorAxis);
            bw.WriteShort(this.pie.nPoint1X);
            bw.WriteShort(this.pie.nPoint1Y);
            bw.WriteShort(this.pie.nPoint2X);
            bw.WriteShort(this.pie.nPoint2Y);
        }

        /// <summary>
        /// The GetData
        /// </summary>
        /// <param name="screenCountManager">The screenCountManager<see cref="ScreenCountManager"/></param>
        /// <returns>The <see cref="IComponent"/></returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // The base component is cast to ClosedShapeComponent so that the arc points can be
            // set.
            var pieData = (ClosedShapeComponent)base.GetData(screenCountManager);

            // With a null manager no counter is consumed, which is how GetDataForNMF calls it.
            if (screenCountManager is not null)
            {
                pieData.EntityID = ++screenCountManager.PieCounter;
            }

            pieData.ComponentType = "PIE";

            Point point = new Point
            {
                X = this.vectorData.nDisplayPointX,
                Y = this.vectorData.nDisplayPointY
            };
            pieData.StartPoint = point;

            // The end corner is inclusive: display point (10,20) with width 41 and height 21 gives
            // (50,40).
            point = new Point
            {
                X = (this.vectorData.nDisplayPointX + this.vectorData.nWidth) - 1,
                Y = (this.vectorData.nDisplayPointY + this.vectorData.nHeight) - 1
            };
            pieData.EndPoint = point;

            pieData.Arc_PieStart.X = this.pie.nPoint1X;
            pieData.Arc_PieStart.Y = this.pie.nPoint1Y;
            pieData.Arc_PieEnd.X = this.pie.nPoint2X;
            pieData.Arc_PieEnd.Y = this.pie.nPoint2Y;

            return pieData;
        }

        /// <summary>
        /// The GetDataForNMF
        /// </summary>
        /// <returns>The <see cref="IComponent"/></returns>
        public override IComponent GetDataForNMF()
        {
            // The bounds from GetData are replaced: the start corner is the centre minus the axes,
            // and the end corner adds the header width and height less one. For centre (30,40),
            // axes 20 and 10, and size 41×21, the result is (10,30) to (50,50).
            var component = this.GetData(null);
            Point point = new Point
            {
                X = this.pie.nCenterPointX - this.pie.nMajorAxis,
                Y = this.pie.nCenterPointY - this.pie.nMinorAxis
            };
            component.StartPoint = point;

            point = new Point
            {
                X = (component.StartPoint.X + this.vectorData.nWidth) - 1,
                Y = (component.StartPoint.Y + this.vectorData.nHeight) - 1
            };
            component.EndPoint = point;

            return component;
        }

        /// <summary>
        /// The Read
        /// </summary>
        /// <param name="rw">The rw<see cref="BinaryReaderEx"/></param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // The base header must be read first so that the reader is positioned at the Pie
            // fields.
            base.Read(ref rw);

            this.pie.byType = rw.ReadByte();
            this.pie.byDummy1 = rw.ReadByte();
            this.pie.nDummy2 = rw.ReadShort();
            this.pie.nCenterPointX = rw.ReadShort();
            this.pie.nCenterPointY = rw.ReadShort();
            this.pie.nMajorAxis = rw.ReadShort();
            this.pie.nMinorAxis = rw.ReadShort();
            this.pie.nPoint1X = rw.ReadShort();
            this.pie.nPoint1Y = rw.ReadShort();
            this.pie.nPoint2X = rw.ReadShort();
            this.pie.nPoint2Y = rw.ReadShort();
        }

        /// <summary>
        /// The GetSize
        /// </summary>
        /// <returns>The <see cref="UInt32"/></returns>
        public override UInt32 GetSize()
        {
            // The size is the base size plus the marshalled Pie struct size, the same sum that the
            // constructors store in nDataSize.
            var Ret = base.GetSize();
            Ret += (UInt32)Marshal.SizeOf(this.pie);
            return Ret;
        }
    }
}
