namespace FBDScreenManager.SpecialFunctionBlock
{    
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
    using FBDGlobal;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using System.Windows.Forms;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Hardware;
    using static WindLDR.Globals.Objects.GlobalObjects;
    using static WindLDR.Globals.WindLDROptions.WindLDROptions;
    using FBD.CommonEnumerations;

    /// <summary>
    /// The high-speed counter view adds no drawing; the base view handles it.
    /// </summary>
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
