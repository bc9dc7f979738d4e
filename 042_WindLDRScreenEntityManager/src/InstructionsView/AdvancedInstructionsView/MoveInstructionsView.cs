using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Move instruction view.
    /// </summary>
    public class MoveInstructionsView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        ///Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="moveInstruction">instruction element</param>
        public MoveInstructionsView(RungElement moveInstruction)
        {
            // This stores the element. Drawing is fully inherited from the base class.
            RungElement = moveInstruction;
        }

        #endregion
    }
}
