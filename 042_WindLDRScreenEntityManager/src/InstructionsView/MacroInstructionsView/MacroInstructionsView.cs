/*
 * Draws macro instructions in the ladder editor: a comment above each operand, a box under each
 * operand showing its current value in Simulation, Monitor and OnlineEdit modes, and the coil
 * itself. DrawMacroInstructionCoil is the main path: it finds the element's upper-left point, asks
 * DisplayModifiedValues whether this is a partial pass, and otherwise draws the comments, then the
 * value boxes, then the coil through the base class. Draw adds the symbol under the coil. All
 * layout comes from the shared WindLDROptionsData.LadderPreferences, and the GlobalObjects flags
 * DrawAll and IsOperandValuesInDec must be set before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// This class profides the the drawing methods for the Macro Instructions.
    /// </summary>
    public class MacroInstructionsView : InstructionView
    {
        /// <summary>
        /// Instantiates and initializes new Macro Instruction.
        /// </summary>
        public MacroInstructionsView()
        {
        }
        /// <summary>
        /// Instantiates and initializes new Macro Instruction.
        /// </summary>
        /// <param name="macroInstruction"></param>
        public MacroInstructionsView(RungElement macroInstruction)
        {
            // The parameterless constructor leaves RungElement unset, so a derived view must
            // assign it before Draw is called.
            this.RungElement = macroInstruction;
        }

        /// <summary> 
        /// Draws the monitored values of the Macro Instruction's data operands.
        /// </summary> 
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft, bool drawAll)
        {
            // Each operand index i is also used to index CurrentValue, so the element must hold at
            // least one current value per operand.
            int noOfOperands = rungElement.GetNoOfOperands();
            // The element's starting column, used below to decide whether the value boxes run past
            // the RPRColumnNo limit and must wrap onto further lines.
            int upperLeftCoil = rungElement.GetStartPosition(0).X;
            for (int i = 0; i < noOfOperands; i++)
            {
                // A new pen is made for each operand and disposed at the end of that iteration.
                // The brush starts as the shared white stock brush, which is only used to blank
                // the box.
                Pen monitorSimulationPen = new Pen(Color.White);
                Brush monitorSimulationBrush = Brushes.White;
                // Only operands whose field type is an allocation number or a constant get a value
                // box. Any other operand is skipped, but its pen is still disposed.
                if ((rungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType) || (rungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.ConstantType) || (rungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType))
                {
                    string allocationNumber = rungElement.GetOperand(i).AllocationNumber;
                    // GetMonitorType returns a format code for this operand. A code of 0 means no
                    // value is shown.
                    int customTextboxFormat = rungElement.GetMonitorType(i, allocationNumber);

                    if (customTextboxFormat != 0)
                    {
                        // The default text is the raw value in decimal. It stays in place for any
                        // code that the switch below does not list.
                        string monitoredCommentValue = rungElement.CurrentValue[i].ToString();
                        // Each case group chooses decimal or hex through IsOperandValuesInDec. The
                        // groups differ only in how they read the raw value: unsigned, signed
                        // 16-bit or signed 32-bit.
                        switch (customTextboxFormat)
                        {
                            case 14:
                            case 23:
                            case 28:
                                monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                break;
                            case 15:
                            case 24:
                                // The short cast reads the value as signed 16-bit, so in decimal
                                // mode a raw value of 65535 is shown as -1.
                                monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? ((short)rungElement.CurrentValue[i]).ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                break;
                            case 16:
                            case 25:
                                monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                break;
                            case 17:
                            case 26:
                                // The int cast reads the value as signed 32-bit, so in decimal
                                // mode a raw value of 4294967295 is shown as -1.
                                monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? ((int)rungElement.CurrentValue[i]).ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                break;
                            case 1:
                            case 18:
                            case 19:
                                monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                break;
                            case 3:
                            case 4:
                            case 5:
                                // For these codes the instruction's data type symbol decides the
                                // format. (I) and (L) are read as signed 16-bit, while (W) and (D)
                                // are unsigned. Any other symbol keeps the default decimal text.
                                switch (rungElement.GetDataTypeSymbol())
                                {
                                    case "(W)":
                                    case "(D)":
                                        monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                        break;
                                    case "(I)":
                                    case "(L)":
                                        monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? ((short)rungElement.CurrentValue[i]).ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                        break;
                                }
                                break;
                            case 11:
                            case 21:
                            case 22:
                                // In this group both symbol branches give the same unsigned
                                // decimal or hex text.
                                switch (rungElement.GetDataTypeSymbol())
                                {
                                    case "(W)":
                                    case "(D)":
                                        monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                        break;
                                    case "(I)":
                                    case "(L)":
                                        monitoredCommentValue = GlobalObjects.IsOperandValuesInDec ? rungElement.CurrentValue[i].ToString() : GlobalFunctions.UintToHexString(rungElement.CurrentValue[i]);
                                        break;
                                }
                                break;
                            case 20:
                                // Code 20 is always shown in decimal, whatever
                                // IsOperandValuesInDec says.
                                monitoredCommentValue = rungElement.CurrentValue[i].ToString();
                                break;
                        }
                        Point operandPosition = upperLeft;
                        // j is the column offset and lineNumber is the row offset of the box. When
                        // the RPR column is fixed and the operand's column reaches RPRColumnNo,
                        // the boxes wrap with RPRColumnNo - 1 boxes per line. For example, with
                        // upperLeftCoil 0 and RPRColumnNo 8, operand i = 9 gives j = 2 and
                        // lineNumber = 1.
                        int j = i;
                        int lineNumber = 0;
                        if ((WindLDROptionsData.LadderPreferences.IsRPRFixed) && (upperLeftCoil + i >= WindLDROptionsData.LadderPreferences.RPRColumnNo))
                        {
                            j = i % (WindLDROptionsData.LadderPreferences.RPRColumnNo - 1);
                            lineNumber = i / (WindLDROptionsData.LadderPreferences.RPRColumnNo - 1);
                        }
                        // X moves right by one CoilWidth per column. Y sits under the coil by
                        // CoilHeight plus one character height, and moves down one full rung
                        // element height for each wrapped line.
                        Point monitorCommentRectangleUL = new Point((operandPosition.X + (j * (int)WindLDROptionsData.LadderPreferences.CoilWidth)), (operandPosition.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight + (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) + (lineNumber * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight()));
                        // The box is worked out in logical units and then scaled. GetDPIRatio is
                        // cast to int before it multiplies, so a ratio of 1.5 scales by 1.
                        Rectangle monitorCommentRectangle = new Rectangle((monitorCommentRectangleUL.X + (int)WindLDROptionsData.LadderPreferences.LadderLineWidth - 1) * (int)GetDPIRatio(graphicsObject), (monitorCommentRectangleUL.Y + (int)WindLDROptionsData.LadderPreferences.LadderLineWidth) * (int)GetDPIRatio(graphicsObject), ((int)WindLDROptionsData.LadderPreferences.LadderLineWidth + (int)(System.Convert.ToInt16(WindLDROptionsData.LadderPreferences.CoilWidth))) * (int)GetDPIRatio(graphicsObject), ((int)WindLDROptionsData.LadderPreferences.LadderLineWidth + (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * (int)GetDPIRatio(graphicsObject));
                        // Drawing and filling the box in white wipes out the previous value before
                        // the new text is written.
                        graphicsObject.DrawRectangle(monitorSimulationPen, monitorCommentRectangle.X, monitorCommentRectangle.Y, monitorCommentRectangle.Width, monitorCommentRectangle.Height);
                        graphicsObject.FillRectangle(monitorSimulationBrush, monitorCommentRectangle.X, monitorCommentRectangle.Y, monitorCommentRectangle.Width, monitorCommentRectangle.Height);
                        // The brush now switches to the monitored-value color. Only this new brush
                        // is disposed after DrawString; the white stock brush is not.
                        monitorSimulationBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
                        StringFormat monitorCommentStringFormat = new StringFormat();
                        monitorCommentStringFormat.Alignment = StringAlignment.Near;
                        monitorCommentStringFormat.LineAlignment = StringAlignment.Center;
                        // The text is left-aligned and vertically centered, and is trimmed with an
                        // ellipsis when it is too long for the box.
                        monitorCommentStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                        monitorCommentStringFormat.FormatFlags = StringFormatFlags.NoClip;
                        graphicsObject.DrawString(monitoredCommentValue, WindLDROptionsData.LadderPreferences.ZoomRungFont, monitorSimulationBrush, monitorCommentRectangle, monitorCommentStringFormat);
                        monitorSimulationBrush.Dispose();
                        monitorCommentStringFormat.Dispose();
                    }
                }
                monitorSimulationPen.Dispose();
            }
        }

        /// <summary>
        /// When GlobalObjects.DrawAll is false this is a partial pass. It redraws only the value
        /// boxes of a modified, uncommented element in the three live modes, then returns true so
        /// the caller stops. On a full repaint it draws nothing and returns false.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            if (GlobalObjects.DrawAll is false) //to avoid repetative drawing by non- visible rungs.
            {
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (this.editorMode)
                    {
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.OnlineEdit:
                            // This applies the same comment-line offset as the full draw path, so
                            // the redrawn boxes land exactly where they were first drawn.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
                            this.MonitorSimulateCoil(rungElement, graphicsObject, upperLeft, true);
                            break;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws Macro Isntruction's content in ladder editor.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPoint">Start position of the object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // The symbol is placed from the same upper-left point and offsets, one coil height
            // below the coil. It is drawn even when DrawMacroInstructionCoil returned early on a
            // partial pass.
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
            Point coilUpperLeft = GetUpperLeftPoint(this.RungElement, startPoint);
            coilUpperLeft = new Point(coilUpperLeft.X, (int)(coilUpperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            this.DisplaySymbol(graphicsObject, this.RungElement, new Point(coilUpperLeft.X, coilUpperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws Macro Instruction Ladder elements.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPoint">Start position of object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        protected void DrawMacroInstructionCoil(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point upperleftPoint = GetUpperLeftPoint(this.RungElement, startPoint);
            // On a partial pass only the modified values are redrawn; comments and the coil are
            // left as they are.
            if (DisplayModifiedValues(graphicsObject, upperleftPoint, isRungCommented))
                return;
            int noOfOperands = this.RungElement.GetNoOfOperands();
            string comment; int index;
            for (index = 0; index < noOfOperands; ++index)
            {
                // When the RPR column is fixed, only operands in the first RPRColumnNo - 1 columns
                // get a comment. For example, RPRColumnNo 8 shows comments for indexes 0 to 6.
                // Without a fixed column, every operand gets a comment.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (index < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                        DisplayComment(graphicsObject, this.RungElement, new Point((int)(upperleftPoint.X + (index * WindLDROptionsData.LadderPreferences.CoilWidth)), upperleftPoint.Y), comment);
                    }
                    continue;
                }
                comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                DisplayComment(graphicsObject, this.RungElement, new Point((int)(upperleftPoint.X + (index * WindLDROptionsData.LadderPreferences.CoilWidth)), upperleftPoint.Y), comment);
            }
            // This moves down past CommentLinesPerCoil lines of comment text, so the value boxes
            // and the coil sit under the comments.
            upperleftPoint = new Point(upperleftPoint.X, (int)(upperleftPoint.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            // Commented rungs show no live values. Only the plain coil is drawn for them.
            if (!isRungCommented)
            {
                switch (this.editorMode)
                {
                    case EnumEditorMode.Simulation:
                    case EnumEditorMode.Monitor:
                    case EnumEditorMode.OnlineEdit:
                        MonitorSimulateCoil(this.RungElement, graphicsObject, upperleftPoint, true);
                        break;
                }
            }
            // The coil is drawn last, at the shifted point, after the value boxes.
            base.DrawCoil(this.RungElement, graphicsObject, upperleftPoint);
        }
    }
}
