/*
 * Draws the input terminal line of a function block for one connector, using the brush that
 * FBDGraphicsSettings picks from the block type and editor mode and a width that the block reports
 * for that connector number, scaled by the DPI ratio. The line runs along the connector
 * rectangle's top edge, starting half a block offset left of it. An inverted input also gets an
 * ellipse centered on that edge, and its line stops a full block offset short of the right side.
 */
using FBCommonInterfaces;
using static FBD.FBDGlobal;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Enums;

namespace FBDScreenManager.Wire
{
    public class InputConnectorView : DrawingView
    {
        IFunctionBlock functionBlock;

        private bool _isSelected;
        IFBConnector connector;

        public InputConnectorView(IFBConnector connector)
            : base(connector)
        {
            this.connector = connector;
        }

        public override void Draw(FBDGraphicsSettings gs)
        {
            DrawInputLine(gs);
        }

        /// <summary>
        /// This Method draws the input line of function block
        /// </summary>
        private void DrawInputLine(FBDGraphicsSettings gs)
        {
            System.Drawing.Graphics drawingSpace = gs.Graphics;

            // A separate pen is built from the shared brush so the width and caps set here do not
            // alter the shared settings pens; it is disposed after drawing.
            Pen wirecolor = new Pen(gs.GetBrushes(connector));
            wirecolor.DashStyle = DashStyle.Solid;
            wirecolor.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            wirecolor.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            wirecolor.Width = GetLineWidth(gs);
            RectangleF connectorRectangle = connector.ConnectorRectangle;

            if (connector.IsInverted)
            {
                // The ellipse is moved up by half its height so the line along Top passes through
                // its middle.
                drawingSpace.DrawEllipse(wirecolor,
                    connectorRectangle.X, connectorRectangle.Y - connectorRectangle.Height / 2,
                    connectorRectangle.Width, connectorRectangle.Height);

                drawingSpace.DrawLine(wirecolor,
                            connectorRectangle.Left - ScreenConstants.BlockOffset / 2, connectorRectangle.Top,
                            connectorRectangle.Right - ScreenConstants.BlockOffset, connectorRectangle.Top);
            }
            else
            {
                drawingSpace.DrawLine(wirecolor,
                            connectorRectangle.Left - ScreenConstants.BlockOffset / 2, connectorRectangle.Top,
                            connectorRectangle.Right, connectorRectangle.Top);
            }

            wirecolor.Dispose();
        }

        #region IFBWireEntity Members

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
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
            }
        }

        #endregion

        /// <summary>
        /// Gets the width of the line according to the monitor DPI
        /// </summary>
        private float GetLineWidth(FBDGraphicsSettings gs)
        {
            // Example: a block width of 2 for this connector at 96 by 96 DPI stays 2; at 144 by 96
            // it becomes 3.
            return FunctionBlock.GetDrawingLineWidthOfInputConnector(connector.ConnectorNumber) * gs.Graphics.DpiX / gs.Graphics.DpiY;
        }
    }
}
