using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Trignometric function instruction view.
    /// </summary>
    public class TrignometricFunctionsView : AdvancedInstructionsView
    {
        /// <summary>
        ///   Constructor for instruction view.
        /// </summary>
        /// <param name="trignometricInstruction">intruction element</param>
        public TrignometricFunctionsView(RungElement trignometricInstruction)
        {
            // This stores the element. Drawing is fully inherited.
            RungElement = trignometricInstruction;
        }
    }
}
