using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    /// <summary>
    /// Dual Teaching Timer Instruction view.
    /// </summary>
    public class DualTeachingTimerView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view. 
        /// Initializes instruction element.
        /// </summary>
        /// <param name="dualTeachingTimer">instruction element</param>
        public DualTeachingTimerView(RungElement dualTeachingTimer)
        {
            // This stores the element. Drawing is fully inherited.
            RungElement = dualTeachingTimer;
        }
    }
}
