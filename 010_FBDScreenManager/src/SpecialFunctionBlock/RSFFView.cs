namespace FBDScreenManager.SpecialFunctionBlock
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;

    /// <summary>
    /// The RSFF block uses the base view only.
    /// </summary>
    public class RSFFView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    and    RSFF function block.
        */
        public RSFFView(FBRSFF and) : base(and)
        {
        }
    }
}
