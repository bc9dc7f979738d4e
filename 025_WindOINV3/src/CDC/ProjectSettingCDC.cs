/*
 * Keeps the project-wide settings of one project as a single mutable object: serial and OI-LINK
 * communication, screen, touch and backlight behaviour, CF card handling, network lists, scripts,
 * and the MQTT, EtherNet/IP and BACnet tables. The default constructor gives every value its
 * starting setting and creates the owned sub-objects, including four communication drivers and
 * thirty-two IP address browser entries. The copy constructor, which Clone calls, rebuilds those
 * sub-objects and lists from a source instance. ValidateDeviceAddress walks every stored
 * device-address string, both directly and through the nested communication, server and
 * protocol-table objects, and passes each one to Helper.CheckAndRemoveDeviceAddress with an access
 * filter. Two setters reach beyond the instance: InstallationType also writes a static value
 * shared by all instances, and KeepWinFontLeft also sets a flag in the WindLDR global functions.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using WindOINV3.Common.CDC;
using WindLDR.Globals;
using System.Linq;
using WindOINV3.Common.MultiOIType;
#endregion // Using Directives

namespace WindOINV3.CDC
{
    /// <summary>
    /// Derives from BaseCDC, overriding its ValidateDeviceAddress, and implements ICloneable
    /// through the copy constructor. Most members are get/set pairs over private fields. Several
    /// property names differ from the field they wrap, so read the getter before assuming which
    /// field a caller changes.
    /// </summary>
    public class ProjectSettingCDC : BaseCDC, ICloneable
    {
        /// <summary>
        /// Starts as E_PROTOCOL_INVALID and is exposed as ProtocolForOILinkInterface. Callers must
        /// set it before it names a real protocol.
        /// </summary>
        private eSelectableProtocol m_eProtocolForOILinkInterface;
        /// <summary>
        /// Holds an eSelectableProtocol value rather than a bool. The constructors start it at
        /// E_PROTOCOL_INVALID, and the copy constructor carries it over; no property in this class
        /// exposes it.
        /// </summary>
        private eSelectableProtocol m_eIsPrinterProtocolSelected;
        /// <summary>
        /// Exposed through the eActor property and set to E_EDIT_PROJECT_SETTING by the default
        /// constructor. It is separate from m_eActorOpenProject and m_eZipFileActor, which have
        /// their own defaults.
        /// </summary>
        private eActor m_eActor;
        /// <summary>
        /// Exposed as ProjectDataFileSize and starts at 0. As a short it can hold at most 32767.
        /// </summary>
        private short m_sProjectDataFileSize;
        private eCheckState useStartLogoPicture;
        /// <summary>
        /// The target OI type and the source OI type below both start as E_INVALID_HG. They stay
        /// invalid until a caller assigns them through eOIType and SourceOIType.
        /// </summary>
        private eOIType m_eOIType;
        private eOIType m_eSourceOIType;
        /// <summary>
        /// Written through the InstallationType setter, which also copies the value into the static
        /// staticInstallationForScreenData. The constructors assign this field directly and so
        /// leave the static untouched.
        /// </summary>
        private eInstallationType m_eInstallationType;
        private uint m_uiUserDataSize;
        /// <summary>
        /// The model, both protocol bytes and the manufacture byte all start at 0 and are copied
        /// one for one. The string manufacturer name is kept separately in m_strManufacturer.
        /// </summary>
        private short m_sModel;
        private byte m_byProtocol1;
        private byte m_byManufacture;
        private byte m_byProtocol2;
        /// <summary>
        /// Starts as E_NOT_USE. Together with m_eOILinkType (default E_MASTER) and oiLinkInfoList,
        /// it describes the OI-LINK setup.
        /// </summary>
        private eOILinkState m_eOILinkState;
        /// <summary>
        /// The six communication check flags below all start unchecked except
        /// ShowCommunicationErrorCheck and RetryAutomaticallyCheck, which start checked.
        /// </summary>
        private eCheckState m_eEnablePassThroughCheck;
        private eCheckState m_eEnableRunOnCommErrorCheck;
        private eCheckState m_eContinueCommunicationCheck;
        private eCheckState m_eShowCommunicationErrorCheck;
        private eCheckState m_eRetryAutomaticallyCheck;
        private eCheckState m_eMonitorEachStationCheck;
        /// <summary>
        /// The backlight-off time starts at 10 and the halve time at 3. Both are shorts whose units
        /// come from the caller.
        /// </summary>
        private short m_sAutoBackLightOffTime;
        private short m_sHalveBackLightTime;
        private short m_sStartTime;
        private eScreenNoForm m_eScreenNoForm;
        private eCheckState m_eUse32DotFont;
        /// <summary>
        /// Starts at 1, like m_sPopupScreenNo. The defaults therefore point at screen number 1
        /// rather than 0.
        /// </summary>
        private short m_sDefaultScreen;
        private eCheckState m_eTouchSound;
        private SoundType soundType;
        private eCheckState m_eLightOnWithScreenChanging;
        private eBlinkingCycle m_eBlinkingCycle;
        private eSystemLanguageAndDateFormat m_eSystemLanguageAndDateFormat;
        private eCheckState m_eEnable2PointPush;
        private eCheckState m_eBatteryWarningMsg;
        /// <summary>
        /// Numeric counterpart of the disableDeviceName string. It is zeroed and copied, but only
        /// the string form goes through ValidateDeviceAddress.
        /// </summary>
        private ulong m_ulDisableDevice;
        private eCheckState m_eDisableDevice;
        private eCheckState m_eUseDeviceCache;
        /// <summary>
        /// Exposed as UseSystemArea3_4, not as a device-cache property, and copied by the copy
        /// constructor. The default constructor does not assign it, so it starts at the enum's
        /// default value.
        /// </summary>
        private eCheckState m_eUseDeviceCache3_4;
        private eCheckState m_eTouchSoundForMechSwitchofHG2S;
        private eCheckState m_eClearKpdBitInSysAreaAutomatically;
        private eCheckState m_eStartPartWithSynchromous;
        private eStorageMethodOfStringData m_eStorageMethodOfStringData;
        private eCheckState m_eAvoidWrongOperationWithTouchPannel;
        private eCheckState m_eTouchSoundControlByDevice;
        /// <summary>
        /// Numeric counterpart of touchSoundControlDeviceName, exposed as the ulong property
        /// TouchSoundControlByDeviceName. Only the string counterpart is validated.
        /// </summary>
        private ulong m_ulTouchSoundControlByDevice;
        private eCheckState m_eEnableScriptErrorCheck;
        private eCheckState m_eWriteValueFixPeriod;
        private eCheckState m_eStartZeroEntryMode;
        private eStorageMethodOfNumericData m_eStorageMethodOfNumericData;
        /// <summary>
        /// Backing field of EnableGloveMode; the default constructor sets it unchecked.
        /// </summary>
        private eCheckState eEnableGloveMode;
        /// <summary>
        /// Despite its m_e prefix this is a ushort, the value behind WriteValueFixPeriodTime. The
        /// default constructor does not assign it, so it starts at 0.
        /// </summary>
        private ushort m_eWriteValueFixPeriodTime;
        private eCheckState m_eAutoBackLightOff;
        private bool m_bIsCFOrInternalMemoryPicData;
        /// <summary>
        /// Folder name used on the CF card. The default constructor sets it to "HGDATA01", and the
        /// copy constructor carries it over.
        /// </summary>
        private string m_strCFAccessFolder;
        private eCheckState m_eUseEraseFunction;
        private eCheckState m_eEraseAllCaptureFile;
        private eCheckState m_eEraseAllAlarmLogFiles;
        private eCheckState m_eEraseAllLoggingFiles;
        private eCheckState m_eEraseAllOperationLogFiles;
        /// <summary>
        /// Numeric form of the CF erase trigger. The string form, eraseTriggerDeviceCFCard, is the
        /// one ValidateDeviceAddress checks with the BIT_R_RW filter.
        /// </summary>
        private ulong m_ulEraseTriggerDeviceCFCard;
        private string eraseTriggerDeviceCFCard;
        private ePrinterCode m_ePrinterCode;
        private ePrintColor m_ePrintColor;
        private eCheckState m_eReverseColor;
        private ePaperForm m_ePaperForm;
        private eParityBit m_eParityBitMP;
        private byte m_byOIUnitNo;
        private eCheckState m_eAutoRun;
        private eCheckState m_eShowPopUp;
        private short m_sPopupScreenNo;
        private short m_sCordinateX;
        private short m_sCordinateY;
        /// <summary>
        /// The SP interface fields below default to 115200 baud, 7 data bits, 1 stop bit, no parity
        /// and no flow control, which differ from the MP defaults.
        /// </summary>
        private eBaudRate m_eBaudRateSP;
        private eBitRate m_eBitRateSP;
        private eStopBit m_eStopBitSP;
        private eParityBit m_eParityBitSP;
        private eFlowControl m_eFlowControlSP;
        private eOILinkType m_eOILinkType;
        private short m_sParameter3;
        private short m_sParameter1;
        /// <summary>
        /// The retry count defaults to 5 and the transmit wait to 0. The response wait, m_sTimeOut,
        /// defaults to 20 through both its initializer and the constructor.
        /// </summary>
        private short m_sRetryCount;
        private short m_sTransmitWait;
        private ePort m_ePort;
        /// <summary>
        /// The watch time is a uint starting at 0. The watch device beside it is stored as a string
        /// even though its name suggests a ulong.
        /// </summary>
        private uint m_iWatchTime;
        /// <summary>
        /// Device-name string exposed as WatchDevice. ValidateDeviceAddress passes it by ref with
        /// the WORD_RW filter, so the helper may rewrite it.
        /// </summary>
        private string m_ulWatchDevice;
        private eCheckState m_eWatchDog;
        /// <summary>
        /// Exposed as DefaultPortNo. No constructor assigns a default, so a new object starts with
        /// 0; the copy constructor carries it over.
        /// </summary>
        private int m_PortNo;
        private eCheckState m_eUseSystemArea;
        /// <summary>
        /// Numeric system-area device, zeroed by the default constructor. The string
        /// systemAreaDevice is the validated form.
        /// </summary>
        private ulong m_ulSystemAreaDevice;
        private eCheckState m_eSetArea3;
        /// <summary>
        /// List of OI-LINK link types. The default constructor seeds it with a single E_Slave1
        /// entry, and the copy constructor rebuilds it value by value.
        /// </summary>
        private List<eOILinkType> oiLinkInfoList;
        private short m_sParameter2;
        private short m_sSoundID;
        /// <summary>
        /// A second endian field. The Endian property reads and writes m_nEndian, not this one;
        /// both start at 0 and both are copied.
        /// </summary>
        private short m_sEndian;
        private eBaudRateOpenNetRange m_eBaudRateOpenNetRange;
        private short m_sOccupationNumber;
        private short m_sSendingDataSize;
        private short m_sReceivingDataSize;
        private eMode m_eMode;
        private short m_nEndian;
        private eCheckState m_eCheckBatteryBackupLoggingData;
        private eCheckState m_eCheckErraseLoggingData;
        private ulong m_ulEraseLogingDataDeviceID;
        private eCountryCode m_eCountryCode;
        /// <summary>
        /// Copied by the copy constructor but not exposed here. OriginalProjectPath reads
        /// m_strProjectPath instead.
        /// </summary>
        private string m_strOriginalProjectPath;
        private byte m_byOSCountryCode;
        /// <summary>
        /// The modified, created and accessed values are uints that start at 0 and are copied
        /// unchanged. Their encoding is set by whoever writes them.
        /// </summary>
        private uint m_uiModified;
        private uint m_uiCreated;
        private uint m_uiAccessed;
        private uint m_uiBitmapDataSize;
        private string m_strOpenProjectVer;
        private bool m_bVersionUpRequired;
        private eCurrentMode m_eCurrentMode;
        /// <summary>
        /// The IP address, subnet mask and default gateway are ulongs that start at 0. The string
        /// DefaultIPAddress is kept separately in m_ipaddress.
        /// </summary>
        private ulong m_ulIPAddress;
        private ulong m_ulSubNetMask;
        private ulong m_ulDefaultGateway;
        private eCheckState m_eForbidMaintenanceCommunication;
        private eCheckState m_eForbidWebServerFunction;
        private eCheckState m_eUploadCFRecipeData;
        private eCheckState m_eUploadCFPictureData;
        /// <summary>
        /// Created in the default constructor through objHostIFNetworkCDC.
        /// GetMapOfExternalDeviceNameAndProtocol and ValidateDeviceAddress both read it through
        /// that property, so it must be non-null before they are called.
        /// </summary>
        private HostIFNetworkCDC m_objHostIFNetworkCDC;
        private eActor m_eActorOpenProject;
        private bool m_bProjectRenamed;
        private eCheckState m_eWordWriteData;
        private eCheckState m_eNumericalFloatingIntegerData;
        private eCheckState m_eMessageDspIgnoreLFCode;
        private eCheckState m_eMessageDspConvertNULLCode;
        private eCheckState m_eMessageDspAlwaysUpdate;
        private eCheckState m_eScriptFixDigitsOfDestStr;
        private eCheckState m_eScriptCalculate16BitData;
        private eCheckState handleLogicalOperations;
        private eCheckState useTheSameOILinkCommunication;
        private eCheckState expandDisplayAreaForPartsOnTop;
        private eCheckState handleLogicalOperationsAtLastSave;
        private eCheckState alignTheTextArea;
        private eCheckState writeNULLAsEndWhenDigitsMax;
        private eCheckState m_eTimerStatus;
        private eCheckState showProcessingError;
        private eCheckState useWindows1252ForANSI;
        private eCheckState useWindows1258ForVietnamese;
        private eCheckState tranFilesToSubfoDirAftCreSubfoDir;
        private eCheckState keepWinFontLeft;
        private eCheckState insertBlankForCSV;
        private short minSlaveNo;
        private short maxSlaveNo;
        /// <summary>
        /// The seven invalid-device flags start false and are copied one for one. Nothing in this
        /// class sets them true.
        /// </summary>
        private bool m_bInvalidProjectDevices;
        private bool m_bInvalidAlarmLogSettingDevices;
        private bool m_bInvalidLoggingSettingDevices;
        private bool m_bInvalidRecipeSettingDevices;
        private bool m_bInvalidProjectScriptDevices;
        private bool m_bInvalidUserAccountsDevices;
        private bool m_bInvalidTexGroupSettingDevices;
        private bool m_bIsTemplateIsBeingOpened;
        private short m_sWordsForTemplateProject;
        private bool m_bIsReadOnlyProject;
        private int m_iProjectStatus;
        private int m_nExpansionModuleNo;
        /// <summary>
        /// A bool despite its m_e prefix; it backs UseScriptError. It is independent of the
        /// m_eEnableScriptErrorCheck check state.
        /// </summary>
        private bool m_eUseScriptError;
        private byte optionSettings;
        private int m_nScriptID;
        /// <summary>
        /// Communication drivers indexed by GetMapOfExternalDeviceNameAndProtocol. The default
        /// constructor creates four, and a copy has as many as its source.
        /// </summary>
        private List<CommunicationDriverCDC> lstCommunicationDriverCDC;
        private uint fontInformation;
        /// <summary>
        /// Static, so every ProjectSettingCDC instance shares one value. Whichever instance last
        /// ran its InstallationType setter decides what StaticInstallationForScreenData returns.
        /// </summary>
        private static eInstallationType staticInstallationForScreenData;
        private bool isUseBACnet;
        private bool isUseEIP;
        private uint windLDRCodFileSize;
        private InternalClockCDC internalClockData;
        private bool enableMQTT;
        /// <summary>
        /// Declared as the interface, but the constructors store a concrete MQTTTable.
        /// ValidateDeviceAddressForMQTT and the copy constructor both cast it back to that type.
        /// </summary>
        private GartaVan.MQTT.Interface.IMQTTTable mqttTableLocal;
        /// <summary>
        /// The EtherNet/IP and BACnet tables are created empty by the default constructor. They are
        /// cloned by the copy constructor, which reads the EtherNet/IP table through its property.
        /// </summary>
        private GartaVan.EIP.DataClasses.EtherNetIPDataTable etherNetIPDataTable;
        private GartaVan.BACNet.DataClasses.BACnetIPDataTable bacNetDataTable;

        /// <summary>
        /// ValidateDeviceAddress validates this object only when the communication interface
        /// reports its universal flag.
        /// </summary>
        public UserCommunicationCDC UserCommunicationCDC
        {
            get
            {
                return m_objUserCommunicationCDC;
            }
            set
            {
                m_objUserCommunicationCDC = value;
            }
        }
        /// <summary>
        /// The WNVDeviceAttribute("Struct") tag marks each of the three sub-object properties that
        /// carry it. Each of these sub-objects has its own ValidateDeviceAddress called from this
        /// class.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Struct")]
        public FTPServerCDC FTPServerCDC
        {
            get
            {
                return ftpServerCDC;
            }
            set
            {
                ftpServerCDC = value;
            }
        }
        [GartaVan.NV4Device.WNVDeviceAttribute("Struct")]
        public EmailServerFunctionCDC EmailServerFunctionCDC
        {
            get
            {
                return emailServerFunctionCDC;
            }
            set
            {
                emailServerFunctionCDC = value;
            }
        }
        //DDA-90
        public bool SetDefaultFirstTime
        {
            get
            {
                return m_bIsSetDefaultFirstTime;
            }
            set
            {
                m_bIsSetDefaultFirstTime = value;
            }
        }
        /// <summary>
        /// Text name of the manufacturer, separate from the Manufacture byte. Both constructors set
        /// or copy it, and the default constructor resets it to an empty string.
        /// </summary>
        public string strManufacturer
        {
            get
            {
                return m_strManufacturer;
            }
            set
            {
                m_strManufacturer = value;
            }
        }
        /// <summary>
        /// The list behind this property is rebuilt element by element by the copy constructor,
        /// using each NetworkParameterInfo's copy constructor.
        /// </summary>
        public List<NetworkParameterInfo> NetworkParameterInfoomation
        {
            get
            {
                return m_arrNetworkParameters;
            }
            set
            {
                m_arrNetworkParameters = value;
            }
        }

        /// <summary>
        /// Default IP data list, rebuilt by the copy constructor with IPAddressDefaultData's copy
        /// constructor so the copy does not share elements.
        /// </summary>
        public List<IPAddressDefaultData> IPAddressDefaultdata
        {
            get
            {
                return m_arrIPAddressDefaultData;
            }
            set
            {
                m_arrIPAddressDefaultData = value;
            }
        }
        /// <summary>
        /// String address kept apart from the ulong m_ulIPAddress. Its field initializer supplies
        /// the starting value, and the default constructor does not reassign it.
        /// </summary>
        public string DefaultIPAddress
        {
            get
            {
                return m_ipaddress;
            }
            set
            {
                m_ipaddress = value;
            }
        }
        /// <summary>
        /// Reads and writes m_PortNo, which starts at 0.
        /// </summary>
        public int DefaultPortNo
        {
            get
            {
                return m_PortNo;
            }
            set
            {
                m_PortNo = value;
            }
        }
        /// <summary>
        /// Wraps m_objHostIFNetworkCDC. The copy constructor both reads the source through it and
        /// assigns the clone through it.
        /// </summary>
        public HostIFNetworkCDC objHostIFNetworkCDC
        {
            get
            {
                return m_objHostIFNetworkCDC;
            }
            set
            {
                m_objHostIFNetworkCDC = value;
            }
        }
        /// <summary>
        /// Returns m_objIPAddressCDC, the general IP address object. The HostIF IP address object
        /// filled with thirty-two browsers is a different field.
        /// </summary>
        public IPAddressCDC objIPAddressBrowser
        {
            get
            {
                return m_objIPAddressCDC;
            }
            set
            {
                m_objIPAddressCDC = value;
            }
        }
        public eCheckState UseStartLogoPicture
        {
            get
            {
                return useStartLogoPicture;
            }
            set
            {
                useStartLogoPicture = value;
            }
        }

        /// <summary>
        /// Slave numbers default to the range 0 to 255 through MinSlaveNo and MaxSlaveNo. Nothing
        /// in this class checks that the minimum stays below the maximum.
        /// </summary>
        public short MinSlaveNo
        {
            get
            {
                return minSlaveNo;
            }
            set
            {
                minSlaveNo = value;
            }
        }

        public short MaxSlaveNo
        {
            get
            {
                return maxSlaveNo;
            }
            set
            {
                maxSlaveNo = value;
            }
        }

        /// <summary>
        /// OperationLog and LoggingSettingPerDevice both default to 1024, as do MaxLKAddress and
        /// MaxLKRAddress, through both field initializers and the constructor.
        /// </summary>
        public short OperationLog
        {
            get
            {
                return m_sOperationLog;
            }
            set
            {
                m_sOperationLog = value;
            }
        }
        public short LoggingSettingPerDevice
        {
            get
            {
                return m_sLoggingSettingPerDevice;
            }
            set
            {
                m_sLoggingSettingPerDevice = value;
            }
        }
        public short MaxLKAddress
        {
            get
            {
                return m_sMaxLKAddress;
            }
            set
            {
                m_sMaxLKAddress = value;
            }
        }
        public short MaxLKRAddress
        {
            get
            {
                return m_sMaxLKRAddress;
            }
            set
            {
                m_sMaxLKRAddress = value;
            }
        }

        public eParityBit ParityBitSP
        {
            get
            {
                return m_eParityBitSP;
            }
            set
            {
                m_eParityBitSP = value;
            }
        }
        public eParityBit ParityBitMP
        {
            get
            {
                return m_eParityBitMP;
            }
            set
            {
                m_eParityBitMP = value;
            }
        }

        /// <summary>
        /// Returns the OI-LINK protocol selection, which starts as E_PROTOCOL_INVALID.
        /// </summary>
        public eSelectableProtocol ProtocolForOILinkInterface
        {
            get
            {
                return m_eProtocolForOILinkInterface;
            }
            set
            {
                m_eProtocolForOILinkInterface = value;
            }
        }
        public ePort Port
        {
            get
            {
                return m_ePort;
            }
            set
            {
                m_ePort = value;
            }
        }
        public eOILinkState OILinkState
        {
            get
            {
                return m_eOILinkState;
            }
            set
            {
                m_eOILinkState = value;
            }
        }

        public eFlowControl FlowControlSP
        {
            get
            {
                return m_eFlowControlSP;
            }
            set
            {
                m_eFlowControlSP = value;
            }
        }
        public eFlowControl FlowControlMP
        {
            get
            {
                return m_eFlowControlMP;
            }
            set
            {
                m_eFlowControlMP = value;
            }
        }

        public eStopBit StopBitSP
        {
            get
            {
                return m_eStopBitSP;
            }
            set
            {
                m_eStopBitSP = value;
            }
        }
        public eStopBit StopBitMP
        {
            get
            {
                return m_eStopBitMP;
            }
            set
            {
                m_eStopBitMP = value;
            }
        }

        public eBitRate BitRateMP
        {
            get
            {
                return m_eBitRateMP;
            }
            set
            {
                m_eBitRateMP = value;
            }
        }
        public eBitRate BitRateSP
        {
            get
            {
                return m_eBitRateSP;
            }
            set
            {
                m_eBitRateSP = value;
            }
        }
        public eBaudRate BaudRateMP
        {
            get
            {
                return m_eBaudRateMP;
            }
            set
            {
                m_eBaudRateMP = value;
            }
        }
        public eBaudRate BaudRateSP
        {
            get
            {
                return m_eBaudRateSP;
            }
            set
            {
                m_eBaudRateSP = value;
            }
        }

        /// <summary>
        /// The OI-LINK baud rate defaults to 115200, set by both its initializer and the
        /// constructor.
        /// </summary>
        public eBaudRate OILinkBaudRate
        {
            get
            {
                return m_eOILinkBaudRate;
            }
            set
            {
                m_eOILinkBaudRate = value;
            }
        }

        /// <summary>
        /// CommunicationInterface.ValidateDeviceAddress reports two out flags.
        /// ValidateDeviceAddress uses those flags to decide whether the user and extended host
        /// communication settings are validated.
        /// </summary>
        public CommunicationInterface CommunicationInterface
        {
            get
            {
                return m_objCommunicationInterfaceCDC;
            }
            set
            {
                m_objCommunicationInterfaceCDC = value;
            }
        }

        /// <summary>
        /// Validated only when the communication interface reports its ExNet1 flag.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Struct")]
        public ExtendHostCommunicationCDC ExtendHostCommunicationCDC
        {
            get
            {
                return m_objExtendHostCommunicationCDC;
            }
            set
            {
                m_objExtendHostCommunicationCDC = value;
            }
        }

        public eActor eActor
        {
            get
            {
                return m_eActor;
            }
            set
            {
                m_eActor = value;
            }
        }

        public short TransmissionWait
        {
            get
            {
                return m_sTransmitWait;
            }
            set
            {
                m_sTransmitWait = value;
            }
        }

        /// <summary>
        /// Returns m_sTimeOut, which defaults to 20.
        /// </summary>
        public short TimeOut
        {
            get
            {
                return m_sTimeOut;
            }
            set
            {
                m_sTimeOut = value;
            }
        }

        public short RetryCount
        {
            get
            {
                return m_sRetryCount;
            }
            set
            {
                m_sRetryCount = value;
            }
        }

        public short Parameter1
        {
            get
            {
                return m_sParameter1;
            }
            set
            {
                m_sParameter1 = value;
            }
        }

        public short Parameter2
        {
            get
            {
                return m_sParameter2;
            }
            set
            {
                m_sParameter2 = value;
            }
        }

        public short Parameter3
        {
            get
            {
                return m_sParameter3;
            }
            set
            {
                m_sParameter3 = value;
            }
        }

        public eCheckState EnablePassThroughCheck
        {
            get
            {
                return m_eEnablePassThroughCheck;
            }
            set
            {
                m_eEnablePassThroughCheck = value;
            }
        }

        public short Model
        {
            get
            {
                return m_sModel;
            }
            set
            {
                m_sModel = value;
            }
        }

        public byte Protocol1
        {
            get
            {
                return m_byProtocol1;
            }
            set
            {
                m_byProtocol1 = value;
            }
        }

        public byte Protocol2
        {
            get
            {
                return m_byProtocol2;
            }
            set
            {
                m_byProtocol2 = value;
            }
        }

        public byte Manufacture
        {
            get
            {
                return m_byManufacture;
            }
            set
            {
                m_byManufacture = value;
            }
        }
        // NV4-3392-S
        public eCheckState UseSystemArea3_4
        {
            // Reads and writes m_eUseDeviceCache3_4. The property name and the field name refer to
            // the same stored value.
            get
            {
                return m_eUseDeviceCache3_4;
            }
            set
            {
                m_eUseDeviceCache3_4 = value;
            }
        }
        /// <summary>
        /// Free-text protocol name, separate from the Protocol1 and Protocol2 bytes. It starts as
        /// an empty string.
        /// </summary>
        public string Protocol
        {
            get
            {
                return m_strProtocol;
            }
            set
            {
                m_strProtocol = value;
            }
        }

        public eOIType eOIType
        {
            get
            {
                return m_eOIType;
            }
            set
            {
                m_eOIType = value;
            }
        }

        public eCheckState WriteValueFixPeriod
        {
            get
            {
                return m_eWriteValueFixPeriod;
            }
            set
            {
                m_eWriteValueFixPeriod = value;
            }
        }

        public short DefaultScreen
        {
            get
            {
                return m_sDefaultScreen;
            }
            set
            {
                m_sDefaultScreen = value;
            }
        }

        public short AutoBackLightOffTime
        {
            get
            {
                return m_sAutoBackLightOffTime;
            }
            set
            {
                m_sAutoBackLightOffTime = value;
            }
        }

        /// <summary>
        /// Backed by m_eEnableMaintenance, which only its field initializer sets to checked. The
        /// default constructor body does not touch it.
        /// </summary>
        public eCheckState EnableMaintenance
        {
            get
            {
                return m_eEnableMaintenance;
            }
            set
            {
                m_eEnableMaintenance = value;
            }
        }

        /// <summary>
        /// Maps to m_eUse32DotFont, which the default constructor sets to checked.
        /// </summary>
        public eCheckState UseLargeFont
        {
            get
            {
                return m_eUse32DotFont;
            }
            set
            {
                m_eUse32DotFont = value;
            }
        }

        public eCheckState EnableTwoPtPush
        {
            get
            {
                return m_eEnable2PointPush;
            }
            set
            {
                m_eEnable2PointPush = value;
            }
        }

        public eCheckState BatteryWarning
        {
            get
            {
                return m_eBatteryWarningMsg;
            }
            set
            {
                m_eBatteryWarningMsg = value;
            }
        }

        public eCheckState StartZeroEntryMode
        {
            get
            {
                return m_eStartZeroEntryMode;
            }
            set
            {
                m_eStartZeroEntryMode = value;
            }
        }

        public eSystemLanguageAndDateFormat SystemLanguageAndDateFormat
        {
            get
            {
                return m_eSystemLanguageAndDateFormat;
            }
            set
            {
                m_eSystemLanguageAndDateFormat = value;
            }
        }

        public eStorageMethodOfStringData StorageMethodOfStringData
        {
            get
            {
                return m_eStorageMethodOfStringData;
            }
            set
            {
                m_eStorageMethodOfStringData = value;
            }
        }

        public eStorageMethodOfNumericData StorageMethodOfNumericData
        {
            get
            {
                return m_eStorageMethodOfNumericData;
            }
            set
            {
                m_eStorageMethodOfNumericData = value;
            }
        }

        public eCheckState EnableGloveMode
        {
            get
            {
                return eEnableGloveMode;
            }
            set
            {
                eEnableGloveMode = value;
            }
        }

        public short ProjectDataFileSize
        {
            get
            {
                return m_sProjectDataFileSize;
            }
            set
            {
                m_sProjectDataFileSize = value;
            }
        }
        public string OpenProjectVer
        {
            get
            {
                return m_strOpenProjectVer;
            }
            set
            {
                m_strOpenProjectVer = value;
            }
        }
        public short StartTime
        {
            get
            {
                return m_sStartTime;
            }
            set
            {
                m_sStartTime = value;
            }
        }

        public eScreenNoForm ScreenNoForm
        {
            get
            {
                return m_eScreenNoForm;
            }
            set
            {
                m_eScreenNoForm = value;
            }
        }
        public eCheckState TouchSoundControlByDevice
        {
            get
            {
                return m_eTouchSoundControlByDevice;
            }
            set
            {
                m_eTouchSoundControlByDevice = value;
            }
        }

        public eCheckState LightOnWithScreenChanging
        {
            get
            {
                return m_eLightOnWithScreenChanging;
            }
            set
            {
                m_eLightOnWithScreenChanging = value;
            }
        }

        public eBlinkingCycle BlinkingCycle
        {
            get
            {
                return m_eBlinkingCycle;
            }
            set
            {
                m_eBlinkingCycle = value;
            }
        }

        public eCheckState AvoidWrongOperationWithTouchPannel
        {
            get
            {
                return m_eAvoidWrongOperationWithTouchPannel;
            }
            set
            {
                m_eAvoidWrongOperationWithTouchPannel = value;
            }
        }

        public byte OSCountryCode
        {
            get
            {
                return m_byOSCountryCode;
            }
            set
            {
                m_byOSCountryCode = value;
            }
        }

        public short HalveBackLightTime
        {
            get
            {
                return m_sHalveBackLightTime;
            }
            set
            {
                m_sHalveBackLightTime = value;
            }
        }

        public eCheckState WatchDog
        {
            get
            {
                return m_eWatchDog;
            }
            set
            {
                m_eWatchDog = value;
            }
        }
        /// <summary>
        /// WatchTime is a uint. The companion WatchDevice property below is the validated device
        /// string.
        /// </summary>
        public uint WatchTime
        {
            get
            {
                return m_iWatchTime;
            }
            set
            {
                m_iWatchTime = value;
            }
        }

        /// <summary>
        /// The five string properties tagged "Support Device" are the same five fields
        /// ValidateDeviceAddress passes directly to the helper: watch device, CF erase trigger,
        /// touch-sound control, disable device and system area.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string WatchDevice
        {
            get
            {
                return m_ulWatchDevice;
            }
            set
            {
                m_ulWatchDevice = value;
            }
        }

        public bool IsCFOrInternalMemoryPicData
        {
            get
            {
                return m_bIsCFOrInternalMemoryPicData;
            }
            set
            {
                m_bIsCFOrInternalMemoryPicData = value;
            }
        }

        public eCheckState TouchSound
        {
            get
            {
                return m_eTouchSound;
            }
            set
            {
                m_eTouchSound = value;
            }
        }

        /// <summary>
        /// Starts as BeepSound in the default constructor.
        /// </summary>
        public SoundType SoundType
        {
            get
            {
                return soundType;
            }
            set
            {
                soundType = value;
            }
        }

        public eCheckState UseSystemArea
        {
            get
            {
                return m_eUseSystemArea;
            }
            set
            {
                m_eUseSystemArea = value;
            }
        }

        /// <summary>
        /// Defaults to checked through both the field initializer and the constructor.
        /// </summary>
        public eCheckState EnableSystemMenu
        {
            get
            {
                return m_eEnableSystemMenu;
            }
            set
            {
                m_eEnableSystemMenu = value;
            }
        }

        public eCurrentMode CurrentMode
        {
            get
            {
                return m_eCurrentMode;
            }
            set
            {
                m_eCurrentMode = value;
            }
        }

        /// <summary>
        /// Reads m_nEndian, not m_sEndian.
        /// </summary>
        public short Endian
        {
            get
            {
                return m_nEndian;
            }
            set
            {
                m_nEndian = value;
            }
        }

        public eCheckState DisableDevice
        {
            get
            {
                return m_eDisableDevice;
            }
            set
            {
                m_eDisableDevice = value;
            }
        }

        public eCheckState UseEraseFunction
        {
            get
            {
                return m_eUseEraseFunction;
            }
            set
            {
                m_eUseEraseFunction = value;
            }
        }

        public short PopupScreenNo
        {
            get
            {
                return m_sPopupScreenNo;
            }
            set
            {
                m_sPopupScreenNo = value;
            }
        }

        public short CordinateX
        {
            get
            {
                return m_sCordinateX;
            }
            set
            {
                m_sCordinateX = value;
            }
        }

        public short CordinateY
        {
            get
            {
                return m_sCordinateY;
            }
            set
            {
                m_sCordinateY = value;
            }
        }

        public uint Modified
        {
            get
            {
                return m_uiModified;
            }
            set
            {
                m_uiModified = value;
            }
        }

        public uint Created
        {
            get
            {
                return m_uiCreated;
            }
            set
            {
                m_uiCreated = value;
            }
        }

        public uint Accessed
        {
            get
            {
                return m_uiAccessed;
            }
            set
            {
                m_uiAccessed = value;
            }
        }

        public uint BitMapDataSize
        {
            get
            {
                return m_uiBitmapDataSize;
            }
            set
            {
                m_uiBitmapDataSize = value;
            }
        }

        /// <summary>
        /// Single project script object. It is kept alongside the MultipleProjectScriptCDC list,
        /// and each is cloned separately.
        /// </summary>
        public ProjectScriptCDC ProjectScriptCDC
        {
            get
            {
                return m_objProjectScriptCDC;
            }
            set
            {
                m_objProjectScriptCDC = value;
            }

        }
        /// <summary>
        /// The default constructor replaces this with a new ExtensionCDC and clears its
        /// ArrExtensionBaseClassArray, so a new project starts with no extension entries.
        /// </summary>
        public ExtensionCDC ExtensionCDC
        {
            get
            {
                return m_objExtensionCDC;
            }
            set
            {
                m_objExtensionCDC = value;
            }
        }

        public uint UserDataSize
        {
            get
            {
                return m_uiUserDataSize;
            }
            set
            {
                m_uiUserDataSize = value;
            }
        }

        public eCheckState EraseAllCaptureFile
        {
            get
            {
                return m_eEraseAllCaptureFile;
            }
            set
            {
                m_eEraseAllCaptureFile = value;
            }
        }

        public eCheckState EraseAllLoggingFiles
        {
            get
            {
                return m_eEraseAllLoggingFiles;
            }
            set
            {
                m_eEraseAllLoggingFiles = value;
            }
        }

        public eCheckState EraseAllAlarmLogFiles
        {
            get
            {
                return m_eEraseAllAlarmLogFiles;
            }
            set
            {
                m_eEraseAllAlarmLogFiles = value;
            }
        }

        public eCheckState AutoRun
        {
            get
            {
                return m_eAutoRun;
            }
            set
            {
                m_eAutoRun = value;
            }
        }

        public eCheckState ShowPopUp
        {
            get
            {
                return m_eShowPopUp;
            }
            set
            {
                m_eShowPopUp = value;
            }
        }

        public int ExpansionModuleNo
        {
            get
            {
                return m_nExpansionModuleNo;
            }
            set
            {
                m_nExpansionModuleNo = value;
            }
        }

        /// <summary>
        /// Plain bool flag, independent of EnableScriptErrorCheck.
        /// </summary>
        public bool UseScriptError
        {
            get
            {
                return m_eUseScriptError;
            }
            set
            {
                m_eUseScriptError = value;
            }
        }

        public byte OptionSettings
        {
            get
            {
                return optionSettings;
            }
            set
            {
                optionSettings = value;
            }
        }
        public int ScriptID
        {
            get
            {
                return m_nScriptID;
            }
            set
            {
                m_nScriptID = value;
            }
        }

        public int ExecutionPeriod
        {
            get
            {
                return m_nExecutionPeriod;
            }
            set
            {
                m_nExecutionPeriod = value;
            }
        }
        public eCountryCode CountryCode
        {
            get
            {
                return m_eCountryCode;
            }
            set
            {
                m_eCountryCode = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return m_strProjectName;
            }
            set
            {
                m_strProjectName = value;
            }
        }

        public string Comments
        {
            get
            {
                return m_strComments;
            }
            set
            {
                m_strComments = value;
            }
        }

        public string User
        {
            get
            {
                return m_strUser;
            }
            set
            {
                m_strUser = value;
            }
        }

        public short SoundID
        {
            get
            {
                return m_sSoundID;
            }
            set
            {
                m_sSoundID = value;
            }
        }

        public eCheckState EraseAllOperationLogFiles
        {
            get
            {
                return m_eEraseAllOperationLogFiles;
            }
            set
            {
                m_eEraseAllOperationLogFiles = value;
            }
        }

        /// <summary>
        /// Exposes the ushort stored in m_eWriteValueFixPeriodTime. It is paired with the
        /// WriteValueFixPeriod check state and the FixedPeriodDevice string.
        /// </summary>
        public ushort WriteValueFixPeriodTime
        {
            get
            {
                return m_eWriteValueFixPeriodTime;
            }
            set
            {
                m_eWriteValueFixPeriodTime = value;
            }
        }

        public eCheckState StartPartWithSynchromous
        {
            get
            {
                return m_eStartPartWithSynchromous;
            }
            set
            {
                m_eStartPartWithSynchromous = value;
            }
        }

        public eCheckState AutoBackLightOff
        {
            get
            {
                return m_eAutoBackLightOff;
            }
            set
            {
                m_eAutoBackLightOff = value;
            }
        }

        /// <summary>
        /// Returns the numeric form of the touch-sound control device as a ulong. The validated
        /// string form is TouchSoundControlDeviceName.
        /// </summary>
        public ulong TouchSoundControlByDeviceName
        {
            get
            {
                return m_ulTouchSoundControlByDevice;
            }
            set
            {
                m_ulTouchSoundControlByDevice = value;
            }
        }

        public eCheckState TouchSoundForMechSwitchofHG2S
        {
            get
            {
                return m_eTouchSoundForMechSwitchofHG2S;
            }
            set
            {
                m_eTouchSoundForMechSwitchofHG2S = value;
            }
        }

        public eCheckState ClearKpdBitInSysAreaAutomatically
        {
            get
            {
                return m_eClearKpdBitInSysAreaAutomatically;
            }
            set
            {
                m_eClearKpdBitInSysAreaAutomatically = value;
            }
        }

        public eCheckState UseDeviceCache
        {
            get
            {
                return m_eUseDeviceCache;
            }
            set
            {
                m_eUseDeviceCache = value;
            }
        }

        /// <summary>
        /// The setter writes both the instance field and the shared static. Setting it on any
        /// instance changes StaticInstallationForScreenData for every other instance too.
        /// </summary>
        public eInstallationType InstallationType
        {
            get
            {
                return m_eInstallationType;
            }
            set
            {
                m_eInstallationType = value;
                // Mirrors the value into the static so that code without an instance can still
                // read the most recently set installation type.
                StaticInstallationForScreenData = value;
            }
        }

        /// <summary>
        /// Static accessor for the shared installation type. It is changed only by the
        /// InstallationType setter or by direct assignment here; neither constructor updates it.
        /// </summary>
        public static eInstallationType StaticInstallationForScreenData
        {
            get
            {
                return staticInstallationForScreenData;
            }
            set
            {
                staticInstallationForScreenData = value;
            }
        }

        public eCheckState EnableScriptErrorCheck
        {
            get
            {
                return m_eEnableScriptErrorCheck;
            }
            set
            {
                m_eEnableScriptErrorCheck = value;
            }
        }

        /// <summary>
        /// NV4-33 Method to pass value to firmware wether to use Area 3/4 word as recipe file storage area
        /// or as KEEP works
        /// </summary>
        public eCheckState SetArea3
        {
            get
            {
                return m_eSetArea3;
            }
            set
            {
                m_eSetArea3 = value;
            }
        }

        public eCoordinateConverisonType CoordinateConversionType
        {
            get
            {
                return m_eCoordinateConversionType;
            }
            set
            {
                m_eCoordinateConversionType = value;
            }
        }

        public eOIType SourceOIType
        {
            get
            {
                return m_eSourceOIType;
            }
            set
            {
                m_eSourceOIType = value;
            }
        }

        /// <summary>
        /// List of project scripts. The copy constructor clones each element into a new list, and a
        /// null source list leaves the copy with an empty one.
        /// </summary>
        public List<ProjectScriptCDC> MultipleProjectScriptCDC
        {
            get
            {
                return multipleProjectScriptCDC;
            }
            set
            {
                multipleProjectScriptCDC = value;
            }

        }
        // NV4-430 Make optional to use CF card
        public ePaperForm EPaperForm
        {
            get
            {
                return m_ePaperForm;
            }
            set
            {
                m_ePaperForm = value;
            }
        }

        // NV4-579 Reverse Color
        public eCheckState EReverseColor
        {
            get
            {
                return m_eReverseColor;
            }
            set
            {
                m_eReverseColor = value;
            }
        }

        // NV4-430 Make optional to use CF card
        public string CFAccessFolder
        {
            get
            {
                return m_strCFAccessFolder;
            }
            set
            {
                m_strCFAccessFolder = value;
            }
        }
        /// <summary>
        /// String form of the CF erase trigger device. ValidateDeviceAddress checks it with the
        /// BIT_R_RW filter.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string EraseTriggerDeviceCFCard
        {
            get
            {
                return eraseTriggerDeviceCFCard;
            }
            set
            {
                eraseTriggerDeviceCFCard = value;
            }
        }

        /// <summary>
        /// Reads and writes m_strProjectPath, the path the project was read from. It does not touch
        /// m_strOriginalProjectPath.
        /// </summary>
        public string OriginalProjectPath
        {
            get
            {
                return m_strProjectPath;
            }
            set
            {
                m_strProjectPath = value;
            }
        }

        public eCheckState ContinueCommunicationCheck
        {
            get
            {
                return m_eContinueCommunicationCheck;
            }
            set
            {
                m_eContinueCommunicationCheck = value;
            }
        }

        public eCheckState ShowCommunicationErrorCheck
        {
            get
            {
                return m_eShowCommunicationErrorCheck;
            }
            set
            {
                m_eShowCommunicationErrorCheck = value;
            }
        }

        public eCheckState RetryAutomaticallyCheck
        {
            get
            {
                return m_eRetryAutomaticallyCheck;
            }
            set
            {
                m_eRetryAutomaticallyCheck = value;
            }
        }

        public eCheckState MonitorEachStationCheck
        {
            get
            {
                return m_eMonitorEachStationCheck;
            }
            set
            {
                m_eMonitorEachStationCheck = value;
            }
        }
	
        /// <summary>
        /// Project-level monitor and top device strings. They are distinct from the per-driver
        /// MonitorAllDevice and TopDevice read by GetCrossReferenceInformation(string), and they
        /// are not validated here.
        /// </summary>
        public string MonitorAllDevice
        {
            get
            {
                return monitorAllDevice;
            }
            set
            {
                monitorAllDevice = value;
            }
        }

        public string TopDevice
        {
            get
            {
                return topDevice;
            }
            set
            {
                topDevice = value;
            }
        }

        public eCheckState EnableRunOnCommErrorCheck
        {
            get
            {
                return m_eEnableRunOnCommErrorCheck;
            }
            set
            {
                m_eEnableRunOnCommErrorCheck = value;
            }
        }

        /*-*****************************************************************************
        Description     :   DFix_153 - Temporarily change to GP2000's model address format.
        *******************************************************************************-*/
        public eDeviceAddressFormat DeviceAddressFormat
        {
            // The address format starts as E_INVALID_ADDRESS_FORM and is copied unchanged.
            get
            {
                return m_eDeviceAddressFormat;
            }
            set
            {
                m_eDeviceAddressFormat = value;
            }
        }

        public EthernetInterfaceCDC EthernetInterfaceCDC
        {
            get
            {
                return m_objEthernetInterfaceCDC;
            }
            set
            {
                m_objEthernetInterfaceCDC = value;
            }
        }

        public eOILinkType OILinkType
        {
            get
            {
                return m_eOILinkType;
            }
            set
            {
                m_eOILinkType = value;
            }
        }

        // 2023-11-10 WLRN5-1146 ﾘﾓｰﾄI/FLINKのｲﾝﾀｰﾌｪｰｽをﾄﾞﾗｲﾊﾞで特定できるように
        public List<eOILinkType> OILinkInfoList
        {
            // Returns the list itself, not a copy, so callers that add to or clear it change this
            // object's OI-LINK setup directly.
            get
            {
                return oiLinkInfoList;
            }
            set
            {
                oiLinkInfoList = value;
            }
        }
        /// <summary>
        /// Maps to m_eScriptCalculate16BitData, which starts unchecked.
        /// </summary>
        public eCheckState Calculate16bit
        {
            get
            {
                return m_eScriptCalculate16BitData;
            }
            set
            {
                m_eScriptCalculate16BitData = value;
            }
        }

        public eCheckState HandleLogicalOperations
        {
            get
            {
                return handleLogicalOperations;
            }
            set
            {
                handleLogicalOperations = value;
            }
        }
        // 2023-09-19 [WLRN-276] Use the same communication for connected OI-LINKs
        public eCheckState UseTheSameOILinkCommunication
        {
            get
            {
                return useTheSameOILinkCommunication;
            }
            set
            {
                useTheSameOILinkCommunication = value;
            }
        }
        // 2023-09-19 [WLRN-276] Align the text area
        public eCheckState AlignTheTextArea
        {
            get
            {
                return alignTheTextArea;
            }
            set
            {
                alignTheTextArea = value;
            }
        }
        public eCheckState WriteNULLAsEndWhenDigitsMax
        {
            get
            {
                return writeNULLAsEndWhenDigitsMax;
            }
            set
            {
                writeNULLAsEndWhenDigitsMax = value;
            }
        }
        public eCheckState ShowProcessingError
        {
            get
            {
                return showProcessingError;
            }
            set
            {
                showProcessingError = value;
            }
        }
        public eCheckState UseWindows1252ForANSI
        {
            get
            {
                return useWindows1252ForANSI;
            }
            set
            {
                useWindows1252ForANSI = value;
            }
        }
        public eCheckState UseWindows1258ForVietnamese
        {
            get
            {
                return useWindows1258ForVietnamese;
            }
            set
            {
                useWindows1258ForVietnamese = value;
            }
        }
        public eCheckState TranFilesToSubfoDirAftCreSubfoDir
        {
            get
            {
                return tranFilesToSubfoDirAftCreSubfoDir;
            }
            set
            {
                tranFilesToSubfoDirAftCreSubfoDir = value;
            }
        }

        public eCheckState KeepWinFontLeft
        {
            get
            {
                return keepWinFontLeft;
            }
            set
            {
                keepWinFontLeft = value;
                // The setter also publishes the choice to GlobalFunctions.IsKeepWinfontLeft as a
                // bool: true only for E_CHECKED, false for any other state. Assigning the field
                // directly skips this step.
                WindLDR.Globals.Functions.GlobalFunctions.IsKeepWinfontLeft = value == eCheckState.E_CHECKED;
            }
        }

        public eCheckState InsertBlankForCSV
        {
            get
            {
                return insertBlankForCSV;
            }
            set
            {
                insertBlankForCSV = value;
            }
        }

        public eCheckState ExpandDisplayAreaForPartsOnTop
        {
            get
            {
                return expandDisplayAreaForPartsOnTop;
            }
            set
            {
                expandDisplayAreaForPartsOnTop = value;
            }
        }
        public eCheckState HandleLogicalOperationsAtLastSave
        {
            get
            {
                return handleLogicalOperationsAtLastSave;
            }
            set
            {
                handleLogicalOperationsAtLastSave = value;
            }
        }

        /// <summary>
        /// The property name differs from its field: it reads m_eWordWriteData.
        /// </summary>
        public eCheckState CompatibleWithHG1B
        {
            get
            {
                return m_eWordWriteData;
            }
            set
            {
                m_eWordWriteData = value;
            }
        }

        /// <summary>
        /// Maps to m_eNumericalFloatingIntegerData.
        /// </summary>
        public eCheckState DivideFloatingData
        {
            get
            {
                return m_eNumericalFloatingIntegerData;
            }
            set
            {
                m_eNumericalFloatingIntegerData = value;
            }
        }

        public eCheckState IgnoreLFCode
        {
            get
            {
                return m_eMessageDspIgnoreLFCode;
            }
            set
            {
                m_eMessageDspIgnoreLFCode = value;
            }
        }

        public eCheckState AlwaysUpdate
        {
            get
            {
                return m_eMessageDspAlwaysUpdate;
            }
            set
            {
                m_eMessageDspAlwaysUpdate = value;
            }
        }

        /// <summary>
        /// Maps to m_eTimerStatus, which starts unchecked.
        /// </summary>
        public eCheckState KeepTimerStatus
        {
            get
            {
                return m_eTimerStatus;
            }
            set
            {
                m_eTimerStatus = value;
            }
        }

        public eCheckState ConvertNullCode
        {
            get
            {
                return m_eMessageDspConvertNULLCode;
            }
            set
            {
                m_eMessageDspConvertNULLCode = value;
            }
        }

        public uint FontInformation
        {
            get
            {
                return fontInformation;
            }
            set
            {
                fontInformation = value;
            }
        }

        // NV4-414
        // Item 1
        public List<CommunicationDriverCDC> LstCommunicationDriver
        {
            // Returns the driver list itself. GetMultDriverList,
            // GetCrossReferenceInformation(string), ValidateDeviceAddress and
            // GetMapOfExternalDeviceNameAndProtocol all iterate or index this same list.
            get
            {
                return lstCommunicationDriverCDC;
            }
            set
            {
                lstCommunicationDriverCDC = value;
            }
        }

        /// <summary>
        /// Not tagged with the device attribute and not passed through ValidateDeviceAddress,
        /// unlike the three tagged device strings below.
        /// </summary>
        public string FixedPeriodDevice
        {
            get
            {
                return fixedPeriodDevice;
            }
            set
            {
                fixedPeriodDevice = value;
            }
        }

        /// <summary>
        /// Backed by a public field so ValidateDeviceAddress can pass it by ref; it is checked with
        /// the WORD_R_RW filter.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string TouchSoundControlDeviceName
        {
            get
            {
                return touchSoundControlDeviceName;
            }
            set
            {
                touchSoundControlDeviceName = value;
            }
        }

        /// <summary>
        /// Checked with the BIT_R_RW filter in ValidateDeviceAddress.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DisableDeviceName
        {
            get
            {
                return disableDeviceName;
            }
            set
            {
                disableDeviceName = value;
            }
        }

        /// <summary>
        /// Checked with the WORD_RW filter in ValidateDeviceAddress.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string SystemAreaDevice
        {
            get
            {
                return systemAreaDevice;
            }
            set
            {
                systemAreaDevice = value;
            }
        }

        // WLRN-1210
        public string TempFolderPath
        {
            get
            {
                return tempFolderPath;
            }
            set
            {
                tempFolderPath = value;
            }
        }

        // NV4-3214
        public bool IsUseBACnet
        {
            get
            {
                return isUseBACnet;
            }
            set
            {
                isUseBACnet = value;
            }
        }

        // NV4-3214
        public uint WindLDRCodFileSize
        {
            get
            {
                return windLDRCodFileSize;
            }
            set
            {
                windLDRCodFileSize = value;
            }
        }
        /// <summary>
        /// Created new in the default constructor and cloned by the copy constructor, so the source
        /// must have a non-null clock object.
        /// </summary>
        public InternalClockCDC InternalClockData
        {
            get
            {
                return internalClockData;
            }
            set
            {
                internalClockData = value;
            }
        }
        // NV4-3819
        public bool EnableMQTT { get => enableMQTT; set => enableMQTT = value; }

        /// <summary>
        /// NV4-3819
        /// </summary>
        public GartaVan.MQTT.Interface.IMQTTTable MQTTTableLocal { get => mqttTableLocal; set => mqttTableLocal = value; }

        /// <summary>
        /// EtherNetIP
        /// </summary>
        public GartaVan.EIP.DataClasses.EtherNetIPDataTable EIPDataTable { get => etherNetIPDataTable; set => etherNetIPDataTable = value; }
 
        /// <summary>
        /// NV4-3775  
        /// </summary>
        public GartaVan.BACNet.DataClasses.BACnetIPDataTable BACNetDataTable { get => bacNetDataTable; set => bacNetDataTable = value; }

        /// <summary>
        /// NV4-3775
        /// </summary>
        public bool IsUseEIP{ get => isUseEIP; set => isUseEIP = value; }

        /// <summary>
        /// The only default for this check state. No constructor body assigns it, so a new project
        /// starts with maintenance enabled.
        /// </summary>
        private eCheckState m_eEnableMaintenance = eCheckState.E_CHECKED; // Enable maintenance / initialization function
        /// <summary>
        /// These device names are public fields rather than auto-properties because
        /// ValidateDeviceAddress passes them with ref, which C# does not allow for properties. Each
        /// starts as an empty string.
        /// </summary>
        public string touchSoundControlDeviceName = string.Empty;
        public string disableDeviceName = string.Empty;
        public string systemAreaDevice = string.Empty;
        public string fixedPeriodDevice = string.Empty;

        //Communication interface MP
        private eBaudRate m_eBaudRateMP = eBaudRate.E_9600;
        /// <summary>
        /// The MP interface starts at 9600 baud, 8 data bits, 1 stop bit, no parity and ER flow
        /// control. The constructor sets the same values again.
        /// </summary>
        private eBitRate m_eBitRateMP = eBitRate.E_8_BIT; // Data length 
        private eStopBit m_eStopBitMP = eStopBit.E_1_BIT; // Stop bit 
        private eFlowControl m_eFlowControlMP = eFlowControl.E_ER; // Flow control (Invalid for PC-PLC for the time being.)

        private short m_sTimeOut = 20; // Response waiting time 
        /// <summary>
        /// Field initializer for DefaultIPAddress. Neither constructor body sets it, but the copy
        /// constructor copies it.
        /// </summary>
        private string m_ipaddress = "0.0.0.0 ";

        private eBaudRate m_eOILinkBaudRate = eBaudRate.E_115200;

        //Extend host
        private eCheckState m_eParameter4 = eCheckState.E_CHECKED; //CS OR SUM parameter 4 Added

        private eCheckState m_eEnableSystemMenu = eCheckState.E_CHECKED; // Enable system menu

        private short m_sMaxLKAddress = 1024; // Maximum number of LK link devices 
        private short m_sMaxLKRAddress = 1024; // Maximum number of LKR link devices 

        private short m_sOperationLog = 1024;
        private short m_sLoggingSettingPerDevice = 1024;

        /// <summary>
        /// Backs OriginalProjectPath and is copied by the copy constructor together with the
        /// version-up path below.
        /// </summary>
        private string m_strProjectPath = ""; //path and project file from where the project file is read.
        private string m_strVersionUpProjectPath = ""; //path and project file where the project file is generated after version up
        private string m_strProjectName = ""; //project name
        private string m_strComments = ""; //comment
        private string m_strUser = ""; //user
        private string m_strNVBackupSavePath = ""; //NV-Document backup file path.
        private string m_strContents = ""; //contents
        private string m_strProtocol = ""; //protocol

        /// <summary>
        /// The extension and slave setting objects are created by initializers so that the copy
        /// constructor's Clone calls on a default-built source have objects to clone. The extension
        /// object is replaced again in the constructor body.
        /// </summary>
        private ExtensionCDC m_objExtensionCDC = new ExtensionCDC(); //extension function object
        private TargetSlaveSettingCDC m_objTargetSlaveSettingCDC = new TargetSlaveSettingCDC(); //slave setting object
        //IP address
        private IPAddressCDC m_objIPAddressCDC = new IPAddressCDC(); //IP address object

        // Project scripts
        private ProjectScriptCDC m_objProjectScriptCDC = new ProjectScriptCDC();
        /// <summary>
        /// Starts empty. The copy constructor rebuilds it from clones of the source's scripts.
        /// </summary>
        private List<ProjectScriptCDC> multipleProjectScriptCDC = new List<ProjectScriptCDC>();

        // Communication Interface setting
        private CommunicationInterface m_objCommunicationInterfaceCDC = new CommunicationInterface();

        // Extend host communication  NV4-1211
        private ExtendHostCommunicationCDC m_objExtendHostCommunicationCDC = new ExtendHostCommunicationCDC();

        // User Communication
        private UserCommunicationCDC m_objUserCommunicationCDC = new UserCommunicationCDC();

        // FTP Server
        private FTPServerCDC ftpServerCDC = new FTPServerCDC();

        // Email Server Function
        private EmailServerFunctionCDC emailServerFunctionCDC = new EmailServerFunctionCDC();

        //selection of ActorCDC
        private eActor m_eZipFileActor = WindOINV3.CDC.eActor.E_ACTOR_NORMAL; //For Zip file download. To manage various situation.

        /// <summary>
        /// List of CF card file names. The default constructor recreates it with capacity 16, and
        /// the copy constructor refills it from the source.
        /// </summary>
        private List<string> m_arrCFFileNames = new List<string>(); //CF card file names; invalid for GP2000.It is not saved.
        /// <summary>
        /// HostIF IP address object. The default constructor adds thirty-two IPAddressBrowser
        /// entries to it, and the copy constructor replaces it with the source's clone.
        /// </summary>
        private IPAddressCDC m_objHostIFNetworkIPAddressCDC = new IPAddressCDC();

        /// <summary>
        /// The network parameter and default IP lists start empty and are rebuilt element by
        /// element when copying.
        /// </summary>
        private List<NetworkParameterInfo> m_arrNetworkParameters = new List<NetworkParameterInfo>();
        private List<IPAddressDefaultData> m_arrIPAddressDefaultData = new List<IPAddressDefaultData>();
        private EthernetInterfaceCDC m_objEthernetInterfaceCDC = new EthernetInterfaceCDC();

        //DFix_153 Start
        // Enumeration declaration to store the platform's address format
        private eDeviceAddressFormat m_eDeviceAddressFormat = eDeviceAddressFormat.E_INVALID_ADDRESS_FORM; // Platform Device Address Format
        //DFix_153 End

        //DFX_179 -S- Templates
        private string m_strTabsToBeShownOnProjectSettingsWhenTemplateIsOpened = "";
        /// <summary>
        /// Read and write device info objects, created here and cloned by the copy constructor.
        /// </summary>
        private DeviceInfoCDC m_objWriteDeviceInfoCDC = new DeviceInfoCDC();
        private DeviceInfoCDC m_objReadDeviceInfoCDC = new DeviceInfoCDC();
        private string m_strOriginalDeviceNameWrite = "";
        private string m_strReplacedDeviceNameWrite = "";
        /// <summary>
        /// The template destination OI type starts as E_INVALID_HG. The destination model and IO
        /// type strings start empty.
        /// </summary>
        private eOIType m_eDestinationOITypeForTemplate = WindOINV3.CDC.eOIType.E_INVALID_HG;
        private string m_strDestinationModelForTemplate = "";
        private string m_strDestinationIOTypeForTemplate = "";
        //DFX_179 -E- Templates
        private int m_nExecutionPeriod = 10;// script execution period. (default 10 ms)
        /// <summary>
        /// The script name and host type defaults are set here and set again with the same values
        /// in the default constructor.
        /// </summary>
        private string m_strScriptName = "Script1"; // script name
        private eHostType m_eHostType = WindLDR.Globals.eHostType.E_HG_HOST_HOSTTYPE;
        private string m_strL5KFilePath = ""; // IEEE variable L5K file path

        //DFix_179 -S- key conmpone NV4-785
        //NV4-1197
        private eCoordinateConverisonType m_eCoordinateConversionType = eCoordinateConverisonType.E_NO_CONVERSION;
        //DFix_179 -E- key conmpone

        // --- 2018-10-02 NV4-816 -s
        private eInstallationType m_eSourceInstallationType = eInstallationType.E_INVALID_INSTALLATION;
        // --- 2018-10-02 NV4-816 -e

        private string m_strOldProjectName = ""; // NV4-1092 : for "New Project" dialog

        /// <summary>
        /// Starts true through both the initializer and the constructor. It is read and written
        /// through SetDefaultFirstTime.
        /// </summary>
        private bool m_bIsSetDefaultFirstTime = true; // DDA 90 settings in configuration.xml

        private string m_strManufacturer = string.Empty; // temporary storing value for Manufacturer

        /// <summary>
        /// Starting values for MonitorAllDevice, TopDevice and TempFolderPath. Only tempFolderPath
        /// is reset again in the default constructor.
        /// </summary>
        private string monitorAllDevice = string.Empty;
        private string topDevice = string.Empty;
        private string tempFolderPath = string.Empty;
        // NV4-990
        public ProjectSettingCDC()
            : base()
        {
            // Runs after the field initializers, so where a field is set in both places the value
            // assigned here wins. Fields not assigned here, such as m_eEnableMaintenance and
            // m_PortNo, keep their initializer or type default.
            m_strManufacturer = "";
            // DDA 90 settings in configuration.xml
            m_bIsSetDefaultFirstTime = true;
            // A new project starts in basic mode with invalid OI and installation types. These
            // fields are assigned directly, so the static installation value is not changed.
            m_eCurrentMode = WindOINV3.CDC.eCurrentMode.E_BASIC_MODE;
            m_eOIType = WindOINV3.CDC.eOIType.E_INVALID_HG;
            m_eSourceOIType = WindOINV3.CDC.eOIType.E_INVALID_HG;
            m_eInstallationType = WindOINV3.CDC.eInstallationType.E_INVALID_INSTALLATION;

            //Common
            m_eActor = WindOINV3.CDC.eActor.E_EDIT_PROJECT_SETTING;
            // User data size starts at 0; the bitmap data size has no assignment here and also
            // starts at 0.
            m_uiUserDataSize = 0;

            //communication condition
            m_eOILinkState = WindOINV3.CDC.eOILinkState.E_NOT_USE;
            m_eEnablePassThroughCheck = eCheckState.E_UNCHECKED;
            m_eEnableRunOnCommErrorCheck = eCheckState.E_UNCHECKED;
            m_eContinueCommunicationCheck = eCheckState.E_UNCHECKED;
            // Communication errors are shown and retried automatically by default, while
            // pass-through, run-on-error, continue and per-station monitoring start unchecked.
            m_eShowCommunicationErrorCheck = eCheckState.E_CHECKED;
            m_eRetryAutomaticallyCheck = eCheckState.E_CHECKED;
            m_eMonitorEachStationCheck = eCheckState.E_UNCHECKED;

            m_sProjectDataFileSize = 0;

            m_sModel = 0;
            m_byProtocol1 = 0;
            m_byManufacture = 0;
            m_byProtocol2 = 0;

            //Main specification
            m_sAutoBackLightOffTime = 10;
            // Default main settings: backlight halve time 3, start time 0, default screen 1, and
            // both numeric device fields 0.
            m_sHalveBackLightTime = 3;
            m_sStartTime = 0;
            m_sDefaultScreen = 1;
            m_ulDisableDevice = 0;
            m_ulTouchSoundControlByDevice = 0;

            // Screen numbers default to E_BIN, and the large font flag starts checked.
            m_eScreenNoForm = eScreenNoForm.E_BIN;
            m_eUse32DotFont = eCheckState.E_CHECKED;

            // Touch sound is on with a beep, while the start logo picture and lighting on screen
            // change are off.
            m_eTouchSound = eCheckState.E_CHECKED;
            useStartLogoPicture = eCheckState.E_UNCHECKED;
            soundType = WindOINV3.CDC.SoundType.BeepSound;
            m_eLightOnWithScreenChanging = eCheckState.E_UNCHECKED;
            // Defaults to a one-second blink cycle and the E_USA language and date format.
            m_eBlinkingCycle = eBlinkingCycle.E_1_0_SEC;
            m_eSystemLanguageAndDateFormat = eSystemLanguageAndDateFormat.E_USA;
            m_eEnable2PointPush = eCheckState.E_CHECKED;
            m_eBatteryWarningMsg = eCheckState.E_CHECKED;
            m_eDisableDevice = eCheckState.E_UNCHECKED;
            m_eUseDeviceCache = eCheckState.E_UNCHECKED;
            m_eTouchSoundForMechSwitchofHG2S = eCheckState.E_UNCHECKED;
            m_eClearKpdBitInSysAreaAutomatically = eCheckState.E_CHECKED;
            m_eStartPartWithSynchromous = eCheckState.E_CHECKED;
            m_eStorageMethodOfStringData = eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE;
            m_eAvoidWrongOperationWithTouchPannel = eCheckState.E_UNCHECKED;
            m_eTouchSoundControlByDevice = eCheckState.E_UNCHECKED;
            // Script error checking starts checked; the related bool m_eUseScriptError starts
            // false further down.
            m_eEnableScriptErrorCheck = eCheckState.E_CHECKED;

            //CF
            m_strCFAccessFolder = "HGDATA01"; // NV4-430
            m_eUseEraseFunction = eCheckState.E_UNCHECKED;
            m_eEraseAllCaptureFile = eCheckState.E_UNCHECKED;
            m_eEraseAllAlarmLogFiles = eCheckState.E_UNCHECKED;
            m_eEraseAllLoggingFiles = eCheckState.E_UNCHECKED;
            m_eEraseAllOperationLogFiles = eCheckState.E_UNCHECKED;
            m_ulEraseTriggerDeviceCFCard = 0;
            // Set through the property, which writes eraseTriggerDeviceCFCard. The numeric form on
            // the line above is zeroed separately.
            EraseTriggerDeviceCFCard = string.Empty;
            // CF auto-run starts checked while the popup is off. The popup screen and its
            // coordinates default to screen 1 at (0, 0).
            m_eAutoRun = eCheckState.E_CHECKED;
            m_eShowPopUp = eCheckState.E_UNCHECKED;
            m_sPopupScreenNo = 1;
            m_sCordinateX = 0;
            m_sCordinateY = 0;

            // The printer code starts invalid, with colour printing, no reversed colour and A4
            // paper.
            m_ePrinterCode = WindOINV3.CDC.ePrinterCode.E_INVALID_PRINTER_CODE;
            m_ePrintColor = WindOINV3.CDC.ePrintColor.E_COLOR_PRINTING;
            // NV4-579
            m_eReverseColor = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_ePaperForm = WindOINV3.CDC.ePaperForm.E_A4;

            // Communication interface MP
            m_eBaudRateMP = WindOINV3.CDC.eBaudRate.E_9600;
            m_eBitRateMP = WindOINV3.CDC.eBitRate.E_8_BIT;
            m_eStopBitMP = WindOINV3.CDC.eStopBit.E_1_BIT;
            m_eParityBitMP = WindOINV3.CDC.eParityBit.E_NONE_PARITY;
            m_eFlowControlMP = WindOINV3.CDC.eFlowControl.E_ER;
            m_byOIUnitNo = 0;

            //Communication interface SP
            m_eBaudRateSP = WindOINV3.CDC.eBaudRate.E_115200;
            // The SP interface differs from the MP interface, which uses 8 bits at 9600 with ER
            // flow control. The SP side starts at 115200 with 7 bits and no flow control.
            m_eBitRateSP = WindOINV3.CDC.eBitRate.E_7_BIT;
            m_eStopBitSP = WindOINV3.CDC.eStopBit.E_1_BIT;
            m_eParityBitSP = WindOINV3.CDC.eParityBit.E_NONE_PARITY;
            m_eFlowControlSP = WindOINV3.CDC.eFlowControl.E_FLOW_CONTROL_NONE;

            // OI-LINK defaults to master on the RS232C port, with 5 retries, a timeout of 20 and
            // no transmit wait.
            m_eOILinkType = WindOINV3.CDC.eOILinkType.E_MASTER;
             m_sParameter3 = 0;
             m_sParameter1 = 0;
            m_sRetryCount = 5;
            m_sTimeOut = 20;
            m_sTransmitWait = 0;
            m_ePort = WindOINV3.CDC.ePort.E_RS232C;
            m_iWatchTime = 0;
            // The watch device starts as an empty string and the watchdog unchecked, so
            // ValidateDeviceAddress has nothing to check for it until one is set.
            m_ulWatchDevice = "";
            m_eWatchDog = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_bIsCFOrInternalMemoryPicData = false;

            //system Area
            m_eUseSystemArea = eCheckState.E_UNCHECKED;
            m_ulSystemAreaDevice = 0;
            m_eSetArea3 = eCheckState.E_UNCHECKED;//NV4-33

            m_eStartZeroEntryMode = eCheckState.E_UNCHECKED;
   

            m_eOILinkBaudRate = WindOINV3.CDC.eBaudRate.E_115200;
            // Parameter 4 starts checked, matching its field initializer.
            m_eParameter4 = WindOINV3.CDC.eCheckState.E_CHECKED; // CS OR SUM Parameter 4 added

            m_sParameter2 = 0;
            m_eEnableSystemMenu = eCheckState.E_CHECKED; //NV4-238 20180302
            m_sEndian = 0;
            m_sMaxLKAddress = 1024;
            m_sMaxLKRAddress = 1024;

            // The open-net baud range starts at E_78K, with zero occupation and zero data sizes.
            m_eBaudRateOpenNetRange = WindOINV3.CDC.eBaudRateOpenNetRange.E_78K;
             m_sOccupationNumber = 0;
            m_sSendingDataSize = 0;
            m_nEndian = 0;

            m_sReceivingDataSize = 0;

            m_eMode = WindOINV3.CDC.eMode.E_MODE1;

            m_eCheckBatteryBackupLoggingData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eCheckErraseLoggingData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_ulEraseLogingDataDeviceID = 0;


            // The country code starts as English, and the OS country code byte starts at 0.
            m_eCountryCode = WindOINV3.CDC.eCountryCode.E_ENGLISH;

            m_strProjectPath = "";
            m_strVersionUpProjectPath = "";
            m_strProjectName = "";
            m_byOSCountryCode = 0;
            m_strComments = "";
            m_strUser = "";
            m_uiModified = 0;
            m_uiCreated = 0;
            m_uiAccessed = 0;

            m_strContents = "";
            m_strProtocol = "";
            // No version-up is flagged for a new object.
            m_bVersionUpRequired = false;


            m_ulIPAddress = 0;
            m_ulSubNetMask = 0;
            m_ulDefaultGateway = 0;

            //Maintenance and Initialization NV4-249
            m_eForbidMaintenanceCommunication = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eForbidWebServerFunction = WindOINV3.CDC.eCheckState.E_UNCHECKED;

            m_objExtensionCDC = new ExtensionCDC();
            // Clearing right after construction leaves the new project with an empty extension
            // array, whatever ExtensionCDC's own constructor put there.
            m_objExtensionCDC.ArrExtensionBaseClassArray.Clear();

            //For Zip file download. To manage various situation.
            m_eZipFileActor = WindOINV3.CDC.eActor.E_ACTOR_NORMAL;

            m_eProtocolForOILinkInterface = eSelectableProtocol.E_PROTOCOL_INVALID;
            m_eIsPrinterProtocolSelected = eSelectableProtocol.E_PROTOCOL_INVALID;

            //DDA 65
            m_eUploadCFRecipeData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eUploadCFPictureData = WindOINV3.CDC.eCheckState.E_UNCHECKED;

            //CF card file names; it is not saved.
            m_arrCFFileNames = new List<string>();
            // Presizing to sixteen avoids early regrowth, but the list still grows past sixteen
            // names if more are added.
            m_arrCFFileNames.Capacity = 16;

            // The open-project actor starts as E_ACTOR_NONE, separate from m_eActor, which is set
            // to edit-project-setting above.
            m_eActorOpenProject = WindOINV3.CDC.eActor.E_ACTOR_NONE;
            m_bProjectRenamed = false;
            // Assigned through the property. GetMapOfExternalDeviceNameAndProtocol and
            // ValidateDeviceAddress read NetworkList and call ValidateDeviceAddress through it, so
            // it must stay non-null.
            objHostIFNetworkCDC = new HostIFNetworkCDC();
            // Adds thirty-two fresh IPAddressBrowser entries. The copy constructor does not repeat
            // this loop; it replaces the whole object with a clone of the source's.
            for (int icounter = 0; icounter < 32; icounter++)
            {
                IPAddressBrowser objIPAddressCDC = new IPAddressBrowser();
                // The null-conditional skips the Add if the field were null. Its initializer
                // normally makes it non-null, so all thirty-two entries are added.
                m_objHostIFNetworkIPAddressCDC?.IPAddressBrowserInfo.Add(objIPAddressCDC);
            }

            m_eDeviceAddressFormat = WindOINV3.CDC.eDeviceAddressFormat.E_INVALID_ADDRESS_FORM; // DFix_153

            // All of the I-LK display and script options start unchecked.
            m_eWordWriteData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eNumericalFloatingIntegerData = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eMessageDspIgnoreLFCode = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eMessageDspConvertNULLCode = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eMessageDspAlwaysUpdate = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eScriptFixDigitsOfDestStr = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            m_eScriptCalculate16BitData = WindOINV3.CDC.eCheckState.E_UNCHECKED;

            minSlaveNo = 0;
            // Default slave range is 0 to 255 inclusive.
            maxSlaveNo = 255;
            m_eTimerStatus = eCheckState.E_UNCHECKED;

            // The invalid-device flags all start false for a new project.
            m_bInvalidProjectDevices = false;
            m_bInvalidAlarmLogSettingDevices = false;
            m_bInvalidLoggingSettingDevices = false;
            m_bInvalidRecipeSettingDevices = false;
            m_bInvalidProjectScriptDevices = false;
            m_bInvalidUserAccountsDevices = false;
            m_bInvalidTexGroupSettingDevices = false;


            //DFX_179 -S- Templates
            m_bIsTemplateIsBeingOpened = false;
            m_strTabsToBeShownOnProjectSettingsWhenTemplateIsOpened = "";
            m_strOriginalDeviceNameWrite = "";
            m_strReplacedDeviceNameWrite = "";
            m_eDestinationOITypeForTemplate = eOIType.E_INVALID_HG;
            m_strDestinationModelForTemplate = "";
            m_strDestinationIOTypeForTemplate = "";
            m_sWordsForTemplateProject = 0;
            //DFX_179 -E- Templates
            m_bIsReadOnlyProject = false;
            // NV4-94 -S-
            m_sOperationLog = 1024; // max operation log
            m_sLoggingSettingPerDevice = 1024; // max logging set per device
            m_iProjectStatus = 0; // project status
            // NV4-94 -E-
            m_strNVBackupSavePath = ""; //NV-Document backup file path.
            // The sound ID starts at 1, the expansion module number at 0, and the option settings
            // byte at 0.
            m_sSoundID = 1;
            m_nExpansionModuleNo = 0;
            m_eUseScriptError = false;
            optionSettings = 0;
            m_nScriptID = 0;// default script ID
            m_nExecutionPeriod = 10;// script execution period. (default 10 ms)
            m_strScriptName = "Script1"; // script name

            // Host type starts as E_HG_HOST_HOSTTYPE with no L5K file path.
            m_eHostType = WindLDR.Globals.eHostType.E_HG_HOST_HOSTTYPE;
            m_strL5KFilePath = ""; // IEEE variable L5K file path

            m_eCoordinateConversionType = eCoordinateConverisonType.E_NO_CONVERSION; //NV4-1197

            // --- 2018-10-02 NV4-816 -s
            m_eSourceInstallationType = eInstallationType.E_INVALID_INSTALLATION;
            // --- 2018-10-02 NV4-816 -e

            // NV4-1092 : for "New Project" dialog
            m_strOldProjectName = "";

            // NV4-1272
            oiLinkInfoList = new List<eOILinkType>() { eOILinkType.E_Slave1 };
            // The numeric data storage method starts invalid, unlike the string data storage
            // method, which defaults to upper-byte-first earlier.
            m_eStorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_INVALID;
            eEnableGloveMode = eCheckState.E_UNCHECKED;

            tempFolderPath = string.Empty;

            //NV4-1654
            lstCommunicationDriverCDC = new List<CommunicationDriverCDC>();
            // Creates four empty drivers. GetMapOfExternalDeviceNameAndProtocol indexes this list,
            // so communication values 1 to 4 select entries 0 to 3 on a default object.
            for (int icounter = 0; icounter < 4; icounter++)
            {
                lstCommunicationDriverCDC.Add(new CommunicationDriverCDC());
            }

            // NV4-3214
            isUseBACnet = false;
            // BACnet starts off and the COD file size at 0. The clock object is created next so
            // that the copy constructor can clone it.
            windLDRCodFileSize = 0;

            //NV4-3456
            internalClockData =  new InternalClockCDC();

            // NV4-3775
            mqttTableLocal = new GartaVan.MQTT.DataClasses.MQTTTable();

            // NV4-3819
            enableMQTT = false;

            //NV4-3775
            isUseEIP = false;
            // The EtherNet/IP table and, next, the BACnet table are created empty. A default-built
            // source therefore has non-null tables when the copy constructor clones them.
            etherNetIPDataTable = new GartaVan.EIP.DataClasses.EtherNetIPDataTable();

            //NV4-3775
            bacNetDataTable = new GartaVan.BACNet.DataClasses.BACnetIPDataTable();
        }

        /*-*****************************************************************************
		 * Function		:	ProjectSettingCDC
		 * Outline		:	copy constructor
		 * Argument		:	<const ProjectSettingCDC&>[i] ProjectSettingCDC object
		 * ReturnCode	:	None
		 *******************************************************************************/
        public ProjectSettingCDC(ProjectSettingCDC a_ProjectSettingCDC)
            : base(a_ProjectSettingCDC)
        {
            // With a null argument the base copy constructor still runs and this body is skipped.
            // The new object then holds only field initializer values, and fields with no
            // initializer, such as oiLinkInfoList and lstCommunicationDriverCDC, stay null because
            // the default constructor body never runs.
            if (a_ProjectSettingCDC != null) //FIX - a_ProjectSettingCDC is null (0x00000000) V6.6 Warning correction
            {
                // Value-type and string fields are copied by plain assignment. Strings are
                // immutable, so sharing them with the source is harmless.
                this.m_strManufacturer = a_ProjectSettingCDC.m_strManufacturer;
                this.m_bIsSetDefaultFirstTime = a_ProjectSettingCDC.m_bIsSetDefaultFirstTime;//DDA 90 settings in configuration.xml
                this.m_eProtocolForOILinkInterface = a_ProjectSettingCDC.m_eProtocolForOILinkInterface;
                this.m_eIsPrinterProtocolSelected = a_ProjectSettingCDC.m_eIsPrinterProtocolSelected;

                this.m_eCurrentMode = a_ProjectSettingCDC.m_eCurrentMode;
                this.m_eOIType = a_ProjectSettingCDC.m_eOIType;
                this.m_eSourceOIType = a_ProjectSettingCDC.m_eSourceOIType;
                // Assigned to the field directly, so unlike the InstallationType setter this does
                // not update the shared StaticInstallationForScreenData.
                this.m_eInstallationType = a_ProjectSettingCDC.m_eInstallationType;

                //Common
                this.m_eActor = a_ProjectSettingCDC.m_eActor;
                this.m_sProjectDataFileSize = a_ProjectSettingCDC.m_sProjectDataFileSize;
                this.m_uiUserDataSize = a_ProjectSettingCDC.m_uiUserDataSize;

                this.m_sModel = a_ProjectSettingCDC.m_sModel;
                this.m_byProtocol1 = a_ProjectSettingCDC.m_byProtocol1;
                this.m_byManufacture = a_ProjectSettingCDC.m_byManufacture;
                this.m_byProtocol2 = a_ProjectSettingCDC.m_byProtocol2;

                this.m_strProjectPath = a_ProjectSettingCDC.m_strProjectPath;
                this.m_strVersionUpProjectPath = a_ProjectSettingCDC.m_strVersionUpProjectPath;

                //communication condition
                this.m_eOILinkState = a_ProjectSettingCDC.m_eOILinkState;
                this.m_eEnablePassThroughCheck = a_ProjectSettingCDC.m_eEnablePassThroughCheck;
                this.m_eEnableRunOnCommErrorCheck = a_ProjectSettingCDC.m_eEnableRunOnCommErrorCheck;
                this.m_eContinueCommunicationCheck = a_ProjectSettingCDC.m_eContinueCommunicationCheck;
                this.m_eShowCommunicationErrorCheck = a_ProjectSettingCDC.m_eShowCommunicationErrorCheck;
                this.m_eRetryAutomaticallyCheck = a_ProjectSettingCDC.m_eRetryAutomaticallyCheck;
                this.m_eMonitorEachStationCheck = a_ProjectSettingCDC.m_eMonitorEachStationCheck;
                // The project-level monitor and top device strings are copied here alongside the
                // communication check flags.
                monitorAllDevice = a_ProjectSettingCDC.monitorAllDevice;
                topDevice = a_ProjectSettingCDC.topDevice;

                //Main specification
                this.m_sAutoBackLightOffTime = a_ProjectSettingCDC.m_sAutoBackLightOffTime;
                this.m_sHalveBackLightTime = a_ProjectSettingCDC.m_sHalveBackLightTime;
                this.m_sStartTime = a_ProjectSettingCDC.m_sStartTime;
                this.m_eScreenNoForm = a_ProjectSettingCDC.m_eScreenNoForm;
                this.m_eUse32DotFont = a_ProjectSettingCDC.m_eUse32DotFont;
                this.m_sDefaultScreen = a_ProjectSettingCDC.m_sDefaultScreen;
                this.m_eTouchSound = a_ProjectSettingCDC.m_eTouchSound;
                this.useStartLogoPicture = a_ProjectSettingCDC.useStartLogoPicture;
                this.soundType = a_ProjectSettingCDC.soundType;
                this.m_eLightOnWithScreenChanging = a_ProjectSettingCDC.m_eLightOnWithScreenChanging;
                this.m_eBlinkingCycle = a_ProjectSettingCDC.m_eBlinkingCycle;
                this.m_eSystemLanguageAndDateFormat = a_ProjectSettingCDC.m_eSystemLanguageAndDateFormat;
                this.m_eEnable2PointPush = a_ProjectSettingCDC.m_eEnable2PointPush;
                this.m_eBatteryWarningMsg = a_ProjectSettingCDC.m_eBatteryWarningMsg;
                this.m_ulDisableDevice = a_ProjectSettingCDC.m_ulDisableDevice;
                this.m_eDisableDevice = a_ProjectSettingCDC.m_eDisableDevice;
                this.m_eUseDeviceCache = a_ProjectSettingCDC.m_eUseDeviceCache;
                this.m_eTouchSoundForMechSwitchofHG2S = a_ProjectSettingCDC.m_eTouchSoundForMechSwitchofHG2S;
                this.m_eClearKpdBitInSysAreaAutomatically = a_ProjectSettingCDC.m_eClearKpdBitInSysAreaAutomatically;
                this.m_eStartPartWithSynchromous = a_ProjectSettingCDC.m_eStartPartWithSynchromous;
                this.m_eStorageMethodOfStringData = a_ProjectSettingCDC.m_eStorageMethodOfStringData;
                this.m_eAvoidWrongOperationWithTouchPannel = a_ProjectSettingCDC.m_eAvoidWrongOperationWithTouchPannel;
                this.m_eTouchSoundControlByDevice = a_ProjectSettingCDC.m_eTouchSoundControlByDevice;
                this.m_ulTouchSoundControlByDevice = a_ProjectSettingCDC.m_ulTouchSoundControlByDevice;
                this.m_eEnableScriptErrorCheck = a_ProjectSettingCDC.m_eEnableScriptErrorCheck;

                //CF
                this.m_strCFAccessFolder = a_ProjectSettingCDC.m_strCFAccessFolder; // NV4-430
                this.m_eUseEraseFunction = a_ProjectSettingCDC.m_eUseEraseFunction;
                this.m_eEraseAllCaptureFile = a_ProjectSettingCDC.m_eEraseAllCaptureFile;
                this.m_eEraseAllAlarmLogFiles = a_ProjectSettingCDC.m_eEraseAllAlarmLogFiles;
                this.m_eEraseAllLoggingFiles = a_ProjectSettingCDC.m_eEraseAllLoggingFiles;
                this.m_eEraseAllOperationLogFiles = a_ProjectSettingCDC.m_eEraseAllOperationLogFiles;
                this.m_ulEraseTriggerDeviceCFCard = a_ProjectSettingCDC.m_ulEraseTriggerDeviceCFCard;
                // Goes through the property, which only writes eraseTriggerDeviceCFCard, so the
                // effect is the same as copying that field.
                EraseTriggerDeviceCFCard = a_ProjectSettingCDC.EraseTriggerDeviceCFCard;
                this.m_eAutoRun = a_ProjectSettingCDC.m_eAutoRun;
                this.m_eShowPopUp = a_ProjectSettingCDC.m_eShowPopUp;
                this.m_sPopupScreenNo = a_ProjectSettingCDC.m_sPopupScreenNo;
                this.m_sCordinateX = a_ProjectSettingCDC.m_sCordinateX;
                this.m_sCordinateY = a_ProjectSettingCDC.m_sCordinateY;

                this.m_ePrinterCode = a_ProjectSettingCDC.m_ePrinterCode;
                this.m_ePrintColor = a_ProjectSettingCDC.m_ePrintColor;
                // NV4-579
                this.m_eReverseColor = a_ProjectSettingCDC.m_eReverseColor;
                this.m_ePaperForm = a_ProjectSettingCDC.m_ePaperForm;

                //Communication interface MP
                this.m_eBaudRateMP = a_ProjectSettingCDC.m_eBaudRateMP;
                this.m_eBitRateMP = a_ProjectSettingCDC.m_eBitRateMP;
                this.m_eStopBitMP = a_ProjectSettingCDC.m_eStopBitMP;
                this.m_eParityBitMP = a_ProjectSettingCDC.m_eParityBitMP;
                this.m_eFlowControlMP = a_ProjectSettingCDC.m_eFlowControlMP;

                this.m_byOIUnitNo = a_ProjectSettingCDC.m_byOIUnitNo;

                //Communication interface SP
                this.m_eBaudRateSP = a_ProjectSettingCDC.m_eBaudRateSP;
                this.m_eBitRateSP = a_ProjectSettingCDC.m_eBitRateSP;
                this.m_eStopBitSP = a_ProjectSettingCDC.m_eStopBitSP;
                this.m_eParityBitSP = a_ProjectSettingCDC.m_eParityBitSP;
                this.m_eFlowControlSP = a_ProjectSettingCDC.m_eFlowControlSP;


                //Communication linier
                this.m_eOILinkType = a_ProjectSettingCDC.m_eOILinkType;
                this.m_sParameter3 = a_ProjectSettingCDC. m_sParameter3;
                this.m_sParameter1 = a_ProjectSettingCDC.m_sParameter1;
                this.m_sRetryCount = a_ProjectSettingCDC.m_sRetryCount;
                this.m_sTimeOut = a_ProjectSettingCDC.m_sTimeOut;
                this.m_sTransmitWait = a_ProjectSettingCDC.m_sTransmitWait;
                // The default IP string and port number are copied here, among the OI-LINK fields.
                this.m_ipaddress = a_ProjectSettingCDC.m_ipaddress;
                this.m_PortNo = a_ProjectSettingCDC.m_PortNo;
                this.m_ePort = a_ProjectSettingCDC.m_ePort;
                this.m_iWatchTime = a_ProjectSettingCDC.m_iWatchTime;
                this.m_ulWatchDevice = a_ProjectSettingCDC.m_ulWatchDevice;
                this.m_eWatchDog = a_ProjectSettingCDC.m_eWatchDog;
                this.m_bIsCFOrInternalMemoryPicData = a_ProjectSettingCDC.m_bIsCFOrInternalMemoryPicData;

                //system Area
                this.m_eUseSystemArea = a_ProjectSettingCDC.m_eUseSystemArea;
                this.m_ulSystemAreaDevice = a_ProjectSettingCDC.m_ulSystemAreaDevice;
                this.m_eUseDeviceCache3_4 = a_ProjectSettingCDC.m_eUseDeviceCache3_4; // NV4-3392
                this.m_eSetArea3 = a_ProjectSettingCDC.m_eSetArea3;//NV4-33

                this.m_eStartZeroEntryMode = a_ProjectSettingCDC.m_eStartZeroEntryMode;

                this.m_eOILinkBaudRate = a_ProjectSettingCDC.m_eOILinkBaudRate;
                this.m_eParameter4 = a_ProjectSettingCDC.m_eParameter4;
                this.m_sParameter2 = a_ProjectSettingCDC.m_sParameter2;

                //NV4-1272  Multiple OI-LINK
                if (this.oiLinkInfoList == null)
                {
                    // The OI-LINK list is created, or emptied, and then refilled value by value.
                    // The copy therefore owns its own list, and later changes to either object's
                    // list do not show in the other.
                    this.oiLinkInfoList = new List<eOILinkType>();
                }
                else
                {
                    this.oiLinkInfoList.Clear();
                }
                // A null source list leaves the copy with an empty list rather than null.
                if (a_ProjectSettingCDC.OILinkInfoList != null)
                {
                    foreach (WindOINV3.CDC.eOILinkType oilinktype in a_ProjectSettingCDC.OILinkInfoList)
                    {
                        this.oiLinkInfoList.Add(oilinktype);
                    }
                }

                // Maintenance and system menu flags are copied here, so a copy keeps the source's
                // choice rather than the initializer's checked default.
                this.m_eEnableSystemMenu = a_ProjectSettingCDC.m_eEnableSystemMenu;
                this.m_eEnableMaintenance = a_ProjectSettingCDC.m_eEnableMaintenance; // NV4-249
                this.m_sEndian = a_ProjectSettingCDC.m_sEndian;
                this.m_sMaxLKAddress = a_ProjectSettingCDC.m_sMaxLKAddress;
                this.m_sMaxLKRAddress = a_ProjectSettingCDC.m_sMaxLKRAddress;

                this.m_eBaudRateOpenNetRange = a_ProjectSettingCDC.m_eBaudRateOpenNetRange;
                this.m_sOccupationNumber = a_ProjectSettingCDC.m_sOccupationNumber;
                this.m_sSendingDataSize = a_ProjectSettingCDC.m_sSendingDataSize;
                this.m_nEndian = a_ProjectSettingCDC.m_nEndian;

                this.m_sReceivingDataSize = a_ProjectSettingCDC.m_sReceivingDataSize;

                this.m_eMode = a_ProjectSettingCDC.m_eMode;

                this.m_eCheckBatteryBackupLoggingData = a_ProjectSettingCDC.m_eCheckBatteryBackupLoggingData;
                this.m_eCheckErraseLoggingData = a_ProjectSettingCDC.m_eCheckErraseLoggingData;
                this.m_ulEraseLogingDataDeviceID = a_ProjectSettingCDC.m_ulEraseLogingDataDeviceID;


                this.m_eCountryCode = a_ProjectSettingCDC.m_eCountryCode;
                this.m_strProjectName = a_ProjectSettingCDC.m_strProjectName;
                this.m_byOSCountryCode = a_ProjectSettingCDC.m_byOSCountryCode;
                this.m_strComments = a_ProjectSettingCDC.m_strComments;
                this.m_strUser = a_ProjectSettingCDC.m_strUser;
                this.m_uiModified = a_ProjectSettingCDC.m_uiModified;
                this.m_uiCreated = a_ProjectSettingCDC.m_uiCreated;
                this.m_uiAccessed = a_ProjectSettingCDC.m_uiAccessed;
                this.m_uiBitmapDataSize = a_ProjectSettingCDC.m_uiBitmapDataSize;
                this.m_strContents = a_ProjectSettingCDC.m_strContents;
                this.m_strProtocol = a_ProjectSettingCDC.m_strProtocol;

                this.m_strOpenProjectVer = a_ProjectSettingCDC.m_strOpenProjectVer;
                this.m_bVersionUpRequired = a_ProjectSettingCDC.m_bVersionUpRequired;


                this.m_ulIPAddress = a_ProjectSettingCDC.m_ulIPAddress;
                this.m_ulSubNetMask = a_ProjectSettingCDC.m_ulSubNetMask;
                this.m_ulDefaultGateway = a_ProjectSettingCDC.m_ulDefaultGateway;

                //Maintenance and Initialization
                this.m_eForbidMaintenanceCommunication = a_ProjectSettingCDC.m_eForbidMaintenanceCommunication;
                this.m_eForbidWebServerFunction = a_ProjectSettingCDC.m_eForbidWebServerFunction;

                //page Extension
                this.m_objExtensionCDC = (ExtensionCDC)a_ProjectSettingCDC.m_objExtensionCDC.Clone();

                //Slave setting
                this.m_objTargetSlaveSettingCDC = (TargetSlaveSettingCDC)a_ProjectSettingCDC.m_objTargetSlaveSettingCDC.Clone();

                //IP address
                this.m_objIPAddressCDC = (IPAddressCDC)a_ProjectSettingCDC.m_objIPAddressCDC.Clone();

                //Script 
                this.m_objProjectScriptCDC = (ProjectScriptCDC)a_ProjectSettingCDC.m_objProjectScriptCDC.Clone();

                // NV4-1272 Multiple Script
                multipleProjectScriptCDC = new List<ProjectScriptCDC>();
                if (a_ProjectSettingCDC.multipleProjectScriptCDC != null)
                {
                    foreach (ProjectScriptCDC projectScriptCDC in a_ProjectSettingCDC.multipleProjectScriptCDC)
                    {
                        multipleProjectScriptCDC.Add((ProjectScriptCDC)projectScriptCDC.Clone());
                    }
                }

                // Communication Interface
                this.m_objCommunicationInterfaceCDC = (CommunicationInterface)a_ProjectSettingCDC.m_objCommunicationInterfaceCDC.Clone();
                // User Communication
                this.m_objUserCommunicationCDC = (UserCommunicationCDC)a_ProjectSettingCDC.m_objUserCommunicationCDC.Clone();
                   // Script
                  this.m_objProjectScriptCDC = (ProjectScriptCDC)a_ProjectSettingCDC.m_objProjectScriptCDC.Clone();

                // Extend host communication
                this.m_objExtendHostCommunicationCDC = (ExtendHostCommunicationCDC)a_ProjectSettingCDC.m_objExtendHostCommunicationCDC.Clone();
                
               
                // Each owned sub-object is replaced by the object returned by its source
                // counterpart's Clone, cast back to its type. A null sub-object on the source
                // makes the call throw NullReferenceException, so the source must have every one
                // of them set, as the default constructor does.
                this.m_objHostIFNetworkIPAddressCDC = (IPAddressCDC)a_ProjectSettingCDC.m_objHostIFNetworkIPAddressCDC.Clone();
                // Read from the source and written here through the objHostIFNetworkCDC property,
                // which wraps m_objHostIFNetworkCDC directly.
                this.objHostIFNetworkCDC = (HostIFNetworkCDC)a_ProjectSettingCDC.objHostIFNetworkCDC.Clone();
                //DFX_179 -S- Templates
                this.m_objWriteDeviceInfoCDC = (DeviceInfoCDC)a_ProjectSettingCDC.m_objWriteDeviceInfoCDC.Clone();
                this.m_objReadDeviceInfoCDC = (DeviceInfoCDC)a_ProjectSettingCDC.m_objReadDeviceInfoCDC.Clone();
                this.m_objEthernetInterfaceCDC = (EthernetInterfaceCDC)a_ProjectSettingCDC.m_objEthernetInterfaceCDC.Clone();
                // The FTP and e-mail server objects are read through the source's properties,
                // which return the same fields, and are then cloned.
                ftpServerCDC = (FTPServerCDC)a_ProjectSettingCDC.FTPServerCDC.Clone();
                emailServerFunctionCDC = (EmailServerFunctionCDC)a_ProjectSettingCDC.EmailServerFunctionCDC.Clone();
                //NV4-380
                this.m_strOriginalProjectPath = a_ProjectSettingCDC.m_strOriginalProjectPath;

                //For Zip file download. To manage various situation.
                this.m_eZipFileActor = a_ProjectSettingCDC.m_eZipFileActor;

                //DDA 65
                this.m_eUploadCFRecipeData = a_ProjectSettingCDC.m_eUploadCFRecipeData;
                this.m_eUploadCFPictureData = a_ProjectSettingCDC.m_eUploadCFPictureData;

                this.m_eActorOpenProject = a_ProjectSettingCDC.m_eActorOpenProject;
                this.m_bProjectRenamed = a_ProjectSettingCDC.m_bProjectRenamed;

                //Device set
                this.m_eDeviceAddressFormat = a_ProjectSettingCDC.m_eDeviceAddressFormat;    //// NV4-30 2017/12/11 DFix_030

                /*************I-LK Settings*************************/
                this.m_eWordWriteData = a_ProjectSettingCDC.m_eWordWriteData;
                this.m_eNumericalFloatingIntegerData = a_ProjectSettingCDC.m_eNumericalFloatingIntegerData;
                this.m_eMessageDspIgnoreLFCode = a_ProjectSettingCDC.m_eMessageDspIgnoreLFCode;
                this.m_eMessageDspConvertNULLCode = a_ProjectSettingCDC.m_eMessageDspConvertNULLCode;
                this.m_eMessageDspAlwaysUpdate = a_ProjectSettingCDC.m_eMessageDspAlwaysUpdate;
                this.m_eScriptFixDigitsOfDestStr = a_ProjectSettingCDC.m_eScriptFixDigitsOfDestStr;
                this.m_eScriptCalculate16BitData = a_ProjectSettingCDC.m_eScriptCalculate16BitData;

                //[WLRN-276]
                this.useTheSameOILinkCommunication = a_ProjectSettingCDC.useTheSameOILinkCommunication;
                this.alignTheTextArea = a_ProjectSettingCDC.alignTheTextArea;
                //[WLRN-460]
                this.writeNULLAsEndWhenDigitsMax = a_ProjectSettingCDC.writeNULLAsEndWhenDigitsMax;
                //[WLRN-558]
                this.showProcessingError = a_ProjectSettingCDC.showProcessingError;
                //[WLRN-559]
                this.useWindows1252ForANSI = a_ProjectSettingCDC.useWindows1252ForANSI;
                // NV4-1210
                this.useWindows1258ForVietnamese = a_ProjectSettingCDC.useWindows1258ForVietnamese;

                // --- 20220729 insertBlankForCSV -s
                this.tranFilesToSubfoDirAftCreSubfoDir = a_ProjectSettingCDC.tranFilesToSubfoDirAftCreSubfoDir;
                // Assigned to the field directly, so copying does not push the value into
                // GlobalFunctions.IsKeepWinfontLeft the way the KeepWinFontLeft setter does.
                this.keepWinFontLeft = a_ProjectSettingCDC.keepWinFontLeft;
                this.insertBlankForCSV = a_ProjectSettingCDC.insertBlankForCSV;
                this.expandDisplayAreaForPartsOnTop = a_ProjectSettingCDC.expandDisplayAreaForPartsOnTop;
                // --- 20220729 insertBlankForCSV -e
                this.handleLogicalOperations = a_ProjectSettingCDC.handleLogicalOperations;
                this.handleLogicalOperationsAtLastSave = a_ProjectSettingCDC.handleLogicalOperationsAtLastSave;
                /***********************************************/


                this.minSlaveNo = a_ProjectSettingCDC.minSlaveNo;

                this.maxSlaveNo = a_ProjectSettingCDC.maxSlaveNo;
                this.m_eTimerStatus = a_ProjectSettingCDC.m_eTimerStatus;

                //DFix_364  -S-
                this.m_bInvalidProjectDevices = a_ProjectSettingCDC.m_bInvalidProjectDevices;
                this.m_bInvalidAlarmLogSettingDevices = a_ProjectSettingCDC.m_bInvalidAlarmLogSettingDevices;
                this.m_bInvalidLoggingSettingDevices = a_ProjectSettingCDC.m_bInvalidLoggingSettingDevices;
                this.m_bInvalidRecipeSettingDevices = a_ProjectSettingCDC.m_bInvalidRecipeSettingDevices;
                this.m_bInvalidProjectScriptDevices = a_ProjectSettingCDC.m_bInvalidProjectScriptDevices;
                this.m_bInvalidUserAccountsDevices = a_ProjectSettingCDC.m_bInvalidUserAccountsDevices;
                this.m_bInvalidTexGroupSettingDevices = a_ProjectSettingCDC.m_bInvalidTexGroupSettingDevices;
                //DFix_364  -E-

                //DFX_179 -S- Templates
                this.m_bIsTemplateIsBeingOpened = a_ProjectSettingCDC.m_bIsTemplateIsBeingOpened;
                // Template substitution strings and counts are copied so that a cloned project
                // opened from a template keeps the same replacement plan.
                m_strTabsToBeShownOnProjectSettingsWhenTemplateIsOpened = a_ProjectSettingCDC.m_strTabsToBeShownOnProjectSettingsWhenTemplateIsOpened;
                m_strOriginalDeviceNameWrite = a_ProjectSettingCDC.m_strOriginalDeviceNameWrite;
                m_strReplacedDeviceNameWrite = a_ProjectSettingCDC.m_strReplacedDeviceNameWrite;
                m_eDestinationOITypeForTemplate = a_ProjectSettingCDC.m_eDestinationOITypeForTemplate;
                m_strDestinationModelForTemplate = a_ProjectSettingCDC.m_strDestinationModelForTemplate;
                m_strDestinationIOTypeForTemplate = a_ProjectSettingCDC.m_strDestinationIOTypeForTemplate;
                m_sWordsForTemplateProject = a_ProjectSettingCDC.m_sWordsForTemplateProject;
                //DFX_179 -E- Templates
                this.m_bIsReadOnlyProject = a_ProjectSettingCDC.m_bIsReadOnlyProject;
                // NV4-94 -S-
                this.m_sOperationLog = a_ProjectSettingCDC.m_sOperationLog; // max operation log
                this.m_sLoggingSettingPerDevice = a_ProjectSettingCDC.m_sLoggingSettingPerDevice; // max logging set per device
                this.m_iProjectStatus = a_ProjectSettingCDC.m_iProjectStatus; // project status
                // NV4-94 -E-
                this.m_strNVBackupSavePath = a_ProjectSettingCDC.m_strNVBackupSavePath; //NV-Document backup file path.
                this.m_sSoundID = a_ProjectSettingCDC.m_sSoundID;

                this.m_nExpansionModuleNo = a_ProjectSettingCDC.m_nExpansionModuleNo;
                this.m_eUseScriptError = a_ProjectSettingCDC.m_eUseScriptError;
                this.optionSettings = a_ProjectSettingCDC.optionSettings;
                this.m_nScriptID = a_ProjectSettingCDC.m_nScriptID;// default script ID
                this.m_nExecutionPeriod = a_ProjectSettingCDC.m_nExecutionPeriod;// script execution period.
                this.m_strScriptName = a_ProjectSettingCDC.m_strScriptName; // script name

                this.m_eHostType = a_ProjectSettingCDC.m_eHostType;
                this.m_strL5KFilePath = a_ProjectSettingCDC.m_strL5KFilePath; // IEEE variable L5K file path
                this.fontInformation = a_ProjectSettingCDC.fontInformation;

                //DFix_179 -s- conmpone NV4-785
                //NV4-1197
                this.m_eCoordinateConversionType = a_ProjectSettingCDC.m_eCoordinateConversionType;
                //DFix_179 -e- conmpone NV4-785

                // --- 2018-10-02 NV4-816 -s
                this.m_eStorageMethodOfNumericData = a_ProjectSettingCDC.m_eStorageMethodOfNumericData;
                this.eEnableGloveMode = a_ProjectSettingCDC.eEnableGloveMode;
                this.m_eSourceInstallationType = a_ProjectSettingCDC.m_eSourceInstallationType;
                // --- 2018-10-02 NV4-816 -e

                // NV4-1092 : for "New Project" dialog
                this.m_strOldProjectName = a_ProjectSettingCDC.m_strOldProjectName;

                //DevicesNams to be attached with Device attribute
                touchSoundControlDeviceName = a_ProjectSettingCDC.touchSoundControlDeviceName;
                // The public device-name strings are copied by reference. Because strings are
                // immutable, a later ref rewrite of one object's field does not affect the other.
                disableDeviceName = a_ProjectSettingCDC.disableDeviceName;
                systemAreaDevice = a_ProjectSettingCDC.systemAreaDevice;
                fixedPeriodDevice = a_ProjectSettingCDC.fixedPeriodDevice;
                this.m_eWriteValueFixPeriodTime = a_ProjectSettingCDC.m_eWriteValueFixPeriodTime;
                this.m_eAutoBackLightOff = a_ProjectSettingCDC.m_eAutoBackLightOff;
                this.m_eWriteValueFixPeriod = a_ProjectSettingCDC.m_eWriteValueFixPeriod;
                tempFolderPath = a_ProjectSettingCDC.tempFolderPath;
                // The BACnet and EIP switches are read through the source's properties, which
                // return the same fields. The EIP table is then cloned into the copy through the
                // EIPDataTable setter.
                isUseBACnet = a_ProjectSettingCDC.IsUseBACnet;
                isUseEIP = a_ProjectSettingCDC.IsUseEIP;

                // NV4-3775
                EIPDataTable = (GartaVan.EIP.DataClasses.EtherNetIPDataTable)a_ProjectSettingCDC.EIPDataTable.Clone();
                
                // NV4-3214
                windLDRCodFileSize = a_ProjectSettingCDC.WindLDRCodFileSize;
                
                //NV4-3819
                mqttTableLocal = (GartaVan.MQTT.DataClasses.MQTTTable)a_ProjectSettingCDC.mqttTableLocal.Clone();
                enableMQTT = a_ProjectSettingCDC.enableMQTT;
                // NV4-3456
                internalClockData = (InternalClockCDC)a_ProjectSettingCDC.internalClockData.Clone();


                // NV4-3775
                bacNetDataTable = (GartaVan.BACNet.DataClasses.BACnetIPDataTable)a_ProjectSettingCDC.bacNetDataTable.Clone();

                //CF
                if (this.m_arrCFFileNames == null)
                {
                    this.m_arrCFFileNames = new List<string>();
                }
                else
                {
                    this.m_arrCFFileNames.Clear();
                }
                // CF file names are copied string by string into this object's own list. A null
                // source list leaves it empty.
                if (a_ProjectSettingCDC.m_arrCFFileNames != null)
                {
                    foreach (string strList in a_ProjectSettingCDC.m_arrCFFileNames)
                    {
                        this.m_arrCFFileNames.Add(strList);
                    }
                }
                Parameter1 = a_ProjectSettingCDC.Parameter1;

                // NV4-54 START
                // Clone Networks
                if (m_arrNetworkParameters == null)
                {
                    // Network parameters and, below, the default IP entries are rebuilt through
                    // each element type's copy constructor. The copy holds new element instances
                    // rather than the source's.
                    m_arrNetworkParameters = new List<NetworkParameterInfo>();
                }
                else
                {
                    m_arrNetworkParameters.Clear();
                }
                if (a_ProjectSettingCDC.m_arrNetworkParameters != null)
                {
                    foreach (NetworkParameterInfo strList in a_ProjectSettingCDC.m_arrNetworkParameters)
                    {
                        m_arrNetworkParameters.Add(new NetworkParameterInfo(strList));
                    }
                }

                //Clone Default IP's
                if (m_arrIPAddressDefaultData == null)
                {
                    m_arrIPAddressDefaultData = new List<IPAddressDefaultData>();
                }
                else
                {
                    m_arrIPAddressDefaultData.Clear();
                }
                if (a_ProjectSettingCDC.m_arrIPAddressDefaultData != null)
                {
                    foreach (IPAddressDefaultData strList in a_ProjectSettingCDC.m_arrIPAddressDefaultData)
                    {
                        m_arrIPAddressDefaultData.Add(new IPAddressDefaultData(strList));
                    }
                }
                // NV4-54 END

                //Clone communication drivers
                if (lstCommunicationDriverCDC == null)
                {
                    lstCommunicationDriverCDC = new List<CommunicationDriverCDC>();
                }
                else
                {
                    lstCommunicationDriverCDC.Clear();
                }
                // A null source driver list leaves the copy with an empty driver list.
                if (a_ProjectSettingCDC.lstCommunicationDriverCDC != null)
                {
                    foreach (CommunicationDriverCDC driver in a_ProjectSettingCDC.lstCommunicationDriverCDC)
                    {
                        // Each driver is rebuilt with the CommunicationDriverCDC copy constructor.
                        // The copy therefore has as many drivers as the source, not a fixed four.
                        this.lstCommunicationDriverCDC.Add(new CommunicationDriverCDC(driver));
                    }
                }
            }
        } //COPY Contructor Close

        /// <summary>
        /// Maps every HostIF network entry to the communication driver it uses. The key is the
        /// entry's ID and name joined by a slash, and the value is the driver from
        /// LstCommunicationDriver, or null when the entry's communication is DISABLED.
        /// </summary>
        public Dictionary<string, CommunicationDriverCDC> GetMapOfExternalDeviceNameAndProtocol()
        {
            Dictionary<string, CommunicationDriverCDC> mapOfExternalDeviceNameAndProtocol = new Dictionary<string, CommunicationDriverCDC>();
            string externalDeviceName = string.Empty;
            CommunicationDriverCDC protocolName = null;
            int selectedProtocol = 0;
            // Entries are processed in NetworkList order, so the dictionary's insertion order
            // follows the network list.
            for (int i = 0; i < objHostIFNetworkCDC.NetworkList.Count; i++)
            {
                // Builds the key as ID, then "/", then name. An entry whose ID prints as 2 and
                // whose name is PLC1 gives the key "2/PLC1".
                externalDeviceName = objHostIFNetworkCDC.NetworkList[i].ExternalDeviceID.ToString() + "/" + objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName;
                if (objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                {
                    // Subtracts one to turn the communication value into a zero-based driver
                    // index: a value of 1 selects entry 0 and 4 selects entry 3. With the four
                    // default drivers, a larger value would make the list indexer throw
                    // ArgumentOutOfRangeException.
                    selectedProtocol = (int)objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication - 1;//No Assigned
                    protocolName = LstCommunicationDriver[selectedProtocol];
                }
                // Dictionary.Add throws ArgumentException when two entries produce the same key,
                // so every ID and name pair must be unique. Disabled entries are still added, with
                // a null driver.
                mapOfExternalDeviceNameAndProtocol.Add(externalDeviceName, protocolName);
                externalDeviceName = string.Empty;
                // Both locals are reset on each pass so that a disabled entry cannot inherit the
                // previous entry's driver.
                protocolName = null;
            }
            return mapOfExternalDeviceNameAndProtocol;
        }

        // NV4-938 Start

        #region ICloneable Members

        public virtual object Clone()
        {
            // Delegates to the copy constructor. Any field added to the class must also be copied
            // there, or a clone will carry only that field's initializer value.
            return new ProjectSettingCDC(this);
        }
        #endregion
        // NV4-938 End
        /*-********************************************************************
      
     * Function Name: GetMultDriverList
   
     * Description:Getter Function to get Dirver list.
    
     * return value: retStr

     * Date: March 16, 2016
     **********************************************************************-*/
        public List<string> GetMultDriverList()
        {
            // Returns each driver's Protocol in list order, one entry per driver. A default object
            // yields four entries whose text comes from the CommunicationDriverCDC defaults.
            List<string> retStr = new List<string>();
            foreach (CommunicationDriverCDC driver in lstCommunicationDriverCDC)
            {
                retStr.Add(driver.Protocol);
            }
            return retStr;
        }

        // NV4-153 CS -s
        public List<String> GetCrossReferenceInformation()
        {			
            // Returns the four project-level device names in a fixed order: touch-sound control,
            // system area, disable device, then watch device. Empty names are kept, so the list
            // always has exactly four entries.
            return new List<String>(){touchSoundControlDeviceName,
            systemAreaDevice ,disableDeviceName,WatchDevice};
        }
        // NV4-153 CS -e
        //NV4-153-Cs18  -s
        public List<String> GetCrossReferenceInformation(string tempString)
        {
            // For each driver in order, collects up to three device strings.
            // MonitorConnectStatusDevice is added when it is neither null nor empty, and
            // MonitorAllDevice and TopDevice are added when they differ from string.Empty. Four
            // drivers where only the first has a TopDevice and all other strings are empty give a
            // one-entry list.
            List<String> data = new List<String>();
            for (int protocolCount = 0; protocolCount < this.lstCommunicationDriverCDC.Count; protocolCount++)
            {
                if (!string.IsNullOrEmpty(this.lstCommunicationDriverCDC[protocolCount].MonitorConnectStatusDevice))
                {
                    data.Add((string)this.lstCommunicationDriverCDC[protocolCount].MonitorConnectStatusDevice);
                }
                if (this.lstCommunicationDriverCDC[protocolCount].MonitorAllDevice != string.Empty)
                {
                    data.Add((string)this.lstCommunicationDriverCDC[protocolCount].MonitorAllDevice);
                }
                if (this.lstCommunicationDriverCDC[protocolCount].TopDevice != string.Empty)
                {
                    data.Add((string)this.lstCommunicationDriverCDC[protocolCount].TopDevice);
                }
            }
            return data;
        }

        /// <summary>
        /// Validates in this order: the five device strings held directly, the HostIF network, each
        /// communication driver, the CF erase trigger, the communication interface, and then the
        /// user and extended host settings when the interface reports the matching flag. After that
        /// come the FTP and e-mail servers, and finally the MQTT, EtherNet/IP and BACnet tables
        /// when both the project switch and the current OI type allow them.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Passing the field itself by ref lets the helper rewrite the stored string directly.
            // Each setting has its own filter: touch-sound control takes WORD_R_RW, the system
            // area and watch devices take WORD_RW, and the disable device takes BIT_R_RW.
            Helper.CheckAndRemoveDeviceAddress(ref this.touchSoundControlDeviceName, "WORD_R_RW", validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref this.systemAreaDevice, "WORD_RW", validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref this.disableDeviceName, "BIT_R_RW", validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref this.m_ulWatchDevice, "WORD_RW", validateInfo);
            // HostIF network entries validate their own device fields; this call relies on
            // objHostIFNetworkCDC being non-null.
            this.objHostIFNetworkCDC.ValidateDeviceAddress(validateInfo);
            //NV4-153-Cs21
            for (int protocolCount = 0; protocolCount < this.lstCommunicationDriverCDC.Count; protocolCount++)
            {
                // Every driver validates its own devices, whatever its communication setting.
                this.lstCommunicationDriverCDC[protocolCount].ValidateDeviceAddress(validateInfo);
            }
            //NV4-153-Cs21
            Helper.CheckAndRemoveDeviceAddress(ref this.eraseTriggerDeviceCFCard, "BIT_R_RW", validateInfo);

            // The two flags receive out values from CommunicationInterface.ValidateDeviceAddress.
            // The out call overwrites the false values set just before it.
            bool CommunicationINterFaceExNet1, CommunicationINterFaceUniversalExNet;
            CommunicationINterFaceExNet1 = false;
            CommunicationINterFaceUniversalExNet = false;
            this.CommunicationInterface.ValidateDeviceAddress(validateInfo, out CommunicationINterFaceExNet1, out CommunicationINterFaceUniversalExNet);
            // User communication settings are validated only with the universal flag, and the
            // extended host settings only with the ExNet1 flag. When a flag is clear, the matching
            // settings keep their device strings unchecked.
            if (CommunicationINterFaceUniversalExNet)
            {
                this.UserCommunicationCDC.ValidateDeviceAddress(validateInfo);
            }
            if (CommunicationINterFaceExNet1)
            {
                this.ExtendHostCommunicationCDC.ValidateDeviceAddress(validateInfo);
            }
            // The FTP and e-mail server settings are validated unconditionally, unlike the two
            // communication sub-objects above.
            this.FTPServerCDC.ValidateDeviceAddress(validateInfo);
            this.EmailServerFunctionCDC.ValidateDeviceAddress(validateInfo);

            //NV4-3819
            if (enableMQTT && CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled())
            {
                // Runs only when enableMQTT is true and the current OI type reports MQTT support.
                // Because enableMQTT is tested first, the current OI type is not consulted while
                // MQTT is off.
                ValidateDeviceAddressForMQTT(validateInfo);
            }

            //NV4-EIP
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() && IsUseEIP)
            {
                // Runs only when the current OI type supports EtherNet/IP and IsUseEIP is set.
                ValidationAndReplaceEtherNetIP(validateInfo);
            }
            // NV4-3775
            if (IsUseBACnet && CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled())
            {
                // BACnet requires IsUseBACnet, a non-null current OI type and BACnet support,
                // tested in that order with short-circuiting.
                ValidateDeviceAddressForBACNet(validateInfo);
            }
        }

        /// <summary>
        /// Properties of the protocol table classes cannot be passed by ref in C#. The value is
        /// therefore copied into a local, passed by ref to the helper, and the possibly rewritten
        /// local is returned for the caller to assign back.
        /// </summary>
        private string CheckAndRemoveDeviceAddressForUniversalComProtocol(string device, string deviceFilter, ValidateDeviceInformation validateInfo)
        {
            string innerDevice = device;
            Helper.CheckAndRemoveDeviceAddress(ref innerDevice, deviceFilter, validateInfo);
            return innerDevice;
        }

        /// <summary>
        /// Walks the Basic, Publish and Subscribe sections of the MQTT table and writes each helper
        /// result back into the table object. mqttTableLocal is cast to the concrete MQTTTable, so
        /// another IMQTTTable implementation assigned through MQTTTableLocal would make the cast
        /// throw InvalidCastException.
        /// </summary>
        private void ValidateDeviceAddressForMQTT(ValidateDeviceInformation validateInfo)
        {
            //Basic Settings
            GartaVan.MQTT.DataClasses.MQTTBasicSettings Basic_Settings = ((GartaVan.MQTT.DataClasses.MQTTTable)mqttTableLocal).BasicSettings;

            // Hostname and ClientID are treated as device addresses only when
            // SaveLocationOfBrokerDetails is false and the matching Format or ClientIDType is
            // DataRegister. Otherwise the strings are left as they are.
            if (!Basic_Settings.SaveLocationOfBrokerDetails)
            {
                if (Basic_Settings.Format == GartaVan.MQTT.DataClasses.MQTTBasicSettings.EndpointFormat.DataRegister)
                {
                    Basic_Settings.Hostname = CheckAndRemoveDeviceAddressForUniversalComProtocol(Basic_Settings.Hostname, "WORD_RW", validateInfo);
                }

                if (Basic_Settings.ClientIDType == GartaVan.MQTT.DataClasses.MQTTBasicSettings.ClientIDTypes.DataRegister)
                {
                    Basic_Settings.ClientID = CheckAndRemoveDeviceAddressForUniversalComProtocol(Basic_Settings.ClientID, "WORD_RW", validateInfo);
                }
            }

            // The connection control and status devices are always checked: control as BIT_RW and
            // status as WORD_RW.
            Basic_Settings.ConnectionControl = CheckAndRemoveDeviceAddressForUniversalComProtocol(Basic_Settings.ConnectionControl, "BIT_RW", validateInfo);
            Basic_Settings.ConnectionStatus = CheckAndRemoveDeviceAddressForUniversalComProtocol(Basic_Settings.ConnectionStatus, "WORD_RW", validateInfo);


            //Publish List
            GartaVan.MQTT.DataClasses.MQTTPublishList Publish_List = ((GartaVan.MQTT.DataClasses.MQTTTable)mqttTableLocal).PublishList;

            // Each publish item has its control and status devices checked, followed by its
            // payload items.
            foreach (GartaVan.MQTT.DataClasses.MQTTPublishItem item in Publish_List.PublishItems)
            {
                item.PublishControl = CheckAndRemoveDeviceAddressForUniversalComProtocol(item.PublishControl, "BIT_RW", validateInfo);
                item.PublishStatus = CheckAndRemoveDeviceAddressForUniversalComProtocol(item.PublishStatus, "WORD_RW", validateInfo);
                foreach (GartaVan.MQTT.DataClasses.MQTTPayloadItem payloadItem in item.PayloadData.PayloadItems)
                {
                    // Only payload items whose format is Device are checked, and they use the ALL
                    // filter string rather than a bit or word filter. Other formats keep their
                    // fixed-value text untouched.
                    if (payloadItem.DataFormat == GartaVan.MQTT.DataClasses.MQTTPayloadItem.PayloadDataFormat.Device)
                    {
                        payloadItem.FixedValueOrDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(payloadItem.FixedValueOrDevice, "ALL", validateInfo);
                    }

                }
            }
            // Republish control and status devices are validated only while RepublishEnable is
            // set.
            if (Publish_List.RepublishEnable)
            {
                Publish_List.RepublishControl = CheckAndRemoveDeviceAddressForUniversalComProtocol(Publish_List.RepublishControl, "BIT_RW", validateInfo);
                Publish_List.RepublishStatus = CheckAndRemoveDeviceAddressForUniversalComProtocol(Publish_List.RepublishStatus, "WORD_RW", validateInfo);
            }

            //Subscribe List
            GartaVan.MQTT.DataClasses.MQTTSubscribeList SubScribe_List = ((GartaVan.MQTT.DataClasses.MQTTTable)mqttTableLocal).SubscribeList;

            // Subscribe items follow the same pattern as publish items: control as BIT_RW, status
            // as WORD_RW, and Device payload items with ALL.
            foreach (GartaVan.MQTT.DataClasses.MQTTSubscribeItem item in SubScribe_List.SubscribeItems)
            {
                item.SubscribeControl = CheckAndRemoveDeviceAddressForUniversalComProtocol(item.SubscribeControl, "BIT_RW", validateInfo);
                item.SubscribeStatus = CheckAndRemoveDeviceAddressForUniversalComProtocol(item.SubscribeStatus, "WORD_RW", validateInfo);
                foreach (GartaVan.MQTT.DataClasses.MQTTPayloadItem payloadItem in item.PayloadData.PayloadItems)
                {
                    if (payloadItem.DataFormat == GartaVan.MQTT.DataClasses.MQTTPayloadItem.PayloadDataFormat.Device)
                    {
                        payloadItem.FixedValueOrDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(payloadItem.FixedValueOrDevice, "ALL", validateInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Walks every scan list entry, its connections, and their input and output device lists,
        /// then every connection point's device list. Each device string is replaced in place with
        /// the helper's result, and the WORD_RW filter is used throughout.
        /// </summary>
        public void ValidationAndReplaceEtherNetIP(ValidateDeviceInformation validateInfo)
        {
            //EtherNetIP
            for (int scan = 0; scan < EIPDataTable.etherNetIPScanList.Count(); scan++)
            {
                //Connection List
                for (int conn = 0; conn < EIPDataTable.etherNetIPScanList[scan].ConList.Count(); conn++)
                {
                    //Control Register
                    EIPDataTable.etherNetIPScanList[scan].ConList[conn].ControlRegister = CheckAndRemoveDeviceAddressForUniversalComProtocol(EIPDataTable.etherNetIPScanList[scan].ConList[conn].ControlRegister, "WORD_RW", validateInfo);

                    //Input List
                    for (int inlist = 0; inlist < EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListIN.Count(); inlist++)
                    {
                        // Input and output device lists are checked the same way. Each element's
                        // Device is read, filtered and written back through the same index path.
                        EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListIN[inlist].Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListIN[inlist].Device, "WORD_RW", validateInfo);
                    }

                    //Ouput List
                    for (int ouList = 0; ouList < EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListOUT.Count(); ouList++)
                    {
                        EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListOUT[ouList].Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(EIPDataTable.etherNetIPScanList[scan].ConList[conn].DeviceListOUT[ouList].Device, "WORD_RW", validateInfo);
                    }
                }
            }

            //Connection Point
            for (int conPoint = 0; conPoint < EIPDataTable.etherNetIPConnectionPointList.Count(); conPoint++)
            {
                for (int dList = 0; dList < EIPDataTable.etherNetIPConnectionPointList[conPoint].DeviceList.Count(); dList++)
                {
                    // Connection point devices are independent of the scan list and are checked
                    // even when no scan entries exist.
                    EIPDataTable.etherNetIPConnectionPointList[conPoint].DeviceList[dList].Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(EIPDataTable.etherNetIPConnectionPointList[conPoint].DeviceList[dList].Device, "WORD_RW", validateInfo);
                }
            }
        }


        /// <summary>
        /// Validates the BACnet device strings: first the base settings, then the analog and binary
        /// input, output and value object lists. Each device is filtered only when the switch
        /// beside it says a device is in use. A null table skips everything.
        /// </summary>
        private void ValidateDeviceAddressForBACNet(ValidateDeviceInformation validateInfo)
        {
            if (bacNetDataTable != null)
            {
                // Basic Settings
                GartaVan.BACNet.DataClasses.BACnetIPBaseData ipBaseBACnet_Settings = bacNetDataTable.IPBaseDataOfBACnet;

                // Each of these base settings is checked only when its type field equals 1u. Any
                // other value leaves the stored device string untouched.
                if (ipBaseBACnet_Settings.DeviceIDType == 1u)
                {
                    ipBaseBACnet_Settings.DeviceIDDataRegister = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.DeviceIDDataRegister, "WORD_RW", validateInfo);
                }

                if (ipBaseBACnet_Settings.PortNoType == 1u)
                {
                    ipBaseBACnet_Settings.PortNoDataRegister = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.PortNoDataRegister, "WORD_RW", validateInfo);
                }

                if (ipBaseBACnet_Settings.UnsubscribedCOVFreqType == 1u)
                {
                    ipBaseBACnet_Settings.UnsubscribedCOVFreqDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.UnsubscribedCOVFreqDevice, "WORD_RW", validateInfo);
                }

                // The BBMD address, port and registration trigger devices are checked only while
                // EnableForeignDevice is set. The trigger uses BIT_R_RW, while the other two use
                // WORD_RW.
                if (ipBaseBACnet_Settings.EnableForeignDevice)
                {
                    if (ipBaseBACnet_Settings.BBMDIPAddressData.Type == 1)
                    {
                        ipBaseBACnet_Settings.BBMDIPAddressData.Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.BBMDIPAddressData.Device, "WORD_RW", validateInfo);
                    }

                    if (ipBaseBACnet_Settings.BBMDPortNoType == 1u)
                    {
                        ipBaseBACnet_Settings.BBMDPortNoDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.BBMDPortNoDevice, "WORD_RW", validateInfo);
                    }

                    ipBaseBACnet_Settings.RegTriggerDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(ipBaseBACnet_Settings.RegTriggerDevice, "BIT_R_RW", validateInfo);
                }

                // Analog Input List
                List<GartaVan.BACNet.DataClasses.BACnetIPAnalogInputData> analogInputList = bacNetDataTable.BACnetIPAnalogInputDataList;
                // For each analog input, the present value, status flags and reliability devices
                // use WORD_RW and out-of-service uses BIT_R_RW, each gated by its own usedevice
                // flag.
                for (int i = 0; i < analogInputList.Count; i++)
                {
                    if (analogInputList[i].Present_Value_usedevice)
                    {
                        analogInputList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogInputList[i].Present_Value_Device, "WORD_RW", validateInfo);
                    }

                    if (analogInputList[i].Status_Flags_usedevice)
                    {
                        analogInputList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogInputList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (analogInputList[i].Reliability_usedevice)
                    {
                        analogInputList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogInputList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (analogInputList[i].Out_Of_Service_usedevice)
                    {
                        analogInputList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogInputList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    // Unsubscribed_COV_Device is checked only when Unsubscribed_COV equals 2, and
                    // with the BIT_R_RW filter.
                    if (analogInputList[i].Unsubscribed_COV == 2)
                    {
                        analogInputList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogInputList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }

                //Analog Output List
                List<GartaVan.BACNet.DataClasses.BACnetIPAnalogOutputData> analogOutputList = bacNetDataTable.BACnetIPAnalogOutputDataList;
                // Analog outputs use exactly the same switches and filters as analog inputs.
                for (int i = 0; i < analogOutputList.Count; i++)
                {
                    if (analogOutputList[i].Present_Value_usedevice)
                    {
                        analogOutputList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogOutputList[i].Present_Value_Device, "WORD_RW", validateInfo);
                    }

                    if (analogOutputList[i].Status_Flags_usedevice)
                    {
                        analogOutputList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogOutputList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (analogOutputList[i].Reliability_usedevice)
                    {
                        analogOutputList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogOutputList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (analogOutputList[i].Out_Of_Service_usedevice)
                    {
                        analogOutputList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogOutputList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    if (analogOutputList[i].Unsubscribed_COV == 2)
                    {
                        analogOutputList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogOutputList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }
                //Analog Value List
                List<GartaVan.BACNet.DataClasses.BACnetIPAnalogValueData> analogValueList = bacNetDataTable.BACnetIPAnalogValueDataList;
                for (int i = 0; i < analogValueList.Count; i++)
                {
                    if (analogValueList[i].Present_Value_usedevice)
                    {
                        analogValueList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Present_Value_Device, "WORD_RW", validateInfo);

                        // Analog values also carry Present_Value_TopDevice, checked under the same
                        // Present_Value_usedevice switch and with the same WORD_RW filter.
                        analogValueList[i].Present_Value_TopDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Present_Value_TopDevice, "WORD_RW", validateInfo);
                    }

                    if (analogValueList[i].Status_Flags_usedevice)
                    {
                        analogValueList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (analogValueList[i].Reliability_usedevice)
                    {
                        analogValueList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (analogValueList[i].Out_Of_Service_usedevice)
                    {
                        analogValueList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    if (analogValueList[i].Unsubscribed_COV == 2)
                    {
                        analogValueList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(analogValueList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }

                //Binary Input List
                List<GartaVan.BACNet.DataClasses.BACnetIPBinaryInputData> binaryInputList = bacNetDataTable.BACnetIPBinaryInputDataList;
                for (int i = 0; i < binaryInputList.Count; i++)
                {
                    if (binaryInputList[i].Present_Value_usedevice)
                    {
                        // Binary inputs filter the present value device as BIT_R_RW, where the
                        // analog lists use WORD_RW for the same property.
                        binaryInputList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryInputList[i].Present_Value_Device, "BIT_R_RW", validateInfo);
                    }

                    if (binaryInputList[i].Status_Flags_usedevice)
                    {
                        binaryInputList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryInputList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryInputList[i].Reliability_usedevice)
                    {
                        binaryInputList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryInputList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryInputList[i].Out_Of_Service_usedevice)
                    {
                        binaryInputList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryInputList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    if (binaryInputList[i].Unsubscribed_COV == 2)
                    {
                        binaryInputList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryInputList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }

                //Binary Output List
                List<GartaVan.BACNet.DataClasses.BACnetIPBinaryOutputData> binaryOutputList = bacNetDataTable.BACnetIPBinaryOutputDataList;
                for (int i = 0; i < binaryOutputList.Count; i++)
                {
                    if (binaryOutputList[i].Present_Value_usedevice)
                    {
                        // Binary outputs follow the binary input pattern: the present value is a
                        // bit, and status and reliability are words.
                        binaryOutputList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryOutputList[i].Present_Value_Device, "BIT_R_RW", validateInfo);
                    }

                    if (binaryOutputList[i].Status_Flags_usedevice)
                    {
                        binaryOutputList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryOutputList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryOutputList[i].Reliability_usedevice)
                    {
                        binaryOutputList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryOutputList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryOutputList[i].Out_Of_Service_usedevice)
                    {
                        binaryOutputList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryOutputList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    if (binaryOutputList[i].Unsubscribed_COV == 2)
                    {
                        binaryOutputList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryOutputList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }


                //Binary Value List
                List<GartaVan.BACNet.DataClasses.BACnetIPBinaryValueData> binaryValueList = bacNetDataTable.BACnetIPBinaryValueDataList;
                for (int i = 0; i < binaryValueList.Count; i++)
                {
                    if (binaryValueList[i].Present_Value_usedevice)
                    {
                        binaryValueList[i].Present_Value_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Present_Value_Device, "BIT_R_RW", validateInfo);

                        // For binary values the top device keeps the WORD_RW filter even though
                        // Present_Value_Device just above is filtered as a bit.
                        binaryValueList[i].Present_Value_TopDevice = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Present_Value_TopDevice, "WORD_RW", validateInfo);
                    }

                    if (binaryValueList[i].Status_Flags_usedevice)
                    {
                        binaryValueList[i].Status_Flags_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Status_Flags_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryValueList[i].Reliability_usedevice)
                    {
                        binaryValueList[i].Reliability_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Reliability_Device, "WORD_RW", validateInfo);
                    }

                    if (binaryValueList[i].Out_Of_Service_usedevice)
                    {
                        binaryValueList[i].Out_Of_Service_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Out_Of_Service_Device, "BIT_R_RW", validateInfo);
                    }

                    // As in every other object list, the COV device is checked only when
                    // Unsubscribed_COV equals 2.
                    if (binaryValueList[i].Unsubscribed_COV == 2)
                    {
                        binaryValueList[i].Unsubscribed_COV_Device = CheckAndRemoveDeviceAddressForUniversalComProtocol(binaryValueList[i].Unsubscribed_COV_Device, "BIT_R_RW", validateInfo);
                    }
                }
            }
        }
    }
}
