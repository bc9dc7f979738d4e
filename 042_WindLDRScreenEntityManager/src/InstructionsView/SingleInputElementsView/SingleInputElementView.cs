/*
 * Gives single-input views the forced-I/O mark, drawn in a small square near the upper right of
 * the coil's first third. DrawIOForcedMark always first clears that square with the background
 * color through DrawForceRectangle. It then draws a circle with a diagonal stroke in the highlight
 * color only when ForceStatus is 3, forcing is supported, the first operand is an input or output
 * relay, and CurrentValue[1] is non-zero.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
    /// <summary>
    /// This class provides the drawing methods for the Single input Instructions.
    /// </summary>
    public class SingleInputElementView : InstructionView
    {
        /// <summary>
        /// Instantiates a new Single input Instruction.
        /// </summary>
        public SingleInputElementView()
        {
        }

        /// <summary>
        /// The square spans from X + sideWidth - height to X + sideWidth - 2 across, and from Y to
        /// Y + height - 2 down. For example, with CoilWidth 30 and CoilHeight 20, sideWidth and
        /// height are both 10, giving X to X+8 and Y to Y+8.
        /// </summary>
        void DrawForceRectangle(Graphics graphicsObject, Point startPosition, uint sideWidth, uint height, float dpiRatio)
        {
            Brush forceRectangle = new SolidBrush(GlobalObjects.BackgroundColor);
            int upperLeftX = (int)((startPosition.X + sideWidth - height) * dpiRatio);
            int upperLeftY = (int)(startPosition.Y * dpiRatio);

            int rectWidth = (int)((startPosition.X + sideWidth - 2) * dpiRatio) - upperLeftX;
            int rectHeigth = (int)((startPosition.Y - 2 + height) * dpiRatio) - upperLeftY;

            graphicsObject.FillRectangle(forceRectangle, upperLeftX, upperLeftY, rectWidth, rectHeigth);
            forceRectangle.Dispose();
        }

        /// <summary>
        /// Draws the forced mark of an input or output operand while forcing is active.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPosition">Upper left point of rectangle containing coil.</param>
        public void DrawIOForcedMark(Graphics graphicsObject, Point startPosition)
        {
            // These use integer division on the coil sizes, so odd sizes round down.
            uint sideWidth = WindLDROptionsData.LadderPreferences.CoilWidth / 3;

            uint height = WindLDROptionsData.LadderPreferences.CoilHeight / 2;
            // sag insets both ends of the diagonal from the corners. With height 10 it is (8 / 2)
            // × 0.293, truncated to 1.
            uint sag = (uint)(((height - 2) / 2) * 0.29300000000000004);
            float dpiRatio = GetDPIRatio(graphicsObject);

            // In every branch that does not draw the mark, the square is still cleared, so a mark
            // from an earlier frame is erased.
            if (GlobalObjects.ForceStatus == 3 && GlobalObjects.IsForceSupported)
            {
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(this.rungElement.GetOperand(0).AllocationNumber);
                if ((operandType == EnumOperandTypes.InputRelay) || (operandType == EnumOperandTypes.OutputRelay))
                {
                    // A non-zero value at index 1 is the condition for drawing the mark.
                    if (this.rungElement.CurrentValue[1] != 0)
                    {
                        // The square is cleared first so the circle and stroke are drawn on a
                        // blank background.
                        DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpiRatio);

                        Pen highlightMonitorPen = new Pen(WindLDROptionsData.LadderPreferences.HighlightMonitorColor, 1);

                        int upperLeftX = (int)((startPosition.X + sideWidth - height) * dpiRatio);
                        int upperLeftY = (int)(startPosition.Y * dpiRatio);
                        // The circle is one pixel narrower and shorter than the cleared square, so
                        // it fits inside it.
                        int ellipseWidth = (int)((startPosition.X + sideWidth - 2) * dpiRatio) - upperLeftX - 1;
                        int ellipseHeigth = (int)((startPosition.Y - 2 + height) * dpiRatio) - upperLeftY - 1;
                        graphicsObject.DrawEllipse(highlightMonitorPen, upperLeftX, upperLeftY, ellipseWidth, ellipseHeigth);

                        // The stroke runs from near the upper-left corner to near the lower-right
                        // corner, each end pulled in by sag.
                        int startLineX = (int)(((sag + startPosition.X + sideWidth) - height) * dpiRatio);
                        int startLineY = (int)((sag + startPosition.Y) * dpiRatio);
                        int endLineX = (int)(((-sag + startPosition.X + sideWidth) - 2) * dpiRatio) - 1;
                        int endLineY = (int)(((-sag + startPosition.Y) - 2 + height) * dpiRatio) - 1;
                        Point startLine = new Point(startLineX, startLineY);
                        Point endLine = new Point(endLineX, endLineY);
                        graphicsObject.DrawLine(highlightMonitorPen, startLine, endLine);
                        highlightMonitorPen.Dispose();

                        // The method returns here because the mark is finished, which skips the
                        // clearing branches below.
                        return;
                    }
                    else
                    {
                        DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpiRatio);
                    }
                }
                else
                {
                    DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpiRatio);
                }
            }
            else
            {
                DrawForceRectangle(graphicsObject, startPosition, sideWidth, height, dpiRatio);
            }
        }
    }
}
