using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// IO Refresh Instruction View.
    /// </summary>
    internal class IORefreshView : AdvancedInstructionsView
    {
        /// <summary>
        ///  Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="iORefresh"></param>
        public IORefreshView(IORefresh iORefresh)
        {
            // This stores the element for the base drawing. The class does not override Draw.
            RungElement = iORefresh;
        }
    }
}
