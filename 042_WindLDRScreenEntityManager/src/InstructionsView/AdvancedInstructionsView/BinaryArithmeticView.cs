/*
 * Ties a rung element to the shared advanced-instruction view without adding drawing of its own.
 */
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    public class BinaryArithmeticView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BinaryArithmeticView()
        {
        }

        /// <summary>
        /// Constructor with parameter.
        /// </summary>
        /// <param name="binaryArithmetic">instruction element</param>
        public BinaryArithmeticView(RungElement binaryArithmetic)
        {
            // Only this overload sets RungElement; the parameterless one leaves it at whatever the
            // base class holds.
            RungElement = binaryArithmetic;
        }

        #endregion
    }
}
