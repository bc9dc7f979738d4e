/*
 * View for a high-speed counter block, visible only inside this assembly. It adds nothing to
 * FunctionalBlockView beyond taking the counter block in its constructor.
 */
namespace FBDScreenManager.SpecialFunctionBlock
{    
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using System.Windows.Forms;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.Enums;
    using static WindLDR.Globals.Objects.GlobalObjects;
    using FBD.CommonEnumerations;

    internal class HighSpeedCounterView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    Hsc    HighSpeedCounter function block.
        */
        public HighSpeedCounterView(HighSpeedCounter Hsc) : base(Hsc)
        {
        }
    }
}
