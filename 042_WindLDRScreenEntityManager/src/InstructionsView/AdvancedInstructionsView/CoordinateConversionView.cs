using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// CoordinateConversion Instruction view.
    /// </summary>
    public class CoordinateConversionView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="coordinateConversion">instruction element</param>
        public CoordinateConversionView(RungElement coordinateConversion)
        {
            // This stores the element. Drawing is fully inherited.
            RungElement = coordinateConversion;
        }

        #endregion
    }
}
