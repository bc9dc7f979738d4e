/*
 * Draws one function block of a diagram onto a Graphics surface and tracks which of its connectors
 * the mouse is over. Draw is the entry point: it paints the connector views, then the block shape
 * chosen by block type, writes the resulting rectangle back into the block model, and then paints
 * the address, comment, symbols, selection marks, monitored value, hover frame and type-specific
 * details on top. The rectBlock field set by the shape step is read later by DrawComment,
 * DrawDeviceAddress and DrawSelectedMarks, so those rely on Draw having run the shape step first.
 * DrawHoverRectangle stores the hovered connector and its hit area, which GetHoveredConnector,
 * GetHoverRectangle and DrawToolTip read back. Fill colours depend on whether simulation is on and
 * whether the block's connectors and parameters are valid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using static FBD.FBDGlobal;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.Wire;
using FBDDataClasses;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Functions;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using System.Drawing.Drawing2D;

namespace FBDScreenManager
{
    /// <summary>
    /// One view per function block, holding the block model in aa plus one connector view per model
    /// input and output.
    /// </summary>
    public class FunctionalBlockView : DrawingView, IFunctionBlockView
    {
        #region Private Member Variables

        /// <summary>
        /// Rectangle of the last drawn arrow shape. Draw sets it only for terminal, socket and plug
        /// types, so for other block types it keeps its default value.
        /// </summary>
        private Rectangle rectBlock;
        private Rectangle _frame;
        /// <summary>
        /// Block model being drawn. The FunctionBlock property reads and writes this same field.
        /// </summary>
        protected IFunctionBlock aa;
        private bool isSelected;

        /// <summary>
        /// Sized from the model's Inputs count in the constructor, with one view per model input in
        /// the same index order.
        /// </summary>
        private Wire.InputConnectorView[] inputConnector;

        /// <summary>
        /// Sized from the model's Outputs count in the constructor, with one view per model output
        /// in the same index order.
        /// </summary>
        private Wire.OutputConnectorView[] outputConnector;
        /// <summary>
        /// Hit area of the connector found under the mouse by DrawHoverRectangle. It is reset to
        /// the default rectangle when no connector is hit.
        /// </summary>
        protected Rectangle hoveredRectangle;
        /// <summary>
        /// Connector matching hoveredRectangle, or null after a pass of DrawHoverRectangle that
        /// finds no hit.
        /// </summary>
        protected IFBConnector hoveredConnector;

        #endregion Private Member Variables

        #region Constructor(s)

        /// <summary>
        /// Leaves aa and both connector view arrays unassigned. Only the other constructor fills
        /// them.
        /// </summary>
        public FunctionalBlockView()
        {
        }

        /// <summary>
        /// The arrays must be allocated before InitializeConnectors runs, because it fills them by
        /// index.
        /// </summary>
        public FunctionalBlockView(IFunctionBlock functionBlock)
            : base(functionBlock)
        {
            aa = functionBlock;
            inputConnector = new Wire.InputConnectorView[functionBlock.Inputs];
            outputConnector = new Wire.OutputConnectorView[functionBlock.Outputs];
            InitializeConnectors(functionBlock.StartPosition);
        }

        /// <summary>
        /// Wraps each model connector in a view, keeping index i of each view array paired with
        /// index i of the model's connector array. The as cast yields null for any element that is
        /// not an IFBConnector, and that null is passed on to the view.
        /// </summary>
        private void InitializeConnectors(Point startPosition)
        {
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                inputConnector[i] = new Wire.InputConnectorView(FunctionBlock.InputConnectors.GetValue(i) as IFBConnector);
            }

            for (int j = 0; j < aa.Outputs; j++)
            {
                outputConnector[j] = new Wire.OutputConnectorView(FunctionBlock.OutputConnectors.GetValue(j) as IFBConnector);
            }
        }

        #endregion Constructor(s)

        #region Public Methods

        /// <summary>
        /// Paints everything in back-to-front order. Connectors come first, so the block shape
        /// drawn next covers any overlap, and the text, marks and hover frame come last so they
        /// stay visible.
        /// </summary>
        public override void Draw(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
        {
            // This local shadows the rectBlock field. Only the default branch uses it, and it
            // takes the block's stored rectangle as is.
            Rectangle rectBlock = FunctionBlock.BlockRectangle;
            SolidBrush brush = new SolidBrush(GetFunctionBlockColor());

            // Plugs get no input connectors drawn, and sockets (checked next) get no output
            // connectors drawn.
            if (((IFBEntity)FunctionBlock).FunctionBlockType != FBType.PLUG)
            {
                foreach (Wire.InputConnectorView tempConnector in inputConnector)
                {
                    tempConnector.Draw(gs);
                }
            }
            if (((IFBEntity)FunctionBlock).FunctionBlockType != FBType.SOCKET)
            {
                foreach (Wire.OutputConnectorView tempConnector in outputConnector)
                {
                    tempConnector.Draw(gs);
                }
            }

            switch (((IFBEntity)FunctionBlock).FunctionBlockType)
            {
                case FBType.INPUT:
                case FBType.ANALOGINPUT:
                case FBType.SOCKET:
                case FBType.SPIR:
                case FBType.SFRT:
                    // Input-like types get a five-point arrow pointing right. Storing it in the
                    // field lets DrawComment, DrawDeviceAddress and DrawSelectedMarks place their
                    // output against the drawn shape.
                    this.rectBlock = DrawInputBlock(gs, clientRectangle, currentPosition);
                    // Writing the drawn rectangle back into the model matters because DrawToolTip
                    // hit-tests against it and GetXCoOrdinate centres labels on its width.
                    FunctionBlock.BlockRectangle = new Rectangle(this.rectBlock.X, this.rectBlock.Y, this.rectBlock.Width, this.rectBlock.Height);
                    break;
               
                case FBType.OUTPUT:
                case FBType.PLUG:
                case FBType.InternalRelay:
                    // Output-like types get a six-point arrow shape, and its bounds become both
                    // the field value and the model's rectangle.
                    this.rectBlock = DrawOutputBlock(gs, clientRectangle, currentPosition);
                    FunctionBlock.BlockRectangle = this.rectBlock;
                    break;
                default:
                    // Any other type is drawn as a plain filled rectangle from the model, and the
                    // model's height is synced to that rectangle.
                    gs.Graphics.DrawRectangle(gs.GetDrawingPen(aa), rectBlock);
                    gs.Graphics.FillRectangle(brush, rectBlock);
                    aa.FunctionBlockHeight = rectBlock.Height;
                    break;
            }

            // The brush is created for every type but only the default branch paints with it.
            brush.Dispose();

            // These run after the switch because the address and comment for arrow-shaped types
            // are placed relative to this.rectBlock.
            DrawDeviceAddress(gs);
            DrawComment(gs);
            DrawBlockSymbols(gs);

            if (IsSelected)
            {
                DrawSelectedMarks(gs.Graphics);
            }

            DrawMonitoredValue(gs);

            // Hover frames are only refreshed in edit mode. In other modes the hover fields keep
            // whatever the last edit-mode pass stored.
            if (gs.EditMode.Equals(EnumEditorMode.Edit))
            {
                DrawHoverRectangle(gs.Graphics, currentPosition);
            }

            // Outside simulation mode the type-specific details are drawn here whenever the
            // parameters are valid. In simulation mode DrawFunctionBlockSpecificIformationData
            // draws them instead, after also checking the connectors.
            if (aa.IsValidParameterInSimulation && GlobalFunctions.EditorMode != EnumEditorMode.Simulation && ((IFBEntity)FunctionBlock).FunctionBlockType != FBType.SOCKET
                && ((IFBEntity)FunctionBlock).FunctionBlockType != FBType.PLUG)
            {
                DrawFunctionBlockSpecificIformation(gs);
            }
        }

        /// <summary>
        /// Get FB color as per conditions
        /// </summary>
        private Color GetFunctionBlockColor()
        {
            // Three outcomes. With simulation on, wire and line pieces are always gray. Other
            // blocks are gray when connector validation or the parameter check fails, and a fixed
            // fill colour otherwise. With simulation off, the preference colour is used for every
            // type.
            Color fbColor;
            //Change FB color in Simulation Mode
            if (GlobalFunctions.IsSimulationON)
            {
                switch (((IFBEntity)aa).FunctionBlockType)
                {
                    case FBType.LINE:
                    case FBType.BLK_BOXBOTTOM:
                    case FBType.BLK_BOXLEFT:
                    case FBType.BLK_BOXRIGHT:
                    case FBType.BLK_BOXTOP:
                    case FBType.BLK_CROSS_WIRE:
                    case FBType.BLK_DOWN_WIRE:
                    case FBType.BLK_UP_WIRE:
                    case FBType.BLK_WIREUPWARDS:
                    case FBType.BLK_WIREDOWNWARDS:
                        fbColor = Color.Gray;
                        break;

                    default:
                        //Here either connector is not valid or address is invalid
                        if (!ValidateFunctionBlockData(aa))
                        {
                            fbColor = Color.Gray;
                        }
                        else if (!aa.IsValidParameterInSimulation)
                        {
                            fbColor = Color.Gray;
                        }
                        else
                        {
                            fbColor = Color.FromArgb(201, 255, 147);
                        }
                        break;
                }
            }
            else
            {
                fbColor = WindLDROptionsData.FbdPreferences.FunctionBlockColor;
            }

            return fbColor;
        }

        /// <summary>
        /// Simulation counterpart of the check at the end of Draw. It draws the type-specific
        /// details only when the parameters are valid, the editor is in simulation mode and the
        /// connectors validate.
        /// </summary>
        public override void DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings gs)
        {
            if (aa.IsValidParameterInSimulation)
            {
                if (GlobalFunctions.EditorMode.Equals(EnumEditorMode.Simulation) && ValidateFunctionBlockData(aa))
                {
                    DrawFunctionBlockSpecificIformation(gs);
                }
            }
        }

        /// <summary>
        /// Sockets and plugs count as valid without any connector check. The type test reads
        /// AsFunctionBlock, while the connector check runs on the argument passed in.
        /// </summary>
        public bool ValidateFunctionBlockData(IFunctionBlock functionBlock)
        {
            bool isValid = true;
            if (((IFBEntity)AsFunctionBlock).FunctionBlockType != FBType.SOCKET && ((IFBEntity)AsFunctionBlock).FunctionBlockType != FBType.PLUG)
            {
                isValid = functionBlock.ValidateFBConnectors();
            }

            return isValid;
        }

        /// <summary>
        /// Builds a right-pointing arrow from the model's block rectangle. For example, a rectangle
        /// (0,0,40,60) gives a third of 20 and a half of 30, so the points are (0,4), (33,4),
        /// (40,14), (33,24) and (0,24), and the method returns (0,4,40,20).
        /// </summary>
        private Rectangle DrawInputBlock(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
        {
            SolidBrush brush = null;
            
            Rectangle rect = aa.GetBlockRectangle();            

            // The returned brush is always a new instance, whatever argument is passed in.
            brush = SetInputOutputTerminalsColor(brush);

            int arrowConst = 16;

            Point p1 = new Point(rect.Left, rect.Top + ((rect.Height / 3) - arrowConst));
            Point p2 = new Point(rect.Right - 7, rect.Top + ((rect.Height / 3) - arrowConst));
            Point p3 = new Point(rect.Right, rect.Top + (rect.Height / 2) - arrowConst);
            Point p4 = new Point(rect.Right - 7, rect.Bottom - ((rect.Height / 3) - 0) - arrowConst);
            Point p5 = new Point(rect.Left, rect.Bottom - ((rect.Height / 3) - 0) - arrowConst);

            // A socket is drawn in the divider colour and shrunk inward by 5 px horizontally and 3
            // px vertically. Using the example above, p1 becomes (5,7) and p5 becomes (5,21),
            // which gives a width of 30 and a height of 14.
            if (((IFBEntity)aa).FunctionBlockType == FBType.SOCKET)
            {
                brush.Color = WindLDROptionsData.FbdPreferences.LineDividerColor;
                int constant = 0;
                //newpoints for separate rectangle
                p1 = new Point(p1.X + (5), p1.Y + (3));
                p2 = new Point(p2.X - (5), p2.Y + (3));
                p3 = new Point(p3.X - (5), p3.Y - (constant));
                p4 = new Point(p4.X - (5), p4.Y - (3));
                p5 = new Point(p5.X + (5), p5.Y - (3));

                
            }
            Point[] ptsArrow = new Point[] { p1, p2, p3, p4, p5 };
            int width = p3.X - p1.X;
            int height = p5.Y - p1.Y;
           
            // The model's height follows the drawn arrow, not the height of the rectangle it came
            // from.
            aa.FunctionBlockHeight = height;

            // The outline is drawn before the fill, so the fill sits over the interior of the
            // outline.
            gs.Graphics.DrawPolygon(gs.GetDrawingPen(FunctionBlock), ptsArrow);
            gs.Graphics.FillPolygon(brush, ptsArrow);

            
            //Add combined rect for socket for mousehover
            if (((IFBEntity)aa).FunctionBlockType == FBType.SOCKET)
            {
                int w = width + 5;
                int h = height;


                Rectangle rectangle = new Rectangle(p1.X-10, p2.Y - 20, w, h);
                rectangle = ((PlugSocketEntity)aa).SourceFB.BlockRectangle;
                foreach (FBCommonInterfaces.IFBConnector connector in ((PlugSocketEntity)aa).SourceFB.OutputConnectors)
                {
                    rectangle = ((OutputConnector)connector).ConnectorRectangle;
                }
                Size connectorSize = new Size(rectangle.Size.Width + ScreenConstants.BlockOffset / 2, rectangle.Size.Height + ScreenConstants.BlockOffset);
                Point startPoint = new Point(rectangle.X, rectangle.Y - ScreenConstants.BlockOffset);

                Rectangle tempRectangle = new Rectangle(startPoint, connectorSize);

                // For a socket, p2.Y equals p1.Y because both were moved down by the same 3 px, so
                // this is the bounds of the shrunken arrow.
                return new Rectangle(p1.X, p2.Y, width, height);
            }
            else
            {
                return new Rectangle(p1.X, p1.Y, width, height);
            }
        }

        /// <summary>
        /// Builds a six-point shape with pointed left and right ends. A rectangle (0,0,40,60) gives
        /// (0,14), (7,4), (33,4), (40,14), (33,24) and (7,24), and the method returns (0,4,40,20).
        /// </summary>
        private Rectangle DrawOutputBlock(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
        {
            SolidBrush brush = null;

            Rectangle rect = aa.GetBlockRectangle();

            brush = SetInputOutputTerminalsColor(brush);

            int arrowConst = 16;

            //Point Coordinates for drawing Arrow using the Block Rectangle

            Point p1 = new Point(rect.Left, rect.Top + ((rect.Height / 2) - arrowConst));
            Point p2 = new Point(rect.Left + 7, rect.Top + ((rect.Height / 3) - arrowConst));
            Point p3 = new Point(rect.Right - 7, rect.Top + ((rect.Height / 3) - arrowConst));
            Point p4 = new Point(rect.Right, rect.Top + (rect.Height / 2) - arrowConst);
            Point p5 = new Point(rect.Right - 7, rect.Bottom - ((rect.Height / 3) - 0) - arrowConst);
            Point p6 = new Point(rect.Left + 7, rect.Bottom - ((rect.Height / 3) - 0) - arrowConst);


            // For a plug, the left tip moves 10 px right while the other points move 5 px left,
            // which turns the left point into an inward notch. With the example, p1 becomes
            // (10,14), p2 becomes (2,7) and p4 becomes (35,14).
            if (((IFBEntity)aa).FunctionBlockType == FBType.PLUG)
            {
                brush.Color = WindLDROptionsData.FbdPreferences.LineDividerColor;
                int constant = 0;
                p1 = new Point(p1.X + (10), p1.Y - (constant));
                p2 = new Point(p2.X - (5), p2.Y + (3));
                p3 = new Point(p3.X - (5), p3.Y + (3));
                p4 = new Point(p4.X - (5), p4.Y - (constant));
                p5 = new Point(p5.X - (5), p5.Y - (3));
                p6 = new Point(p6.X - (5), p6.Y - (3));


            }
            Point[] ptsArrow = new Point[] { p1, p2, p3, p4, p5, p6 };
            // Width runs tip to tip and height runs from the top edge to the bottom edge, so both
            // ignore the 7 px shoulders.
            int width = p4.X - p1.X;
            int height = p6.Y - p2.Y;
            aa.FunctionBlockHeight = height;

            gs.Graphics.DrawPolygon(gs.GetDrawingPen(FunctionBlock), ptsArrow);
            gs.Graphics.FillPolygon(brush, ptsArrow);

            if (((IFBEntity)aa).FunctionBlockType == FBType.PLUG)
            {
                // The plug rectangle is widened 10 px back to the left to cover the moved tip. The
                // example gives (0,7,35,14).
                return new Rectangle(p1.X - 10, p2.Y, width + 10, height);
            }
            else
            {
                return new Rectangle(p1.X, p2.Y, width, height);
            }
            
        }

        /// <summary>
        /// Function to set color for terminal as per mode.
        /// </summary>
        /// <param name="brush"></param>
        /// <returns></returns>
        private SolidBrush SetInputOutputTerminalsColor(SolidBrush brush)
        {
            //Change FB color in Simulation Mode
            if (GlobalFunctions.IsSimulationON)
            {
                //For valid address validation color will be same as The FB color in Monitor Mode 
                if (ValidateFunctionBlockData(aa) && aa.IsValidParameterInSimulation)
                {
                    // With simulation on, a valid terminal keeps the normal terminal colour, so
                    // only invalid terminals change colour.
                    brush = new SolidBrush(WindLDROptionsData.FbdPreferences.TerminalsColor);
                }
                else
                {
                    // This path only runs with simulation on, and the block colour for an invalid
                    // block is gray there.
                    brush = new SolidBrush(GetFunctionBlockColor());
                }
            }
            else
            {
                brush = new SolidBrush(WindLDROptionsData.FbdPreferences.TerminalsColor);
            }

            return brush;
        }


        /// <summary>
        /// Draws a rounded tooltip box near the mouse. It shows the parameter name when a connector
        /// is hovered, or the block name and display text when the pointer is over the block.
        /// Sockets and plugs get no tooltip.
        /// </summary>
        public override void DrawToolTip(FBDGraphicsSettings gs, Point currentPosition, bool isConnectorTooltip)
        {

            if (((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET)
                || ((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.PLUG))
            {
                return;
            }

            Rectangle rectBlock = FunctionBlock.BlockRectangle;

            IFBConnector connector = GetHoveredConnector();

            Font tempFont = gs.FBDFont;
            StringFormat stringFormat = FBDGraphicsSettings.Settings.GetStringFormat();

            // Either the stored block rectangle contains the point or the last hover pass found a
            // connector. Otherwise nothing is drawn.
            if (rectBlock.Contains(currentPosition) || IsAnyConnectorHovered)
            {
                Screen currentScreen = Screen.FromRectangle(rectBlock);

                int x = currentPosition.X; int y = currentPosition.Y;

                // Keeps the box clear of the screen edges. For example, on a screen 1920 wide with
                // x at 1800, the gap of 120 is under 150, so x moves to 1700.
                if ((currentScreen.Bounds.Width - x) < 150)
                    x -= 100;
                if ((currentScreen.Bounds.Height - y) < 225)
                    y -= 50;

                // Moves the box beside the pointer by twice the cursor width and one cursor
                // height. With a 32 px cursor, x of 1700 becomes 1764.
                if (Cursor.Current != null)
                {
                    x = x + (Cursor.Current.Size.Width * (2));
                    y = y + (Cursor.Current.Size.Height);
                }
                // A new block of the same type is requested from FBProvider only to read its name
                // and display text.
                IFunctionBlock fbTemp = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(((IFBEntity)FunctionBlock).FunctionBlockType, FunctionBlock.BlockRectangle.Location);

                string stringMessage = string.Empty;
                if (IsAnyConnectorHovered)
                {
                    if (connector.IsInputConnector)
                    {
                        // Connector numbers are zero-based here but the parameter lookup takes the
                        // number plus one.
                        stringMessage = FunctionBlock.GetParameterNameForInputConnector(connector.ConnectorNumber + 1);
                    }
                    else
                    {
                        stringMessage = FunctionBlock.GetParameterNameForOutPutConnector();
                    }
                }
                else
                {
                    stringMessage = fbTemp.FunctionBlockName + " (" + fbTemp.FunctionBlockDisplayText + ")";
                }

                #region  Calculate the rectangle which fits the string.
                // The measured size is scaled by the zoom factor because the text is later drawn
                // with a font scaled the same way.
                SizeF requiredSpaceForString = GetRequiredSpaceForString(gs, stringMessage);
                requiredSpaceForString.Height *= WindLDROptionsData.LadderPreferences.ZoomFactor;
                requiredSpaceForString.Width *= WindLDROptionsData.LadderPreferences.ZoomFactor;
                Rectangle rectangle = new Rectangle();
                //Calculate rectangle to fit the string.  

                int tempX = rectangle.X;
                // The empty rectangle has X and Width of 0, so tempX becomes minus half the text
                // width. For text 120 wide, tempX is -60 and the box starts at x-60, which centres
                // it on x.
                if ((int)requiredSpaceForString.Width > rectangle.Width)
                {
                    int difference = (((int)requiredSpaceForString.Width) - rectangle.Width) / 2;
                    tempX = tempX - difference;
                }

                // Increase X Co-ordinate for this FB.
                if (requiredSpaceForString.Width < 90)
                {
                    x = x - 30;
                }
                #endregion
                Pen gryPen = new Pen(Brushes.DimGray, 1);
                // Draw rectangle to write TOOLTIP.
                rectangle = new Rectangle(new Point(x - Math.Abs(tempX), (y - 10)),
                                                  new Size((int)requiredSpaceForString.Width + 2,
                                                  (int)requiredSpaceForString.Height + 2));


                // The rounded corners come from four 4x4 quarter arcs placed at the corners, and
                // CloseAllFigures joins them into one outline that is filled and then stroked.
                GraphicsPath page = new GraphicsPath();
                gryPen.EndCap = gryPen.StartCap = LineCap.Round;
                page.AddArc(rectangle.X, rectangle.Y, 4, 4, 180, 90);
                page.AddArc(rectangle.X + rectangle.Width - 2, rectangle.Y, 4, 4, 270, 90);
                page.AddArc(rectangle.X + rectangle.Width - 2, rectangle.Y + rectangle.Height - 2, 4, 4, 0, 90);
                page.AddArc(rectangle.X, rectangle.Y + rectangle.Height - 2, 4, 4, 90, 90);
                page.CloseAllFigures();
                gs.Graphics.FillPath(Brushes.Snow, page);
                gs.Graphics.DrawPath(gryPen, page);
                page.Dispose();
                gryPen.Dispose();
                Rectangle stringRectangle = rectangle;
                // The text is nudged down 2 px inside the box.
                stringRectangle.Y += 2;

                //Zoom Factor
                tempFont = new Font(tempFont.FontFamily, tempFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, tempFont.Unit);

                gs.Graphics.DrawString(stringMessage, tempFont, gs.NormalTextColorBrush, stringRectangle, stringFormat);
                tempFont.Dispose();

            }
        }

        /// <summary>
        /// Shows the symbol-table comment for the block's address when comments are enabled. The
        /// text is centred on the block when it is wider than the block, and sits just above the
        /// shape.
        /// </summary>
        public virtual void DrawComment(FBDGraphicsSettings gs)
        {
            if (gs.ShowComment)
            {
                Font tempFont = FBDGraphicsSettings.Settings.FBDFont;
                StringFormat stringFormat = FBDGraphicsSettings.Settings.GetStringFormat();

                //Zoom Factor
                tempFont = new Font(tempFont.FontFamily, tempFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, tempFont.Unit);


                // Comments are looked up by tag name, which GetComment derives from the allocation
                // number.
                string tempString = GetComment(FunctionBlock.OperandStructure.AllocationNumber);
                SizeF tempSize = gs.Graphics.MeasureString(tempString, tempFont);
                int xPos = GetXCoOrdinate(tempSize);

                Rectangle tempRectangle;
                // Terminals are placed relative to the drawn arrow, 18 px plus the text height
                // above its top. Other blocks are placed just above the model's start position.
                if (this.IsFBTypeTerminal())
                {
                    tempRectangle = new Rectangle(xPos, this.rectBlock.Top - (int)tempSize.Height - 18, (int)tempSize.Width + (2 * ScreenConstants.BlockOffset), (int)tempSize.Height);
                }
                else
                {
                    tempRectangle = new Rectangle(xPos, aa.StartPosition.Y - (int)tempSize.Height, (int)tempSize.Width + (2 * ScreenConstants.BlockOffset), (int)tempSize.Height);
                }
                gs.Graphics.DrawString(tempString, tempFont, gs.BlockCommentBrush, tempRectangle, stringFormat);
                tempFont.Dispose();
            }
        }

        /// <summary>
        /// True for exactly six types: input, analog input, output, the two special input types and
        /// internal relay. Sockets, plugs and every other type fall through as false.
        /// </summary>
        private bool IsFBTypeTerminal()
        {
            bool isTerminalVar = false;
            switch (((IFBEntity)FunctionBlock).FunctionBlockType)
            {
                case FBType.INPUT:
                case FBType.ANALOGINPUT:
                case FBType.OUTPUT:
                case FBType.SPIR:
                case FBType.SFRT:
                case FBType.InternalRelay:
                    isTerminalVar = true;
                    break;
            }

            return isTerminalVar;
        }

        /// <summary>
        /// Empty hook. Draw calls it after the selection marks and before the hover frame.
        /// </summary>
        public virtual void DrawMonitoredValue(FBDGraphicsSettings gs)
        {
        }

        /// <summary>
        /// This method will draw device selected by user to the screen.
        /// </summary>
        /// <param name="gs">FBD Graphics settings object</param>
        public virtual void DrawDeviceAddress(FBDGraphicsSettings gs)
        {
            // The font is scaled by the zoom factor and disposed at the end, which leaves the
            // shared settings font untouched.
            Font tempFont = FBDGraphicsSettings.Settings.FBDFont;
            tempFont = new Font(tempFont.FontFamily, tempFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, tempFont.Unit);

            StringFormat stringFormat = FBDGraphicsSettings.Settings.GetStringFormat();

            // Shows the tag name in place of the allocation number when the preference is on and a
            // distinct tag exists. GetOperandString decides this.
            string currentDeviceAddress = GetOperandString(FunctionBlock.OperandStructure.AllocationNumber);
            SizeF tempSize = gs.Graphics.MeasureString(currentDeviceAddress, tempFont);
            int xPos = GetXCoOrdinate(tempSize);

            Rectangle deviceAddressRectangle;

            // Sockets and plugs show the far end of their link instead of their own address.
            if ((((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET))
                || (((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.PLUG)))
            {
                int topMargin = 7;
                int bottom = 0;
                if (((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET))
                {
                    string connectorTagName = String.Empty;
                    string connectorOperand = String.Empty;

                    // A socket shows the destination block's address, then "/", then the name of
                    // the input parameter it feeds. When a distinct tag exists, the tag goes on
                    // its own line first, and the margins shift so both lines fit.
                    String tempAddress = ((PlugSocketEntity)FunctionBlock).DestinationFB.OperandStructure.AllocationNumber;
                    connectorTagName = ((PlugSocketEntity)FunctionBlock).DestinationFB.GetParameterNameForInputConnector(((PlugSocketEntity)FunctionBlock).ConnectorNumber + 1);
                    if (WindLDROptionsData.FbdPreferences.ShowFBDTagName)
                    {
                        connectorOperand = SymbolTable.GetTagName(tempAddress);
                        // A tag equal to the address would only repeat it, so it is dropped.
                        if (!string.IsNullOrEmpty(connectorOperand) && connectorOperand != tempAddress)
                        {
                            connectorOperand = connectorOperand + "\n";
                            topMargin = 3;
                            bottom = 2;
                        }
                        else
                        {
                            connectorOperand = String.Empty;
                        }
                    }
                    currentDeviceAddress = connectorOperand + ((PlugSocketEntity)FunctionBlock).DestinationFB.OperandStructure.AllocationNumber + "/" + connectorTagName;
                    tempSize = gs.Graphics.MeasureString(currentDeviceAddress, tempFont);
                    xPos = GetXCoOrdinate(tempSize);
                }
                else
                {
                    // A plug shows the operand string of the block feeding it.
                    currentDeviceAddress = GetOperandString(((PlugSocketEntity)FunctionBlock).SourceFB.OperandStructure.AllocationNumber);
                    tempSize = gs.Graphics.MeasureString(currentDeviceAddress, tempFont); ;
                    xPos = GetXCoOrdinate(tempSize);
                }


                // The destination's tag length widens the box for both sockets and plugs. The
                // width is the text width plus 2*(BlockOffset + tagLength + 10).
                int tagLength = SymbolTable.GetTagName(((PlugSocketEntity)FunctionBlock).DestinationFB.OperandStructure.AllocationNumber).Length;
                deviceAddressRectangle = new Rectangle(xPos, this.rectBlock.Top - 25 + topMargin, (int)tempSize.Width + (2 * (ScreenConstants.BlockOffset + (tagLength + 10))), this.rectBlock.Top - aa.StartPosition.Y + bottom);
            }
            else if (this.IsFBTypeTerminal())
            {
                int topMargin = 7;
                // The box for terminals is widened by twice the sum of BlockOffset and the address
                // length, and its height spans from the start position to the arrow top.
                deviceAddressRectangle = new Rectangle(xPos, this.rectBlock.Top - 25 + topMargin, (int)tempSize.Width + (2 * (ScreenConstants.BlockOffset + currentDeviceAddress.Length)), this.rectBlock.Top - aa.StartPosition.Y);
            }
            else
            {
                // Other blocks write into the band between the start position and the top of the
                // stored block rectangle.
                deviceAddressRectangle = new Rectangle(xPos, aa.StartPosition.Y, (int)tempSize.Width + (2 * ScreenConstants.BlockOffset) + currentDeviceAddress.Length, FunctionBlock.BlockRectangle.Top - aa.StartPosition.Y);
            }
            gs.Graphics.DrawString(currentDeviceAddress, tempFont, gs.DeviceAddressBrush, deviceAddressRectangle, stringFormat);
            tempFont.Dispose();
        }

        /// <summary>
        /// Writes the block symbol in the top half of a general block and, for typed blocks, the
        /// data type symbol 10 px lower. Terminals, sockets and plugs have no symbols.
        /// </summary>
        public virtual void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            if (IsFBTypeTerminal() || ((IFBEntity)FunctionBlock).FunctionBlockType == FBType.SOCKET || ((IFBEntity)FunctionBlock).FunctionBlockType == FBType.PLUG)
            {
                return;
            }

            Rectangle blockRect = FunctionBlock.BlockRectangle;
            blockRect.Height = (blockRect.Height / 2);

            // The font scales with the page scale, not the zoom factor used for the other labels.
            Font font = new Font("Calibri", 5.8f * gs.Graphics.PageScale, FontStyle.Regular);
            StringFormat stringFormat = FBDGraphicsSettings.Settings.GetStringFormat();

            gs.Graphics.DrawString(FunctionBlock.BlockSymbol, font, gs.NormalTextColorBrush, blockRect, stringFormat);

            if (FunctionBlock.DataType != EnumDataTypes.NoDataType)
            {
                blockRect.Offset(0, 10);
                gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), font, gs.NormalTextColorBrush, blockRect, stringFormat);
            }
            font.Dispose();
        }

        /// <summary>
        /// Marks the four corners with small squares. A 1x1 square inflated by 2 on each side
        /// becomes 5x5, centred on the corner, and is filled red after its black outline is drawn.
        /// </summary>
        protected void DrawSelectedMarks(Graphics graphicsObject)
        {
            SolidBrush tempBrush = new SolidBrush(Color.Red);
            Pen tempPen = new Pen(Brushes.Black, FBDGraphicsSettings.Settings.LineWidth);

            Rectangle tempRectangle = new Rectangle();

            //Terminals, sockets and plugs use the drawn connector rectangle
            if (!IsFBTypeTerminal() && !((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.SOCKET) && !((IFBEntity)FunctionBlock).FunctionBlockType.Equals(FBType.PLUG))
            {
                tempRectangle = FunctionBlock.BlockRectangle;
            }
            else
            {
                tempRectangle = rectBlock;
            }


            Rectangle rect;

            //Top Left
            rect = new Rectangle(new Point(tempRectangle.Left, tempRectangle.Top), new Size(1, 1));
            rect.Inflate(2, 2);
            graphicsObject.DrawRectangle(tempPen, rect);
            graphicsObject.FillRectangle(tempBrush, rect);

            //Top Right
            rect = new Rectangle(new Point(tempRectangle.Right, tempRectangle.Top), new Size(1, 1));
            rect.Inflate(2, 2);
            graphicsObject.DrawRectangle(tempPen, rect);
            graphicsObject.FillRectangle(tempBrush, rect);

            //Bottom Left
            rect = new Rectangle(new Point(tempRectangle.Left, tempRectangle.Bottom), new Size(1, 1));
            rect.Inflate(2, 2);
            graphicsObject.DrawRectangle(tempPen, rect);
            graphicsObject.FillRectangle(tempBrush, rect);

            //Bottom Right
            rect = new Rectangle(new Point(tempRectangle.Right, tempRectangle.Bottom), new Size(1, 1));
            rect.Inflate(2, 2);
            graphicsObject.DrawRectangle(tempPen, rect);
            graphicsObject.FillRectangle(tempBrush, rect);
        }

        /// <summary>
        /// Checks input connectors first and then output connectors. The first hit area that
        /// contains the point wins, is framed in dark blue and is stored as the hover state, and
        /// the method returns straight away.
        /// </summary>
        public void DrawHoverRectangle(Graphics graphicsObject, Point currentPosition)
        {
            //DRAW HOVER RECTANGLE OVER INPUT CONNECTORS
            foreach (InputConnector inputConnector in aa.InputConnectors)
            {
                //No Rectangle is drawn for Sockets and Plugs
                if (((IFBEntity)aa).FunctionBlockType.Equals(FBType.SOCKET) || ((IFBEntity)aa).FunctionBlockType.Equals(FBType.PLUG))
                {
                    // Sockets and plugs report no hover and stop at their first connector.
                    this.isAnyConnectorHovered = false;
                    return;
                }
                Rectangle rectangle = ((FBConnector)inputConnector).ConnectorRectangle;
                // An input hit area reaches half a BlockOffset to the left and a full BlockOffset
                // above the connector rectangle.
                Size connectorSize = new Size(rectangle.Size.Width + ScreenConstants.BlockOffset / 2, rectangle.Size.Height + ScreenConstants.BlockOffset);
                Point startPoint = new Point(rectangle.X - ScreenConstants.BlockOffset / 2, rectangle.Y - ScreenConstants.BlockOffset);
                Rectangle tempRectangle = new Rectangle(startPoint, connectorSize);

                if (tempRectangle.Contains(currentPosition))
                {
                    this.hoveredRectangle = tempRectangle;
                    this.hoveredConnector = inputConnector;
                    using (Pen hoverPen = new Pen(Brushes.DarkBlue, FBDGraphicsSettings.Settings.LineWidth))
                        graphicsObject.DrawRectangle(hoverPen, tempRectangle);
                    isAnyConnectorHovered = true;
                    return;
                }
            }

            //DRAW HOVER RECTANGLE OVER OUTPUT CONNECTORS
            foreach (OutputConnector outputConnector in aa.OutputConnectors)
            {
                //No Rectangle is drawn for Sockets and Plugs
                if (((IFBEntity)aa).FunctionBlockType.Equals(FBType.SOCKET) || ((IFBEntity)aa).FunctionBlockType.Equals(FBType.PLUG))
                {
                    this.isAnyConnectorHovered = false;
                    return;
                }
                Rectangle rectangle = ((FBConnector)outputConnector).ConnectorRectangle;
                // An output hit area starts at the connector's own X and reaches half a
                // BlockOffset to the right and a full BlockOffset above.
                Point startPoint = new Point(rectangle.X, rectangle.Y - ScreenConstants.BlockOffset);
                Size connectorSize = new Size(rectangle.Size.Width + ScreenConstants.BlockOffset / 2, rectangle.Size.Height + ScreenConstants.BlockOffset);
                Rectangle tempRectangle = new Rectangle(startPoint, connectorSize);

                if (tempRectangle.Contains(currentPosition))
                {
                    this.hoveredRectangle = tempRectangle;
                    this.hoveredConnector = outputConnector;
                    using (Pen hoverPen = new Pen(Brushes.DarkBlue, FBDGraphicsSettings.Settings.LineWidth))
                        graphicsObject.DrawRectangle(hoverPen, tempRectangle);
                    isAnyConnectorHovered = true;
                    return;
                }
            }

            // Reached only when no connector contains the point, so any stale hover state is
            // cleared here.
            this.hoveredRectangle = default(Rectangle);
            this.hoveredConnector = null;
            this.isAnyConnectorHovered = false;
        }

        public virtual void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Setting this replaces only aa. The connector view arrays built in the constructor stay
        /// as they were.
        /// </summary>
        public IFunctionBlock FunctionBlock
        {
            get { return aa; }
            set { aa = value; }
        }

        #endregion Public Properties

        #region public override methods

        /// <summary>
        /// Returns whatever the last DrawHoverRectangle pass stored, which is null when nothing was
        /// hit.
        /// </summary>
        public override IFBConnector GetHoveredConnector()
        {
            return this.hoveredConnector;
        }

        public override Rectangle GetHoverRectangle()
        {
            return this.hoveredRectangle;
        }

        /// <summary>
        /// Flips the first current value between 0 and 1. Any other value, such as 5, is left as it
        /// is.
        /// </summary>
        public override void ToggleSimulationState()
        {
            //Toggle Status
            if (aa.CurrentValue[0] == 0)
            {
                aa.CurrentValue[0] = 1;
            }
            else if (aa.CurrentValue[0] == 1)
            {
                aa.CurrentValue[0] = 0;
            }
        }

        #endregion public override methods

        #region Private Methods

        /// <summary>
        /// This method will check whether the fields are in a particular rectangle 
        ///  or not.
        /// </summary>
        /// <param name="rectangle">Rectangle to check in</param>
        /// <param name="x">X - Coordinate to check</param>
        /// <param name="y">Y - Coordinate to check</param>
        /// <returns> true for true and false for false</returns>
        private bool IsInRectangle(Rectangle rectangle, int x, int y)
        {
            return rectangle.Contains(x, y);
        }

        /// <summary>
        /// Measures with the unscaled settings font. DrawToolTip applies the zoom factor itself.
        /// </summary>
        protected SizeF GetRequiredSpaceForString(FBDGraphicsSettings gs, string message)
        {
            return gs.Graphics.MeasureString(message, gs.FBDFont);
        }

        /// <summary>
        /// Function to return operand to be shown in FBD
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        internal string GetOperandString(string allocationNumber)
        {
            // The tag is used only when the preference is on and the tag is non-empty and differs
            // from the address. In every other case the raw allocation number is returned.
            if (WindLDROptionsData.FbdPreferences.ShowFBDTagName)
            {
                string operand = SymbolTable.GetTagName(allocationNumber);
                if (operand.Equals(string.Empty) == false && operand.Equals(allocationNumber) == false)
                {
                    return string.Format("{0}", operand);
                }

            }

            return allocationNumber;
        }

        /// <summary>
        /// Retrieve comment for row
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        private string GetComment(string allocationNumber)
        {
            // The comment is keyed by tag name, so an address without a tag gives whatever the
            // symbol table returns for that name.
            return SymbolTable.GetComment(SymbolTable.GetTagName(allocationNumber));


        }

        //X-Coordinate of label in the Function Block
        protected int GetXCoOrdinate(SizeF stringSize)
        {
            // Centres a label that is wider than the block. For example, a block 60 wide and text
            // 100 wide give a difference of 20, so the label starts 20 px left of StartPosition.X.
            // Narrower text starts at StartPosition.X.
            Rectangle blockRect = this.aa.BlockRectangle;

            int xStart = this.aa.StartPosition.X;

            if ((int)stringSize.Width > blockRect.Width)
            {
                int difference = (((int)stringSize.Width) - blockRect.Width) / 2;
                xStart = xStart - difference;
            }
            return xStart;
        }

        #endregion Private Methods
    }
}
