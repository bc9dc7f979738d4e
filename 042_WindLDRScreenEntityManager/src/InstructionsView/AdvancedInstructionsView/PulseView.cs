using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Pulse Instruction view.
    /// </summary>
    public class PulseView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        ///Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="pulseInstruction">instruction element</param>
        public PulseView(RungElement pulseInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = pulseInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// To draw a pulse.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start point</param>
        /// <param name="isRungCommented">checking whether rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the live values, then the box. It returns early when
            // only modified elements are being refreshed.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }
}
