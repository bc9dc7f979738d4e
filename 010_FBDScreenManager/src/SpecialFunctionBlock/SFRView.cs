/*
 * Internal view for an SFR function block. It passes the block to FunctionalBlockView and relies
 * on the inherited drawing for everything shown.
 */
namespace FBDScreenManager.SpecialFunctionBlock
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
    using System.Windows.Forms;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using static WindLDR.Globals.Objects.GlobalObjects;

    internal class SFRView : FunctionalBlockView
    {
        /**
        * The default constructor.
        */
        public SFRView(FBSFR sfr) : base(sfr)
        {
        }
    }
}
