using System.Drawing;
using WindLDR.DataClasses;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// Data Comparison Instruction View.
    /// </summary>
    public class DataComparisonView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view.
        /// Initializes instruction element.
        /// </summary>
        /// <param name="dataComparisonInstruction">instruction element</param>
        public DataComparisonView(RungElement dataComparisonInstruction)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = dataComparisonInstruction;
        }
        #endregion

        #region User defined methods

        /// <summary>
        /// Draws the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphic object</param>
        /// <param name="startPoint">start position point</param>
        /// <param name="isRungCommented">rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws operand comments, live values in monitor or simulation modes, and then
            // the box. Commented rungs show no values.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
            
        }

        #endregion
    }
}
