using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// BooleanComputation Instruction view.
    /// </summary>
    public class BooleanComputationView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        ///   Constructor for instruction view, Initializes instruction element.
        /// </summary>
        /// <param name="booleanComputation"></param>
        public BooleanComputationView(RungElement booleanComputation)
        {
            // The base class draws everything from RungElement, so this assignment is all the view
            // needs.
            RungElement = booleanComputation;
        }

        #endregion
    }
}
