namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Numbered in order from 0; inserting an entry renumbers every entry after it.
    /// </summary>
    public enum CommErrorType
    {
        CommErrorValidSendRequest = 0,
        CommErrorInvalidSendRequest,
        CommErrorEchoBackMismatch,
        CommErrorTimeoutSendOnSendChar,
        CommErrorTimeoutWaitingForEchoBack,
        CommErrorTimeoutWaitingForChar,
        CommErrorTimeoutWaitingForReply,
        CommErrorInvalidReplyCode,
        CommErrorSumCheckMismatch,
        CommErrorUnableToOpenComPort,
        CommErrorUnableToSelectDevice,
        CommErrorPLCReturnedNG,
        NGCode_IllegalOperandCode,
        NGCode_ReadWriteProtected,
        NGCode_DataOverrun,
        NGCode_ForceBufferFull,
        NGCode_ForceSearchFailed,
        NGCode_ReceiveError,
        NGCode_ProgramSizeError,
        NGCode_WriteDuringRun,
        NGCode_RomPackWriteError,
        NGCode_ReadWriteError,
        NGCode_CRCError,
        NGCode_OvertimeFramingError,
        NGCode_Other,
        NGCode_ExtensionUnitError,
        NGCode_ProtectError,
        NGCode_ProtectCodeError,
        NGCode_TimCntPresetError,
        NGCode_ClockDataError,
        NGCode_DataClearError,
        NGCode_BCCError,
        NGCode_DataError,
        NGCode_CommandError,
        NGCode_ProcedureDataCountError,
        NGCode_HardwareError,
        NGCode_CpuPortError,
        NGCode_MemoryCartridgeUploadError ,
        NGCode_ConnectionSettingsError
    };
}
