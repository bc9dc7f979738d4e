/*
 * Wraps an internal relay function block in a screen view. Only the constructor is defined, so the
 * block is drawn entirely by the behaviour it inherits from FunctionalBlockView.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using static WindLDR.Globals.Objects.GlobalObjects;

    public class InternalRelayView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    internalRelayBlock    InternalRelay function block.
        */
        public InternalRelayView(FBInternalRelay internalRelayBlock):base(internalRelayBlock)
        {
        }
    }
}
