/*
 * Draws every advanced-instruction coil in the ladder editor. DrawAdvancedInstructionCoil finds
 * the element's upper-left point and lets DisplayModifiedValues cut the pass short when not
 * everything is being redrawn. Otherwise it writes each operand's symbol-table comment above the
 * coil, moves below the comment lines and, in Monitor, OnlineEdit or Simulation mode on an
 * uncommented rung, overlays live operand values through MonitorSimulateCoil before the base
 * DrawCoil draws the coil body. MonitorSimulateCoil turns each monitored operand's raw
 * CurrentValue into text, picking hex or decimal from the global IsOperandValuesInDec flag and a
 * numeric monitor type. All sizes and positions come from the shared
 * WindLDROptionsData.LadderPreferences.
 */
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using Drawing = System.Drawing;
using DrawingDrawing2D = System.Drawing.Drawing2D;
using Glob = WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Base class for view of advanced instructions.
    /// </summary>
    public class AdvancedInstructionsView : InstructionView
    {
        #region Fields

        #endregion

        #region User defined methods

        /// <summary>
        /// Simulates monitored values for a coil.
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        /// <param name="drawAll"></param>
        public void MonitorSimulateCoil(CommonInterfaces.RungManagement.IRungElement rungElement,
            Drawing.Graphics graphicsObject, Drawing.Point upperLeft, bool drawAll)
        {
            // Returning here draws no values at all for an element the simulator cannot run,
            // whatever its operands hold.
            if (editorMode == EnumEditorMode.Simulation && !rungElement.SimulationSupported)
            {
                return;
            }

            // The element's first column is needed below to decide whether its operands run past
            // the fixed right-power-rail column.
            int noOfOperands = rungElement.GetNoOfOperands();
            int startPositionX = rungElement.GetStartPosition(0).X;
            // The rectangle below multiplies by (int)dpiRatio, so only the whole part of the ratio
            // scales it; for example, 1.5 scales by 1.
            float dpiRatio = GetDPIRatio(graphicsObject);
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            for (int operandNo = 0; operandNo < noOfOperands; operandNo++)
            {
                // Only operands holding an allocation number are monitored; operands of any other
                // field type are passed over silently.
                if (rungElement.GetOperand(operandNo).EnumOperandFieldType ==
                    EnumOperandFieldType.AllocationNumberType)
                {
                    string operandAllocationNumber = rungElement.GetOperand(operandNo).AllocationNumber;
                    // The monitor type picks the formatting branch below, and 0 means this operand
                    // has nothing to show.
                    int monitorType = rungElement.GetMonitorType(operandNo, operandAllocationNumber);

                    if (monitorType == 0)
                    {
                        continue;
                    }

                    // This guards against CurrentValue holding fewer entries than the element has
                    // operands; such operands are skipped rather than indexed out of range.
                    if (operandNo >= rungElement.CurrentValue.Length)
                    {
                        continue;
                    }

                    // Plain ToString is the default text, kept for any monitor type that no case
                    // below matches.
                    string value = rungElement.CurrentValue[operandNo].ToString();
                    switch (monitorType)
                    {
                        // For types 14, 23 and 27, hex mode shows at least four hex digits and
                        // decimal mode shows the value unsigned.
                        case 14:
                        case 23:
                        case 27:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    // X4 pads to four digits, so 255 becomes "00FF"; wider values
                                    // print more digits rather than being cut.
                                    value = string.Format("{0:X4}", rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    value = rungElement.CurrentValue[operandNo].ToString();
                                }
                            }
                            break;

                        // For types 15, 24 and 28, the hex form matches the group above, but
                        // decimal mode reads the value as signed 16-bit.
                        case 15:
                        case 24:
                        case 28:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    value = string.Format("{0:X4}", rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    // The cast keeps only the low 16 bits, so 65535 displays as -1
                                    // and 32768 as -32768.
                                    short sVal = (short)rungElement.CurrentValue[operandNo];
                                    value = sVal.ToString();
                                }
                            }
                            break;

                        // For types 16, 25 and 29, hex mode pads to eight digits and decimal mode
                        // shows the value unsigned.
                        case 16:
                        case 25:
                        case 29:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    value = string.Format("{0:X8}", rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    value = rungElement.CurrentValue[operandNo].ToString();
                                }
                            }
                            break;

                        // For types 17, 26 and 30, hex mode pads to eight digits and decimal mode
                        // reads the value as signed 32-bit.
                        case 17:
                        case 26:
                        case 30:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    value = string.Format("{0:X8}", rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    // Reinterpreting the bits as int makes 4294967295 display as
                                    // -1.
                                    int integerValue = (int)rungElement.CurrentValue[operandNo];
                                    value = integerValue.ToString();
                                }
                            }
                            break;

                        // Type 1 is always shown as plain ToString, whatever the hex/decimal flag
                        // says.
                        case 1:
                            value = rungElement.CurrentValue[operandNo].ToString();
                            break;

                        // Type 18 uses the shared UintToHexString helper for hex, not a
                        // fixed-width format string.
                        case 18:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    value = Globals.Functions.GlobalFunctions.UintToHexString(
                                        rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    value = rungElement.CurrentValue[operandNo].ToString();
                                }
                            }
                            break;

                        // Type 19 formats exactly like type 18.
                        case 19:
                            {
                                if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                {
                                    value = Globals.Functions.GlobalFunctions.UintToHexString(
                                        rungElement.CurrentValue[operandNo]);
                                }
                                else
                                {
                                    value = rungElement.CurrentValue[operandNo].ToString();
                                }
                            }
                            break;

                        // For types 3, 4 and 5, the choice depends on the instruction's data-type
                        // symbol. (W) and (D) show unsigned decimal or hex, (I) and (L) go through
                        // a short cast in decimal mode, and any other symbol keeps the default
                        // text.
                        case 3:
                        case 4:
                        case 5:
                            {
                                switch (rungElement.GetDataTypeSymbol())
                                {
                                    case "(W)":
                                    case "(D)":
                                        {
                                            if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                value = Globals.Functions.GlobalFunctions.UintToHexString(
                                                    rungElement.CurrentValue[operandNo]);
                                            }
                                            else
                                            {
                                                value = rungElement.CurrentValue[operandNo].ToString();
                                            }

                                            break;
                                        }
                                    case "(I)":
                                    case "(L)":
                                        {
                                            if (Glob.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                short sVal = (short)rungElement.CurrentValue[operandNo];
                                                value = sVal.ToString();
                                            }
                                            else
                                            {
                                                value = Globals.Functions.GlobalFunctions.UintToHexString(
                                                    rungElement.CurrentValue[operandNo]);
                                            }

                                            break;
                                        }
                                }

                                break;
                            }
                        // Types 11, 21 and 22 split on the same symbols, but their (I)/(L) decimal
                        // branch prints the raw value with no signed cast.
                        case 11:
                        case 21:
                        case 22:
                            {
                                switch (rungElement.GetDataTypeSymbol())
                                {
                                    case "(W)":
                                    case "(D)":
                                        {
                                            if (!Glob.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                value = Globals.Functions.GlobalFunctions.UintToHexString(
                                                    rungElement.CurrentValue[operandNo]);
                                            }
                                            else
                                            {
                                                value = rungElement.CurrentValue[operandNo].ToString();
                                            }

                                            break;
                                        }
                                    case "(I)":
                                    case "(L)":
                                        {
                                            if (Glob.GlobalObjects.IsOperandValuesInDec)
                                            {
                                                value = rungElement.CurrentValue[operandNo].ToString();
                                            }
                                            else
                                            {
                                                value = Globals.Functions.GlobalFunctions.UintToHexString(
                                                    rungElement.CurrentValue[operandNo]);
                                            }

                                            break;
                                        }
                                }

                                break;
                            }

                        // Type 20 reads the 32-bit pattern as an IEEE single, ignoring the hex
                        // flag; for example, 0x3F800000 becomes 1.0f before FormatValue renders
                        // it.
                        case 20:
                            {
                                value = Globals.Functions.GlobalFunctions.FormatValue(System.BitConverter.ToSingle(System.BitConverter.GetBytes(rungElement.CurrentValue[operandNo])
                                    , 0));
                                break;
                            }
                    }

                    // Figure out where the value should be drawn
                    Drawing.Point pointToDraw = upperLeft;
                    // Without the fixed rail, operand n simply sits n coil columns to the right on
                    // the first row.
                    int currentAllocationPosition = operandNo;
                    int currentRow = 0;
                    // When the rail is fixed and the operand would reach its column, the operands
                    // wrap onto extra rows of RPRColumnNo - 1 columns each. Example: RPRColumnNo 5
                    // and operandNo 6 give position 6 % 4 = 2 and row 6 / 4 = 1. An RPRColumnNo of
                    // 1 would divide by zero here.
                    if (preferences.IsRPRFixed && startPositionX + operandNo >= preferences.RPRColumnNo)
                    {
                        currentAllocationPosition = operandNo % (preferences.RPRColumnNo - 1);
                        currentRow = operandNo / (preferences.RPRColumnNo - 1);
                    }

                    // Each column advances by CoilWidth plus LadderLineWidth. Vertically, the text
                    // sits under the coil and one character line, shifted up by 1 and by the line
                    // width, with each wrapped row adding one rung-element height.
                    Drawing.Point topLeft = new Drawing.Point(
                        pointToDraw.X + (currentAllocationPosition * (int)(preferences.CoilWidth + preferences.LadderLineWidth)),
                        pointToDraw.Y + (int)preferences.CoilHeight + (int)preferences.AvrageCharacterHeight - 1 + (currentRow * (int)preferences.GetRungElementHeight()) - (int)preferences.LadderLineWidth);

                    // The box is the coil width less one line width, and its height is 3 +
                    // AvrageCharacterHeight + 3 (Abs(-6) / 2 is 3), all scaled by the integer DPI
                    // ratio.
                    Drawing.Rectangle drawingRect = new Drawing.Rectangle(
                        (topLeft.X + (int)preferences.LadderLineWidth - 1) * (int)dpiRatio,
                        (topLeft.Y + (int)preferences.LadderLineWidth - 1) * (int)dpiRatio,
                        (System.Convert.ToInt16(preferences.CoilWidth) - (int)preferences.LadderLineWidth) * (int)dpiRatio,
                        (3 + (int)preferences.AvrageCharacterHeight + (System.Math.Abs(-6) / 2)) * (int)dpiRatio);
                    // A negative inflate pulls every edge in by 4 pixels, so width and height each
                    // shrink by 8.
                    drawingRect.Inflate(new Drawing.Size(-4, -4));

                    // Filling with the background colour first stops a previous, longer value from
                    // showing through when the value is repainted.
                    using (Drawing.SolidBrush backgroundBrush = new Drawing.SolidBrush(Glob.GlobalObjects.BackgroundColor))
                    {
                        graphicsObject.FillRectangle(backgroundBrush, drawingRect);
                    }

                    // Text is left-aligned and vertically centred, and it ends in an ellipsis when
                    // it is wider than the box.
                    Drawing.Brush brush = new Drawing.SolidBrush(preferences.MonitoredValueColor);
                    Drawing.StringFormat stringFormat = new Drawing.StringFormat();
                    stringFormat.Alignment = Drawing.StringAlignment.Near;
                    stringFormat.LineAlignment = Drawing.StringAlignment.Center;
                    stringFormat.Trimming = Drawing.StringTrimming.EllipsisCharacter;
                    stringFormat.FormatFlags = Drawing.StringFormatFlags.NoClip;
                    graphicsObject.DrawString(value, preferences.ZoomRungFont, brush, drawingRect, stringFormat);
                    // A new brush and format are created for each operand, so both are disposed
                    // inside the loop.
                    brush.Dispose();
                    stringFormat.Dispose();
                }

            }
        }

        /// <summary>
        /// Displays values edited in simulation mode.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        /// <param name="isRungCommented"></param>
        /// <returns></returns>
        private bool DisplayModifiedValues(Drawing.Graphics graphicsObject, Drawing.Point upperLeft, bool isRungCommented)
        {
            // When DrawAll is off this is a partial repaint: the method returns true so the caller
            // skips the full coil drawing, and only modified elements get their values refreshed.
            // It returns false on a full redraw.
            if (!Glob.GlobalObjects.DrawAll)
            {
                // Commented rungs and unmodified elements draw nothing in the partial pass but
                // still return true.
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.OnlineEdit:
                        case EnumEditorMode.Simulation:
                            // The same comment-line offset used by DrawAdvancedInstructionCoil
                            // applies here, so refreshed values land exactly over the ones drawn
                            // in a full pass; for example, 2 lines at 12 pixels move them 24 down.
                            upperLeft = new Drawing.Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                            break;
                    }
                }

                // True here means "handled", even when nothing was drawn.
                return true;
            }

            return false;
        }

        /// <summary>
        ///   Draws advanced instructions.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Drawing.Graphics graphicsObject, Drawing.Point startPoint, bool isRungCommented)
        {
            // The base Draw uses the same coil path as the derived views that override it.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        /// <summary>
        ///   Draws function coil for advanced instructions.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        protected void DrawAdvancedInstructionCoil(Drawing.Graphics graphicsObject, Drawing.Point startPoint,
            bool isRungCommented)
        {
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;

            Drawing.Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Display modified values
            if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented))
            {
                return;
            }

            // The left lead-in is never thinner than 3 pixels, even when the ladder line is 1 or 2
            // wide.
            int leftLineWidth = System.Math.Max(3, (int)(preferences.LadderLineWidth));

            int noOfOperands = RungElement.GetNoOfOperands();
            for (int allocationNumber = 0; allocationNumber < noOfOperands; allocationNumber++)
            {
                // Draw the comment
                if (preferences.IsRPRFixed)
                {
                    // With a fixed rail, comments are drawn only for operands before column
                    // RPRColumnNo - 1; for example, with 5 that is operands 0 to 3, and wrapped
                    // operands get none.
                    if (allocationNumber < preferences.RPRColumnNo - 1)
                    {
                        // Comments are looked up by allocation number. Each one is placed one coil
                        // column per operand index plus the lead-in width, on the element's top
                        // line.
                        string comment = symbolTable.GetComment(RungElement.GetOperand(allocationNumber).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement,
                            new Drawing.Point(upperLeft.X + (int)(allocationNumber * (preferences.CoilWidth + preferences.LadderLineWidth)) + leftLineWidth, upperLeft.Y),
                            comment);
                    }
                }
                else
                {
                    // Without the fixed rail, every operand gets its comment in its own column.
                    string comment = symbolTable.GetComment(RungElement.GetOperand(allocationNumber).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement,
                        new Drawing.Point(upperLeft.X + (int)(allocationNumber * (preferences.CoilWidth + preferences.LadderLineWidth)) + leftLineWidth, upperLeft.Y),
                        comment);
                }
            }

            // Moving down by CommentLinesPerCoil character heights puts the values and the coil
            // below the comment block.
            upperLeft = new Drawing.Point(upperLeft.X, (int)(upperLeft.Y + (preferences.CommentLinesPerCoil * preferences.AvrageCharacterHeight)));

            // Operand values are not overlaid on commented rungs; only the comments and the coil
            // body are drawn.
            if (!isRungCommented)
            {
                switch (editorMode)
                {
                    case EnumEditorMode.Monitor:
                    case EnumEditorMode.OnlineEdit:
                    case EnumEditorMode.Simulation:
                        MonitorSimulateCoil(RungElement, graphicsObject, upperLeft, true);
                        break;
                }
            }

            // The coil body is drawn after the comments and monitored values.
            base.DrawCoil(RungElement, graphicsObject, upperLeft);
        }

        #endregion
    }
}
