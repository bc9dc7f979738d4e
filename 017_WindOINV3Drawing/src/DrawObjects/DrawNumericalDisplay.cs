/*
 * Draws a numerical-display part on a DrawingPanel. Paint applies the layer and display-security
 * hiding rule, then draws the base shape and an info label built from the display device address.
 * The text override formats the numeric value and hands it to the shared numeric-object text
 * routine. Unlike the input parts, this type has no pop-up frame.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawNumericalDisplay : DrawPartObject
    {
        /// <summary>
        /// Refreshed from datacomponent by Paint and ResizeEntity; ProcessResize uses whatever
        /// value was cached last.
        /// </summary>
        private PartObjectComponent NumericalDisplayComponent;
        /// <summary>
        ///
        ///Draw NumericalDisplay Class Constructor
        /// </summary>
        /// <param name="from">from drawing point</param>
        /// <param name="to">to drawing point</param>
        /// <param name="site">drawing panel</param>
        /// <param name="ComponentTypeName">Component Type Name</param>
        public DrawNumericalDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName) { }

        /// <summary>
        /// Resize the NumericalDisplay DrawObject
        /// </summary>
        /// <param name="endpt">end point</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Depends on an earlier Paint or ResizeEntity having set NumericalDisplayComponent.
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.NumericalDisplayComponent).partDataCDC;
            ProcessResize(endpt, refpoint, labelcdc);
        }

        /// <summary>
        /// Draws the NumericalDisplay DrawObject
        /// </summary>
        /// <param name="graphics">graphics</param>
        /// <param name="isConnectionPointCorrect">isConnectionPointCorrect</param>
        /// <param name="layer">layer</param>
        /// /// <param name="isDrawingOnNMF">isDrawingOnNMF</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.NumericalDisplayComponent = (PartObjectComponent)this.datacomponent;
            var numericDisplayCDC = (NumericDisplayCDC)((PartObjectComponent)this.NumericalDisplayComponent).partDataCDC;

            // The part is skipped and deselected when raccdc exists, its front layer is not
            // selected and the part is on the back layer, or, outside the part-library panel, when
            // display security denies display.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)NumericalDisplayComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(numericDisplayCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            // Draw Ghost Shape
            base.Paint(graphics, numericDisplayCDC);

            // Draw Serial No Rectangle, Device Address and Register
            base.ShowInfo(graphics, (NumericDisplayCDC)((PartObjectComponent)this.NumericalDisplayComponent).partDataCDC, numericDisplayCDC.DisplayDeviceAddr, true, true, true);
        }

        /// <summary>
        /// ResizeEntity
        /// </summary>
        /// <param name="endPoint"> Endpoint </param>
        public override void ResizeEntity(Point endPoint)
        {
            this.NumericalDisplayComponent = (PartObjectComponent)this.datacomponent;
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.NumericalDisplayComponent).partDataCDC;
            ResizeEntity(endPoint, labelcdc);
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            string displayText = string.Empty;
            var numericDisplayCDC = (NumericDisplayCDC)partLabelCDC;
            // The value is formatted from the CDC first, then drawn using the part's TextID.
            displayText = GetDisplayTextForNumericalDisplay(numericDisplayCDC);
            DrawTextForNumericObject(graphics, partLabelCDC, displayText, numericDisplayCDC.TextID, false);
        }
    }
}
