using WindLDR.DataClasses;
using System.Drawing;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Intelligent Module Instruction view.
    /// </summary>
    public class IntelligentModuleView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="intelligentModuleInstruction">instruction element</param>
        public IntelligentModuleView(RungElement intelligentModuleInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = intelligentModuleInstruction;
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
