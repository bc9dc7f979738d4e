/*
 * Builds and runs the project settings dialog for one editing session. The constructor first takes
 * copies of shared state: the trigger condition map from `TriggerConditionManager.Default`, a
 * clone of the passed project settings with a working copy of each communication driver, and
 * per-document Micro800 controller info kept in paired old and new dictionaries. Only after these
 * copies exist does it call `Init`, which must leave `projectSettingDialog` and `sntpTab` set,
 * because both are used right after it. The dialog is then shown modally, its cycle combo box is
 * unbound, and `DialogDestroy` disposes of it. Any exception is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using TCE.Controls;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV4.TagManager;
using Resource = WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
#region Private Member
        private List<ProtocolCDC> m_lArrProtocolCDC;
        private int[,] arrGroup1;
        private int[,] arrGroup2;
        private bool isInMonitorProcess;
        private const string TITLE_OF_SUBHOST_IMPORT = "WindOI-NV4";
        private const string TITLE_OF_SUBHOST_EXPORT = "WindOI-NV4";
        /// <summary>
        /// Plain string tag, unrelated to the `ACCEPT_*` patterns below.
        /// </summary>
        private const string LLR = "LLR";
        private bool isExtDevListClicked;
        private const string EXPORTING_ERROR = "Exporting Error";
        private const string IMPORTING_ERROR = "Importing Error";
        private const string FILE_FOR_CSV = "CSV files (*.csv)|*.csv";      
        private const string DEVICE_B = "B";
        private const string DEVICE_W = "W";
        private const string DEVICE_BWORD = "BWord";
        private const string DEVICE_DWORD = "DWord";
        private int[,] arrGroup3;
        private const string SHCTAB_EXPORTDIALOG = "WNV_SHCTAB_EXPORTDIALOG";
        private const string SHCTAB_EXPORTCONFIRM = "WNV_SHCTAB_EXPORTCONFIRM";
        private const string SHCTAB_IMPORTDIALOG = "WNV_SHCTAB_IMPORTDIALOG";
        private const string SHCTAB_IMPORTCONFIRM = "WNV_SHCTAB_IMPORTCONFIRM";
        private const string WNV_SHCTAB_IMPORTFAIL = "WNV_SHCTAB_IMPORTFAIL";
        private const int H5GV_HEIGHT_LIST_VIEW = 250;
        /// <summary>
        /// Regex character class for one printable ASCII character, space through tilde, so spaces
        /// are accepted.
        /// </summary>
        private const string ACCEPT_STRING_WITHSPACE = "[ -~]";
        /// <summary>
        /// Same printable ASCII range but starting at '!', so a space is rejected.
        /// </summary>
        private const string ACCEPT_STRING_WITHOUTSPACE = "[!-~]";
        /// <summary>
        /// Per-character pattern for host name input: digits, the range '-' to '.' (only those two
        /// characters), ASCII letters, and the DEL and backspace control characters.
        /// </summary>
        private const string ACCEPT_STRING_OF_HOST_NAME = "[0-9]|[--.]|[A-Z]|[a-z]|[\u007F]|[\u0008]";
        /// <summary>
        /// Whole-string host name pattern of dot-separated labels, where each label starts and ends
        /// with a letter or digit and may have hyphens only inside. Example: "plc-1.local" matches,
        /// "-plc" and "plc..local" do not, and a single label such as "a" matches. No length limit
        /// is applied.
        /// </summary>
        private const string FORMAT_OF_HOST_NAME = "^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\\-]*[a-zA-Z0-9])\\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\\-]*[A-Za-z0-9])$";
        /// <summary>
        /// Count used where a fixed number of display items is assumed.
        /// </summary>
        private const int FIXED_DISPLAY_ITEM_COUNT = 3;
        private const string COMBOBOX_MEMBER_VALUE = "FileName";

        /// <summary>
        /// Public editor controls start null and are assigned later by the handler's other parts,
        /// so readers must allow for null.
        /// </summary>
        public TextBox tempTextBoxColExtDevName = null;
        public DevComponents.DotNetBar.Controls.ComboBoxEx tempExternalDeviceCommCmbBx = null;
        public IntegerInput tempSlaveNoNumUpDwn = null;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl iPAddressBox = null;
        public IntegerInput tempPortNoNumUpDwn = null;
#endregion

        #region DeclaredVariables
        /// <summary>
        /// These messages are read through `GetMLString` when the handler instance is created,
        /// since field initializers run before the constructor body. A language switch made while
        /// the handler is alive is not reflected in them.
        /// </summary>
        private string errMessageInvalidAddress = Resource.XMLResourceManager.Default.GetMLString("WNV_ERROR_MESSAGE_INVALID_DEVICE_N_50");
        private string dialogTitle = Resource.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
        private string errMessageInvalidSlaveNo = Resource.XMLResourceManager.Default.GetMLString("WNV_INVALID_SLAVE_NO_ERROR_MESSAGE_50");
        private string errMessageInvalidIPAddress = Resource.XMLResourceManager.Default.GetMLString("WNV_INVALID_IP_ADDRESS_IS_CONFIGUR_50");
        private string errMessageInvalidPortNo = Resource.XMLResourceManager.Default.GetMLString("WNV_INVALID_PORT_NO_IS_CONFIGURED_50");
        private string errMessageInvalidExtDevComm = Resource.XMLResourceManager.Default.GetMLString("WNV_INVALID_EXT_DEV_COMM_ERROR_MESSAGE_50");
        private string value = string.Empty;

        private Control control;
        private int logoPicturePosX;
        private int logoPicturePosY;
        private bool useStartPic_org;
        private bool logoPictureChanged;
        private string oldPicName;
        /// <summary>
        /// Stream and bitmap for a start picture held at handler level, so they outlive the method
        /// that opens them.
        /// </summary>
        private FileStream tempStartPicStream;
        private Bitmap tempStartPicBitmap;
        private short selectedRowOnDoubleClick;
        private short previousSelectedRowOnDoubleClick;
        private short selectedColumnOnDoubleClick;
        private bool m_pbIsUserCommProtocolSelected;
        private global::Data.Core.Document microSmartDocument;
        private global::Data.Core.Document modbusRUTMasterDocument;
        private eCheckState oldSpecifySlaveNobyDeviceCheck;
        private string oldSpecifySlaveNobyDeviceAddress;
        private ISymbolTable symbolTable;
        
        private string outofRangeForMCS = Resource.XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50");
        private string errMessageEmptyDevice = Resource.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
        private string errMessageInvlidDevice = Resource.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50");
        private string errMessageOutOfRange = Resource.XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
        private string errMessageTitle = Resource.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        /// <summary>
        /// Snapshot lists; `oldProtocol` gets one entry per communication driver in the
        /// constructor, in driver order.
        /// </summary>
        private List<NetworkSettingForDeviceCDC> oldNetworkList = new List<NetworkSettingForDeviceCDC>();
        private List<string> oldProtocol = new List<string>();
        /// <summary>
        /// Replaced in the constructor with a copy of `RegTrigCondtnMap`, taken before the dialog
        /// opens.
        /// </summary>
        private Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>
            RegTrigCondtnMapForCancelOrClose = new Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>();
        /// <summary>
        /// Both dictionaries are keyed by document position minus one (positions start at 1) and
        /// hold separate controller instances built from the same info. Changes made to one do not
        /// change the other's objects.
        /// </summary>
        private Dictionary<int, ABMicro800Controller> oldSelectedMicro800ControllerInfoList = 
            new Dictionary<int, ABMicro800Controller>();
        private Dictionary<int, ABMicro800Controller> newSelectedMicro800ControllerInfoList =
            new Dictionary<int, ABMicro800Controller>();

        private TagFileGroup tagFileGroup = new TagFileGroup();
        private DeviceApplicationNumber dravevioTotalFlowConfigApp = new DeviceApplicationNumber();

        public ProjectSettingDialog projectSettingDialog;
        private List<ParameterInfo> oldParameterInfoList;
        public List<CommunicationDriverCDC> tempCommunicationDriverCDCList;
        public eCheckState tempSpecifySlaveNobyDeviceCheck;
        public string tempSpecifySlaveNobyDeviceAddress;
        public bool IsVisibleOfSpcifySlaveNo;
        public ProjectSettingCDC projectSettingCDC;
        public FTPServerCDC ftpServerCDC;
        public EmailServerFunctionCDC emailServerFunctionCDC;
        public EthernetInterfaceCDC EthernetInterfaceCDC;
        private string sCommunication;
        /// <summary>
        /// These flags start true, unlike the other bool fields, which default to false.
        /// </summary>
        private bool isHexaDecimal = true;
        private bool isTimeOut = true;
        private bool isValid = true;
        private StructProtocolStatus bStructProtocolStatus;
        private decimal dwMaximumDownloadableProjectsize;
        private eSelectableProtocol priviousFunctionPocotol;
        private int countInterfaceConfigAsOILink;
        private int countInterfaceConfigAsHost;
        private bool IsSerial1CommSelected;
        private bool IsSerial2CommSelected;
        private bool IsSerial3CommSelected;
        private bool IsEthernetCommSelected;
        private bool IsParallelCommSelected;
        private bool IsUSBCommSelected;
        private bool IsUSB1CommSelected;
        private bool IsEthernetProtocol1Selected;
        private bool IsEthernetProtocol2Selected;
        private bool IsEthernetProtocol3Selected;
        private bool IsEthernetProtocol4Selected;
        private bool IsEthernetProtocol5Selected;
        private bool IsEthernetProtocol6Selected;
        private bool IsEthernetProtocol7Selected;
        private bool IsCommValid = true;
        private bool IsSerial1CommSelectedforBaudRate;
        private bool IsSerial2CommSelectedforBaudRate;
        private bool IsSerial3CommSelectedforBaudRate;
        private bool IsSerial1CommSelectedforBitRate;
        private bool IsSerial2CommSelectedforBitRate;
        private bool IsSerial3CommSelectedforBitRate;
        private bool IsSerial1CommSelectedforStopBit;
        private bool IsSerial2CommSelectedforStopBit;
        private bool IsSerial3CommSelectedforStopBit;
        private bool IsSerial1CommSelectedforFlowControl;
        private bool IsSerial2CommSelectedforFlowControl;
        private bool IsSerial3CommSelectedforFlowControl;
        private bool IsSerial1CommSelectedforPort;
        private bool IsSerial2CommSelectedforPort;
        private bool IsSerial3CommSelectedforPort;
        private bool IsSerial1CommSelectedforParity;
        private bool IsSerial2CommSelectedforParity;
        private bool IsSerial3CommSelectedforParity;
        /// <summary>
        /// One false entry per slot, three slots, until set.
        /// </summary>
        private bool[] IsOctalForParameter = new bool[3];
        /// <summary>
        /// Casts the number 9600 to `eBaudRate`. The result is that underlying value whether or not
        /// the enum names it.
        /// </summary>
        private eBaudRate defaultCOMBaudRate = (eBaudRate)9600;
        private bool isPrintTabVisible;
        private List<LabelX> HostIFDriverLblList = new List<LabelX>();
        private List<NumericUpDown> HostIFDriverNumUpList = new List<NumericUpDown>();
        private List<ListViewEx> HostIfNetworkListVw = new List<ListViewEx>();
        private bool isHostDriverValid = true;
        private string previousSelectedDriver = string.Empty;
        private bool protocolSelectedChanged = true;
        private bool ForF2PressPass;

        public LocalInterface objLocalInterfaceCOM1 = new LocalInterface();
        public LocalInterface objLocalInterfaceCOM2 = new LocalInterface();
        public LocalInterface objLocalInterfaceCOM3 = new LocalInterface();
        public LocalInterface objLocalInterfaceUSB = new LocalInterface();
        public LocalInterface objLocalInterfaceUSB1 = new LocalInterface();
        public LocalEthernetInterface objLocalEthernetInterface = new LocalEthernetInterface();
        public LocalInterface objLocalParallel = new LocalInterface();
        private MemoryCardTab MemoryCardTabTabPage = null;
        private List<eControlType> eCntrolList = new List<eControlType>();
        public List<LocalEthernetProtocolInterface> objLocalEthernetProtocolInterface = new List<LocalEthernetProtocolInterface>();
        private string strText = string.Empty;
        protected TabItem generalTbItem = null;
        private TabControlPanel generalTbCtrlPanel = null;
        private int group1Used;
        private int group2Used;
        private int group3Used;
        private int passTroughChecked;
        private int maxExternalCommunication;
        private int indexofCondition;
        private int indexofrowForCondition;
        private bool isDlgCalledFromStatusBar;
        private int selectedExtDeviceComm;
        private bool isLoadingDialog;
        protected TabItem projectDetailsTbItem = null;
        protected TabControlPanel projectDetailsTbCtrlPanel = null;
        private ProjectDetailsTabPage projectDetailsTabPage = null;
        private bool isPaste;
        private int iSubChannelIndex;
        private int SetRowData;
        private PrinterTab printerTabTabPage = null;
        protected TabItem printerTbItem = null;
        private TabControlPanel printerTbCtrlPanel = null;
        private int selectedExterdeviceSelectedIndex;
        private FontSettingsTab fontSettingsTabPage = null;
        protected TabItem fontSettingsTabItem = null;
        private TabControlPanel fontSettingsPanel = null;
        private CommunicationCDC commCDC;
        private decimal[] dwFontSize;

        private decimal dwTotalFontSize;
        private decimal dwDownloadableProjectsize;
        private decimal dwStandardFontSize;
        private decimal dwStandardFontSizeFix = new decimal(408292);
        private decimal dwOptionalFontSize;
        private string initStringOfDownloadable;
        private EmailTab emailTabTabPage = null;
        protected TabItem emailTbItem = null;
        private TabControlPanel emailTbCtrlPanel = null;
        private WindOINV3.DialogManager.UserControls.ProjectSetting.OILinkTab OILinkTabControl = null;
        private TabControlPanel OILinkTabCP = null;
        private TabItem OIlinktabItem = null;
        private WindOINV3.DialogManager.UserControls.ProjectSetting.SubHostCommunicationTab subHostTabControl = null;
        private TabControlPanel subHostTabCP = null;
        private TabItem subHostTabItem = null;
        private bool flagForNeedToConvert;
        private Serial3InterfaceCDC defaultSerial3Interface;
        private string usingInchingOfPreviousProtocol;
        private OpenNetworkTab openNetworkTab = null;
        protected TabItem openNetworkTabItem = null;
        private TabControlPanel bacnetTabCtrlPanel = null;
        private SNTPTab sntpTab = null;
        protected TabItem sntpTabItem = null;
        private TabControlPanel sntpTabCtrlPanel = null;
        private WifiInterfaceCDC wifiDataUSBA;
        private WifiInterfaceCDC wifiDataUSBB;
        private eSelectableProtocol usbTypeA;
        private eSelectableProtocol usbTypeB;
        private List<WebPageCDC> webPageCDCList = new List<WebPageCDC>();
        public string strOIType;
        private TCEEditorContainer tceEditorContainer = new TCEEditorContainer();
        /// <summary>
        /// 4 is only the starting capacity; the list can grow past it.
        /// </summary>
        private List<WNVManager.ParameterInfo> parameters = new List<WNVManager.ParameterInfo>(4);
        /// <summary>
        /// Three slots, all false at construction.
        /// </summary>
        private bool[] isUserCommunicationUsed = new bool[3];
        private List<string> listOfManufacturer = null;
        private List<string> listOfDrivers = null;
        private List<CommunicationDriverCDC> backCommunicationDriverCDCList = new List<CommunicationDriverCDC>();
        public string strDevTableFileName = string.Empty;

#endregion

        /// <summary>
        /// The flags `isCalledFromMemoryCardFolder` and `isCalledFromInfoWindow` only choose which
        /// tab is shown first. The constructor does not return until the modal dialog has closed
        /// and been destroyed.
        /// </summary>
        public ProjectSettingDlgHandler(ProjectSettingCDC objProjectSettingCDC, bool isCalledFromStatusBar, int selectedExtDevComm, bool isCalledFromMemoryCardFolder, bool isCalledFromInfoWindow)
        {
            try
            {
                // `Clear` empties the dictionary object currently held by `TempRegTrigCondtnMap`,
                // which other holders of that object will also see. The next statement then gives
                // the property a fresh copy of `RegTrigCondtnMap`.
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
                // The dictionary copy constructor copies each key and value into a new dictionary.
                // Later adds or removes on the temp map therefore leave `RegTrigCondtnMap`
                // unchanged.
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap =
                    new Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

                // The field already holds an empty dictionary from its initializer, so this
                // `Clear` finds nothing. The copy below is what fills it.
                RegTrigCondtnMapForCancelOrClose.Clear();
                // A second, separate copy of the registered trigger conditions, kept beside the
                // temp map under the cancel/close name.
                RegTrigCondtnMapForCancelOrClose =
                    new Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

                // Requires `programFilesForExtend` to hold at least two entries: index 0 builds
                // this document and index 1 builds the next.
                microSmartDocument = new global::Data.Core.TCEDocument(NV3ProgramFiles.Default.programFilesForExtend[0], TCEManager.Instance.DocMgr, true, null);

                modbusRUTMasterDocument = new global::Data.Core.TCEDocument(NV3ProgramFiles.Default.programFilesForExtend[1], TCEManager.Instance.DocMgr, true, null);

                if (objProjectSettingCDC != null)
                {
                    // The handler works on a clone, so edits made in the dialog do not touch the
                    // caller's object through this reference.
                    projectSettingCDC = (ProjectSettingCDC)objProjectSettingCDC.Clone();
                    tempCommunicationDriverCDCList = new List<CommunicationDriverCDC>();
                    foreach (CommunicationDriverCDC lstComm in projectSettingCDC.LstCommunicationDriver)
                    {
                        // For drivers whose protocol is exactly "FT", the pass-through check state
                        // is forced to enabled and checked on the cloned driver. This happens
                        // before the working copy is built from that driver.
                        if (lstComm.Protocol == "FT")
                        {
                            lstComm.EnablePassThroughCheck = PassThroughCheckBoxState.Enable_Checked;
                        }

                        // The working list holds new instances built from the cloned drivers, in
                        // the same order as `LstCommunicationDriver`.
                        tempCommunicationDriverCDCList.Add(new CommunicationDriverCDC(lstComm));
                        oldProtocol.Add(lstComm.Protocol);
                    }

                    // Working values for the slave-number-by-device option, read from the cloned
                    // settings.
                    tempSpecifySlaveNobyDeviceCheck = projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck;
                    tempSpecifySlaveNobyDeviceAddress = projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress;
                }

                isDlgCalledFromStatusBar = isCalledFromStatusBar;
                selectedExtDeviceComm = selectedExtDevComm;
                // Runs before `Init`, so the double-click editor controls exist when the dialog is
                // set up.
                SetNetworkListGridViewDoubleClickControls();

                // Deep-ish snapshot: each `ArrEthernetParamInfo` entry is cloned through `Clone`
                // into a new list. Later edits to the originals therefore do not reach this list's
                // elements.
                oldParameterInfoList = objProjectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo.Select(para => (ParameterInfo)para.Clone()).ToList();

                // Starts at position 1, so the first document in `Values` order is never checked.
                // `ElementAt` walks the collection on each call, so every iteration pays for two
                // walks. Example: with four documents where positions 2 and 3 are Micro800 tag
                // documents, the keys added are 1 and 2.
                for (int index = 1; index < TCEManager.Instance.DocMgr.Documents.Values.Count; index++)
                {
                    if (TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index).PrgFile.IsABMicro800ControllerTag())
                    {
                        // A default controller is used when the document has no tag information or
                        // no controller info, so every matching document still gets an entry.
                        var info = new ABMicro800Controller();
                        var tagInformation = TCEManager.Instance.DocMgr.Documents.Values.ElementAt(index).ABTagInformation;
                        if (tagInformation != null && tagInformation.ControllerInfo != null)
                        {
                            info = tagInformation.ControllerInfo;
                        }
                        // A duplicate key would make `Add` throw. The loop prevents this because
                        // each index is visited once.
                        oldSelectedMicro800ControllerInfoList.Add(index - 1, new ABMicro800Controller(info));
                        newSelectedMicro800ControllerInfoList.Add(index - 1, new ABMicro800Controller(info));
                    }
                }

                // Same values as the temp fields above, but stored in fields that are not public.
                oldSpecifySlaveNobyDeviceCheck = projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck;
                oldSpecifySlaveNobyDeviceAddress = projectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress;

                // `Init` must run after all the snapshots, since it builds the dialog from the
                // prepared state.
                Init();

                // The memory-card case wins when both flags are true. With neither flag set, the
                // tab left by `Init` stays selected.
                if (isCalledFromMemoryCardFolder)
                {
                    projectSettingDialog.tabScreenProperties.SelectedTab = this.generalTbItem;
                }
                else if (isCalledFromInfoWindow)
                {
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabExpansionModule;
                }
                // `IsLoading` stays true for the whole time the dialog is open, because
                // `ShowDialog` blocks until the dialog closes. It is reset only after the dialog
                // closes.
                projectSettingDialog.lstExternalCommunication.IsLoading = true;
                projectSettingDialog.ShowDialog(WNVManager.Default.mainForm);
                projectSettingDialog.lstExternalCommunication.IsLoading = false;
                // Setting `DataSource` to null detaches the bound list from the combo box before
                // the dialog is destroyed.
                sntpTab.cboCycle.DataSource = null;
                // Passed by ref so `DialogDestroy` can change the field itself, not just a local
                // copy of the reference.
                this.DialogDestroy(ref projectSettingDialog);
            }
            catch (Exception ex)
            {
                // The exception is only logged, so the constructor still completes. The caller
                // gets an object whether or not setup or display succeeded, and later steps in the
                // try block are skipped.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
