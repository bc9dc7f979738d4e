/*
 * Defines the numeric user program execution error codes for the simulated PLC as one enum nested
 * in a static class.
 */
namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Error codes that the simulated PLC writes to D8006 through SimPLC.UserProgramExecutionEror.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// User program execution errors.
        /// </summary>
        public enum UPE
        {
            /// <summary>
            /// The values skip numbers such as 2 and 13 to 17, so each member needs its explicit
            /// value; an unvalued member would take the previous value plus one.
            /// </summary>
            OperationErrorInvalidOperandRange = 1,
            OperationErrorZeroDivide = 3,
            OperationErrorInvalidBCD = 4,
            OperationErrorFloatZeroDivide = 5,
            OperationErrorInvalidOperandContents = 6,
            OperationErrorSUMSLessThanMin = 7,
            UndefinedXYFormatTable = 8,
            OutOfRangeXYFormatTableConversion = 9,
            IllegalInstructionParameterWeekTable = 10,
            TimerIntervalDataDeviceError = 11,
            OperationErrorBCNTValueOutofRange = 12,
            AbortWithinInterruptHandling = 18,
            InvalidFloatValue = 28,
            OperationErrorArithmetic = 29,
            IllegalInstructionParameterDateFunction = 32
        }
    }
}
