/*
 * Serializes a fill shape as the common vector header followed by two shorts holding the fill
 * start point. The constructors take the point from a FillComponent and set nDataSize. Write and
 * Read keep the same order (header, X, Y), and GetData rebuilds a FillComponent from the point
 * that Read stored.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
namespace WindOINV3.Serialization.Shapes
{
    /// <summary>
    /// A fill is written as the common vector header followed by the point the fill starts from.
    /// </summary>
    public class DrawFillSerializer : VectorDataSerializer
    {
        private Fill fill = new Fill(false);
        public DrawFillSerializer()
        {
        }
        public DrawFillSerializer(IComponent component)
            : base(component)
        {
            SetData(component);
            // The size covers the fixed vector header plus the Fill struct, so GetSize must stay
            // in step with it.
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(fill));
        }
        public DrawFillSerializer(IComponent component, Point NMFStartPt)
            : base(component)
        {
            // SetData stores the unshifted point first, and the next two lines overwrite it: for
            // example, selectedPaintPointX 120 with NMFStartPt.X 100 is stored as 20.
            SetData(component);
            // The start point is shifted by the export origin like the points of the other shapes.
            fill.PointX = (short)(((FillComponent)component).selectedPaintPointX - NMFStartPt.X);
            fill.PointY = (short)(((FillComponent)component).selectedPaintPointY - NMFStartPt.Y);
            vectorData.nDataSize = (short)(VectorData.GetFixedDataSize() + Marshal.SizeOf(fill));
        }

        public override void SetData(IComponent component)
        {
            base.SetData(component);
            FillComponent fillComponent = (FillComponent)component;
            fill.PointX = (short)fillComponent.selectedPaintPointX;
            fill.PointY = (short)fillComponent.selectedPaintPointY;
        }
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            bw.WriteShort(fill.PointX);
            bw.WriteShort(fill.PointY);
        }
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            FillComponent fillComponent = (FillComponent)base.GetData(screenCountManager);
            // With a counter, the pre-increment gives each fill the next FillCounter value as its
            // EntityID; with null, the EntityID is left as the base sets it.
            if (screenCountManager != null)
                fillComponent.EntityID = ++screenCountManager.FillCounter;
            fillComponent.SelectedPaintPoint = new Point((int)fill.PointX, (int)fill.PointY);
            return fillComponent;
        }
        public override IComponent GetDataForNMF()
        {
            // Passing null keeps the screen counters untouched for this path.
            return GetData(null);
        }
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            fill.PointX = rw.ReadShort();
            fill.PointY = rw.ReadShort();
        }
        /// <summary>
        /// Adds the Fill struct size to the base size.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + Marshal.SizeOf(fill));
        }
    }
}
