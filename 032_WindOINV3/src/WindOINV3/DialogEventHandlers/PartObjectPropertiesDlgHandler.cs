/*
 * Builds the tabbed properties dialog for a part object and holds the state the tabs share. The
 * constructor creates empty part, label and trigger-condition data objects and, unless FTP file
 * transfer invoked it, reloads a working copy of the registered trigger-condition map. Init then
 * adds tabs to partObjectPropertiesDialog.tabControl1 in a fixed order: view, registration text,
 * trigger condition, option, security and comment. Each tab goes through CreateTabPage and then
 * its own Init method. Entity type, ladder mode and the security setting decide which tabs stay,
 * so partObjectPropertiesDialog must be assigned before Init runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using WindLDR.Globals.ResourceManagement;

using WindOINV3.Data;
using WindOINV3.Global;
using WindOINV3.RepManager;

using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Drawing;
using WindOINV3.FontManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Snapshot of the view tab's X coordinate, taken at the end of AddOptionTab after every
        /// tab has been initialized.
        /// </summary>
        private int tempIpCordX;
        private int tempIpCordY;

        /// <summary>
        /// Read-only view of isShowInputColumn, which starts as true.
        /// </summary>
        public bool IsShowInputColumn
        {
            get { return isShowInputColumn; }
        }
        /// <summary>
        /// Host form whose tabControl1 receives every tab; CreateTabPage and Init dereference it,
        /// so it must be set before Init.
        /// </summary>
        public PartObjectPropertiesDialog partObjectPropertiesDialog;
        public bool ImageState
        {
            get
            {
                // Plain pass-through to m_ImageState with no checks or side effects.
                return m_ImageState;
            }
            set
            {
                m_ImageState = value;
            }
        }
        public ushort OnPictureID // for Switch Indicator Parts ON State
        {
            get
            {
                return m_OnPictureID;
            }
            set
            {
                m_OnPictureID = value;
            }
        }
        public ushort OffPictureID // for Switch Indicator Parts OFF State
        {
            get
            {
                return m_OffPictureID;
            }
            set
            {
                m_OffPictureID = value;
            }
        }

        /// <summary>
        /// Title text for the dialog, kept as a field so the tab-building methods can share it.
        /// </summary>
        protected string dialogTitleString;

        // user choice : when advanced and then back to basic
        protected string errMessageAdvancedModeReturnToDefault = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_MESSAGE_VALIDATION_ADVANCED_MODE_RETURN_TO_DEFAULT_50");
         
        private string deviceNamevisible;
        /// <summary>
        /// The localized strings below are fetched through field initializers, so every one is
        /// loaded when the handler is constructed, before the constructor body runs.
        /// </summary>
        protected string generalTabTitleString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_TITLE_50");
        protected string viewTabTitleString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
        protected string optionTabTitleString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_OPTION_TITLE_50");
        protected DevComponents.DotNetBar.TabItem generalTbItem;
        protected DevComponents.DotNetBar.TabItem messageTbItem;
        protected string messageStringOFF_ON_TextValidation = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_MESSAGE_OFF_ON_TEXT_50");
        protected string advancedBtnText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_ADVANCED_50");
        protected string basicBtnText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_BASIC_50");
        protected string actionModeSet = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_SET_50");
        protected string actionModeReset = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_RESET_50");
        protected string actionModeMomentary = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_MOMENTARY_50");
        protected string actionModeAlternate = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_ALTERNATE_50");
        protected string actionModeToggle = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_TOGGLE_50");
        protected string actionModeMove = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_MOVE_50");
        protected string wordButtonGeneralTabActionModeSet = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_SET_50");
        protected string actionModeAdd = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_ADD_50");
        protected string actionMode = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_ADD_50");
        protected string actionModeSub = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_SUB_50");
        protected string actionModeMulti = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_MULTI_50");
        protected string actionModeDiv = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_DIV_50");
        protected string actionModeMod = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_MOD_50");
        protected string actionModeOr = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_OR_50");
        protected string actionModeAnd = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_AND_50");
        protected string actionModeXor = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_XOR_50");

        protected string errMessageDeviceEmpty = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_DEVICE_EMPTY_MESSAGE");
        protected string errMessageInvalidAddress = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR2_50");
        protected string errMessageWriteValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_MESSAGE_VALIDATION_WRITE_NUMERIC_UP_DOWN_50");
        protected string errMessageTransferWriteValue = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_MESSAGE_VALIDATION_WRITETRANSFER_NUMERIC_UP_DOWN_50");
        protected string errMessageConditionIsEmpty = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTYCONDITION_ERROR_50");
        protected string errMessageAtTheRateNotUsed = XMLResourceManager.Default.GetMLString("WNV_NUMERICAL_PROPERTIES_OPTION_NO_AT_THE_RATE_ERROR");
        protected string errMessageAtTheRateUsedMoreThanOnce = XMLResourceManager.Default.GetMLString("WNV_NUMERICAL_PROPERTIES_OPTION_AT_THE_RATE_MORE_THAN_ONCE_ERROR");
        protected string errMessageOperatorCannotUsed = XMLResourceManager.Default.GetMLString("WNV_NUMERICAL_PROPERTIES_OPTION_OPERATOR_CANNOT_USED_ERROR");
        protected string errMessageExpressionInvalid = XMLResourceManager.Default.GetMLString("WNV_NUMERICAL_PROPERTIES_OPTION_EXPRESSION_INVALID_ERROR");

        protected string outPutComboboxExternalMemeryDevice = XMLResourceManager.Default.GetMLString("WNV_PRINT_OUTPUTCOMBOBOX_EXTERNAL_MEMERY_DEVICE_50");
        protected string outPutComboboxPrinter = XMLResourceManager.Default.GetMLString("WNV_PRINT_OUTPUTCOMBOBOX_PRINTER_50");
        protected string actionModecmbStartPrint = XMLResourceManager.Default.GetMLString("WNV_PRINT_ACTIONCOMBOBOX_START_PRINTER_50");
        protected string actionModecmbCancelPrint = XMLResourceManager.Default.GetMLString("WNV_PRINT_ACTIONCOMBOBOX_CANCEL_PRINTER_50");

        protected string errorEmptyDevice = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
        protected string errorInvalidDevice = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
        protected string errorInvalidStationNumbner = XMLResourceManager.Default.GetMLString("WNV_INVALID_STATION_NUMBER");
        protected string errMessageUnregisteredDevice = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_UNREGISTERED_DEVICE_50");

        protected string errMessageMinimumInvalid = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MINIMUM_IS_INVALID_50");
        protected string errMessageMaximumInvalid = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MAXIMUM_IS_INVALID_50");
        protected string errMessageMinMaxCompare = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_GENERAL_MESSAGE_VALIDATION_MIN_MAX_COMPARE_50");
        protected string errMessageMinMaxScrollingCompare = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_VALIDATION_MIN_MAX_COMPARE_50");
        protected string errMessageFloat32Range = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_MESSAGE_VALIDATION_FLOAT32_RANGE_50");
        protected string errorTransferOrWriteGreaterThen64 = XMLResourceManager.Default.GetMLString("WNV_WordButton_BitValueMoreThen64_50");

        /// <summary>
        /// Case-sensitive pattern for names that contain Property or Properties and end in
        /// "Tabpage". For example, "viewPropertyTabpage" matches, but "viewPropertiesTabPage" does
        /// not, because its final "P" is upper case.
        /// </summary>
        private string regexProperty = @"\w*(Property|Properties)+\w*Tabpage$";

        /// <summary>
        /// Text box control names kept as exact strings. Case differs between entries, as in
        /// txtDevice1 and txtdevice2, so each must be copied character for character.
        /// </summary>
        private const string reportDevice = "txtReportDevice";
        private const string minDevice = "txtMinimum";
        private const string maxDevice = "txtMaximum";
        private const string triggerDevice = "txtTriggerDevice";

        private const string colorDevice1 = "txtDevice1";
        private const string colorDevice2 = "txtdevice2";
        private const string BlinkDevice = "txtdevice3";

        private bool isFromTriggerConditionFormClosing;

        /// <summary>
        /// All four security values start at 65535 before any part data is read.
        /// </summary>
        protected int isSameDisplaySecurity = 65535;
        protected int isSameInputSecurity = 65535;

        protected int currentDisplaySecurity = 65535;
        protected int currentInputSecurity = 65535;

        protected TabItem viewTbItem;
        protected TabControlPanel viewTbCtrlPanel;
        protected CommonViewPropertiesTabPage viewPropertiesTabPage;

        protected TabItem registrationTextTbItem;
        protected TabControlPanel registrationTextTbCtrlPanel;
        protected CommonRegistrationTextPropertiesTabPage registrationTextPropertiesTabPage;

        private bool changeWidthAndHeight;

        private string EUROPEAN = XMLResourceManager.Default.GetMLString("WNV_European_50");
        private string JAPANESE = XMLResourceManager.Default.GetMLString("WNV_Japanese_50");
        private string CHINESE = XMLResourceManager.Default.GetMLString("WNV_Chinese_50");
        private string TAIWANESE = XMLResourceManager.Default.GetMLString("WNV_Taiwanese_50");
        private string KOREAN = XMLResourceManager.Default.GetMLString("WNV_Korean_50");
        private string CENTRAL_EUROPEAN = XMLResourceManager.Default.GetMLString("WNV_Central European_50");
        private string BALTIC = XMLResourceManager.Default.GetMLString("WNV_Baltic_50");
        private string CYRILLIC = XMLResourceManager.Default.GetMLString("WNV_Cyrillic_50");
        private string WINDOWS = XMLResourceManager.Default.GetMLString("WNV_Windows_50");
        private string STROKE = XMLResourceManager.Default.GetMLString("WNV_Stroke_50");
        private string SevenSegment = XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50");
        private string Standard = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50");
        private string sNone = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_OPTION_NONE_50");

        protected CommonFormatPropertiesTabPage formatPropertiesTabPage;

        protected bool isCenterLeftselected;

        protected TabItem triggerConditionTbItem;
        protected TabControlPanel triggerConditionTbCtrlPanel;
        protected CommonTriggerConditionPropertiesTabPage triggerConditionPropertiesTabPage;

        protected TabItem formatTbItem;

        protected TabItem optionTbItem;
        protected TabControlPanel optionTbCtrlPanel;
        protected CommonOptionPropertiesTabPage optionPropertiesTabPage;

        protected TabItem dataOverTbItem;
        protected TabControlPanel dataOverTbCtrlPanel;
        protected CommonDataOverPropertiesTabPage dataOverPropertiesTabPage;

        /// <summary>
        /// Numeric range bounds kept as doubles. floatMinValue and floatMaxValue below hold bounds
        /// as text instead.
        /// </summary>
        protected double lowerLimit;
        protected double upperLimit;
        private string floatMinValue;
        private string floatMaxValue;

        protected TabItem commentTbItem;
        protected TabItem securityTbItem;
        protected TabControlPanel commentTbCtrlPanel;
        protected TabControlPanel securityTbCtrlPanel;

        private CommonCommentPropertiesTabPage commentPropertiesTabPage;
        private CommonSecurityPropertiesTabPage securityPropertiesTabPage;

        public PartObjectPropertiesDlgHandler()
        {
            // The data objects are created here so the tab Init methods never see them as null,
            // even before a part's values are loaded into them.
            newPartLabelCDC = new PartLabelCDC();
            initialPartLabelCDC = new PartLabelCDC();
            objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
            partCommonDataCDC = new PartCommonDataCDC();

            // The working map is rebuilt only outside FTP transfer. Clear empties the old
            // dictionary object, so any holder of that object sees it emptied. The new Dictionary
            // is then filled with the entries of RegTrigCondtnMap. Adding or removing keys in the
            // copy leaves RegTrigCondtnMap's own dictionary unchanged.
            if (!WNVScreenEntityManager.Default.IsInvokeFromFTPFileTransfer)
            {
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap = new Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);
            }
        }

        /// <summary>
        /// newPartLabelCDC carries the settings being edited and is checked for entity type and
        /// mode while the tabs are built. initialPartLabelCDC is read for the multiauthority check
        /// on the trigger tab.
        /// </summary>
        protected PartLabelCDC newPartLabelCDC;
        protected PartLabelCDC initialPartLabelCDC;
        protected PartCommonDataCDC partCommonDataCDC;

        //For Representation value for image
        private bool m_ImageState;
        /// <summary>
        /// Image representation state exposed through ImageRAC, OnPictureID, OffPictureID and
        /// ImageState.
        /// </summary>
        private WindOINV3.CDC.RACCDC m_ImageRAC;
        private UInt16 m_OffPictureID;
        private UInt16 m_OnPictureID;
        protected UInt16 m_StandardImageID;
        private bool m_ShowDefaultRepresentation;
        private WindOINV3.CDC.PartLabelCDC m_DefaultPartLabelCDC;

        //For trigger conditions Settings
        protected int curTriggerSelectionInput;
        /// <summary>
        /// Explicitly zero, unlike curTriggerSelectionInput, which relies on the default int value.
        /// </summary>
        private int curTriggerSelectionVisible = 0;
        private string condition;
        private string visiblecondition;
        private string deviceName;

        public RACCDC ImageRAC
        {
            get
            {
                return m_ImageRAC;
            }
            set
            {
                m_ImageRAC = value;
            }
        }

        private bool isAdvancedPropVisited;
        /// <summary>
        /// Plain flag with public get and set; nothing in these members changes it.
        /// </summary>
        public bool IsAdvancedPropVisited
        {
            get
            {
                return isAdvancedPropVisited;
            }
            set
            {
                isAdvancedPropVisited = value;
            }
        }

        protected int entityID;
        protected TriggerConditionSettingCDC objTriggerConditionSettingCDC;
        private TriggerConditionSettingsDialogHandler tcSettingsHandler;
        /// <summary>
        /// Data types kept separately for the input trigger and the visible trigger settings.
        /// </summary>
        protected CDC.eDataType CurrentDataType;
        protected CDC.eDataType CurrentVisibleDataType;

        protected string errMessageInvalidMinimum = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MINIMUM_IS_INVALID_50");
        protected string errMessageInvalidMaximum = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MAXIMUM_IS_INVALID_50");
        protected string errMessageInvalidOrigin = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_ORIGIN_IS_INVALID_50");
        protected string errMessageInvalidMinMax = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MINIMUM_IS_GREATER_THAN_MAXIMUM_50");
        protected string errMessageInvalidOriginMinMax = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_ORIGIN_IS_NOT_IN_VALID_RANGE_50");
        protected string errMessageInvalidScaledata = XMLResourceManager.Default.GetMLString("WNV_ERROR_MESSAGE_SCALE_DATA_50");

        protected LayerOrderFrontBack layerOrderFrontBack;
        protected List<WindOINV3.Common.IComponent> componentList;
        protected bool isFirstPartObjectCDC;
        protected TabItem rangeTbItem;
        protected TabControlPanel rangeTbCtrlPanel;
        protected MeterPropertiesRangeTabPage rangeTabPage;
        protected TabItem scaleTbItem;
        protected TabControlPanel scaleTbCtrlPanel;
        protected CommonScalePropertiesTabPage scaleTabPage;

        /// <summary>
        /// Initializes tabpages for Part General Properties Dialog.
        /// </summary>        
        protected virtual void CreateTabPage(ref TabItem tabItem, ref TabControlPanel tabControlPanel,
            UserControl userControl)
        {
            // Both ref arguments receive newly created objects, so whatever the caller's fields
            // held before is replaced rather than reused.
            tabItem = new TabItem();
            tabControlPanel = new TabControlPanel();
            tabControlPanel.Dock = DockStyle.Fill;
            tabControlPanel.Location = new System.Drawing.Point(0, 22);
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(700, 500);
            tabControlPanel.Style.BackColor1.Color = SystemColors.Control;
            tabControlPanel.Style.BackColor2.Color = SystemColors.Control;
            tabControlPanel.Style.Border = eBorderType.SingleLine;
            // The border is drawn only on the left, right and bottom sides; no top border is set.
            tabControlPanel.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanel.TabItem = tabItem;
            tabControlPanel.Style.BorderSide = (eBorderSide)(eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom);
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.TabItem = tabItem;

            // The page takes the host tab control's back color. The control is placed at the panel
            // location offset by (+5, -20): with the panel at (0, 22), it lands at (5, 2) inside
            // the panel.
            userControl.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
            userControl.Location = new System.Drawing.Point(tabControlPanel.Location.X + 5, tabControlPanel.Location.Y - 20);
            userControl.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Controls.Add(userControl);

            // The panel points to the item through TabItem and the item points to the panel
            // through AttachedControl, so both links are set before the item is added to the tab
            // strip.
            tabItem.AttachedControl = tabControlPanel;
        }

        /// <summary>
        /// Same layout as CreateTabPage, but for tabs that need a TabControlPanel.
        /// </summary>
        protected virtual void CreateWNVTabPage(ref DevComponents.DotNetBar.TabItem tabItem,
                                            ref TabControlPanel tabControlPanel,
                                            System.Windows.Forms.UserControl userControl)
        {
            // Same layout values as CreateTabPage, step for step, so a layout change made to one
            // has to be repeated in the other for the tabs to match.
            tabItem = new DevComponents.DotNetBar.TabItem();

            tabControlPanel = new TabControlPanel();
            tabControlPanel.Dock = DockStyle.Fill;
            tabControlPanel.Location = new System.Drawing.Point(0, 22);
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(700, 500);
            tabControlPanel.Style.BackColor1.Color = SystemColors.Control;
            tabControlPanel.Style.BackColor2.Color = SystemColors.Control;
            tabControlPanel.Style.Border = eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanel.TabItem = tabItem;
            tabControlPanel.Style.BorderSide = (eBorderSide)(eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom);
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.TabItem = tabItem;

            userControl.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
            userControl.Location = new System.Drawing.Point(tabControlPanel.Location.X + 5, tabControlPanel.Location.Y - 20);
            userControl.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Controls.Add(userControl);

            tabItem.AttachedControl = tabControlPanel;
        }

        /// <summary>
        /// Constructs all dialog elements.
        /// </summary>
        protected virtual void Init()
        {
            // Script delegates are registered against the global symbol table before any tab is
            // built.
            WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);

            viewPropertiesTabPage = new CommonViewPropertiesTabPage();

            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = viewTabTitleString;

            // The Tag holds a "TXT=" resource key rather than display text. Display objects get
            // the flange caption key and all other parts get the OFF caption key. It is set before
            // InitViewTab runs.
            viewPropertiesTabPage.offGroupPanel.Tag = RepManager.RepresentationManager.Default.IsDisplayObject(newPartLabelCDC) ? "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50" : "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50";
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
            InitViewTab();

            registrationTextPropertiesTabPage = new CommonRegistrationTextPropertiesTabPage();
            CreateTabPage(ref registrationTextTbItem, ref registrationTextTbCtrlPanel, registrationTextPropertiesTabPage);
            registrationTextTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(registrationTextTbItem);
            InitRegistrationTextTab();

            // Appended tabs keep call order, so the trigger tab comes before the option tab and
            // the tabs AddOptionTab adds after it.
            AddTriggerConditionTabToPropertiesDlg();

            AddOptionTab();



            viewPropertiesTabPage.Refresh();
            partObjectPropertiesDialog.tabControl1.Refresh();

            // Parts of the messagedisplay type get no trigger condition tab, so the page is null for
            // them and must not be refreshed.
            if (newPartLabelCDC.EntityType != eEntityType.messagedisplay)
            {
                triggerConditionPropertiesTabPage.Refresh();
            }
        }
        public void UpdateSecurityTabDataInComponent(PartDataCDC partDataCDC, bool isShowInputColumn)
        {
            // The security tab exists only when AddOptionTab saw UseSecurityFunctions as true.
            // Otherwise this call does nothing, so it is safe to make without that setting.
            if (securityPropertiesTabPage != null)
            {
                WindOINV4.WNVHelp.WNVHelpFile.UpdateSecurityDataInComponent(partDataCDC, securityPropertiesTabPage.dgvSecurityGroup, isShowInputColumn);
            }
        }

        protected void AddOptionTab()
        {
            optionPropertiesTabPage = new CommonOptionPropertiesTabPage();
            // The limit is on bytes, not characters, and it is set before the page is placed on
            // its panel.
            optionPropertiesTabPage.txtBlockNo.MaxByteLength = 20;
            CreateTabPage(ref optionTbItem, ref optionTbCtrlPanel, optionPropertiesTabPage);

            string tabTitle = optionTabTitleString;
            optionTbItem.Text = tabTitle;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(optionTbItem);
            InitOptionTab();
            SetDeviceImeModeForOptionTab();

            // In ladder mode the option tab is removed only after InitOptionTab and the IME setup
            // have run, so its controls are still initialized.
            if (newPartLabelCDC.CurrentMode == CDC.eCurrentMode.LadderMode)
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
            }

            // Security and comment tabs are added whatever the mode, after the option tab, so
            // comment is always the last tab.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                this.AddSecurityTabToPropertiesDlg();
            }
            this.AddCommentTabToPropertiesDlg();

            // Reads the coordinates only now, after every tab's Init has filled the view tab.
            tempIpCordX = viewPropertiesTabPage.ipCordX.Value;
            tempIpCordY = viewPropertiesTabPage.ipCordY.Value;
            viewPropertiesTabPage.Refresh();
            partObjectPropertiesDialog.tabControl1.Refresh();
        }

        private void SetDeviceImeModeForOptionTab()
        {
            // One IME mode, taken from the global auto-change setting, is applied to both
            // arithmetic text boxes.
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            optionPropertiesTabPage.txtInputArithmatic.ImeMode = imeMode;
            optionPropertiesTabPage.textArithmeticOperation.ImeMode = imeMode;
        }

        /// <summary>
        /// Builds the trigger condition tab for all parts except the messagedisplay type. In ladder mode
        /// it is removed again, except for multi-authority parts, but it is always initialized
        /// first.
        /// </summary>
        protected void AddTriggerConditionTabToPropertiesDlg()
        {
            if (newPartLabelCDC.EntityType != eEntityType.messagedisplay)
            {
                triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();

                CreateTabPage(ref triggerConditionTbItem,
                    ref triggerConditionTbCtrlPanel,
                    triggerConditionPropertiesTabPage);

                triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
                partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);

                InitTriggerConditionTab();
                // Mode is read from newPartLabelCDC but entity type from initialPartLabelCDC. For
                // a multiauthority part in ladder mode, the second test fails and the tab stays.
                if (newPartLabelCDC.CurrentMode == CDC.eCurrentMode.LadderMode && initialPartLabelCDC.EntityType != eEntityType.multiauthority)
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.triggerConditionTbItem);
            }

        }

        protected void AddCommentTabToPropertiesDlg()
        {
            // The comment tab is built for every part type and mode, with no removal step.
            commentPropertiesTabPage = new CommonCommentPropertiesTabPage();

            CreateTabPage(ref commentTbItem, ref commentTbCtrlPanel, commentPropertiesTabPage);

            commentTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_COMMENT_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(commentTbItem);

            InitializeCommentTab();
        }

        /// <summary>
        /// Both flags start true; isShowInputColumn is the value returned by IsShowInputColumn.
        /// </summary>
        protected bool m_ValidateChild = true;
        protected bool isShowInputColumn = true;
    }
}
