namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Operating modes of a panel, as CMD_AA sets them and CMD_AB reads them back (m_byMode):
    /// run 1 (Session.RunModeNo); offline 2, which format and memory card clearing switch to;
    /// 6, which project data transfers switch to; 7, which the OS download on RootfsA switches to.
    /// </summary>
    enum OIMode : byte
    {
        RUN_MODE = 1,
        SV_MODE = 2,
        DATA_TRANSMISSION = 6,
        SYSTEM_TRANSMISSION = 7
    }

    /// <summary>
    /// Data kinds of the panel's clear command (CMD_BA), as the initialize options send them:
    /// data log 2, alarm log 3, operation log 4, keep registers 5, all data 255; 6 before a
    /// project download to a Linux-series panel.
    /// </summary>
    static class V3E
    {
        public enum eDataInitializeKind : byte
        {
            CLEAR_DATA_LOG = 2,
            ALARM_LOG = 3,
            OPERATION_LOG = 4,
            HG_KEEP_REGISTOR = 5,
            INITIALIZE_ALL_DATA = 6,
            CLEAR_ALL_DATA = 255
        }
    }

    /// <summary>
    /// Codes of the panel's memory card commands: the data kinds CMD_GA clears (as the memory
    /// card initialize sends them, 0xFE formatting the card) and the busy answer CMD_GA and CMD_GH
    /// retry on.
    /// </summary>
    static class WindOiMotionConstant
    {
        public const byte INIT_ALARM = 1;
        public const byte INIT_DATA = 2;
        public const byte INIT_RECIPE = 3;
        public const byte INIT_SCREENSHOT = 4;
        public const byte INIT_USER_AREA = 5;
        public const byte INIT_IMAGE = 6;
        public const byte INIT_LOGIN_USER_AREA = 7;
        public const byte INIT_OPERATION = 8;
        public const byte INIT_SOUND = 9;
        public const byte INIT_PLCSOURCE = 10;
        public const byte INIT_MOVIE = 11;
        public const byte INIT_RECORD_FILE = 12;
        public const byte INIT_PLAYBACK_LOG = 128;
        public const byte INIT_FREE_SPACE = 0xFE;

        public const byte HL7M_BUSY1 = 21;

        /// <summary>
        /// Error code of the NAK that refuses a runtime of another panel type (CMD_AV).
        /// </summary>
        public const uint ERR_SCU1BOT_INCORRECT_RUNTIME_TYPE = 0x40;
    }

    /// <summary>
    /// Memory card folders of the file commands (CMD_GH, DAPI_GG): the movie and recording
    /// folders carry the data kind numbers of CMD_GA.
    /// </summary>
    static class DataBlock
    {
        public const byte DataType_MainDir = 0;
        public const byte DataType_Runtime = 1;
        public const byte DataType_MovieDir = 11;
        public const byte DataType_RecordingDir = 12;
        public const byte DataType_WebPageDir = 13;
    }

    /// <summary>
    /// Serial frame settings of the device data (DAPI's settings frame reads them): 7 or 8 data
    /// bits, even parity 2, stop bit code 0.
    /// </summary>
    static class DataSizeDefines
    {
        public const byte DATAFRAME_7 = 7;
        public const byte DATAFRAME_8 = 8;
        public const byte PARITY_EVEN = 2;
        public const byte STOPBIT_0 = 0;
    }

    /// <summary>
    /// Memory card states (m_TargetCFInfoCDC.Status) in which no data is transferred: being
    /// written 2, played 3.
    /// </summary>
    enum FormatStatus : byte
    {
        isWriting = 2,
        isPlaying = 3
    }

    /// <summary>
    /// Text keys of the monitor start messages, the ones the USB session shows for the same
    /// checks.
    /// </summary>
    static class TextKeyStrings
    {
        public const string MonitorsText = "WNV_RIBBON_MONITORS_50";
        public const string MonitorsRuntimeErrorCaption = "WNV_MONITORS_RUNTIME_ERROR_50";
        public const string MonitorsOINotMatchProject = "WNV_MONITORS_USER_DATA_ERROR_50";
        public const string MonitorsUserDataFailed = "WNV_MONITORS_USER_DATA_ERROR_50";
    }

    /// <summary>
    /// The operation options (CommunicationCDC.m_byOption) the session branches on: the upload
    /// dialog sets 5, the upload that reads every file; the font and system program downloads
    /// confirm through the base session.
    /// </summary>
    enum eOnlineOperationOption : byte
    {
        UPLOAD_WHOLE_PROJECT = 4,
        UPLOAD_INCREMENTAL_PROJECT = 5,
        DOWNLOAD_OPTIONAL_FONTS = 6,
        DOWNLOAD_SYSTEM_PROGRAM = 7
    }

    /// <summary>
    /// Communication settings on which the data transmission mode needs no switch (ChangeMode
    /// compares them with m_byOption); distinct from every option the program sets.
    /// </summary>
    enum eCommunicationSettingType : byte
    {
        INTELLIGENT = 24,
        ETHERNET = 25,
        ETHERNET_3G4G = 26
    }

    /// <summary>
    /// Memory card states of the recording and playback (SCU1 bot) during which the checksum
    /// check of a download is skipped: the card states that refuse a transfer (FormatStatus).
    /// </summary>
    enum SCU1BotStatus : short
    {
        PlayBackStandBy = 2,
        PlayBack = 3
    }

    /// <summary>
    /// Result of a download as the communication window reports it (m_byMsgType): 1 success,
    /// as the Linux download sets it.
    /// </summary>
    enum ErrMsg : byte
    {
        MSG_SUCCESS = 1
    }

    /// <summary>
    /// Answers of the download confirmation (ConformationMessageBoxHandler's result codes): Yes 6,
    /// Yes to All 8, and Cancel 2, which answers No for every device.
    /// </summary>
    enum eDialogResult
    {
        NO_ALL = 2,
        YES = 6,
        NO = 7,
        YES_ALL = 8
    }
}
