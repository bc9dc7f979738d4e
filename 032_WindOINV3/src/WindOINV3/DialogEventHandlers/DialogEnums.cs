namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Interface numbers a key button stores in InterfaceNo for its PLC transfer: the serial
    /// ports, CN5 (COM3) and the network, which the file writers store as 3.
    /// </summary>
    public enum WNV_INF3 : short
    {
        WNV_INF1 = 0,
        WNV_INF2 = 1,
        WNV_INF_CN5 = 2,
        WNV_INF_NETWORK = 3
    }

    /// <summary>
    /// Values of the INTERFACE key of a driver's device table (OItypeData.QueryInterfaceType):
    /// 1 serial and 2 Ethernet, as the file converters and the print manager read them.
    /// </summary>
    public enum InterfaceType : byte
    {
        eSerial = 1,
        eEthernet = 2,
        eSerialEquipmentManager = 3,
        eCIP = 4
    }

    /// <summary>
    /// Order of the horizontal alignment combo: left, centre, right, then centre-left.
    /// </summary>
    public enum eRegistrationTextAlignHomizontal
    {
        LEFT,
        CENTERM,
        RIGHT,
        CENTERL
    }

    /// <summary>
    /// Order of the style combo: regular, bold, then shadow (drawing text only).
    /// </summary>
    public enum eRegistrationTextStyle
    {
        REGULAR,
        BOLD,
        SHADOW
    }

    /// <summary>
    /// Order of the vertical alignment combo: top, centre, bottom.
    /// </summary>
    public enum eRegistrationTextAlignRepresentationVertical
    {
        TOP,
        CENTERM,
        BOTTOM
    }

    /// <summary>
    /// Device filters handed by name (ToString) to the tag dialog.
    /// </summary>
    public enum eTriggerBit
    {
        BIT_RW,
        BIT_R_RW,
        WORD_R_RW
    }

    /// <summary>
    /// Index of a chart scale's font combo (Tick_byFontType): standard, stroke, then the third
    /// entry.
    /// </summary>
    public enum eFontType : byte
    {
        EX_STANDARD = 0,
        EX_STROKE = 1,
        EX_TRUE_TYPE = 2
    }

    /// <summary>
    /// Values of pass_through_function in the PASSTHROUGH section of a panel type's file.
    /// </summary>
    public enum eSerialPriority
    {
        DISABLE = 0,
        SERIAL1_PRIORITY = 1,
        ETHERNET_PRIORITY = 2
    }

    /// <summary>
    /// OI-link protocol index stored for the OI-link interface, in the order of the protocols
    /// HOSTCOM_0, CAMERACOM_1 and BUILTIN_2.
    /// </summary>
    public enum eHostIFProtocol : byte
    {
        HOSTIF_SLAVE = 0,
        HOSTIF_CAMERA405 = 1,
        HOSTIF_BUILTIN = 2
    }

    /// <summary>
    /// Timer setting source: a fixed value or a device address.
    /// </summary>
    public enum TimerMode
    {
        Value,
        DeviceAddress
    }

    /// <summary>
    /// Columns of the user communication data list.
    /// </summary>
    public enum USER_DATA_LIST_GRID_COLUMN
    {
        NO,
        DATA
    }

    /// <summary>
    /// Zero-based slots of the external device communication drivers in LstCommunicationDriver.
    /// </summary>
    public enum eExtentionDeviceCommunication
    {
        COMM1,
        COMM2,
        COMM3,
        COMM4
    }

    /// <summary>
    /// Driver communication types a driver's device table gives (QueryDriverCommunicationType):
    /// 0 no driver, 1 one to one, 2 one to many.
    /// </summary>
    public enum eDriverCommunicationType
    {
        _1Vs1 = 1,
        _1VsN = 2
    }

    /// <summary>
    /// Tab positions of a part property dialog: the part's general tab first, then the view and
    /// registration text tabs the base handler adds.
    /// </summary>
    public enum PartPropertiesTabPages
    {
        GeneralTab = 0,
        RegistrationTextTab = 2
    }

    /// <summary>
    /// Attached file options are a bit set (screenshot, alarm log, data log, operation log);
    /// no bit set means no file is attached.
    /// </summary>
    public static class EmailAttachFileType
    {
        public const byte NotAttachAnyFiles = 0;
    }
}
