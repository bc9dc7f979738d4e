/*
 * Paints a video display part. When the part sits on an unselected back layer, or the user lacks
 * display authority outside the part library panel, Paint only clears IsSelected; otherwise it
 * paints the base shape and its info. Resizing is bounded by the minimum size of the part's
 * representation. The other overrides forward to the base class.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Draw Video Display Shape
    /// </summary>
    public class DrawVideoDisplay : DrawCompositShapeComponent
    {
        /// <summary>
        /// Assigned only in Paint, so ProcessResize expects Paint to have run first.
        /// </summary>
        private PartObjectComponent videoDisplayComponent;

        /// <summary>
        /// Constructor for Drawing a video display
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public DrawVideoDisplay(Point from, Point to, DrawingPanel site, string componentTypeName)
            : base(from, to, site, componentTypeName)
        {
        }
        #region IDrawObject Members
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF=false)
        {

            videoDisplayComponent = (PartObjectComponent)datacomponent;
            VideoDisplayCDC localVideoDisplayCDC = (VideoDisplayCDC)((ShapeComponent)videoDisplayComponent).partDataCDC;

            // && binds tighter than ||: the part is hidden when raccdc exists, the front layer is
            // not selected and this part is on the back layer, or, on its own, when outside the
            // part library panel GetDisplayAuthorityForComponant returns false.
            if (DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.datacomponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(localVideoDisplayCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
            }
            else
            {
                /////////初始化PartLabelCDC/////////
                base.Paint(graphics, localVideoDisplayCDC);

                ((PartLabelCDC)localVideoDisplayCDC).InputSecurity = 0;

                base.ShowInfo(graphics, localVideoDisplayCDC, string.Empty, false, false, true);
            }
        }

        /// <summary>
        /// Only forwards to the base, as do Shift, Move, ResizeEntity and SetComponent below.
        /// </summary>
        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }

        public override void Shift(Point p)
        {
            base.Shift(p);
        }

        public override void Move(Point p)
        {
            base.Move(p);
        }

        public override void ProcessResize(Point endpt, System.Drawing.Point refpoint)
        {
            PartLabelCDC partCDC = (PartLabelCDC)((ShapeComponent)videoDisplayComponent).partDataCDC;
            RepresentationManager.Default.SetPartCurrentName(((ShapeComponent)videoDisplayComponent).partDataCDC.EntityType);
            // The representation is found by the part's entity type, first set as the current part
            // name, and by its OFF image ID.
            Representation _representation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partCDC.OFFImageID);
            // Without the alternate flange, the flange representation's MinSize replaces the
            // representation's own before ResizeRectangle uses it. This expects the part data to
            // be a PartImageCDC and the representation a ComplexRepresentation.
            if (!((PartImageCDC)((ShapeComponent)videoDisplayComponent).partDataCDC).UseAlternateFlange)
            {
                _representation.MinSize = ((ComplexRepresentation)_representation).FlangeRepresentation.MinSize;
            }
            ResizeRectangle(endpt, refpoint, _representation.MinSize);
        }

        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }

        public override void SetComponent(IComponent component)
        {          
            base.SetComponent(component);
        }
        #endregion

    }
}
