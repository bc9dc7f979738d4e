using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Clock Instruction view.
    /// </summary>
    public class ClockView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="clockInstruction">instruction data</param>
        public ClockView(RungElement clockInstruction)
        {
            // This stores the element. Drawing is fully inherited from the base class.
            RungElement = clockInstruction;
        }
    }
}
