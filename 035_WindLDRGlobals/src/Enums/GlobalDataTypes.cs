using System;
using System.Text;

namespace WindLDR.Globals.Enums
{
    public enum ActionType
    {
        UserAction,
        UndoAction,
        RedoAction,
    };
    
    public enum AutoCommentImport
    {
        NewProject,
        OpenUpload,
        PlcChanged,
    }

    public enum CSVFileType
    {
        EmailAddressBook,
        ModbusTcpIP,
        CustomMonitor,
    }
    
    public enum CharacterSet
    {
        European,
        Japanese,
        Chinese,
        Cyrillic,
    }

    public enum Communication
    {
        Maintenance,
        User,
        Modem,
        DataLinkMaster,
        DataLinkSlave,
        ModbusRTUSlave,
        ModbusASCIISlave,
        ModbusRTUMaster,
        ModbusASCIIMaster,
        InvalidPort,
        ModbusTCPMaster,
        ModbusTCPSlave,
        USB,
    };
    
    public enum ConfigurationFolder
    {
        Resources,
        ConfigurationData,
        ErrorMessages,
        Instructions,
        Tag,
        FunctionBlocks,
    };

    public enum ConnectionStatus
    {
        Connecting,
        Connected,
        DisConnecting,
        DisConnected,
        Closing,
        Closed,
        Error,
    };

    public enum ConnectorStyle
    {
        TerminalBlock,
        Nylon,
        Fujitsu,
        MIL,
    };

    public enum ControlRelayType
    {
        AlwaysOn,
        ModuleToRam,
        RomToRam, 
        RamToModule,
        WriteBlock2,
        WriteBlock3,
        WriteBlock4,
        WriteBlock5,
        WriteProgramBlockCh0,
        WriteProgramBlockCh1,
        AutoTuningMonitorCh0,
        AutoTuningControlCh0,
        AutoTuningMonitorCh1,
        AutoTuningControlCh1,
        ControlCh0,
        ControlCh1,
        ManualModeCh0,
        ManualModeCh1,
        ExternalSPCh0,
        ProgramModeCh0,
        ProgramModeCh1,
        HoldProgramModeCh0,
        HoldProgramModeCh1,
        AdvanceNextCh0,
        AdvanceNextCh1,
        AdvancePreviousCh0,
        AdvancePreviousCh1,
        InitializePulse,
        ExternalPVCh0,
        ExternalPVCh1,
    };

    public enum CrossReferenceOptions
    {
        ShowAll = 0,
        ShowLineAndSymbol,
    };

    public enum DigitalIOPoint
    {
        In8, 
        In16, 
        In32,
        Out8,
        Out16,
        Out32,
        In8Out8,
        In16Out8,
        In16Out16, 
        In32Out32
    }

    public enum DigitalIOType
    {
        Input,
        Output,
        ComplexIO
    }

    public enum DownLoadCommunicationType
    {
        Ascii,
        Binary
    }

    public enum DownloadDialogType
    {
        StandardDownload,
        PartialProgramDownload,
        RunTimeProgramDownload,
        TestWriteProgram
    };

    public enum EIPVersion
    {
        V001 = 1,
        V002 = 2,
        V003 = 3,
    }

    public enum EmailCharacterSet
    {
        ASCII,
        ISO2022JP,
        GB2312,
        ISO88591,
        UTF8,
    };

    public enum EmailRecipientCategory
    {
        Direct,
        Group,
        DataRegister,
    }

    public enum EmailSizeError
    {
        No,
        Subject,
        Body,
        Attachment,
    }
    
    public enum EmailTextEncodingType
    {
        None,
        Base64,
    }

    public enum EnumApplicationFrameWork
    {
        TagPageClosed = 1000,
    };

    public enum EnumClock
    {
        Clock1S = 1,
        Clock100Msec,
        Clock10Msec,
    };

    public enum EnumConfigurationErrorList
    {
        InvalidMenuToolBarXml = 1005,
        InvalidInsructionListXml = 1000,
        XmlLoadException = 1001,
        InvalidCursorListXML = 1002,
        InvalidIconListXml = 1003,
        InvalidTagRangeListXML = 1004,
        InvalidErrorMessageXml = 1006,
        InvalidInsructionInfoXML = 1007,   
    };

    /// <summary>
    /// Serializable, so renumbering these values breaks stored data. The high nibble carries the
    /// base type (Word 0x00 through Float 0x70), while 0x01 to 0x08 are display formats. Bit is
    /// 0xFF and NoDataType is -1, both outside either range.
    /// </summary>
    [Serializable]
    public enum EnumDataTypes
    {
        NoDataType = -1,
        Word = 0x00,
        Integer = 0x10,
        Double = 0x20,
        Long = 0x30,
        Float = 0x70,
        Bit = 0xFF,
        Address = 0x40,
        Byte = 0x50,
        DECW = 0x01,
        DECI = 0x02,
        DECD = 0x03,
        DECL = 0x04,
        DECF = 0x05,
        HEXW = 0x06,
        HEXD = 0x07,
        BINB = 0x08
    }

    public enum EnumDeviceType
    {
        OctalBit,
        DecimalBit,
        Word
    }

    public enum EnumEditorMode
    {
        Edit = 0,
        Monitor,
        Simulation,
        OnlineEdit
    }

    public enum EnumEmailDecimalSymbol
    {
        Period,
        Comma,
    }

    public enum EnumEmailSeperator
    {
        Comma = 0,
        Semicolon,
    }

    public enum EnumEmailTextBlockType
    {
        Characters,
        DataRegister,
    }

    public enum EnumEmailTextDRConversionType
    {
        HEXADECIMAL,
        DECIMAL,
    }

    /// <summary>
    /// The values are character codes, so casting to char gives the single-letter type marker, for
    /// example 'W' for Word.
    /// </summary>
    public enum EnumEmailTextDataType
    {
        Word = 'W',
        Integer = 'I',
        Double = 'D',
        Long = 'L',
        Float = 'F',
    }
    
    public enum EnumEndianType
    {
        Little,
        Big,
        LinkRegister,
    }

    /// <summary>
    /// Bit 7 is set in all three, with the low two bits as flags: falling 1, rising 2, and both 3,
    /// which is 1 | 2.
    /// </summary>
    public enum EnumInterEdge
    {
        FallingEdge = 0x81,
        RisingEdge = 0x82,
        BothEdge = 0x83,
    }

    public enum EnumLadderFileFormat
    {
        NotSet = 0,
        ClipFormat = 1,
        CubIQ100Format = 2,
        CubIQ200Format = 3,
        FA2SysFormat = 4,
        WindLDRFormat = 5,
    }

    /// <summary>
    /// Single-bit values, so they can be combined with bitwise OR.
    /// </summary>
    public enum EnumLeftRightIndicators
    {
        LSD = 0x01,
        LSU = 0x02,
        RSD = 0x04,
        RSU = 0x08,
    }

    /// <summary>
    /// UnknownType is -1 and VariableType is set to 6 explicitly. Any new member placed after
    /// SkipType (5) will take the value 6 and collide with VariableType.
    /// </summary>
    public enum EnumMacroDataType
    {
        BccType = 0,
        CharacterType,
        HexadecimalType,
        IndirectType,
        BlankType,
        SkipType,
        UnknownType = -1, 
	    VariableType = 6,
    }

    public enum EnumMonitorDataType
    {
        DECW,
        DECI,
        DECD,
        DECL,
        DECF,
        HEXW,
        HEXD,
        BINW,
        ASCW,
        ASCD,
        BIN1,
        INVALID
    }

    public enum EnumMonitorDialogType
    {
        DirectMonitor,
        PointWrite,
        DirectSetReset,
        BatchMonitor
    }

    public enum EnumMonitorSimulationCoilState
    {
        On,
        Off,
        NotSupported
    }

    public enum EnumOperandFieldType
    {
        EmptyField,
        AllocationNumberType,
        ConstantType,
        RepeatCountType,
        DataType,
        Add,
        Xor,
        Bin,
        BCD,
        WordRead,
        WordWrite,
        SOT,
        AND,
        OR,
        Level,
        ModuleType,
        ConnectionType,
        FolderName,
        Invalid,
        // Field and symbol kinds the FBD code names.
        Label,
        USERCHOICE,
        CONSTANT_LABEL,
        VARIABLE_LABEL,
        DEVICE,
        DEVICE_ADDRESS,
        OTHER_FUNCTIONBLOCK_OPERANDS,
        Operand,
        TagName,
        DEVICEADDRESS,
        HEX,
        DECIMAL,
        eBIT,
        eWORD,
        WORD_BIT,
        BIT,
        INPUT,
        CONTACT,
        COIL,
        DeviceAddressField,
        BOOL,
        U_SYMBOL,
        RepeateHead,
        CONSTANTDATASTRING,
        PROGRAMMINGDEVICETAG,
        FUNCTIONBLOCKTAG,
        CONSTANTDATA,
        SIMULATION_TEXT_120X40,
        Decimal,
    }

    public enum EnumOperandSettingDataType
    {
        DECW,
        DECI,
        DECD,
        DECL,
        DECF,
        HEXW,
        HEXD,
        BINB,
        EmptyField
    }

    public enum EnumOperandTypes
    {
        Unused,
        Undefined,
        InputRelay,
        OutputRelay,
        InternalRelay,
        SpecialInternalRelay,
        Timer,
        Counter,
        DataRegister,
        ShiftRegister,
        IntegerOperand,
        HighWord,
        LowWord,        
        BcdOrBin,
        Mode,
        Repeat,
        LatchAndData,
        BitSetting,		
        LowOrHigh,
        NumberOfDataAndBCC,
        Constant,
        ConstantFloat,
        LinkRegister,
        LinkRegisterBit,
        SpecialType,
        HighSpeed10MsecTimer,
        DigitalSwitch,
        SpecialDataRegister,
        ExtendedDataRegister,
        AsiInternalRelay,
        AsiDataRegister,
        DataRegisterBit,
        TimerCurrent,
        TimerPreset,
        CounterCurrent,
        CounterPreset,
        InputRelayReal,
        OutputRelayReal,
        CalendarClock,
        Current,
        Preset,
        Error,
        ExtraDataRegister,
        ReadOnlySpecialInternalRelay,
        ForceInputStatus,
        ForceInputSetting,
        ForceOutputStatus,
        ForceOutputSetting,
        NonRetentiveDataRegister,
        Invalid,
        BlockRelay,
        AnalogInput,
        TemporaryDevice,
        TemporaryInternalRelay,
        TemporaryOutputRelay,
        // Operand kinds the FBD code names; GetOperandType returns none of them.
        GX,
        Expression,
        Image,
        Word,
        DoubleWord,
        LocalVariable_Memory,
        Status_Clock,
        BLACKBOX,
        CT,
        CTSTATUS,
        CTAI,
        DT,
        Gx,
        OT_RESULT,
        OT_AENO,
        OT_RAMP,
        eSYSTEMCONST,
        DH,
        Status_ON,
        AnalogInOut,
        PointerOperand,
        TIMER_CONTACT,
        INDIRECT_ADDRESS,
        HSC_TIMER,
        HSC_COUNTER,
        MODBUS_16_Bit,
        OUTPUT_CONTACT,
        COUNTER_CONTACT,
        HSC_TIMER_CONTACT,
        HSC_COUNTER_CONTACT,
        CONTROLLER_STATUS_RELAY,
        BCDConstant,
        LOCAL,
        Bit,
        IN,
        OUT,
        WX,
        IndInput,
        IndOutput,
        InputRegister,
        OutputRegister,
        SystemView00,
        Any,
        WL,
        SystemView01,
        MasterRelay,
        CNSubFormat,
        IntegerConstant,
        LD_MemoryInformation,
        ST_MemoryInformation,
        MediateDevice,
        IndirectRegister,
        RExt,
        AnalogOutput,
        HighSpeedCounterReset,
        HighSpeedCounterInterrupt,
    };

    // Note: exclude reserved and undefined
    public enum EnumOperation
    {
        NotDefined,
        AND, 
        OR,
        BPS, 
        BRD, 
        BPP,
        Coil,
        INDICATION,
        ANDINDICATION,
        ORINDICATION,
    }
    
    public enum EnumPLCData
    {
        ConfirmTimCntChanges,
        ClearTimCntChanges,
        ClearError,
        ClearAllData,
        StartPLC,
        StopPLC,
        InitDataLink,
        CalendarType,
        PowerFailure,
        PowerOn,
        DisableProtect,
        EnableProtect
    }
    
    /// <summary>
    /// Stop is 0, so a default-initialized value reads as Stop rather than Run.
    /// </summary>
    public enum EnumPLCState
    {
        Run = 0x01,
        Off = 0x02,
        Stop = 0x00,
    }

    /// <summary>
    /// Values are explicit and contiguous up to 22. New models should take the next number, because
    /// existing numbers may already be stored.
    /// </summary>
    public enum EnumPLCTypes
    {                
        Undefined =0,
        OpenNet = 1,
        FC4A_C10R2 = 2,
        FC4A_C16R2 = 3,
        FC4A_C24R2 = 4,
        FC4A_D20 = 5,
        FC4A_D20R = 6,
        FC4A_D40 = 7,
        FC5A_C10R2 = 8,
        FC5A_C16R2 = 9,
        FC5A_C24R2 = 10,
        FC5A_D16R = 11,
        FC5A_D32 = 12,
        FC5A_D12  = 13,
        FT1A_X12 = 14,
        FT1A_X24 = 15,
        FT1A_X40 = 16,
        FT1A_X48 = 17,
        MAINTENANCE_PROTOCOL = 18,
        FT1A_TOUCH = 19,
        FC6A_C16 = 20,
        FC6A_C24 = 21,
        FC6A_C40 = 22,
    }
    
    public enum EnumResetInput
    {
        On, 
        Off,
        NoSetting   
    };

    public enum EnumRungElementOperation
    {
        ToBeDeleted = -1,
    }

    public enum EnumSelectionCriteria
    {
        Undefined = -1,
        SelectCoil,
        SelectMultipleCoils,
        SelectRung,
        SelectAll
    }
    
    public enum EnumStopInput
    {
        On,
        Off,
        NoSetting
    };

    public enum EnumTagManagerErrorList
    {
        InvalidTagName = 1000,
        InvalidAllocationNumber = 1001,
        DuplicateAllocationNumber = 1002,
    };
    
    public enum EnumTimerCounterType
    {        
        Direct,
        Indirect,        
        // Operand encodings of the FBD message block: timer, counter, word.
        ETIMER,
        ECOUNTER,
        WORD,
    };

    public enum ErrorType
    {
        Developer,
        Exception
    };
    
    public enum ExpansionDataRegDataType
    {
        Decimal,
        Hexadecimal,
        String,
        Invalid
    }

    public enum FASTab
    {
        Default,
        Inputs,
        MemoryBackup,
        CommunicationPorts,
        KeyMatrix,
        Protection,
        SelfDiagnostic,
        RunStopControl,
        CartridgesAndModules,
        DeviceSettings,
        Network,
        Email,
        Management,
        WebServer,
        Connections,
        CalendarClock,
        LCDSettings,
    }
    
    /// <summary>
    /// Byte offsets into the FT1A operating status reply. Gaps between the offsets mark multi-byte
    /// fields; for example CRCcode starts at 4 and the next field starts at 12, so it spans 8
    /// bytes.
    /// </summary>
    public enum FT1APLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 2,
        CPUModuleType = 3,
        CRCcode = 4,
        ConditionOfForce = 12,
        GeneralErrorCode = 13,
        ExecutionErrorCode = 17,
    }
    
    public enum FT1AProgramType
    {
        UnSupportedType,
        LadderDiagram,
        FunctionBlockDiagram,
    }

    public enum ForceStatus
    {
        NoForce,
        ForceON,
        ForceOFF,
    }
    
    public enum FunctionalModuleIOType
    {
        DeviceNet,
        InterBus,
        LonWorks,
        Other,
        AD,
        DAVoltage,
        DACurrent,
    }

    public enum FunctionalModuleType
    {
        Network,
        Analog,
    }

    public enum HelpFileType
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
    }

    public enum TALVINIAApplications
    {
        None,
        WindConfigure,
        AutomationOrganizerUpdater,
        WindOINV2,
    }

    public enum ENUM_WEBPAGE_TARGET_DRIVE
    {
        eProjectFile,
    }

    public enum Languages
    {
        English = 0,
        Japanese,
        Spanish,
        German,
        Chinese,
    }

    public enum ListType
    {
        Compilation,
        FunctionAreaSetting,
        SearchString,
	    None,
    }

    public enum ListingType
    {
        Printing,
        Listing,
    }

    public enum MSGInstructionParametersType
    {
        BarGraph,
        WordDevice,
        BitDevice,
        CurrentTime,
        CurrentDate,
        ActivatedTime,
        ActivitedDate,
        FormattedText,
        PlainText,
        SpecialCharacter,
        None
    }

    public enum MicroSmartExpansionModuleID
    {
        NO_MODULE = 0,
        OTHER_MODULES = 1,
        TEMPERATURE_MODULE = 2
    }

    public enum MicroSmartExpansionModuleType
    {
        OTHER_MODULES = 0,
        IO_MODULES,
        ANALOG_L03A1,
        ANALOG_L03AP1,
        ANALOG_J2A1,
        ANALOG_J4CN1,
        ANALOG_J8C1,
        ANALOG_J8AT1,
        ANALOG_K1A1,
        ANALOG_K2C1,
        ANALOG_K4A1,
        FC5A_F2MR2,
        FC5A_F2M2,
        ICL_13A_RR_MM,
        ICL_13A_AA_MM,
        ICL_13A_RR_MM_W,
        ICL_13A_AA_MM_W
    }

    public enum ModelessDialogs
    {
        All,
        TagNameEditor,
        CrossReferenceDialog,
        CommunicationErrorDialog,
        PLCStatus,
        CustomMonitorDialog,
        AdvancedBatchMonitor,
        AdvBatchMonitorChangeValue,
        FindString,
        FindInstruction,
        ProgramVerify,
        ForceIO,
        Unknown
    }

    public enum ModuleIO
    {
        InputDC,
        InputAC,
        OutputRelay,
        OutputTrSink,
        OutputTrSource,
        OutputSSR,
        IODCRelay,
        IOTrSink,
        IOTrSource
    }

    public enum ModuleType
    {
        NotSet,
        DigitalIO,
        FunctionalModule
    }

    public enum NVMonitorType
    {
        BASE_SCREEN_MONITOR = 1,
        POPUP_SCREEN_1_MONITOR = 2, 
        POPUP_SCREEN_2_MONITOR = 3,
        POPUP_SCREEN_3_MONITOR = 4,
        CUSTOM_MONITOR = 17,
        BATCH_MONITOR = 18,
        OBJECT_LIST_OR_SCRIPT_BROWSER = 19,    // navigation, simulation and editing only
        SCRIPT_DEBUGGER = 20       // simulation and editing only
    }
    
    public enum OnlineEditConfirmationReply
    {
        Cancel,
        StopAndDownload,
        AllCancelAndReEditTheProgram,
        ContinueOnlineEditing,
        AllCancelAndGoToEditMode,
        GoBackToEditMode,
    }

    public enum OnlineEditErrorCode
    {
        NoError = 0,
        PLCNotResponding = 0x01,
        UserProgramIsDifferent = 0x02,
        UnknownError = 0x03,
    };
    
    public enum OnlineEditModificationType
    {
        RuntimeDownloadExceeds600Bytes = 0x00,
        OnlineEditModifiedFC4A = 0x02,
        OnlineEditModifiedFC5A = 0x03
    }

    public enum OperandState
    {
        BlankOperand = 0,
        Default,        
    }
                
    public enum PLCForceStatus
    {
        SuspendedNoOpe = 0,
        EnabledNoOpe,
        Suspended,
        Enabled,
    }

    public enum PLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 2,
	    CPUModuleType = 3,
    }

    /// <summary>
    /// The values are the ASCII digits '0' to '3', and the enum is byte-backed so it can be written
    /// straight into the command stream.
    /// </summary>
    public enum PartialDownloadLoadingMode : byte
    {
        EditMode    = 48,   // '0'
        OverWriteMode = 49, // '1'
        DeleteMode = 50,    // '2'
        FASMode = 51,       // '3'
    };

    public enum ProjectState
    {
        NoProgram, 
        Opening, 
        Opened,
        ImportingSubroutine,
        Closing,
    };
    
    /// <summary>
    /// The values form a contiguous range from 0x00 to 0x06. ReadWriteProtected is 3, which equals
    /// WriteProtected | ReadProtected, but the values are not flags in general: 0x04 and up are
    /// separate modes.
    /// </summary>
    public enum ProtectProgramMode      // Before this enumeration was consts
    {
        Unprotected = 0x00,
        WriteProtected = 0x01,
        ReadProtected = 0x02,
    	ReadWriteProtected = 0x03,
	    ReadProhibited = 0x04,
    	WriteProtectedReadProhibited = 0x05,
    	PasswordProtected = 0x06,
    };

    public enum ProtectionRemovalMode
    {
        ProgramTransfer,
        OnlineEdit,
        VerifyPassword,
        Subroutine,
        SubroutineChangeProtection,        
    };

    public enum RunTimeDownloadResult
    {
        PartialWriteCancel,
        PartialWriteCompleted,
        PartialWriteExceeds600Bytes,
        PartialWriteCRCCheckSumError,
        PartialWritePLCRunningError,
        TestWriteCompleted,
        TestWriteDialogCancel
    }; 

    public enum SDCardFormatState
    {
        CommandAccepted = 0,
        FormatingIsInProgress = 1,
        FormatSucess = 2,
        FormatFailed = 3
    }

    public enum ScalingOptions
    {
        FitToRungWidth,
        AdjustTo,
    };
    
    /// <summary>
    /// FromCurrentPos and Forward share 0x40, so a flag test cannot tell them apart. The low bits
    /// 0x1 to 0x8 choose which fields to search, and the higher bits choose direction and scope.
    /// </summary>
    [Flags]
    public enum Search
    {
        FromTop = 0x00010,
        FromCurrentPos = 0x00040,
        Forward = 0x00040,
        Backward = 0x00080,
        All = 0x00100,
        TagName = 0x1,       
        AllocationNumber = 0x2,
        Comment = 0x4,
        RungComment = 0x8,
        FindInstruction = 0x200,
        SelectedArea = 0x400,
        SearchByOperand = 0x1000
    }

    /// <summary>
    /// FT1A special data register numbers. The values are register addresses, so the gaps between
    /// them are real and the numbers must match the controller exactly.
    /// </summary>
    public enum SpecialDataRegisterFT1A
    {
        PLCType = 8002,
        CartridgeInformation = 8003,
        GeneralErrorCode = 8005,
        UserProgramExecutionErrorCode = 8006,
        ClockReadYear = 8008,
        ClockReadMonth = 8009,
        ClockReadDay = 8010,
        ClockReadDayOfWeek = 8011,
        ClockReadHour = 8012,
        ClockReadMinute = 8013,
        ClockReadSecond = 8014,
        ClockWriteYear = 8015,
        ClockWriteMonth = 8016,
        ClockWriteDay = 8017,
        ClockWriteDayOfWeek = 8018,
        ClockWriteHour = 8019,
        ClockWriteMinute = 8020,
        ClockWriteSecond = 8021,
        ConstantScan = 8022,
        ScanTimeCurrentValue = 8023,
        ScanTimeMaximumValue = 8024,
        ScanTimeMinimumValue = 8025,
        SystemProgramVersion = 8029,
        InterruptInputI0LabelNumber = 8032,
        InterruptInputI2LabelNumber = 8033,
        InterruptInputI3LabelNumber = 8034,
        InterruptInputI5LabelNumber = 8035,
        TimerInputLabelNumber = 8036,
        InterruptInputI6LabelNumber = 8037,
        InterruptInputI7LabelNumber = 8038,
        RS232CControlSignalStatus = 8104,
        RS232CDSRInputControlSignal = 8105,
        RS232CDTROutputControlSignal = 8106,
        End = 8199
    };

    public enum SpecialInput
    {
        NormalInput = 0 ,
        SinglePhaseHighSpeedCounter,
        TwoPhaseHighSpeedCounter,
        CatchInput,
        InterruptInput,
        FrequencyInput,
        HscResetInput,
        Undefined
    }

    /// <summary>
    /// FT1A special internal relay addresses. Several groups use offsets that follow the interrupt
    /// inputs I0, I2, I3, I5, I6 and I7. End marks the last address in the area, not a relay of its
    /// own.
    /// </summary>
    public enum SpecialInternalRelayFT1A
    {
        StartControl = 8000,
        OneSecClockReset = 8001,
        AllOutputOff = 8002,
        CarryBorrow = 8003,
        UserProgramExecutionError = 8004,
        Clock1 = 8013,
        Clock2 = 8014,
        Clock3 = 8015,
        Clock4 = 8016,
        Clock5 = 8017,
        Clock6 = 8020,
        Clock7 = 8021,
        UserCommunicationCancelFlagPort2 = 8022,
        UserCommunicationCancelFlagPort3 = 8023,
        KeepOutputDuringStop = 8025,
        InterruptInputStatusI0 = 8070,
        InterruptInputStatusI2 = 8071,
        InterruptInputStatusI3 = 8072,
        InterruptInputStatusI5 = 8073,
        InterruptInputStatusI6 = 8074,
        InterruptInputStatusI7 = 8075,
        InterruptInputEdgeI0 = 8080,
        InterruptInputEdgeI2 = 8081,
        InterruptInputEdgeI3 = 8082,
        InterruptInputEdgeI5 = 8083,
        InterruptInputEdgeI6 = 8084,
        InterruptInputEdgeI7 = 8085,
        InitializePulse = 8120,
        OneSecClock = 8121,
        Clock100ms = 8122,
        Clock10ms = 8123,
        TimerCounterPresetValueChangeStatus = 8124,
        InOperationOutput = 8125,
        TimerInterruptStatus = 8144,
        ComparisonOutput1 = 8150,
        ComparisonOutput2 = 8151,
        ComparisonOutput3 = 8152,
        End = 8177    
    };

    public enum SymbolCategory
    {
        DeviceAddress = 0,
        Constant,
    }

    public enum SymbolFileType
    {
        SymFile = 0,
        TagFile = 1,
    }

    /// <summary>
    /// Single-bit values, so properties can be combined. None is 0 so an empty set tests false.
    /// </summary>
    [Flags]
    public enum SymbolProperty
    {
        None = 0,
        ID = 1,
        TagName = 2,
        AllocationNumber = 4,
        Comment = 8,       
    }

    public enum TextPart 
    {
        DISPLAY_TEXT = 0,
        CURSORNAME_TEXT = 1,
        DATA_TEXT = 2,
        TOOLTIP_TEXT = 3,
    }
}
