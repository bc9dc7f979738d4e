using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// CVDT Instruction view.
    /// </summary>
    internal class CVDTView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="CVDTInstruction">instruction element</param>
        public CVDTView(CVDT CVDTInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = CVDTInstruction;
        }

        /// <summary>
        /// Overrides the draw function.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start pos</param>
        /// <param name="isRungCommented">is rung commented or not </param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the values, then the box, with the same layout as
            // every advanced instruction.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
