/*
 * Draws box-style ladder instructions. Draw moves the element's upper-left point below its comment
 * lines and calls DrawCoil. DrawCoil draws a short stub from the left into the box for each input
 * position, one output stub at the top right, a rectangle tall enough to span every input row, and
 * the mnemonic inside the box. Layout values come from LadderPreferences in ladder units and are
 * multiplied by GetDPIRatio when turned into device points.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView
{
    #region Namespaces

    #endregion

    /// <summary>
    /// The box drawing overrides the plain coil drawing of InstructionView.
    /// </summary>
    public class BoxElementsView : InstructionView
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BoxElementsView()
        {
        }

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        /// <param name="boxElementsInstruction"></param>
        public BoxElementsView(RungElement boxElementsInstruction)
        {
            RungElement = boxElementsInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        ///   Overridden method for drawing box instructions.
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        public override void DrawCoil(CommonInterfaces.RungManagement.IRungElement rungElement,
            Graphics graphicsObject, Point upperLeft)
        {
            // The lead-in is at least 3 pixels wide. The mnemonic starts past it plus half a line
            // and 3 pixels; for example, a line width of 2 gives 3 + 1 + 3 = 7.
            int leftLineWidth = System.Math.Max(3, (int)(WindLDROptionsData.LadderPreferences.LadderLineWidth));
            int boxMnemonicX = (int)(leftLineWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2.0 + 3);

            // Half the coil height, rounded up (15 gives 8), is the vertical offset of every stub
            // from the top of its row.
            int commentMarginX = (int)System.Math.Ceiling((double)WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            // This is the row distance from position 0 to the position indexed by the input count,
            // in pixels. It stretches the box over all input rows; for example, 2 rows at 40
            // pixels give 80.
            int topLineHeight = (int)(((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions()).Y -
                          rungElement.GetStartPosition(0).Y) *
                         WindLDROptionsData.LadderPreferences.GetRungElementHeight()));
            Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
            pen.DashStyle = DashStyle.Solid;
            pen.StartCap = LineCap.Square;
            pen.EndCap= LineCap.Square;
            // The pen width is scaled by DpiX/DpiY, which is 1 on square-pixel devices.
            pen.Width = (float)WindLDROptionsData.LadderPreferences.LadderLineWidth*((float)graphicsObject.DpiX/graphicsObject.DpiY);
            Point mysPoint1, mysPoint2;
            // Each input position gets its stub on its own row, offset by its Y difference from
            // position 0 times the rung-element height.
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                mysPoint1 = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)),
                     (int)(((upperLeft.Y + commentMarginX +
                      (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) *
                      WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject))));

                mysPoint2 = new Point((int)((upperLeft.X + leftLineWidth) * GetDPIRatio(graphicsObject)),
                    (int)(((upperLeft.Y + commentMarginX +
                     (rungElement.GetStartPosition(i).Y - rungElement.GetStartPosition(0).Y) *
                     WindLDROptionsData.LadderPreferences.GetRungElementHeight())*GetDPIRatio(graphicsObject))));

                //draws the lines to input verticle line
                graphicsObject.DrawLine(pen, mysPoint1, mysPoint2);

            }
            //draws the line to output verticle line
            mysPoint1 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - leftLineWidth) * GetDPIRatio(graphicsObject)),
                (int)(((upperLeft.Y + commentMarginX) * GetDPIRatio(graphicsObject))));
            // With a 1-pixel line, the output stub is stretched one extra pixel to meet the next
            // element.
            mysPoint2 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
                (int)(((upperLeft.Y + commentMarginX) * GetDPIRatio(graphicsObject))));
            graphicsObject.DrawLine(pen, mysPoint1, mysPoint2);


            // The bottom edge lies below the spanned rows by one coil height plus two line widths.
            int lowerLineStartHeight = (int)(upperLeft.Y + topLineHeight + WindLDROptionsData.LadderPreferences.CoilHeight + 2 * WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // Drawing the box
            if (lowerLineStartHeight > 0)
            {
                // The box runs from the end of the left stub to CoilWidth minus the lead-in, so it
                // sits between the input and output stubs.
                int X = (int)((upperLeft.X + leftLineWidth) * GetDPIRatio(graphicsObject));
                int Y = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                Rectangle myRect = new Rectangle(X, Y, ((int)((upperLeft.X
                    - leftLineWidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject))) - X,
                    (int)(lowerLineStartHeight * GetDPIRatio(graphicsObject)) - Y);
                graphicsObject.DrawRectangle(pen,myRect);

                // In Simulation mode, an element the simulator cannot run has its whole box filled
                // with the not-supported brush.
                if (EditorMode == EnumEditorMode.Simulation && !rungElement.SimulationSupported)
                {
                    Brush simulationBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.NotSupported);
                    graphicsObject.FillRectangle(simulationBrush, myRect);
                }

            }

            // The pen is disposed before the mnemonic is drawn, since DisplayCoilName is not given
            // the pen.
            pen.Dispose();
            //Displaying Coil name

            DisplayCoilName(graphicsObject, new Point(upperLeft.X + boxMnemonicX, upperLeft.Y),
                            rungElement.GetMnemonicSymbol());
        }

        /// <summary>
        ///   Draws box instructions.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // This shifts the element down by the comment lines, so the box is drawn below its
            // comments just as in AdvancedInstructionsView.
            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            DrawCoil(RungElement, graphicsObject, upperLeft);
        }

        #endregion
    }
}
