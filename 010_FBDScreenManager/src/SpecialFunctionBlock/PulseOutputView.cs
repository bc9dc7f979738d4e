/*
 * View for a pulse output block. Drawing is inherited from FunctionalBlockView, and the block is
 * also kept in a private field.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class PulseOutputView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock = null;

        /**
        * The default constructor.
        * 
        * @param    pulseOutputBlock    PulseOutput function block.
        */
        public PulseOutputView(FBPulseOutput pulseOutputBlock) : base(pulseOutputBlock)
        {
            this.functionBlock = pulseOutputBlock;
        }
    }
}
