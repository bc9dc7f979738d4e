/*
 * Renders one rung element as two vertical bars joined to the rung by horizontal lead lines, with
 * operand comments stacked above it and a symbol label below it. Draw lays the cell out from top
 * to bottom: it places the per-operand comments at the original upper-left point, shifts down by
 * the height of the comment block, draws the graphic, then places the symbol under it. In online
 * edit, monitor and simulation modes, and only when the rung is not commented out, the forced-I/O
 * mark and a state-coloured fill between the bars are painted first, so DrawCoil's outline lands
 * on top of them. All geometry is worked out in logical units and then multiplied by GetDPIRatio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView {
    internal class NormallyOpenView : SingleInputElementView {
        public NormallyOpenView(NormallyOpen normallyOpen) {
            RungElement = normallyOpen;
        }

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented) {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Each operand's comment sits one CoilWidth to the right of the one before it. With a
            // fixed RPR column, only indices below RPRColumnNo - 1 get a comment, so RPRColumnNo 5
            // shows comments for operands 0 to 3 and drops the rest.
            for (int noOfOperands = 0; noOfOperands < RungElement.GetNoOfOperands(); noOfOperands++) {
                string comment;
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed) {
                    if (noOfOperands < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1) {
                        // The comment is fetched through the tag name resolved from the operand's
                        // allocation number, not by the allocation number itself.
                        comment = this.symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(noOfOperands).AllocationNumber));
                        DisplayComment(graphicsObject,RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                    }
                }
                else {
                    comment = this.symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(noOfOperands).AllocationNumber));
                    DisplayComment(graphicsObject, RungElement, new Point(upperLeft.X + noOfOperands * (int)WindLDROptionsData.LadderPreferences.CoilWidth, upperLeft.Y), comment);
                }
            }

            // Moves the graphic below the comment block: CommentLinesPerCoil 2 with
            // AvrageCharacterHeight 12 puts it 24 units lower, and the product is truncated to
            // int.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            // Any mode not listed here gets only the plain outline and the symbol, with no state
            // fill or forced mark.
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

            // The symbol label starts at the graphic's bottom edge, CoilHeight below the shifted
            // point.
            DisplaySymbol(graphicsObject, RungElement, new Point(upperLeft.X, upperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws four lines: a lead-in from the left edge to the first bar at mid height, two
        /// vertical bars at one and two thirds of CoilWidth that span the full CoilHeight, and a
        /// lead-out from the second bar to the right edge.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft) {
            // The width is scaled by DpiX / DpiY so lines stay proportional when horizontal and
            // vertical resolution differ; the pen is disposed on both the early-return path and
            // the normal path.
            Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor) {
                DashStyle = DashStyle.Solid,
                StartCap = LineCap.Square,
                EndCap = LineCap.Square,
                Width = (WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY))
            };
            // Integer thirds: CoilWidth 40 gives barWidth 13, so the bars sit at 13 and 26 and the
            // lead-out covers 26 to 40.
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            // Rounded up, so an odd CoilHeight of 15 puts the lead lines at 8 rather than 7.5.
            int midPoint = (int)System.Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            // if the coil's bottom edge is above zero then return.
            if (upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight < 0) {
                pen.Dispose();
                return;
            }

            // Each endpoint is computed in logical units first and only then multiplied by the DPI
            // ratio and truncated.
            Point firstPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            Point secondPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            firstPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
            secondPoint = new Point((int)((upperLeft.X + barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            firstPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
            secondPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);

            firstPoint = new Point((int)((upperLeft.X + 2 * barWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            // The lead-out line is stretched by one pixel when LadderLineWidth is exactly 1, so it still
            // meets the next element.
            secondPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + midPoint) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(pen, firstPoint, secondPoint);
            pen.Dispose();
        }

        /// <summary>
        /// Fills and outlines a rectangle between the bars, using the off style when
        /// CurrentValue[0] is 0 and the on style for any other value.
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
            // The pen is given the same styling and DPI-scaled width as DrawCoil's outline pen.
            pen.DashStyle = DashStyle.Solid;
            pen.StartCap = LineCap.Square;
            pen.EndCap = LineCap.Square;
            pen.Width = (WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY));
            int barWidth = (int)WindLDROptionsData.LadderPreferences.CoilWidth / 3;
            // The rectangle is inset 4 units from each bar, so with barWidth 13 it runs from 17 to
            // 22, a fill 5 units wide; a barWidth below 9 leaves zero or negative width.
            int upperLeftX = (int)((upperLeft.X + barWidth + 4) * GetDPIRatio(graphicsObject));
            int upperLeftY = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
            // Width and height are taken as differences between separately scaled edges, so they
            // round the same way as the scaled positions DrawCoil uses.
            Rectangle rectangle = new Rectangle(upperLeftX, upperLeftY, (int)((upperLeft.X + 2 * barWidth - 4) * GetDPIRatio(graphicsObject)) - upperLeftX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - upperLeftY);
            graphicsObject.FillRectangle(brush, rectangle);
            graphicsObject.DrawRectangle(pen, rectangle);
        }
    }
}
