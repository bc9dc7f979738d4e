/*
 * Draws a shift register: a comment for its first operand is placed at the top of its cell, and
 * the coil is drawn below it by the base class. It needs RungElement and the inherited symbol
 * table set before Draw is called.
 */
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    public class ShiftRegisterView : TwoInputElementsView
    {
        /// <summary>
        /// Stores the instruction as the element that Draw reads its position and operand from.
        /// </summary>
        public ShiftRegisterView(RungElement shiftRegisterInstruction) => this.RungElement = (IRungElement) shiftRegisterInstruction;

        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // When the global DrawAll flag is off, nothing is drawn.
            if (!GlobalObjects.DrawAll)
                return;
            Point upperLeftPoint = this.GetUpperLeftPoint(this.RungElement, startPoint);
            // The loop covers operand 0 only.
            for (int index = 0; index < 1; ++index)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    // With fixed right power rails, the comment is drawn only when RPRColumnNo is
                    // at least 2.
                    if (index < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        string comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                        this.DisplayComment(graphicsObject, this.RungElement, new Point((int) ((double) upperLeftPoint.X + (double) index * (double) WindLDROptionsData.LadderPreferences.CoilWidth), upperLeftPoint.Y), comment);
                    }
                }
                else
                {
                    string comment = this.symbolTable.GetComment(this.RungElement.GetOperand(index).AllocationNumber);
                    this.DisplayComment(graphicsObject, this.RungElement, new Point((int) ((double) upperLeftPoint.X + (double) index * (double) WindLDROptionsData.LadderPreferences.CoilWidth), upperLeftPoint.Y), comment);
                }
            }
            // The coil starts below the comment block, for example 2 comment lines × 14 = 28
            // pixels down.
            Point startPoint1 = new Point(upperLeftPoint.X, (int) ((double) upperLeftPoint.Y + (double) WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * (double) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
            base.DrawCoil(this.RungElement, graphicsObject, startPoint1);
        }
    }
}
