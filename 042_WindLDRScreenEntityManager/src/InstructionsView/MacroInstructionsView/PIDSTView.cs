using System.Drawing;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// This class profides the the drawing method for the PIDST Instruction.
    /// </summary>
    class PIDSTView : MacroInstructionsView
    {
         /// <summary>
        /// instantiates and initializes new PIDST Instruction.
        /// </summary>
        /// <param name="PIDSTInstruction">PIDST Instruction Set.</param>
        public PIDSTView(PIDST PIDSTInstruction)
        {
            // The macro coil routine draws this instruction.
            this.RungElement = PIDSTInstruction;
        }

        /// <summary>
        /// Draws the PIDST Instruction and its content in the ladder editor.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPoint">Start position of the object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Only the coil, comments and monitored values are drawn; no symbol follows.
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
