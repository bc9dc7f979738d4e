namespace WindOINV3.Drawing.DrawObjects
{
    using System.Drawing;
    using System.Drawing.Imaging;

    using WindOINV3.Common;
    using WindOINV3.CDC;
    using WindOINV3.Data;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Global;

    /// <summary>
    /// Draws a multi-function button on the design canvas, hiding it when the layer or
    /// display-security rules say so and labelling it with the device of its first command type.
    /// </summary>
    public class DrawMultiButton : DrawPartObject
    {
        PartObjectComponent mutliButtonComponent;
        public DrawMultiButton(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
           
        }

        /// <summary>
        /// This function process resizing of text out put
        /// </summary>
        /// <param name="endpt"></param>
        /// <param name="refpoint"></param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // mutliButtonComponent is only assigned in Paint, so a resize before the first paint
            // meets a null field.
            PartLabelCDC multiButtonCDC = (PartLabelCDC)(mutliButtonComponent.partDataCDC);
            ProcessResize(endpt, refpoint, multiButtonCDC);
        }


        /// <summary>
        /// This function draws multi function button on the screen
        /// </summary>
        /// <param name="graphics"></param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            mutliButtonComponent = (PartObjectComponent)datacomponent;
            MultiFunctionButtonCDC multiButtonCDC = (MultiFunctionButtonCDC)(mutliButtonComponent.partDataCDC);

            // && binds tighter than ||, so the security test applies even when raccdc is null,
            // while the back-layer test needs raccdc to be set.
            if ((DrawingSite.DrawObject.raccdc != null) &&
                (!DrawingSite.DrawObject.raccdc.IsFrontLayerSelected &&
                    mutliButtonComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER) ||
                (!DrawingSite.IsPartLibScreenPanel &&
                 !Helper.GetDisplayAuthorityForComponant(multiButtonCDC.DisplaySecurity)))
            {
                // A hidden button is also deselected, so it can no longer be dragged or edited
                // while invisible.
                IsSelected = false;
                return;
            }

            // The body is painted before the info text so the device label ends up on top of it.
            base.Paint(graphics, multiButtonCDC);

            // Logic to show the selected line command and port number in the screen
            // A multibutton will always have one command type in the list of command types
            if (multiButtonCDC.LstCommandType.Count > 0)
            {
                // Only the first command type gives the device label; any further entries are
                // ignored here.
                PartDataCDC partDataCDC = multiButtonCDC.LstCommandType[0];
                string deviceString = GetDeviceString(partDataCDC);
                if (string.IsNullOrEmpty(deviceString))
                {
                    // An empty device string still goes through ShowInfo, so the label area is
                    // redrawn even with no device.
                    ShowInfo(graphics, multiButtonCDC, string.Empty);
                }
                else
                {
                    ShowInfo(graphics, multiButtonCDC, deviceString);
                }
            }
            else
            {
                ShowInfo(graphics, multiButtonCDC, string.Empty);
            }
        }
    }
}
