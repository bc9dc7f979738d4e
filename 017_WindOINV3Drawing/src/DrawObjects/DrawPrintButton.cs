/*
 * Draws the print button part: Paint caches the bound component, hides the button when it is on
 * the back layer while the front layer isn't selected, or when the user lacks display authority
 * outside the part library panel, and otherwise draws it through the base class and ShowInfo.
 * ResizeEntity refreshes the cached component before resizing. ProcessResize uses the cache
 * without refreshing it, so Paint or ResizeEntity must have run first.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawPrintButton : DrawPartObject
    {
        #region Private members
        Data.DataObjects.PartObjectComponent printButtonComponent = null;
        #endregion

        #region CONSTRUCTOR
        public DrawPrintButton(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {

        }
        #endregion
        #region METHODS
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            PartLabelCDC printButtonCDC = (PartLabelCDC)printButtonComponent.partDataCDC;
            base.ProcessResize(endpt,refpoint, printButtonCDC);
        }
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, CDC.LayerOrderFrontBack layer = CDC.LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            printButtonComponent = (Data.DataObjects.PartObjectComponent)datacomponent;
            PrintButtonCDC printButtonCDC = (PrintButtonCDC)printButtonComponent.partDataCDC;
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && printButtonComponent.LayerOrder == CDC.LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !CDC.Helper.GetDisplayAuthorityForComponant(printButtonCDC.DisplaySecurity)))
            {
                // Clears selection so a hidden button does not stay selected.
                IsSelected = false;
                return;
            }
            base.Paint(graphics, printButtonCDC);
            ShowInfo(graphics, printButtonCDC, string.Empty, false, true, true);
        }
        public override void ResizeEntity(Point endPoint)
        {
            printButtonComponent = (Data.DataObjects.PartObjectComponent)datacomponent;
            PartLabelCDC printButtonCDC = (PartLabelCDC)printButtonComponent.partDataCDC;
            // Calls the base overload that takes the label data, passing the data freshly read
            // above.
            ResizeEntity(endPoint, printButtonCDC);
        }
        #endregion
    }
}
