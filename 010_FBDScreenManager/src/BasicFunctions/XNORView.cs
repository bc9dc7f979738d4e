/*
 * Wraps an XNOR block; its drawing comes entirely from LogicalOperationView.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class XNORView : LogicalOperationView
    {
        public XNORView(XNOR xnor) : base(xnor)
        {
        }
    }
}
