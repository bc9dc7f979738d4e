/*
 * View for a PWM function block that forwards the block to FunctionalBlockView and overrides no
 * drawing.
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
    public class PWMView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock = null;

        /**
        * The default constructor.
        * 
        * @param    PWMBlock    PWM function block.
        */
        public PWMView(FBPWM PWMBlock) : base(PWMBlock)
        {
            // A second reference to the same PWM block is kept in this private field, typed as
            // IFunctionBlock.
            this.functionBlock = PWMBlock;
        }
    }
}
