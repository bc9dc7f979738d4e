using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Wektable Instruction view.
    /// </summary>
    internal class WeekTableView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="weekTableInstruction">instruction element</param>
        public WeekTableView(WeekTable weekTableInstruction)
        {
            // This stores the element. Drawing is fully inherited from the base class.
            RungElement = weekTableInstruction;
        }

        #endregion

    }
}
