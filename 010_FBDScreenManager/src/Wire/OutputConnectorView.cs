/*
 * Draws a function block's output terminal for one connector: a line along the connector
 * rectangle's top edge that extends half a block offset past its right side, then a connector cap
 * at the right end of that edge. Color comes from FBDGraphicsSettings.GetBrushes for the connector
 * and width from the block's output line width times the DPI ratio. An inverted output draws an
 * ellipse over the connector rectangle and, instead of the full line, only the stub from its right
 * edge outward.
 */
using FBCommonInterfaces;
using static FBD.FBDGlobal;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Enums;

namespace FBDScreenManager.Wire
{
    class OutputConnectorView : DrawingView
    {
        IFunctionBlock functionBlock;

        private bool _isSelected;
        IFBConnector connector;

        public OutputConnectorView(IFBConnector connector)
            : base(connector)
        {
            this.connector = connector;
        }

        public override void Draw(FBDGraphicsSettings gs)
        {
            DrawOutputLine(gs);
        }

        #region --- Output Line ---
        /// <summary>
        /// This Method draws the output line of function block
        /// </summary>
        private void DrawOutputLine(FBDGraphicsSettings gs)
        {
            Graphics drawingSpace = gs.Graphics;
            Rectangle connectorRectangle = connector.ConnectorRectangle;

            // Its own pen built from the shared brush and disposed before the cap is drawn; the
            // cap gets the brush itself, not this pen.
            Pen wirecolor = new Pen(gs.GetBrushes(connector));
            wirecolor.DashStyle = DashStyle.Solid;
            wirecolor.StartCap = LineCap.Round;
            wirecolor.EndCap = LineCap.Round;
            wirecolor.Width = GetLineWidth(gs);

            if (connector.IsInverted)
            {
                // Shifted up by half its height so the ellipse is centered on the top-edge line
                // that the wire follows.
                drawingSpace.DrawEllipse(wirecolor,
                   connectorRectangle.X, connectorRectangle.Y - connectorRectangle.Height / 2,
                   connectorRectangle.Width, connectorRectangle.Height);

                drawingSpace.DrawLine(wirecolor,
                    connectorRectangle.Right, connectorRectangle.Top,
                    connectorRectangle.Right + ScreenConstants.BlockOffset / 2, connectorRectangle.Top);
            }
            else
            {
                drawingSpace.DrawLine(wirecolor,
                    connectorRectangle.Left, connectorRectangle.Top,
                    connectorRectangle.Right + ScreenConstants.BlockOffset / 2, connectorRectangle.Top);
            }
            wirecolor.Dispose();
            //Draws the rounded cap at the wire edge
            DrawConnector(drawingSpace, gs.GetBrushes(connector),
                new Point(connectorRectangle.Right, connectorRectangle.Top), connector.IsConnectedToBlock);
            connectorRectangle.X += connectorRectangle.Width;
        }

        #endregion

        #region FBDTerminalEntity Members
        public IFunctionBlock FunctionBlock
        {
            get
            {
                return connector.FunctionBlock;
            }
            set
            {
                functionBlock = value;
            }
        }

        #endregion

        /// <summary>
        /// Gets the width of the line according to the monitor DPI
        /// </summary>
        private float GetLineWidth(FBDGraphicsSettings gs)
        {
            // Every output connector of a block gets the same width, since no connector number is
            // passed.
            return FunctionBlock.GetDrawingLineWidthOfOutConnenctor() * gs.Graphics.DpiX / gs.Graphics.DpiY;
        }
    }
}
