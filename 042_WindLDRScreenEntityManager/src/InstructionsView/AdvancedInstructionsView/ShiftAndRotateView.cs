using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// ShiftAndRotateView Instruction view.
    /// </summary>
    public class ShiftAndRotateView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ShiftAndRotateView()
        {
        }

        /// <summary>
        /// Initializes instruction element.
        /// </summary>
        /// <param name="shiftAndRotateInstruction"></param>
        public ShiftAndRotateView(RungElement shiftAndRotateInstruction)
        {
            // This stores the element. A view built with the default constructor has no element
            // until RungElement is set.
            RungElement = shiftAndRotateInstruction;
        }

        #endregion
    }
}
