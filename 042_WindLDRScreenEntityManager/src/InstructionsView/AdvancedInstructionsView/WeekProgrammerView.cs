using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// WeekProgrammer Instruction view.
    /// </summary>
    public class WeekProgrammerView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        ///Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="weekProgrammerInstruction">instruction element</param>
        public WeekProgrammerView(RungElement weekProgrammerInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = weekProgrammerInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start position </param>
        /// <param name="isRungCommented">checking whether the instruction is commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the live values, then the box. Commented instructions
            // show no values, and the method returns early when only modified elements are being
            // refreshed.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }
}
