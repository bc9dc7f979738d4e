namespace FBDScreenManager.BasicFunctions
{
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    /// <summary>
    /// Plug view; it has no drawing of its own.
    /// </summary>
    public class PlugView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    plug     Plug function block.
        */
        public PlugView(Plug plug):base(plug)
        {
        }
    }
}
