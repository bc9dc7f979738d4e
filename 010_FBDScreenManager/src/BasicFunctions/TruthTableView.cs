/*
 * Wraps a TruthTable block in an internal view that uses only the base drawing.
 */
using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    class TruthTableView : FunctionalBlockView
    {
        public TruthTableView(TruthTable TruthTable) : base(TruthTable)
        {
        }
    }
}
