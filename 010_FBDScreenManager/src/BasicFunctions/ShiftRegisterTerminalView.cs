/*
 * View for a shift register terminal block. Its constructor only forwards the block to
 * FunctionalBlockView, so every drawing step comes from the inherited methods.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using static WindLDR.Globals.Objects.GlobalObjects;

    public class ShiftRegisterTerminalView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    shiftRegTerminal     ShiftRegisterTerminal function block.
        */
        public ShiftRegisterTerminalView(FBShiftRegisterTerminal shiftRegTerminal):base(shiftRegTerminal)
        {
        }
    }
}
