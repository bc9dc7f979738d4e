/*
 * Wraps an FBDTRACE block in a view that overrides none of the base drawing.
 */
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class DTraceView : FunctionalBlockView
    {
        public DTraceView(FBDTRACE counter) : base(counter)
        {
        }
    }
}
