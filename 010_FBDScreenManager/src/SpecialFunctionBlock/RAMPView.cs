/*
 * Screen view for a RAMP function block, with all drawing inherited from FunctionalBlockView.
 */
namespace FBDScreenManager.SpecialFunctionBlock
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
    using FBDDataClasses.SpecialFunctionBlocks;
    using System.Windows.Forms;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using static WindLDR.Globals.Objects.GlobalObjects;

    public class RAMPView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock = null;

        /**
        * The default constructor.
        * 
        * @param    RAMPBlock    RAMP function block.
        */
        public RAMPView(FBRAMP RAMPBlock):base(RAMPBlock)
        {
            // The block given to the constructor is also stored in the private functionBlock
            // field; it is the same object the base class receives.
            this.functionBlock = RAMPBlock;
        }
    }
}
