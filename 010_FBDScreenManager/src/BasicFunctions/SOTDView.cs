/*
 * Wraps an FBSOTD block in a view that uses only the base drawing.
 */
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class SOTDView : FunctionalBlockView
    {
        public SOTDView(FBSOTD sotd) : base(sotd)
        {
        }
    }
}
