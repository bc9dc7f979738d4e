using System.Drawing;
using System.Drawing.Drawing2D;

using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Pilot lamp drawn from its representation, labelled with its reference or trigger device.
    /// </summary>
    public class DrawPilotLamp : DrawPartObject
    {

        private PartObjectComponent pilotLampComponent;

        /// <summary>
        /// This is the constructor
        /// </summary>
        /// <param name="from">starting point</param>
        /// <param name="to">ending point</param>
        /// <param name="site">panel in which to draw</param>
        /// <param name="compontntTypeName">name of the component</param>
        public DrawPilotLamp(System.Drawing.Point from, System.Drawing.Point to, DrawingPanel site, string ComponentTypeName): base(from, to, site, ComponentTypeName)
		{
		}

        /// <summary>
        /// This function is used to process resizing
        /// </summary>
        /// <param name="endpt">point to resize to</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Uses the component cached by Paint or ResizeEntity, so one of them must have run
            // first.
            PartLabelCDC plACDC = (PartLabelCDC)this.pilotLampComponent.partDataCDC;
            this.ProcessResize(endpt, refpoint, plACDC);
        }
		
		/// <summary>
		/// This function is used to paint over the drawing
		/// </summary>
		/// <param name="dc">device context in which to draw</param>
		public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
		{
            this.pilotLampComponent = (PartObjectComponent)this.datacomponent;
            PilotLampCDC plCDC = (PilotLampCDC)this.pilotLampComponent.partDataCDC;
            // Hidden for reference-layer objects while the front layer is unselected, and outside
            // the part library when the user lacks display authority.
            if ((this.DrawingSite.DrawObject.raccdc != null && !this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.pilotLampComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(((PartDataCDC)plCDC).DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }
            base.Paint(graphics, plCDC);
            // The lamp's reference or trigger device is shown as its label.
            this.ShowInfo(graphics, plCDC, plCDC.SReferenceOrTriggerDevice, true,true,true);
        }

        /// <summary>
        /// This function is used to resize the device
        /// </summary>
        /// <param name="endPoint">end point</param>
        public override void ResizeEntity(Point endPoint)
        {
            this.pilotLampComponent = (PartObjectComponent)this.datacomponent;
            PartLabelCDC plCDC = (PartLabelCDC)this.pilotLampComponent.partDataCDC;
            this.ResizeEntity(endPoint, plCDC);
        }
	}
}
