using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Corrections of the PID instructions of a project that was opened or imported.
    /// </summary>
    public static class PIDCorrectFunctions
    {
        /// <summary>
        /// The S4 of a PID Touch instruction is the device 7 after S1, set each time the
        /// instruction is listed (PIDTouch.AppendMnemonicEx); the S4 the project stored is set to
        /// it again, so the rung shows the S4 the listing uses. PIDA has no instruction class here,
        /// so no PIDA element reaches this.
        /// </summary>
        public static void CorrectPIDTouchOrPIDAInstructions(IRungElement rungElement)
        {
            PIDTouch pidTouch = rungElement as PIDTouch;
            if (pidTouch == null || string.IsNullOrEmpty(pidTouch.GetOperand(1).AllocationNumber))
            {
                return;
            }
            string allocationNumber = GlobalFunctions.IncrementOperand(pidTouch.GetOperand(1).AllocationNumber, 7);
            pidTouch.SetOperand(4, new OperandStruct(EnumOperandFieldType.DEVICE, false, allocationNumber));
        }
    }
}
