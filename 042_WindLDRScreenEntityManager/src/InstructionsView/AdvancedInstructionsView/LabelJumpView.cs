using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// LabelJump Instruction view.
    /// </summary>
    internal class LabelJumpView : AdvancedInstructionsView
    {
        /// <summary>
        ///   Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="labelJumpInstruction">instruction element</param>
        public LabelJumpView(LabelJump labelJumpInstruction)
        {
            // This stores the element. All drawing comes from the inherited advanced-instruction
            // code.
            RungElement = labelJumpInstruction;
        }
    }
}
