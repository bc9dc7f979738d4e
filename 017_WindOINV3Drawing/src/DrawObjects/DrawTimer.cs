/*
 * Paints a timer part. When the drawing command object allows it, Paint sets pixel units and zoom,
 * copies the shape's start and end points into the part data, draws the ghost shape, and labels it
 * with the preset value or the reference device string. The constructor gives a new timer a 20 x
 * 20 box starting at the given point.
 */
using System.Drawing;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;

using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.RepManager;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Class that represents a timer
    /// </summary>
    internal class DrawTimer : DrawPartObject
    {
        #region Fields

        /// <summary>
        /// Reassigned from datacomponent on each Paint that draws.
        /// </summary>
        private PartObjectComponent timerComponent;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for Drawing a timer
        /// </summary>
        /// <param name="from"></param>
        /// <param name="site"></param>
        public DrawTimer(Point from, DrawingPanel site, string ComponentTypeName)
            : base(from, new Point(from.X + 20, from.Y + 20), site, ComponentTypeName)
        {
        }

        #endregion

        #region IDrawObject Members

        /// <summary>
        /// Paint Timer
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="isConnectionPointCorrect"></param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF=false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            // When DrawCommandObject is false, nothing is drawn and the part data is left as it
            // was.
            if (objRACCDC.DrawCommandObject)
            {
                timerComponent = (PartObjectComponent)datacomponent;
                TimerCDC localComponent = (TimerCDC)((ShapeComponent)timerComponent).partDataCDC;
               
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                DefaultFont = DrawingSite.font;

                // The part data gets the current coordinates before DrawGhostShape runs.
                localComponent.ptStart = StartCoordinate;
                localComponent.ptEnd = EndCoordinate;
                DrawGhostShape(graphics);

                string strDisplay = string.Empty;
                // CONSTANT mode shows PresetValue; any other mode shows the SReferenceDevice
                // string.
                if (localComponent.TimerPresetValueMode == eTimerPresetValueMode.CONSTANT)
                {
                    strDisplay = localComponent.PresetValue.ToString();
                }
                else
                {
                    strDisplay = localComponent.SReferenceDevice;
                }

                base.ShowInfo(graphics, localComponent, strDisplay, true, true, false);
            }
        }

        #endregion
    }
}
