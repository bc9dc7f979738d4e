/*
 * Wraps a NAND block; all of its drawing comes from LogicalOperationView.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class NANDView : LogicalOperationView
    {
        public NANDView(NAND nand) : base(nand)
        {
        }
    }
}
