/*
 * Draws a Set coil: comments above each operand, and in live modes for an uncommented rung, the
 * forced-I/O mark and an ON or OFF fill. After that come the coil shape with its "S" label and the
 * symbol underneath. Draw works out one upper-left point, shifts it below the comment lines and
 * passes that same point to the forced-mark, monitor and coil methods so they all line up. The
 * fill is drawn before DrawCoil, so the coil's lines and outline are painted over it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
    /// <summary>
    /// This class provides the drawing method to draw the central part of the Set Instruction.
    /// </summary>
    class SetView : SingleInputElementView
    {
        /// <summary>
        /// Instantiates a new Set Instruction View.
        /// </summary>
        /// <param name="set">Set Instruction object.</param> 
        public SetView(Set set)
        {
            this.RungElement = set;
        }

        /// <summary>
        /// Draws Set Instruction.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPoint">Start position of the object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This is the top of the comment area. The coil itself is drawn lower, after the shift
            // below.
            Point coilUpperLeft = GetUpperLeftPoint(this.RungElement, startPoint);

            string comment; int index;
            for (index = 0; index < this.RungElement.GetNoOfOperands(); ++index)
            {
                // This uses the same fixed-RPR rule as the macro views: only indexes below
                // RPRColumnNo - 1 get a comment.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (index < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                        DisplayComment(graphicsObject, this.RungElement, new Point((int)(coilUpperLeft.X + (index * WindLDROptionsData.LadderPreferences.CoilWidth)), coilUpperLeft.Y), comment);
                    }
                    continue;
                }

                comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                DisplayComment(graphicsObject, this.RungElement, new Point((int)(coilUpperLeft.X + (index * WindLDROptionsData.LadderPreferences.CoilWidth)), coilUpperLeft.Y), comment);
            }

            // This shifts down by CommentLinesPerCoil times the average character height, so the
            // coil sits below the comment text.
            coilUpperLeft = new Point(coilUpperLeft.X, (int)(coilUpperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            switch (this.editorMode)
            {
                case EnumEditorMode.Simulation:
                case EnumEditorMode.Monitor:
                case EnumEditorMode.OnlineEdit:
                    // Commented rungs skip both the forced mark and the fill, so only the plain
                    // coil is shown.
                    if (!isRungCommented)
                    {
                        DrawIOForcedMark(graphicsObject, coilUpperLeft);
                        MonitorSimulateCoil(graphicsObject, coilUpperLeft);
                    }
                    break;
            }

            // The coil is drawn after the fill so its outline stays visible.
            DrawCoil(graphicsObject, coilUpperLeft);

            // The symbol goes just below the coil, one CoilHeight under the shifted point.
            base.DisplaySymbol(graphicsObject, this.RungElement, new Point(coilUpperLeft.X, coilUpperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        /// <summary>
        /// Draws Set Coil.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="upperLeft">Upper left point of rectangle containing coil.</param>
        public void DrawCoil(Graphics graphicsObject, Point upperLeft)
        {
            Pen ladderLinePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
            ladderLinePen.DashStyle = DashStyle.Solid;
            ladderLinePen.StartCap = LineCap.Square;
            ladderLinePen.EndCap = LineCap.Square;
            // The ratio DpiX / DpiY is 1 when the horizontal and vertical resolutions match, and
            // then the width is unchanged.
            ladderLinePen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

            // The coil is split into thirds: a left line, the ellipse, then a right line. For
            // example, with CoilWidth 30 and CoilHeight 20, length is 10 and middleHeigth is 10.
            // The left line runs from X to X+10 at Y+10, the ellipse spans X+10 to X+20, and the
            // right line runs from X+20 to X+30.
            int length = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
            // Rounding up keeps an odd height centered: a height of 21 gives 11.
            int middleHeigth = (int)System.Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            Point leftPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + middleHeigth) * GetDPIRatio(graphicsObject)));
            Point rightPoint = new Point((int)((upperLeft.X + length) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + middleHeigth) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(ladderLinePen, leftPoint, rightPoint);

            int lowerPostition = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
            // The ellipse is skipped when the coil's bottom edge is at or above the drawing
            // origin.
            if (lowerPostition > 0)
            {
                Point ellipsePointUL = new Point((int)((upperLeft.X + length) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                // The size is taken as the difference between scaled corners, so the ellipse's
                // edges fall on the same pixels as the ends of the two lines.
                Size ellipseSize = new Size((int)((upperLeft.X + 2 * length) * GetDPIRatio(graphicsObject)) - ellipsePointUL.X, (int)(lowerPostition * GetDPIRatio(graphicsObject)) - ellipsePointUL.Y);
                Rectangle ellipse = new Rectangle(ellipsePointUL, ellipseSize);
                graphicsObject.DrawEllipse(ladderLinePen, ellipse);
            }

            leftPoint = new Point((int)((upperLeft.X + 2 * length) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + middleHeigth) * GetDPIRatio(graphicsObject)));
            // With a line width of 1 the right line gets one extra logical unit, so the example
            // above ends at X+31.
            rightPoint = new Point((int)((upperLeft.X + (WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0))) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + middleHeigth) * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawLine(ladderLinePen, leftPoint, rightPoint);

            // The "S" label is roughly centered: with CoilWidth 30 and an average character width
            // of 9, it starts at X + 15 - 3 = X + 12.
            DisplayCoilName(graphicsObject, new Point((int)(upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth / 2 - WindLDROptionsData.LadderPreferences.AvrageCharacterWidth / 3.0), upperLeft.Y), "S");
        }

        /// <summary>
        /// Provides functionality to monitor the status of the Set coil present in ladder logic.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="upperLeft">Upper left point of rectangle containing coil.</param>
        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft)
        {
            Pen monitorSimulationPen;
            Brush monitorSimulationBrush;

            // A stored value of 0 is drawn with the OFF style and any other value with the ON
            // style.
            if (this.RungElement.CurrentValue[0] == 0)
            {
                monitorSimulationPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                monitorSimulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
            }
            else
            {
                monitorSimulationPen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                monitorSimulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
            }

            // The ellipse is built exactly like the one in DrawCoil, so the fill sits under the
            // outline that DrawCoil draws later.
            int length = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
            int leftPoint = (int)((upperLeft.X + length) * GetDPIRatio(graphicsObject));
            int topPoint = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
            Rectangle ellipse = new Rectangle(leftPoint, topPoint, (int)((upperLeft.X + 2 * length) * GetDPIRatio(graphicsObject)) - leftPoint, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - topPoint);
            graphicsObject.FillEllipse(monitorSimulationBrush, ellipse);
            // The outline in the monitor pen goes over the fill.
            graphicsObject.DrawEllipse(monitorSimulationPen, ellipse);
        }

    }
}
