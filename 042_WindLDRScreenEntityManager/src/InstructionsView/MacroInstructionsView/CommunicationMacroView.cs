using System.Drawing;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView
{
    /// <summary>
    /// This class profides the the drawing method for the Communication Macro Instruction.
    /// </summary>
    class CommunicationMacroView : MacroInstructionsView
    {
         /// <summary>
        /// instantiates and initializes new Communication Macro Instruction.
        /// </summary>
        /// <param name="communicationMacroInstruction">Communication Macro Instruction Set.</param>
        public CommunicationMacroView(CommunicationMacro communicationMacroInstruction)
        {
            // The shared macro view logic draws this instruction without changes.
            this.RungElement = communicationMacroInstruction;
        }

        /// <summary>
        /// Draws the Communication Macro Instruction and its content in the ladder editor.
        /// </summary>
        /// <param name="graphicsObject">Provides a set of methods for drawing to the device context.</param>
        /// <param name="startPoint">Start position of the object.</param>
        /// <param name="isRungCommented">Indicates whether the object is commented (True) or not (False).</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // Uses only the macro coil routine, so no symbol is drawn under the coil.
            this.DrawMacroInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }
    }
}
