/*
 * Renders an element as a circle between two horizontal lead lines, with operand comments above it
 * and a symbol label below it. Draw places the comments, shifts down by the comment block height,
 * and in online edit, monitor and simulation modes for uncommented rungs paints the forced mark
 * and a state fill before drawing the outline. The fill follows the element's value directly: zero
 * is shown in the off style. Geometry is computed in logical units and scaled by GetDPIRatio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView {
    internal class OutputView : SingleInputElementView {
        public OutputView(Output a_Output) {
            RungElement = a_Output;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented) {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            // Comments step right by CoilWidth per operand; a fixed RPR column keeps only indices
            // below RPRColumnNo - 1.
            for (int noOfOperands = 0; noOfOperands < RungElement.GetNoOfOperands(); noOfOperands++) {
                string comment;
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed) {
                    if (noOfOperands < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1) {
                        comment = this.symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
                        DisplayComment(graphicsObject, RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                    }
                }
                else {
                    comment = this.symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
                    DisplayComment(graphicsObject,RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                }
            }
            // CommentLinesPerCoil 2 with AvrageCharacterHeight 12 moves the graphic down by 24
            // units.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            // The fill and forced mark appear only in these three modes, and never on a
            // commented-out rung.
            switch (this.editorMode) {
                case EnumEditorMode.OnlineEdit:
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                    if (!isRungCommented) {
                        DrawIOForcedMark(graphicsObject, upperLeft);
                        MonitorSimulateCoil(graphicsObject, upperLeft);
                    }
                    break;
            }
            DrawCoil(graphicsObject, upperLeft);
            // The symbol starts at the circle's bottom edge.
            DisplaySymbol(graphicsObject, RungElement, new Point(upperLeft.X, upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws the lead-in to the first third of CoilWidth, the circle across the middle third,
        /// and the lead-out to the right edge (one unit longer when LadderLineWidth is 1).
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor) {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Square,
                EndCap = LineCap.Square,
                Width = (WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY))
            };
            // CoilWidth 40 gives barWidth 13, so the circle spans x 13 to 26 within the 40-unit
            // cell.
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            int midPoint = (int)System.Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            Point firstPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            Point secondPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            int lowerRightY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
            // Only the circle is skipped when its truncated bottom edge is at or above zero; both
            // lead lines are still drawn.
            if (lowerRightY > 0) {
                Point location = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                Size size = new Size((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - location.X, (int)(lowerRightY * GetDPIRatio(graphicsObject)) - location.Y);
                Rectangle rectangle = new Rectangle(location, size);
                graphicsObject.DrawEllipse(pen, rectangle);
            }

            firstPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            secondPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);
            pen.Dispose();
        }

        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen;
            Brush brush;
            // A CurrentValue[0] of 0 selects the off style and any other value selects the on
            // style.
            if (RungElement.CurrentValue[0] == 0) {
                pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
            }
            else {
                pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            int upperLeftX = (int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject));
            int upperLeftY = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
            // The fill shares the outline circle's bounding box, with width and height taken from
            // separately scaled edges so they round like DrawCoil's circle.
            Rectangle rectangle = new Rectangle(upperLeftX, upperLeftY, (int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - upperLeftX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - upperLeftY);
            graphicsObject.FillEllipse(brush, rectangle);
            graphicsObject.DrawEllipse(pen, rectangle);
        }
    }
}
