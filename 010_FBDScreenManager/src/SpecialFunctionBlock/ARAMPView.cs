/*
 * Gives the ARAMP block a view with small symbol text. The block symbol goes in the top half of
 * its rectangle and, when the block has a data type, the data type symbol goes on the line beneath
 * it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.Wire;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class ARAMPView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock = null;

        /**
        * The default constructor.
        * 
        * @param    ARAMPBlock    ARAMP function block.
        */
        public ARAMPView(FBARAMP ARAMPBlock):base(ARAMPBlock)
        {
            // Keeps a second reference to the ARAMP block, the same object handed to the base
            // constructor.
            this.functionBlock = ARAMPBlock;
        }

        /**
        * <summary>Drawing function block symbols</summary>
        * <returns>Void</returns>
        */
        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle MyRect = FunctionBlock.BlockRectangle;

            MyRect.Height = MyRect.Height / 2;
            // 5-point Calibri is scaled by the page scale; the font is created on each call and
            // disposed at the end.
            Font MyFont = new Font("Calibri", 5.0f * gs.Graphics.PageScale, FontStyle.Regular);
            StringFormat MyFormat = FBDGraphicsSettings.Settings.GetStringFormat();
            gs.Graphics.DrawString(FunctionBlock.BlockSymbol, MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            if (FunctionBlock.DataType != EnumDataTypes.NoDataType)
            {
                // Moving the half-height rectangle 10 units down puts the data type symbol on the
                // line under the block symbol.
                MyRect.Offset(0, 10);
                gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            }
            MyFont.Dispose();
        }
    }
}
