using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Yearly Timer Instruction view.
    /// </summary>
    public class YearlyTimerView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="yearlyTimerInstruction">instruction element</param>
        public YearlyTimerView(RungElement yearlyTimerInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = yearlyTimerInstruction;
        }

        #endregion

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
