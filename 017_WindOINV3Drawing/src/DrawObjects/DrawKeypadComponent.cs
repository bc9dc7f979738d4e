using System.Drawing;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// KeypadDrawObject
    /// </summary>
    public class DrawKeypadComponent : DrawCompositShapeComponent
    {
        /// <summary>
        /// This field is never read; DrawSubPartNames declares a local of the same name that hides
        /// it.
        /// </summary>
        private Rectangle ComponentRect;

        #region Constructors

        /// <summary>
        /// Instantiate a new KeypadDrawObject
        /// </summary>
        public DrawKeypadComponent()
        {

        }

        /// <summary>
        /// Constructor with 4 Parametres
        /// </summary>
        /// <param name="from">StartPoint</param>
        /// <param name="to">EndPoint</param>
        /// <param name="site">DrawingPanel of DrawingSite</param>
        /// <param name="componentTypeName">ComponentTypeName </param>
        public DrawKeypadComponent(Point from, Point to, DrawingPanel site, string componentTypeName)
            : base(from, to, site, componentTypeName)
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This Function Paints the KeypadComponent
        /// </summary>
        /// <param name="graphics"></param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = 0, bool isDrawingOnNMF = false)
        {
            compositShapeComp = (CompositShapeComponent)datacomponent;
            var partLabelCDC = (KeypadCDC)compositShapeComp.partDataCDC;

            // Cached here because DrawSubPartNames reads it without a null check; it must be
            // non-null before that call.
            objRACCDC = DrawingSite.DrawObject.raccdc;
            if ((objRACCDC != null && objRACCDC.IsFrontLayerSelected == false) &&
                datacomponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
            {
                IsSelected = false;
                return;
            }

            // The keypad has no display permission check, unlike the key button and message
            // display, so only the layer rule can hide it.
            base.Paint(graphics, partLabelCDC);

            // Names are drawn after the body so they sit on top of it.
            if (objRACCDC != null)
                DrawSubPartNames(graphics);
        }

        /// <summary>
        /// Looping all child components
        /// </summary>
        public void DrawSubPartNames(Graphics graphics)
        {
            Rectangle ComponentRect = new Rectangle();
            foreach (IComponent component in compositShapeComp.subComponentsList)
            {
                PartObjectComponent condition = (PartObjectComponent)component;

                if (objRACCDC.ShowPartName)
                {
                    // The font grows with ScaleZoom, so the label keeps a 7-point size relative to
                    // the zoomed drawing; each sub-part gets a black box exactly the size of its
                    // measured name, anchored at its start point.
                    using (Font nameFont = new Font("Arial", 7 * DrawingSite.ScaleZoom))
                    using (SolidBrush backBrush = new SolidBrush(Color.Black))
                    {
                        ComponentRect = new Rectangle(new Point(condition.StartX, condition.StartY), Size.Ceiling(graphics.MeasureString(condition.Name, nameFont)));
                        graphics.FillRectangle(backBrush, ComponentRect);
                        graphics.DrawString(condition.Name.ToString(), nameFont,
                            SolidBrush, ComponentRect);
                    }
                }
            }
        }

        /// <summary>
        /// This function is called when the page is in the Locating mode and 
        /// the mouse button is still down.
        /// </summary>
        /// <param name="p">Mouse position.</param>
        public override void ProcessShift(Point p)
        {
            // Only the keypad frame is shifted during the drag; sub-parts move once the shift is
            // committed in Shift.
            base.ProcessShift(p);
        }

        /// <summary>
        /// This function shift the keypad by the mouse position offset.
        /// </summary>
        /// <param name="p">Mouse position offset.</param>
        public override void Shift(Point p)
        {
            base.Shift(p);

            // Every sub-part moves by the same offset, and both the component points and its CDC
            // points are updated so the two stay in step.
            foreach (IComponent item in compositShapeComp.subComponentsList)
            {
                PartObjectComponent obj = (PartObjectComponent)item;
                obj.StartPoint = new Point(obj.StartPoint.X + p.X, obj.StartPoint.Y + p.Y);
                obj.EndPoint = new Point(obj.EndPoint.X + p.X, obj.EndPoint.Y + p.Y);
                obj.partDataCDC.ptStart = obj.StartPoint;
                obj.partDataCDC.ptEnd = obj.EndPoint;
            }
        }
        /// <summary>
        /// This function is called when the page is in the Locating mode and 
        /// the mouse button is still down.
        /// </summary>
        /// <param name="p">Mouse position.</param>
        public override void ProcessMove(Point p)
        {
            // During the drag only the frame follows the mouse; the CDC points are updated only
            // when Move commits the change.
            base.ProcessMove(p);
        }

        /// <summary>
        /// This function moves the keypad by the mouse position offset.
        /// </summary>
        /// <param name="p">Mouse position offset.</param>
        public override void Move(Point p)
        {
            // After the base move, the CDC is given the frame's new start and end so the saved
            // data matches what is drawn.
            base.Move(p);
            ((KeyPadComponent)datacomponent).partDataCDC.ptStart = this.StartCoordinate;
            ((KeyPadComponent)datacomponent).partDataCDC.ptEnd = this.EndCoordinate;
        }

        /// <summary>
        /// This function is called when the part is specified by StartPoint and referencePoint
        /// It assigns the drawn rectangle to the final shape using StartPoint of this shape and endpt.
        /// </summary>
        /// <param name="endpt">Your current pointer.</param>
        /// <param name="refpoint">Reference point.</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            Size minSizeForKeyPadRepresentation;
            PartLabelCDC partLabelCDC = (PartLabelCDC)compositShapeComp.partDataCDC;
            // The minimum size comes from the current part's representation for this keypad's OFF
            // image, so a resize can never make the keypad smaller than its layout allows.
            minSizeForKeyPadRepresentation = ((WindOINV3.RepManager.RepresentationClasses.ComplexRepresentation)WindOINV3.RepManager.RepresentationManager.Default.
                                RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(),
                                (int)partLabelCDC.OFFImageID)).GetMinSizeForKeyPadRepresentation();

            this.ResizeRectangle(endpt, refpoint, minSizeForKeyPadRepresentation);
        }

        /// <summary>
        /// This function Resizes the Existing 
        /// </summary>
        /// <param name="endPoint"></param>
        public override void ResizeEntity(Point endPoint)
        {
            ((KeyPadComponent)compositShapeComp).SetDefaultCoordsToSubComponentListAndResize(this.snapRect);
            // Sub-components are laid out from snapRect before the base resize runs, so they are
            // placed using the snapped rectangle.
            base.ResizeEntity(endPoint);
        }

        public override void SetComponent(IComponent component)
        {
            base.SetComponent(component);
        }

        /// <summary>
        /// Left empty on purpose so the keypad draws no data-display text of its own; only sub-part
        /// names appear.
        /// </summary>
        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {

        }

        #endregion
    }
}
