/*
 * Wraps an Output block in a view whose drawing all comes from FunctionalBlockView.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing;

namespace FBDScreenManager.BasicFunctions
{
    public class OutputView : FunctionalBlockView
    {
        public OutputView(Output outPut) : base(outPut)
        {
        }
    }
}
