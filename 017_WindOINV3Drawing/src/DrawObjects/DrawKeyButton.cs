using System.Drawing;
using System.Drawing.Drawing2D;

using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    ///     DrawKeyButton
    /// </summary>
    public class DrawKeyButton : DrawPartObject
    {
        /// <summary>
        /// Set from datacomponent on every Paint and ResizeEntity call; ProcessResize reads it
        /// without setting it, so it relies on one of those having run first.
        /// </summary>
        PartObjectComponent KeyButtonComponent;

        #region Constructors

        /// <summary>
        ///     Constructor with 4 parameters.
        /// </summary>
        /// <param name="from">
        ///     Contains the start Co_ordinate for the Key Button Component.
        /// </param>
        /// <param name="to">
        ///     Contains the end Co_ordinate for the Key Button Component.
        /// </param>
        /// <param name="site">
        ///     DrawingPanel where Key Button Component should be drawn.
        /// </param>
        /// <param name="ComponentTypeName">
        ///     Component type name of the Key Button Component.
        /// </param>
        public DrawKeyButton(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// This function contain call to ProcessResize
        /// </summary>
        /// <param name="endpt">Current Point</param>
        /// <param name="refpoint">Reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Uses the component cached by the last Paint or ResizeEntity, not the current
            // datacomponent; before either has run this field is null.
            PartLabelCDC partLabelCDC = (PartLabelCDC)(KeyButtonComponent.partDataCDC);
            this.ProcessResize(endpt, refpoint, partLabelCDC);
        }

        /// <summary>
        ///     Paint
        /// </summary>
        /// <param name="graphics">
        ///     Graphic(contains graphics context)
        /// </param>
        /// <param name="isConnectionPointCorrect">Is the connection point on the device terminal or no. It
        /// comes false if the device (Not part component) has been drawn on a wrong point.</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = 0, bool isDrawingOnNMF = false)
        {
            KeyButtonComponent = (PartObjectComponent)datacomponent;
            KeyButtonCDC keyButtonCDC = (KeyButtonCDC)KeyButtonComponent.partDataCDC;

            // Back-layer buttons are hidden only while layer selection data exists and the front
            // layer is not selected; with no raccdc every button is drawn.
            if ((DrawingSite.DrawObject.raccdc != null && DrawingSite.DrawObject.raccdc.IsFrontLayerSelected == false) &&
                datacomponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER )
            {
                // Clearing the selection keeps a hidden button from being left selected and acted
                // on while it is not drawn.
                IsSelected = false;
                return;
            }

            // The part-library panel skips the display permission check, so library parts always
            // show whatever their security setting.
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                if (!Helper.GetDisplayAuthorityForComponant(keyButtonCDC.DisplaySecurity))
                {
                    IsSelected = false;
                    return;
                }
            }

            //Draw the shape of Key Button
            this.Paint(graphics, keyButtonCDC);

            // Draw the Key button text

            if (!keyButtonCDC.IsGroupComponent)
            {
                // A stand-alone button passes true for the last two flags, while a grouped one
                // passes false and only shows the last item when it is not a reshape component.
                this.ShowInfo(graphics, keyButtonCDC, string.Empty, false, true, true);

            }
            else
            {
                this.ShowInfo(graphics, keyButtonCDC, string.Empty, false, false, !keyButtonCDC.IsReshapeComponent);
            }            
        }

        /// <summary>
        /// This function Resizes the Existing Key Button
        /// </summary>
        /// <param name="endPoint"></param>
        public override void ResizeEntity(Point endPoint)
        {
            KeyButtonComponent = (PartObjectComponent)datacomponent;
            PartLabelCDC partLabelCDC = (PartLabelCDC)KeyButtonComponent.partDataCDC;
            this.ResizeEntity(endPoint, partLabelCDC);
        }

        public override void UpdateReshapeConnectionPoint()
        {
            // Rebuilds the handles from scratch, so stale handles from an earlier shape never
            // survive; with no free-hand points the list stays empty.
            this.reshapeConnectionPoints.Clear();

            int iCount = 0;

            if (this.arrayForFreeHandshape != null)
            {
                foreach (Point p in this.arrayForFreeHandshape)
                {
                    // Handle names are the point indexes as text, "0", "1", "2" and so on, in the
                    // order of arrayForFreeHandshape.
                    this.ReshapeConnPoints.Add(new ConnectionPoint(p, this.DrawingSite) { Name = (iCount++).ToString() });
                }
            }


        }

        #endregion
    }
}
