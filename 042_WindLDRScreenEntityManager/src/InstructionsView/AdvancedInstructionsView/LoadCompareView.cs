using WindLDR.DataClasses;
using System.Drawing;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion
    /// <summary>
    /// Load Compare instruction view.
    /// </summary>
    public class LoadCompareView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view, Initializes instruction element
        /// </summary>
        /// <param name="loadCompareElement">instruction element</param>
        public LoadCompareView(RungElement loadCompareElement)
        {
            // This stores the element that the shared drawing routine reads.
            RungElement = loadCompareElement;
        }

        #endregion

        #region User defined methods

        /// <summary>
        /// To draw the instruction.
        /// </summary>
        /// <param name="graphicsObject">graphicsobject</param>
        /// <param name="startPoint">start position</param>
        /// <param name="isRungCommented">checking whether the rung commented or not</param>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            // This draws the comments, then the values, then the box. It returns early when only
            // modified elements are being refreshed.
            DrawAdvancedInstructionCoil(graphicsObject, startPoint, isRungCommented);
        }

        #endregion

    }
}
