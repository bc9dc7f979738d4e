/*
 * Draws an advanced instruction in the ladder editor as a box with labels, and draws a filled coil
 * showing its operand and current value in monitor or simulation mode. DrawCoil first calls
 * DrawAdvancedBox to draw the outline and connecting stubs, then walks the operand indexes and
 * draws, in each column, the mnemonic or an operand prompt with a tag line under it. Every size
 * and colour comes from the shared WindLDROptionsData.LadderPreferences, and most points are
 * scaled by GetDPIRatio for the target Graphics. When the fixed RPR preference is on and the
 * instruction has at least RPRColumnNo operands, labels wrap into rows of RPRColumnNo - 1 columns
 * and the box grows taller to match. MonitorSimulateCoil does not depend on DrawCoil; it uses
 * CurrentValue[0] as the value shown and CurrentValue[1] to choose the fill and text colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using WindLDR.UserControls;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView
{
    /// <summary>
    /// Summary description for InstructionView.
    /// </summary>
    public class InstructionView : RungElementView
    {

        public InstructionView()
        {
        }

        #region Drawing related functions

        /// <summary>
        /// To Draw the Advanced Functional Coil in Ladder Editor(WindLDR)
        /// Showing the coil name,Tagname,Operand Value,RPR Column.
        /// </summary>
        public virtual void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // A value of zero turns off every column-based adjustment below: no clipping to the
            // page width, no skipping of columns, and the box is drawn as a plain rectangle.
            int numberOfColumns = WindLDROptions.WindLDROptionsData.LadderPreferences.NumberofColumnsPerPage;
            DrawAdvancedBox(rungElement, graphicsObject, upperLeft, numberOfColumns);
            int xCoordinateToDrawCoilName = upperLeft.X;
            int coilWidthWithLLWAndLLsInNoOfColumns = 0;
            // When CoilWidth is greater than upperLeft.X, labels start at x = CoilWidth and are
            // shifted by the element's start column. Example: upperLeft.X 0, CoilWidth 80, start
            // column 2 gives x 80 and an offset of 2, so the loop below starts at i = -2.
            // Otherwise labels start at upperLeft.X with no offset.
            if (numberOfColumns != 0 && WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth > upperLeft.X)
            {
                xCoordinateToDrawCoilName = (int)WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth;
                coilWidthWithLLWAndLLsInNoOfColumns = rungElement.GetStartPosition(0).X;
            }
            bool isRPRFixed = false;
            // A negative operand count is clamped to zero, so the loop below then visits only the
            // negative offset indexes, if there are any.
            int noOfOperands = Math.Max(0, rungElement.GetNoOfOperands());
            int coilType = rungElement.GetCoilType();
            // Coil types 1359 and 1360 are always counted as four operands here. DrawAdvancedBox
            // uses the same rule, so the box height and the label wrapping stay in step.
            if (coilType == 1359 || coilType == 1360)
            {
                noOfOperands = 4;
            }
            // Wrapping is used only when the preference is on and the operand count reaches
            // RPRColumnNo. Example: RPRColumnNo 5 with 4 operands keeps the single-row layout.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed == true && noOfOperands >= WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo)
            {
                isRPRFixed = true;
            }

            // Horizontal inset of each label from its column's left edge. With LadderLineWidth 1
            // it is 3 + (0 + 3) = 6 (the half is truncated by the int cast), and with width 4 it
            // is 4 + (2 + 3) = 9.
            int drawingBoundaryWidth = (int)(Math.Max(3, WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3));
            // Without wrapping, the operand count is cut so that offset plus count does not pass
            // the page width. Example: 10 columns, offset 3 and 9 operands leave 7.
            if (numberOfColumns != 0 && isRPRFixed == false && (noOfOperands + coilWidthWithLLWAndLLsInNoOfColumns) > numberOfColumns)
            {
                noOfOperands = numberOfColumns - coilWidthWithLLWAndLLsInNoOfColumns;
            }
            LadderPreferences ladderPreferences = WindLDROptions.WindLDROptionsData.LadderPreferences;
            // Index i + offset is the page column being labelled, so i == 0 is always the mnemonic
            // column even when the loop starts below zero.
            for (int i = 0 - coilWidthWithLLWAndLLsInNoOfColumns; i < noOfOperands; i++)
            {

                int unitColumnWidth = ladderPreferences.NumberofColumnsPerPage;
                string coilName;
                Point coilNameLocation;
                if (unitColumnWidth > 0)
                {
                    Size coilSize = rungElement.GetRungElementSize();
                    // Position of the column within the element's width. coilSize.Width must not
                    // be zero here, because it is the modulus.
                    int mod = (i + coilWidthWithLLWAndLLsInNoOfColumns) % coilSize.Width;
                    // Skips columns past the space left on the page. Example: 10 columns, start
                    // column 8, offset 0 and width 4 give 10 - 8 = 2 columns left, so i = 3 (mod
                    // 3) is skipped.
                    if ((unitColumnWidth - (rungElement.GetStartPosition(0).X - coilWidthWithLLWAndLLsInNoOfColumns)) < mod)
                    {
                        continue;
                    }
                }

                if (i == 0)
                {
                    coilName = rungElement.GetMnemonicSymbol() + rungElement.GetDataTypeSymbol();
                }
                else
                {
                    string operandMultiplier = string.Empty;
                    if (rungElement.HasRepeatFlag(i) == true)
                    {
                        // Operands that support repeat get " R" when the flag is set and " -" when
                        // it is clear. Operands without repeat support get no suffix.
                        operandMultiplier = rungElement.GetRepeatFlag(i) == false ? " -" : " R";
                    }
                    coilName = rungElement.GetOperandPrompt(i) + operandMultiplier; 
                }


                if (isRPRFixed == true)
                {
                    EnumOperandFieldType operandFieldType = rungElement.GetOperandFieldType(i);
                    // Only operands with a non-empty field and a non-empty allocation number get a
                    // tag line. The rest show only their prompt.
                    if (operandFieldType != EnumOperandFieldType.EmptyField && !rungElement.GetOperand(i).AllocationNumber.Equals(string.Empty))
                    {
                        // The symbol table name is used by default. A constant shows its raw
                        // allocation number when tag names are hidden, and a name starting with
                        // "U" is blanked unless the operand is a constant.
                        string tagName = symbolTable.GetTagName(rungElement.GetOperand(i).AllocationNumber);
                        if (rungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.ConstantType && ladderPreferences.CanShowTagName == false)
                        {
                            tagName = rungElement.GetOperand(i).AllocationNumber;
                        }
                        if (!string.IsNullOrEmpty(tagName) && tagName.Substring(0, 1).Equals("U") && operandFieldType != EnumOperandFieldType.ConstantType)
                        {
                            tagName = string.Empty;
                        }

                        if (i < ladderPreferences.RPRColumnNo - 1)
                        {
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (i + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), upperLeft.Y);
                            DisplayCoilName(graphicsObject, coilNameLocation, coilName);
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (i + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.AvrageCharacterHeight));
                            DisplayCoilName(graphicsObject, coilNameLocation, tagName);
                        }
                        else
                        {
                            // The modulo and division split the index into a column and a row
                            // number. The same split also holds for the first-row indexes, where
                            // the row number is 0.
                            int columnNo = i % (ladderPreferences.RPRColumnNo - 1);
                            int lineNo = i / (ladderPreferences.RPRColumnNo - 1);
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (columnNo + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.GetRungElementHeight() * lineNo));
                            DisplayCoilName(graphicsObject, coilNameLocation, coilName);
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (columnNo + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.GetRungElementHeight() * lineNo + ladderPreferences.AvrageCharacterHeight));
                            DisplayCoilName(graphicsObject, coilNameLocation, tagName);
                            // The comment is looked up through the operand's tag name, not through
                            // its allocation number directly.
                            string comment = (symbolTable.GetComment(symbolTable.GetTagName((rungElement.GetOperand(i).AllocationNumber))));
                            // The comment text is placed above its row, CommentLinesPerCoil
                            // character heights up from the row's top.
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (columnNo + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.GetRungElementHeight() * lineNo - ladderPreferences.CommentLinesPerCoil * ladderPreferences.AvrageCharacterHeight));
                            DisplayComment(graphicsObject, rungElement, coilNameLocation, comment);
                        }
                    }
                    else
                    {
                        // Operands with an empty field or no allocation number use the same column
                        // and row layout, but show only the prompt.
                        if (i < ladderPreferences.RPRColumnNo - 1)
                        {
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (i + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), upperLeft.Y);
                            DisplayCoilName(graphicsObject, coilNameLocation, coilName);
                        }
                        else
                        {
                            int columnNo = i % (ladderPreferences.RPRColumnNo - 1);
                            int lineNo = i / (ladderPreferences.RPRColumnNo - 1);
                            coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (columnNo + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.GetRungElementHeight() * lineNo));
                            DisplayCoilName(graphicsObject, coilNameLocation, coilName);
                        }
                    }

                }
                else
                {
                    // Without wrapping, every label sits on the first row. Here the coil-name
                    // point is multiplied by GetDPIRatio before it is passed to DisplayCoilName.
                    coilNameLocation = new Point((int)((xCoordinateToDrawCoilName + (i + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                    DisplayCoilName(graphicsObject, coilNameLocation, coilName);
                    EnumOperandFieldType operandFieldType = rungElement.GetOperandFieldType(i);
                    // The tag line is drawn one character height below the prompt, and only for
                    // operands that have a field and an allocation number.
                    if (operandFieldType != EnumOperandFieldType.EmptyField && !rungElement.GetOperand(i).AllocationNumber.Equals(string.Empty))
                    {
                        string tagName = string.Empty;
                        // The tag text is settled in order. A non-constant uses its symbol table
                        // name and a constant uses its raw number. An empty result falls back to
                        // the raw number, which is blanked if it starts with "U" and the operand
                        // is not a constant.
                        if (rungElement.GetOperand(i).EnumOperandFieldType != EnumOperandFieldType.ConstantType)
                        {
                            tagName = symbolTable.GetTagName(rungElement.GetOperand(i).AllocationNumber);
                        }
                        else
                        {
                            tagName = rungElement.GetOperand(i).AllocationNumber;
                        }
                        if (tagName.Equals(string.Empty))
                        {
                            tagName = rungElement.GetOperand(i).AllocationNumber;
                            if (!string.IsNullOrEmpty(tagName) && tagName.Substring(0, 1).Equals("U") && operandFieldType != EnumOperandFieldType.ConstantType)
                            {
                                tagName = string.Empty;
                            }
                        }
                        // Hiding tag names overrides every earlier choice: the raw allocation
                        // number is shown, and it is blanked if it is longer than one character
                        // and starts with "U".
                        if (ladderPreferences.CanShowTagName == false)
                        {
                            tagName = rungElement.GetOperand(i).AllocationNumber;
                            if (!string.IsNullOrEmpty(tagName) && tagName.Length > 1 && tagName.Substring(0, 1).Equals("U"))
                            {
                                tagName = string.Empty;
                            }
                        }

                        coilNameLocation = new Point((int)(xCoordinateToDrawCoilName + (i + coilWidthWithLLWAndLLsInNoOfColumns) * (ladderPreferences.CoilWidth + ladderPreferences.LadderLineWidth) + drawingBoundaryWidth), (int)(upperLeft.Y + ladderPreferences.AvrageCharacterHeight));
                        DisplayTagName(graphicsObject, coilNameLocation, tagName);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the box outline for DrawCoil, using the same start-x and column-offset rule so
        /// that the box lines up with the labels. With page columns set, it draws the box as
        /// separate lines, so the left or right side can be left out when the element is offset or
        /// runs past the page. Without page columns, it draws a closed rectangle plus both stubs.
        /// The pen it creates is disposed on both exits.
        /// </summary>
        private void DrawAdvancedBox(IRungElement rungElement, Graphics graphicsObject, Point upperLeft, int numberOfColumns)
        {
            // Y offset of the horizontal connecting stubs, rounded up. Example: CoilHeight 25
            // gives 13.
            int halfHeight = (int)Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            // The box is inset from its column edges by the line width, but by at least 3 pixels.
            int ladderLineDrawingOffset = Math.Max(3, (int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int xCoordinateToDrawCoilName = upperLeft.X;
            int coilWidthWithLLWAndLLsInNoOfColumns = 0;
            bool isRPRFixed = false;
            Point lineStart;
            Point lineEnd;
            if (numberOfColumns != 0 && WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth > upperLeft.X)
            {
                xCoordinateToDrawCoilName = (int)WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth;
                Point coilPosition = rungElement.GetStartPosition(0);
                coilWidthWithLLWAndLLsInNoOfColumns = coilPosition.X;
            }
            Size coilSize = rungElement.GetRungElementSize();
            // Box width in pixels. Example: element width 3, offset 0, CoilWidth 80,
            // LadderLineWidth 1 and inset 3 give 3*80 + 2*1 - 2*3 = 236.
            int drawingWidth = (int)((coilSize.Width + coilWidthWithLLWAndLLsInNoOfColumns) * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + (((coilSize.Width - 1 + coilWidthWithLLWAndLLsInNoOfColumns) * WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) - 2 * ladderLineDrawingOffset));
            // This repeats DrawCoil's wrapping test so the box becomes taller whenever the labels
            // wrap. Unlike DrawCoil, the operand count is not clamped here.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
            {
                int noOfOperands = 0;
                int coilType = rungElement.GetCoilType();
                if (coilType == 1359 || coilType == 1360)
                {
                    noOfOperands = 4;
                }
                else
                {
                    noOfOperands = rungElement.GetNoOfOperands();
                }

                if (noOfOperands >= WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo)
                {
                    isRPRFixed = true;
                }
            }
            Pen ladderLinePen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor);
            ladderLinePen.Color = WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor;
            ladderLinePen.DashStyle = DashStyle.Solid;
            ladderLinePen.StartCap = LineCap.Square;
            ladderLinePen.EndCap = LineCap.Square;
            // The pen width is scaled by DpiX / DpiY, so equal horizontal and vertical DPI leave
            // LadderLineWidth unchanged.
            ladderLinePen.Width = (float)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);



            if (numberOfColumns != 0)
            {
                Point lineUpperLeft;
                Point lineLowerRight;

                // With wrapping, the bottom edge sits at the rung element height times the element
                // size's Width, less half a row. Without wrapping, it sits one coil height plus
                // one character height below the top.
                if (isRPRFixed == true)
                {
                    lineUpperLeft = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                    lineLowerRight = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() * rungElement.GetRungElementSize().Width) - (WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() / 2)) * GetDPIRatio(graphicsObject)));
                }
                else
                {
                    lineUpperLeft = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                    lineLowerRight = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)));
                }
                // A bottom edge above the origin means the box is wholly out of view. The pen is
                // released and nothing is drawn.
                if (lineLowerRight.Y < 0)
                {
                    ladderLinePen.Dispose();
                    return;
                }
                // Column just past the element's right end, compared below with the page width.
                int lastOperandIndex = rungElement.GetStartPosition(0).X;
                int coilEndPosition = lastOperandIndex + rungElement.GetRungElementSize().Width;
                // The left stub and left side are drawn only with no column offset.
                if (coilWidthWithLLWAndLLsInNoOfColumns == 0)
                {
                    lineStart = new Point((int)(xCoordinateToDrawCoilName * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                    lineEnd = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                    graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                    lineStart = new Point((int)lineUpperLeft.X, (int)lineUpperLeft.Y);
                    lineEnd = new Point((int)lineUpperLeft.X, (int)lineLowerRight.Y);
                    graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                }

                // The right side and right stub are drawn only if the element ends inside the
                // page. Otherwise the top and bottom edges run to the page edge instead. Example:
                // 10 columns, start 8 and width 4 end at 12, so with offset 0 the edges span the 2
                // remaining columns.
                if (coilEndPosition <= numberOfColumns)
                {
                    lineStart = new Point((int)lineLowerRight.X, (int)lineUpperLeft.Y);
                    lineEnd = new Point((int)lineLowerRight.X, (int)lineLowerRight.Y);
                    graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                    lineStart = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                    // The stub end gets one extra pixel only when LadderLineWidth is exactly 1.
                    lineEnd = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth + ladderLineDrawingOffset + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                    graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                }
                else
                {
                    if (coilWidthWithLLWAndLLsInNoOfColumns == 0)
                    {
                        numberOfColumns = numberOfColumns - rungElement.GetStartPosition(0).X;
                    }
                    lineLowerRight.X = (int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + numberOfColumns * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() - ladderLineDrawingOffset) * GetDPIRatio(graphicsObject));
                }


                // The top and bottom edges are drawn in every page-columns case, using the
                // possibly shortened right end.
                lineStart = new Point(lineUpperLeft.X, lineUpperLeft.Y);
                lineEnd = new Point(lineLowerRight.X, lineUpperLeft.Y);
                graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                lineStart = new Point(lineUpperLeft.X, lineLowerRight.Y);
                lineEnd = new Point(lineLowerRight.X, lineLowerRight.Y);
                graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
            }
            else
            {
                // Without page columns, the left stub is always drawn, then the closed rectangle.
                lineStart = new Point((int)(xCoordinateToDrawCoilName * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                lineEnd = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
                if (isRPRFixed == true)
                {
                    // With wrapping, the height here uses the element size's Height, less half a
                    // row. The rectangle is skipped when its bottom is not below zero.
                    int lowerRightY = (int)(upperLeft.Y + ((WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() * rungElement.GetRungElementSize().Height) - (WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight() / 2)));
                    if (lowerRightY > 0)
                    {
                        int lineUpperLeftX = ((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)));
                        int lineUpperLeftY = ((int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                        Rectangle squareDrawingRect = new Rectangle(lineUpperLeftX, lineUpperLeftY, ((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject))) - lineUpperLeftX, (int)(lowerRightY * GetDPIRatio(graphicsObject) - lineUpperLeftY));
                        graphicsObject.DrawRectangle(ladderLinePen, squareDrawingRect);
                        // In simulation mode, an element without simulation support is also filled
                        // with the brush for the NotSupported state.
                        if (this.editorMode == EnumEditorMode.Simulation && rungElement.SimulationSupported == false)
                        {
                            Brush monitorSimulationBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.NotSupported);
                            graphicsObject.FillRectangle(monitorSimulationBrush, squareDrawingRect);
                        }
                    }
                }
                else
                {
                    // Without wrapping, the rectangle is one coil height plus one character height
                    // tall. It is skipped when its bottom is not below zero.
                    int lowerRightY = (int)(upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
                    if (lowerRightY > 0)
                    {
                        int lineUpperLeftX = ((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset) * GetDPIRatio(graphicsObject)));
                        int lineUpperLeftY = ((int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                        Rectangle squareDrawingRect = new Rectangle(lineUpperLeftX, lineUpperLeftY, ((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject))) - lineUpperLeftX, ((int)(lowerRightY * GetDPIRatio(graphicsObject))) - lineUpperLeftY);
                        graphicsObject.DrawRectangle(ladderLinePen, squareDrawingRect);
                        if (this.editorMode == EnumEditorMode.Simulation && rungElement.SimulationSupported == false)
                        {
                            Brush monitorSimulationBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.NotSupported);
                            graphicsObject.FillRectangle(monitorSimulationBrush, squareDrawingRect);
                        }
                    }
                }

                // The right stub is always drawn in this branch, with the same one-pixel extension
                // for line width 1.
                lineStart = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                lineEnd = new Point((int)((xCoordinateToDrawCoilName + ladderLineDrawingOffset + drawingWidth + ladderLineDrawingOffset + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
            }
            ladderLinePen.Dispose();
        }

        /// <summary>
        /// Draws the coil as seen while monitoring or simulating, in order: one input stub per
        /// input position, the output stub, a filled body, the mnemonic with operand 0, the operand
        /// 1 tag, and finally the current value in decimal or hexadecimal. It reads CurrentValue[0]
        /// and CurrentValue[1], so the element must provide at least two values.
        /// </summary>
        public virtual void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            int drawingOffSet = Math.Max(3, (int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Label inset, using the same formula as drawingBoundaryWidth in DrawCoil. Example:
            // LadderLineWidth 1 gives 3 + (0 + 3) = 6.
            int xCoordinateToDrawCoilName = (int)(drawingOffSet + ((int)WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3));
            int halfHeight = (int)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2);
            // Pixel distance between the first and last input rows, used to extend the fill down
            // over every input. Example: the last input one row lower with row height 40 gives 40.
            int secondRowDifference = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight());
            Pen ladderLinePen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor);
            Brush simulationBrush;
            Point lineStart;
            Point lineEnd;
            string tagName;
            int lineUpperLeftX;
            int lineUpperLeftY;

            int coilType = rungElement.GetCoilType();
            // For these coil types, the fill follows CurrentValue[1]: 1 gives the On brush and
            // anything else the Off brush. All other types always use the On brush.
            if (coilType == 1023 || coilType == 1033 || coilType == 1034 ||
                coilType == 1324 || coilType == 1325 || coilType == 1326)
            {
                bool coilValueIsOn = false;
                if (rungElement.CurrentValue[1] == 1)
                {
                    coilValueIsOn = true;
                }
                if (coilValueIsOn == true)
                {
                    simulationBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }
                else
                {
                    simulationBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }
            }
            else
            {
                simulationBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }
            // Each input stub is shifted down by its input position's row difference from input 0,
            // times the rung element height.
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                lineStart = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight + (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
                lineEnd = new Point((int)((upperLeft.X + drawingOffSet) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight + (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) * WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
            }
            // One output stub on the first row, from the right inset to the coil's right edge.
            lineStart = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - drawingOffSet) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
            lineEnd = new Point((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + halfHeight) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(ladderLinePen, lineStart, lineEnd);
            // Bottom of the fill: the top, plus the input spread, coil height, line width and one
            // character height, minus 2. The fill is skipped when this is not below zero.
            int lowerRightY = (int)((upperLeft.Y + secondRowDifference + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2));
            if (lowerRightY > 0)
            {
                // The fill is inset one pixel from the top and left edges, and by drawingOffSet
                // from both sides.
                lineUpperLeftX = (int)((upperLeft.X + 1 + drawingOffSet) * GetDPIRatio(graphicsObject));
                lineUpperLeftY = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                Rectangle coilSimulatedRect = new Rectangle(lineUpperLeftX, lineUpperLeftY, ((int)((upperLeft.X - drawingOffSet + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject))) - lineUpperLeftX, ((int)(lowerRightY * GetDPIRatio(graphicsObject))) - lineUpperLeftY);
                graphicsObject.FillRectangle(simulationBrush, coilSimulatedRect);
            }
            // First label: the mnemonic, a space, then operand 0 as a tag name or a raw allocation
            // number, depending on CanShowTagName.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName == true)
            {
                tagName = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
            }
            DisplayCoilName(graphicsObject, new Point(((int)(upperLeft.X + xCoordinateToDrawCoilName)), (int)(upperLeft.Y)), tagName);
            lineUpperLeftX = (int)((upperLeft.X + xCoordinateToDrawCoilName) * GetDPIRatio(graphicsObject));
            lineUpperLeftY = (int)((upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            // Rectangle for the second text line, one character height tall and inset by the label
            // offset on both sides.
            Rectangle tagNameDrawingRect = new Rectangle(
                lineUpperLeftX,
                lineUpperLeftY,
                ((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - xCoordinateToDrawCoilName) * GetDPIRatio(graphicsObject))) - lineUpperLeftX,
                ((int)((upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject))) - lineUpperLeftY);
            simulationBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.TagColor);
            StringFormat tagStringFormat = new StringFormat();
            // NoClip lets the tag text draw past its rectangle rather than being cut off.
            tagStringFormat.FormatFlags = StringFormatFlags.NoClip;
            // Operand 1 supplies the tag shown on the second line, chosen by the same
            // CanShowTagName rule as the first label.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName == true)
            {
                tagName = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetOperand(1).AllocationNumber;
            }
            graphicsObject.DrawString(tagName, WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, simulationBrush, tagNameDrawingRect, tagStringFormat);
            // The tag brush is created here, so it is disposed here. The brushes from
            // GetMonitorSimulationBrush are never disposed in this method.
            simulationBrush.Dispose();
            simulationBrush = System.Drawing.Brushes.White;

            // The value box sits under the coil body, inset by the offset plus the line width on
            // each side.
            lineUpperLeftX = (int)((upperLeft.X + drawingOffSet + WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
            lineUpperLeftY = (int)((upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 3 - WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
            Rectangle valueDrawingRectangle = new Rectangle(
                lineUpperLeftX,
                lineUpperLeftY,
                ((int)((upperLeft.X + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth - drawingOffSet - WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject))) - lineUpperLeftX,
                ((int)((upperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2 + 3 - WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject))) - lineUpperLeftY);
            // A CurrentValue[1] of 0 draws the value in MonitoredValueColor, and any other value
            // in CoilNameColor.
            if (rungElement.CurrentValue[1] == 0)
            {
                simulationBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.MonitoredValueColor);
            }
            else
            {
                simulationBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilNameColor);
            }
            // The value box is first painted with the background colour, so the new value text is
            // drawn over a cleared area.
            Brush valueDrawingBrush = new System.Drawing.SolidBrush(GlobalObjects.BackgroundColor);
            graphicsObject.FillRectangle(valueDrawingBrush, valueDrawingRectangle);
            valueDrawingBrush.Dispose();
            // This is the same StringFormat object as tagStringFormat, so it is disposed only
            // once, at the end.
            StringFormat valueStringFormat = tagStringFormat;
            string valueString = string.Empty;
            // A decimal value is padded on the left to six characters. Example: 255 gives "
            // 255".
            if (GlobalObjects.IsOperandValuesInDec)
            {
                valueString = rungElement.CurrentValue[0].ToString().PadLeft(6, ' ');
            }

            else
            {
                coilType = rungElement.GetCoilType();
                // In hexadecimal, these coil types show eight digits and the rest show four.
                // Example: 255 gives "000000FF", which padding leaves unchanged, or "00FF", which
                // is padded to "  00FF".
                if (coilType == 1324 || coilType == 1325 ||
                    coilType == 1326)
                {
                    valueString = string.Format("{0:X8}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
                }
                else
                {
                    valueString = string.Format("{0:X4}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
                }
            }

            // The value is drawn at the value box's top-left point, not inside the rectangle, so
            // its text is not confined to the box.
            graphicsObject.DrawString(valueString, WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, simulationBrush, new Point(lineUpperLeftX, lineUpperLeftY), valueStringFormat);
            simulationBrush.Dispose();
            tagStringFormat.Dispose();
            ladderLinePen.Dispose();
        }

        #endregion
    }
}
