/*
 * Gives an alternate switch block its on-screen view. The class only hands the block to
 * FunctionalBlockView and overrides none of the drawing.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBCommonInterfaces;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using FBDDataClasses.SpecialFunctionBlocks;
    using System.Windows.Forms;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using System.Drawing.Drawing2D;
    using static WindLDR.Globals.Objects.GlobalObjects;

    internal class AlternateSwitchView : FunctionalBlockView
    {
        public AlternateSwitchView(AlternateSwitch Alt) : base(Alt)
        {
        }
    }
}
