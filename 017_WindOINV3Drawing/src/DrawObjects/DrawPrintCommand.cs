/*
 * Draws a print command marker as a fixed 20 by 20 ghost shape from its start point. It is drawn
 * only while the drawing site's raccdc allows command objects. Before drawing, the graphics unit
 * is set to pixels at the panel zoom with smoothing turned off. The shape's current start and end
 * coordinates are copied into the part data, so the data always holds the last painted position.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.RepManager;
using WindOINV3.FontManager;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Drawing.DrawObjects
{
    class DrawPrintCommand : DrawPartObject
    {
        #region PRIVATE MEMBERS
        private Data.DataObjects.PartObjectComponent printComponent = null;
        #endregion
        #region CONSTRUCTOR
        public DrawPrintCommand(Point from, DrawingPanel site, string componentTypeName)
            : base(from, new Point(from.X + 20, from.Y + 20), site, componentTypeName)
        {
        }
        #endregion
        #region METHODS
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, CDC.LayerOrderFrontBack layer = CDC.LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            if (objRACCDC.DrawCommandObject)
            {
                printComponent = (Data.DataObjects.PartObjectComponent)datacomponent;
                PartDataCDC printComponentDataCDC = printComponent.partDataCDC;
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = SmoothingMode.None;
                DefaultFont = DrawingSite.font;
                // Copies the on-screen coordinates into the data object before the ghost shape and
                // info text are drawn.
                printComponentDataCDC.ptStart = StartCoordinate;
                printComponentDataCDC.ptEnd = EndCoordinate;
                DrawGhostShape(graphics);
                ShowInfo(graphics, printComponentDataCDC, string.Empty, false, true, false);
            }
        }
        #endregion
    }
}
