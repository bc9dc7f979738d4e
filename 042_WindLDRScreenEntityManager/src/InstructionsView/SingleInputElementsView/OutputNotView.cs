/*
 * Renders an element as a circle between two horizontal lead lines, crossed by a thick diagonal
 * slash, with operand comments above it and a symbol below it. Draw places the comments, shifts
 * down by the comment block height, and in online edit, monitor and simulation modes for
 * uncommented rungs paints the forced mark and a state fill. It then draws the outline over the
 * fill and the symbol under it. The fill uses inverted state, so a zero current value is shown in
 * the on style. Coordinates are computed in logical units and scaled by GetDPIRatio.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView {
    internal class OutputNotView : SingleInputElementView {
        public OutputNotView(OutputNot a_OutputNot) {
            RungElement = a_OutputNot;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented) {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            // Comment positions step right by CoilWidth per operand; a fixed RPR column limits
            // comments to indices below RPRColumnNo - 1, for example 0 to 2 when RPRColumnNo is 4.
            for (int noOfOperands = 0; noOfOperands < RungElement.GetNoOfOperands(); noOfOperands++) {
                string comment;
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed) {
                    if (noOfOperands < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1) {
                        // Here the comment is looked up directly by the operand's allocation
                        // number.
                        comment = this.symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                    }
                }
                else {
                    comment = this.symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
                    DisplayComment(graphicsObject, RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                }
            }
            // Shifts the graphic below the comment block by CommentLinesPerCoil times
            // AvrageCharacterHeight, truncated to int.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            switch (this.editorMode) {
                case EnumEditorMode.OnlineEdit:
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                    if (!isRungCommented) {
                        DrawIOForcedMark(graphicsObject, upperLeft);
                        // The fill is painted before DrawCoil so the outline and slash stay
                        // visible on top of it.
                        MonitorSimulateCoil(graphicsObject, upperLeft);
                    }
                    break;

            }
            DrawCoil(graphicsObject, upperLeft);
            DisplaySymbol(graphicsObject, RungElement, new Point(upperLeft.X, upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// There is no early exit here: both lead lines and the slash are always drawn, and only
        /// the circle is skipped when its bottom edge is at or above zero.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor) {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Square,
                EndCap = LineCap.Square,
                Width = (WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY))
            };
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            // Rounded up, so CoilHeight 15 puts the lead lines at 8.
            int midPoint = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            Point firstPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            Point secondPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            int lowerRightY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
            // lowerRightY is truncated to int before the test, so a bottom edge of 0.5 counts as 0
            // and the circle is skipped.
            if (lowerRightY > 0) {
                Point location = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                // The bounding box spans exactly the middle third horizontally and the full
                // CoilHeight vertically.
                Size size = new Size((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - location.X, (int)(lowerRightY * GetDPIRatio(graphicsObject)) - location.Y);
                Rectangle rectangle = new Rectangle(location, size);
                graphicsObject.DrawEllipse(pen, rectangle);
            }

            firstPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            // The lead-out is stretched by one unit when LadderLineWidth is exactly 1, matching
            // the other coil shapes.
            secondPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            // draw the slash through the coil
            int noOfShortPoints = 4;
            // Four parallel lines, each shifted one unit to the right, form the slash from near
            // the bottom-left of the circle's box to near its top-right. With barWidth 13 the
            // first line runs from x 13 to 23 and the last from 16 to 26, each kept one unit
            // inside the top and bottom edges.
            for (int index = 0; index < noOfShortPoints; index++) {
                firstPoint = new Point((int)((upperLeft.X + index + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1) * GetDPIRatio(graphicsObject)));
                secondPoint = new Point((int)((upperLeft.X + index + barWidth * 2 - noOfShortPoints + 1) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(pen, firstPoint, secondPoint);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Inverted mapping: a CurrentValue[0] of 0 selects the on pen and brush and any other
        /// value selects the off ones, so the circle looks energised when the bit is clear.
        /// </summary>
        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen;
            Brush brush;
            if (RungElement.CurrentValue[0] == 0) {
                pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }
            else {
                pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
            }
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            int upperLeftX = (int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject));
            int upperLeftY = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
            // The fill ellipse uses the same bounding box as the outline circle with no inset, and
            // the pen keeps whatever style GetMonitorSimulationPen gave it.
            Rectangle rectangle = new Rectangle(upperLeftX, upperLeftY, (int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - upperLeftX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - upperLeftY);
            graphicsObject.FillEllipse(brush, rectangle);
            graphicsObject.DrawEllipse(pen, rectangle);
        }
    }
}
