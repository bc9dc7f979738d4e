/*
 * Holds everything a project-settings printout needs in one flat object that can be saved as XML:
 * a print flag for each settings section, the caption text for each printed line, and the setting
 * values for each section, from system and communication settings through network services to
 * BACnet, EtherNetIP and MQTT. The class does no printing or calculation itself; callers set and
 * read its values through plain public properties, and XmlSerializer can write or rebuild the
 * whole tree through those same properties. The constructor sets the starting state consumers rely
 * on: section flags checked, most strings empty, numbers zero, lists empty and nested detail
 * objects already created. The nested classes hold the per-interface, per-driver, per-protocol and
 * per-address detail, and this class keeps them in fields and lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

using WindOINV3.Global;

using System.Security.AccessControl;
using GartaVan;

using GartaVan.Print.DataClasses;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Every piece of state is a private field behind a public read/write property with no
    /// validation, so whatever a caller assigns is stored and returned unchanged, including null
    /// strings and out-of-range numbers. XmlSerializer builds its XML from these public properties
    /// and their names. Renaming a property, changing its type or removing it therefore changes the
    /// document layout, and older saved data can no longer fill that value on load. The public
    /// parameterless constructor and the public nested types let the serializer create instances.
    /// </summary>
    public class PrintProjectSettingCDC
    {
        #region Declaration

        // Flags for system setting which is need to print
        private eCheckState systemSetting;
        /// <summary>
        /// The section flags from systemSetting through etherNetIP decide, section by section,
        /// whether a block belongs in the printout. The constructor sets every one of them to
        /// E_CHECKED, so a section is printed on a fresh object, and also on one rebuilt from XML
        /// that lacks that flag's element. Each flag is exposed under the same name with its first
        /// letter raised, except bacNet, which is exposed as BACnet, and the property name is what
        /// appears in the XML.
        /// </summary>
        private eCheckState commInterface;
        private eCheckState commDriver;
        private eCheckState commDriverNetwork;
        private eCheckState userCommunication;
        private eCheckState autorun;
        private eCheckState webServer;
        private eCheckState ftpServer;
        private eCheckState expansionModule;
        private eCheckState externalMemory;
        private eCheckState email;
        private eCheckState subHost;
        private eCheckState oILink;
        private eCheckState fontSetting;
        private eCheckState printer;
        private eCheckState bacNet;
        private eCheckState internalClock;
        private eCheckState mqttSettings;
        private eCheckState etherNetIP;

        // System setting
        private bool isLogoPictureEnable;
        /// <summary>
        /// displayLogoPicture, logoPictureName and the isLogoPictureEnable flag above are not
        /// assigned in the constructor. On a new object the two strings are therefore null and the
        /// flag is false until a caller or deserialization sets them, so code reading them cannot
        /// rely on the string.Empty default that most other strings here receive.
        /// </summary>
        private string displayLogoPicture;
        private string logoPictureName;
        /// <summary>
        /// The BCD and BIN texts are two independent strings that start empty; nothing in this
        /// class links them or makes one exclusive of the other, so whatever chooses between them
        /// has to set both consistently.
        /// </summary>
        private string scrNumFormatBCDStr;
        private string scrNumFormatBINStr;
        /// <summary>
        /// defaultScreen and startTime are signed 16-bit values, so they can hold -32768 to 32767.
        /// Both start at 0, and no setter checks them against any range the device accepts.
        /// </summary>
        private short defaultScreen;
        private short startTime;
        /// <summary>
        /// autoOFFStr carries the option text, while the numeric time, autoOFF, is published under
        /// the name AutoBackLightOffTime. The XML element therefore takes that property name rather
        /// than the field name; the text starts empty and the number starts at 0.
        /// </summary>
        private string autoOFFStr;
        private short autoOFF;
        /// <summary>
        /// The half-backlight setting is split the same way: halveBackLightStr is the text, and the
        /// short is published as HalveBackLightTime and starts at 0.
        /// </summary>
        private string halveBackLightStr;
        private short halveBackLight;
        private string lightOnScrChangeStr;
        /// <summary>
        /// The touch, beep and sound-file texts are three separate strings. The selected kind of
        /// sound lives in soundType further down, and nothing here keeps these texts in step with
        /// it.
        /// </summary>
        private string touchSoundStr;
        private string beepSoundStr;
        private string soundFileStr;
        /// <summary>
        /// soundID is a short that starts at 0. It is stored independently of soundType and
        /// soundFileStr, and the class does not cross-check the three.
        /// </summary>
        private short soundID;
        private string controlByDeviceStr;
        /// <summary>
        /// The control device name is kept as the text it was given; it starts empty and is neither
        /// parsed nor validated here.
        /// </summary>
        private string touchSoundControlDeviceName;
        private string enableMaintenceStr;
        private string useLargeFontStr;
        private string enableTwoPtPushStr;
        /// <summary>
        /// isShowBattery is the only boolean in the system-setting group that the constructor sets
        /// to true. Battery-related output is therefore on by default, while glove mode starts
        /// false and the logo flag is left at the bool default.
        /// </summary>
        private bool isShowBattery;
        private string batteryWarningStr;
        private string enableScriptErrorStr;
        private string systemLanguage;
        private string useSystemAreaStr;
        /// <summary>
        /// Device addresses such as systemAreaDevice, watchDevice and disableDeviceName are stored
        /// as plain text exactly as assigned; this class neither parses nor normalizes them.
        /// </summary>
        private string systemAreaDevice;
        private string useSystemArea3_4Str;
        private string clearKpdBitStr;
        private string oneSecStr;
        private string halfSecStr;
        private string watchDogStr;
        private string watchDevice;
        /// <summary>
        /// Unlike the signed shorts around it, writeValueFixPeriodTime is unsigned 16-bit (0 to
        /// 65535), so a negative period cannot be stored. It starts at 0, and the
        /// writeValueFixPeriod check state further down is a separate field.
        /// </summary>
        private ushort writeValueFixPeriodTime;
        private string disableSwitchStr;
        private string disableDeviceName;
        private string useDeviceCacheStr;
        private string startPartWithSyncStr;
        private string startZeroEntryModeStr;
        /// <summary>
        /// The two storage-method strings are published as StorageMethodStringData and
        /// StorageMethodNumericData, without the "Of" in the field names, and the XML element names
        /// follow those property names.
        /// </summary>
        private string storageMethodOfStringData;
        private string storageMethodOfNumericData;
        private bool isGloveModeEnable;
        private string enableGloveModeStr;

        // Store flags for checking the system setting should be printed or not
        // Change the value from bool to eCheckState type because there is no distinction between UnCheck and Un-Use on display.
        // If selected type is Un-Use, the value in XML file will be shown
        private eCheckState lightOnWithScreenChanging;
        /// <summary>
        /// Of these line-level states, all start E_UNCHECKED except touchSoundControlByDevice,
        /// which the constructor sets to E_CHECKED. The states are independent fields, so
        /// unchecking touchSound does not clear the device-control state.
        /// </summary>
        private eCheckState touchSound;
        /// <summary>
        /// soundType is an enum, not a check state, and starts as SoundType.BeepSound. Its property
        /// is also named SoundType; C# allows this and decides from context whether the name means
        /// the property or the enum type.
        /// </summary>
        private SoundType soundType;
        private eCheckState touchSoundControlByDevice;
        private eCheckState useSystemArea;
        private eCheckState writeValueFixPeriod;
        private eCheckState disableDevice;

        // Store system setting label
        private string titleLabel;
        /// <summary>
        /// The constructor sets each of these system-setting labels to string.Empty, except
        /// useLogoPictureLabel on the next line. This class never fills, translates or formats the
        /// labels, so the printed captions are exactly whatever a caller assigns.
        /// </summary>
        private string systemSettingLabel;
        /// <summary>
        /// useLogoPictureLabel is left out of the constructor, so it stays null until assigned,
        /// unlike the other labels in this group.
        /// </summary>
        private string useLogoPictureLabel;
        private string scrNumFormatLabel;
        private string defaultScrNumLabel;
        private string startTimeLabel;
        private string backLightLabel;
        private string timeMinLabel;
        private string soundIDLabel;
        private string systemLanguageLabel;
        private string systemAreaDeviceLabel;
        private string writeFixPeriodDeviceLabel;
        private string flashingCycleLabel;
        private string timeSecLabel;
        private string disableSwitchDeviceLabel;
        private string storageStrDataLabel;
        private string storageNumeDataLabel;

        // Store Communication Interface items
        private string commuInterfaceLabel;

        // Sub COM port = Serial1232
        private eSelectableProtocol serial1232Func;
        /// <summary>
        /// Each serial port keeps a protocol selector plus both an InterfaceTypeCase1 and an
        /// InterfaceTypeCase4 detail object. The constructor creates both objects for each of the
        /// three ports and sets the selector to E_PROTOCOL_NA. Neither detail object is null on a
        /// fresh instance, and this class does not choose between them.
        /// </summary>
        private InterfaceTypeCase1 serial1232Case1;
        private InterfaceTypeCase4 serial1232Case4;

        // ExCOM1 = Serial1422
        private eSelectableProtocol serial1422Func;
        private InterfaceTypeCase1 serial1422Case1;
        private InterfaceTypeCase4 serial1422Case4;

        // ExCOM2 = Serial 1485
        private eSelectableProtocol serial1485Func;
        private InterfaceTypeCase1 serial1485Case1;
        private InterfaceTypeCase4 serial1485Case4;

        /// <summary>
        /// ethernetCase2 is a single InterfaceTypeCase2 with no selector of its own. The
        /// constructor creates it, so it is non-null unless a caller replaces it with null through
        /// its property.
        /// </summary>
        private InterfaceTypeCase2 ethernetCase2;

        /// <summary>
        /// protocolList holds any number of ProtocolCases entries, each with its own selector and
        /// its own Case3 and Case5 objects. It starts empty, and the XmlElement attribute on its
        /// property writes each entry as a repeated ProtocolCases element with no wrapping list
        /// element.
        /// </summary>
        private List<ProtocolCases> protocolList;

        /// <summary>
        /// usb2 and usb1 each pair a protocol selector, starting at E_PROTOCOL_NA, with an
        /// InterfaceTypeCase5 object that the constructor creates.
        /// </summary>
        private eSelectableProtocol usb2;
        private InterfaceTypeCase5 usb2Case5;
        private eSelectableProtocol usb1;
        private InterfaceTypeCase5 usb1Case5;

        // It defines whether use wifi setting or not
        private bool isShowWifiInUsb2;
        /// <summary>
        /// The two Wi-Fi flags are plain booleans held outside the Case5 objects. The constructor
        /// sets both to false, and the Wi-Fi strings inside each Case5 object are kept whatever
        /// value these flags have.
        /// </summary>
        private bool isShowWifiInUsb1;
        /// <summary>
        /// isUseWireDefaultGateway is not set by the constructor, so it stays at the bool default
        /// of false until assigned, while the two Wi-Fi flags above are set to false explicitly.
        /// </summary>
        private bool isUseWireDefaultGateway;

        // Store Communication Driver items

        private string communicationDriverLabel;
        private string manufacturerLabel;
        private string commDriverLabel;

        /// <summary>
        /// externalCommList and externalCommCount are stored independently. Nothing in this class
        /// updates the count when entries are added or removed, so code that relies on the count
        /// has to set it together with the list. They start as an empty list and 0, which agree.
        /// </summary>
        private List<ExternalCommInfo> externalCommList;
        private int externalCommCount;
        /// <summary>
        /// The network-driver labels are named after the fields of PrintCommDriverNetworkCDC (ID,
        /// name, communication, driver, slave, IP, port), and like the other labels they start
        /// empty and are filled only from outside.
        /// </summary>
        private string commDriverNetworkLabel;
        private string commDriverNetworkIDLabel;
        private string commDriverNetworkNameLabel;
        private string commDriverNetworkCommLabel;
        private string commDriverNetworkDriverLabel;
        private string commDriverNetworkSlaveLabel;
        private string commDriverNetworkIPLabel;
        private string commDriverNetworkPortLabel;

        /// <summary>
        /// commDriverNetworkList and commDriverNetworkCount follow the same rule as the external
        /// driver list: the count is a separate integer that whoever fills the list must keep in
        /// step with it.
        /// </summary>
        private List<PrintCommDriverNetworkCDC> commDriverNetworkList;
        private int commDriverNetworkCount;

        private string userCommunicationLabel;
        private string protocolNOLabel;
        private string protocolNameLabel;
        private string reseiveTimeOutLabel;
        private string inchingFunLabel;
        private string inchingIntervalLabel;

        /// <summary>
        /// userCommProtocolList and userCommunicationCount are again a list and a separate count;
        /// both start empty or 0 and are not tied together by any code here.
        /// </summary>
        private List<PrintProtocolCDC> userCommProtocolList;
        private int userCommunicationCount;

        //UserCommunication
        private bool isSupportInching;  //初始點動設定欄位,是否有支援

        // Store Autorun items
        private bool isUserCommunicationInUse;
        /// <summary>
        /// In the autorun group only showPopUp is a check state; the rest are captions, option
        /// texts and short values.
        /// </summary>
        private string autoRunLabel;
        private string enableUSBAutorunStr;
        private string openPopupScreenStr;
        /// <summary>
        /// showPopUp starts E_UNCHECKED. popupScreenNo and the two coordinates are signed shorts
        /// that start at 0, and they are stored whatever state showPopUp is in.
        /// </summary>
        private eCheckState showPopUp;
        private string popupScreenNoLabel;
        private string cordinateLabel;
        private string cordinateXLabel;
        private string cordinateYLabel;
        private short popupScreenNo;
        private short cordinateX;
        private short cordinateY;

        // Store Web Server items
        private string useSystemWebPageStr;
        /// <summary>
        /// These option texts and the web-server booleans further down (remoteControlAndMonitor,
        /// remoteMonitorOnly, goBackToHomepage, sysInfoValue, sysInfoDevice) are independent
        /// fields. The constructor sets each of those booleans to false, and nothing here makes
        /// them mutually exclusive or keeps them in step with the texts.
        /// </summary>
        private string enableConMonStr;
        private string enabelMonOnlyStr;
        private string disableConMonStr;
        private string goBackToSysInfoStr;
        private string sysInfoValueStr;
        private string sysInfoDeviceStr;
        /// <summary>
        /// sysInfoMin, processingInterval and webPortNo are plain ints that start at 0. No bounds
        /// are applied, including the 0 to 65535 range of TCP ports.
        /// </summary>
        private int sysInfoMin;
        private string sysInfoDeviceValue;
        private string useGotoScreenToolStr;
        private string useCusWebPageStr;
        private int processingInterval;
        private int webPortNo;
        private string defaultShowingPageName;
        /// <summary>
        /// forbidWebServerFunctionCommunication is one of the few item-level states the constructor
        /// sets to E_CHECKED, so a new object records this restriction as on.
        /// </summary>
        private eCheckState forbidWebServerFunctionCommunication;
        private bool remoteControlAndMonitor;
        private bool remoteMonitorOnly;
        private bool goBackToHomepage;
        private bool sysInfoValue;
        private bool sysInfoDevice;
        /// <summary>
        /// This field is reached from outside only through the ShowGotoScreenTool property, so that
        /// property name, not the field name, is the XML element name. It starts E_UNCHECKED.
        /// </summary>
        private eCheckState showGotoScreenToolshowGotoScreenTool;

        private string webServerLabel;
        private string sysInfoMinLabel;
        private string executionIntervalLabel;
        private string webPortNoLabel;
        private string defaultShowPageLabel;

        // Store FTP Server items
        private string ftpServerLabel;

        // Show check box if the value is E_CHECKED on display (Un-Use to Check)
        private string enableFTPServerStr;
        /// <summary>
        /// enableFTPSever starts E_UNCHECKED, and ftpPortNo and ftpValueData start at 0. The
        /// property keeps the same spelling, EnableFTPSever, and saved XML must use that element
        /// name for the value to load.
        /// </summary>
        private eCheckState enableFTPSever;
        private string ftpPortNoLabel;
        private int ftpPortNo;
        private string inacTimeoutLabel;
        private int ftpValueData;
        private string ftpDeviceName;
        private string ftpValueStr;
        private string ftpDeviceStr;
        /// <summary>
        /// ftpValue and chkSpecifyTarget are booleans that start false. They are stored next to the
        /// texts ftpValueStr and specifyTargetStr, and neither is derived from the other.
        /// </summary>
        private bool ftpValue;
        private string specifyTargetStr;
        private string specifyTargetValue;
        private bool chkSpecifyTarget;
        private string ftpLocationLabel;
        private string ftpLocation;

        // Store Expansion Module items
        private string expansionModuleLabel;
        /// <summary>
        /// optionSettings below is a single byte that starts at 0x00. It is stored and returned as
        /// a whole; this class never reads or sets individual bits of it.
        /// </summary>
        private string useCyclicStr;
        // option 類型為 byte 型態
        private byte optionSettings;
        private string scriptIDLabel;
        private string scriptNameLabel;
        private string excuIntervalLabel;
        private string plus10SecLabel;
        /// <summary>
        /// scriptID and excuInterval are ints that start at 0, and scriptName starts empty. Because
        /// they are single values rather than a list, this object holds one script entry.
        /// </summary>
        private int scriptID;
        private string scriptName;
        private int excuInterval;

        // Extranal Memory items
        private string externalMemoryLabel;
        private string externalFolderLabel;
        /// <summary>
        /// The access folder is a plain string that starts empty; it is not checked, combined with
        /// a root path or normalized here.
        /// </summary>
        private string cFAccessFolder;
        private string removeFileStr;
        /// <summary>
        /// useEraseFunction is the only check state in the external-memory group, and it starts
        /// E_CHECKED. The "all files" texts and eraseTriggerDeviceCFCard next to it start empty.
        /// </summary>
        private eCheckState useEraseFunction;
        private string allScreenShotStr;
        private string allAlarmLogFileStr;
        private string allDataLogFileStr;
        private string allOperaLogFileStr;
        private string extDeviceLabel;
        private string eraseTriggerDeviceCFCard;

        // Email items
        private string hostNameStr;
        /// <summary>
        /// Most email settings come as a value field plus a field ending in Device, for example
        /// senderName with senderNameDevice. The two halves are stored independently and the
        /// strings start empty. isSettingByValueOfDeviceAddress is a separate check state, and
        /// nothing in this class uses it to choose between the halves.
        /// </summary>
        private string hostName;
        private string ipAddressEStr;
        private string ipAddressE;
        private string outgoingMailSerDevice;
        /// <summary>
        /// outgoingMailSerPortNo is an int that starts at 0, while its Device counterpart is text,
        /// so the two halves of this pair differ in type.
        /// </summary>
        private int outgoingMailSerPortNo;
        private string outgoingMailSerPortNoDevice;
        private string senderEmailAddress;
        private string senderEmailAddressDevice;
        private string senderName;
        private string senderNameDevice;
        private string useSecureConnectionStr;
        private string useSecureConnectionDevice;
        private string requireAuthSendMailStr;
        private string requireAuthSendMailDevice;
        private string accountName;
        private string accountNameDevice;
        private string passwordValue;
        private string passwordValueDevice;
        private string specifyGeneralAndAuthStr;
        private string specifyDevice;
        private string copyAsDefaultStr;
        private string copyAsDefaultDevice;
        /// <summary>
        /// The four email check states all start E_UNCHECKED and are stored independently of the
        /// value and Device strings above.
        /// </summary>
        private eCheckState isHostNameChecked;
        private eCheckState isAuthenticated;
        private eCheckState isSettingByValueOfDeviceAddress;
        private eCheckState isCopyAsTheDefaultValue;

        // Email Title
        private string emailLabel;
        private string generalSettingLabel;
        private string outgoingMailServerLabel;
        private string outgoingMailSerPortNoLabel;
        private string senderEmailAddressLabel;
        private string senderNameLabel;
        private string authenticationSettingLabel;
        private string accountNameLabel;
        private string passwordLabel;
        private string advancedSettingLabel;
        private string specifyDeviceLabel;

        // Sub-host items
        private string subHostLabel;
        private string protocolLabel;
        private string addressOfHMILabel;
        private string settingLabel;
        /// <summary>
        /// These three headers are named after the three values of each SubHostAddressCDC row in
        /// settingList: address number, device address and B/W type.
        /// </summary>
        private string addressNoHeaderLabel;
        private string deviceAddressHeaderLabel;
        private string bwHeaderLabel;

        /// <summary>
        /// The sub-host option texts, the strings monitorOfAllStationNo and monitorOfEachStationNo,
        /// and the three check states further down are all separate fields. The check states start
        /// E_UNCHECKED and isSetSubhostData starts false.
        /// </summary>
        private string monitorAllSlaveNoStr;
        private string monitorOfAllStationNo;
        private string monitorEachSlaveNoStr;
        private string monitorOfEachStationNo;
        private string keepSlaveNoStr;
        private bool isSetSubhostData;
        private eCheckState monitorOfAllStationNoCheckState;
        private eCheckState monitorOfEachStationNoCheckState;
        private eCheckState keepRunningWithSkipingStationNoCheckState;

        private string subHostProtocolName;
        /// <summary>
        /// settingList holds SubHostAddressCDC rows, and settingListCount is a separate int. The
        /// constructor starts them as an empty list and 0; after that the count is whatever a
        /// caller sets. Each row is serialized as a repeated SubHostAddressCDC element with no
        /// wrapper.
        /// </summary>
        private List<SubHostAddressCDC> settingList;
        private int settingListCount;

        // OILink items
        private string oILinkLabel;
        /// <summary>
        /// oILinkType starts at E_INVALID_OILINK_TYPE rather than at a real link type, and
        /// oILinkTypeStr holds the link text separately.
        /// </summary>
        private eOILinkType oILinkType;
        private string oIStationLabel;
        private string oILinkTypeStr;
        private string slaveSettingLabel;
        /// <summary>
        /// The fifteen slave texts are separate fields with separate properties, Slave1Str to
        /// Slave15Str, and each appears as its own XML element. Supporting one more slave means
        /// adding a field, a property and a constructor line.
        /// </summary>
        private string slave1Str;
        private string slave2Str;
        private string slave3Str;
        private string slave4Str;
        private string slave5Str;
        private string slave6Str;
        private string slave7Str;
        private string slave8Str;
        private string slave9Str;
        private string slave10Str;
        private string slave11Str;
        private string slave12Str;
        private string slave13Str;
        private string slave14Str;
        private string slave15Str;

        // Font Setting items
        private string fontSettingLabel;
        private string optionalFontLabel;
        /// <summary>
        /// Each optional font has its own text field, and each starts empty.
        /// </summary>
        private string japaneseFirStr;
        private string japaneseSecStr;
        private string chineseStr;
        private string taiwaneseStr;
        private string koreanStr;
        private string europeanLarStr;
        private string europeanCenStr;
        private string balticStr;
        private string cyrillicStr;
        /// <summary>
        /// useKanji is a string, and the boolean isUseKanjiEnable next to it is a separate field;
        /// they start empty and false.
        /// </summary>
        private string useKanji;
        private bool isUseKanjiEnable;

        // Printer items
        private string printerLabel;
        private string paperSizeLabel;
        /// <summary>
        /// paperSize is free text rather than an enum, and isUsePrinter starts false while the
        /// printer section flag starts E_CHECKED.
        /// </summary>
        private string paperSize;
        private string reverseModeStr;
        private bool isUsePrinter;

        //BACnet
        private string bacnetLabel;
        /// <summary>
        /// bacnetCheckStatus is a string, not an eCheckState, so its content is free text assigned
        /// from outside; it starts empty.
        /// </summary>
        private string bacnetCheckStatus;

        /// <summary>
        /// printBACnetIPDataTable is created by its field initializer, which runs before the
        /// constructor body. The constructor does not touch it, so it is non-null on any new
        /// instance unless it is later replaced through its property.
        /// </summary>
        private PrintBACnetIPDataTable printBACnetIPDataTable = new PrintBACnetIPDataTable();

        // InteranlClock
        private string internalClockLabel;
        private string sntpServerLabel;
        /// <summary>
        /// Every SNTP value here is a string, including the cycle, time zone and daylight-saving
        /// start and end; nothing parses them into times or numbers. Each value has a separate Str
        /// companion except sntpPower and sntpDaylight.
        /// </summary>
        private string sntpHostName;
        private string sntpHostNameStr;
        private string sntpIPAddress;
        private string sntpIPAddressStr;
        private string sntpTimeAutoLabel;
        private string sntpCycle;
        private string sntpCycleStr;
        private string sntpPower;
        private string sntpTimeZone;
        private string sntpTimeZoneStr;
        private string sntpDaylight;
        private string sntpDaylightStart;
        private string sntpDaylightStartStr;
        private string sntpDaylightEnd;
        private string sntpDaylightEndStr;

        //EtherNetIP
        private string etherNetIPLabel;
        private string etherNetIPCheckStatus;
        /// <summary>
        /// etherNetIPCheckStatus above is free text like bacnetCheckStatus. This data object is
        /// created by its initializer and the constructor does not touch it.
        /// </summary>
        private PrintEtherNetIPSettingData printEtherNetIPData
            = new PrintEtherNetIPSettingData();

        // Whether there is no content to show in the print
        private string noContentLabel;

        // It shows when the item isn't in use
        private string notUseLabel;

        #region MQTT
        //MQTT
        private string mqttLabel;
        /// <summary>
        /// mqttCheckStatus is also free text rather than a check state, and it starts empty.
        /// </summary>
        private string mqttCheckStatus;
        /// <summary>
        /// The MQTT table is created here, and the constructor creates another one as its last
        /// step, so after construction the field holds the instance made in the constructor.
        /// </summary>
        private PrintMQTTTable printMQTTTable = new PrintMQTTTable();
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// The properties from here on are plain pass-throughs: each getter returns its field and
        /// each setter stores the value with no check, conversion or change notification. Null or
        /// out-of-range assignments are accepted and only show up where the values are used.
        /// </summary>
        public eCheckState SystemSetting
        {
            get { return systemSetting; }
            set { systemSetting = value; }
        }

        public eCheckState CommInterface
        {
            get { return commInterface; }
            set { commInterface = value; }
        }

        public eCheckState CommDriver
        {
            get { return commDriver; }
            set { commDriver = value; }
        }

        public eCheckState CommDriverNetwork
        {
            get { return commDriverNetwork; }
            set { commDriverNetwork = value; }
        }

        public eCheckState UserCommunication
        {
            get { return userCommunication; }
            set { userCommunication = value; }
        }

        public eCheckState Autorun
        {
            get { return autorun; }
            set { autorun = value; }
        }

        public eCheckState WebServer
        {
            get { return webServer; }
            set { webServer = value; }
        }

        public eCheckState FtpServer
        {
            get { return ftpServer; }
            set { ftpServer = value; }
        }

        public eCheckState ExpansionModule
        {
            get { return expansionModule; }
            set { expansionModule = value; }
        }

        public eCheckState ExternalMemory
        {
            get { return externalMemory; }
            set { externalMemory = value; }
        }

        public eCheckState Email
        {
            get { return email; }
            set { email = value; }
        }

        public eCheckState SubHost
        {
            get { return subHost; }
            set { subHost = value; }
        }

        public eCheckState OILink
        {
            get { return oILink; }
            set { oILink = value; }
        }

        public eCheckState FontSetting
        {
            get { return fontSetting; }
            set { fontSetting = value; }
        }

        public eCheckState Printer
        {
            get { return printer; }
            set { printer = value; }
        }

        /// <summary>
        /// BACnet reads and writes the bacNet field; the differing capitalization matters for the
        /// XML element name, which is BACnet.
        /// </summary>
        public eCheckState BACnet
        {
            get { return bacNet; }
            set { bacNet = value; }
        }

        public eCheckState InternalClock
        {
            get { return internalClock; }
            set { internalClock = value; }
        }

        public eCheckState MqttSettings
        {
            get { return mqttSettings; }
            set { mqttSettings = value; }
        }

        public eCheckState EtherNetIP
        {
            get { return etherNetIP; }
            set { etherNetIP = value; }
        }

        public bool IsLogoPictureEnable
        {
            get { return isLogoPictureEnable; }
            set { isLogoPictureEnable = value; }
        }

        public string LogoPictureName
        {
            get { return logoPictureName; }
            set { logoPictureName = value; }
        }

        public string DisplayLogoPicture
        {
            get { return displayLogoPicture; }
            set { displayLogoPicture = value; }
        }

        public string ScrNumFormatBCDStr
        {
            get { return scrNumFormatBCDStr; }
            set { scrNumFormatBCDStr = value; }
        }

        public string ScrNumFormatBINStr
        {
            get { return scrNumFormatBINStr; }
            set { scrNumFormatBINStr = value; }
        }

        public short DefaultScreen
        {
            get { return defaultScreen; }
            set { defaultScreen = value; }
        }

        public short StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public string AutoOFFStr
        {
            get { return autoOFFStr; }
            set { autoOFFStr = value; }
        }

        /// <summary>
        /// AutoBackLightOffTime is the public name of autoOFF, and callers and saved XML have to
        /// use this name.
        /// </summary>
        public short AutoBackLightOffTime
        {
            get { return autoOFF; }
            set { autoOFF = value; }
        }

        public string HalveBackLightStr
        {
            get { return halveBackLightStr; }
            set { halveBackLightStr = value; }
        }

        /// <summary>
        /// HalveBackLightTime is the public name of halveBackLight, and the XML element carries
        /// this name.
        /// </summary>
        public short HalveBackLightTime
        {
            get { return halveBackLight; }
            set { halveBackLight = value; }
        }

        public string LightOnScrChangeStr
        {
            get { return lightOnScrChangeStr; }
            set { lightOnScrChangeStr = value; }
        }

        public string TouchSoundStr
        {
            get { return touchSoundStr; }
            set { touchSoundStr = value; }
        }

        public string BeepSoundStr
        {
            get { return beepSoundStr; }
            set { beepSoundStr = value; }
        }

        public string SoundFileStr
        {
            get { return soundFileStr; }
            set { soundFileStr = value; }
        }

        public short SoundID
        {
            get { return soundID; }
            set { soundID = value; }
        }

        public string ControlByDeviceStr
        {
            get { return controlByDeviceStr; }
            set { controlByDeviceStr = value; }
        }

        public string TouchSoundControlDeviceName
        {
            get { return touchSoundControlDeviceName; }
            set { touchSoundControlDeviceName = value; }
        }

        public string EnableMaintenceStr
        {
            get { return enableMaintenceStr; }
            set { enableMaintenceStr = value; }
        }

        public string UseLargeFontStr
        {
            get { return useLargeFontStr; }
            set { useLargeFontStr = value; }
        }

        public string EnableTwoPtPushStr
        {
            get { return enableTwoPtPushStr; }
            set { enableTwoPtPushStr = value; }
        }

        public bool IsShowBattery
        {
            get { return isShowBattery; }
            set { isShowBattery = value; }
        }

        public string BatteryWarningStr
        {
            get { return batteryWarningStr; }
            set { batteryWarningStr = value; }
        }

        public string EnableScriptErrorStr
        {
            get { return enableScriptErrorStr; }
            set { enableScriptErrorStr = value; }
        }

        public string SystemLanguage
        {
            get { return systemLanguage; }
            set { systemLanguage = value; }
        }

        public string UseSystemAreaStr
        {
            get { return useSystemAreaStr; }
            set { useSystemAreaStr = value; }
        }

        public string SystemAreaDevice
        {
            get { return systemAreaDevice; }
            set { systemAreaDevice = value; }
        }

        public string UseSystemArea3_4Str
        {
            get { return useSystemArea3_4Str; }
            set { useSystemArea3_4Str = value; }
        }

        public string ClearKpdBitStr
        {
            get { return clearKpdBitStr; }
            set { clearKpdBitStr = value; }
        }

        public string OneSecStr
        {
            get { return oneSecStr; }
            set { oneSecStr = value; }
        }

        public string HalfSecStr
        {
            get { return halfSecStr; }
            set { halfSecStr = value; }
        }

        public string WatchDogStr
        {
            get { return watchDogStr; }
            set { watchDogStr = value; }
        }

        public string WatchDevice
        {
            get { return watchDevice; }
            set { watchDevice = value; }
        }

        /// <summary>
        /// Assigning an int here needs an explicit cast to ushort. In the default unchecked context
        /// a negative number wraps, so -1 becomes 65535 rather than raising an error.
        /// </summary>
        public ushort WriteValueFixPeriodTime
        {
            get { return writeValueFixPeriodTime; }
            set { writeValueFixPeriodTime = value; }
        }

        public string DisableSwitchStr
        {
            get { return disableSwitchStr; }
            set { disableSwitchStr = value; }
        }

        public string DisableDeviceName
        {
            get { return disableDeviceName; }
            set { disableDeviceName = value; }
        }

        public string UseDeviceCacheStr
        {
            get { return useDeviceCacheStr; }
            set { useDeviceCacheStr = value; }
        }

        public string StartPartWithSyncStr
        {
            get { return startPartWithSyncStr; }
            set { startPartWithSyncStr = value; }
        }

        public string StartZeroEntryModeStr
        {
            get { return startZeroEntryModeStr; }
            set { startZeroEntryModeStr = value; }
        }

        /// <summary>
        /// The "Of" dropped from the field name here is also absent from the XML element name.
        /// </summary>
        public string StorageMethodStringData
        {
            get { return storageMethodOfStringData; }
            set { storageMethodOfStringData = value; }
        }

        public string StorageMethodNumericData
        {
            get { return storageMethodOfNumericData; }
            set { storageMethodOfNumericData = value; }
        }

        public bool IsGloveModeEnable
        {
            get { return isGloveModeEnable; }
            set { isGloveModeEnable = value; }
        }

        public string EnableGloveModeStr
        {
            get { return enableGloveModeStr; }
            set { enableGloveModeStr = value; }
        }

        public eCheckState LightOnWithScreenChanging
        {
            get { return lightOnWithScreenChanging; }
            set { lightOnWithScreenChanging = value; }
        }

        public eCheckState TouchSound
        {
            get { return touchSound; }
            set { touchSound = value; }
        }

        public eCheckState TouchSoundControlByDevice
        {
            get { return touchSoundControlByDevice; }
            set { touchSoundControlByDevice = value; }
        }

        /// <summary>
        /// Inside this class the name SoundType can mean this property or the enum type; the
        /// constructor's SoundType.BeepSound resolves to the enum member.
        /// </summary>
        public SoundType SoundType
        {
            get { return soundType; }
            set { soundType = value; }
        }

        public eCheckState UseSystemArea
        {
            get { return useSystemArea; }
            set { useSystemArea = value; }
        }

        public eCheckState WriteValueFixPeriod
        {
            get { return writeValueFixPeriod; }
            set { writeValueFixPeriod = value; }
        }

        public eCheckState DisableDevice
        {
            get { return disableDevice; }
            set { disableDevice = value; }
        }

        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        public string UseLogoPictureLabel
        {
            get { return useLogoPictureLabel; }
            set { useLogoPictureLabel = value; }
        }

        public string SystemSettingLabel
        {
            get { return systemSettingLabel; }
            set { systemSettingLabel = value; }
        }

        public string ScrNumFormatLabel
        {
            get { return scrNumFormatLabel; }
            set { scrNumFormatLabel = value; }
        }

        public string DefaultScrNumLabel
        {
            get { return defaultScrNumLabel; }
            set { defaultScrNumLabel = value; }
        }

        public string StartTimeLabel
        {
            get { return startTimeLabel; }
            set { startTimeLabel = value; }
        }

        public string BackLightLabel
        {
            get { return backLightLabel; }
            set { backLightLabel = value; }
        }

        public string TimeMinLabel
        {
            get { return timeMinLabel; }
            set { timeMinLabel = value; }
        }

        public string SoundIDLabel
        {
            get { return soundIDLabel; }
            set { soundIDLabel = value; }
        }

        public string SystemLanguageLabel
        {
            get { return systemLanguageLabel; }
            set { systemLanguageLabel = value; }
        }

        public string SystemAreaDeviceLabel
        {
            get { return systemAreaDeviceLabel; }
            set { systemAreaDeviceLabel = value; }
        }

        public string WriteFixPeriodDeviceLabel
        {
            get { return writeFixPeriodDeviceLabel; }
            set { writeFixPeriodDeviceLabel = value; }
        }

        public string FlashingCycleLabel
        {
            get { return flashingCycleLabel; }
            set { flashingCycleLabel = value; }
        }

        public string TimeSecLabel
        {
            get { return timeSecLabel; }
            set { timeSecLabel = value; }
        }

        public string DisableSwitchDeviceLabel
        {
            get { return disableSwitchDeviceLabel; }
            set { disableSwitchDeviceLabel = value; }
        }

        public string StorageStrDataLabel
        {
            get { return storageStrDataLabel; }
            set { storageStrDataLabel = value; }
        }

        public string StorageNumeDataLabel
        {
            get { return storageNumeDataLabel; }
            set { storageNumeDataLabel = value; }
        }

        public string CommuInterfaceLabel
        {
            get { return commuInterfaceLabel; }
            set { commuInterfaceLabel = value; }
        }

        public eSelectableProtocol Serial1232Func
        {
            get { return serial1232Func; }
            set { serial1232Func = value; }
        }

        public InterfaceTypeCase1 Serial1232Case1
        {
            get { return serial1232Case1; }
            set { serial1232Case1 = value; }
        }

        public InterfaceTypeCase4 Serial1232Case4
        {
            get { return serial1232Case4; }
            set { serial1232Case4 = value; }
        }

        public eSelectableProtocol Serial1422Func
        {
            get { return serial1422Func; }
            set { serial1422Func = value; }
        }

        public InterfaceTypeCase1 Serial1422Case1
        {
            get { return serial1422Case1; }
            set { serial1422Case1 = value; }
        }

        public InterfaceTypeCase4 Serial1422Case4
        {
            get { return serial1422Case4; }
            set { serial1422Case4 = value; }
        }

        public eSelectableProtocol Serial1485Func
        {
            get { return serial1485Func; }
            set { serial1485Func = value; }
        }

        public InterfaceTypeCase1 Serial1485Case1
        {
            get { return serial1485Case1; }
            set { serial1485Case1 = value; }
        }

        public InterfaceTypeCase4 Serial1485Case4
        {
            get { return serial1485Case4; }
            set { serial1485Case4 = value; }
        }

        public InterfaceTypeCase2 EthernetCase2
        {
            get { return ethernetCase2; }
            set { ethernetCase2 = value; }
        }

        /// <summary>
        /// With XmlElement on a list property, XmlSerializer writes each entry as its own
        /// ProtocolCases element directly under this object, with no container element, and reads
        /// the same flat layout back. Switching to an array-style attribute would change the file
        /// format.
        /// </summary>
        [XmlElement(ElementName = "ProtocolCases")]
        public List<ProtocolCases> ProtocolList
        {
            get { return protocolList; }
            set { protocolList = value; }
        }

        public eSelectableProtocol Usb2
        {
            get { return usb2; }
            set { usb2 = value; }
        }

        public InterfaceTypeCase5 Usb2Case5
        {
            get { return usb2Case5; }
            set { usb2Case5 = value; }
        }

        public eSelectableProtocol Usb1
        {
            get { return usb1; }
            set { usb1 = value; }
        }

        public InterfaceTypeCase5 Usb1Case5
        {
            get { return usb1Case5; }
            set { usb1Case5 = value; }
        }

        public bool IsShowWifiInUsb2
        {
            get { return isShowWifiInUsb2; }
            set { isShowWifiInUsb2 = value; }
        }

        public bool IsShowWifiInUsb1
        {
            get { return isShowWifiInUsb1; }
            set { isShowWifiInUsb1 = value; }
        }

        public bool IsUseWireDefaultGateway
        {
            get { return isUseWireDefaultGateway; }
            set { isUseWireDefaultGateway = value; }
        }

        public string CommunicationDriverLabel
        {
            get { return communicationDriverLabel; }
            set { communicationDriverLabel = value; }
        }

        public string ManufacturerLabel
        {
            get { return manufacturerLabel; }
            set { manufacturerLabel = value; }
        }

        public string CommDriverLabel
        {
            get { return commDriverLabel; }
            set { commDriverLabel = value; }
        }

        /// <summary>
        /// Serialized flat like ProtocolList, with one ExternalCommInfo element per entry.
        /// ExternalCommCount is written as its own element and is not checked against the number of
        /// entries on load.
        /// </summary>
        [XmlElement(ElementName = "ExternalCommInfo")]
        public List<ExternalCommInfo> ExternalCommList
        {
            get { return externalCommList; }
            set { externalCommList = value; }
        }

        public int ExternalCommCount
        {
            get { return externalCommCount; }
            set { externalCommCount = value; }
        }

        public string CommDriverNetworkLabel
        {
            get { return commDriverNetworkLabel; }
            set { commDriverNetworkLabel = value; }
        }

        public string CommDriverNetworkIDLabel
        {
            get { return commDriverNetworkIDLabel; }
            set { commDriverNetworkIDLabel = value; }
        }

        public string CommDriverNetworkNameLabel
        {
            get { return commDriverNetworkNameLabel; }
            set { commDriverNetworkNameLabel = value; }
        }

        public string CommDriverNetworkCommLabel
        {
            get { return commDriverNetworkCommLabel; }
            set { commDriverNetworkCommLabel = value; }
        }

        public string CommDriverNetworkDriverLabel
        {
            get { return commDriverNetworkDriverLabel; }
            set { commDriverNetworkDriverLabel = value; }
        }

        public string CommDriverNetworkSlaveLabel
        {
            get { return commDriverNetworkSlaveLabel; }
            set { commDriverNetworkSlaveLabel = value; }
        }

        public string CommDriverNetworkIPLabel
        {
            get { return commDriverNetworkIPLabel; }
            set { commDriverNetworkIPLabel = value; }
        }

        public string CommDriverNetworkPortLabel
        {
            get { return commDriverNetworkPortLabel; }
            set { commDriverNetworkPortLabel = value; }
        }

        /// <summary>
        /// One PrintCommDriverNetworkCDC element per row, written flat under this object;
        /// XmlSerializer keeps the list order when writing and reading.
        /// </summary>
        [XmlElement(ElementName = "PrintCommDriverNetworkCDC")]
        public List<PrintCommDriverNetworkCDC> CommDriverNetworkList
        {
            get { return commDriverNetworkList; }
            set { commDriverNetworkList = value; }
        }

        /// <summary>
        /// Like the other count properties, this value is written and read as its own element,
        /// independent of the list's actual length.
        /// </summary>
        public int CommDriverNetworkCount
        {
            get { return commDriverNetworkCount; }
            set { commDriverNetworkCount = value; }
        }

        public string UserCommunicationLabel
        {
            get { return userCommunicationLabel; }
            set { userCommunicationLabel = value; }
        }

        public string ProtocolNOLabel
        {
            get { return protocolNOLabel; }
            set { protocolNOLabel = value; }
        }

        public string ProtocolNameLabel
        {
            get { return protocolNameLabel; }
            set { protocolNameLabel = value; }
        }

        public string ReseiveTimeOutLabel
        {
            get { return reseiveTimeOutLabel; }
            set { reseiveTimeOutLabel = value; }
        }

        public string InchingFunLabel
        {
            get { return inchingFunLabel; }
            set { inchingFunLabel = value; }
        }

        public string InchingIntervalLabel
        {
            get { return inchingIntervalLabel; }
            set { inchingIntervalLabel = value; }
        }

        /// <summary>
        /// Flat PrintProtocolCDC elements, one per protocol. The setter can replace the whole list,
        /// including with null, which the constructor's empty list otherwise avoids.
        /// </summary>
        [XmlElement(ElementName = "PrintProtocolCDC")]
        public List<PrintProtocolCDC> UserCommProtocolList
        {
            get { return userCommProtocolList; }
            set { userCommProtocolList = value; }
        }

        public int UserCommunicationCount
        {
            get { return userCommunicationCount; }
            set { userCommunicationCount = value; }
        }

        /// <summary>
        /// IsSupportInching and IsUserCommunicationInUse are plain booleans that the constructor
        /// sets to false; neither filters or changes UserCommProtocolList.
        /// </summary>
        public bool IsSupportInching
        {
            get { return isSupportInching; }
            set { isSupportInching = value; }
        }

        public bool IsUserCommunicationInUse
        {
            get { return isUserCommunicationInUse; }
            set { isUserCommunicationInUse = value; }
        }

        public string AutoRunLabel
        {
            get { return autoRunLabel; }
            set { autoRunLabel = value; }
        }

        public string EnableUSBAutorunStr
        {
            get { return enableUSBAutorunStr; }
            set { enableUSBAutorunStr = value; }
        }

        public string OpenPopupScreenStr
        {
            get { return openPopupScreenStr; }
            set { openPopupScreenStr = value; }
        }

        public eCheckState ShowPopUp
        {
            get { return showPopUp; }
            set { showPopUp = value; }
        }

        public string PopupScreenNoLabel
        {
            get { return popupScreenNoLabel; }
            set { popupScreenNoLabel = value; }
        }

        public string CordinateLabel
        {
            get { return cordinateLabel; }
            set { cordinateLabel = value; }
        }

        public string CordinateXLabel
        {
            get { return cordinateXLabel; }
            set { cordinateXLabel = value; }
        }

        public string CordinateYLabel
        {
            get { return cordinateYLabel; }
            set { cordinateYLabel = value; }
        }

        public short PopupScreenNo
        {
            get { return popupScreenNo; }
            set { popupScreenNo = value; }
        }

        public short CordinateX
        {
            get { return cordinateX; }
            set { cordinateX = value; }
        }

        public short CordinateY
        {
            get { return cordinateY; }
            set { cordinateY = value; }
        }

        public string UseSystemWebPageStr
        {
            get { return useSystemWebPageStr; }
            set { useSystemWebPageStr = value; }
        }

        public string EnableConMonStr
        {
            get { return enableConMonStr; }
            set { enableConMonStr = value; }
        }

        public string EnabelMonOnlyStr
        {
            get { return enabelMonOnlyStr; }
            set { enabelMonOnlyStr = value; }
        }

        public string DisableConMonStr
        {
            get { return disableConMonStr; }
            set { disableConMonStr = value; }
        }

        public string GoBackToSysInfoStr
        {
            get { return goBackToSysInfoStr; }
            set { goBackToSysInfoStr = value; }
        }

        public string SysInfoValueStr
        {
            get { return sysInfoValueStr; }
            set { sysInfoValueStr = value; }
        }

        public string SysInfoDeviceStr
        {
            get { return sysInfoDeviceStr; }
            set { sysInfoDeviceStr = value; }
        }

        public int SysInfoMin
        {
            get { return sysInfoMin; }
            set { sysInfoMin = value; }
        }

        public string SysInfoDeviceValue
        {
            get { return sysInfoDeviceValue; }
            set { sysInfoDeviceValue = value; }
        }

        public string UseGotoScreenToolStr
        {
            get { return useGotoScreenToolStr; }
            set { useGotoScreenToolStr = value; }
        }

        public string UseCusWebPageStr
        {
            get { return useCusWebPageStr; }
            set { useCusWebPageStr = value; }
        }

        public int ProcessingInterval
        {
            get { return processingInterval; }
            set { processingInterval = value; }
        }

        public int WebPortNo
        {
            get { return webPortNo; }
            set { webPortNo = value; }
        }

        public string DefaultShowingPageName
        {
            get { return defaultShowingPageName; }
            set { defaultShowingPageName = value; }
        }

        public eCheckState ForbidWebServerFunctionCommunication
        {
            get { return forbidWebServerFunctionCommunication; }
            set { forbidWebServerFunctionCommunication = value; }
        }

        public bool RemoteControlAndMonitor
        {
            get { return remoteControlAndMonitor; }
            set { remoteControlAndMonitor = value; }
        }

        public bool RemoteMonitorOnly
        {
            get { return remoteMonitorOnly; }
            set { remoteMonitorOnly = value; }
        }

        public bool GoBackToHomepage
        {
            get { return goBackToHomepage; }
            set { goBackToHomepage = value; }
        }

        public bool SysInfoValue
        {
            get { return sysInfoValue; }
            set { sysInfoValue = value; }
        }

        public bool SysInfoDevice
        {
            get { return sysInfoDevice; }
            set { sysInfoDevice = value; }
        }

        /// <summary>
        /// This property is the only public route to its oddly named backing field, so
        /// ShowGotoScreenTool is the name saved XML must use.
        /// </summary>
        public eCheckState ShowGotoScreenTool
        {
            get { return showGotoScreenToolshowGotoScreenTool; }
            set { showGotoScreenToolshowGotoScreenTool = value; }
        }

        public string WebServerLabel
        {
            get { return webServerLabel; }
            set { webServerLabel = value; }
        }

        public string SysInfoMinLabel
        {
            get { return sysInfoMinLabel; }
            set { sysInfoMinLabel = value; }
        }

        public string ExecutionIntervalLabel
        {
            get { return executionIntervalLabel; }
            set { executionIntervalLabel = value; }
        }

        public string WebPortNoLabel
        {
            get { return webPortNoLabel; }
            set { webPortNoLabel = value; }
        }

        public string DefaultShowPageLabel
        {
            get { return defaultShowPageLabel; }
            set { defaultShowPageLabel = value; }
        }

        public string FtpServerLabel
        {
            get { return ftpServerLabel; }
            set { ftpServerLabel = value; }
        }

        public string EnableFTPServerStr
        {
            get { return enableFTPServerStr; }
            set { enableFTPServerStr = value; }
        }

        public eCheckState EnableFTPSever
        {
            get { return enableFTPSever; }
            set { enableFTPSever = value; }
        }

        public string FtpPortNoLabel
        {
            get { return ftpPortNoLabel; }
            set { ftpPortNoLabel = value; }
        }

        public int FtpPortNo
        {
            get { return ftpPortNo; }
            set { ftpPortNo = value; }
        }

        public string InacTimeoutLabel
        {
            get { return inacTimeoutLabel; }
            set { inacTimeoutLabel = value; }
        }

        public int FtpValueData
        {
            get { return ftpValueData; }
            set { ftpValueData = value; }
        }

        public string FtpDeviceName
        {
            get { return ftpDeviceName; }
            set { ftpDeviceName = value; }
        }

        public string FtpValueStr
        {
            get { return ftpValueStr; }
            set { ftpValueStr = value; }
        }

        public string FtpDeviceStr
        {
            get { return ftpDeviceStr; }
            set { ftpDeviceStr = value; }
        }

        public bool FtpValue
        {
            get { return ftpValue; }
            set { ftpValue = value; }
        }

        public string SpecifyTargetStr
        {
            get { return specifyTargetStr; }
            set { specifyTargetStr = value; }
        }

        public string SpecifyTargetValue
        {
            get { return specifyTargetValue; }
            set { specifyTargetValue = value; }
        }

        public bool ChkSpecifyTarget
        {
            get { return chkSpecifyTarget; }
            set { chkSpecifyTarget = value; }
        }

        public string FtpLocationLabel
        {
            get { return ftpLocationLabel; }
            set { ftpLocationLabel = value; }
        }

        public string FtpLocation
        {
            get { return ftpLocation; }
            set { ftpLocation = value; }
        }

        public string ExpansionModuleLabel
        {
            get { return expansionModuleLabel; }
            set { expansionModuleLabel = value; }
        }

        public string UseCyclicStr
        {
            get { return useCyclicStr; }
            set { useCyclicStr = value; }
        }

        public byte OptionSettings
        {
            get { return optionSettings; }
            set { optionSettings = value; }
        }

        public string ScriptIDLabel
        {
            get { return scriptIDLabel; }
            set { scriptIDLabel = value; }
        }

        public string ScriptNameLabel
        {
            get { return scriptNameLabel; }
            set { scriptNameLabel = value; }
        }

        public string ExcuIntervalLabel
        {
            get { return excuIntervalLabel; }
            set { excuIntervalLabel = value; }
        }

        public string Plus10SecLabel
        {
            get { return plus10SecLabel; }
            set { plus10SecLabel = value; }
        }

        public int ScriptID
        {
            get { return scriptID; }
            set { scriptID = value; }
        }

        public string ScriptName
        {
            get { return scriptName; }
            set { scriptName = value; }
        }

        public int ExcuInterval
        {
            get { return excuInterval; }
            set { excuInterval = value; }
        }

        public string ExternalMemoryLabel
        {
            get { return externalMemoryLabel; }
            set { externalMemoryLabel = value; }
        }

        public string ExternalFolderLabel
        {
            get { return externalFolderLabel; }
            set { externalFolderLabel = value; }
        }

        public string CFAccessFolder
        {
            get { return cFAccessFolder; }
            set { cFAccessFolder = value; }
        }

        public string RemoveFileStr
        {
            get { return removeFileStr; }
            set { removeFileStr = value; }
        }

        public eCheckState UseEraseFunction
        {
            get { return useEraseFunction; }
            set { useEraseFunction = value; }
        }

        public string AllScreenShotStr
        {
            get { return allScreenShotStr; }
            set { allScreenShotStr = value; }
        }

        public string AllAlarmLogFileStr
        {
            get { return allAlarmLogFileStr; }
            set { allAlarmLogFileStr = value; }
        }

        public string AllDataLogFileStr
        {
            get { return allDataLogFileStr; }
            set { allDataLogFileStr = value; }
        }

        public string AllOperaLogFileStr
        {
            get { return allOperaLogFileStr; }
            set { allOperaLogFileStr = value; }
        }

        public string ExtDeviceLabel
        {
            get { return extDeviceLabel; }
            set { extDeviceLabel = value; }
        }

        public string EraseTriggerDeviceCFCard
        {
            get { return eraseTriggerDeviceCFCard; }
            set { eraseTriggerDeviceCFCard = value; }
        }

        public string HostNameStr
        {
            get { return hostNameStr; }
            set { hostNameStr = value; }
        }

        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }

        public string IpAddressEStr
        {
            get { return ipAddressEStr; }
            set { ipAddressEStr = value; }
        }

        public string IpAddressE
        {
            get { return ipAddressE; }
            set { ipAddressE = value; }
        }

        public string OutgoingMailSerDevice
        {
            get { return outgoingMailSerDevice; }
            set { outgoingMailSerDevice = value; }
        }

        public int OutgoingMailSerPortNo
        {
            get { return outgoingMailSerPortNo; }
            set { outgoingMailSerPortNo = value; }
        }

        public string OutgoingMailSerPortNoDevice
        {
            get { return outgoingMailSerPortNoDevice; }
            set { outgoingMailSerPortNoDevice = value; }
        }

        public string SenderEmailAddress
        {
            get { return senderEmailAddress; }
            set { senderEmailAddress = value; }
        }

        public string SenderEmailAddressDevice
        {
            get { return senderEmailAddressDevice; }
            set { senderEmailAddressDevice = value; }
        }

        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }

        public string SenderNameDevice
        {
            get { return senderNameDevice; }
            set { senderNameDevice = value; }
        }

        public string UseSecureConnectionStr
        {
            get { return useSecureConnectionStr; }
            set { useSecureConnectionStr = value; }
        }

        public string UseSecureConnectionDevice
        {
            get { return useSecureConnectionDevice; }
            set { useSecureConnectionDevice = value; }
        }

        public string RequireAuthSendMailStr
        {
            get { return requireAuthSendMailStr; }
            set { requireAuthSendMailStr = value; }
        }

        public string RequireAuthSendMailDevice
        {
            get { return requireAuthSendMailDevice; }
            set { requireAuthSendMailDevice = value; }
        }

        public string AccountName
        {
            get { return accountName; }
            set { accountName = value; }
        }

        public string AccountNameDevice
        {
            get { return accountNameDevice; }
            set { accountNameDevice = value; }
        }

        public string PasswordValue
        {
            get { return passwordValue; }
            set { passwordValue = value; }
        }

        public string PasswordValueDevice
        {
            get { return passwordValueDevice; }
            set { passwordValueDevice = value; }
        }

        public string SpecifyGeneralAndAuthStr
        {
            get { return specifyGeneralAndAuthStr; }
            set { specifyGeneralAndAuthStr = value; }
        }

        public string SpecifyDevice
        {
            get { return specifyDevice; }
            set { specifyDevice = value; }
        }

        public string CopyAsDefaultStr
        {
            get { return copyAsDefaultStr; }
            set { copyAsDefaultStr = value; }
        }

        public string CopyAsDefaultDevice
        {
            get { return copyAsDefaultDevice; }
            set { copyAsDefaultDevice = value; }
        }

        public eCheckState IsHostNameChecked
        {
            get { return isHostNameChecked; }
            set { isHostNameChecked = value; }
        }

        public eCheckState IsAuthenticated
        {
            get { return isAuthenticated; }
            set { isAuthenticated = value; }
        }

        public eCheckState IsSettingByValueOfDeviceAddress
        {
            get { return isSettingByValueOfDeviceAddress; }
            set { isSettingByValueOfDeviceAddress = value; }
        }

        public eCheckState IsCopyAsTheDefaultValue
        {
            get { return isCopyAsTheDefaultValue; }
            set { isCopyAsTheDefaultValue = value; }
        }

        public string EmailLabel
        {
            get { return emailLabel; }
            set { emailLabel = value; }
        }

        public string GeneralSettingLabel
        {
            get { return generalSettingLabel; }
            set { generalSettingLabel = value; }
        }

        public string OutgoingMailServerLabel
        {
            get { return outgoingMailServerLabel; }
            set { outgoingMailServerLabel = value; }
        }

        public string OutgoingMailSerPortNoLabel
        {
            get { return outgoingMailSerPortNoLabel; }
            set { outgoingMailSerPortNoLabel = value; }
        }

        public string SenderEmailAddressLabel
        {
            get { return senderEmailAddressLabel; }
            set { senderEmailAddressLabel = value; }
        }

        public string SenderNameLabel
        {
            get { return senderNameLabel; }
            set { senderNameLabel = value; }
        }

        public string AuthenticationSettingLabel
        {
            get { return authenticationSettingLabel; }
            set { authenticationSettingLabel = value; }
        }

        public string AccountNameLabel
        {
            get { return accountNameLabel; }
            set { accountNameLabel = value; }
        }

        public string PasswordLabel
        {
            get { return passwordLabel; }
            set { passwordLabel = value; }
        }

        public string AdvancedSettingLabel
        {
            get { return advancedSettingLabel; }
            set { advancedSettingLabel = value; }
        }

        public string SpecifyDeviceLabel
        {
            get { return specifyDeviceLabel; }
            set { specifyDeviceLabel = value; }
        }

        public string SubHostLabel
        {
            get { return subHostLabel; }
            set { subHostLabel = value; }
        }

        public string ProtocolLabel
        {
            get { return protocolLabel; }
            set { protocolLabel = value; }
        }

        public string AddressOfHMILabel
        {
            get { return addressOfHMILabel; }
            set { addressOfHMILabel = value; }
        }

        public string SettingLabel
        {
            get { return settingLabel; }
            set { settingLabel = value; }
        }

        public string AddressNoHeaderLabel
        {
            get { return addressNoHeaderLabel; }
            set { addressNoHeaderLabel = value; }
        }

        public string DeviceAddressHeaderLabel
        {
            get { return deviceAddressHeaderLabel; }
            set { deviceAddressHeaderLabel = value; }
        }

        public string BwHeaderLabel
        {
            get { return bwHeaderLabel; }
            set { bwHeaderLabel = value; }
        }

        public string SubHostProtocolName
        {
            get { return subHostProtocolName; }
            set { subHostProtocolName = value; }
        }

        /// <summary>
        /// Sub-host rows are written flat as repeated SubHostAddressCDC elements, and
        /// SettingListCount beside them is not recomputed from the rows.
        /// </summary>
        [XmlElement(ElementName = "SubHostAddressCDC")]
        public List<SubHostAddressCDC> SettingList
        {
            get { return settingList; }
            set { settingList = value; }
        }

        public int SettingListCount
        {
            get { return settingListCount; }
            set { settingListCount = value; }
        }

        public string MonitorAllSlaveNoStr
        {
            get { return monitorAllSlaveNoStr; }
            set { monitorAllSlaveNoStr = value; }
        }

        public string MonitorOfAllStationNo
        {
            get { return monitorOfAllStationNo; }
            set { monitorOfAllStationNo = value; }
        }

        public string MonitorEachSlaveNoStr
        {
            get { return monitorEachSlaveNoStr; }
            set { monitorEachSlaveNoStr = value; }
        }

        public string MonitorOfEachStationNo
        {
            get { return monitorOfEachStationNo; }
            set { monitorOfEachStationNo = value; }
        }

        public string KeepSlaveNoStr
        {
            get { return keepSlaveNoStr; }
            set { keepSlaveNoStr = value; }
        }

        public bool IsSetSubhostData
        {
            get { return isSetSubhostData; }
            set { isSetSubhostData = value; }
        }

        public eCheckState MonitorOfAllStationNoCheckState
        {
            get { return monitorOfAllStationNoCheckState; }
            set { monitorOfAllStationNoCheckState = value; }
        }

        public eCheckState MonitorOfEachStationNoCheckState
        {
            get { return monitorOfEachStationNoCheckState; }
            set { monitorOfEachStationNoCheckState = value; }
        }

        public eCheckState KeepRunningWithSkipingStationNoCheckState
        {
            get { return keepRunningWithSkipingStationNoCheckState; }
            set { keepRunningWithSkipingStationNoCheckState = value; }
        }

        public string OILinkLabel
        {
            get { return oILinkLabel; }
            set { oILinkLabel = value; }
        }

        public eOILinkType OILinkType
        {
            get { return oILinkType; }
            set { oILinkType = value; }
        }

        public string OIStationLabel
        {
            get { return oIStationLabel; }
            set { oIStationLabel = value; }
        }

        public string OILinkTypeStr
        {
            get { return oILinkTypeStr; }
            set { oILinkTypeStr = value; }
        }

        public string SlaveSettingLabel
        {
            get { return slaveSettingLabel; }
            set { slaveSettingLabel = value; }
        }

        public string Slave1Str
        {
            get { return slave1Str; }
            set { slave1Str = value; }
        }

        public string Slave2Str
        {
            get { return slave2Str; }
            set { slave2Str = value; }
        }

        public string Slave3Str
        {
            get { return slave3Str; }
            set { slave3Str = value; }
        }

        public string Slave4Str
        {
            get { return slave4Str; }
            set { slave4Str = value; }
        }

        public string Slave5Str
        {
            get { return slave5Str; }
            set { slave5Str = value; }
        }

        public string Slave6Str
        {
            get { return slave6Str; }
            set { slave6Str = value; }
        }

        public string Slave7Str
        {
            get { return slave7Str; }
            set { slave7Str = value; }
        }

        public string Slave8Str
        {
            get { return slave8Str; }
            set { slave8Str = value; }
        }

        public string Slave9Str
        {
            get { return slave9Str; }
            set { slave9Str = value; }
        }

        public string Slave10Str
        {
            get { return slave10Str; }
            set { slave10Str = value; }
        }

        public string Slave11Str
        {
            get { return slave11Str; }
            set { slave11Str = value; }
        }

        public string Slave12Str
        {
            get { return slave12Str; }
            set { slave12Str = value; }
        }

        public string Slave13Str
        {
            get { return slave13Str; }
            set { slave13Str = value; }
        }

        public string Slave14Str
        {
            get { return slave14Str; }
            set { slave14Str = value; }
        }

        public string Slave15Str
        {
            get { return slave15Str; }
            set { slave15Str = value; }
        }

        public string FontSettingLabel
        {
            get { return fontSettingLabel; }
            set { fontSettingLabel = value; }
        }

        public string OptionalFontLabel
        {
            get { return optionalFontLabel; }
            set { optionalFontLabel = value; }
        }

        public string JapaneseFirStr
        {
            get { return japaneseFirStr; }
            set { japaneseFirStr = value; }
        }

        public string JapaneseSecStr
        {
            get { return japaneseSecStr; }
            set { japaneseSecStr = value; }
        }

        public string ChineseStr
        {
            get { return chineseStr; }
            set { chineseStr = value; }
        }

        public string TaiwaneseStr
        {
            get { return taiwaneseStr; }
            set { taiwaneseStr = value; }
        }

        public string KoreanStr
        {
            get { return koreanStr; }
            set { koreanStr = value; }
        }

        public string EuropeanLarStr
        {
            get { return europeanLarStr; }
            set { europeanLarStr = value; }
        }

        public string EuropeanCenStr
        {
            get { return europeanCenStr; }
            set { europeanCenStr = value; }
        }

        public string BalticStr
        {
            get { return balticStr; }
            set { balticStr = value; }
        }

        public string CyrillicStr
        {
            get { return cyrillicStr; }
            set { cyrillicStr = value; }
        }

        public string UseKanji
        {
            get { return useKanji; }
            set { useKanji = value; }
        }

        public bool IsUseKanjiEnable
        {
            get { return isUseKanjiEnable; }
            set { isUseKanjiEnable = value; }
        }

        public string PrinterLabel
        {
            get { return printerLabel; }
            set { printerLabel = value; }
        }

        public string PaperSizeLabel
        {
            get { return paperSizeLabel; }
            set { paperSizeLabel = value; }
        }

        public string PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }

        public string ReverseModeStr
        {
            get { return reverseModeStr; }
            set { reverseModeStr = value; }
        }

        public bool IsUsePrinter
        {
            get { return isUsePrinter; }
            set { isUsePrinter = value; }
        }

        public string BACnetLabel
        {
            get { return bacnetLabel; }
            set { bacnetLabel = value; }
        }

        public string BACnetCheckStatus
        {
            get { return bacnetCheckStatus; }
            set { bacnetCheckStatus = value; }
        }

        /// <summary>
        /// The property and its type share the name PrintBACnetIPDataTable, and the XmlElement name
        /// equals that default, so the attribute only fixes the element name explicitly. Assigning
        /// null discards the table created by the field initializer.
        /// </summary>
        [XmlElement(ElementName = "PrintBACnetIPDataTable")]
        public PrintBACnetIPDataTable PrintBACnetIPDataTable
        {
            get { return printBACnetIPDataTable; }
            set { printBACnetIPDataTable = value; }
        }

        public string InternalClockLabel
        {
            get { return internalClockLabel; }
            set { internalClockLabel = value; }
        }

        public string SntpServerLabel
        {
            get { return sntpServerLabel; }
            set { sntpServerLabel = value; }
        }

        public string SntpHostName
        {
            get { return sntpHostName; }
            set { sntpHostName = value; }
        }

        public string SntpHostNameStr
        {
            get { return sntpHostNameStr; }
            set { sntpHostNameStr = value; }
        }

        public string SntpIPAddress
        {
            get { return sntpIPAddress; }
            set { sntpIPAddress = value; }
        }

        public string SntpIPAddressStr
        {
            get { return sntpIPAddressStr; }
            set { sntpIPAddressStr = value; }
        }

        public string SntpTimeAutoLabel
        {
            get { return sntpTimeAutoLabel; }
            set { sntpTimeAutoLabel = value; }
        }

        public string SntpCycle
        {
            get { return sntpCycle; }
            set { sntpCycle = value; }
        }

        public string SntpCycleStr
        {
            get { return sntpCycleStr; }
            set { sntpCycleStr = value; }
        }

        public string SntpPower
        {
            get { return sntpPower; }
            set { sntpPower = value; }
        }

        public string SntpTimeZone
        {
            get { return sntpTimeZone; }
            set { sntpTimeZone = value; }
        }

        public string SntpTimeZoneStr
        {
            get { return sntpTimeZoneStr; }
            set { sntpTimeZoneStr = value; }
        }

        public string SntpDaylight
        {
            get { return sntpDaylight; }
            set { sntpDaylight = value; }
        }

        public string SntpDaylightStart
        {
            get { return sntpDaylightStart; }
            set { sntpDaylightStart = value; }
        }

        public string SntpDaylightStartStr
        {
            get { return sntpDaylightStartStr; }
            set { sntpDaylightStartStr = value; }
        }

        public string SntpDaylightEnd
        {
            get { return sntpDaylightEnd; }
            set { sntpDaylightEnd = value; }
        }

        public string SntpDaylightEndStr
        {
            get { return sntpDaylightEndStr; }
            set { sntpDaylightEndStr = value; }
        }

        public string EtherNetIPLabel
        {
            get { return etherNetIPLabel; }
            set { etherNetIPLabel = value; }
        }

        public string EtherNetIPCheckStatus
        {
            get { return etherNetIPCheckStatus; }
            set { etherNetIPCheckStatus = value; }
        }

        /// <summary>
        /// Here the XmlElement name, PrintEtherNetIPSettingData, differs from the property name, so
        /// the XML element is named after the type rather than PrintEtherNetIPData.
        /// </summary>
        [XmlElement(ElementName = "PrintEtherNetIPSettingData")]
        public PrintEtherNetIPSettingData PrintEtherNetIPData
        {
            get { return printEtherNetIPData; }
            set { printEtherNetIPData = value; }
        }

        public string MqttLabel
        {
            get { return mqttLabel; }
            set { mqttLabel = value; }
        }

        public string MqttCheckStatus
        {
            get { return mqttCheckStatus; }
            set { mqttCheckStatus = value; }
        }

        /// <summary>
        /// Property and type share the name PrintMQTTTable, and the element name matches it, the
        /// same way as for the BACnet table.
        /// </summary>
        [XmlElement(ElementName = "PrintMQTTTable")]
        public PrintMQTTTable PrintMQTTTable
        {
            get { return printMQTTTable; }
            set { printMQTTTable = value; }
        }

        public string NoContentLabel
        {
            get { return noContentLabel; }
            set { noContentLabel = value; }
        }

        public string NotUseLabel
        {
            get { return notUseLabel; }
            set { notUseLabel = value; }
        }

        #endregion

        /// <summary>
        /// Puts the object into a known starting state: section flags checked, most strings
        /// string.Empty, numbers zero, enum selectors at their not-applicable or invalid members,
        /// lists empty and each nested detail object created. XmlSerializer runs this before
        /// applying saved elements, so any element missing from a file keeps the value set here. A
        /// few members keep language defaults instead: the logo-picture fields, useLogoPictureLabel
        /// and isUseWireDefaultGateway. The BACnet and EtherNetIP objects come from their field
        /// initializers.
        /// </summary>
        public PrintProjectSettingCDC()
        {
            // Flags for system setting
            systemSetting = eCheckState.E_CHECKED;
            // With every section flag starting at E_CHECKED, a section is printed unless its flag
            // is changed to another state.
            commInterface = eCheckState.E_CHECKED;
            commDriver = eCheckState.E_CHECKED;
            commDriverNetwork = eCheckState.E_CHECKED;
            userCommunication = eCheckState.E_CHECKED;
            autorun = eCheckState.E_CHECKED;
            webServer = eCheckState.E_CHECKED;
            ftpServer = eCheckState.E_CHECKED;
            expansionModule = eCheckState.E_CHECKED;
            externalMemory = eCheckState.E_CHECKED;
            email = eCheckState.E_CHECKED;
            subHost = eCheckState.E_CHECKED;
            oILink = eCheckState.E_CHECKED;
            fontSetting = eCheckState.E_CHECKED;
            printer = eCheckState.E_CHECKED;
            bacNet = eCheckState.E_CHECKED;
            internalClock = eCheckState.E_CHECKED;
            mqttSettings = eCheckState.E_CHECKED;
            etherNetIP = eCheckState.E_CHECKED;

            // System setting
            scrNumFormatBCDStr = string.Empty;
            scrNumFormatBINStr = string.Empty;
            defaultScreen = 0;
            startTime = 0;
            autoOFFStr = string.Empty;
            autoOFF = 0;
            halveBackLightStr = string.Empty;
            halveBackLight = 0;
            lightOnScrChangeStr = string.Empty;
            touchSoundStr = string.Empty;
            beepSoundStr = string.Empty;
            soundFileStr = string.Empty;
            soundID = 0;
            controlByDeviceStr = string.Empty;
            touchSoundControlDeviceName = string.Empty;
            enableMaintenceStr = string.Empty;
            useLargeFontStr = string.Empty;
            enableTwoPtPushStr = string.Empty;
            // The only system-setting boolean that starts true.
            isShowBattery = true;
            batteryWarningStr = string.Empty;
            enableScriptErrorStr = string.Empty;
            systemLanguage = string.Empty;
            useSystemAreaStr = string.Empty;
            systemAreaDevice = string.Empty;
            useSystemArea3_4Str = string.Empty;
            clearKpdBitStr = string.Empty;
            oneSecStr = string.Empty;
            halfSecStr = string.Empty;
            watchDogStr = string.Empty;
            watchDevice = string.Empty;
            writeValueFixPeriodTime = 0;
            disableSwitchStr = string.Empty;
            disableDeviceName = string.Empty;
            useDeviceCacheStr = string.Empty;
            startPartWithSyncStr = string.Empty;
            startZeroEntryModeStr = string.Empty;
            storageMethodOfStringData = string.Empty;
            storageMethodOfNumericData = string.Empty;
            isGloveModeEnable = false;
            enableGloveModeStr = string.Empty;

            // Change the value from bool to eCheckState type because there is no distinction between UnCheck and Un-Use on rich text box.
            // If selected type is Un-Use, the value in XML file will be shown
            lightOnWithScreenChanging = eCheckState.E_UNCHECKED;
            touchSound = eCheckState.E_UNCHECKED;
            // The starting sound type is independent of soundID, which was set to 0 above.
            soundType = SoundType.BeepSound;
            touchSoundControlByDevice = eCheckState.E_CHECKED;
            useSystemArea = eCheckState.E_UNCHECKED;
            writeValueFixPeriod = eCheckState.E_UNCHECKED;
            disableDevice = eCheckState.E_UNCHECKED;

            titleLabel = string.Empty;
            systemSettingLabel = string.Empty;
            scrNumFormatLabel = string.Empty;
            defaultScrNumLabel = string.Empty;
            startTimeLabel = string.Empty;
            backLightLabel = string.Empty;
            timeMinLabel = string.Empty;
            soundIDLabel = string.Empty;
            systemLanguageLabel = string.Empty;
            systemAreaDeviceLabel = string.Empty;
            writeFixPeriodDeviceLabel = string.Empty;
            flashingCycleLabel = string.Empty;
            timeSecLabel = string.Empty;
            disableSwitchDeviceLabel = string.Empty;
            storageStrDataLabel = string.Empty;
            storageNumeDataLabel = string.Empty;

            commuInterfaceLabel = string.Empty;
            // Each serial selector starts at E_PROTOCOL_NA, and each port gets fresh Case1 and
            // Case4 objects whose own constructors empty their strings and zero their numbers.
            // Nested reads on a new instance therefore need no null check.
            serial1232Func = eSelectableProtocol.E_PROTOCOL_NA;
            serial1232Case1 = new InterfaceTypeCase1();
            serial1232Case4 = new InterfaceTypeCase4();
            serial1422Func = eSelectableProtocol.E_PROTOCOL_NA;
            serial1422Case1 = new InterfaceTypeCase1();
            serial1422Case4 = new InterfaceTypeCase4();
            serial1485Func = eSelectableProtocol.E_PROTOCOL_NA;
            serial1485Case1 = new InterfaceTypeCase1();
            serial1485Case4 = new InterfaceTypeCase4();
            ethernetCase2 = new InterfaceTypeCase2();
            // The protocol list starts with no entries; unlike the serial and USB ports, it is not
            // given a default detail object.
            protocolList = new List<ProtocolCases>();
            usb2 = eSelectableProtocol.E_PROTOCOL_NA;
            // InterfaceTypeCase5 objects start with every Wi-Fi string empty.
            usb2Case5 = new InterfaceTypeCase5();
            usb1 = eSelectableProtocol.E_PROTOCOL_NA;
            usb1Case5 = new InterfaceTypeCase5();
            // It defines whether use wifi setting or not
            isShowWifiInUsb2 = false;
            isShowWifiInUsb1 = false;

            communicationDriverLabel = string.Empty;
            manufacturerLabel = string.Empty;
            commDriverLabel = string.Empty;
            // Both driver lists start empty with counts of 0; from here on list and count agree
            // only if callers keep them so.
            externalCommList = new List<ExternalCommInfo>();
            externalCommCount = 0;
            commDriverNetworkLabel = string.Empty;
            commDriverNetworkIDLabel = string.Empty;
            commDriverNetworkNameLabel = string.Empty;
            commDriverNetworkCommLabel = string.Empty;
            commDriverNetworkDriverLabel = string.Empty;
            commDriverNetworkSlaveLabel = string.Empty;
            commDriverNetworkIPLabel = string.Empty;
            commDriverNetworkPortLabel = string.Empty;
            commDriverNetworkList = new List<PrintCommDriverNetworkCDC>();
            commDriverNetworkCount = 0;
            userCommunicationLabel = string.Empty;
            protocolNOLabel = string.Empty;
            protocolNameLabel = string.Empty;
            reseiveTimeOutLabel = string.Empty;
            inchingFunLabel = string.Empty;
            inchingIntervalLabel = string.Empty;
            userCommProtocolList = new List<PrintProtocolCDC>();

            isSupportInching = false;   //是否支援點動
            userCommunicationCount = 0;
            isUserCommunicationInUse = false;
            autoRunLabel = string.Empty;
            enableUSBAutorunStr = string.Empty;
            openPopupScreenStr = string.Empty;
            showPopUp = eCheckState.E_UNCHECKED;
            popupScreenNoLabel = string.Empty;
            cordinateLabel = string.Empty;
            cordinateXLabel = string.Empty;
            cordinateYLabel = string.Empty;
            popupScreenNo = 0;
            cordinateX = 0;
            cordinateY = 0;
            useSystemWebPageStr = string.Empty;
            enableConMonStr = string.Empty;
            enabelMonOnlyStr = string.Empty;
            disableConMonStr = string.Empty;
            goBackToSysInfoStr = string.Empty;
            sysInfoValueStr = string.Empty;
            sysInfoDeviceStr = string.Empty;
            sysInfoMin = 0;
            sysInfoDeviceValue = string.Empty;
            useGotoScreenToolStr = string.Empty;
            useCusWebPageStr = string.Empty;
            processingInterval = 0;
            webPortNo = 0;
            defaultShowingPageName = string.Empty;
            forbidWebServerFunctionCommunication = eCheckState.E_CHECKED;
            remoteControlAndMonitor = false;
            remoteMonitorOnly = false;
            goBackToHomepage = false;
            sysInfoValue = false;
            sysInfoDevice = false;
            webServerLabel = string.Empty;
            sysInfoMinLabel = string.Empty;
            executionIntervalLabel = string.Empty;
            webPortNoLabel = string.Empty;
            defaultShowPageLabel = string.Empty;
            showGotoScreenToolshowGotoScreenTool = eCheckState.E_UNCHECKED;

            ftpServerLabel = string.Empty;
            // Show check box if the value is E_CHECKED on display (Un-Use to Check)
            enableFTPServerStr = string.Empty;
            enableFTPSever = eCheckState.E_UNCHECKED;
            ftpPortNoLabel = string.Empty;
            ftpPortNo = 0;
            inacTimeoutLabel = string.Empty;
            ftpValueData = 0;
            ftpDeviceName = string.Empty;
            ftpValueStr = string.Empty;
            ftpDeviceStr = string.Empty;
            ftpValue = false;
            specifyTargetStr = string.Empty;
            specifyTargetValue = string.Empty;
            chkSpecifyTarget = false;
            ftpLocationLabel = string.Empty;
            ftpLocation = string.Empty;

            expansionModuleLabel = string.Empty;
            useCyclicStr = string.Empty;
            // option 類型為 byte 型態
            optionSettings = 0x00;
            scriptIDLabel = string.Empty;
            scriptNameLabel = string.Empty;
            excuIntervalLabel = string.Empty;
            plus10SecLabel = string.Empty;
            scriptID = 0;
            scriptName = string.Empty;
            excuInterval = 0;

            externalMemoryLabel = string.Empty;
            externalFolderLabel = string.Empty;
            cFAccessFolder = string.Empty;
            removeFileStr = string.Empty;
            // Starts E_CHECKED, unlike the FTP and email check states, which start E_UNCHECKED.
            useEraseFunction = eCheckState.E_CHECKED;
            allScreenShotStr = string.Empty;
            allAlarmLogFileStr = string.Empty;
            allDataLogFileStr = string.Empty;
            allOperaLogFileStr = string.Empty;
            extDeviceLabel = string.Empty;
            eraseTriggerDeviceCFCard = string.Empty;

            hostNameStr = string.Empty;
            hostName = string.Empty;
            ipAddressEStr = string.Empty;
            ipAddressE = string.Empty;
            outgoingMailSerDevice = string.Empty;
            outgoingMailSerPortNo = 0;
            outgoingMailSerPortNoDevice = string.Empty;
            senderEmailAddress = string.Empty;
            senderEmailAddressDevice = string.Empty;
            senderName = string.Empty;
            senderNameDevice = string.Empty;
            useSecureConnectionStr = string.Empty;
            useSecureConnectionDevice = string.Empty;
            requireAuthSendMailStr = string.Empty;
            requireAuthSendMailDevice = string.Empty;
            accountName = string.Empty;
            accountNameDevice = string.Empty;
            passwordValue = string.Empty;
            passwordValueDevice = string.Empty;
            specifyGeneralAndAuthStr = string.Empty;
            specifyDevice = string.Empty;
            copyAsDefaultStr = string.Empty;
            copyAsDefaultDevice = string.Empty;
            isHostNameChecked = eCheckState.E_UNCHECKED;
            isAuthenticated = eCheckState.E_UNCHECKED;
            isSettingByValueOfDeviceAddress = eCheckState.E_UNCHECKED;
            isCopyAsTheDefaultValue = eCheckState.E_UNCHECKED;

            // Email Title
            emailLabel = string.Empty;
            generalSettingLabel = string.Empty;
            outgoingMailServerLabel = string.Empty;
            outgoingMailSerPortNoLabel = string.Empty;
            senderEmailAddressLabel = string.Empty;
            senderNameLabel = string.Empty;
            authenticationSettingLabel = string.Empty;
            accountNameLabel = string.Empty;
            passwordLabel = string.Empty;
            advancedSettingLabel = string.Empty;
            specifyDeviceLabel = string.Empty;

            subHostLabel = string.Empty;
            protocolLabel = string.Empty;
            addressOfHMILabel = string.Empty;
            settingLabel = string.Empty;
            addressNoHeaderLabel = string.Empty;
            deviceAddressHeaderLabel = string.Empty;
            bwHeaderLabel = string.Empty;
            subHostProtocolName = string.Empty;
            settingList = new List<SubHostAddressCDC>();
            settingListCount = 0;
            monitorAllSlaveNoStr = string.Empty;
            monitorOfAllStationNo = string.Empty;
            monitorEachSlaveNoStr = string.Empty;
            monitorOfEachStationNo = string.Empty;
            keepSlaveNoStr = string.Empty;
            monitorOfAllStationNoCheckState = eCheckState.E_UNCHECKED;
            monitorOfEachStationNoCheckState = eCheckState.E_UNCHECKED;
            keepRunningWithSkipingStationNoCheckState = eCheckState.E_UNCHECKED;
            isSetSubhostData = false;

            oILinkLabel = string.Empty;
            // The link type starts at the enum's invalid member rather than at any real link type.
            oILinkType = eOILinkType.E_INVALID_OILINK_TYPE;
            oIStationLabel = string.Empty;
            oILinkTypeStr = string.Empty;
            slaveSettingLabel = string.Empty;
            slave1Str = string.Empty;
            slave2Str = string.Empty;
            slave3Str = string.Empty;
            slave4Str = string.Empty;
            slave5Str = string.Empty;
            slave6Str = string.Empty;
            slave7Str = string.Empty;
            slave8Str = string.Empty;
            slave9Str = string.Empty;
            slave10Str = string.Empty;
            slave11Str = string.Empty;
            slave12Str = string.Empty;
            slave13Str = string.Empty;
            slave14Str = string.Empty;
            slave15Str = string.Empty;

            fontSettingLabel = string.Empty;
            optionalFontLabel = string.Empty;
            japaneseFirStr = string.Empty;
            japaneseSecStr = string.Empty;
            chineseStr = string.Empty;
            taiwaneseStr = string.Empty;
            koreanStr = string.Empty;
            europeanLarStr = string.Empty;
            europeanCenStr = string.Empty;
            balticStr = string.Empty;
            cyrillicStr = string.Empty;
            useKanji = string.Empty;
            isUseKanjiEnable = false;

            // Printer items
            printerLabel = string.Empty;
            paperSizeLabel = string.Empty;
            paperSize = string.Empty;
            reverseModeStr = string.Empty;
            // isUsePrinter starts false while the printer section flag starts E_CHECKED; the two
            // are separate fields.
            isUsePrinter = false;

            //BACnet
            bacnetLabel = string.Empty;
            // The BACnet table is not created here because its field initializer already created
            // it before this body ran.
            bacnetCheckStatus = string.Empty;

            internalClockLabel = string.Empty;
            sntpServerLabel = string.Empty;
            sntpHostName = string.Empty;
            sntpHostNameStr = string.Empty;
            sntpIPAddress = string.Empty;
            sntpIPAddressStr = string.Empty;
            sntpTimeAutoLabel = string.Empty;
            sntpCycle = string.Empty;
            sntpCycleStr = string.Empty;
            sntpPower = string.Empty;
            sntpTimeZone = string.Empty;
            sntpTimeZoneStr = string.Empty;
            sntpDaylight = string.Empty;
            sntpDaylightStart = string.Empty;
            sntpDaylightStartStr = string.Empty;
            sntpDaylightEnd = string.Empty;
            sntpDaylightEndStr = string.Empty;

            etherNetIPLabel = string.Empty;
            // The EtherNetIP data object likewise comes from its field initializer and is not
            // recreated here.
            etherNetIPCheckStatus = string.Empty;

            noContentLabel = string.Empty;
            notUseLabel = string.Empty;

            // MQTT
            mqttLabel = string.Empty;
            mqttCheckStatus = string.Empty;
            // This new table replaces the one from the field initializer, so this is the instance
            // present after construction.
            printMQTTTable = new PrintMQTTTable();
        }

        #region Interface Type Class

        /// <summary>
        /// Type1 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class ProtocolCases
        {
            /// <summary>
            /// One entry of the protocol list: a selector plus a Case3 and a Case5 detail object.
            /// Both objects exist on every new entry, so either can be read without a null check.
            /// </summary>
            private eSelectableProtocol protocolFunction;
            private InterfaceTypeCase3 protocolCase3;
            private InterfaceTypeCase5 protocolCase5;
            public eSelectableProtocol ProtocolFunction
            {
                get { return protocolFunction; }
                set { protocolFunction = value; }
            }
            public InterfaceTypeCase3 ProtocolCase3
            {
                get { return protocolCase3; }
                set { protocolCase3 = value; }
            }
            public InterfaceTypeCase5 ProtocolCase5
            {
                get { return protocolCase5; }
                set { protocolCase5 = value; }
            }
            /// <summary>
            /// XmlSerializer uses this parameterless constructor to create the object for each
            /// ProtocolCases element. It assigns through the properties, which has the same effect
            /// as setting the fields because the setters do nothing else.
            /// </summary>
            public ProtocolCases()
            {
                ProtocolFunction = eSelectableProtocol.E_PROTOCOL_NA;
                ProtocolCase3 = new InterfaceTypeCase3();
                ProtocolCase5 = new InterfaceTypeCase5();
            }
        }

        /// <summary>
        /// Type1 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class InterfaceTypeCase1
        {
            /// <summary>
            /// Each serial value (baud rate, bit rate, stop bits, parity, flow control, serial
            /// interface) is paired with its caption. The numeric values are ints stored exactly as
            /// given, so their valid set is not checked in this class.
            /// </summary>
            private string interfaceNameLabel;
            private string functionLabel;
            private string selectableProtocol;
            private string baudRateLabel;
            private int baudRate;
            private string bitRateLabel;
            private int bitRate;
            private string stopBitLabel;
            private int stopBit;
            private string parityLabel;
            private string parityBit;
            private string flowControlLabel;
            private string flowControl;
            private string serialInterfaceLabel;
            private string serialInterface;
            /// <summary>
            /// isSerial232 starts false and is only a stored flag; setting it changes no other
            /// field.
            /// </summary>
            private bool isSerial232;

            public string InterfaceNameLabel
            {
                get { return interfaceNameLabel; }
                set { interfaceNameLabel = value; }
            }

            public string FunctionLabel
            {
                get { return functionLabel; }
                set { functionLabel = value; }
            }

            public string SelectableProtocol
            {
                get { return selectableProtocol; }
                set { selectableProtocol = value; }
            }

            public string BaudRateLabel
            {
                get { return baudRateLabel; }
                set { baudRateLabel = value; }
            }

            public int BaudRate
            {
                get { return baudRate; }
                set { baudRate = value; }
            }

            public string BitRateLabel
            {
                get { return bitRateLabel; }
                set { bitRateLabel = value; }
            }

            public int BitRate
            {
                get { return bitRate; }
                set { bitRate = value; }
            }

            public string StopBitLabel
            {
                get { return stopBitLabel; }
                set { stopBitLabel = value; }
            }

            public int StopBit
            {
                get { return stopBit; }
                set { stopBit = value; }
            }

            public string ParityLabel
            {
                get { return parityLabel; }
                set { parityLabel = value; }
            }

            public string ParityBit
            {
                get { return parityBit; }
                set { parityBit = value; }
            }

            public string FlowControlLabel
            {
                get { return flowControlLabel; }
                set { flowControlLabel = value; }
            }

            public string FlowControl
            {
                get { return flowControl; }
                set { flowControl = value; }
            }

            public string SerialInterfaceLabel
            {
                get { return serialInterfaceLabel; }
                set { serialInterfaceLabel = value; }
            }

            public string SerialInterface
            {
                get { return serialInterface; }
                set { serialInterface = value; }
            }

            /// <summary>
            /// Determines whether Interface Type belongs to COM port.
            /// </summary>
            public bool IsSerial232
            {
                get { return isSerial232; }
                set { isSerial232 = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public InterfaceTypeCase1()
            {
                // Every string starts empty and every number 0, so a Case1 that is never filled
                // reads back as blanks and zeros, never null.
                InterfaceNameLabel = string.Empty;
                FunctionLabel = string.Empty;
                SelectableProtocol = string.Empty;
                BaudRateLabel = string.Empty;
                BaudRate = 0;
                BitRateLabel = string.Empty;
                BitRate = 0;
                StopBitLabel = string.Empty;
                StopBit = 0;
                ParityLabel = string.Empty;
                ParityBit = string.Empty;
                FlowControlLabel = string.Empty;
                FlowControl = string.Empty;
                SerialInterfaceLabel = string.Empty;
                SerialInterface = string.Empty;
                IsSerial232 = false;
            }
        }

        /// <summary>
        /// Type2 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class InterfaceTypeCase2
        {
            /// <summary>
            /// Ethernet addressing is held as text, with the DHCP choice as an enum. The IP
            /// address, subnet mask, gateway and DNS servers are strings rather than parsed
            /// addresses, and no format check is made here.
            /// </summary>
            private string interfaceNameLabel;
            private string iPSettingLabel;
            private eDHCPSetting dHCPSetting;
            private string dHCPIPStr;
            private string useIPStr;
            private string iPAddressLabel;
            private string ipAddress;
            private string subnetMaskLabel;
            private string subnetMask;
            private string defaultGatewayLabel;
            private string defaultGateway;
            private string portNumberLabel;
            private int portNo;
            private string forbidMaintenenceStr;
            private string dNSLabel;
            private string dHCPDNSStr;
            private string useDNSStr;
            private string preferDNSLabel;
            private string preferDNS;

            // Store is it need connect speed setting on the page.
            private bool isShowConnectSpeedSetting;
            /// <summary>
            /// isShowConnectSpeedSetting above starts false and is stored independently of the
            /// three connect-speed strings, which start empty.
            /// </summary>
            private string connectSpeedLabel;
            private string connectSpeedDefault;
            private string connectSpeedChanged;

            private string alternateDNSLabel;
            private string alternateDNS;

            public string InterfaceNameLabel
            {
                get { return interfaceNameLabel; }
                set { interfaceNameLabel = value; }
            }

            public string IPSettingLabel
            {
                get { return iPSettingLabel; }
                set { iPSettingLabel = value; }
            }

            public eDHCPSetting DHCPSetting
            {
                get { return dHCPSetting; }
                set { dHCPSetting = value; }
            }

            public string DHCPIPStr
            {
                get { return dHCPIPStr; }
                set { dHCPIPStr = value; }
            }

            public string UseIPStr
            {
                get { return useIPStr; }
                set { useIPStr = value; }
            }

            public string IPAddressLabel
            {
                get { return iPAddressLabel; }
                set { iPAddressLabel = value; }
            }

            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            public string SubnetMaskLabel
            {
                get { return subnetMaskLabel; }
                set { subnetMaskLabel = value; }
            }

            public string SubnetMask
            {
                get { return subnetMask; }
                set { subnetMask = value; }
            }

            public string DefaultGatewayLabel
            {
                get { return defaultGatewayLabel; }
                set { defaultGatewayLabel = value; }
            }

            public string DefaultGateway
            {
                get { return defaultGateway; }
                set { defaultGateway = value; }
            }

            public string PortNumberLabel
            {
                get { return portNumberLabel; }
                set { portNumberLabel = value; }
            }

            public int PortNo
            {
                get { return portNo; }
                set { portNo = value; }
            }

            public string ForbidMaintenenceStr
            {
                get { return forbidMaintenenceStr; }
                set { forbidMaintenenceStr = value; }
            }

            public string DNSLabel
            {
                get { return dNSLabel; }
                set { dNSLabel = value; }
            }

            public string DHCPDNSStr
            {
                get { return dHCPDNSStr; }
                set { dHCPDNSStr = value; }
            }

            public string UseDNSStr
            {
                get { return useDNSStr; }
                set { useDNSStr = value; }
            }

            public string PreferDNSLabel
            {
                get { return preferDNSLabel; }
                set { preferDNSLabel = value; }
            }

            public string PreferDNS
            {
                get { return preferDNS; }
                set { preferDNS = value; }
            }

            public string AlternateDNSLabel
            {
                get { return alternateDNSLabel; }
                set { alternateDNSLabel = value; }
            }

            public string AlternateDNS
            {
                get { return alternateDNS; }
                set { alternateDNS = value; }
            }

            public bool IsShowConnectSpeedSetting
            {
                get { return isShowConnectSpeedSetting; }
                set { isShowConnectSpeedSetting = value; }
            }

            public string ConnectSpeedLabel
            {
                get { return connectSpeedLabel; }
                set { connectSpeedLabel = value; }
            }

            public string ConnectSpeedDefault
            {
                get { return connectSpeedDefault; }
                set { connectSpeedDefault = value; }
            }

            public string ConnectSpeedChanged
            {
                get { return connectSpeedChanged; }
                set { connectSpeedChanged = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public InterfaceTypeCase2()
            {
                InterfaceNameLabel = string.Empty;
                IPSettingLabel = string.Empty;
                // DHCP starts at E_STATIC, so a new object describes a static configuration with
                // empty address strings and port 0.
                DHCPSetting = eDHCPSetting.E_STATIC;
                DHCPIPStr = string.Empty;
                UseIPStr = string.Empty;
                IPAddressLabel = string.Empty;
                IpAddress = string.Empty;
                SubnetMaskLabel = string.Empty;
                SubnetMask = string.Empty;
                DefaultGatewayLabel = string.Empty;
                DefaultGateway = string.Empty;
                PortNumberLabel = string.Empty;
                PortNo = 0;
                ForbidMaintenenceStr = string.Empty;
                DNSLabel = string.Empty;
                DHCPDNSStr = string.Empty;
                UseDNSStr = string.Empty;
                PreferDNSLabel = string.Empty;
                PreferDNS = string.Empty;
                AlternateDNSLabel = string.Empty;
                AlternateDNS = string.Empty;

                IsShowConnectSpeedSetting = false;
                ConnectSpeedLabel = string.Empty;
                ConnectSpeedChanged = string.Empty;
                ConnectSpeedDefault = string.Empty;
            }
        }

        /// <summary>
        /// Type3 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class InterfaceTypeCase3
        {
            /// <summary>
            /// Holds one protocol entry's network target: an operation-mode enum with its text, a
            /// target IP address, change-by-device texts, and separate TCP and UDP port numbers
            /// that are both stored whatever the mode is.
            /// </summary>
            private string interfaceNameLabel;
            private string functionLabel;
            private string selectableProtocol;
            private string operationModeLabel;
            private string operationModeText;
            private eOperationModeType operationMode;
            private string targetLabel;
            private string iPAddressLabel;
            private string iPAddress;
            private string portNoLabel;
            private int portNoTCP;
            private string changeIPByDeviceStr;
            private string changeIPByDevice;
            private string mICROLabel;
            private int portNoUDP;

            public string InterfaceNameLabel
            {
                get { return interfaceNameLabel; }
                set { interfaceNameLabel = value; }
            }

            public string FunctionLabel
            {
                get { return functionLabel; }
                set { functionLabel = value; }
            }

            public string SelectableProtocol
            {
                get { return selectableProtocol; }
                set { selectableProtocol = value; }
            }

            public string OperationModeLabel
            {
                get { return operationModeLabel; }
                set { operationModeLabel = value; }
            }

            public string OperationModeText
            {
                get { return operationModeText; }
                set { operationModeText = value; }
            }

            public eOperationModeType OperationMode
            {
                get { return operationMode; }
                set { operationMode = value; }
            }

            public string TargetLabel
            {
                get { return targetLabel; }
                set { targetLabel = value; }
            }

            public string IPAddressLabel
            {
                get { return iPAddressLabel; }
                set { iPAddressLabel = value; }
            }

            public string IPAddress
            {
                get { return iPAddress; }
                set { iPAddress = value; }
            }

            public string PortNoLabel
            {
                get { return portNoLabel; }
                set { portNoLabel = value; }
            }

            public int PortNoTCP
            {
                get { return portNoTCP; }
                set { portNoTCP = value; }
            }

            public string ChangeIPByDeviceStr
            {
                get { return changeIPByDeviceStr; }
                set { changeIPByDeviceStr = value; }
            }

            public string ChangeIPByDevice
            {
                get { return changeIPByDevice; }
                set { changeIPByDevice = value; }
            }

            public string MICROLabel
            {
                get { return mICROLabel; }
                set { mICROLabel = value; }
            }

            public int PortNoUDP
            {
                get { return portNoUDP; }
                set { portNoUDP = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public InterfaceTypeCase3()
            {
                InterfaceNameLabel = string.Empty;
                FunctionLabel = string.Empty;
                SelectableProtocol = string.Empty;
                OperationModeLabel = string.Empty;
                OperationModeText = string.Empty;
                // The mode starts at E_UDP while both port numbers start at 0.
                OperationMode = eOperationModeType.E_UDP;
                TargetLabel = string.Empty;
                IPAddressLabel = string.Empty;
                IPAddress = string.Empty;
                PortNoLabel = string.Empty;
                PortNoTCP = 0;
                ChangeIPByDeviceStr = string.Empty;
                ChangeIPByDevice = string.Empty;
                MICROLabel = string.Empty;
                PortNoUDP = 0;
            }
        }

        /// <summary>
        /// Type4 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class InterfaceTypeCase4
        {
            //COM3

            private string interfaceNameLabel;
            /// <summary>
            /// Holds only the name, function, protocol text and baud rate, a subset of the fields
            /// of InterfaceTypeCase1.
            /// </summary>
            private string functionLabel;
            private string selectableProtocol;
            private string baudRateLabel;
            private int baudRate;

            public string InterfaceNameLabel
            {
                get { return interfaceNameLabel; }
                set { interfaceNameLabel = value; }
            }
            public string FunctionLabel
            {
                get { return functionLabel; }
                set { functionLabel = value; }
            }
            public string SelectableProtocol
            {
                get { return selectableProtocol; }
                set { selectableProtocol = value; }
            }
            public string BaudRateLabel
            {
                get { return baudRateLabel; }
                set { baudRateLabel = value; }
            }
            public int BaudRate
            {
                get { return baudRate; }
                set { baudRate = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public InterfaceTypeCase4()
            {
                //COM3

                InterfaceNameLabel = string.Empty;
                FunctionLabel = string.Empty;
                SelectableProtocol = string.Empty;
                BaudRateLabel = string.Empty;
                BaudRate = 0;
            }
        }

        /// <summary>
        /// Type5 settings items for Interface types.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class InterfaceTypeCase5
        {
            /// <summary>
            /// Stores the Wi-Fi settings entirely as text, including the port number, unlike
            /// InterfaceTypeCase2, whose port is an int.
            /// </summary>
            private string interfaceNameLabel;
            private string functionLabel;
            private string selectableProtocol;
            private string wifiSettingLabel;
            private string wifiSSIDLabel;
            private string wifiSSID;
            private string wifiSecurityLabel;
            private string wifiSecurity;
            private string wifiPasswordLabel;
            private string wifiPassword;
            private string wifiIPSettingLabel;
            private string wifiIPLabel;
            private string wifiIP;
            private string wifiSubmaskLabel;
            private string wifiSubmask;
            private string wifidefaultGatewayLabel;
            private string wifiDefaultGateway;
            private string wifiPortLabel;
            private string wifiPort;
            private string wifiForbidMaintenance;

            public string InterfaceNameLabel
            {
                get { return interfaceNameLabel; }
                set { interfaceNameLabel = value; }
            }
            public string FunctionLabel
            {
                get { return functionLabel; }
                set { functionLabel = value; }
            }
            public string SelectableProtocol
            {
                get { return selectableProtocol; }
                set { selectableProtocol = value; }
            }
            public string WifiSettingLabel
            {
                get { return wifiSettingLabel; }
                set { wifiSettingLabel = value; }
            }
            public string WifiSSIDLabel
            {
                get { return wifiSSIDLabel; }
                set { wifiSSIDLabel = value; }
            }
            public string WifiSSID
            {
                get { return wifiSSID; }
                set { wifiSSID = value; }
            }
            public string WifiSecurityLabel
            {
                get { return wifiSecurityLabel; }
                set { wifiSecurityLabel = value; }
            }
            public string WifiSecurity
            {
                get { return wifiSecurity; }
                set { wifiSecurity = value; }
            }
            public string WifiPasswordLabel
            {
                get { return wifiPasswordLabel; }
                set { wifiPasswordLabel = value; }
            }
            public string WifiPassword
            {
                get { return wifiPassword; }
                set { wifiPassword = value; }
            }
            public string WifiIPSettingLabel
            {
                get { return wifiIPSettingLabel; }
                set { wifiIPSettingLabel = value; }
            }
            public string WifiIPLabel
            {
                get { return wifiIPLabel; }
                set { wifiIPLabel = value; }
            }
            public string WifiIP
            {
                get { return wifiIP; }
                set { wifiIP = value; }
            }
            public string WifiSubmaskLabel
            {
                get { return wifiSubmaskLabel; }
                set { wifiSubmaskLabel = value; }
            }
            public string WifiSubmask
            {
                get { return wifiSubmask; }
                set { wifiSubmask = value; }
            }
            public string WifidefaultGatewayLabel
            {
                get { return wifidefaultGatewayLabel; }
                set { wifidefaultGatewayLabel = value; }
            }
            public string WifiDefaultGateway
            {
                get { return wifiDefaultGateway; }
                set { wifiDefaultGateway = value; }
            }
            public string WifiPortLabel
            {
                get { return wifiPortLabel; }
                set { wifiPortLabel = value; }
            }
            public string WifiPort
            {
                get { return wifiPort; }
                set { wifiPort = value; }
            }
            public string WifiForbidMaintenance
            {
                get { return wifiForbidMaintenance; }
                set { wifiForbidMaintenance = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public InterfaceTypeCase5()
            {
                // The first three values are set through their properties and the Wi-Fi values
                // directly through their fields; because the setters are plain, both routes leave
                // every string empty.
                InterfaceNameLabel = string.Empty;
                FunctionLabel = string.Empty;
                SelectableProtocol = string.Empty;
                wifiSettingLabel = string.Empty;
                wifiSSIDLabel = string.Empty;
                wifiSSID = string.Empty;
                wifiSecurityLabel = string.Empty;
                wifiSecurity = string.Empty;
                wifiPasswordLabel = string.Empty;
                wifiPassword = string.Empty;
                wifiIPLabel = string.Empty;
                wifiIPSettingLabel = string.Empty;
                wifiIP = string.Empty;
                wifiSubmaskLabel = string.Empty;
                wifiSubmask = string.Empty;
                wifidefaultGatewayLabel = string.Empty;
                wifiDefaultGateway = string.Empty;
                wifiPortLabel = string.Empty;
                wifiPort = string.Empty;
                wifiForbidMaintenance = string.Empty;
            }
        }

        #endregion Interface Type Class

        #region External Commnication Driver Driver

        /// <summary>
        /// Communication Driver basic information.
        /// </summary>
        public class ExternalCommInfo
        {
            /// <summary>
            /// One communication-driver row as three strings: a name label, the manufacturer and
            /// the driver, each starting empty.
            /// </summary>
            private string externalCommNameLabel;
            private string manufacturer;
            private string commDriver;

            public string ExternalCommNameLabel
            {
                get { return externalCommNameLabel; }
                set { externalCommNameLabel = value; }
            }

            public string Manufacturer
            {
                get { return manufacturer; }
                set { manufacturer = value; }
            }

            public string CommDriver
            {
                get { return commDriver; }
                set { commDriver = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public ExternalCommInfo()
            {
                ExternalCommNameLabel = string.Empty;
                Manufacturer = string.Empty;
                CommDriver = string.Empty;
            }
        }

        #endregion External Commnication Driver Driver

        #region COmmunication Driver Network

        /// <summary>
        /// One external-device row: an int ID, a name, a communication enum with a text form, a
        /// driver name, an IP address as text, and a slave number and port stored as int?, so an
        /// unset value can be told apart from zero.
        /// </summary>
        public class PrintCommDriverNetworkCDC
        {
            /// External Device ID
            private int externalDeviceID;

            /// External Device Name
            private string externalDeviceName;

            /// External Device External Device Use
            private eExternalDeviceCommunication externalDeviceCommunication;

            /// <summary>
            /// This text form is a separate field; nothing here derives it from
            /// externalDeviceCommunication, so the enum and the text are set independently.
            /// </summary>
            private string externalDeviceCommunicationStr;

            /// Communication Driver
            private string communicationDriver;

            /// Slave No.
            private int? slaveNo;

            /// IP Address
            private string ipAddress;

            /// Port No
            private int? portNo;

            public int ExternalDeviceID
            {
                get { return externalDeviceID; }
                set { externalDeviceID = value; }
            }

            public string ExternalDeviceName
            {
                get { return externalDeviceName; }
                set { externalDeviceName = value; }
            }

            public eExternalDeviceCommunication ExternalDeviceCommunication
            {
                get { return externalDeviceCommunication; }
                set { externalDeviceCommunication = value; }
            }

            // Represents external device comm. in string
            public string ExternalDeviceCommunicationStr
            {
                get { return externalDeviceCommunicationStr; }
                set { externalDeviceCommunicationStr = value; }
            }

            public string CommunicationDriver
            {
                get { return communicationDriver; }
                set { communicationDriver = value; }
            }

            /// <summary>
            /// SlaveNo accepts null. XmlSerializer writes a null int? as a nil element, which reads
            /// back as null rather than 0, so code that consumes it has to handle null.
            /// </summary>
            public int? SlaveNo
            {
                get { return slaveNo; }
                set { slaveNo = value; }
            }

            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            public int? PortNo
            {
                get { return portNo; }
                set { portNo = value; }
            }

            /// <summary>
            /// The defaults are ID 0, communication DISABLED, empty texts, slave number and port 0
            /// rather than null, and the all-zero IPv4 address as the IP text.
            /// </summary>
            public PrintCommDriverNetworkCDC()
            {
                ExternalDeviceID = 0;
                ExternalDeviceName = string.Empty;
                ExternalDeviceCommunication = eExternalDeviceCommunication.DISABLED;
                ExternalDeviceCommunicationStr = string.Empty;
                CommunicationDriver = string.Empty;
                SlaveNo = 0;
                IpAddress = "0.0.0.0";
                PortNo = 0;
            }
        }

        #endregion COmmunication Driver Network

        #region Protocol Class

        /// <summary>
        /// Protocol data information.
        /// </summary>
        public class PrintProtocolCDC
        {
            /// <summary>
            /// The protocol number is kept as a string, the character timer as a short and the
            /// inching interval as a byte (0 to 255); the inching use is text, not a bool.
            /// </summary>
            private string protocolNO;
            private string protocolName;
            private short characterTimer;
            private string inchingUse;
            private byte inchingInterval;

            public PrintProtocolCDC()
            {
                protocolNO = "0";
                protocolName = string.Empty;
                // A new protocol starts with characterTimer 20 and inchingInterval 10 rather than
                // zero, and with the protocol number as the text "0".
                characterTimer = 20;
                inchingUse = string.Empty;
                inchingInterval = 10;
            }

            /// <summary>
            /// These properties list set before get, which has no effect on behaviour; like the
            /// others, they store values unchecked.
            /// </summary>
            public string ProtocolNO
            {
                set { protocolNO = value; }
                get { return protocolNO; }
            }

            public string ProtocolName
            {
                set { protocolName = value; }
                get { return protocolName; }
            }

            public short CharacterTimer
            {
                set { characterTimer = value; }
                get { return characterTimer; }
            }

            public string InchingUse
            {
                set { inchingUse = value; }
                get { return inchingUse; }
            }

            public byte InchingInterval
            {
                set { inchingInterval = value; }
                get { return inchingInterval; }
            }
        }

        #endregion Protocol Class

        #region Sub Host Data

        /// <summary>
        /// Stores the settings.
        /// </summary>
        /// <remarks>No Correspondence.</remarks>
        public class SubHostAddressCDC
        {
            /// <summary>
            /// One sub-host row: an address number, a device address name and a B/W type string.
            /// </summary>
            private int addressNumber;
            private string deviceAddressName;
            private string aBWType;

            /// <summary>
            /// Specifies the address number.
            /// The value of this property is an integer that specifies an address number.
            /// Range target value is 0~255.
            /// </summary>
            /// <remarks>Correspondences exist.</remarks>
            public int AddressNumber
            {
                // The setter stores any int; the 0 to 255 range described above is not enforced in
                // this class.
                get { return addressNumber; }
                set { addressNumber = value; }
            }

            /// <summary>
            /// Specifies the device address name.
            /// The value of this property is a string that specifies a device address name.
            /// </summary>
            /// <remarks>Correspondences exist.</remarks>
            public string DeviceAddressName
            {
                get { return deviceAddressName; }
                set { deviceAddressName = value; }
            }

            /// <summary>
            /// Specifies the B/W type.
            /// The value of this property is a string that specifies B/W type.
            /// BWtype is choosed from Drop-down list. The range value is similair to list value.
            /// </summary>
            /// <remarks>Correspondences exist.</remarks>
            public string BWType
            {
                get { return aBWType; }
                set { aBWType = value; }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            /// <remarks>No Correspondence.</remarks>
            public SubHostAddressCDC()
            {
                // XmlSerializer needs this parameterless form. It starts the row at address 0 with
                // empty strings.
                addressNumber = 0;
                deviceAddressName = string.Empty;
                aBWType = string.Empty;
            }
            /// <summary>
            /// Copies its arguments in as given, so a null name or B/W string is stored as null
            /// rather than as the empty default.
            /// </summary>
            public SubHostAddressCDC(int no, string deviceName, string bw)
            {
                addressNumber = no;
                deviceAddressName = deviceName;
                aBWType = bw;
            }
        }

        #endregion Sub Host Data
    }
}
