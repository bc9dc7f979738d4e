/*
 * Draws an OR block's symbol as the text ">1" plus a short horizontal line, instead of the base
 * symbol drawing. The rest of the drawing comes from FunctionalBlockView.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using System.Drawing;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager.BasicFunctions
{
    public class ORView : FunctionalBlockView
    {
        public ORView(FBOR or) : base(or)
        {
        }
        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle rectangle = this.FunctionBlock.BlockRectangle;
            rectangle.Height /= 2;
            // The Arial size tracks the page scale; for example, 10 at scale 1.5 gives 15. The
            // font and the pen are each disposed right after use.
            var font = new Font("Arial", 10f * gs.Graphics.PageScale, System.Drawing.FontStyle.Regular);
            var format = FBDGraphicsSettings.Settings.GetStringFormat();
            gs.Graphics.DrawString(">1", font, gs.NormalTextColorBrush, rectangle, format);
            font.Dispose();

            Pen doubleline = new Pen(WindLDROptionsData.FbdPreferences.TextColor);
            // The line runs 7 units horizontally, from Left+5 to Left+12, at 17 units below the
            // rectangle's top, in the FBD text colour.
            var StarttangentPoint = new Point(rectangle.Left + 5, rectangle.Top + 17);
            var EndTangentPoint = new Point(rectangle.Left + 12, rectangle.Top + 17);
            gs.Graphics.DrawLine(doubleline, StarttangentPoint, EndTangentPoint);
            doubleline.Dispose();
        }
    }
}
