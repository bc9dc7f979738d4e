/*
 * View for a weekly timer block, drawn entirely by the code it inherits from FunctionalBlockView.
 */
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class WeeklyTimerView :FunctionalBlockView
    {
        public WeeklyTimerView(FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBWeeklyTimer weeklyTimer):base(weeklyTimer)
        {

        }
    }
}
