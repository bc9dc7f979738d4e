using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// AsciiToBCD instruction view.
    /// </summary>
    internal class AsciiToBCDView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="asciiToBCDInstruction">instruction element</param>
        public AsciiToBCDView(AsciiToBCD asciiToBCDInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = asciiToBCDInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start position</param>
        /// <param name="isRungCommented">checking whether rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the live values, then the box. Skipping a step breaks
            // the overlap order, since the values must sit inside the box.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
            
        }

        #endregion

    }
}
