/*
 * View for a yearly timer block, drawn entirely by the code it inherits from FunctionalBlockView.
 */
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class YearlyTimerView : FunctionalBlockView
    {
        public YearlyTimerView(FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBYearlyTimer yearlyTimer) : base(yearlyTimer)
        {

        }
    }
}
