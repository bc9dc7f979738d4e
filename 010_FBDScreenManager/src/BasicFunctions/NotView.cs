using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager.BasicFunctions
{
    /// <summary>
    /// NOT gate view; drawing comes from LogicalOperationView.
    /// </summary>
    class NOTView : LogicalOperationView
    {
        public NOTView(FBNOT not) : base(not)
        {
        }
    }
}
