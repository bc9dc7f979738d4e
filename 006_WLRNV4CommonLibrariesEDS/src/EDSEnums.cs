namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// Where an EDS file was imported from: the application's own EDS folder, or the EDS folder
    /// of the open project.
    /// </summary>
    public enum EnumEDSImportType
    {
        WindLDRRegistered,
        ProjectRegistered,
    }

    /// <summary>
    /// Result of reading, checking and importing an EDS file.
    /// </summary>
    public enum EnumEDSExitCode
    {
        NOERROR,
        READERROR,
        ILLEGALFORMAT,
        ALREADYEXISTS,
        EDSFileCopyError,
        ERROR_NO_CONNECTION,
        ERROR_VENDCODE,
    }

    /// <summary>
    /// CIP data type codes as written in the data type field of an EDS parameter entry.
    /// NotSpecified stands for a missing or unknown code; UnDefinedByteData is no code of the
    /// file and names the dummy parameters made for undefined bytes.
    /// </summary>
    public enum EnumEDSDataType
    {
        NotSpecified = 0x00,
        BOOL = 0xC1,
        SINT = 0xC2,
        INT = 0xC3,
        DINT = 0xC4,
        LINT = 0xC5,
        USINT = 0xC6,
        UINT = 0xC7,
        UDINT = 0xC8,
        ULINT = 0xC9,
        REAL = 0xCA,
        LREAL = 0xCB,
        STIME = 0xCC,
        DATE = 0xCD,
        TIME_OF_DAY = 0xCE,
        DATE_AND_TIME = 0xCF,
        STRING = 0xD0,
        BYTE = 0xD1,
        WORD = 0xD2,
        DWORD = 0xD3,
        LWORD = 0xD4,
        STRING2 = 0xD5,
        FTIME = 0xD6,
        LTIME = 0xD7,
        ITIME = 0xD8,
        STRINGN = 0xD9,
        SHORT_STRING = 0xDA,
        TIME = 0xDB,
        EPATH = 0xDC,
        ENGUNIT = 0xDD,
        STRINGI = 0xDE,
        UnDefinedByteData = 0x100,
    }

    /// <summary>
    /// The input control that edits a parameter of a given data type.
    /// </summary>
    public enum EnumEDSInputMethodType
    {
        binaryEditor,
        comboBoxBool,
        integerInput,
        doubleInput,
        textBox,
    }

    /// <summary>
    /// What the target config format field of a connection refers to.
    /// </summary>
    public enum EnumEDSTargetConfigFormat
    {
        ConfigurationData,
        NoFormatAndSizeExists,
        AssemData,
        AssemExaData,
        ParamData,
    }

    /// <summary>
    /// Trigger of a connection, from bits 16 and 17 of its trigger and transport field. The
    /// values are the item indexes of the trigger list in the connection settings, where a
    /// connection stores them; -1 selects no item.
    /// </summary>
    public enum EnumTrigger
    {
        TRIGGER_UNDEFINED = -1,
        TRIGGER_CYCLIC = 0,
        TRIGGER_COS = 1,
    }

    /// <summary>
    /// Application type of a connection, from bits 24 to 26 of its trigger and transport field.
    /// </summary>
    public enum EnumAppType
    {
        APPTYPE_EXCLUSIVEOWNER,
        APPTYPE_INPUTONLY,
        APPTYPE_LITENONLY,
    }

    /// <summary>
    /// Real time transfer format, the three-bit field of a connection's parameters.
    /// </summary>
    public enum EnumRealTimeFormat
    {
        RealTimeFormatModeless = 0,
        RealTimeFormatHeartbeat = 3,
        RealTimeFormat32bitHeader = 4,
    }

    /// <summary>
    /// Connection type as stored in OTConnectionType and TOConnectionType; the values are the
    /// indexes of the connection type lists in the settings dialog.
    /// </summary>
    public enum EnumConnectionType
    {
        PointToPoint = 0,
        Multicast = 1,
    }

    /// <summary>
    /// The connection value that a min/max check clamps.
    /// </summary>
    public enum EnumMinMaxCheckType
    {
        OTRPI,
        TORPI,
        ConfigurationInstanceID,
        TOInstanceID,
        OTInstanceID,
        TORemainSize,
        OTRemainSize,
    }
}
