/*
 * Draws a bit button part on a drawing panel. Paint reads the part's data component into a field,
 * skips drawing when layer selection or display authority hides the part, and otherwise passes
 * painting and info text to base helpers. The resize methods forward to base overloads, passing
 * the component's data.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawBitButton : DrawPartObject
    {
        #region Variables
        /// <summary>
        /// Set by Paint and ResizeEntity. ProcessResize reads it, so one of those must run first.
        /// </summary>
        PartObjectComponent bitButtonComponent = null;
        #endregion

        #region Constructor
        public DrawBitButton(Point @from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(@from, to, site, ComponentTypeName)
        {
        }

        public override void ProcessResize(Point endpt, Point refpoint)
        {
            var partLabelCDC = (PartLabelCDC)bitButtonComponent.partDataCDC;
            ProcessResize(endpt, refpoint, partLabelCDC);
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            bitButtonComponent = (PartObjectComponent)datacomponent;
            BitButtonCDC bitButtonCDC = (BitButtonCDC)bitButtonComponent.partDataCDC;
            //Return if draw from other instance is not allowed.
            if (DrawingSite.DrawObject.raccdc != null && !(DrawingSite.DrawObject.raccdc.IsFrontLayerSelected) && bitButtonComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ||
                (!DrawingSite.IsPartLibScreenPanel
                && CDC.Helper.GetDisplayAuthorityForComponant(bitButtonCDC.DisplaySecurity) == false))
            {
                // Because && binds tighter than ||, the part is hidden in two cases: it sits on
                // the front layer while the front layer is not selected, or, outside the part
                // library panel, display authority is denied. A hidden part is also deselected.
                this.IsSelected = false;
                return;
            }
            Paint(graphics, bitButtonCDC);
            ShowInfo(graphics, bitButtonCDC, bitButtonCDC.SDestinationDevice, true, true, true);
        }

        /// <summary>
        /// Resizing Button entity based on the resizing parameter
        /// </summary>
        /// <param name="endPoint"> Resizing end point </param>
        public override void ResizeEntity(Point endPoint)
        {
            bitButtonComponent = (PartObjectComponent)datacomponent;
            var bitButtonCDC = (PartLabelCDC)bitButtonComponent.partDataCDC;
            ResizeEntity(endPoint, bitButtonCDC);
        }
        #endregion

    }
}
