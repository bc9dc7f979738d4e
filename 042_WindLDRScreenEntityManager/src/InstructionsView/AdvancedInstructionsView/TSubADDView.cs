using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Class for maintaining TSubADD instruction view.
    /// </summary>
    public class TSubADDView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view,
        /// Initializes instruction element.
        /// </summary>
        /// <param name="timeSubAddInstruction">instruction element</param>
        public TSubADDView(RungElement timeSubAddInstruction)
        {
            // This stores the element that DrawAdvancedInstructionCoil reads.
            RungElement = timeSubAddInstruction;
        }

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphcis object</param>
        /// <param name="startPoint">start position</param>
        /// <param name="isRungCommented">checking whether rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the live values, then the box. If only modified values
            // are being redrawn, it returns early.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
