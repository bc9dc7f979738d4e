/*
 * Wraps an FBAND block in a view whose drawing all comes from LogicalOperationView.
 */
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class ANDView : LogicalOperationView
    {

        public ANDView(FBAND and) : base(and)
        {
        }
    }
}
