/*
 * Draws a two-operand coil element on a ladder rung. The drawing is a box with left and right
 * leads, the mnemonic with operand 0 above it and operand 1 inside it. For timer, counter and data
 * register equal and greater-than coil types, it adds a state-coloured fill and the live value in
 * online-edit, simulation or monitor mode. Draw is the entry point. For those coil types it first
 * tries the partial redraw in DisplayModifiedValues. Otherwise it shows operand comments, moves
 * the origin below the comment lines, paints the monitor overlay and finally calls DrawCoil on
 * top. All sizes come from the shared LadderPreferences options, and every device coordinate is
 * scaled by GetDPIRatio.
 */
using System;
using System.Linq;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Constants;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    /// <summary>
    /// Each instance draws the element given to its constructor; MonitorSimulateCoil and DrawCoil
    /// take the element as a parameter, while DisplayModifiedValues and the coil-type checks in
    /// Draw read the rungElement field.
    /// </summary>
    public class DataRegisterView : TwoInputElementsView
    {
        #region Constructor
        /// <summary>
        /// The element is kept in RungElement, which Draw passes to the comment lookup,
        /// MonitorSimulateCoil and DrawCoil.
        /// </summary>
        public DataRegisterView(WindLDR.DataClasses.RungElement dataRegisterInstruction)
        {
            this.RungElement = dataRegisterInstruction;
        }
        #endregion

        #region Draw Function Member
        /// Method to Monitor Simulate Coil                      
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Leads are at least 3 units long; e.g. LadderLineWidth 1 gives width 3 and
            // widthOfElement 6 (3 + 1/2 + 3, truncated), while LadderLineWidth 4 gives width 4 and
            // widthOfElement 4 + 2 + 3 = 9.
            int width = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int widthOfElement = (int)(width + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3); // 3 is used to give a little offset to symbol drawing space from the line.
            // Integer half of the coil height, the row where both leads are drawn; CoilHeight 15
            // gives 7 here, while DrawCoil rounds up and gets 8.
            int height = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            Pen coilDisplayPen;
            Brush coilDisplayBrush;
            string text = string.Empty;

            System.Drawing.StringFormat stringFormat;
            stringFormat = new System.Drawing.StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.NoClip;
            
            // Only a state of exactly 1 selects the On fill brush; any other value selects the Off
            // brush.
            if (rungElement.CurrentValue[1] == 1)
            {
                coilDisplayPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                coilDisplayBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }
            else
            {
                coilDisplayPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                coilDisplayBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
            }

            // Left lead: a horizontal line from the element's left edge to width units in, at the
            // centre row, converted to DPI-scaled device coordinates.
            Point ledgeStartPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height)* GetDPIRatio(graphicsObject)));
            Point ledgeEndPoint = new Point((int)((upperLeft.X + width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilDisplayPen, ledgeStartPoint, ledgeEndPoint);

            // Right lead mirrors the left one and ends at CoilWidth; when LadderLineWidth is 1 it
            // reaches one unit further to the right.
            ledgeStartPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - width)* GetDPIRatio(graphicsObject)),
                (int)((upperLeft.Y + height)* GetDPIRatio(graphicsObject)));

            ledgeEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + ((WindLDROptionsData.LadderPreferences.LadderLineWidth == 1) ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                 (int)((upperLeft.Y + height)* GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilDisplayPen, ledgeStartPoint, ledgeEndPoint);

            // Bottom of the coil box in logical units: CoilHeight plus line width plus one
            // character height, less 2; the fill is skipped when this is not positive.
            int rectEndPointY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
            int x=0, y=0;
            Rectangle rect;
            if (rectEndPointY > 0)
            {
                // The fill starts one unit right of and below the corner where DrawCoil later
                // draws the box outline, so the outline stays visible around the state colour.
                x = (int)((upperLeft.X + 1 + width)* GetDPIRatio(graphicsObject));
                y = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));

                rect = new Rectangle(x,
                                     y,
                                     (int)((upperLeft.X - width + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x,
                                     (int)(rectEndPointY * GetDPIRatio(graphicsObject)) - y);

                graphicsObject.FillRectangle(coilDisplayBrush, rect);
            }

            // display tag name string
            string tagName = string.Empty;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                // Heading is the mnemonic plus a space and operand 0, given either as its tag name
                // from the symbol table or as the raw allocation number.
                tagName = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
            }
            DisplayCoilName(graphicsObject, new Point(upperLeft.X + widthOfElement, upperLeft.Y), tagName);

            // Area for operand 1 inside the box: one line below the top, starting widthOfElement
            // units in from the left and ending widthOfElement units before CoilWidth.
            x = (int)((upperLeft.X + widthOfElement) * GetDPIRatio(graphicsObject));
            y = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

            rect = new Rectangle(x, y, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - widthOfElement) * GetDPIRatio(graphicsObject)) - x,
                                 (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - y);

            // Operand 1 in the overlay is always drawn in CoilNameColor, whatever the coil state.
            coilDisplayBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);

            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                tagName = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetOperand(1).AllocationNumber;
            }

            graphicsObject.DrawString(tagName, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilDisplayBrush, rect, stringFormat);

            // The live value is placed one character height below the coil bottom, starting just
            // right of the left lead.
            x = (int)((upperLeft.X + 4 + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
            y = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            rect = new Rectangle(x, y, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x,
                                 (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2) * GetDPIRatio(graphicsObject)) - y);
            // Value colour depends on both coil type and state: for data register equal and
            // greater-than coils, state 0 uses CoilNameColor and any other state
            // MonitoredValueColor; every other coil type uses the reverse mapping.
            switch (rungElement.GetCoilType())
            {
                case (int)CoilTypes.DataRegisterEqual:
                case (int)CoilTypes.DataRegisterGreaterThan:
                    coilDisplayBrush = rungElement.CurrentValue[1] == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
                    break;
                default:
                    coilDisplayBrush = rungElement.CurrentValue[1] == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
                    break;
            }
            // The value area is first painted in the background colour so a new value does not
            // overlap the one drawn on an earlier refresh.
            graphicsObject.FillRectangle(new SolidBrush(GlobalObjects.BackgroundColor), rect);

            text = string.Empty;
            // The value is padded to six characters; e.g. 255 shows as "   255" in decimal or as "
            // 00FF" in hexadecimal, since X4 always gives at least four digits.
            if (GlobalObjects.IsOperandValuesInDec)
            {
                text = rungElement.CurrentValue[0].ToString().PadLeft(6, ' ');
            }
            else
            {
                text = string.Format("{0:X4}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
            }

            graphicsObject.DrawString(text, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilDisplayBrush,
                                   new Point(x, y), stringFormat);
        }

        /// Method to Draw Coil                      
        public void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            int width = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int widthOfElement = (int)(width + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3); // 3 is used to give a little offset to symbol drawing space from the line.
            int height = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            Point ledgeStartPoint, ledgeEndPoint;
            // The coil outline uses LadderLineColor with square caps; the pen width is
            // LadderLineWidth scaled by DpiX / DpiY, so it follows the aspect of the target
            // device.
            Pen coilDisplayPen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
            coilDisplayPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            coilDisplayPen.StartCap = LineCap.Square;
            coilDisplayPen.EndCap = LineCap.Square;
            coilDisplayPen.Width = (float)WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

            ledgeStartPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
            ledgeEndPoint = new Point((int)((upperLeft.X + width) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilDisplayPen, ledgeStartPoint, ledgeEndPoint);

            // Box bottom uses the same formula as the monitor fill, so the fill and the outline
            // share their lower edge.
            int rectEndPointY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);

            if (rectEndPointY > 0)
            {
                int x1 = (int)((upperLeft.X + width) * GetDPIRatio(graphicsObject));
                int y1 = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));
                Rectangle rect1 = new Rectangle(x1,
                                     y1,
                                     (int)((upperLeft.X - width + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x1,
                                     (int)(rectEndPointY * GetDPIRatio(graphicsObject)) - y1);

                // Only the outline is drawn here; the inside is left as drawn earlier, so any
                // monitor fill painted before this call stays visible.
                graphicsObject.DrawRectangle(coilDisplayPen, rect1);
            }

            ledgeStartPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - width) * GetDPIRatio(graphicsObject)),
                 (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));

            ledgeEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + ((WindLDROptionsData.LadderPreferences.LadderLineWidth == 1) ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                 (int)((upperLeft.Y + height) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilDisplayPen, ledgeStartPoint, ledgeEndPoint);

            // display tag name string
            string tagName = string.Empty;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                tagName = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                string operand = rungElement.GetOperand(0).AllocationNumber; 
                // Without tag names, an operand longer than one character that starts with "U" is
                // hidden; e.g. an operand "U12" leaves only the mnemonic and a trailing space.
                if (!string.IsNullOrEmpty(operand) && operand.Length > 1 && operand.Substring(0, 1) == "U") operand = string.Empty;
                tagName = rungElement.GetMnemonicSymbol() + " " + operand;
            }
            DisplayCoilName(graphicsObject, new Point(upperLeft.X + widthOfElement, upperLeft.Y), tagName);

            int x = (int)((upperLeft.X + widthOfElement) * GetDPIRatio(graphicsObject));
            int y = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

            Rectangle rect = new Rectangle(x, y, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - widthOfElement) * GetDPIRatio(graphicsObject)) - x,
                                 (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - y);

            // Operand 1 is drawn in TagColor into the same area that MonitorSimulateCoil fills
            // with its own operand text.
            Brush coilDisplayBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);
            
            System.Drawing.StringFormat stringFormat;
            stringFormat = new System.Drawing.StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.NoClip;

            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                tagName = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetOperand(1).AllocationNumber;
            }

            // When the page scale differs from the configured zoom factor, a font is built from
            // RungFont scaled by PageScale instead of using ZoomRungFont; e.g. size 9 at PageScale
            // 2 gives 18.
            if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
            {
                Font zoomFont = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
                graphicsObject.DrawString(tagName, zoomFont, coilDisplayBrush, rect, stringFormat);
            }
            else
            {
                graphicsObject.DrawString(tagName, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilDisplayBrush, rect, stringFormat);
            }
        }

        /// Method to Display Modified Values
        public bool DisplayModifiedValues(System.Drawing.Graphics graphicsObject, System.Drawing.Point upperLeft, Boolean isRungCommented)
        {
            // Partial redraw path: while DrawAll is false this returns true and makes Draw stop,
            // even if nothing was drawn. Only a modified element on an uncommented rung in
            // online-edit, simulation or monitor mode gets its overlay repainted.
            if (!GlobalObjects.DrawAll)
            {
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (this.editorMode)
                    {
                        case EnumEditorMode.OnlineEdit:
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.Monitor:
                            // Moves down past the comment lines exactly as Draw does; e.g. 2
                            // comment lines of height 12 move the origin 24 units, so the overlay
                            // matches the position of the full drawing.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                            break;
                    }
                }
                return true;
            }

            // With DrawAll set, false lets Draw carry on with the full drawing.
            return false;
        }

        /// Method to Draw                        
        public override void Draw(System.Drawing.Graphics graphicsObject, System.Drawing.Point startPoint, Boolean isRungCommented)
        {
            // Origin of the element; every later position is measured from this point.
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            switch (rungElement.GetCoilType())
            {
                case (int)CoilTypes.TimerGreaterThan:
                case (int)CoilTypes.TimerEqual:
                case (int)CoilTypes.CounterGreaterThan:
                case (int)CoilTypes.CounterEqual:
                case (int)CoilTypes.DataRegisterGreaterThan:
                case (int)CoilTypes.DataRegisterEqual:
                    if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented))
                        return;
                    break;
            }

            // The loop body runs only for index 0, so only the comment of operand 0 is displayed.
            for (int index = 0; index < 1; index++)
            {
                #region He-400 (RPR) and WindLDR (NORMAL CASES)

                // With a fixed RPR column, the comment is shown only while index is below
                // RPRColumnNo - 1, so an RPRColumnNo of 1 or less hides it.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (index < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        // The comment for the operand's allocation number is looked up in the
                        // symbol table and placed one CoilWidth to the right per index, at the
                        // element's top.
                        string commentText = symbolTable.GetComment(RungElement.GetOperand(index).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement,
                            new Point((int)(upperLeft.X + index * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), commentText);
                    }
                }
                else
                {
                    string commentText = symbolTable.GetComment(RungElement.GetOperand(index).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement,
                        new Point((int)(upperLeft.X + index * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), commentText);
                }

                #endregion
            }

            // Everything after this point is drawn below the comment lines, using the same offset
            // as DisplayModifiedValues.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            // Added to only run when it is not Commented and it is Monitor context 
            // since All Modified value case is required for Ladder in non Monitor state too.
            if (!isRungCommented)
            {
                switch (rungElement.GetCoilType())
                {
                    case (int)CoilTypes.TimerGreaterThan:
                    case (int)CoilTypes.TimerEqual:
                    case (int)CoilTypes.CounterGreaterThan:
                    case (int)CoilTypes.CounterEqual:
                    case (int)CoilTypes.DataRegisterGreaterThan:
                    case (int)CoilTypes.DataRegisterEqual:
                        switch (this.editorMode)
                        {
                            case EnumEditorMode.OnlineEdit:
                            case EnumEditorMode.Simulation:
                            case EnumEditorMode.Monitor:
                                // The overlay is painted before DrawCoil, so the outline, leads
                                // and tag text drawn next end up on top of the fill.
                                MonitorSimulateCoil(RungElement, graphicsObject, upperLeft);
                                break;
                        }
                        break;
                }
            }
            // Draw Coil
            DrawCoil(RungElement, graphicsObject, upperLeft);
        }
        #endregion
    }
}
