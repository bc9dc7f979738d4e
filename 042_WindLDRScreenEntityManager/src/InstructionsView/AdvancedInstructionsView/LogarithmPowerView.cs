using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Logarithm Power Instruction view.
    /// </summary>
    public class LogarithmPowerView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="logarithmPowerInstruction">instruction element</param>
        public LogarithmPowerView(RungElement logarithmPowerInstruction)
        {
            // This stores the element. Drawing is fully inherited.
            RungElement = logarithmPowerInstruction;
        }
    }
}
