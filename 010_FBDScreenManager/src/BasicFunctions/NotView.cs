/*
 * Wraps an FBNOT block in an internal view whose drawing all comes from LogicalOperationView.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    class NOTView : LogicalOperationView
    {
        public NOTView(FBNOT not) : base(not)
        {
        }
    }
}
