using WindLDR.DataClasses;
using System.Drawing;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    ///   Weekly Timer Instruction view.
    /// </summary>
    public class WeeklyTimerView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for the instruction view.
        /// </summary>
        /// <param name="weeklyTimerInstruction">instruction element</param>
        public WeeklyTimerView(RungElement weeklyTimerInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = weeklyTimerInstruction;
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
