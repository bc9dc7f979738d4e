/*
 * Screen view for an MSG function block. The constructor passes the block to FunctionalBlockView
 * and no drawing method is overridden, so the block appears as the base class draws it.
 */
namespace FBDScreenManager.SpecialFunctionBlock
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
    using FBDDataClasses.SpecialFunctionBlocks;
    using FBDDataClasses.Wire;
    using System.Windows.Forms;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.Structures;
    using static WindLDR.Globals.Objects.GlobalObjects;

    public class MSGView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    msg    MSG function block.
        */
        public MSGView(FBMSG msg) : base(msg)
        {
        }
    }
}
