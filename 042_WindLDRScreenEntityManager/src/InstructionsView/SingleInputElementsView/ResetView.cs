/*
 * Renders an element as a circle between two horizontal lead lines with a letter R centred over
 * it, plus operand comments above and a symbol below. Draw places the comments, shifts down by the
 * comment block height, and in online edit, monitor and simulation modes for uncommented rungs
 * paints the forced mark and a state fill before the outline. DrawCoil then draws the lines and
 * circle and finally the label, so the letter is drawn after the fill. Geometry is computed in
 * logical units and scaled by GetDPIRatio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView {
    internal class ResetView : SingleInputElementView {
        public ResetView(Reset reset) {
            RungElement = reset;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented) {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);
            // Each comment sits one CoilWidth further right; with a fixed RPR column, only indices
            // below RPRColumnNo - 1 get one, so RPRColumnNo 3 shows operands 0 and 1.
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
                    DisplayComment(graphicsObject, RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                }
            }
            // The graphic is moved below the comment block by CommentLinesPerCoil times
            // AvrageCharacterHeight, truncated to int.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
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
            // The outline and label are drawn in every mode, after any fill.
            DrawCoil(graphicsObject, upperLeft);
            DisplaySymbol(graphicsObject, RungElement, new Point(upperLeft.X, upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws the lead-in, the circle across the middle third of CoilWidth, the lead-out and the
        /// R label. Only the circle depends on the bottom edge being below zero; the lines and
        /// label are always drawn.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor) {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Square,
                EndCap = LineCap.Square,
                Width = (WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY))
            };
            // Integer thirds: CoilWidth 40 gives barWidth 13, so the circle spans 13 to 26.
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            int midPoint = (int)System.Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            Point firstPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            Point secondPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            int lowerRightY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
            // lowerRightY is truncated before the test, so a bottom edge between 0 and 1 also
            // skips the circle.
            if (lowerRightY > 0) {
                Point location = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                Size size = new Size((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - location.X, (int)(lowerRightY * GetDPIRatio(graphicsObject)) - location.Y);
                Rectangle rectangle = new Rectangle(location, size);
                graphicsObject.DrawEllipse(pen, rectangle);
            }

            firstPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            secondPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);
            // The pen is no longer needed after this, because the label is drawn by
            // DisplayCoilName without it.
            pen.Dispose();

            // Centres the letter horizontally: CoilWidth 40 and AvrageCharacterWidth 9 give an x
            // offset of 20 - 3 = 17. The point is at the coil's top edge and is passed in logical
            // units, without a GetDPIRatio multiplication here.
            DisplayCoilName(graphicsObject, new Point((int)(upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth / 2 - WindLDROptionsData.LadderPreferences.AvrageCharacterWidth / 3.0), upperLeft.Y), "R");
        }

        /// <summary>
        /// A CurrentValue[0] of 0 selects the off pen and brush and any other value selects the on
        /// ones; the fill ellipse matches the outline circle's box.
        /// </summary>
        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft) {
            Pen pen;
            Brush brush;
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
            // Width and height come from separately scaled edges, so the fill rounds the same way
            // as the circle drawn in DrawCoil.
            Rectangle rectangle = new Rectangle(upperLeftX, upperLeftY, (int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)) - upperLeftX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - upperLeftY);
            graphicsObject.FillEllipse(brush, rectangle);
            graphicsObject.DrawEllipse(pen, rectangle);
        }
    }
}
