using System.Drawing;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.ScreenEntityManager.InstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.LineElementsView;
namespace WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView
{
    /// <summary>
    /// This type is responsible for drawing a Label Return Coil on the rung.
    /// </summary>
    public class LabelReturnView : BoxElementsView
    {
        public LabelReturnView( WindLDR.DataClasses.Instructions.BoxElements.LabelReturn labelReturn )
        {
            this.RungElement = labelReturn;
        }

        /// <summary>
        /// This draw function will draw out the Label Return Coil on the Rung.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="startPoint"></param>
        /// <param name="isRungCommented"></param>
        public override void Draw( Graphics graphicsObject, Point startPoint, bool isRungCommented )
        {
            // Calculate the location for the instruction to be drawn on the Rung.

            Point ptUpperLeft = this.GetUpperLeftPoint( RungElement, startPoint );
            // Shifts the point below the comment lines reserved above each element, so the coil
            // lines up with the line elements on the rung.
            ptUpperLeft = new Point( ptUpperLeft.X, ( int )( ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight ) );

            // Call the drawCoil.

            DrawCoil( RungElement, graphicsObject, ptUpperLeft );
        }

    }
}
