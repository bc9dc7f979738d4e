/*
 * Screen view for a ZRN function block, drawn by the methods it inherits from FunctionalBlockView.
 */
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
    public class ZRNView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock = null;

        /**
        * The default constructor.
        * 
        * @param    ZRNBlock    ZRN function block.
        */
        public ZRNView(FBZRN ZRNBlock):base(ZRNBlock)
        {
            // The ZRN block is also kept in a private field typed as IFunctionBlock.
            this.functionBlock = ZRNBlock;
        }
    }
}
