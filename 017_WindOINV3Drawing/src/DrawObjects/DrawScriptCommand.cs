/*
 * Draws a script command marker as a ghost shape with its script ID as info, but only while the
 * drawing's command-object display is switched on; otherwise Paint draws nothing.
 */
using System.Drawing;

using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Drawing.Drawing2D;

namespace WindOINV3.Drawing.DrawObjects
{
    class DrawScriptCommand : DrawPartObject
    {
        private PartObjectComponent scriptCommand;

        /// <summary>
        /// The marker starts as a 20 by 20 box with its top-left corner at the given point.
        /// </summary>
        public DrawScriptCommand(Point from, DrawingPanel site, string ComponentTypeName)
            : base(from, new Point(from.X + 20, from.Y + 20), site, ComponentTypeName)
        {
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.objRACCDC = this.DrawingSite.DrawObject.raccdc;
            if (this.objRACCDC.DrawCommandObject)
            {
                this.scriptCommand = (PartObjectComponent)this.datacomponent;
                // This local holds the part data; the field with the same name holds the
                // component.
                PartDataCDC scriptCommand = this.scriptCommand.partDataCDC;

                graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                graphics.PageScale = this.DrawingSite.ScaleZoom;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                this.DefaultFont = this.DrawingSite.font;
                // Copies the current coordinates into the part data before drawing, so the stored
                // positions follow moves.
                scriptCommand.ptStart = this.StartCoordinate;
                scriptCommand.ptEnd = this.EndCoordinate;
                this.DrawGhostShape(graphics);

                this.ShowInfo(graphics, scriptCommand, scriptCommand.ScriptID.ToString(),true,true,false);
            }
        }
    }
}
