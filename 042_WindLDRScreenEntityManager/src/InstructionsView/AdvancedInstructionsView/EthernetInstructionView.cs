using WindLDR.DataClasses;
using System.Drawing;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Ethernet Instruction view.
    /// </summary>
    public class EthernetInstructionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element
        /// </summary>
        /// <param name="fileDataProcessingInstruction">instruction object</param>
        public EthernetInstructionView(RungElement fileDataProcessingInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = fileDataProcessingInstruction;
        }

        /// <summary>
        /// Draws the Instruction.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start position point</param>
        /// <param name="isRungCommented">rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the values, then the box, with the same layout as
            // every advanced instruction.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
