using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Branching instruction view.
    /// </summary>
    public class BranchingInstructionView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        ///   Constructor for instruction view,
        /// Initializes instruction element.
        /// </summary>
        /// <param name="branchingInstruction"></param>
        public BranchingInstructionView(RungElement branchingInstruction)
        {
            // The instruction is kept as RungElement because DrawAdvancedInstructionCoil reads
            // from that field, not from any parameter.
            RungElement = branchingInstruction;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw(Graphics graphicsObject,Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the live values in monitor or simulation modes, then
            // the box, in that order.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion
    }
}
