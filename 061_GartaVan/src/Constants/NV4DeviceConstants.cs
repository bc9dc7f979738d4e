using System;

namespace GartaVan.Constants
{
    /// <summary>
    /// The type of support_devices[] that indicates the CPU type.
    /// </summary>
    public enum MachineTypes
    {
        /// <summary>
        /// Only the members listed are defined; values are sparse codes and cannot be used as
        /// indexes.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The members are not in numeric order; the values are fixed codes, so new members need
        /// explicit values that do not clash with these.
        /// </summary>
        HG5_4_3G_V = 0x3C,
        HG2G_V = 0x34,
        HG2J_7U = 0x80,

        FT2A_TOUCH = 0x90,
        HG1J_4F = 0x81,
        FT1J_4F = 0x91,
    }

    /// <summary>
    /// Timing when NV4 starts
    /// </summary>
    public enum StartType
    {
        None,
        WindLDR,
        NV4
    }

    /// <summary>
    /// TALVINIA App Type
    /// </summary>
    public enum TALVINIAAppType
    {
        None,
        WindConfigure,
        AutomationOrganizerUpdater,
        WindOINV2,
        WindOINV4,
        WindOINV4ForFT2ATouch,
        WindLDR
    }

    /// <summary>
    /// BACnet Data Type
    /// </summary>
    public enum BACnet_DataType
    {
        /// <summary>
        /// Values are implicit from 0 to 10; None is set to 255 so it stays outside that range as
        /// new members are added.
        /// </summary>
        Device,
        AnalogInput,
        AnalogOutput,
        AnalogValue,
        BinaryInput,
        BinaryOutput,
        BinaryValue,
        MultiStateInput,
        MultiStateOutput,
        MultiStateValue,
        Network,
        None = 255,
    }

    /// <summary>
    /// Setting Dialog Type
    /// </summary>
    public enum BACnet_ObjType
    {
        Base,
        Device,
        List,
        Data,
        Network
    }

    /// <summary>
    /// Conversion Type
    /// </summary>
    public enum ConversionType
    {
        /// <summary>
        /// Same members and order as CONVERSIONTYPE. Casting between the two enums depends on both
        /// keeping that order.
        /// </summary>
        NoConversion,
        Word,
        Integer,
        Double,
        Long,
    }

    /// <summary>
    /// Device type range for the universal communication protocol.
    /// </summary>
    public enum NVDeviceTypeOfUniversalComProtocol
    {
        /// <summary>
        /// all
        /// </summary>
        ALL,
        /// <summary>
        /// Implicit ordinals follow ALL at 0; inserting a member shifts the value of every member
        /// after it.
        /// </summary>
        InternalWord,
        InternalBit,
        InternalAndControlWord,
        InternalAndControlBit,
        InternalAndControlBitIncludeI,
        InternalAndControlBitIncludeQ,
        InternalAndControlWordIncludeLTD,
        ASCII_DEVICE,
        FIRST_WORD_DEVICE,
        FIRST_WORD_U_DEVICE,
        FIRST_WORD_U_WORD_U_DEVICE,
        FIRST_WORD_ASCII_DEVICE,
        FIRST_WORD_ASCII_U_WORD_U_DEVICE,
        BIT_W,
        BIT_R,
        BIT_R_W,
        WORD_R,
        WORD_W,
        WORD_R_W,
    }

    /// <summary>
    /// Option settings perameters
    /// 0:Internal, 1:InternalAndControl
    /// </summary>
	public enum UniversalComProtocolTCEDialog
    {
        /// <summary>
        /// The values 0 and 1 match the summary above this enum.
        /// </summary>
        Internal,
        InternalAndControl,
        AllDevice,
        InternalDevice,
    }

    /// <summary>
    /// Device File Val Mode
    /// </summary>
    public enum ValidateDeviceMode
    {
        /// <summary>
        /// Values are set explicitly, so they keep their meaning if the members are reordered.
        /// </summary>
        ALL = 0,
        OnlyExternalStationNumbers = 1,
        ValidateAndReplaceDevices = 2,
        RemoveAndReplaceDevices = 3,
        SENTENCE = 4,
        // Modes the editor names when it validates scripts, pasted or library parts and devices
        // about to be deleted; ValidateDeviceInformation keeps no list for them.
        SearchScriptForInternalDeviceNeedToValidate = 5,
        DEVICE_ADDRESS_BY_INDEX = 6,
        ValidateAfterSymbolTableChanged = 7,
        REMOVE_DEVICE_IN_INFO = 8,
        RETURN_DEVICE_IN_INFO = 9,
        ValidateBeforeDeleteDevice = 10,
        ABTagAddressOnly = 11,
    }


    /// <summary>
    /// WLR Device Type
    /// </summary>
    public enum WLRDeviceType
    {
        Internal,
        NotInternal,
    }

    ///  <summary>
    ///  WLR HelpFile Type
    ///  </summary>
    public enum WLRMQTTHelpID
    {
        MQTTSetting,
        MQTTTopic,
        MQTTPayload,
        MQTTNewValue,
        MQTTBatch,
        MQTTImportJSONText,
        MQTTExportJSONText,
        MQTTInsertDataDevice,
        MQTTOperationModeSettings,
    }

    #region Data Type
    /// <summary>
    /// Defines for data type of relationship with device.
    /// </summary>
    [Serializable]
    public enum WindLDRDataTypes
    {
        /// <summary>
        /// NoDataType is -1 so that it stays apart from every real type code, the lowest of which
        /// is Word at 0.
        /// </summary>
        NoDataType = -1,
        Word = 0x0000,
        Integer = 0x0010,
        Double = 0x0020,
        Long = 0x0030,
        Float = 0x0070,
        /// <summary>
        /// Bit is 0xFF; the other values are not in order, so do not assume they increase down the
        /// list.
        /// </summary>
        Bit = 0x00FF,
        Address = 0x0040,
        Byte = 0x0050,
        /// <summary>
        /// The values 0x01 to 0x09 fall below Integer (0x10), so they do not clash with the
        /// multiples of 0x10.
        /// </summary>
        DECW = 0x0001,
        DECI = 0x0002,
        DECD = 0x0003,
        DECL = 0x0004,
        DECF = 0x0005,
        HEXW = 0x0006,
        HEXD = 0x0007,
        BINB = 0x0008,
        String = 0x0009,
    }
    #endregion Data Type


    /// <summary>
    /// WindLDR/WindFT2A HelpFile Type
    /// </summary>
    public enum WindLDRHelpFileType
    {
        WindLDR,
        CurrentPLC,
        OpenNetController,
        FC4A,
        FC5A,
        FC5AWeb,
        FT1A,
        FT1ALad,
        FT1ATouch,
        FT1AFbd,
        FC6AMicroSmart,     //FC6A MicroSmart
        FC6ALadder,
        FC6ACommunication,
        FC6APIDModule,
        NV4,
        FT2AHardware,
    }

    /// <summary>
    /// Defines for operand of relationship with device.
    /// </summary>
    public enum WindLDROperandTypes
    {
        /// <summary>
        /// Unused is 0 and Undefined is 1; the real operand types start at 2.
        /// </summary>
        Unused = 0,
        Undefined = 1,
        InputRelay = 2,
        OutputRelay = 3,
        InternalRelay = 4,
        SpecialInternalRelay = 5,
        Timer = 6,
        Counter = 7,
        DataRegister = 8,
        ShiftRegister = 9,
        IntegerOperand = 10,
        HighWord = 11,
        LowWord = 12,
        BcdOrBin = 13,
        Mode = 14,
        Repeat = 15,
        LatchAndData = 16,
        BitSetting = 17,
        LowOrHigh = 18,
        NumberOfDataAndBCC = 19,
        Constant = 20,
        ConstantFloat = 21,
        LinkRegister = 22,
        LinkRegisterBit = 23,
        SpecialType = 24,
        HighSpeed10MsecTimer = 25,
        DigitalSwitch = 26,
        SpecialDataRegister = 27,
        ExtendedDataRegister = 28,
        AsiInternalRelay = 29,
        AsiDataRegister = 30,
        DataRegisterBit = 31,
        TimerCurrent = 32,
        TimerPreset = 33,
        CounterCurrent = 34,
        CounterPreset = 35,
        InputRelayReal = 36,
        OutputRelayReal = 37,
        CalendarClock = 38,
        Current = 39,
        Preset = 40,
        Error = 41,
        ExtraDataRegister = 42,
        ReadOnlySpecialInternalRelay = 43,
        ForceInputStatus = 44,
        ForceInputSetting = 45,
        ForceOutputStatus = 46,
        ForceOutputSetting = 47,
        NonRetentiveDataRegister = 48,

        Invalid = 49,
        BlockRelay = 50,
        AnalogInput = 51,

        /// <summary>
        /// TemporaryDevice and UmacroLocalDevice share the value 52, so converting 52 back to text
        /// returns only one of the two names, and a switch cannot have a separate case for each.
        /// </summary>
        TemporaryDevice = 52,
        TemporaryInternalRelay = 53,
        TemporaryOutputRelay = 54,
        UmacroLocalDevice = 52,
        UmacroArgument = 55,
        IndexRegister = 56,
        IndirectionDevice = 57,
    }
}
