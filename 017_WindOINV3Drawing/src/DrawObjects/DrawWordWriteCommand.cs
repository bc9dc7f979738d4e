/*
 * Paints a word-write command part on the drawing panel: only when the panel's command-drawing
 * flag is set, it copies the part's current start and end points into its command data, draws the
 * ghost shape, then shows the part's info for its destination device.
 */
namespace WindOINV3.Drawing.DrawObjects
{
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using WindOINV3.CDC;
    using Data;
    using FontManager;
    using System.Linq.Expressions;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using WindOINV3.Common;

    class DrawWordWriteCommand : DrawPartObject
    {
        PartObjectComponent wordWriteComponent;

        /// <summary>
        /// The end point is set 20 units right of and below the start, so a part placed at (100,50)
        /// spans to (120,70).
        /// </summary>
        public DrawWordWriteCommand(Point from, DrawingPanel site,string componentTypeName)
            : base(from, new Point(from.X+20,from.Y+20), site, componentTypeName)
        {
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FrontOfAllLayers, bool isDrawingOnNMF = false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            // When the flag is off, nothing is drawn and the graphics settings stay unchanged.
            if (objRACCDC.DrawCommandObject)
            {
                wordWriteComponent = (PartObjectComponent)this.datacomponent;


                WordWriteCommandCDC componentCDC = wordWriteComponent.partDataCDC as WordWriteCommandCDC;


                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = SmoothingMode.None;
                DefaultFont = DrawingSite.font;

                // These points are copied before ShowInfo, so the info it shows uses the part's
                // current position.
                componentCDC.ptStart = StartCoordinate;
                componentCDC.ptEnd = EndCoordinate;

                DrawGhostShape(graphics);
                base.ShowInfo(graphics, componentCDC, componentCDC.SDestinationDevice);

            }
        }
    }
}
