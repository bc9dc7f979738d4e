using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Instruction facts that depend on the PLC type, read from the instruction list of the
    /// current PLC (ConfigurationManager): whether an instruction is there and how many of it a
    /// program may hold.
    /// </summary>
    public static class PLCTypeDependentInstructionUtility
    {
        /// <summary>True when the instruction list of the current PLC holds the coil type.</summary>
        public static bool SupportsInstruction(int coilType)
        {
            return ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction.Exists(instruction => instruction.InstructionId == coilType);
        }

        /// <summary>The number of PIDD instructions a program of the current PLC may hold.</summary>
        public static int GetMaximumOfSumTotalOfPIDD()
        {
            return ConfigurationManager.Instance.GetMaxQuantity(CoilTypes.PIDD);
        }

        /// <summary>
        /// The number of PID and PIDA instructions together that a program of the current PLC may
        /// hold: they share one limit, the larger of the two maximums.
        /// </summary>
        public static int GetMaximumOfSumTotalOfPIDAndPIDA(EnumPLCTypes plcType)
        {
            return System.Math.Max(ConfigurationManager.Instance.GetMaxQuantity(CoilTypes.PID), ConfigurationManager.Instance.GetMaxQuantity(CoilTypes.PIDA));
        }

        /// <summary>
        /// Access control of the maintenance communication server, a setting that only the
        /// function area settings of the book types hold (FAS_FC5A_Book).
        /// </summary>
        public static bool SupportsAccessControlForFAS(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC5ABook(plcType);
        }
    }
}
