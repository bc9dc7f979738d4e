/*
 * Draws a bit write command as a ghost shape with its info text, and only while DrawCommandObject
 * is set on the panel's raccdc.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Drawing.DrawObjects
{
    internal class DrawBitWriteCommand : DrawPartObject
    {
        #region Constructor
        /// <summary>
        /// The part always begins as a 20 by 20 box from the given point, so (100,50) gives an end
        /// point of (120,70).
        /// </summary>
        public DrawBitWriteCommand(Point @from, DrawingPanel site, string componentTypeName)
            : base(@from, new Point(@from.X + 20, @from.Y + 20), site, componentTypeName)
        {
        }
        #endregion

        #region Overrides
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            if (objRACCDC.DrawCommandObject)
            {
                // Refreshed from datacomponent on each paint that draws.
                bitWriteComponent = (PartObjectComponent)datacomponent;
                var bitWriteCDC = bitWriteComponent.partDataCDC as BitWriteCommandCDC;

                #region Graphics settings
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = SmoothingMode.None;
                #endregion

                #region Update cdc
                DefaultFont = DrawingSite.font;
                // Copies the live start and end points into the command data so the stored
                // geometry matches where the ghost shape is drawn.
                bitWriteCDC.ptStart = StartCoordinate;
                bitWriteCDC.ptEnd = EndCoordinate;
                #endregion

                DrawGhostShape(graphics);
                ShowInfo(graphics, bitWriteCDC, bitWriteCDC.SDestinationDevice, true, true, false);

            }
        }

        #endregion

        #region Variables
        PartObjectComponent bitWriteComponent = null;
        #endregion
    }
}
