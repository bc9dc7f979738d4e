using System;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.Shapes
{
    /// <summary>
    /// Defines the <see cref="DrawRectangleSerializer" />
    /// </summary>
    public class DrawRectangleSerializer : VectorDataSerializer
    {
        /// <summary>
        /// Defines the rect
        /// </summary>
        private Rectangle rect = new Rectangle(false);

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawRectangleSerializer"/> class.
        /// </summary>
        public DrawRectangleSerializer() : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawRectangleSerializer"/> class.
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        public DrawRectangleSerializer(IComponent component) : base(component)
        {
            // Shadow, rounding and corners come from SetData; the size below must follow it so the
            // structure is final.
            this.SetData(component);
            //set data
            this.vectorData.nDataSize = (short)((uint)VectorData.GetFixedDataSize() + Marshal.SizeOf(this.rect));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawRectangleSerializer"/> class.
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        /// <param name="NMFStartPt">The NMFStartPt<see cref="Point"/></param>
        public DrawRectangleSerializer(IComponent component, Point NMFStartPt) : base(component)
        {
            this.SetDataForNMF(component, NMFStartPt);
            // set data
            this.vectorData.nDataSize = (short)((uint)VectorData.GetFixedDataSize() + Marshal.SizeOf(this.rect));
        }


        /// <summary>
        /// The SetDataForNMF
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        /// <param name="NMFStartPt">The NMFStartPt<see cref="Point"/></param>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            this.SetData(component);
            // Both corners are shifted by the drawing start point, while rounding fields keep
            // their SetData values.
            this.rect.Point1X = (short)(component.StartPoint.X - NMFStartPt.X);
            this.rect.Point1Y = (short)(component.StartPoint.Y - NMFStartPt.Y);
            this.rect.Point2X = (short)(component.EndPoint.X - NMFStartPt.X);
            this.rect.Point2Y = (short)(component.EndPoint.Y - NMFStartPt.Y);
        }

        /// <summary>
        /// The SetData
        /// </summary>
        /// <param name="component">The component<see cref="IComponent"/></param>
        public override void SetData(IComponent component)
        {
            base.SetData(component);

            // The shadow lives in the shared header, not in the rectangle structure, and GetData
            // reads it back from there.
            this.vectorData.byShadow = (byte)(component as ClosedShapeComponent).Shadow;
            this.rect.RoundRectType = (byte)(component as ClosedShapeComponent).RoundType;
            this.rect.Dummy = 0;
            this.rect.RoundRectRadius = (short)(component as ClosedShapeComponent).RoundRadius;

            this.rect.Point1X = (short)component.StartPoint.X;
            this.rect.Point1Y = (short)component.StartPoint.Y;
            this.rect.Point2X = (short)component.EndPoint.X;
            this.rect.Point2Y = (short)component.EndPoint.Y;
        }

        /// <summary>
        /// The Write
        /// </summary>
        /// <param name="bw">The bw<see cref="BinaryWriterEx"/></param>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            // Field order must match Read, since fields are located only by position.
            bw.WriteByte(this.rect.RoundRectType);
            bw.WriteByte(this.rect.Dummy);
            bw.WriteShort(this.rect.RoundRectRadius);
            bw.WriteShort(this.rect.Point1X);
            bw.WriteShort(this.rect.Point1Y);
            bw.WriteShort(this.rect.Point2X);
            bw.WriteShort(this.rect.Point2Y);
        }

        /// <summary>
        /// The GetData
        /// </summary>
        /// <param name="screenCountManager">The screenCountManager<see cref="ScreenCountManager"/></param>
        /// <returns>The <see cref="IComponent"/></returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            var rectData = (ClosedShapeComponent)base.GetData(screenCountManager);

            if (screenCountManager is not null)
            {
                // The rectangle counter moves only when a manager is given.
                rectData.EntityID = ++screenCountManager.RectangleCounter;
            }

            rectData.Shadow = this.vectorData.byShadow;
            rectData.RoundType = this.rect.RoundRectType;
            rectData.RoundRadius = this.rect.RoundRectRadius;

            // Corners come from the rectangle record rather than the header display point and size
            // used by the pie.
            Point point = new Point
            {
                X = this.rect.Point1X,
                Y = this.rect.Point1Y
            };
            rectData.StartPoint = point;

            point = new Point
            {
                X = this.rect.Point2X,
                Y = this.rect.Point2Y
            };
            rectData.EndPoint = point;

            return rectData;
        }

        /// <summary>
        /// The GetDataForNMF
        /// </summary>
        /// <returns>The <see cref="IComponent"/></returns>
        public override IComponent GetDataForNMF()
        {
            // Relative records need no rebuilding here because the stored corners are returned as
            // they are.
            var component = this.GetData(null);
            return component;
        }

        /// <summary>
        /// The Read
        /// </summary>
        /// <param name="rw">The rw<see cref="BinaryReaderEx"/></param>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);

            this.rect.RoundRectType = rw.ReadByte();
            this.rect.Dummy = rw.ReadByte();
            this.rect.RoundRectRadius = rw.ReadShort();
            this.rect.Point1X = rw.ReadShort();
            this.rect.Point1Y = rw.ReadShort();
            this.rect.Point2X = rw.ReadShort();
            this.rect.Point2Y = rw.ReadShort();
        }

        /// <summary>
        /// The GetSize
        /// </summary>
        /// <returns>The <see cref="UInt32"/></returns>
        public override UInt32 GetSize()
        {
            var Ret = base.GetSize();
            Ret += (UInt32)Marshal.SizeOf(this.rect);
            return Ret;
        }
    }
}
