/*
 * Draws a timer instruction in a ladder rung, in two layers. The static layer draws the operand
 * comment, the boxed outline with its two short connecting lines, the mnemonic with the first
 * operand, and the second operand as text. In online edit, simulation and monitor modes, a live
 * layer is painted first. It fills the box according to `CurrentValue[1]` and prints
 * `CurrentValue[0]` as the elapsed time. `Draw` is the entry point. When `GlobalObjects.DrawAll`
 * is false and the element is a timer, it hands off to `DisplayModifiedValues`, which repaints
 * only the live layer, and then stops.
 */
using System;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Constants;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    /// <summary>
    /// Timer coils draw two operands: operand 0 goes next to the mnemonic and operand 1 goes on the
    /// text row below it.
    /// </summary>
    public class TimerView : TwoInputElementsView
    {
        public TimerView()
        {

        }

        /// <summary>
        /// The element is stored in `RungElement`, which `Draw` later passes to the comment,
        /// live-layer and outline routines.
        /// </summary>
        public TimerView(RungElement timerInstruction)
        {
            RungElement = timerInstruction;
        }

        #region MonitorSimulateCoil Method

        /// <summary>
        /// Paints the live state of the timer inside the box area that `DrawCoil` later outlines.
        /// It uses `CurrentValue[1]` for the fill and text colour and `CurrentValue[0]` for the
        /// elapsed-time number. Every coordinate is computed in layout units from `upperLeft` and
        /// then multiplied by `GetDPIRatio(graphicsObject)` before drawing.
        /// </summary>
        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // The connecting-line length is at least 3 whatever the ladder line width is. For
            // example, a width of 1 gives `Linewidth` 3 and `nameStartOffset` 6, while a width of
            // 4 gives 4 and 9.
            int Linewidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int nameStartOffset = (int)(Linewidth + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
            #region Draw Left OutputLine
            // This truncates half the coil height, so a `CoilHeight` of 15 gives 7.
            int outputLineYInset = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);
            Pen coilSimulationPen;
            Brush coilSimulationBrush;
            System.Drawing.StringFormat contextMenuStripFormat = new System.Drawing.StringFormat();
            contextMenuStripFormat.LineAlignment = StringAlignment.Center;
            contextMenuStripFormat.Alignment = System.Drawing.StringAlignment.Near;
            contextMenuStripFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            contextMenuStripFormat.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            // Only the fill brush depends on the state here: a value of 1 in `CurrentValue[1]`
            // selects the On brush, and any other value selects the Off brush.
            if (rungElement.CurrentValue[1] == 1)
            {
                coilSimulationPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                coilSimulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }
            else
            {
                coilSimulationPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                coilSimulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
            }
            // The left connecting line runs horizontally from the left edge of the element to
            // `Linewidth` units in, at the vertical middle of the coil.
            Point leftLineStartPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            Point leftLineEndPoint = new Point((int)((upperLeft.X + Linewidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilSimulationPen, leftLineStartPoint, leftLineEndPoint);
            #endregion
            #region Draw Right OutputLine
            leftLineStartPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - Linewidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            // When the ladder line width is exactly 1, the right line ends one unit past
            // `CoilWidth`; otherwise it ends at `CoilWidth`.
            leftLineEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(coilSimulationPen, leftLineStartPoint, leftLineEndPoint);
            #endregion
            #region Draw SimulationBrush
            // This is an absolute Y value used as the bottom edge of the fill. It is not a height,
            // and the fill is skipped when it is not positive.
            int simulationBrushYInset = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
            int startX = 0, startY = 0;
            if (simulationBrushYInset > 0)
            {
                startX = (int)((upperLeft.X + 1 + Linewidth) * GetDPIRatio(graphicsObject));
                startY = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                // The fill starts one unit inside the left line and extends to `CoilWidth -
                // Linewidth`. Width and height are scaled end points minus scaled start points.
                // With X=0, Y=0, `Linewidth` 3, `CoilWidth` 60 and ratio 1, the rectangle is x 4
                // to 57 and y 1 to the bottom edge.
                Rectangle simulationArea = new Rectangle(startX, startY, (int)((upperLeft.X - Linewidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - startX, (int)(simulationBrushYInset * GetDPIRatio(graphicsObject)) - startY);
                graphicsObject.FillRectangle(coilSimulationBrush, simulationArea);
            }
            #endregion
            #region Draw Coil Name

            string nameText;
            // The first text row reads mnemonic, a space, and then either the tag name or the raw
            // allocation number of operand 0, depending on the preference.
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                nameText = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                nameText = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
            }

            DisplayCoilName(graphicsObject, new Point(upperLeft.X + nameStartOffset, upperLeft.Y), nameText);
            startX = (int)((upperLeft.X + nameStartOffset) * GetDPIRatio(graphicsObject));
            startY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            // The second text row sits one average character height below the top row, offset by
            // the ladder line width. It spans from `nameStartOffset` to `CoilWidth -
            // nameStartOffset`.
            Rectangle coilNameBoundaries = new Rectangle(startX, startY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - nameStartOffset) * GetDPIRatio(graphicsObject)) - startX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - startY);
            Brush coilNameBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                // The second row shows operand 1, using the same tag-name-or-number choice as the
                // first row.
                nameText = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
            }
            else
            {
                nameText = rungElement.GetOperand(1).AllocationNumber;
            }
            graphicsObject.DrawString(nameText, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilNameBrush, coilNameBoundaries, contextMenuStripFormat);
            #endregion
            #region Draw Elapsed Time
            startX = (int)((upperLeft.X + 4 + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
            startY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            Rectangle rungNumberBoundaries = new Rectangle(startX, startY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - startX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2) * GetDPIRatio(graphicsObject)) - startY);
            // The elapsed-time colour inverts between the two timer families. For off-delay types,
            // a 0 in `CurrentValue[1]` uses `CoilNameColor` and anything else uses
            // `MonitoredValueColor`. All other types use the opposite mapping.
            if (rungElement.GetCoilType() == CoilTypes.Timer1SecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer100MSecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer10MSecOffDelay ||
                rungElement.GetCoilType() == CoilTypes.Timer1MSecOffDelay)
            {
                coilNameBrush = rungElement.CurrentValue[1] == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
            }
            else
            {
                coilNameBrush = rungElement.CurrentValue[1] == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
            }
            int ElapsedTimeOffset = -3;
            // The elapsed-time box is moved down by the ladder line width and shortened by 3
            // units, the magnitude of `ElapsedTimeOffset`.
            rungNumberBoundaries.Location = new System.Drawing.Point(startX, startY + int.Parse(WindLDROptionsData.LadderPreferences.LadderLineWidth.ToString()));
            rungNumberBoundaries.Height = rungNumberBoundaries.Height - Math.Abs(ElapsedTimeOffset);
            // The box is painted with the background colour before the string is drawn. Without
            // this, a repaint from `DisplayModifiedValues` would draw the new number over the old
            // one.
            graphicsObject.FillRectangle(new SolidBrush(GlobalObjects.BackgroundColor), rungNumberBoundaries);
            string coilElapsedtime = string.Empty;
            // The elapsed value is right-aligned into 6 characters. In decimal, 100 becomes "
            // 100". In hex it is first formatted as at least 4 uppercase digits, so 100 becomes
            // "0064" and then "  0064".
            if (GlobalObjects.IsOperandValuesInDec == true)
            {
                coilElapsedtime = rungElement.CurrentValue[0].ToString().PadLeft(6, ' ');
            }
            else
            {
                coilElapsedtime = string.Format("{0:X4}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
            }
            graphicsObject.DrawString(coilElapsedtime, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilNameBrush, rungNumberBoundaries, contextMenuStripFormat);

            #endregion
        }

        #endregion

        #region DrawCoil Method
        /// <summary>
        /// Draws the static outline of the timer using the ladder line colour. It uses the same
        /// geometry as `MonitorSimulateCoil`, so the outline frames the area that method fills.
        /// Text is drawn in the tag colour without clearing the background.
        /// </summary>
        public void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            int linewidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int nameStartOffset = (int)(linewidth + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
            #region Draw Left OutputLine
            // Unlike the live layer, this rounds half the coil height up, so a `CoilHeight` of 15
            // gives 8.
            int outputLineYInset = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2D);
            Point leftLineStartPoint;
            Point leftLineEndPoint;
            Pen leftLinePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
            leftLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            leftLinePen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
            leftLinePen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
            // The stroke width is the ladder line width multiplied by the ratio of horizontal to
            // vertical DPI.
            leftLinePen.Width = (float)WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
            leftLineStartPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            leftLineEndPoint = new Point((int)((upperLeft.X + linewidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(leftLinePen, leftLineStartPoint, leftLineEndPoint);
            #endregion
            #region Draw Top Left OutputLine
            int simulationBrushYInset = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
            int startX = 0, startY = 0;
            // This outlines, without filling, the rectangle from `Linewidth` to `CoilWidth -
            // Linewidth` across and from the top of the element to the computed bottom edge.
            if (simulationBrushYInset > 0)
            {
                startX = (int)((upperLeft.X + linewidth) * GetDPIRatio(graphicsObject));
                startY = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                Rectangle simulationArea = new Rectangle(startX, startY, (int)((upperLeft.X - linewidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - startX, (int)(simulationBrushYInset * GetDPIRatio(graphicsObject)) - startY);
                graphicsObject.DrawRectangle(leftLinePen, simulationArea);
            }
            #endregion
            #region Draw Right OutputLine
            leftLineStartPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - linewidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            leftLineEndPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + outputLineYInset) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(leftLinePen, leftLineStartPoint, leftLineEndPoint);
            #endregion
            #region Draw Coil Name

            string coilText;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                coilText = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);

            }
            else
            {
                string coilOperand = rungElement.GetOperand(0).AllocationNumber;
                // When tag names are off, an operand longer than one character that starts with
                // "U" is shown as blank, leaving only the mnemonic and a trailing space.
                if (!string.IsNullOrEmpty(coilOperand) && coilOperand.Length > 1 && coilOperand.Substring(0, 1).Equals("U"))
                {
                    coilOperand = string.Empty;
                }
                coilText = rungElement.GetMnemonicSymbol() + " " + coilOperand;
            }
            DisplayCoilName(graphicsObject, new Point(upperLeft.X + nameStartOffset, upperLeft.Y), coilText);
            //for Drawing Name
            startX = (int)((upperLeft.X + nameStartOffset) * GetDPIRatio(graphicsObject));
            startY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            Rectangle coilNameBoundaries = new Rectangle(startX, startY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - nameStartOffset) * GetDPIRatio(graphicsObject)) - startX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - startY);
            // Operand 1 is drawn in `TagColor` here, whereas the live layer draws it in
            // `CoilNameColor`.
            Brush coilNameBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);
            StringFormat contextMenuStripFormat = new System.Drawing.StringFormat();
            contextMenuStripFormat.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                coilText = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
            }
            else
            {
                coilText = rungElement.GetOperand(1).AllocationNumber;
            }
            // When the page scale differs from the zoom factor, a font is built from `RungFont`
            // with its size multiplied by `PageScale`. Otherwise the prebuilt `ZoomRungFont` is
            // used.
            if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
            {
                System.Drawing.Font fontRun = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
                graphicsObject.DrawString(coilText, fontRun, coilNameBrush, coilNameBoundaries, contextMenuStripFormat);
            }
            else
                graphicsObject.DrawString(coilText, WindLDROptionsData.LadderPreferences.ZoomRungFont, coilNameBrush, coilNameBoundaries, contextMenuStripFormat);
            #endregion
        }
        #endregion
        #region DisplayModifiedValues Method
        /// <summary>
        /// This returns true whenever `GlobalObjects.DrawAll` is false, whether or not anything was
        /// painted. The live layer is repainted only for an uncommented rung whose element is
        /// modified, in online edit, simulation or monitor mode. It returns false only when
        /// `DrawAll` is true, which tells `Draw` to do a full paint.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            if (!GlobalObjects.DrawAll)
            {
                if (!isRungCommented && rungElement.IsModified)
                {
                    switch (editorMode)
                    {
                        case EnumEditorMode.OnlineEdit:
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.Monitor:
                            // This applies the same downward shift past the comment lines that
                            // `Draw` applies, so the repaint lands exactly over the live layer of
                            // the full drawing.
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil) * (WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                            break;
                    }
                }
                return (true);
            }
            return (false);
        }
        #endregion

        #region Draw Coil Method

        /// <summary>
        /// Paints a timer element at the position derived from `startPoint`. For timer types, a
        /// partial-repaint pass returns right after `DisplayModifiedValues`. Otherwise it draws the
        /// comment, then the live layer when in a monitoring mode, then the outline.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            if (rungElement.GetCoilType() == CoilTypes.Timer1Sec || rungElement.GetCoilType() == CoilTypes.Timer100Msec ||
                rungElement.GetCoilType() == CoilTypes.Timer10Msec || rungElement.GetCoilType() == CoilTypes.Timer1Msec ||
                rungElement.GetCoilType() == CoilTypes.Timer1SecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer100MSecOffDelay ||
                rungElement.GetCoilType() == CoilTypes.Timer10MSecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer1MSecOffDelay)
            {
                // A true result means this pass was a partial repaint, so the comment and outline
                // are not redrawn.
                if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented) == true)
                {
                    return;
                }
            }

            // The loop body runs once, for operand 0 only, so `coilCommentNo * CoilWidth` is
            // always 0 and the comment starts at `upperLeft.X`.
            for (int coilCommentNo = 0; coilCommentNo < 1; coilCommentNo++)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    // With a fixed RPR layout, the comment is shown only when `RPRColumnNo` is
                    // greater than 1. For example, 1 gives 0 < 0, which is false, so no comment is
                    // drawn.
                    if (coilCommentNo < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        string comment = this.symbolTable.GetComment(RungElement.GetOperand(coilCommentNo).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement, new System.Drawing.Point((int)(upperLeft.X + coilCommentNo * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), comment);
                    }
                }
                else
                {
                    string comment = this.symbolTable.GetComment(RungElement.GetOperand(coilCommentNo).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement, new System.Drawing.Point((int)(upperLeft.X + (coilCommentNo * WindLDROptionsData.LadderPreferences.CoilWidth)), upperLeft.Y), comment);
                }
            }
            // Everything after the comment is shifted down by `CommentLinesPerCoil` average
            // character heights.
            upperLeft = new System.Drawing.Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            if (!isRungCommented)
            {
                if (rungElement.GetCoilType() == CoilTypes.Timer1Sec || rungElement.GetCoilType() == CoilTypes.Timer100Msec ||
                    rungElement.GetCoilType() == CoilTypes.Timer10Msec || rungElement.GetCoilType() == CoilTypes.Timer1Msec ||
                    rungElement.GetCoilType() == CoilTypes.Timer1SecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer100MSecOffDelay ||
                    rungElement.GetCoilType() == CoilTypes.Timer10MSecOffDelay || rungElement.GetCoilType() == CoilTypes.Timer1MSecOffDelay)
                {
                    switch (editorMode)
                    {

                        case EnumEditorMode.OnlineEdit:
                        case EnumEditorMode.Simulation:
                        case EnumEditorMode.Monitor:
                            // The live fill must be painted before `DrawCoil`. If the order were
                            // reversed, the filled rectangle would cover the outline and the name
                            // text.
                            MonitorSimulateCoil(RungElement, graphicsObject, upperLeft);
                            break;
                    }
                }
            }
            DrawCoil(RungElement, graphicsObject, upperLeft);
        }
        #endregion

    }
}
