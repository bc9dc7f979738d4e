/*
 * Draws a counter instruction in the ladder editor: a coil box with short leads, its operand names
 * and, in monitor, simulation and online-edit modes, a filled box with the live value. Draw is the
 * entry point: it writes the first operand's comment, moves the origin down past the comment
 * lines, may draw the monitored overlay, then calls DrawCoil. Six coil type values are handed to
 * the base class drawing methods; every other type uses the layout computed here. All sizes come
 * from the shared ladder preferences in option units and are scaled to device pixels through
 * GetDPIRatio.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    public class CounterView : TwoInputElementsView
    {
        /// <summary>
        /// Leaves RungElement unassigned, so it must be set before Draw runs, since Draw reads its
        /// coil type and operands.
        /// </summary>
        public CounterView()
        {
        }

        public CounterView(RungElement counterInstruction)
        {
            RungElement = counterInstruction;
        }

        //This method draws a Coil on the Screen
        public void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // These six coil type values take the base class outline; any other value gets the
            // counter box drawn below.
            int coilTypeValue = rungElement.GetCoilType();
            if (coilTypeValue == 1023 ||
                coilTypeValue == 1033 ||
                coilTypeValue == 1034 || 
                coilTypeValue == 1324 ||
                coilTypeValue == 1325 || 
                coilTypeValue == 1326)
            {
                base.DrawCoil(rungElement, graphicsObject, upperLeft);
            }
            else
            {
                // The leads are at least 3 units long, or as long as the line width if that is
                // larger; with a line width of 1 this gives 3.
                int coilLineLength = Math.Max(3, (int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // Text starts past the lead plus half a line and 3 more units; width 1 gives 3 + 0
                // + 3 = 6, width 4 gives 4 + 2 + 3 = 9.
                int textOffset = (int)(coilLineLength + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
                // Rounding up puts the leads on the vertical middle of the coil, so CoilHeight 15
                // gives row 8.
                int lineDownSpan = (int)Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2d);

                //Coil Lines
                Point Start, End;
                // The pen width is the line width times DpiX / DpiY, so it stays as set when both
                // DPI values are equal; the pen is disposed after the last line is drawn.
                Pen COIL_PEN = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor);
                COIL_PEN.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                COIL_PEN.StartCap = LineCap.Square;
                COIL_PEN.EndCap = LineCap.Square;
                //X-CoordinatePosition
                COIL_PEN.Width = (float)(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / (float)graphicsObject.DpiY));
                // Left lead, from the element's left edge to coilLineLength units right of it, on
                // the middle row.
                Start = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                End = new Point((int)((upperLeft.X + coilLineLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(COIL_PEN, Start, End);

                //Coil Box
                int heightEQ = (int)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                // The box is drawn only when its bottom edge lies below row zero.
                if (heightEQ > 0)
                {
                    int boxLeft = (int)((upperLeft.X + coilLineLength) * GetDPIRatio(graphicsObject));
                    int boxTop = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                    // The box spans from the end of the left lead to the start of the right lead;
                    // with coilLineLength 3 and CoilWidth 60 that is units 3 to 57, a width of 54
                    // before scaling. Width and height are the scaled far edges minus the scaled
                    // near edges, so both edges round the same way.
                    Rectangle drawBox = new Rectangle(boxLeft,
                        boxTop,
                        (int)((upperLeft.X - coilLineLength + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - boxLeft,
                        (int)(heightEQ * GetDPIRatio(graphicsObject)) - boxTop);
                    graphicsObject.DrawRectangle(COIL_PEN, drawBox);
                }

                //Coil Lines
                Start = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - coilLineLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                // Right lead runs from CoilWidth - coilLineLength to the element's right edge,
                // extended by one more unit when the line width is exactly 1.
                End = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(COIL_PEN, Start, End);
                COIL_PEN.Dispose();

                string displayString;
                // First text line: the mnemonic and the first operand, shown by tag name when tag
                // names are enabled and by allocation number otherwise, starting textOffset units
                // in from the left.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    displayString = rungElement.GetMnemonicSymbol() + " " +
                                    this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                }
                else
                {
                    displayString = rungElement.GetMnemonicSymbol() + " " +
                                    rungElement.GetOperand(0).AllocationNumber;
                }

                DisplayCoilName(graphicsObject, new Point(upperLeft.X + textOffset, upperLeft.Y), displayString);
                SolidBrush foregroundBrush;

                // The second text line sits one character height below the first, inside a
                // rectangle inset by textOffset on both sides.
                int x11 = (int)((upperLeft.X + textOffset) * GetDPIRatio(graphicsObject));
                int y11 = (int)((float)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

                Rectangle drawBox1 = new Rectangle(x11, y11, (int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - textOffset) * GetDPIRatio(graphicsObject)) - x11, (int)((float)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - y11);

                foregroundBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.TagColor);

                StringFormat StringFormat1 = new StringFormat();
                // NoClip lets text longer than the rectangle still be drawn past its edges.
                StringFormat1.FormatFlags = StringFormatFlags.NoClip;

                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    // Second operand, chosen the same way as the first: tag name or allocation
                    // number.
                    displayString = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    displayString = rungElement.GetOperand(1).AllocationNumber;
                }

                // When the page scale differs from the zoom factor, a temporary font is built from
                // the base rung font scaled by PageScale and disposed after use; otherwise the
                // prepared ZoomRungFont is used as is.
                if (graphicsObject.PageScale != WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor)
                {
                    Font Fonnt = new Font(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily,
                        WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale,
                        WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Style
                        );
                    graphicsObject.DrawString(displayString, Fonnt, foregroundBrush, drawBox1, StringFormat1);
                    Fonnt.Dispose();
                }
                else
                {
                    graphicsObject.DrawString(displayString, WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, foregroundBrush, drawBox1, StringFormat1);
                }
                // The brush and format are created in this branch and released here.
                foregroundBrush.Dispose();
                StringFormat1.Dispose();
            }
        }

        //This method draws a Monitor Simulate Coil on the Screen
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            int coilTypeValue = rungElement.GetCoilType();
            if (coilTypeValue == 1023 ||
                coilTypeValue == 1033 ||
                coilTypeValue == 1034 ||
                coilTypeValue == 1324 ||
                coilTypeValue == 1325 ||
                coilTypeValue == 1326)
            {
                base.MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
            }
            else
            {
                int coilLineLength = Math.Max(3, (int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                int textOffset = (int)(coilLineLength + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
                // Truncates instead of rounding up, so an odd CoilHeight such as 15 gives row 7,
                // one less than the 8 DrawCoil uses.
                int lineDownSpan = (int)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2);

                //Coil Lines
                Point Start, End;
                
                Pen COIL_PEN = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor);

                COIL_PEN.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                COIL_PEN.StartCap = LineCap.Square;
                COIL_PEN.EndCap = LineCap.Square;
                //X-CoordinatePosition
                COIL_PEN.Width = (float)(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / (float)graphicsObject.DpiY));

                //Fill Colors
                Brush FillColor;

                // The fill always uses the Off state brush, whatever the current value.
                FillColor = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);

                StringFormat StringFormat1 = new StringFormat();
                StringFormat1.FormatFlags = StringFormatFlags.NoClip;

                //X-CoordinatePosition
                Start = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                End = new Point((int)((upperLeft.X + coilLineLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(COIL_PEN, Start, End);

                Start = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - coilLineLength) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                End = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + lineDownSpan) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(COIL_PEN, Start, End);

                //Coil Box
                int heightEQ = (int)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                // x1 and y1 are reused later for the position of the monitored value.
                int x1 = 0, y1 = 0;
                if (heightEQ > 0)
                {
                    // The fill starts one unit right of and below the point where DrawCoil's
                    // outline begins, so the fill lies inside that outline.
                    x1 = ((int)((float)(upperLeft.X+1+ coilLineLength) * GetDPIRatio(graphicsObject)));
                    y1 = ((int)((float)(upperLeft.Y+1) * GetDPIRatio(graphicsObject)));
                    Rectangle Drawbox = new Rectangle(x1, y1,
                        (int)((upperLeft.X - coilLineLength + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x1,
                        (int)((float)(heightEQ) * GetDPIRatio(graphicsObject)) - y1);
                    // Only the inside of the box is filled here; no outline is drawn in this
                    // branch.
                    graphicsObject.FillRectangle(FillColor, Drawbox);
                }

                string displayString;
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    displayString = rungElement.GetMnemonicSymbol() + " " +
                                    this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                }
                else
                {
                    displayString = rungElement.GetMnemonicSymbol() + " " +
                                    rungElement.GetOperand(0).AllocationNumber;
                }
                DisplayCoilName(graphicsObject, new Point(upperLeft.X + textOffset, upperLeft.Y), displayString);
                Brush foregroundBrush;

                int x11 = (int)((upperLeft.X + textOffset) * GetDPIRatio(graphicsObject));
                int y11 = (int)((float)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

                Rectangle Drawbox1 = new Rectangle(x11, y11, (int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - textOffset) * GetDPIRatio(graphicsObject)) - x11, (int)((float)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - y11);

                foregroundBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.TagColor);

                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    displayString = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    displayString = rungElement.GetOperand(1).AllocationNumber;
                }

                // Unlike DrawCoil, the second operand is always drawn with ZoomRungFont, whatever
                // the page scale.
                graphicsObject.DrawString(displayString, WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, foregroundBrush, Drawbox1, StringFormat1);

                //Monitored Value
                x1 = ((int)((float)(upperLeft.X + 4 + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject)));
                // The monitored value goes one character height below the coil's bottom row,
                // offset 4 units plus the line width from the left edge.
                y1 = ((int)((float)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)));

                foregroundBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.MonitoredValueColor);
                // The first current value is right-aligned in six characters, so 42 prints as four
                // spaces followed by 42.
                graphicsObject.DrawString(rungElement.CurrentValue[0].ToString().PadLeft(6, ' '), WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, foregroundBrush, new Point(x1, y1), StringFormat1);
            }
        }

        /// <summary>
        /// Returns false only when GlobalObjects.DrawAll is set, telling Draw to redraw the whole
        /// element; otherwise returns true after drawing the live overlay for a modified element on
        /// an uncommented rung, and Draw then stops.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            //Display Live Monitored / Simulated values

            if (GlobalObjects.DrawAll)
            {
                // A full redraw skips the overlay here, because Draw draws it itself after the
                // comments.
                return false;
            }
            else
            {
                // Uses the rungElement and editorMode fields, not the element Draw was given;
                // other editor modes draw nothing but still return true.
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.OnlineEdit:
                            // Moves down past the comment area, CommentLinesPerCoil times the
                            // character height, for example 2 lines of 12 units give 24, matching
                            // the shift Draw applies.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                            break;

                    }
                }
                // True even when nothing was drawn, so Draw leaves the element as already painted.
                return true;
            }
        }

        /// <summary>
        /// Order matters: comments first at the element's origin, then the optional monitor overlay
        /// and finally DrawCoil, both at the shifted origin, so the outline is drawn over the fill.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            int coilTypeValue = rungElement.GetCoilType();
            // myPoint is the element's upper-left corner on the rung, before any comment offset.
            var myPoint = GetUpperLeftPoint(RungElement, startPoint);

            if (coilTypeValue == 1023 ||
                coilTypeValue == 1033 ||
                coilTypeValue == 1034 ||
                coilTypeValue == 1324 ||
                coilTypeValue == 1325 ||
                coilTypeValue == 1326)
            {
                // For the six base coil types only, a partial redraw ends here once
                // DisplayModifiedValues has handled the element.
                if (DisplayModifiedValues(graphicsObject, myPoint, isRungCommented)) return;
            }

            //Display the Comments.
            for (int i = 0; i < 1; i++)
            {
                // The loop runs for operand 0 alone; with the fixed right power rail, a comment is
                // written only when RPRColumnNo is greater than 1.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (i < WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        string displayString;
                        displayString = symbolTable.GetComment(RungElement.GetOperand(i).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement,
                        new Point((int)(myPoint.X + i * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth), myPoint.Y),
                                displayString);
                    }
                }
                else
                {
                    string displayString;
                    displayString = symbolTable.GetComment(RungElement.GetOperand(i).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement,
                    new Point((int)(myPoint.X + i * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth), myPoint.Y),
                        displayString);
                }
            }

            // Shifts the origin down by the comment area height so the coil is drawn below its
            // comment lines.
            myPoint = new Point(myPoint.X, (int)(myPoint.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            if (!isRungCommented)
            {
                // The overlay is drawn here only for the six base coil types in monitor,
                // simulation or online-edit mode, and only on rungs that are not commented out.
                if (coilTypeValue == 1023 ||
                    coilTypeValue == 1033 ||
                    coilTypeValue == 1034 ||
                    coilTypeValue == 1324 ||
                    coilTypeValue == 1325 ||
                    coilTypeValue == 1326)
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.OnlineEdit://Configuration mode is same as simulate
                            MonitorSimulateCoil(RungElement, graphicsObject, myPoint);
                            break;
                    }
                }
            }
            // Runs for every element that reaches this point, so the outline is drawn in all
            // editor modes.
            DrawCoil(RungElement, graphicsObject, myPoint);
        }
    }
}
