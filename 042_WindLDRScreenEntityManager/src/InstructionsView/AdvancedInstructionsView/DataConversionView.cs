using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Instruction view.
    /// </summary>
    public class DataConversionView : AdvancedInstructionsView
    {
        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="dataConversion">instruction element</param>
        public DataConversionView(RungElement dataConversion)
        {
            // This stores the element. Drawing is fully inherited.
            RungElement = dataConversion;
        }
    }
}
