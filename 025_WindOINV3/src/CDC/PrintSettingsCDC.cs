/*
 * Holds the choices for a print job: on/off switches for a long set of settings sections, a group
 * of texts such as title, dates and contact details that each have their own switch, object-list
 * column and display options, a mode value for six sections plus a current mode, and page layout
 * strings. One shared object is reached through Instance, which builds it on first read. The
 * constructor is public, so callers, including XmlSerializer, can still build separate objects.
 * Members marked XmlIgnore are not saved, and after reading a file they keep the constructor
 * defaults. Every check state starts checked except ChkInvert, ShowPartName and ShowDeviceAddress.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindOINV3.Common.CDC;

namespace WindOINV3.CDC
{
    public class PrintSettingsCDC : BaseCDC
    {
        #region Singleton

        /// <summary>
        /// Assigned only inside the Instance getter, so once it is built the same object is
        /// returned for the rest of the process. An object produced by deserializing a file is a
        /// separate object and does not replace it.
        /// </summary>
        private static PrintSettingsCDC instance;

        /// <Summary>
        /// gets the singleton instance of the PrintSettingsCDC class
        /// </Summary>
        public static PrintSettingsCDC Instance
        {
            get
            {
                // Built lazily on the first read, with the constructor defaults shown below.
                if (instance == null)
                {
                    instance = new PrintSettingsCDC();
                }
                return instance;
            }
        }
        #endregion

        #region For Serialize

        #region Field

        /// <summary>
        /// Section switches: each eCheckState records whether its section is selected, and all of
        /// them start as E_CHECKED.
        /// </summary>
        private eCheckState cover;

        private eCheckState projectSetting;

        private eCheckState alarmLogSetting;

        private eCheckState dataLogSetting;

        private eCheckState operationLogSetting;

        private eCheckState preventiveMaintenanceSettings;

        private eCheckState emailSetting;

        private eCheckState snsSetting;

        private eCheckState fileTransfer;

        private eCheckState ftpServerManager;

        private eCheckState recipeSetting;

        private eCheckState dataCopySetting;

        private eCheckState globalScript;

        private eCheckState scriptManager;

        private eCheckState soundSettings;

        private eCheckState multimediaSettings;

        private eCheckState userAccount;

        private eCheckState securitySetting;

        private eCheckState textManager;

        private eCheckState tagEditor;

        private eCheckState screens;

        /// <summary>
        /// Free texts, each paired with a chk field of the same name further down. A text and its
        /// flag are independent, so an empty title can still be marked checked, and a filled one
        /// unchecked.
        /// </summary>
        private string title;

        private string createDate;

        private string deliveryDate;

        private string controlNumber;

        private string versionNumber;

        private string companyName;

        private string address;

        private string department;

        private string creatorName;

        private string phoneNumber;

        private string faxNumber;

        private string comment;

        private eCheckState chkTitle;

        private eCheckState chkCreateDate;

        private eCheckState chkDeliveryDate;

        private eCheckState chkControlNumber;

        private eCheckState chkVersionNumber;

        private eCheckState chkCompanyName;

        private eCheckState chkAddress;

        private eCheckState chkDepartment;

        private eCheckState chkCreatorName;

        private eCheckState chkPhoneNumber;

        private eCheckState chkFaxNumber;

        private eCheckState chkComment;

        /// <summary>
        /// A second group of section switches, also all E_CHECKED by default.
        /// </summary>
        private eCheckState systemSetting;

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

        /// <summary>
        /// Mode values for six sections. All of them, and currentMode, start at E_BASIC_MODE.
        /// </summary>
        private eCurrentMode alarmLogSettingMode;

        private eCurrentMode dataLogSettingMode;

        private eCurrentMode dataCopySettingMode;

        private eCurrentMode emailSettingMode;

        private eCurrentMode snsSettingMode;

        private eCurrentMode scriptManagerMode;

        /// <summary>
        /// Selected text group numbers. This is XmlIgnore and starts null, so after deserialization
        /// it is null too, and readers must check for null before iterating.
        /// </summary>
        private List<int> printTextGroupForChecked;

        private eCurrentMode currentMode;

        /// <summary>
        /// Screen type filter; it is serialized and starts at ScreenTypeComBx.All.
        /// </summary>
        private ScreenTypeComBx screenType;

        /// <summary>
        /// Object-list switches. The column flags are saved under fixed element names set by
        /// XmlElement on their properties.
        /// </summary>
        private eCheckState chkPrintObjectList;

        private eCheckState chkName;

        private eCheckState chkType;

        private eCheckState chkTextID;

        private eCheckState chkText;

        private eCheckState chkDeviceAddress;

        private eCheckState chkTypeCondition;

        private eCheckState chkTypeConditionVisible;


        private State imageState;

        private eCheckState chkInvert;

        private eCheckState showObjectListNo;

        private eCheckState showPartName;

        private eCheckState showDeviceAddress;

        /// <summary>
        /// Selected screens. This is XmlIgnore and starts as an empty list, unlike
        /// printTextGroupForChecked, which starts null.
        /// </summary>
        private List<PrintScreenCDC> printScreenCDCListForChecked;

        /// <summary>
        /// Run-time flags. All three are XmlIgnore and start false, so they never carry over
        /// through a saved file.
        /// </summary>
        private bool isNeededToApplyStateOfLamp;

        private bool isPrint;

        private bool changeSize;

        /// <summary>
        /// Page layout values are kept as text, so nothing in this class checks that the margins
        /// are numeric or that the yes/no fields hold only those words.
        /// </summary>
        private string footer;

        private string header;

        private string marginBottom;

        private string marginLeft;

        private string marginRight;

        private string marginTop;

        private string printBackground;

        private string shrinkToFit;

        /// <summary>
        /// String-to-string map, XmlIgnore. XmlSerializer cannot write a Dictionary, so without the
        /// attribute, serializing this class would fail.
        /// </summary>
        private Dictionary<string, string> regeditArray;

        /// <summary>
        /// Unlike the other bool fields, this one carries no XmlIgnore, so it is written to and
        /// read from the XML.
        /// </summary>
        private bool ifOutputWord;
        #endregion
        #region Properties

        /// <summary>
        /// Properties without an XmlElement attribute are saved under their own names. Renaming one
        /// changes the saved format, and a file that lacks an element leaves that property at its
        /// constructor value.
        /// </summary>
        public eCheckState Cover
        {
            get { return cover; }
            set { cover = value; }
        }

        public eCheckState ProjectSetting
        {
            get { return projectSetting; }
            set { projectSetting = value; }
        }

        public eCheckState AlarmLogSetting
        {
            get { return alarmLogSetting; }
            set { alarmLogSetting = value; }
        }

        public eCheckState DataLogSetting
        {
            get { return dataLogSetting; }
            set { dataLogSetting = value; }
        }

        public eCheckState OperationLogSetting
        {
            get { return operationLogSetting; }
            set { operationLogSetting = value; }
        }

        public eCheckState PreventiveMaintenanceSettings
        {
            get { return preventiveMaintenanceSettings; }
            set { preventiveMaintenanceSettings = value; }
        }

        public eCheckState EmailSetting
        {
            get { return emailSetting; }
            set { emailSetting = value; }
        }

        public eCheckState SNSSetting
        {
            get { return snsSetting; }
            set { snsSetting = value; }
        }

        public eCheckState FileTransfer
        {
            get { return fileTransfer; }
            set { fileTransfer = value; }
        }

        public eCheckState FtpServerManager
        {
            get { return ftpServerManager; }
            set { ftpServerManager = value; }
        }

        public eCheckState RecipeSetting
        {
            get { return recipeSetting; }
            set { recipeSetting = value; }
        }

        public eCheckState DataCopySetting
        {
            get { return dataCopySetting; }
            set { dataCopySetting = value; }
        }

        public eCheckState GlobalScript
        {
            get { return globalScript; }
            set { globalScript = value; }
        }

        public eCheckState ScriptManager
        {
            get { return scriptManager; }
            set { scriptManager = value; }
        }

        public eCheckState SoundSettings
        {
            get { return soundSettings; }
            set { soundSettings = value; }
        }

        public eCheckState MultimediaSettings
        {
            get { return multimediaSettings; }
            set { multimediaSettings = value; }
        }

        public eCheckState UserAccount
        {
            get { return userAccount; }
            set { userAccount = value; }
        }

        public eCheckState SecuritySetting
        {
            get { return securitySetting; }
            set { securitySetting = value; }
        }

        public eCheckState TextManager
        {
            get { return textManager; }
            set { textManager = value; }
        }

        public eCheckState TagEditor
        {
            get { return tagEditor; }
            set { tagEditor = value; }
        }

        public eCheckState Screens
        {
            get { return screens; }
            set { screens = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public string DeliveryDate
        {
            get { return deliveryDate; }
            set { deliveryDate = value; }
        }

        public string ControlNumber
        {
            get { return controlNumber; }
            set { controlNumber = value; }
        }

        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        public string CreatorName
        {
            get { return creatorName; }
            set { creatorName = value; }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public string FaxNumber
        {
            get { return faxNumber; }
            set { faxNumber = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public eCheckState ChkTitle
        {
            get { return chkTitle; }
            set { chkTitle = value; }
        }

        public eCheckState ChkCreateDate
        {
            get { return chkCreateDate; }
            set { chkCreateDate = value; }
        }

        public eCheckState ChkDeliveryDate
        {
            get { return chkDeliveryDate; }
            set { chkDeliveryDate = value; }
        }

        public eCheckState ChkControlNumber
        {
            get { return chkControlNumber; }
            set { chkControlNumber = value; }
        }

        public eCheckState ChkVersionNumber
        {
            get { return chkVersionNumber; }
            set { chkVersionNumber = value; }
        }

        public eCheckState ChkCompanyName
        {
            get { return chkCompanyName; }
            set { chkCompanyName = value; }
        }

        public eCheckState ChkAddress
        {
            get { return chkAddress; }
            set { chkAddress = value; }
        }

        public eCheckState ChkDepartment
        {
            get { return chkDepartment; }
            set { chkDepartment = value; }
        }

        public eCheckState ChkCreatorName
        {
            get { return chkCreatorName; }
            set { chkCreatorName = value; }
        }

        public eCheckState ChkPhoneNumber
        {
            get { return chkPhoneNumber; }
            set { chkPhoneNumber = value; }
        }

        public eCheckState ChkFaxNumber
        {
            get { return chkFaxNumber; }
            set { chkFaxNumber = value; }
        }

        public eCheckState ChkComment
        {
            get { return chkComment; }
            set { chkComment = value; }
        }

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

        public eCurrentMode AlarmLogSettingMode
        {
            get { return alarmLogSettingMode; }
            set { alarmLogSettingMode = value; }
        }

        public eCurrentMode DataLogSettingMode
        {
            get { return dataLogSettingMode; }
            set { dataLogSettingMode = value; }
        }

        public eCurrentMode DataCopySettingMode
        {
            get { return dataCopySettingMode; }
            set { dataCopySettingMode = value; }
        }

        public eCurrentMode EmailSettingMode
        {
            get { return emailSettingMode; }
            set { emailSettingMode = value; }
        }

        public eCurrentMode SNSSettingMode
        {
            get { return snsSettingMode; }
            set { snsSettingMode = value; }
        }

        public eCurrentMode ScriptManagerMode
        {
            get { return scriptManagerMode; }
            set { scriptManagerMode = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this list out of the file, so a loaded object has null here until a
        /// caller sets it.
        /// </summary>
        [XmlIgnore]
        public List<int> PrintTextGroupForChecked
        {
            get { return printTextGroupForChecked; }
            set { printTextGroupForChecked = value; }
        }

        /// <summary>
        /// Serialized as the enum member name; a file naming a member that ScreenTypeComBx does not
        /// define makes XmlSerializer fail.
        /// </summary>
        public ScreenTypeComBx ScreenType
        {
            get { return screenType; }
            set { screenType = value; }
        }

        public eCurrentMode CurrentMode
        {
            get { return currentMode; }
            set { currentMode = value; }
        }

        public eCheckState ChkPrintObjectList
        {
            get { return chkPrintObjectList; }
            set { chkPrintObjectList = value; }
        }

        /// <summary>
        /// The element name differs from the property name. Saved files are matched on
        /// "NameColumn", so this string, not the property name, must stay stable; the same holds
        /// for the attributes below.
        /// </summary>
        [XmlElement("NameColumn")]
        public eCheckState ChkName
        {
            get { return chkName; }
            set { chkName = value; }
        }

        [XmlElement("TypeColumn")]
        public eCheckState ChkType
        {
            get { return chkType; }
            set { chkType = value; }
        }

        [XmlElement("TextIDColumn")]
        public eCheckState ChkTextID
        {
            get { return chkTextID; }
            set { chkTextID = value; }
        }

        [XmlElement("TextColumn")]
        public eCheckState ChkText
        {
            get { return chkText; }
            set { chkText = value; }
        }

        [XmlElement("DeviceAddressColumn")]
        public eCheckState ChkDeviceAddress
        {
            get { return chkDeviceAddress; }
            set { chkDeviceAddress = value; }
        }


        [XmlElement("TypeConditionColumn")]
        public eCheckState ChkTypeCondition
        {
            get { return chkTypeCondition; }
            set { chkTypeCondition = value; }
        }

        /// <summary>
        /// The element name uses "Display" while the property uses "Visible"; files are read by the
        /// element name only.
        /// </summary>
        [XmlElement("TypeConditionDisplayColumn")]
        public eCheckState ChkTypeConditionVisible
        {
            get { return chkTypeConditionVisible; }
            set { chkTypeConditionVisible = value; }
        }


        /// <summary>
        /// Image state is a State value rather than eCheckState; it starts at State.OFF.
        /// </summary>
        public State ImageState
        {
            get { return imageState; }
            set { imageState = value; }
        }

        public eCheckState ChkInvert
        {
            get { return chkInvert; }
            set { chkInvert = value; }
        }

        public eCheckState ShowObjectListNo
        {
            get { return showObjectListNo; }
            set { showObjectListNo = value; }
        }

        public eCheckState ShowPartName
        {
            get { return showPartName; }
            set { showPartName = value; }
        }

        public eCheckState ShowDeviceAddress
        {
            get { return showDeviceAddress; }
            set { showDeviceAddress = value; }
        }

        /// <summary>
        /// XmlIgnore, so a loaded object always starts with an empty list here, the one built in
        /// the constructor.
        /// </summary>
        [XmlIgnore]
        public List<PrintScreenCDC> PrintScreenCDCListForChecked
        {
            get { return printScreenCDCListForChecked; }
            set { printScreenCDCListForChecked = value; }
        }

        /// <summary>
        /// This and the next two flags are XmlIgnore, so each loaded object reports false for them
        /// until a caller sets them.
        /// </summary>
        [XmlIgnore]
        public bool IsNeededToApplyStateOfLamp
        {
            get { return isNeededToApplyStateOfLamp; }
            set { isNeededToApplyStateOfLamp = value; }
        }

        [XmlIgnore]
        public bool IsPrint
        {
            get { return isPrint; }
            set { isPrint = value; }
        }

        [XmlIgnore]
        public bool ChangeSize
        {
            get { return changeSize; }
            set { changeSize = value; }
        }

        public string Footer
        {
            get { return footer; }
            set { footer = value; }
        }

        /// <summary>
        /// Header and footer are stored verbatim; this class does not interpret any codes in them.
        /// </summary>
        public string Header
        {
            get { return header; }
            set { header = value; }
        }

        /// <summary>
        /// Margins are strings. A value such as "abc" is accepted and saved unchanged, since no
        /// conversion happens here.
        /// </summary>
        public string MarginBottom
        {
            get { return marginBottom; }
            set { marginBottom = value; }
        }

        public string MarginLeft
        {
            get { return marginLeft; }
            set { marginLeft = value; }
        }

        public string MarginRight
        {
            get { return marginRight; }
            set { marginRight = value; }
        }

        public string MarginTop
        {
            get { return marginTop; }
            set { marginTop = value; }
        }

        /// <summary>
        /// Held as text rather than bool, so any string can be stored; the constructor uses "yes"
        /// here and "no" for ShrinkToFit.
        /// </summary>
        public string PrintBackground
        {
            get { return printBackground; }
            set { printBackground = value; }
        }

        public string ShrinkToFit
        {
            get { return shrinkToFit; }
            set { shrinkToFit = value; }
        }

        /// <summary>
        /// Not saved; after loading, it is the empty dictionary the constructor made.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> RegeditArray
        {
            get { return regeditArray; }
            set { regeditArray = value; }
        }

        /// <summary>
        /// Serialized, unlike the XmlIgnore bool properties above; it starts false.
        /// </summary>
        public bool IfOutputWord
        {
            get { return ifOutputWord; }
            set { ifOutputWord = value; }
        }
        #endregion
        #endregion

        #region Constructor

        /// <Summary>
        /// Default constructor of the class PrintSettingsCDC
        /// </Summary>
        public PrintSettingsCDC()
        {
            // Every field is assigned here, so a new object, including one that XmlSerializer
            // builds before reading a file, starts from these defaults. Elements missing from the
            // file stay at these values.
            this.cover = eCheckState.E_CHECKED;
            this.projectSetting = eCheckState.E_CHECKED;
            this.alarmLogSetting = eCheckState.E_CHECKED;
            this.dataLogSetting = eCheckState.E_CHECKED;
            this.operationLogSetting = eCheckState.E_CHECKED;
            this.preventiveMaintenanceSettings = eCheckState.E_CHECKED;
            this.emailSetting = eCheckState.E_CHECKED;
            this.snsSetting = eCheckState.E_CHECKED;
            this.fileTransfer = eCheckState.E_CHECKED;
            this.ftpServerManager = eCheckState.E_CHECKED;
            this.recipeSetting = eCheckState.E_CHECKED;
            this.dataCopySetting = eCheckState.E_CHECKED;
            this.globalScript = eCheckState.E_CHECKED;
            this.scriptManager = eCheckState.E_CHECKED;
            this.soundSettings = eCheckState.E_CHECKED;
            this.multimediaSettings = eCheckState.E_CHECKED;
            this.userAccount = eCheckState.E_CHECKED;
            this.securitySetting = eCheckState.E_CHECKED;
            this.textManager = eCheckState.E_CHECKED;
            this.tagEditor = eCheckState.E_CHECKED;
            this.screens = eCheckState.E_CHECKED;
            this.title = string.Empty;
            this.createDate = string.Empty;
            this.deliveryDate = string.Empty;
            this.controlNumber = string.Empty;
            this.versionNumber = string.Empty;
            this.companyName = string.Empty;
            this.address = string.Empty;
            this.department = string.Empty;
            this.creatorName = string.Empty;
            this.phoneNumber = string.Empty;
            this.faxNumber = string.Empty;
            this.comment = string.Empty;
            this.chkTitle = eCheckState.E_CHECKED;
            this.chkCreateDate = eCheckState.E_CHECKED;
            this.chkDeliveryDate = eCheckState.E_CHECKED;
            this.chkControlNumber = eCheckState.E_CHECKED;
            this.chkVersionNumber = eCheckState.E_CHECKED;
            this.chkCompanyName = eCheckState.E_CHECKED;
            this.chkAddress = eCheckState.E_CHECKED;
            this.chkDepartment = eCheckState.E_CHECKED;
            this.chkCreatorName = eCheckState.E_CHECKED;
            this.chkPhoneNumber = eCheckState.E_CHECKED;
            this.chkFaxNumber = eCheckState.E_CHECKED;
            this.chkComment = eCheckState.E_CHECKED;
            this.systemSetting = eCheckState.E_CHECKED;
            this.commInterface = eCheckState.E_CHECKED;
            this.commDriver = eCheckState.E_CHECKED;
            this.commDriverNetwork = eCheckState.E_CHECKED;
            this.userCommunication = eCheckState.E_CHECKED;
            this.autorun = eCheckState.E_CHECKED;
            this.webServer = eCheckState.E_CHECKED;
            this.ftpServer = eCheckState.E_CHECKED;
            this.expansionModule = eCheckState.E_CHECKED;
            this.externalMemory = eCheckState.E_CHECKED;
            this.email = eCheckState.E_CHECKED;
            this.subHost = eCheckState.E_CHECKED;
            this.oILink = eCheckState.E_CHECKED;
            this.fontSetting = eCheckState.E_CHECKED;
            this.printer = eCheckState.E_CHECKED;
            this.bacNet = eCheckState.E_CHECKED;
            this.etherNetIP = eCheckState.E_CHECKED;
            this.internalClock = eCheckState.E_CHECKED;
            this.mqttSettings = eCheckState.E_CHECKED;
            this.alarmLogSettingMode = eCurrentMode.E_BASIC_MODE;
            this.dataLogSettingMode = eCurrentMode.E_BASIC_MODE;
            this.dataCopySettingMode = eCurrentMode.E_BASIC_MODE;
            this.emailSettingMode = eCurrentMode.E_BASIC_MODE;
            this.snsSettingMode = eCurrentMode.E_BASIC_MODE;
            this.scriptManagerMode = eCurrentMode.E_BASIC_MODE;
            // Starts null, while the other two collections start as empty instances.
            this.printTextGroupForChecked = null;
            this.screenType = ScreenTypeComBx.All;
            this.currentMode = eCurrentMode.E_BASIC_MODE;
            this.chkPrintObjectList = eCheckState.E_CHECKED;
            this.chkName = eCheckState.E_CHECKED;
            this.chkType = eCheckState.E_CHECKED;
            this.chkTextID = eCheckState.E_CHECKED;
            this.chkText = eCheckState.E_CHECKED;
            this.chkDeviceAddress = eCheckState.E_CHECKED;
            this.chkTypeCondition = eCheckState.E_CHECKED;
            this.chkTypeConditionVisible = eCheckState.E_CHECKED;
            // ImageState OFF, together with the three unchecked flags that follow, are the only
            // switches whose default is off.
            this.imageState = State.OFF;
            this.chkInvert = eCheckState.E_UNCHECKED;
            this.showObjectListNo = eCheckState.E_CHECKED;
            this.showPartName = eCheckState.E_UNCHECKED;
            this.showDeviceAddress = eCheckState.E_UNCHECKED;
            // A fresh list per object, so separate PrintSettingsCDC objects do not share selected
            // screens.
            this.printScreenCDCListForChecked = new List<PrintScreenCDC>();
            this.isNeededToApplyStateOfLamp = false;
            this.isPrint = false;
            this.changeSize = false;
            // The footer starts empty, and the header starts with a fixed text stored as given.
            this.footer = "";
            this.header = "&b&d";
            // All four margins share the same text default and stay strings; no unit or numeric
            // check applies here.
            this.marginBottom = "0.7874";
            this.marginLeft = "0.7874";
            this.marginRight = "0.7874";
            this.marginTop = "0.7874";
            this.printBackground = "yes";
            this.shrinkToFit = "no";
            // A fresh empty dictionary per object; being XmlIgnore, it is also empty after loading
            // a file.
            this.regeditArray = new Dictionary<string, string>();
            this.ifOutputWord = false;
        }
        #endregion
    }
}
