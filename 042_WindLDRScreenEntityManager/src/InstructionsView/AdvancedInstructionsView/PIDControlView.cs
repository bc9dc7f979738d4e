using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// PIDControl Instruction view.
    /// </summary>
    internal class PIDControlView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="PIDControlInstruction">The instruction element to initialize</param>
        public PIDControlView(PIDControl PIDControlInstruction)
        {
            // This stores the element. Drawing is fully inherited from the base class.
            RungElement = PIDControlInstruction;
        }

    }
}
