/*
 * Screen view for logic blocks that replaces the symbol drawing: the block's symbol text is
 * written into the top half of its rectangle.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBCommonInterfaces;
    using System.Drawing;
    using System.Windows.Forms;

    public class LogicalOperationView : FunctionalBlockView
    {
        public LogicalOperationView(IFunctionBlock functionBlock) : base(functionBlock)
        {
        }

        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle MyRect = FunctionBlock.BlockRectangle;

            MyRect.Height = MyRect.Height / 2;
            // The 10-point Arial size is multiplied by the page scale, so the symbol keeps its
            // proportion when the graphics scale changes.
            using (Font MyFont = new Font("Arial", 10f * gs.Graphics.PageScale, FontStyle.Regular))
            {
                StringFormat MyFormat = FBDGraphicsSettings.Settings.GetStringFormat();
                gs.Graphics.DrawString(FunctionBlock.BlockSymbol, MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            }
        }
    }
}
