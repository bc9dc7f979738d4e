using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Encode instruction view.
    /// </summary>
    internal class EncodeView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="encodeInstruction">instruction element</param>
        public EncodeView(Encode encodeInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = encodeInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphics object</param>
        /// <param name="startPoint">start pos</param>
        /// <param name="isRungCommented">is rung commented or not </param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the values, then the box. It returns early when only
            // modified elements are being refreshed.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }
}
