using WindLDR.DataClasses;
using System.Drawing;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Script Instruction view.
    /// </summary>
    internal class ScriptInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction.
        /// </summary>
        /// <param name="fileDataProcessingInstruction">instruction data</param>
        public ScriptInstructionView(RungElement fileDataProcessingInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = fileDataProcessingInstruction;
        }

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start pos point</param>
        /// <param name="isRungCommented">returns true if rung commented</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the values, then the box, with the same layout as
            // every advanced instruction.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
