/*
 * Wraps an FBXOR block, with its drawing inherited from LogicalOperationView.
 */
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class XORView : LogicalOperationView
    {
        public XORView(FBXOR xor) : base(xor)
        {
        }
    }
}
