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
    /// Selector switch drawn from its representation, with a label text of its own.
    /// </summary>
    public class DrawSelectorSwitch : DrawCompositShapeComponent
    {
        private PartObjectComponent selectorSwitchComponent;

        /// <summary>
        /// This is the constructor
        /// </summary>
        /// <param name="from">starting point</param>
        /// <param name="to">ending point</param>
        /// <param name="site">panel in which to draw</param>
        /// <param name="compontntTypeName">name of the component</param>
        public DrawSelectorSwitch(System.Drawing.Point from, System.Drawing.Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }

        /// <summary>
        /// This function is used to paint over the drawing
        /// </summary>
        /// <param name="dc">device context in which to draw</param>
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.selectorSwitchComponent = (PartObjectComponent)this.datacomponent;
            SelectorSwitchCDC selectorSwitchCDC = (SelectorSwitchCDC)this.selectorSwitchComponent.partDataCDC;
            base.Paint(graphics, selectorSwitchCDC);
            string strTriggerDevice = string.Empty;
            // The first notch's destination device labels the switch; empty when there are no
            // notches or it is blank.
            if (selectorSwitchCDC.NotchList.Count > 0) { if (!string.IsNullOrEmpty(selectorSwitchCDC.NotchList[0].StrDestDevice)) { strTriggerDevice = selectorSwitchCDC.NotchList[0].StrDestDevice; } }
            base.ShowInfo(graphics, selectorSwitchCDC, strTriggerDevice,true,true,true);
        }

        /// <summary>
        /// This function is oververided for PotentiometerL,if it gets out of bounds then it is dropped off..
        /// </summary>
        /// <param name="endPoint">point to shift to</param>
        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }

        /// <summary>
        /// This function is used to process  shifting.
        /// </summary>
        /// <param name="p">point to shift</param>
        /// <param name="compHelper">composite component helper</param>
        public override void Shift(Point p)
        {
            base.Shift(p);
        }

        /// <summary>
        /// This function is used to move the device.
        /// </summary>
        /// <param name="p">point to move to</param>
        /// <param name="compHelper">composite component helper</param>
        public override void Move(Point p)
        {
            base.Move(p);
        }

        /// <summary>
        /// This function is used to process resizing
        /// </summary>
        /// <param name="endpt">point to resize to</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // A resize is held at no less than 20x20 pixels.
            Size minSize = new Size(20, 20);
            this.ResizeRectangle(endpt, refpoint, minSize);
        }

        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }

        /// <summary>
        /// This function is used to set component by clonning
        /// </summary>
        /// <param name="component">component to be set</param>
        public override void SetComponent(IComponent component)
        {
            base.SetComponent(component);
        }

        /// <summary>
        /// This function is used to update position of reshape connection point
        /// </summary>
        public override void UpdateReshapeConnectionPoint()
        {
            // One numbered reshape point per freehand vertex, named "0", "1" and so on in order.
            reshapeConnectionPoints.Clear();
            int index = 0;
            foreach (System.Drawing.Point p in arrayForFreeHandshape)
            {
                ConnectionPoint point = new ConnectionPoint(p, this.DrawingSite);
                point.Name = (index++).ToString();
                ReshapeConnPoints.Add(point);
            }
        }

        /// <summary>
        /// Label text for this data display comes from the selector-switch text routine instead of
        /// the base routine.
        /// </summary>
        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            DrawTextForSelectorSwitch(graphics, partLabelCDC);
        }
    }
}
