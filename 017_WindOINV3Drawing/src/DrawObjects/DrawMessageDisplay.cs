using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    ///     DrawMessageDisplay
    /// </summary>
    public class DrawMessageDisplay : DrawPartObject
    {
        /// <summary>
        /// Refreshed by Paint and ResizeEntity; ProcessResize uses whatever component was cached
        /// there last and is null before either has run.
        /// </summary>
        private PartObjectComponent MessageDisplayComponent;

        #region Constructors

        /// <summary>
        ///     Constructor with 4 parameters.
        /// </summary>
        /// <param name="from">
        ///     Contains the start Co_ordinate for the Message Display Component.
        /// </param>
        /// <param name="to">
        ///     Contains the end Co_ordinate for the Message Display Component.
        /// </param>
        /// <param name="site">
        ///     DrawingPanel where Message Display Component should be drawn.
        /// </param>
        /// <param name="ComponentTypeName">
        ///     Component type name of the Message Display Component.
        /// </param>
        public DrawMessageDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Process Resizing
        /// </summary>
        /// <param name="endpt">Current Point</param>
        /// <param name="refpoint">Reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            PartLabelCDC partLabelCDC = (PartLabelCDC)(MessageDisplayComponent.partDataCDC);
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
            MessageDisplayComponent = (PartObjectComponent)datacomponent;
            MessageDisplayCDC messageCDC = (MessageDisplayCDC)MessageDisplayComponent.partDataCDC;

            // Hidden on the back layer only when layer data exists and the front layer is not
            // selected; without raccdc the display is always painted.
            if ((DrawingSite.DrawObject.raccdc != null && DrawingSite.DrawObject.raccdc.IsFrontLayerSelected == false) &&
                datacomponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
            {
                IsSelected = false;
                return;
            }

            // Display permission applies only outside the part-library panel, so the library
            // always shows the part.
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                if (!Helper.GetDisplayAuthorityForComponant(messageCDC.DisplaySecurity))
                {
                    // Dropping the selection keeps an invisible display from staying selected.
                    IsSelected = false;
                    return;
                }
            }

            //Draw the shape of Message Display
            this.Paint(graphics, messageCDC);

            // Draw Message Display here
            if (messageCDC.ChannelInfoStruct != null && messageCDC.ChannelInfoStruct.Count > 0)
                this.ShowInfo(graphics, messageCDC, messageCDC.ChannelInfoStruct[0].sDevice, true, true, true);
            else
                this.ShowInfo(graphics, messageCDC, string.Empty, true, true, true);
        }

        /// <summary>
        /// This function Resizes the Existing Message Display
        /// </summary>
        /// <param name="endPoint"></param>
        public override void ResizeEntity(Point endPoint)
        {
            MessageDisplayComponent = (PartObjectComponent)datacomponent;
            PartLabelCDC partLabelCDC = (PartLabelCDC)MessageDisplayComponent.partDataCDC;
            this.ResizeEntity(endPoint, partLabelCDC);
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            // The as-cast gives null for a label that is not a MessageDisplayCDC, and the next
            // line then throws.
            var messageCDC = partLabelCDC as MessageDisplayCDC;
            DrawMessageDisplayText(graphics, partLabelCDC, messageCDC.TextMessage, messageCDC.TextID);            
        }
        #endregion
    }
}
