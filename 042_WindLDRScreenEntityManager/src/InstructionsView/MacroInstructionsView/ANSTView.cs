using System.Drawing;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// This class profides the the drawing method for the ANST Instruction.
    /// </summary>
    class ANSTView : MacroInstructionsView
    {
        /// <summary>
        /// instantiates and initializes new ANST Instruction.
        /// </summary>
        /// <param name="ANSTInstruction">ANST Instruction Set</param>
        public ANSTView(ANST ANSTInstruction)
        {
            // Drawing is inherited entirely from the macro coil routine.
            this.RungElement = ANSTInstruction;
        }

        /// <summary>
        /// Draws the ANST Instruction and its content in the ladder editor.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context</param>
        /// <param name="startPoint">Start position of the object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // No symbol is drawn, unlike the base Draw.
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
