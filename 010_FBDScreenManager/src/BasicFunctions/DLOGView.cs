/*
 * Wraps an FBDLOG block in a view that adds no drawing of its own.
 */
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class DLOGView : FunctionalBlockView
    {
        public DLOGView(FBDLOG counter) : base(counter)
        {
        }
    }
}
