/*
 * Paints a word button part and passes the button's part data to the resize overloads. Paint
 * returns early and clears IsSelected when the button sits on an unselected back layer or the user
 * lacks display authority outside the part library panel. Otherwise it paints the base shape and
 * labels it with the destination device string.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Class that represents a word button
    /// </summary>
    public class DrawWordButton : DrawPartObject
    {

        /// <summary>
        /// Assigned in Paint and ResizeEntity; ProcessResize reads it, so one of those must run
        /// first.
        /// </summary>
        private PartObjectComponent wordButtonComponent;        

        /// <summary>
        /// Constructor for Drawing a Word button
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public DrawWordButton(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }

        public override void ProcessResize(Point endpt, System.Drawing.Point refpoint)
        {
            var wordButtonCDC = (PartLabelCDC)((ShapeComponent)wordButtonComponent).partDataCDC;
            // Delegates to the overload that takes the button's part data.
            ProcessResize(endpt, refpoint, wordButtonCDC);
        }

        /// <summary>
        /// Paint Word Button
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="isConnectionPointCorrect"></param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF=false)
        {
            wordButtonComponent = (PartObjectComponent)datacomponent;
            WordButtonCDC localWordButtonCDC = (WordButtonCDC)((ShapeComponent)wordButtonComponent).partDataCDC;
            // && binds before ||: hidden when raccdc exists, the front layer is not selected and
            // this is a back-layer part, or when display authority is denied outside the part
            // library panel.
            if (DrawingSite.DrawObject.raccdc!=null&&!DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.datacomponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(localWordButtonCDC.DisplaySecurity)))
            {                
                this.IsSelected = false;
                return;
            }
            else
            {                
                /////////初始化PartLabelCDC/////////
                base.Paint(graphics, localWordButtonCDC);

                // The text shown is SDestinationDevice.
                base.ShowInfo(graphics, localWordButtonCDC, localWordButtonCDC.SDestinationDevice, true, true, true);
            }

        }

        /// <summary>
        /// Resize Entity based on the given point
        /// </summary>
        /// <param name="endPoint"></param>
        /// 
        public override void ResizeEntity(Point endPoint)
        {
            // Refreshes the field from datacomponent before resizing, so this path does not depend
            // on Paint having run.
            wordButtonComponent = (PartObjectComponent)datacomponent;
            ResizeEntity(endPoint, (PartLabelCDC)((ShapeComponent)wordButtonComponent).partDataCDC);
        }
    }
}
