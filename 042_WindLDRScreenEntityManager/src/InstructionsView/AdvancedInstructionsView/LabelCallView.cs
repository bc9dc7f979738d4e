using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Label Call Instruction view.
    /// </summary>
    internal class LabelCallView : AdvancedInstructionsView
    {
        /// <summary>
        ///Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="labelCallInstruction">instruction element</param>
        public LabelCallView(LabelCall labelCallInstruction)
        {
            // This stores the element. All drawing comes from the inherited advanced-instruction
            // code.
            RungElement = labelCallInstruction;
        }
    }
}
