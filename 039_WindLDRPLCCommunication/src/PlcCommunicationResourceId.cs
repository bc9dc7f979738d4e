using System.Security.Cryptography;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Values follow declaration order from 0, so new IDs are added at the end to keep existing
    /// numbers unchanged.
    /// </summary>
    public enum PlcCommunicationResourceId
    {
        IDS_CANCEL = 0,
        IDS_Download_ErrorMessage,
        IDS_DownloadFailed,
        IDS_DownloadSucceeded,
        IDS_DownloadUserWebPagesFailed,
        IDS_DownloadSucceededMessage,
        IDS_Upload,
        IDS_ProgramUpload,
        IDS_UploadFailed,
        IDS_UploadSucceeded,
        IDS_UploadSucceededMessage,
        IDS_UploadUserWebPagesFailed,
        IDS_MONITOR_NO_RESPONCE,
        IDS_MONITOR_NO_DESC,
        IDS_NGCodeIllegalOperandCode,
        IDS_NGCodeReadWriteProtected,
        IDS_NGCodeDataOverrun,
        IDS_NGCodeForceBufferFull,
        IDS_NGCodeForceSearchFailed,
        IDS_NGCodeReceiveError,
        IDS_NGCodeProgramSizeError,
        IDS_NGCodeWriteDuringRun,
        IDS_NGCodeRomPackWriteError,
        IDS_NGCodeReadWriteError,
        IDS_NGCodeCRCError,
        IDS_NGCodeOvertimeFramingError,
        IDS_CommunicationError,
        IDS_ProgramSizeError,
        IDS_CRCError,
        IDS_BCCCheckError,
        IDS_RunError,
        IDS_ProtectError,
        IDS_NGCodeExtensionUnitError,
        IDS_NGCodeSDAccessError,
        IDS_NGCodeProtectCodeError,
        IDS_NGCodeTimCntPresetError,
        IDS_NGCodeClockDataError,
        IDS_NGCodeDataClearError,
        IDS_NGCodeBCCError,
        IDS_NGCodeDataError,
        IDS_NGCodeCommandError,
        IDS_NGCodeProcedureDataCountError,
        IDS_RXOVERError,
        IDS_OVERRUNError,
        IDS_RXPARITYError,
        IDS_FRAMEError,
        IDS_BREAKError,
        IDS_TXFULLError,
        IDS_LPTPortError,
        IDS_ValidSendRequest,
        IDS_InvalidSendRequest,
        IDS_EchoBackMismatch,
        IDS_TimeoutSendOnSendChar,
        IDS_TimeoutWaitingForEchoBack,
        IDS_TimeoutWaitingForChar,
        IDS_TimeoutWaitingForReply,
        IDS_InvalidReplyCode,
        IDS_SumCheckMismatch,
        IDS_UnableToOpenComPort,
        IDS_UnableToSelectDevice,
        IDS_NGReplyReceived,
        IDS_UnknownCommunicationError,
        IDS_CommunicationErrorCaption,
        IDS_NGCodeHardwareError,
        IDS_NGCodeMicroSmartHardwareError,
        IDS_TransmissionGarbled,
        IDS_NGCodeFc5aCpuPortError,
        IDS_MemoryCartrigeError,
        IDS_IPConnectionFailed,
        IDS_DownloadCableDisconnected,
        IDS_OnlineTestWriteSuccessful,

        IDS_DownloadDuringRunSuccessful,

        IDS_DownloadDuringRunFailed,

        IDS_DownloadDuringRunNoResponse,

        IDS_InvalidFilePath,

        IDS_NGCodeConnectionSettingsError

    };
}
