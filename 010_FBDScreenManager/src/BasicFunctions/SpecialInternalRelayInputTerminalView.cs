/*
 * Screen view for a special internal relay input terminal block. Only the constructor exists, so
 * the block is drawn exactly as FunctionalBlockView draws it, with the block held by that base
 * class.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using static WindLDR.Globals.Objects.GlobalObjects;
    public class SpecialInternalRelayInputTerminalView : FunctionalBlockView
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="specialInternalRelayInputBlock">SpecialInternalRelayInputTerminal function block.</param>
        public SpecialInternalRelayInputTerminalView(FBSpecialInternalRelayInputTerminal specialInternalRelayInputBlock) : base(specialInternalRelayInputBlock)
        {
        }
    }
}
