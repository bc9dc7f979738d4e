/*
 * Wraps an Input block in a view that uses only the base drawing.
 */
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class InputView : FunctionalBlockView
    {
        public InputView(Input input):base(input)
        {
        }
    }
}
