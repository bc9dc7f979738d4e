/*
 * Runs the replace dialog, which has two jobs: rewriting device addresses wherever the project
 * uses them, and swapping fonts on screen parts and in the text manager. The parameterless
 * constructor builds the dialog, wires its handlers, fills the device and font controls and shows
 * it modally. The other constructor only prepares the dialog, so the caller can call
 * FindAndReplaceDeviceAddresses itself. On Replace, the device path first validates the entries
 * into findDeviceInfo, expands the find range into parallel address and device lists, and then
 * collects every entity that uses each address index into findDeviceStruct. It then walks those
 * indexes, asking for confirmation and writing each new address, before saving screens and
 * recompiling the scripts it touched. The font path compares the selected part types on the chosen
 * screens, plus the text manager when a Windows font is searched, against the find font, and
 * changes each match after a per-part confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WindOINV3.ConfigurationManager;
using WindLDR;
using WindOINV3.CDC;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using System.Reflection;
using GartaVan.NV4Device;
using static TCE.Controls.TCEMain;
using WindOINV3.Common;
using WindOINV4.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using System.Text.RegularExpressions;
using WindOINV3.Common.Factory;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using System.Drawing;
using WindOINV3.DialogEventHandlers.HandlerHelper;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using Data.Core;
using Common.Defines;
using static WindOINV3.WNVScreenEntityManager;

namespace WindOINV3.DialogEventHandlers
{
    class ReplaceDialogHandler
    {
        #region member
        /// <summary>
        /// The device combo boxes are filled from this list in list order, so a combo box's
        /// SelectedIndex is used directly as an index into it by every handler and validation
        /// method.
        /// </summary>
        private List<ProgramFile> tceProgramFiles = NV3ProgramFiles.Default.programFilesForAll;
        /// <summary>
        /// Created in Init or in the second constructor; every method after construction assumes it
        /// is set.
        /// </summary>
        private ReplaceDialog replaceDialog;
        /// <summary>
        /// These four driver flags start false and are set by the constructor from the project
        /// protocol's maker and machine codes. CheckIsAllenBradleyNativeOrVelledexROC then updates
        /// them for the program file chosen in a device combo box. While any flag is true,
        /// RefreshDeviceTypeComboBox lists no device types for files in the PLCDEVICE section.
        /// </summary>
        private bool isAllenBradleyNative = false;
        private bool isAllenBradleyMicro800 = false;
        private bool isVelledexROC = false;
        private bool isDRAVEVIOTotalFlow = false;
        /// <summary>
        /// Holds the "screen type name + number" label of the screen being searched on the font
        /// tab. It is set just before a part's confirmation, read by the CheckNeedCutText callback,
        /// and cleared after each matching part.
        /// </summary>
        private string currentScreen = string.Empty;

        /// <summary>
        /// Replaced as a whole only after validation succeeds, so its fields always come from the
        /// last successful validation. Target is filled in afterwards by BtnReplace_Click.
        /// </summary>
        public FIND_DEVICE_INFO findDeviceInfo; // Used to store find and replace device details
        /// <summary>
        /// Rebuilt on every run by GetFindDeviceDict. Position i in this list, in
        /// findDeviceAddressMultiDriverList and in findDeviceList describes the same address, and i
        /// is the key used in FoundDeviceDict.
        /// </summary>
        private List<string> findDeviceAddressList; // List to store all matched device address like MW00050, DW00086 etc..
        /// <summary>
        /// This is the form IncrementDeviceAddress and the confirmation message work from, and it
        /// is what RemoveStationNoForControlDevice strips for display.
        /// </summary>
        private List<string> findDeviceAddressMultiDriverList; // List to store all matched device address like 0:MW00050, 0:DW00086 etc..
        /// <summary>
        /// Holds one device per find address. A blank Device stands in when the lookup fails, so
        /// reading Tag and Comment for the confirmation text never meets null.
        /// </summary>
        private List<IDevice> findDeviceList;
        /// <summary>
        /// Rebuilt from the two lists in GetFoundDeviceDict and then passed by ref to each search
        /// call. The replace helpers take it by ref too, so it carries state from the search into
        /// the writes.
        /// </summary>
        private WNVScreenEntityManager.FIND_DEVICE_STRUCT findDeviceStruct; // Used to store all the screen entities which use found devices.
        /// <summary>
        /// Cleared at the start of each ReplaceDeviceAddresses run and filled while scripts are
        /// rewritten. SaveScreensAndRefreshProject uses its keys to recompile each changed script
        /// once.
        /// </summary>
        private Dictionary<object, List<int>> alreadyReplacedScriptDeviceDict; // A dictionary to store all the script device replaced id

        /// <summary>
        /// Serves two purposes. It is the default size for the find size box and the change font,
        /// and it is also the byte key of the Windows entry in the font type combo, so comparing
        /// SelectedValue with it tests for the Windows font.
        /// </summary>
        private const int FONT_SIZE_DEFAULT = 16;

        /// <summary>
        /// Holds the screens the device tab searches. It is set to all screens by the second
        /// constructor and by BtnReplace_Click when the target is All, to the open screens for the
        /// current-screen target, and to an empty list for the selected-screen target until Add
        /// fills it. The font tab keeps its own list in fontSelectedScreens.
        /// </summary>
        List<IDrawScreen> selectedScreens;

        //Since Last UI Changes 
        List<IDrawScreen> fontSelectedScreens;

        private const string COL_NO = "ColNo";
        private const string COL_TYPE = "ColScreenType";
        private const string COL_EMPTY = "ColEmpty";

        /// <summary>
        /// These localized names fill the type column when screens are listed in either target list
        /// view.
        /// </summary>
        private string baseScreenName = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
        private string popupScreenName = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
        private string passwordScreenName = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50");
        private string columnNoHeaderText = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_COL_NO_50");
        private string columnTypeHeaderText = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_COL_TYPE_50");

        // Target Items
        private string targetAll = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_ALL_50");
        /// <summary>
        /// Search targets are picked by the combo box's display text, and GetFoundDeviceDict and
        /// the font methods compare that text with these strings to decide which project areas to
        /// search.
        /// </summary>
        private string targetAllScreens = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_ALL_SCREENS_50");
        private string targetCurrentScreen = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_CURRENT_SCREEN_50");
        private string targetSelectedScreen = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_SELECTED_SCREEN_50");
        private string targetProjectSettings = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
        private string targetAlarmLogSettings = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
        private string targetDataLogSettings = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");
        private string targetRecipeSettings = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50");
        private string targetDataCopySettings = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE");
        private string targetMultimediaSettings = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50");
        private string targetSoundSettings = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50");
        private string targetTextGroupSettings = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_TEXT_GROUP_SETTINGS_50");
        private string targetScriptManager = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50");
        private string emailAddressBook = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_EMAIL_ADDRESS_50");
        private string targetftpFileTransferSetting = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_TITLE_50");
        private string targetFTPServerManager = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TITLE_50");
        private string targetUserCommunicationSettings = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50");
        private string targetOperationLogSettings = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
        private string targetPreventiveMaintenanceSettings = XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50");
        private string targetUserAccounts = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50");
        private string targetEmailSettings = XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50");
        private string targetSNSSettings = XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG");
        private string targetTextManagerSettings = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_TEXT_MANAGER_50");
        /// <summary>
        /// Loads the same resource key as targetAll, so the two strings compare equal. That is why
        /// SetSearchRangeTargetCmbBx can test for targetAll while the bound list actually holds
        /// this entry.
        /// </summary>
        private string targetTextManagerAndAllSettings = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_ALL_50");

        //combobox items: targetTextManagerSettings;
        private ArrayList fontSearchRangeCmbAllItems = new ArrayList();
        /// <summary>
        /// This shorter list, without the two text-manager entries, is bound to the font search
        /// range combo while a non-Windows font type is selected. The full list is bound for the
        /// Windows font.
        /// </summary>
        private ArrayList fontSearchRangeCmbNoTextManager = new ArrayList();

        // WNV Device
        private bool isUsedInTagEditor = false;

        //error messages
        private string dialogTitle = XMLResourceManager.Default.GetMLString("WNV_RIBBON_EDITINGS_REPLACE_50");
        /// <summary>
        /// ReplaceDeviceAddresses fills this format with six values: the find address, its tag and
        /// its comment, then the new address, its tag and its comment.
        /// </summary>
        private string dialogConfirmTitle = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_CONFIRM_REPLACE_TITLE_50");
        private string dialogConfirmMessage = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_CONFIRM_REPLACE_DESCRIPTION_50");
        /// <summary>
        /// Shown by ValidateDeviceAddress when the address check rejects an entry; the device tab
        /// is selected first so the offending field is visible.
        /// </summary>
        private string errorInvalidDevice = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_INVALID_DEVICE_50");
        private string errorInvalidRelativeValue = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_INVALID_RELATIVE_VALUE_50");
        /// <summary>
        /// Shown when, in relative mode, the start address is greater than the end address.
        /// </summary>
        private string errorStartEndCheck = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_START_END_ADDRESS_CHECK_50");
        /// <summary>
        /// Formatted with the start address, or with the end address for a negative shift, when no
        /// entity uses any address in the range.
        /// </summary>
        private string errorDeviceNotFound = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_CAN_NOT_FOUND_DEVICE_50");
        /// <summary>
        /// Shown each time IncrementDeviceAddress reports that a computed address is out of range.
        /// </summary>
        private string errorOutOfRange = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_OUT_OF_RANGE_50");
        private string infoComplete = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_COMPLETE_50");

        /// <summary>
        /// Formatted in FindReplaceFontInScreensParts with nine values: the find font's name and
        /// details, the change font's name, style, size and character set, the screen label, the
        /// part type name and the part name.
        /// </summary>
        private string dialogFontConfirm = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_50");
        /// <summary>
        /// This is the text manager's one-off confirmation used by ReplaceTextManager, which fills
        /// the same first six values plus the target name and a second resource string.
        /// </summary>
        private string dialogFontConfirmTextManager = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_TEXT_MANAGER");
        private string dialogFontConfirmStyle = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_STYLE_50");
        private string dialogFontConfirmSize = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_SIZE_50");
        private string dialogFontConfirmCharSet = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_CHAR_SET_50");
        private string dialogFontConfirmMagnification = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_MAGNIFICATION_50");
        /// <summary>
        /// Formatted with a location label and the number 3750, both by CheckNeedCutText for a
        /// single part and by ReplaceTextManager for the whole text manager.
        /// </summary>
        private string dialogFontConfirmCheckText = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_CONFIRM_REPLACE_DESCRIPTION_CHECK_TEXT");
        private string dialogMessageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string dialogFontComplete = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_COMPLETE");
        private string dialogNoFontError = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_FONT_NO_FONT_ERROR_50");

        private string controlOptionOpen = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_BUTTON_OPTIONS_OPEN_50");
        private string controlOptionClose = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_BUTTON_OPTIONS_CLOSE_50");

        /// <summary>
        /// These are the Windows fonts searched for and written. Both are seeded from the options
        /// font in InitFontTab and are replaced through ChangeFontDisplay when the user picks a
        /// font.
        /// </summary>
        private LOGFONT findSelectFont = new LOGFONT();
        private LOGFONT changeSelectFont = new LOGFONT();

        /// <summary>
        /// Collects each screen whose fonts changed, once per screen. btnClose_Click redraws them
        /// after the dialog closes.
        /// </summary>
        private List<IDrawScreen> replacedFontScreens = new List<IDrawScreen>();

        #endregion

        #region Constructors
        /// <summary>
        /// constructor of replace dialog.
        /// </summary>
        public ReplaceDialogHandler()
        {
            // NV4.0 Project Setting Communication changes.
            short currentMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(WNVManager.Default.projectSettingCDC.Protocol);
            // Both codes come from the project-setting protocol. The if chain below sets at most
            // one flag, and the others stay at their false initial values.
            short currentMachineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(WNVManager.Default.projectSettingCDC.Protocol);
            // Maker/machine code pairs select drivers whose device types are hidden in the
            // PLCDEVICE section; the same pairs are checked per external device in
            // CheckIsAllenBradleyNativeOrVelledexROC.
            if (currentMakerCode == 17 && currentMachineCode == 6)
            {
                // The flag is set when maker code 17 is paired with machine code 6.
                isAllenBradleyNative = true;
            }
            else if (currentMakerCode == 27 && currentMachineCode == 0)
            {
                // The flag is set when maker code 27 is paired with machine code 0.
                isVelledexROC = true;
            }
            else if (currentMakerCode == 30 && (currentMachineCode == 1 ||
                    currentMachineCode == 2))
            {
                // The flag is set when maker code 30 is paired with machine code 1 or 2.
                isDRAVEVIOTotalFlow = true;
            }
            // To Allow AB Datatypes for AB Device 
            else if (currentMakerCode == 17 && currentMachineCode == 7)
            {
                isAllenBradleyMicro800 = true;
            }

            // When this constructor is used, FindAndReplaceDeviceAddresses takes its program file
            // from deviceCmbBx and asks before each replacement.
            isUsedInTagEditor = false;
            // Init ends with ShowDialog, so this constructor returns only after the user closes
            // the dialog.
            Init();
        }

        /// <summary>
        /// This constructor neither subscribes handlers nor fills the font tab, and it does not
        /// show the dialog. The caller is expected to call FindAndReplaceDeviceAddresses with its
        /// own program file name; isUsedInTagEditor then skips every confirmation prompt.
        /// </summary>
        public ReplaceDialogHandler(bool isUsedTEC)
        {
            // Searching starts from every screen, because a caller of this constructor never goes
            // through the target combo handler that would narrow the list.
            selectedScreens = WNVScreenEntityManager.Default.ScreenList.List;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ReplaceDialog;
            // The factory is told which dialog to build through its DialogType property, so that
            // property must be set before CreateDialog is called.
            replaceDialog = DialogFactory.Default.CreateDialog() as ReplaceDialog;
            MultiLanguage.Default.UpdateStrings(replaceDialog);
            isUsedInTagEditor = isUsedTEC;
            // No handlers are subscribed at this point, so selecting the first device here does
            // not fill the device type combos the way it does in Init.
            SetDialogInfo();
        }

        #endregion

        # region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init() 
        {
            // DialogType has to be set before CreateDialog, because the factory builds whatever
            // type it currently holds.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ReplaceDialog;
            replaceDialog = DialogFactory.Default.CreateDialog() as ReplaceDialog;
            MultiLanguage.Default.UpdateStrings(replaceDialog);

            // Handlers are subscribed before SetDialogInfo and InitFontTab, so the selections
            // those methods make raise the handlers. Selecting the first device therefore fills
            // its device type combo, which in turn sets up the address controls.
            SubscribeEvents();

            SetDialogInfo();
            // InitFontTab depends on the font handlers already being attached; for example,
            // choosing the default font type swaps the search range list.
            InitFontTab();
            // Panel sizes are laid out once for the initially selected tab. Later they follow the
            // tab buttons and the dialog's SizeChanged event.
            ResetReplaceDialogSize();

            // This is a modal call, so it blocks until Close, and every later step runs from the
            // event handlers.
            replaceDialog.ShowDialog();
        }

        /// <summary>
        /// Subscribes events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Device Tab Controls
            this.replaceDialog.deviceAddressRb.CheckedChanged += new EventHandler(deviceAddressRb_CheckedChanged);
            // Checking and unchecking this radio both raise the handler, and each time the find
            // and change-to type lists are rebuilt with the bit/word filter.
            this.replaceDialog.bitDeviceRb.CheckedChanged += new EventHandler(bitDeviceRb_CheckedChanged);
            this.replaceDialog.deviceCmbBx.SelectedIndexChanged += new EventHandler(deviceCmbBx_SelectedIndexChanged);
            this.replaceDialog.changeToDeviceCmbBx.SelectedIndexChanged += new  EventHandler(changeToDeviceCmbBx_SelectedIndexChanged);
            this.replaceDialog.findDeviceCmbBx.SelectedIndexChanged += new EventHandler(findDeviceCmbBx_SelectedIndexChanged);
            this.replaceDialog.deviceTypeCmbBx.SelectedIndexChanged += new EventHandler(deviceTypeCmbBx_SelectedIndexChanged);
            this.replaceDialog.changeToDeviceTypeCmbBx.SelectedIndexChanged += new EventHandler(changeToDeviceTypeCmbBx_SelectedIndexChanged);
            this.replaceDialog.findDeviceTypeCmbBx.SelectedIndexChanged += new EventHandler(findDeviceTypeCmbBx_SelectedIndexChanged);
            // All eight address, bit, points and relative boxes share one handler, which blanks a
            // box's text whenever it is disabled.
            this.replaceDialog.addressNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.bitNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.pointsToReplaceNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.changeToAddressNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.changeToBitNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.startAddressNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.endAddressNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            this.replaceDialog.relativeValueNumericUpDown.EnabledChanged += new EventHandler(numericUpDown_EnabledChanged);
            // These four buttons appear only in the text-address layout chosen by
            // RefreshAddressNumericUpDown. Each opens the address-setting dialog for its own text
            // box.
            this.replaceDialog.btnAddress.Click += new EventHandler(btnAddress_Click);
            this.replaceDialog.btnChangeToAddress.Click += new EventHandler(btnChangeToAddress_Click);
            this.replaceDialog.btnStartAddress.Click += new EventHandler(btnStartAddress_Click);
            this.replaceDialog.btnEndAddress.Click += new EventHandler(btnEndAddress_Click);
            this.replaceDialog.btnClose.Click += new EventHandler(btnClose_Click);
            // BtnReplace_Click serves both tabs and uses the selected tab to choose between the
            // font path and the device path.
            this.replaceDialog.btnReplace.Click += new EventHandler(BtnReplace_Click);
            // Target Tab Controls
            this.replaceDialog.deviceSearchRangeTargetCmbBx.SelectedIndexChanged += new EventHandler(targetCmbBx_SelectedIndexChanged);
            this.replaceDialog.deviceTargetListView.SelectedIndexChanged += new EventHandler(targetListView_SelectedIndexChanged);
            // btnAdd_Click and btnRemove_Click are shared with the font tab and tell the two tabs
            // apart by comparing the sender with the device-tab button.
            this.replaceDialog.btnDeviceSearchRangeAdd.Click += new EventHandler(btnAdd_Click);
            this.replaceDialog.btnDeviceSearchRangeRemove.Click += new EventHandler(btnRemove_Click);

            //Replace - Last Event subscriptions
            this.replaceDialog.btnDeviceTab.Click += new EventHandler(btnDeviceTab_Click);
            this.replaceDialog.btnFontTab.Click += new EventHandler(btnFontTab_Click);
            this.replaceDialog.fontFindCmbBx.SelectedIndexChanged += new EventHandler(fontFindCmbBx_SelectedIndexChanged);
            this.replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndexChanged += new EventHandler(fontSearchRangeTargetCmbBx_SelectedIndexChanged);
            this.replaceDialog.fontTargetListView.SelectedIndexChanged += new EventHandler(fontTargetListView_SelectedIndexChanged);

            this.replaceDialog.fontSearchRangeAddBtn.Click += new EventHandler(btnAdd_Click);
            this.replaceDialog.fontSearchRangeDeleteBtn.Click += new EventHandler(btnRemove_Click);
            // Both Windows-font buttons share ChangeBtn_Click, which picks the find or the change
            // font by sender.
            this.replaceDialog.findWindowsBtn.Click += new EventHandler(ChangeBtn_Click);
            this.replaceDialog.changeWindowsChangeBtn.Click += new EventHandler(ChangeBtn_Click);
            // Both sample panels share SamplePanel_Paint, which picks what to draw by comparing
            // the sender with findSamplePanel.
            this.replaceDialog.findSamplePanel.Paint += new PaintEventHandler(SamplePanel_Paint);
            this.replaceDialog.changeSamplePanel.Paint += new PaintEventHandler(SamplePanel_Paint);
            this.replaceDialog.allObjectsRb.CheckedChanged += new EventHandler(allObjectsRb_CheckedChanged);
            // Every find-font attribute control repaints the find sample, so the preview follows
            // each change.
            this.replaceDialog.findMagnificationWCmbBx.SelectedIndexChanged += new EventHandler(FindControlsCmbBx_SelectedIndexOrValueChanged);
            this.replaceDialog.findMagnificationHCmbBx.SelectedIndexChanged += new EventHandler(FindControlsCmbBx_SelectedIndexOrValueChanged);
            this.replaceDialog.findStyleCmbBx.SelectedIndexChanged += new EventHandler(FindControlsCmbBx_SelectedIndexOrValueChanged);
            this.replaceDialog.findSizeNumericUpDown.ValueChanged += new EventHandler(FindControlsCmbBx_SelectedIndexOrValueChanged);
            // KeyUp commits typed text to Value straight away, so the sample updates before focus
            // leaves the box.
            this.replaceDialog.findSizeNumericUpDown.KeyUp += new KeyEventHandler(findSizeNumericUpDown_KeyUp);
            // Resizing relays out the visible tab's panel through ResetReplaceDialogSize.
            this.replaceDialog.SizeChanged += new EventHandler(replaceDialog_SizeChanged);
        }

        /// <summary>
        /// Sets the dialog info.
        /// </summary>
        private void SetDialogInfo()
        {
            // Bit boxes start blank; they get a value only when
            // deviceTypeCmbBx_SelectedIndexChanged enables them for a bit replacement on a Word
            // type.
            replaceDialog.bitNumericUpDown.Text = string.Empty;
            replaceDialog.changeToBitNumericUpDown.Text = string.Empty;
            // Address mode is the default. ValidateAllDeviceAddresses later uses the same radio to
            // choose between address and relative validation.
            replaceDialog.deviceAddressRb.Checked = true; // by default
            replaceDialog.wordDeviceRb.Checked = true; // by default
            // Filling the device combos comes before filling the target combo. When handlers are
            // attached, each device selection cascades into its device type combo and address
            // controls.
            RefreshDeviceComboBoxes();
            FillTargetComboBox();
        }

        /// <summary>
        /// Refresh Device Combobox.
        /// </summary>
        private void RefreshDeviceComboBoxes()
        {
            RefreshDeviceComboBox(replaceDialog.deviceCmbBx);
            RefreshDeviceComboBox(replaceDialog.changeToDeviceCmbBx);
            RefreshDeviceComboBox(replaceDialog.findDeviceCmbBx);
        }

        /// <summary>
        /// Refresh Device Combobox.
        /// </summary>
        /// <param name="deviceComboBox">The device combo box.</param>
        private void RefreshDeviceComboBox(DevComponents.DotNetBar.Controls.ComboBoxEx deviceComboBox)
        {
            // The combo box is cleared first, so calling this method again never duplicates
            // entries.
            deviceComboBox.Items.Clear();
            // Names are added in list order, which keeps combo index i equal to
            // tceProgramFiles[i].
            foreach (ProgramFile progFile in tceProgramFiles)
            {
                deviceComboBox.Items.Add(progFile.Name);
            }
            // With no program files nothing is selected, SelectedIndex stays -1 and no dependent
            // handler runs.
            if(deviceComboBox.Items.Count > 0)
            {
                deviceComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refreshes the device type combo box.
        /// </summary>
        /// <param name="deviceTypeComboBox">The device type combo box.</param>
        /// <param name="selectedDeviceIndex">Index of the selected device.</param>
        private bool RefreshDeviceTypeComboBox(DevComponents.DotNetBar.Controls.ComboBoxEx deviceTypeComboBox, int selectedDeviceIndex, bool filterWordBit)
        {
            // Returns true only when at least one device type was added. The EnableDisableControls
            // methods use that result to enable or disable their panel.
            bool isDeviceTypeExists = false;
            // The list is cleared even when nothing is added afterwards, so a file without types
            // shows an empty combo box rather than stale entries.
            deviceTypeComboBox.Items.Clear();
            // With no program files the method returns false after clearing, and the selected
            // index is never used.
            if (tceProgramFiles.Count > 0)
            {
                Document doc = null;
                // A program file that is not loaded yet is added to the manager here, and the
                // TryGetValue below retries the lookup.
                if (!TCE.TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramFiles[selectedDeviceIndex].Name, out doc))
                {
                    TCE.TCEManager.Instance.AddProgramFile(tceProgramFiles[selectedDeviceIndex]);
                }
                // When the first lookup succeeded doc is already set and the second lookup is
                // skipped; otherwise it reads the document that AddProgramFile has just loaded.
                if (doc != null || TCE.TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramFiles[selectedDeviceIndex].Name, out doc))
                {
                    // The driver flags are refreshed for this file's external device before
                    // deciding whether to list any types.
                    CheckIsAllenBradleyNativeOrVelledexROC(doc);
                    // do not show Device Type for AB Native Device section
                    if ((!isAllenBradleyNative && !isVelledexROC && !isDRAVEVIOTotalFlow && !isAllenBradleyMicro800) || !string.Equals(tceProgramFiles[selectedDeviceIndex].Section, "PLCDEVICE"))
                    {
                        // This is matched against each device property's WordBit text; only exact
                        // "Word" entries pass the filter.
                        String word = "Word";
                        // don't add Word Registers & Array Registers for Bit Device
                        if (replaceDialog.bitDeviceRb.Checked)
                        {
                            filterWordBit = false;
                        }
                        // Types are added in the document's DeviceProperties enumeration order,
                        // and the key text is later used to look the property up again in
                        // RefreshAddressNumericUpDown.
                        foreach (KeyValuePair<string, IDeviceProperty> keyVal in doc.DeviceProperties)
                        {
                            if (!filterWordBit || word.Equals(keyVal.Value.WordBit))
                            {
                                deviceTypeComboBox.Items.Add(keyVal.Key);
                            }
                        }
                        if (deviceTypeComboBox.Items.Count > 0)
                        {
                            isDeviceTypeExists = true;
                            // Selecting the first type raises the type combo's
                            // SelectedIndexChanged when handlers are attached, and that handler
                            // lays out the address controls for the type.
                            deviceTypeComboBox.SelectedIndex = 0;
                        }
                    }
                }
            }
            return isDeviceTypeExists;
        }

        /// <summary>
        /// Check Is Allen Bradley Or Velledex ROC or not
        /// </summary>
        /// <param name="doc"></param>
        private void CheckIsAllenBradleyNativeOrVelledexROC(Document doc)
        {
            // The external device ID is found by mapping the program file name to an external
            // device name and then to its ID string.
            string extDeviceID = NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(doc.PrgFileName));
            int extDeviceIDInt = 0;
            // A non-numeric ID leaves all four flags exactly as they were.
            if (Int32.TryParse(extDeviceID, out extDeviceIDInt))
            {
                int nwDriverName = 0;
                string driverCodeName = string.Empty;
                // The ID is used directly as an index into the host network list; an ID beyond the
                // list leaves driverCodeName empty.
                if (WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count > extDeviceIDInt)
                {
                    // ExternalDeviceCommunication is one-based relative to LstCommunicationDriver.
                    // For example, a value of 1 reads driver 0, and a value of 0 gives -1, which
                    // the check below rejects.
                    nwDriverName = (int)WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList[extDeviceIDInt].ExternalDeviceCommunication - 1;
                    if (WNVManager.Default.projectSettingCDC.LstCommunicationDriver.Count > nwDriverName && nwDriverName >= 0)
                    {
                        driverCodeName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[nwDriverName].Protocol;
                    }
                }

                // get the driver code name for the above protocol name so that we can validate, is it from AB / Velledex
                if (!string.IsNullOrEmpty(driverCodeName))
                {
                    // These are the same maker and machine code pairs the constructor tests,
                    // applied here to this external device's driver protocol.
                    Byte seriaMakerlCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(driverCodeName);
                    Byte serialMachineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(driverCodeName);
                    // A matching pair sets only its own flag and does not clear the other three.
                    if (seriaMakerlCode == 17 && serialMachineCode == 6)
                    {
                        isAllenBradleyNative = true;
                    }
                    else if (seriaMakerlCode == 27 && serialMachineCode == 0)
                    {
                        isVelledexROC = true;
                    }
                    else if (seriaMakerlCode == 30 && (serialMachineCode == 1
                            || serialMachineCode == 2))
                    {
                        isDRAVEVIOTotalFlow = true;
                    }
                    // To Allow AB Datatypes for AB Device
                    else if (seriaMakerlCode == 17 && serialMachineCode == 7)
                    {
                        isAllenBradleyMicro800 = true;
                    }
                    else
                    {
                        isAllenBradleyNative = false;
                        isVelledexROC = false;
                        isDRAVEVIOTotalFlow = false;
                        isAllenBradleyMicro800 = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the numeric input.
        /// </summary>
        /// <param name="programFileSelectedIndex">Index of the program file selected.</param>
        /// <param name="deviceTypeSelectedText">The device type selected text.</param>
        /// <param name="addressNumericUpDown">The address numeric up down.</param>
        /// <param name="addressTextBox">The Address Text Box.</param>
        /// <param name="addressButton">The Address Button.</param>
        private void RefreshAddressNumericUpDown(int programFileSelectedIndex, string deviceTypeSelectedText, WindOINV3.Global.WNVNumericUpDownControl addressNumericUpDown, DevComponents.DotNetBar.Controls.TextBoxX addressTextBox, DevComponents.DotNetBar.ButtonX addressButton)
        {
            // When the program file is not loaded, nothing here changes and the control keeps its
            // previous DeviceProp.
            Document doc;
            if (TCE.TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramFiles[programFileSelectedIndex].Name, out doc))
            {
                IDeviceProperty devProp;
                // The key is the type text shown in the combo box, exactly as
                // RefreshDeviceTypeComboBox added it.
                if (doc.DeviceProperties.TryGetValue(deviceTypeSelectedText, out devProp))
                {
                    // ValidateDeviceAddress later reads the Symbol and Digit of this DeviceProp to
                    // format the address, so it has to match the selected type.
                    addressNumericUpDown.DeviceProp = devProp;
                    // show Address Text Box and Button instead of numericupdown 
                    if (doc.PrgFile.DeviceFormat == DeviceAddressFormat.ABNOTNATIVETAG && doc.DeviceDisplayProperty != null && doc.DeviceDisplayProperty.Count > 0)
                    {
                        addressNumericUpDown.Visible = false;
                        // Disabling the box raises numericUpDown_EnabledChanged, which blanks its
                        // text.
                        addressNumericUpDown.Enabled = false;
                        addressTextBox.Visible = true;
                        addressTextBox.Enabled = true;
                        addressButton.Visible = true;
                        addressButton.Enabled = true;
                    }
                    else
                    {
                        // This is the numeric layout; the text entry is hidden and disabled.
                        addressNumericUpDown.Visible = true;
                        addressNumericUpDown.Enabled = true;
                        addressTextBox.Visible = false;
                        addressTextBox.Enabled = false;
                        addressButton.Visible = false;
                        addressButton.Enabled = false;
                        // The text is cleared so that an address typed for a previous text-format
                        // type is not kept.
                        addressTextBox.Text = string.Empty;
                    }
                }
                else
                {
                    // For an unknown type, DeviceProp is set to null and the visibility is left as
                    // it was, so the type handlers' WordBit check treats the entry as not a Word
                    // type.
                    addressNumericUpDown.DeviceProp = null;
                }
            }
        }

        /// <summary>
        /// Open Allen Bradley address setting dialog. added as part of handling US Device
        /// </summary>
        /// <param name="programFileSelectedIndex"></param>
        /// <param name="addressTextBox"></param>
        /// <param name="devProp"></param>
        private void OpenAllenBradleyAddressSettingDialog(int programFileSelectedIndex, System.Windows.Forms.TextBox addressTextBox, DeviceProperty devProp)
        {
            // Uses the dictionary indexer, so the program file must already be loaded; the device
            // combo handlers load it through RefreshDeviceTypeComboBox.
            Document doc = TCE.TCEManager.Instance.DocMgr.Documents[tceProgramFiles[programFileSelectedIndex].Name];
            AllenBradleyDevice allenBradleyDevice;
            // The device is seeded with the text box's current address; the conversion result
            // returned here is not used.
            GetAllenBradleyDevice(doc, addressTextBox.Text, devProp, out allenBradleyDevice);
            // The handler is given the seeded device and the device property. Afterwards, its
            // device's text-format allocation number is read as the chosen address.
            TCEEditorAddressSettingForAllenBradleyDlgHandler AllenBradleyDlgHndlr = new TCEEditorAddressSettingForAllenBradleyDlgHandler(allenBradleyDevice, devProp);
            // An empty result keeps the old text, so closing the address dialog without a value
            // changes nothing.
            if (!string.IsNullOrEmpty(AllenBradleyDlgHndlr.allenBradleyDevice.AllocationNumberAllenBradleyFormat))
            {
                addressTextBox.Text = AllenBradleyDlgHndlr.allenBradleyDevice.AllocationNumberAllenBradleyFormat;
            }
        }

        /// <summary>
        /// Gets the AB device.
        /// </summary>
        private bool GetAllenBradleyDevice(Document doc, string Address, DeviceProperty devProp, out AllenBradleyDevice allenBradleyDevice)
        {
            // Starts with an empty allocation number and the given address text, which is the form
            // the conversion call below converts from.
            allenBradleyDevice = new
            AllenBradleyDevice();
            allenBradleyDevice.AllocationNumber = string.Empty;
            allenBradleyDevice.AllocationNumberAllenBradleyFormat = Address;
            // The display property is chosen by the device property's DeviceFormatType key.
            allenBradleyDevice.deviceDisplayProperty = doc.DeviceDisplayProperty[devProp.DeviceFormatType];

            // The conversion runs on the device object built here, and its bool result is returned
            // to the caller.
            return TCE.TCEManager.Instance.TCEMain.ConvertToTALVINIAFormatByDeviceDisplayProperty(allenBradleyDevice);
        }

        /// <summary>
        /// Enables/Disables the controls for find group panel.
        /// </summary>
        /// <param name="isDeviceTypeExists">if set to <c>true</c> [is device type exists].</param>
        private void EnableDisableControlsForFindGroupPanel(bool isDeviceTypeExists)
        {
            // Every label and input in the find panel follows the result of
            // RefreshDeviceTypeComboBox.
            replaceDialog.deviceTypeLbl.Enabled = isDeviceTypeExists;
            replaceDialog.deviceTypeCmbBx.Enabled = isDeviceTypeExists;
            replaceDialog.addressLbl.Enabled = isDeviceTypeExists;
            replaceDialog.pointsToReplaceLbl.Enabled = isDeviceTypeExists;
            replaceDialog.pointsToReplaceNumericUpDown.Enabled = isDeviceTypeExists;
            // This panel turns Replace off whenever it has no types. It turns Replace on only when
            // the change-to panel's type combo is enabled too. For example, if find has types but
            // change-to does not, the button is left as it is, which is off.
            if ((!isDeviceTypeExists && replaceDialog.btnReplace.Enabled) || (isDeviceTypeExists && replaceDialog.changeToDeviceTypeCmbBx.Enabled))
            {
                replaceDialog.btnReplace.Enabled = isDeviceTypeExists;
            }
            // Bit controls are disabled here but never enabled; enabling them depends on a Word
            // type and is done by deviceTypeCmbBx_SelectedIndexChanged.
            if (!isDeviceTypeExists)
            {
                replaceDialog.bitLbl.Enabled = isDeviceTypeExists;
                replaceDialog.bitNumericUpDown.Enabled = isDeviceTypeExists;
            }
            // With no type selectable, both address entry forms are disabled, whichever layout was
            // showing.
            if (!replaceDialog.deviceTypeCmbBx.Enabled)
            {
                replaceDialog.addressTxtBx.Enabled = false;
                replaceDialog.btnAddress.Enabled = false;
                replaceDialog.addressNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Enables/Disables the controls for change to group panel.
        /// </summary>
        /// <param name="isDeviceTypeExists">if set to <c>true</c> [is device type exists].</param>
        private void EnableDisableControlsForChangeToGroupPanel(bool isDeviceTypeExists)
        {
            // This mirrors the find panel for the change-to panel, including the rule that Replace
            // needs both panels to have types.
            replaceDialog.changrToDeviceTypeLbl.Enabled = isDeviceTypeExists;
            replaceDialog.changeToDeviceTypeCmbBx.Enabled = isDeviceTypeExists;
            replaceDialog.changeToAddressLbl.Enabled = isDeviceTypeExists;
            // Replace is turned on only when the find panel's type combo is also enabled, and
            // turned off whenever this panel has no types.
            if ((!isDeviceTypeExists && replaceDialog.btnReplace.Enabled) || (isDeviceTypeExists && replaceDialog.deviceTypeCmbBx.Enabled))
            {
                replaceDialog.btnReplace.Enabled = isDeviceTypeExists;
            }
            // Change-to bit controls are only disabled here;
            // changeToDeviceTypeCmbBx_SelectedIndexChanged enables them for a bit replacement on a
            // Word type.
            if (!isDeviceTypeExists)
            {
                replaceDialog.changeToBitLbl.Enabled = isDeviceTypeExists;
                replaceDialog.changeToBitNumericUpDown.Enabled = isDeviceTypeExists;
            }
            // With no change-to type, both the numeric and the text address entries are disabled.
            if (!replaceDialog.changeToDeviceTypeCmbBx.Enabled)
            {
                replaceDialog.changeToAddressTxtBx.Enabled = false;
                replaceDialog.btnChangeToAddress.Enabled = false;
                replaceDialog.changeToAddressNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Enables/Disables the controls for relative group panel.
        /// </summary>
        /// <param name="isDeviceTypeExists">if set to <c>true</c> [is device type exists].</param>
        private void EnableDisableControlsForRelativeGroupPanel(bool isDeviceTypeExists)
        {
            // In relative mode one device supplies both the start and the end, so a single result
            // controls the whole panel.
            replaceDialog.findDeviceTypeLbl.Enabled = isDeviceTypeExists;
            replaceDialog.findDeviceTypeCmbBx.Enabled = isDeviceTypeExists;
            replaceDialog.startAddressLbl.Enabled = isDeviceTypeExists;
            replaceDialog.endAddressLbl.Enabled = isDeviceTypeExists;
            replaceDialog.relativeValueLbl.Enabled = isDeviceTypeExists;
            replaceDialog.relativeValueNumericUpDown.Enabled = isDeviceTypeExists;
            // Unlike the other two panels, Replace here follows this panel alone.
            replaceDialog.btnReplace.Enabled = isDeviceTypeExists;
            // Without a type, the start and end address entries are disabled in both layouts.
            if (!replaceDialog.findDeviceTypeCmbBx.Enabled)
            {
                replaceDialog.startAddressTxtBx.Enabled = false;
                replaceDialog.btnStartAddress.Enabled = false;
                replaceDialog.startAddressNumericUpDown.Enabled = false;
                replaceDialog.endAddressTxtBx.Enabled = false;
                replaceDialog.btnEndAddress.Enabled = false;
                replaceDialog.endAddressNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the Target combo box.
        /// </summary>
        private void FillTargetComboBox()
        {
            // The items are display strings that GetFoundDeviceDict later compares with the target
            // fields; only their text matters, not their position.
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetAll);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetCurrentScreen);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetSelectedScreen);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetProjectSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetAlarmLogSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetDataLogSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetOperationLogSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetPreventiveMaintenanceSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetEmailSettings);
            // Optional targets are added only when the current OI type supports them.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
                replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetSNSSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetftpFileTransferSetting);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetRecipeSettings);
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetDataCopySettings);
            }
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetSoundSettings);
            }
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetMultimediaSettings);
            }
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetUserAccounts);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetTextGroupSettings);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetScriptManager);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(emailAddressBook);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetFTPServerManager);
            replaceDialog.deviceSearchRangeTargetCmbBx.Items.Add(targetUserCommunicationSettings);      
            // Index 0 is targetAll; when handlers are attached, this also raises
            // targetCmbBx_SelectedIndexChanged, which clears the screen list view.
            replaceDialog.deviceSearchRangeTargetCmbBx.SelectedIndex = 0;
        }

        #endregion

        #region Validations

        /// <summary>
        /// Validates all device address if they are valid or not. Found device addresses, Change device address and relative value.
        /// </summary>
        /// <returns></returns>
        private bool ValidateAllDeviceAddresses()
        {
            // The address radio picks the mode, the same radio that chose which panel is visible.
            bool isValid = true;
            if (replaceDialog.deviceAddressRb.Checked)
            {
                isValid = ValidateDeviceAddressMode();
            }
            else
            {
                isValid = ValidateRelativeValueMode();
            }
            return isValid;
        }

        /// <summary>
        /// Validates the device address mode detail.
        /// </summary>
        /// <returns></returns>
        private bool ValidateDeviceAddressMode()
        {
            bool isValid = true;
            // The filter string tells the address check whether only bit or only word devices are
            // accepted for both the find and the change-to address.
            string filter = "BIT_R_RW";
            // A fresh struct leaves EndAddress null, which is how GetFindDeviceDict recognizes
            // address mode and builds the range from Count.
            FIND_DEVICE_INFO deviceInfo = new FIND_DEVICE_INFO();
            if (replaceDialog.wordDeviceRb.Checked)
            {
                filter = "WORD_R_RW";
            }
            
            // Count is the number of consecutive addresses to replace, starting at the find
            // address.
            deviceInfo.Count = (int)replaceDialog.pointsToReplaceNumericUpDown.Value;
            deviceInfo.IsRelative = false;
            // find device start address validation
            isValid = ValidateDeviceAddress(replaceDialog.bitNumericUpDown, replaceDialog.addressNumericUpDown, replaceDialog.addressTxtBx, replaceDialog.deviceCmbBx.SelectedIndex, filter, ref deviceInfo.StartAddress);
            if (isValid)
            {
                // find change device address validation
                isValid = ValidateDeviceAddress(replaceDialog.changeToBitNumericUpDown, replaceDialog.changeToAddressNumericUpDown, replaceDialog.changeToAddressTxtBx, replaceDialog.changeToDeviceCmbBx.SelectedIndex, filter, ref deviceInfo.ChangeToAddress);
            }
            // findDeviceInfo is replaced only when both addresses are valid; a failed check keeps
            // the previous contents.
            if (isValid)
            {
                // if valid all values are validated. store all the values in the member struct.
                findDeviceInfo = deviceInfo;
            }
            
            return isValid;
        }

        /// <summary>
        /// Validates the relative value mode detail.
        /// </summary>
        /// <returns></returns>
        private bool ValidateRelativeValueMode()
        {
            bool isValid = true;
            FIND_DEVICE_INFO deviceInfo = new FIND_DEVICE_INFO();
            // A negative value shifts addresses down. FindAndReplaceDeviceAddresses uses the sign
            // to choose the walk order, and a zero shift is accepted.
            deviceInfo.RelativeValue = (int)replaceDialog.relativeValueNumericUpDown.Value;
            deviceInfo.IsRelative = true;
            // Relative mode accepts any device type, so the filter is "ALL".
            String filter = "ALL";
            // find device start address and end address validation
            isValid = ValidateDeviceAddress(null, replaceDialog.startAddressNumericUpDown, replaceDialog.startAddressTxtBx, replaceDialog.findDeviceCmbBx.SelectedIndex, filter, ref deviceInfo.StartAddress);
            if (isValid)
            {
                isValid = ValidateDeviceAddress(null, replaceDialog.endAddressNumericUpDown, replaceDialog.endAddressTxtBx, replaceDialog.findDeviceCmbBx.SelectedIndex, filter, ref deviceInfo.EndAddress);
            }
            if (isValid)
            {
                // compare start address and end address
                if (replaceDialog.startAddressNumericUpDown.Enabled)
                {
                    if (replaceDialog.startAddressNumericUpDown.Value > replaceDialog.endAddressNumericUpDown.Value)
                    {
                        // The device tab is selected before the message so the focused field is
                        // visible.
                        replaceDialog.tbcMain.SelectedTabIndex = 0;
                        replaceDialog.btnDeviceTab.Checked = true;
                        MessageBox.Show(errorStartEndCheck, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        replaceDialog.endAddressNumericUpDown.Focus();
                        isValid = false;
                    }
                }
                else if (GetAllenBradleyAddress(deviceInfo.StartAddress) > GetAllenBradleyAddress(deviceInfo.EndAddress))
                {
                    replaceDialog.tbcMain.SelectedTabIndex = 0;
                    replaceDialog.btnDeviceTab.Checked = true;
                    MessageBox.Show(errorStartEndCheck, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    replaceDialog.endAddressTxtBx.Focus();
                    isValid = false;
                }
            }
            // Only a fully valid range replaces findDeviceInfo; ChangeToAddress stays null in this
            // mode.
            if (isValid)
            {
                // if valid all values are validated. store all the values in the member struct.
                findDeviceInfo = deviceInfo;
            }
            return isValid;
        }

        /// <summary>
        /// Gets the Allen bradley Address
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        private int GetAllenBradleyAddress(string deviceAddress)
        {
            // Turns a text address into a comparable number. It strips the address to its CDC
            // form, appends ".00" when there is no dot, joins every digit run in order and parses
            // the result. For example, if the stripped form were "N7:12", it would become
            // "N7:12.00", the runs 7, 12 and 00 would join to "71200", and the method would return
            // 71200.
            string deviceAddr_ = string.Empty;
            string verifyAddress = ".00";
            string allocNum = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);
            if (!allocNum.Contains("."))
            {
                allocNum = allocNum + verifyAddress;
            }
            MatchCollection matches = Regex.Matches(allocNum, @"(\d+)");
            for (int i = 0; i < matches.Count; i++)
            {
                deviceAddr_ = deviceAddr_ + matches[i];
            }
            // Int32.Parse throws when no digits were found or the joined digits exceed the int
            // range; BtnReplace_Click's catch logs that exception.
            return Int32.Parse(deviceAddr_);
        }

        /// <summary>
        /// Validates the device address.
        /// </summary>
        /// <param name="bitNumericUpDown">The bit numeric up down.</param>
        /// <param name="addressNumericUpDown">The address numeric up down.</param>
        /// <param name="addressTextBox">The Address Text Box.</param>
        /// <param name="deviceSelectedIndex">Index of the device selected.</param>
        /// <param name="formattedAddress">The formatted address.</param>
        /// <returns></returns>
        private bool ValidateDeviceAddress(NumericUpDown bitNumericUpDown, WindOINV3.Global.WNVNumericUpDownControl addressNumericUpDown, System.Windows.Forms.TextBox addressTextBox, int deviceSelectedIndex, string filter, ref string formattedAddress)
        {
            bool isValid = true;
            // byte.MaxValue stands for no bit selected and is passed to the formatters as such.
            byte bitSelected = byte.MaxValue;
            // A bit is read only when a bit box was given and is enabled;
            // deviceTypeCmbBx_SelectedIndexChanged enables it for a bit replacement on a Word
            // type.
            if (bitNumericUpDown != null && bitNumericUpDown.Enabled)
            {
                bitSelected = (byte)bitNumericUpDown.Value;
            }
            string deviceAddress = string.Empty;
            // if Address Format is not American
            if (addressNumericUpDown.Enabled)
            {
                // The numeric layout builds the address from the type's symbol, the entered
                // number, the digit count and the optional bit.
                deviceAddress = NV3HelperFunctions.FormatDeviceAddress(addressNumericUpDown.DeviceProp.Symbol, (ulong)addressNumericUpDown.Value, addressNumericUpDown.DeviceProp.Digit, addressNumericUpDown.DeviceProp, bitSelected);
            }
            // Address Format is American
            else
            {
                // The text layout formats the typed text with the same symbol and bit rules.
                deviceAddress = NV3HelperFunctions.FormatAllenBradleyDeviceAddress(addressNumericUpDown.DeviceProp.Symbol, addressTextBox.Text, addressNumericUpDown.DeviceProp, bitSelected);
            }
            // Uses the dictionary indexer, so the selected program file must be loaded; the device
            // combo handlers loaded it earlier.
            Document doc = TCE.TCEManager.Instance.DocMgr.Documents[tceProgramFiles[deviceSelectedIndex].Name];
            // For host program files, the external device name and ":" are prefixed, so the check
            // resolves the address against the right device.
            if (tceProgramFiles[deviceSelectedIndex].Name.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText))
            {
                deviceAddress = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(tceProgramFiles[deviceSelectedIndex].Name) + ":" + deviceAddress;                
            }
            // On success, the checked and normalized address is written through formattedAddress
            // into the caller's FIND_DEVICE_INFO field. On failure, the error is shown and false
            // is returned.
            if (!TCE.TCEManager.Instance.ValidateDeviceAddressForSpecificType(doc, NV3HelperFunctions.GetDeviceAddressForTagName(deviceAddress, doc), out formattedAddress, filter))
            {                
                replaceDialog.tbcMain.SelectedTabIndex = 0;
                replaceDialog.btnDeviceTab.Checked = true;
                MessageBox.Show(errorInvalidDevice, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Focus goes to whichever address entry is in use, as chosen by the numeric box's
                // Enabled state.
                if (addressNumericUpDown.Enabled)
                {
                    addressNumericUpDown.Focus();
                }
                else
                {
                    addressTextBox.Focus();
                }
                isValid = false;
            }
            return isValid;
        }

        #endregion

        #region Find and Replace

        /// <summary>
        /// Finds the and replace device addresses.
        /// </summary>
        /// <param name="findAndReplaceDeviceStruct">The find and replace device struct.</param>
        /// <param name="targetFromTCE">The target from TCE.</param>
        /// <returns></returns>
        public bool FindAndReplaceDeviceAddresses(FIND_DEVICE_INFO findAndReplaceDeviceStruct, string targetFromTCE)
        {
            // Returns false when nothing was found, when the user cancels, or when an address-mode
            // replacement goes out of range. Whatever was replaced before that point is still
            // saved.
            bool isSuccessful = true;

            string target = string.Empty;
            // The dialog path takes the program file from deviceCmbBx, and the other constructor's
            // path takes it from the argument. Relative mode ignores this value and uses
            // findDeviceCmbBx in GetFindDeviceDict.
            if (!isUsedInTagEditor)
            {
                target = tceProgramFiles[replaceDialog.deviceCmbBx.SelectedIndex].Name;
            }
            else
            {
                target = targetFromTCE;
            }

            GetFindDeviceDict(findAndReplaceDeviceStruct, target);
            // Target here is the search range text from the target combo, which is separate from
            // the program file name passed above.
            GetFoundDeviceDict(findAndReplaceDeviceStruct.Target);
            if (findAndReplaceDeviceStruct.IsRelative)// also check for reverse replacing i.e. device address decreasing
            {
                // A negative shift walks the indexes forward and a positive shift walks them
                // backward; both keep going past out-of-range addresses. For example, with D10–D12
                // and +2, the order is D12→D14, D11→D13, then D10→D12, so each address is
                // rewritten before a lower one moves onto it.
                if (findAndReplaceDeviceStruct.RelativeValue < 0)
                {
                    if (findDeviceStruct.FoundDeviceDict.Count == 0)
                    {
                        // The warning names the end address for a downward shift and the start
                        // address in the other branches.
                        MessageBox.Show(string.Format(errorDeviceNotFound, RemoveStationNoForControlDevice(findAndReplaceDeviceStruct.EndAddress)), dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isSuccessful = false;
                    }
                    else
                    {
                        isSuccessful = ReplaceDeviceAddresses(findDeviceStruct.FoundDeviceDict, findAndReplaceDeviceStruct, false, true);
                    }
                }
                else if (findDeviceStruct.FoundDeviceDict.Count == 0)
                {
                    MessageBox.Show(string.Format(errorDeviceNotFound, RemoveStationNoForControlDevice(findAndReplaceDeviceStruct.StartAddress)), dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isSuccessful = false;
                }
                else if (isSuccessful)
                {
                    // Relative mode with a positive or zero shift: the walk is backward and
                    // out-of-range addresses are skipped.
                    isSuccessful = ReplaceDeviceAddresses(findDeviceStruct.FoundDeviceDict, findAndReplaceDeviceStruct, true, true);
                }
            }
            else if (findDeviceStruct.FoundDeviceDict.Count == 0)
            {
                MessageBox.Show(string.Format(errorDeviceNotFound, RemoveStationNoForControlDevice(findAndReplaceDeviceStruct.StartAddress)), dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isSuccessful = false;
            }
            else if (isSuccessful)
            {
                // Address mode walks forward and stops at the first out-of-range address.
                isSuccessful = ReplaceDeviceAddresses(findDeviceStruct.FoundDeviceDict, findAndReplaceDeviceStruct, false, false);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Gets the found device dictionary.
        /// </summary>
        /// <param name="findAndReplaceDeviceStruct">The find and replace device struct.</param>
        /// <param name="target">The target.</param>
        private void GetFindDeviceDict(FIND_DEVICE_INFO findAndReplaceDeviceStruct, string target)
        {
            // Builds the find address lists that ReplaceDeviceAddresses walks. Both list fields
            // are replaced, never appended to.
            IDevice device = null;
            string externalDeviceName = string.Empty;
            Document doc = null;
            // An empty EndAddress marks address mode: the range is Count addresses from the start
            // address in the target program file. Otherwise the range runs from start to end in
            // findDeviceCmbBx's file, with a count of 0.
            if (string.IsNullOrEmpty(findAndReplaceDeviceStruct.EndAddress))
            {
                findDeviceAddressMultiDriverList = TCE.TCEManager.Instance.GetAddressRange(TCE.TCEManager.Instance.DocMgr.Documents[target],
                    NV3HelperFunctions.GetDeviceAddressForTagName(findAndReplaceDeviceStruct.StartAddress), findAndReplaceDeviceStruct.Count, null, false);
            }
            else
            {
                findDeviceAddressMultiDriverList = TCE.TCEManager.Instance.GetAddressRange(TCE.TCEManager.Instance.DocMgr.Documents[tceProgramFiles[replaceDialog.findDeviceCmbBx.SelectedIndex].Name],
                    NV3HelperFunctions.GetDeviceAddressForTagName(findAndReplaceDeviceStruct.StartAddress), 0, NV3HelperFunctions.GetDeviceAddressForTagName(findAndReplaceDeviceStruct.EndAddress));
            }
            findDeviceAddressList = new List<string>();
            findDeviceList = new List<IDevice>();
            String deviceAddress = string.Empty;
            // Each entry is stored twice, once stripped to its CDC form and once as the device
            // looked up for it, keeping the three lists aligned by index.
            for (int i = 0; i < findDeviceAddressMultiDriverList.Count; i++)
            {
                deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(findDeviceAddressMultiDriverList[i], null);
                findDeviceAddressList.Add(deviceAddress);
                // The first lookup resolves the document and the external device name through ref
                // parameters. Later addresses in the range reuse that document.
                if (doc == null)
                {
                    device = NV3HelperFunctions.GetDeviceForDeviceAddress(ref deviceAddress, ref externalDeviceName, ref doc);
                }
                else
                {
                    device = NV3HelperFunctions.GetDeviceForDeviceAddress(deviceAddress, doc);
                }
                // A blank Device keeps the lists aligned and gives the confirmation message empty
                // tag and comment values.
                device = device ?? new Device();
                findDeviceList.Add(device);
            }
        }

        /// <summary>
        /// Gets the found device dictionary.
        /// </summary>
        /// <param name="target">The target.</param>
        private void GetFoundDeviceDict(string target)
        {
            // Built fresh from the current address lists, so results from an earlier run never
            // carry over.
            findDeviceStruct = new WNVScreenEntityManager.FIND_DEVICE_STRUCT(findDeviceAddressList, findDeviceList);
            // The bit flag travels with the struct; CheckAndApplyReplaceChanges uses it to choose
            // between merging and whole replacement.
            findDeviceStruct.IsBitDeviceReplace = replaceDialog.bitDeviceRb.Checked;
            // Screens are searched for All, or for the current-screen and selected-screen targets
            // when selectedScreens has at least one screen.
            if (target.Equals(targetAll) || (target.Equals(targetCurrentScreen) && (selectedScreens.Count>0)) || (target.Equals(targetSelectedScreen) && (selectedScreens.Count>0)))
            {
                WNVScreenEntityManager.Default.GetFoundDeviceDictInListScreen(selectedScreens, ref findDeviceStruct);
            }
            // The project-settings target covers several sources: the settings object, its
            // drivers, the host network, the interfaces, and the protocol data tables.
            if (target.Equals(targetAll) || target.Equals(targetProjectSettings))
            {
                // Each area is searched only when the manager reports its CDC in its list, so
                // areas that are not registered are skipped.
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC, ref findDeviceStruct);
                }
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.LstCommunicationDriver))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.LstCommunicationDriver, ref findDeviceStruct);
                }
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC, ref findDeviceStruct);
                }
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.CommunicationInterface))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, ref findDeviceStruct);
                }
                // BACnet Project Setting -- To Show BACnet Settings for Replace device
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.BACNetDataTable))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInBACNet(WNVManager.Default.projectSettingCDC.BACNetDataTable, ref findDeviceStruct);
                }
                // EthernetIP Project Setting -- To Show EthernetIP Setting for Replace device
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.EIPDataTable))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInEIPData(WNVManager.Default.projectSettingCDC.EIPDataTable, ref findDeviceStruct);
                }
                // MQTT Client Project Settings
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.MQTTTableLocal))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInMQTTSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetAlarmLogSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.alarmlogSettingsCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInAlarmLogSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetDataLogSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.ChannelDataSettingsCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInDataLogSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetEmailSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetSNSSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetftpFileTransferSetting))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.FtpFileTransferCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetRecipeSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.recipeSettingsCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInRecipeSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetDataCopySettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInDataCopySettings(ref findDeviceStruct);
                }
            }
            // Sound settings are searched only when the OI type supports sound files, the same
            // condition FillTargetComboBox uses to offer the target.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                if (target.Equals(targetAll) || target.Equals(targetSoundSettings))
                {
                    if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.SoundSettingsCDC))
                    {
                        WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.SoundSettingsCDC, ref findDeviceStruct);
                    }
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetMultimediaSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.MultimediaCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInMultimediaSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetTextGroupSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.MessageBrowserCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.MessageBrowserCDC, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetScriptManager))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.ScriptListWNV))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInScriptManager(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetUserCommunicationSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.UserCommunicationCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInUserCommunicationSettings(ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(emailAddressBook))//Newly added for NV4.0 Email Address Book Users. 
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailAddressBookCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.EmailAddressBookCDC, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetFTPServerManager))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.projectCDC.FTPServerManagerCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.FTPServerManagerCDC, ref findDeviceStruct);
                }
            }

            if (target.Equals(targetAll) || target.Equals(targetOperationLogSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.operationLogDataCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(WNVManager.Default.operationLogDataCDC, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetPreventiveMaintenanceSettings))
            {
                if (WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.PreventiveMaintenanceCDC))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInListCDC(WNVManager.Default.PreventiveMaintenanceCDC.PreventiveMaintananceArray, ref findDeviceStruct);
                }
            }
            if (target.Equals(targetAll) || target.Equals(targetUserAccounts))
            {
                if(WNVScreenEntityManager.Default.IsCDCNameExistInList(UserManagerCDC.Instance))
                {
                    WNVScreenEntityManager.Default.GetFoundDeviceDictInCDC(UserManagerCDC.Instance, ref findDeviceStruct);
                }
            }
            //Global Scripts
            if (target.Equals(targetAll) && WNVScreenEntityManager.Default.IsCDCNameExistInList(WNVManager.Default.MultipleProjectScriptCDC))
            {
                WNVScreenEntityManager.Default.GetFoundDeviceDictInGlobalScript(ref findDeviceStruct);
            }
                       
            // Trigger conditions are searched on every run, whatever the target.
            WNVScreenEntityManager.Default.GetFoundDeviceDictInTriggerCondition(ref findDeviceStruct);
        }

        /// <summary>
        /// Replaces the device addresses.
        /// </summary>
        /// <param name="foundDeviceDict">The found device dictionary.</param>
        /// <param name="findAndReplaceDeviceStruct">The find and replace device struct.</param>
        /// <param name="reverseMode">if set to <c>true</c> [reverse mode].</param>
        /// <param name="continueMode">if set to <c>true</c> [continue mode].</param>
        /// <returns></returns>
        private bool ReplaceDeviceAddresses(Dictionary<int, Dictionary<object, List<PropertyInfo>>> foundDeviceDict, FIND_DEVICE_INFO findAndReplaceDeviceStruct, bool reverseMode, bool continueMode)
        {
            bool isSuccessful = true;
            bool outOfRange = false;
            // Address mode writes ChangeToAddress unchanged for index 0; other indexes overwrite
            // this value inside the loop.
            string deviceAddressToReplace = findAndReplaceDeviceStruct.ChangeToAddress;
            string externalDeviceName = string.Empty;
            Document doc = null;
            string deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddressToReplace);
            IDevice changeToDevice = NV3HelperFunctions.GetDeviceForDeviceAddress(ref deviceAddress, ref externalDeviceName, ref doc);
            changeToDevice = changeToDevice ?? new Device();
            // Reset for each run, so script recompilation in SaveScreensAndRefreshProject covers
            // only this run's changes.
            alreadyReplacedScriptDeviceDict = new Dictionary<object, List<int>>();
            // One confirmation handler is reused for every prompt, and its Yes button caption is
            // set once.
            ConfirmationMessageBoxHandler confirmationMsgBoxHndlr = new ConfirmationMessageBoxHandler();
            confirmationMsgBoxHndlr.ConfirmationMessageBox.btnYes.Text = XMLResourceManager.Default.GetMLString("WNV_CUSTOM_YES_50");
            bool isConfirmed = false;
            // currentIndex is the position in the parallel lists and the key into foundDeviceDict.
            int currentIndex = 0;

            // needSave becomes true after the first applied replacement, and the save step runs
            // once after the loop.
            bool needSave = false;

            for (int index = 0; index < findDeviceAddressList.Count; index++)
            {
                if (reverseMode)
                {
                    // Reverse mode maps the loop counter from the end; for example, with 3
                    // addresses, index 0 gives position 2 and index 2 gives position 0.
                    currentIndex = findDeviceAddressList.Count - index - 1;
                }
                else
                {
                    currentIndex = index;
                }
                // Addresses that nothing uses are skipped but still keep their position. In
                // address mode the offset is therefore the position, not the number of hits; for
                // example, if only position 2 is used and the change-to address is D200, the new
                // address is D202.
                if (foundDeviceDict.ContainsKey(currentIndex))
                {
                    // Index 0 in address mode keeps the change-to address and the device resolved
                    // before the loop; every other case computes a new address.
                    if (currentIndex != 0 || findAndReplaceDeviceStruct.IsRelative)
                    {
                        if (findAndReplaceDeviceStruct.IsRelative)
                        {
                            // In relative mode, each found address moves by RelativeValue. For
                            // example, D10 with +5 becomes D15.
                            deviceAddressToReplace = TCE.TCEManager.Instance.IncrementDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(findDeviceAddressMultiDriverList[currentIndex]), findAndReplaceDeviceStruct.RelativeValue, ref outOfRange);
                        }
                        else
                        {
                            // In address mode, the change-to address moves by the position. For
                            // example, position 3 with change-to D200 gives D203.
                            deviceAddressToReplace = TCE.TCEManager.Instance.IncrementDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(findAndReplaceDeviceStruct.ChangeToAddress), currentIndex, ref outOfRange);
                        }
                        // outOfRange is reported through the ref parameter. Relative mode moves on
                        // to the next address, and address mode stops the whole run.
                        if (outOfRange)
                        {
                            MessageBox.Show(errorOutOfRange, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (continueMode)
                            {
                                continue;
                            }
                            else
                            {
                                isSuccessful = false;
                                break;
                            }
                        }
                        // The device for the new address provides the tag and comment shown in the
                        // confirmation.
                        changeToDevice = NV3HelperFunctions.GetDeviceForDeviceAddress(deviceAddressToReplace, doc);
                        changeToDevice = changeToDevice ?? new Device();
                        // The address is converted to its display form; that text appears in the
                        // message and is what CheckAndApplyReplaceChanges writes.
                        deviceAddressToReplace = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceAddressToReplace, false);
                    }

                    // Only the dialog path asks for confirmation; the other constructor's path
                    // replaces every found address without asking.
                    if (!isUsedInTagEditor)
                    {
                        if (!isConfirmed)
                        {
                            // Station prefixes are stripped from both addresses for display only;
                            // the stored addresses keep them.
                            confirmationMsgBoxHndlr.ShowConformationDialog(dialogConfirmTitle, string.Format(dialogConfirmMessage, RemoveStationNoForControlDevice(findDeviceAddressMultiDriverList[currentIndex]), findDeviceList[currentIndex].Tag, findDeviceList[currentIndex].Comment, RemoveStationNoForControlDevice(deviceAddressToReplace), changeToDevice.Tag, changeToDevice.Comment), false);
                            if (confirmationMsgBoxHndlr.Result == ConfirmationDialogBoxResult.No)
                            {
                                // No skips this address only.
                                continue;
                            }
                            else if (confirmationMsgBoxHndlr.Result == ConfirmationDialogBoxResult.Cancel || confirmationMsgBoxHndlr.Result == ConfirmationDialogBoxResult.None)
                            {
                                // Cancel or a closed dialog ends the loop; replacements already made
                                // are kept and saved below.
                                isSuccessful = false;
                                break;
                            }
                            else if (confirmationMsgBoxHndlr.Result == ConfirmationDialogBoxResult.YesToAll)
                            {
                                isConfirmed = true;
                            }
                        }
                    }
                    else
                    {
                        isConfirmed = true;
                    }
                    // Every entity and property recorded for this position is rewritten to the new
                    // address.
                    CheckAndApplyReplaceChanges(foundDeviceDict, currentIndex, deviceAddressToReplace, changeToDevice);
                    needSave = true;
                }
            }

            if (needSave)
            {
                // Saving follows the same target rules as the search, and then touched scripts are
                // recompiled.
                SaveScreensAndRefreshProject(findAndReplaceDeviceStruct);
            }

            return isSuccessful;
        }

        /// <summary>
        /// Saves the screens and refresh thumbnail
        /// </summary>
        private void SaveScreensAndRefreshProject(FIND_DEVICE_INFO findAndReplaceDeviceStruct)
        {
            // save the affected screens
            if (findAndReplaceDeviceStruct.Target.Equals(targetAll) || (findAndReplaceDeviceStruct.Target.Equals(targetCurrentScreen) && (selectedScreens.Count > 0)) || (findAndReplaceDeviceStruct.Target.Equals(targetSelectedScreen) && (selectedScreens.Count > 0)))
            {
                // Every screen in selectedScreens has its device holder list refreshed and is
                // saved or marked modified, whether or not it held a match.
                foreach (IDrawScreen screen in selectedScreens)
                {
                    WNVScreenEntityManager.Default.RefreshDeviceHolderComponentDict(screen);
                    IScreen drawScreen = screen.GetComponent();
                    int screenIndex = WNVScreenEntityManager.Default.GetScreenIndex(drawScreen.Number, drawScreen.Type);
                    // A closed screen is saved to storage straight away. An open screen is only
                    // flagged as modified and not internally saved, so its editor saves it later.
                    if (!WNVScreenEntityManager.Default.IsScreenOpen(screenIndex))
                    {
                        SerializationManager.Default.SaveScreen(drawScreen, true, false);
                    }
                    else
                    {
                        drawScreen.IsModified = true;
                        drawScreen.IsScreenInternallySaved = false;
                    }
                }
                // The active screen is redrawn, and its object list rows are updated only for the
                // components that hold devices.
                if (WNVManager.Default.ActiveScreen != null && WNVScreenEntityManager.Default.DeviceHolderComponentDict.ContainsKey(WNVManager.Default.ActiveScreen))
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
                    foreach (IComponent comp in WNVScreenEntityManager.Default.DeviceHolderComponentDict[WNVManager.Default.ActiveScreen].Keys)
                    {
                        WindOINV3.Windows.ObjectListManager.Default.UpdateRow(comp);
                    }
                }
            }

            // refresh the script compiled data
            List<int> refreshedScriptIndexList = new List<int>();
            // Each script key is compiled and registered once; refreshedScriptIndexList prevents
            // repeats for the same ScriptId.
            foreach (KeyValuePair<object, List<int>> entityToRefresh in alreadyReplacedScriptDeviceDict)
            {
                if (entityToRefresh.Key is WindLDR.ScriptManager.Interfaces.IScript)
                {
                    WindLDR.ScriptManager.Interfaces.IScript scriptToRefresh = entityToRefresh.Key as WindLDR.ScriptManager.Interfaces.IScript;
                    if (scriptToRefresh != null && !refreshedScriptIndexList.Contains(scriptToRefresh.ScriptId))
                    {
                        WindLDR.ScriptManager.ScriptHandler.Instance.ComplieScript(WNVManager.Default.ScriptListWNV[scriptToRefresh.ScriptId]);
                        WNVScreenEntityManager.Default.AddOrReplaceScript(WNVManager.Default.ScriptListWNV[scriptToRefresh.ScriptId], false);
                        refreshedScriptIndexList.Add(scriptToRefresh.ScriptId);
                    }
                }
            }
            // Device holder lists for the settings are rebuilt last, after every write and
            // recompilation.
            WNVScreenEntityManager.Default.RefreshAllDeviceHolderSettingsCDCList();
            // refresh WNV Project
            WNVManager.Default.ProjectModified = true;
        }

        /// <summary>
        /// The used for refresh the screens which used the font to replace and the Save Thumbnail Images
        /// </summary>
        private void SaveScreensAndRefreshThumbnailImages()
        {
            // save the affected images
            if (replacedFontScreens.Count > 0)
            {
                // Each font-changed screen's list is redrawn; the cast expects every tracked
                // screen to be a DrawScreen, which ReplaceFontTab guarantees by adding only
                // DrawScreen instances.
                foreach (IDrawScreen screen in replacedFontScreens)
                {
                    ((WindOINV3.Drawing.DrawScreen)screen).RedrawScreenList();
                }
            }            
        }

        /// <summary>
        /// Writes one new address into every entity and property that foundDeviceDict recorded for
        /// currentIndex. The property's WNVDeviceAttribute decides how the value is read and
        /// written back.
        /// </summary>
        public void CheckAndApplyReplaceChanges(Dictionary<int, Dictionary<object, List<PropertyInfo>>> foundDeviceDict, int currentIndex, string changeToDeviceAddress, IDevice changeToDevice)
        {
            string replacedDeviceAddress = string.Empty;
            // A symbol is registered for the new address first, if needed, before any property
            // receives it.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(changeToDeviceAddress);
            WNVDeviceAttribute deviceAttribute;
            // Properties store CDC-form values, so the display address is converted once here and
            // reused for every property.
            string changeToDeviceAdd = NV3HelperFunctions.GetDeviceAddressForCDCValues(changeToDeviceAddress);
            foreach (object entityToReplace in foundDeviceDict[currentIndex].Keys)
            {
                foreach (PropertyInfo propInfo in foundDeviceDict[currentIndex][entityToReplace])
                {
                    // Trigger conditions and scripts are rewritten through the manager, once for
                    // each property recorded for the entity.
                    if (entityToReplace is TriggerConditionSettingCDC)
                    {
                        WNVScreenEntityManager.Default.FindAddReplaceDeviceAddressesInTriggerCondition(currentIndex, changeToDeviceAdd, entityToReplace, ref findDeviceStruct);
                    }
                    else if (entityToReplace is WindLDR.ScriptManager.Interfaces.IScript)
                    {
                        // The one-element index list is passed by ref to the manager's shared
                        // replace routines, which work on index lists.
                        List<int> index = new List<int>() { currentIndex };
                        WNVScreenEntityManager.Default.GetOrReplaceFoundDeviceDictInScript(entityToReplace as WindLDR.ScriptManager.Interfaces.IScript, ref index, ref findDeviceStruct, alreadyReplacedScriptDeviceDict, changeToDeviceAdd);
                    }
                    else
                    {
                        // The attribute's DeviceType text chooses the read and write strategy
                        // below; a type that matches no branch leaves the property untouched.
                        deviceAttribute = Attribute.GetCustomAttribute(propInfo, typeof(WNVDeviceAttribute)) as WNVDeviceAttribute;
                        List<int> index = new List<int>() { currentIndex };

                        // Plain device fields normally get the new address as a whole. In address
                        // mode with word replacement, the old value and the new address go to
                        // GetReplacedDeviceAddress instead, and its result is written.
                        if (string.Equals(deviceAttribute.DeviceType, "Support Device") ||
                            string.Equals(deviceAttribute.DeviceType, "Support Value or Device for MQTT"))
                        {
                            replacedDeviceAddress = changeToDeviceAdd;
                            if (WNVScreenEntityManager.Default.IsDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                            {
                                replacedDeviceAddress = CDC.Helper.GetReplacedDeviceAddress((string)propInfo.GetValue(entityToReplace, null), changeToDeviceAdd);
                            }
                            propInfo.SetValue(entityToReplace, replacedDeviceAddress, null);
                        }
                        else if (string.Equals(deviceAttribute.DeviceType, "Support Value or Device for BACNET"))
                        {
                            // The fixed value or device data is read out, its Device field is
                            // rewritten, and it is set back through reflection so the entity
                            // receives the edited value.
                            GartaVan.BACNet.DataClasses.FixedValueDeviceData fixedvalDevicedataTemp = (GartaVan.BACNet.DataClasses.FixedValueDeviceData)propInfo.GetValue(entityToReplace, null);
                            replacedDeviceAddress = CDC.Helper.GetReplacedDeviceAddress(fixedvalDevicedataTemp.Device, changeToDeviceAdd);
                            fixedvalDevicedataTemp.Device = replacedDeviceAddress;
                            propInfo.SetValue(entityToReplace, fixedvalDevicedataTemp, null);
                        }
                        else if (string.Equals(deviceAttribute.DeviceType, "Struct"))
                        {
                            // The struct value is passed by ref and then set back, because the
                            // object returned by GetValue is not the property itself.
                            object structValue = propInfo.GetValue(entityToReplace, null);
                            WNVScreenEntityManager.Default.GetOrReplaceFoundDeviceDictInStruct(ref structValue, ref index, ref findDeviceStruct, changeToDeviceAdd);
                            propInfo.SetValue(entityToReplace, structValue, null);
                        }
                        else if (string.Equals(deviceAttribute.DeviceType, "List Struct"))
                        {
                            // The list items are rewritten one by one and the list is then
                            // assigned back to the property.
                            IList objList = propInfo.GetValue(entityToReplace, null) as IList;
                            FindAddReplaceDeviceAddressesInStructList(currentIndex, changeToDeviceAdd, ref objList);
                            propInfo.SetValue(entityToReplace, objList, null);
                        }
                        else if (string.Equals(deviceAttribute.DeviceType, "Arithmatic Operation"))
                        {
                            // The expression text is updated in place through ref and then
                            // assigned back to the property.
                            string objString = propInfo.GetValue(entityToReplace, null) as string;
                            WNVScreenEntityManager.Default.GetOrReplaceFoundDeviceDictInArithmaticOperation(ref objString, ref index, ref findDeviceStruct, changeToDeviceAdd);
                            propInfo.SetValue(entityToReplace, objString, null);
                        }
                    }
                }
                // refresh the command text of data settings which hold replaced devices
                if (entityToReplace is DataSettingVariableDeviceCDC)
                {
                    // The command text is rebuilt from the display form of its three device
                    // fields, so it shows the new addresses.
                    DataSettingVariableDeviceCDC variableDeviceCDC = (DataSettingVariableDeviceCDC)entityToReplace;
                    variableDeviceCDC.Command = CDC.Helper.GetFormatCommandForVariableDeviceCDC(variableDeviceCDC, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(variableDeviceCDC.strDestinationDevice, true), NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(variableDeviceCDC.strUseRefrenceDevice, true), NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(variableDeviceCDC.strVariableDevice, true));
                }
                else if (entityToReplace is DataSettingSubCommandCharCDC)
                {
                    DataSettingSubCommandCharCDC subCommandCharCDC = (DataSettingSubCommandCharCDC)entityToReplace;
                    subCommandCharCDC.Command = CDC.Helper.GetFormatCommandForSubCommandCharCDC(subCommandCharCDC, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(subCommandCharCDC.strIndexDeviceName, true));
                }
                else if (entityToReplace is DataSettingSubCommandHexCDC)
                {
                    DataSettingSubCommandHexCDC subCommandHexCDC = (DataSettingSubCommandHexCDC)entityToReplace;
                    // Hex sub-commands format their command from the whole object instead of from
                    // individual device fields.
                    subCommandHexCDC.Command = WNVManager.Default.FormatCommandForSubCommandHexCDC(subCommandHexCDC);
                }
            }
        }

        /// <summary>
        /// Finds the add replace device addresses in structure list.
        /// </summary>
        /// <param name="objList">The object list.</param>
        private void FindAddReplaceDeviceAddressesInStructList(int currentIndex, string changeToDeviceAddress, ref IList objList)
        {
            // Every item goes through the same struct replacement and is stored back at the same
            // position, because items may be struct values copied out of the list.
            List<int> index = new List<int>() { currentIndex };
            object structItem;
            for (int i = 0; i < objList.Count; i++)
            {
                structItem = objList[i];
                WNVScreenEntityManager.Default.GetOrReplaceFoundDeviceDictInStruct(ref structItem, ref index, ref findDeviceStruct, changeToDeviceAddress);
                objList[i] = structItem;
            }

        }
        # endregion

        # region Found in font

        /// <summary>
        /// Initializes the font tab.
        /// </summary>
        private void InitFontTab() 
        {
            // The search range items are loaded first, because the font type selection made next
            // calls SetSearchRangeTargetCmbBx, which reads the range combo's selection.
            LoadSearchRangeTargetCmbBxItems();
            LoadFontCmbBox();
            LoadMagnificationCmbBoxes();
            // The find size starts at 16, the same constant used for the size when the size box is
            // hidden.
            replaceDialog.findSizeNumericUpDown.Value = FONT_SIZE_DEFAULT;
            // Both fonts start from the options font and are shown through ChangeFontDisplay,
            // which also stores them in the fields.
            findSelectFont = new LOGFONT(WindOINV4OptionsCDC.Instance.LogFont);
            LoadFindStyleCmbBox();
            ChangeFontDisplay(true, findSelectFont);
            changeSelectFont = new LOGFONT(WindOINV4OptionsCDC.Instance.LogFont);
            ChangeFontDisplay(false, changeSelectFont);
            // Checking "all objects" raises allObjectsRb_CheckedChanged, which disables and checks
            // every part box.
            replaceDialog.allObjectsRb.Checked = true;
        }

        /// <summary>
        /// Loads the FontData list.
        /// </summary>
        private void LoadFontCmbBox()
        {
            // Items are cleared before binding; once DataSource is set, the combo box shows the
            // ArrayList's entries.
            replaceDialog.fontFindCmbBx.Items.Clear();
            ArrayList items = new ArrayList();
            // NV4.0 Character Sets chanegs
            bool isOutlineFontEnabled = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Each entry pairs a byte key with a localized label. Outline-font OI types use a
            // different key set and a shorter list, and both lists end with the Windows entry
            // keyed by FONT_SIZE_DEFAULT.
            if (isOutlineFontEnabled)
            {
                items.Add(new DictionaryEntry((byte)50, XMLResourceManager.Default.GetMLString("WNV_European_50")));
                items.Add(new DictionaryEntry((byte)49, XMLResourceManager.Default.GetMLString("WNV_Japanese_50")));
                items.Add(new DictionaryEntry((byte)51, XMLResourceManager.Default.GetMLString("WNV_Chinese_50")));
                items.Add(new DictionaryEntry((byte)52, XMLResourceManager.Default.GetMLString("WNV_Taiwanese_50")));
                items.Add(new DictionaryEntry((byte)53, XMLResourceManager.Default.GetMLString("WNV_Korean_50")));
                items.Add(new DictionaryEntry((byte)54, XMLResourceManager.Default.GetMLString("WNV_Central European_50")));
                items.Add(new DictionaryEntry((byte)55, XMLResourceManager.Default.GetMLString("WNV_Baltic_50")));
                items.Add(new DictionaryEntry((byte)56, XMLResourceManager.Default.GetMLString("WNV_Cyrillic_50")));
                items.Add(new DictionaryEntry((byte)73, XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50")));
                items.Add(new DictionaryEntry((byte)FONT_SIZE_DEFAULT, XMLResourceManager.Default.GetMLString("WNV_Windows_50")));
            }
            else
            {
                items.Add(new DictionaryEntry((byte)2, XMLResourceManager.Default.GetMLString("WNV_European_50")));
                items.Add(new DictionaryEntry((byte)1, XMLResourceManager.Default.GetMLString("WNV_Japanese_50")));
                items.Add(new DictionaryEntry((byte)3, XMLResourceManager.Default.GetMLString("WNV_Chinese_50")));
                items.Add(new DictionaryEntry((byte)4, XMLResourceManager.Default.GetMLString("WNV_Taiwanese_50")));
                items.Add(new DictionaryEntry((byte)5, XMLResourceManager.Default.GetMLString("WNV_Korean_50")));
                items.Add(new DictionaryEntry((byte)6, XMLResourceManager.Default.GetMLString("WNV_Central European_50")));
                items.Add(new DictionaryEntry((byte)7, XMLResourceManager.Default.GetMLString("WNV_Baltic_50")));
                items.Add(new DictionaryEntry((byte)8, XMLResourceManager.Default.GetMLString("WNV_Cyrillic_50")));
                items.Add(new DictionaryEntry((byte)251, XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50")));
                items.Add(new DictionaryEntry((byte)34, XMLResourceManager.Default.GetMLString("WNV_Stroke_50")));
                items.Add(new DictionaryEntry((byte)66, XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50")));
                items.Add(new DictionaryEntry((byte)FONT_SIZE_DEFAULT, XMLResourceManager.Default.GetMLString("WNV_Windows_50")));
            }

            // The handler is detached while binding, so it does not run for the intermediate
            // selections that setting DataSource produces.
            replaceDialog.fontFindCmbBx.SelectedIndexChanged -= fontFindCmbBx_SelectedIndexChanged;
            replaceDialog.fontFindCmbBx.DataSource = items;
            replaceDialog.fontFindCmbBx.DisplayMember = "Value";
            replaceDialog.fontFindCmbBx.ValueMember = "Key";
            // The selection is cleared before the handler is attached again, so the SelectedValue
            // assignment below counts as a change and raises the handler.
            replaceDialog.fontFindCmbBx.SelectedIndex = -1;
            replaceDialog.fontFindCmbBx.SelectedIndexChanged += fontFindCmbBx_SelectedIndexChanged;

            // The default font type follows the application language, using the key for the
            // outline or the standard set as appropriate.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == WindLDR.Globals.Enums.Languages.Japanese.ToString())
                replaceDialog.fontFindCmbBx.SelectedValue = isOutlineFontEnabled ? (byte)49 : (byte)1;
            else if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == WindLDR.Globals.Enums.Languages.Chinese.ToString())
                replaceDialog.fontFindCmbBx.SelectedValue = isOutlineFontEnabled ? (byte)51 : (byte)3;
            else
                replaceDialog.fontFindCmbBx.SelectedValue = isOutlineFontEnabled ? (byte)50 : (byte)2;
            // The drop-down is sized to show every item; for example, 10 items with an ItemHeight
            // of 15 give 10 × 16 = 160.
            replaceDialog.fontFindCmbBx.DropDownHeight = replaceDialog.fontFindCmbBx.Items.Count * (replaceDialog.fontFindCmbBx.ItemHeight + 1);
            // The control state is also applied directly, so the find panel is correct even if the
            // assignment above did not change the selection.
            ChangeFindFontControlsState();
        }

        /// <summary>
        /// Magnification Drop Down Loading
        /// </summary>
        private void LoadMagnificationCmbBoxes()
        {
            replaceDialog.findMagnificationWCmbBx.Items.Clear();
            replaceDialog.findMagnificationHCmbBx.Items.Clear();
            // Each combo box gets its own list. Binding two combo boxes to the same list would
            // make them share one selection through the form's binding context.
            ArrayList items1 = new ArrayList();
            ArrayList items2 = new ArrayList();

            // Each magnification level adds the same key and label to both lists, so width and
            // height offer identical choices.
            string magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_0.5_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_0_5, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_0_5, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_1_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_1, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_1, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_2_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_2, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_2, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_3_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_3, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_3, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_4_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_4, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_4, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_5_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_5, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_5, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_6_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_6, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_6, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_7_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_7, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_7, magnificationValue));

            magnificationValue = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_8_50");
            items1.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_8, magnificationValue));
            items2.Add(new DictionaryEntry(eMagnification.E_MAGNIFICATION_8, magnificationValue));

            replaceDialog.findMagnificationWCmbBx.DataSource = items1;
            replaceDialog.findMagnificationWCmbBx.DisplayMember = "Value";
            replaceDialog.findMagnificationWCmbBx.ValueMember = "Key";
            replaceDialog.findMagnificationHCmbBx.DataSource = items2;
            replaceDialog.findMagnificationHCmbBx.DisplayMember = "Value";
            replaceDialog.findMagnificationHCmbBx.ValueMember = "Key";
            replaceDialog.findMagnificationWCmbBx.DropDownHeight = replaceDialog.findMagnificationWCmbBx.Items.Count * (replaceDialog.findMagnificationWCmbBx.ItemHeight + 1);
            replaceDialog.findMagnificationHCmbBx.DropDownHeight = replaceDialog.findMagnificationHCmbBx.Items.Count * (replaceDialog.findMagnificationHCmbBx.ItemHeight + 1);
            // Index 1 is the E_MAGNIFICATION_1 entry, the second one added, for both width and
            // height.
            replaceDialog.findMagnificationWCmbBx.SelectedIndex = 1;
            replaceDialog.findMagnificationHCmbBx.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads the Seacrh Range Target Combo Box Items
        /// </summary>
        private void LoadSearchRangeTargetCmbBxItems()
        {
            //combobox contains targetTextManagerSettings
            fontSearchRangeCmbAllItems.Add(targetTextManagerAndAllSettings);
            // The full list holds the text-manager-and-all entry, the text-manager entry, all
            // screens, current screen and selected screen. The short list drops the first two.
            fontSearchRangeCmbAllItems.Add(targetTextManagerSettings);
            fontSearchRangeCmbAllItems.Add(targetAllScreens);
            fontSearchRangeCmbAllItems.Add(targetCurrentScreen);
            fontSearchRangeCmbAllItems.Add(targetSelectedScreen);

            fontSearchRangeCmbNoTextManager.Add(targetAllScreens);
            fontSearchRangeCmbNoTextManager.Add(targetCurrentScreen);
            fontSearchRangeCmbNoTextManager.Add(targetSelectedScreen);

            // The combo box is bound only while it is empty, so a second call does not replace a
            // binding already in use.
            if (replaceDialog.fontSearchRangeTargetCmbBx.Items.Count == 0)
            {
                replaceDialog.fontSearchRangeTargetCmbBx.DataSource = fontSearchRangeCmbAllItems;
                // IndexOf(targetAll) finds index 0, because targetTextManagerAndAllSettings loads
                // the same resource text.
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = fontSearchRangeCmbAllItems.IndexOf(targetAll);
            }
        }

        /// <summary>
        /// Set the search range target combobox data source and selected index
        /// </summary>
        private void SetSearchRangeTargetCmbBx()
        {
            byte selectedFontTypeID;

            // A non-byte value is treated as key 0, which counts as a non-Windows font.
            if (!byte.TryParse(replaceDialog.fontFindCmbBx.SelectedValue.ToString(), out selectedFontTypeID))
                selectedFontTypeID = 0;

            //selected font is "Windows"
            bool selectedWindowsFont = selectedFontTypeID == FONT_SIZE_DEFAULT;
            // The current target text is kept so the same choice can be restored after the list is
            // swapped.
            string selectedText = replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString();

            // Text-manager targets only make sense for the Windows font (ReplaceFontTab checks
            // both), so any other font type swaps in the short list. Comparing the item count with
            // the short list's count shows which list is bound now.
            if (!selectedWindowsFont && replaceDialog.fontSearchRangeTargetCmbBx.Items.Count != fontSearchRangeCmbNoTextManager.Count)
            {
                // The handler stays detached during the swap, so the intermediate -1 selection
                // does not reset the target list view.
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndexChanged -= fontSearchRangeTargetCmbBx_SelectedIndexChanged;
                replaceDialog.fontSearchRangeTargetCmbBx.DataSource = fontSearchRangeCmbNoTextManager;
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = -1;
                // A screen target that exists in both lists is restored by its text without
                // raising the handler.
                if (selectedText != targetTextManagerSettings && selectedText != targetAll)
                {
                    replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = fontSearchRangeCmbNoTextManager.IndexOf(selectedText);
                }
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndexChanged += fontSearchRangeTargetCmbBx_SelectedIndexChanged;
                // The handler is attached again first, so moving from a text-manager target to All
                // screens updates the list view and the buttons. For example, with "text manager"
                // selected, choosing a non-Windows font leaves "all screens" selected.
                if (selectedText == targetTextManagerSettings || selectedText == targetAll)
                {
                    replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = fontSearchRangeCmbNoTextManager.IndexOf(targetAllScreens);
                }
            }

            else if (selectedWindowsFont && replaceDialog.fontSearchRangeTargetCmbBx.Items.Count != fontSearchRangeCmbAllItems.Count)
            {
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndexChanged -= fontSearchRangeTargetCmbBx_SelectedIndexChanged;
                replaceDialog.fontSearchRangeTargetCmbBx.DataSource = fontSearchRangeCmbAllItems;
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = -1;
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndex = fontSearchRangeCmbAllItems.IndexOf(selectedText);
                replaceDialog.fontSearchRangeTargetCmbBx.SelectedIndexChanged += fontSearchRangeTargetCmbBx_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Changes the replace selected disaplay control state.
        /// </summary>
        private void ChangeFindFontControlsState()
        {
            // Nothing changes until SelectedValue holds a byte key, as it does once the combo box
            // is bound.
            if (replaceDialog.fontFindCmbBx.SelectedValue.GetType() == typeof(byte))
            {
                // Font Type is Windows
                // NV4.0 Character sets Changes
                if ((byte)replaceDialog.fontFindCmbBx.SelectedValue == FONT_SIZE_DEFAULT) 
                {
                    replaceDialog.findPanel.Visible = false;
                    replaceDialog.findWindowsPanel.Visible = true;
                }
                else // Font Type is applicable for Winview
                {
                    replaceDialog.findPanel.Visible = true;
                    replaceDialog.findWindowsPanel.Visible = false;
                    // The OI type's flags give visibility: [0] for style, [1] for size and [2] for
                    // magnification, as assigned below.
                    bool[] matrix = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetFontReplaceControlsVisibleUsual();
                    // NV4.0 Character sets Changes
                    bool IsSevenSegmentFont = false;
                    // For keys 66 and 34, the style controls are disabled, the size is shown
                    // whatever flag [1] says, and magnification is hidden.
                    IsSevenSegmentFont = (byte)(replaceDialog.fontFindCmbBx.SelectedValue) == 66 || (byte)(replaceDialog.fontFindCmbBx.SelectedValue) == 34;
                    replaceDialog.findStyleLbl.Visible = matrix[0];
                    replaceDialog.findStyleLbl.Enabled = !IsSevenSegmentFont;
                    replaceDialog.findStyleCmbBx.Visible = matrix[0];
                    replaceDialog.findStyleCmbBx.Enabled = !IsSevenSegmentFont;
                    replaceDialog.findSizeLbl.Visible = matrix[1] | IsSevenSegmentFont;
                    replaceDialog.findSizeNumericUpDown.Visible = matrix[1] | IsSevenSegmentFont;
                    replaceDialog.findMagnificationLbl.Visible = matrix[2] && !IsSevenSegmentFont;
                    replaceDialog.findMagnificationWLbl.Visible = matrix[2] && !IsSevenSegmentFont;
                    replaceDialog.findMagnificationWCmbBx.Visible = matrix[2] && !IsSevenSegmentFont;
                    replaceDialog.findMagnificationHLbl.Visible = matrix[2] && !IsSevenSegmentFont;
                    replaceDialog.findMagnificationHCmbBx.Visible = matrix[2] && !IsSevenSegmentFont;
                }
            }
        }

        /// <summary>
        /// Changes the parts check boxes state.
        /// </summary>
        private void ChangePartsCheckBoxesState()
        {
            // The two radios are kept in step by hand, including their TabStop, so tabbing lands
            // on the checked one.
            bool allChecked = replaceDialog.allObjectsRb.Checked;
            replaceDialog.allObjectsRb.TabStop = allChecked;
            replaceDialog.sepcifyObjectsRb.Checked = !allChecked;
            replaceDialog.sepcifyObjectsRb.TabStop = !allChecked;
            // With all objects selected, every part box is disabled and checked. With specify
            // objects selected, they are enabled and keep their check states.
            foreach (Control ctr in replaceDialog.partsCbPanel.Controls)
            {
                ctr.Enabled = !allChecked;
                if (allChecked)
                    (ctr as DevComponents.DotNetBar.Controls.CheckBoxX).Checked = true;
            }
        }

        /// <summary>
        /// FindStyleCmbBoxを生成する
        /// </summary>
        private void LoadFindStyleCmbBox()
        {
            // Regular and bold entries are keyed by eTextStyle; index 0 selects regular.
            replaceDialog.findStyleCmbBx.Items.Clear();
            ArrayList items = new ArrayList();
            String styleName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_REGULAR_50");
            items.Add(new DictionaryEntry(eTextStyle.E_TS_REGULAR, styleName));
            styleName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_BOLD_50");
            items.Add(new DictionaryEntry(eTextStyle.E_TS_BOLD, styleName));
            replaceDialog.findStyleCmbBx.DataSource = items;
            replaceDialog.findStyleCmbBx.DisplayMember = "Value";
            replaceDialog.findStyleCmbBx.ValueMember = "Key";
            replaceDialog.findStyleCmbBx.SelectedIndex = 0;
        }

        /// <summary>
        /// フォント表示を変更する
        /// </summary>
        /// <param name="isFind">Is Find or is replace.</param>
        /// <param name="changeFont">Selected font.</param>
        private void ChangeFontDisplay(bool isFind, LOGFONT changeFont)
        {
            // The chosen font is stored in its field and mirrored into labels. Confirmation
            // messages and DoReplaceFontMessageText read those label texts.
            if (isFind)
            {
                findSelectFont = changeFont;
                replaceDialog.findWindowsFontLbl.Text = findSelectFont.lfFaceName;
                replaceDialog.findWindowsStyleValLbl.Text = Helper.GetFontStyleName(findSelectFont);
                // The size label is derived from lfHeight, not taken from a stored point size.
                replaceDialog.findWindowsSizeValLbl.Text = GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(findSelectFont.lfHeight).ToString();
                // The character set goes from string to enum to int and back to string, so the
                // label shows the name that matches the Windows character set.
                replaceDialog.findWindowsCharSetValLbl.Text = CDC.Helper.GetCharactersetString((int)CDC.Helper.GetWindowsFontCharacterSetFromString(CDC.Helper.GetCharactersetString(findSelectFont.lfCharSet)));
            }
            else
            {
                changeSelectFont = changeFont;
                replaceDialog.changeWindowsFontLbl.Text = changeSelectFont.lfFaceName;
                replaceDialog.changeWindowsStyleValLbl.Text = Helper.GetFontStyleName(changeSelectFont);
                replaceDialog.changeWindowsSizeValLbl.Text = GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(changeSelectFont.lfHeight).ToString();
                replaceDialog.changeCharcterSetValLbl.Text = CDC.Helper.GetCharactersetString((int)CDC.Helper.GetWindowsFontCharacterSetFromString(CDC.Helper.GetCharactersetString(changeSelectFont.lfCharSet)));
            }
        }

        private List<string> GetSelectedFontParts()
        {
            // These names are matched against IComponent.ComponentType in
            // FindReplaceFontInScreensParts; any other component type is never changed.
            List<string> parts = new List<string>();

            // With all objects selected every type is included, whatever the individual boxes
            // show.
            bool allParts = replaceDialog.allObjectsRb.Checked;
            if (allParts || replaceDialog.TextCb.Checked)
            {
                parts.Add("TEXTCOMPONENT");
            }
            if (allParts || replaceDialog.bitButtonCb.Checked)
            {
                parts.Add("BITBUTTON");
            }
            if (allParts || replaceDialog.wordButtonCb.Checked)
            {
                parts.Add("WORDBUTTON");
            }
            if (allParts || replaceDialog.gotoScreenCb.Checked)
            {
                parts.Add("GOTOSCREENBUTTON");
            }
            if (allParts || replaceDialog.printButtonCb.Checked)
            {
                parts.Add("PRINTBUTTON");
            }
            if (allParts || replaceDialog.keyButtonCb.Checked)
            {
                parts.Add("KEYBUTTON");
            }
            if (allParts || replaceDialog.multiButtonCb.Checked)
            {
                parts.Add("MULTIBUTTON");
            }
            if (allParts || replaceDialog.lampCb.Checked)
            {
                parts.Add("PILOTLAMP");
            }
            if (allParts || replaceDialog.multiLampCb.Checked)
            {
                parts.Add("MULTISTATELAMP");
            }
            if (allParts || replaceDialog.numbericalInputCb.Checked)
            {
                parts.Add("NUMERICALINPUT");
            }
            if (allParts || replaceDialog.numericalDisplayCb.Checked)
            {
                parts.Add("NUMERICALDISPLAY");
            }
            return parts;
        }

        /// <summary>
        /// Finds the replace font in screens' parts.
        /// </summary>
        /// <param name="parts">Seacrh Parts.</param>
        /// <param name="findFont">Find Font</param>
        /// <param name="changeFont">Change Font</param>
        /// <param name="components"></param>
        /// <returns></returns>
        private bool FindReplaceFontInScreensParts(List<string> parts, ReplaceFontHelper findFont, ReplaceFontHelper changeFont, List<IComponent> components,
            bool[] checkItems, IDrawScreen screen, ref bool needMessage, ref bool isCancelled)
        {
            // Returns false at once after a cancel; the ref flag carries a cancel through every
            // recursive call and every later screen.
            if (!isCancelled)
            {
                bool changed = false;

                foreach (IComponent component in components)
                {
                    if (isCancelled)
                    {
                        break;
                    }
                    // A group is never matched itself. Its members are searched, except in the two
                    // special group types, which are left alone.
                    if (component.ComponentType == "GROUP")
                    {
                        GroupComponent gr = component as GroupComponent;
                        if (gr.SpecialGroupComponentType != "SELECTORSWITCH" && gr.SpecialGroupComponentType != "POTENTIOMETER")//only deal with normal groups
                        {
                            // The recursive call comes before "|| changed", so it always runs
                            // instead of being skipped once changed is true.
                            changed = FindReplaceFontInScreensParts(parts, findFont, changeFont, gr.ComponentList, checkItems, screen, ref needMessage, ref isCancelled) || changed;
                        }
                        // A group holding text gets its selection rectangle recomputed, because a
                        // font change can resize its text.
                        if (gr.ComponentList.Any(c => c.ComponentType == "TEXTCOMPONENT"))
                        {
                            gr.SetSelectionRectangle();
                        }
                        continue;
                    }
                    else if (parts.Contains(component.ComponentType))
                    {
                        List<int> resultIndexList = new List<int>();

                        // This returns the indexes of the component's entries that match the find
                        // font; ChangeComponentFont changes only those entries.
                        if (findFont.isFindComponentNeedReplace(component, checkItems, out resultIndexList))
                        {
                            // message output
                            string currentScName = string.Empty;
                            string tyName = string.Empty;
                            string partName = string.Empty;

                            // The screen label uses the password-input name for password screens
                            // and the screen type name for all others.
                            if (CDC.Helper.IsPasswordInputScreen(screen.GetComponent()))
                            {
                                currentScName = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50");
                            }
                            else
                            {
                                currentScName = WNVScreenEntityManager.Default.GetScreenTypeMultiLanguageString(screen.GetComponent().Type);
                            }
                            tyName = WNVScreenEntityManager.Default.GetTypeName(component.ComponentType);

                            // Stored for CheckNeedCutText, which may be called during
                            // ChangeComponentFont, and cleared again after this part.
                            this.currentScreen = currentScName + " " + screen.GetComponent().Number.ToString();

                            // The callback is attached only once per change helper, and
                            // ReplaceFontTab creates new helpers for every screen.
                            if (changeFont.DoCheckNeedCutText == null)
                            {
                                changeFont.DoCheckNeedCutText += CheckNeedCutText;
                            }

                            // The prompt repeats for each match until YesToAll clears needMessage;
                            // that choice also applies to later screens through the ref flag.
                            if (needMessage)
                            {
                                ConfirmationMessageBoxHandler msgBoxHndlr = new ConfirmationMessageBoxHandler();
                                msgBoxHndlr.ConfirmationMessageBox.btnYes.Text = XMLResourceManager.Default.GetMLString("WNV_CUSTOM_YES_50");

                                string fontFindSelect = string.Empty;
                                string fontFind = string.Empty;
                                string msg = string.Empty;
                                DoReplaceFontMessageText(checkItems, out fontFind, out fontFindSelect);
                                // A text component is named by its type name; any other matching
                                // part must be a PartObjectComponent to provide its part name.
                                partName = component.ComponentType == "TEXTCOMPONENT" ? tyName : (component as PartObjectComponent).partDataCDC.PartName;

                                // The six font values come from the dialog's labels, with the find
                                // font's name and details filled by DoReplaceFontMessageText.
                                msg = string.Format(
                                    dialogFontConfirm
                                    , fontFind
                                    , fontFindSelect
                                    , replaceDialog.changeWindowsFontLbl.Text
                                    , replaceDialog.changeWindowsStyleValLbl.Text
                                    , replaceDialog.changeWindowsSizeValLbl.Text
                                    , replaceDialog.changeCharcterSetValLbl.Text
                                    , this.currentScreen
                                    , tyName
                                    , partName);

                                msgBoxHndlr.ShowConformationDialog(dialogMessageTitle, msg, false);
                                if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.Yes)
                                {
                                    changeFont.ChangeComponentFont(component, resultIndexList);
                                }
                                else if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.YesToAll)
                                {
                                    needMessage = false;
                                    changeFont.ChangeComponentFont(component, resultIndexList);
                                }
                                else if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.Cancel)
                                {
                                    // On Cancel the part is left unchanged and the ref flag stops
                                    // this loop and every later call. Closing the prompt without
                                    // an answer changes nothing and does not cancel.
                                    isCancelled = true;
                                }
                            }
                            else
                            {
                                changeFont.ChangeComponentFont(component, resultIndexList);
                            }
                            // This is set for every matching part whatever the answer, so the
                            // screen is marked modified and updated by ReplaceFontTab.
                            changed = true;
                            this.currentScreen = string.Empty;
                        }
                    }
                }
                return changed;
            }
            return false;
        }

        /// <summary>
        /// Resets the Replace dialog size
        /// </summary>
        private void ResetReplaceDialogSize()
        {
            // The main panel is kept 75 pixels shorter than the dialog, and the tab control and
            // chartTypes 12 pixels shorter than the panel. For example, a dialog height of 800
            // gives 725 and 713.
            replaceDialog.mainPanel.Size = new Size(replaceDialog.mainPanel.Size.Width, replaceDialog.Size.Height - 75);
            int newHeight = replaceDialog.mainPanel.Size.Height - 12;
            replaceDialog.tbcMain.Size = new Size(replaceDialog.tbcMain.Size.Width, newHeight);
            replaceDialog.chartTypes.Size = new Size(replaceDialog.chartTypes.Size.Width, newHeight);
            Control panel = replaceDialog.tbcMain.SelectedPanel;
            if (panel == replaceDialog.tabControlPanelDevice)
            {
                // When the device tab panel is at least 633 tall, the device panel fills it minus
                // 2. Otherwise its height is held at 631 and its width is 20 less than the panel.
                if (panel.Height >= 633)
                {
                    replaceDialog.devicePanel.Width = panel.Width - 2;
                    replaceDialog.devicePanel.Height = panel.Height - 2;
                }
                else
                {
                    replaceDialog.devicePanel.Width = panel.Width - 20;
                    replaceDialog.devicePanel.Height = 633 - 2;
                }
            }
            else
            {
                // The font tab follows the same rule with a 752 threshold and a held height of
                // 750.
                if (panel.Height >= 752)
                {
                    replaceDialog.fontPanel.Width = panel.Width - 2;
                    replaceDialog.fontPanel.Height = panel.Height - 2;
                }
                else
                {
                    replaceDialog.fontPanel.Width = panel.Width - 20;
                    replaceDialog.fontPanel.Height = 752 - 2;
                }
            }
        }

        /// <summary>
        /// Works on a clone of the message browser and assigns the clone back only when the change
        /// is committed, so declining leaves the live text manager untouched.
        /// </summary>
        private bool ReplaceTextManager(ref bool needMessage, ref bool isCancelled, bool[] checkItems)
        {
            // The find side uses the selected font type; the change side always writes a Windows
            // font.
            ReplaceFontHelper findFont = new ReplaceFontHelper((byte)(replaceDialog.fontFindCmbBx.SelectedValue));
            ReplaceFontHelper changeFont = new ReplaceFontHelper(FONT_SIZE_DEFAULT);
            DoReplaceFontHelperForFindAndChange(ref findFont, ref changeFont);

            bool changed = false;
            bool hasChangedCount = false;
            bool hasConfirmed = false;
            bool isNeedChange = true;
            MessageBrowserCDC msgBrowse = WNVManager.Default.MessageBrowserCDC.Clone() as MessageBrowserCDC;
            foreach (Tuple<int, int> key in msgBrowse.MessageRefDic.Keys)
            {
                MessageCDC tmpMessage = msgBrowse.MessageRefDic[key];
                if (findFont.IsTextManagerCDCChange(tmpMessage))
                {
                    // The user is asked once for the whole text manager, at the first message that
                    // matches.
                    if (!hasConfirmed)
                    {
                        ConfirmationMessageBoxHandler msgBoxHndlr = new ConfirmationMessageBoxHandler();
                        msgBoxHndlr.ConfirmationMessageBox.btnYes.Text = XMLResourceManager.Default.GetMLString("WNV_CUSTOM_YES_50");

                        string fontFindSelect = string.Empty;
                        string fontFind = string.Empty;
                        DoReplaceFontMessageText(checkItems, out fontFind, out fontFindSelect);
                        string msg = string.Format(
                            dialogFontConfirmTextManager
                            , fontFind
                            , fontFindSelect
                            , replaceDialog.changeWindowsFontLbl.Text
                            , replaceDialog.changeWindowsStyleValLbl.Text
                            , replaceDialog.changeWindowsSizeValLbl.Text
                            , replaceDialog.changeCharcterSetValLbl.Text
                            , targetTextManagerSettings
                            , XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_REPLACE_CONFIRM_TEXT_MANAGER"));
                        msgBoxHndlr.ShowConformationDialog(dialogMessageTitle, msg, false);
                        // No leaves the text manager unchanged but reports it as handled, so
                        // the "no font found" warning is not shown.
                        if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.No)
                        {
                            changed = true;
                            isNeedChange = false;
                        }
                        else if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.YesToAll)
                        {
                            needMessage = false;
                        }
                        else if (msgBoxHndlr.Result == ConfirmationDialogBoxResult.Cancel || msgBoxHndlr.Result == ConfirmationDialogBoxResult.None)
                        {
                            isCancelled = true;
                        }
                        hasConfirmed = true;
                    }

                    // No or Cancel stops the loop at once, before any message in the clone is
                    // changed.
                    if (!isNeedChange || isCancelled)
                    {
                        break;
                    }
                    // The call comes before "|| hasChangedCount", so every matching message is
                    // changed even after one has already reported true.
                    hasChangedCount = changeFont.ChangeTextManagerCDC(tmpMessage, WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) || hasChangedCount;
                    changed = true;
                }
            }
            if (changed)
            {
                bool tooLong = false;
                // When any message change reports true, the user is asked through
                // dialogFontConfirmCheckText. Yes commits the clone; No discards it, although the
                // method still returns true.
                if (hasChangedCount)
                {
                    if (MessageBox.Show(string.Format(dialogFontConfirmCheckText, targetTextManagerSettings, 3750), dialogMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tooLong = true;
                    }
                }
                if (!hasChangedCount || tooLong)
                {
                    // Committing swaps in the clone, refreshes component text that refers to text
                    // IDs, and marks the text manager modified.
                    WNVManager.Default.MessageBrowserCDC = msgBrowse;
                    WNVScreenEntityManager.Default.UpdateComponentTextForTextId();
                    WNVManager.Default.MessageBrowserCDC.IsModified = true;
                }
            }

            return changed;
        }

        private void DoReplaceFontHelperForFindAndChange(ref ReplaceFontHelper findFont, ref ReplaceFontHelper changeFont)
        {
            // The find side takes its attributes only from controls that are visible and enabled,
            // and uses the defaults otherwise. This is the same rule SamplePanel_Paint uses, so
            // the sample shows what is searched.
            WindowsFontCDC findWindowsFont = new WindowsFontCDC(findSelectFont);
            WindowsFontCDC changeWindowsFont = new WindowsFontCDC(changeSelectFont);

            findFont.WindowsFont = findWindowsFont;
            findFont.FontSize = replaceDialog.findSizeNumericUpDown.Visible ? (int)(replaceDialog.findSizeNumericUpDown.Value) : FONT_SIZE_DEFAULT;
            findFont.MagnificationH = (replaceDialog.findMagnificationHCmbBx.Visible && replaceDialog.findMagnificationHCmbBx.Enabled) ? (eMagnification)replaceDialog.findMagnificationHCmbBx.SelectedValue : eMagnification.DefaultValue;
            findFont.MagnificationW = (replaceDialog.findMagnificationWCmbBx.Visible && replaceDialog.findMagnificationWCmbBx.Enabled) ? (eMagnification)replaceDialog.findMagnificationWCmbBx.SelectedValue : eMagnification.DefaultValue;
            findFont.FontStyle = (replaceDialog.findStyleCmbBx.Visible && replaceDialog.findStyleCmbBx.Enabled) ? (eTextStyle)replaceDialog.findStyleCmbBx.SelectedValue : eTextStyle.DefaultValue;

            // The change side always uses the chosen Windows font with default size, magnification
            // and style.
            changeFont.WindowsFont = changeWindowsFont;
            changeFont.FontSize = FONT_SIZE_DEFAULT;
            changeFont.MagnificationH = eMagnification.DefaultValue;
            changeFont.MagnificationW = eMagnification.DefaultValue;
            changeFont.FontStyle = eTextStyle.DefaultValue;
        }

        /// <summary>
        /// Both callers pass their fontFind variable first, so it receives this method's
        /// fontFindSelect, which is the font name, and their fontFindSelect receives the attribute
        /// text. The messages therefore show the name in {0} and the details in {1}.
        /// </summary>
        private void DoReplaceFontMessageText(bool[] checkItems, out string fontFindSelect, out string fontFind)
        {
            fontFind = string.Empty;
            fontFindSelect = string.Empty;
            bool isSevenSegmentFont;
            isSevenSegmentFont = ((byte)replaceDialog.fontFindCmbBx.SelectedValue == 34 || (byte)replaceDialog.fontFindCmbBx.SelectedValue == 66);
            // For a non-Windows type, the name is the combo box label. The style, size and
            // magnification details follow the OI type's flags, with style and magnification left
            // out and size always included for keys 34 and 66.
            if ((byte)replaceDialog.fontFindCmbBx.SelectedValue != FONT_SIZE_DEFAULT)
            {
                fontFindSelect = ((DictionaryEntry)replaceDialog.fontFindCmbBx.SelectedItem).Value.ToString();
                if (checkItems[0] && !isSevenSegmentFont)
                {
                    fontFind += string.Format(dialogFontConfirmStyle, ((DictionaryEntry)replaceDialog.findStyleCmbBx.SelectedItem).Value.ToString());
                }
                if (checkItems[1] || isSevenSegmentFont)
                {
                    fontFind += string.Format(dialogFontConfirmSize, replaceDialog.findSizeNumericUpDown.Text);
                }
                if (checkItems[2] && !isSevenSegmentFont)
                {
                    fontFind += string.Format(dialogFontConfirmMagnification
                                                , ((DictionaryEntry)replaceDialog.findMagnificationWCmbBx.SelectedItem).Value
                                                , ((DictionaryEntry)replaceDialog.findMagnificationHCmbBx.SelectedItem).Value);
                }
            }
            else
            {
                // For the Windows font, the name, style, size and character set all come from the
                // find labels set by ChangeFontDisplay.
                fontFindSelect = replaceDialog.findWindowsFontLbl.Text;
                fontFind += string.Format(dialogFontConfirmStyle, replaceDialog.findWindowsStyleValLbl.Text);
                fontFind += string.Format(dialogFontConfirmSize, replaceDialog.findWindowsSizeValLbl.Text);
                fontFind += string.Format(dialogFontConfirmCharSet, replaceDialog.findWindowsCharSetValLbl.Text);
            }
        }

        private void ReplaceFontTab()
        {
            List<string> parts = GetSelectedFontParts();

            bool changed = false;
            bool needMessage = true;
            bool isCancelled = false;

            // The text manager is searched only when the target is one of the two text-manager
            // entries and the find font is the Windows font.
            bool selectedTMFont = ((replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetTextManagerSettings
                || replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetTextManagerAndAllSettings)
                && (byte)replaceDialog.fontFindCmbBx.SelectedValue == FONT_SIZE_DEFAULT);

            // NV4.0 Character sets Changes
            bool[] matrix = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.GetFontReplaceControlsVisibleUsual();

            bool changedTM = false;
            // The text manager is handled before screens, so its YesToAll or Cancel answer applies
            // to the screen search too.
            if (selectedTMFont)
            {
                changedTM = ReplaceTextManager(ref needMessage, ref isCancelled, matrix);
            }
            if (!isCancelled)
            {
                // Screens are searched for every target except the text-manager-only entry.
                if (replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() != targetTextManagerSettings)
                {
                    if (replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetAllScreens
                        || replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetTextManagerAndAllSettings)
                    {
                        // Both all-screens targets search every screen; the other targets use the
                        // list built by the target handler or by Add.
                        fontSelectedScreens = WNVScreenEntityManager.Default.ScreenList.List;
                    }

                    foreach (IDrawScreen screen in fontSelectedScreens)
                    {
                        DrawScreen draw = (DrawScreen)screen;
                        if (draw != null)
                        {
                            ScreenPropertyComponent screenPropertyComponent = draw.GetComponent() as ScreenPropertyComponent;

                            // New helpers are built for each screen, so callback subscriptions and
                            // state from one screen never carry over to the next.
                            ReplaceFontHelper findFont = new ReplaceFontHelper((byte)replaceDialog.fontFindCmbBx.SelectedValue);
                            ReplaceFontHelper changeFont = new ReplaceFontHelper(FONT_SIZE_DEFAULT);
                            DoReplaceFontHelperForFindAndChange(ref findFont, ref changeFont);

                            bool tmp = FindReplaceFontInScreensParts(parts, findFont, changeFont, screenPropertyComponent.ComponentList, matrix, screen, ref needMessage, ref isCancelled);
                            if (!changed && tmp)
                            {
                                changed = true;
                            }
                            // When the text manager changed, every screen in the list is marked
                            // modified and updated, even screens with no matching part.
                            if (tmp || changedTM)
                            {
                                // A screen is tracked and flagged as modified only the first time;
                                // it is updated on every pass.
                                if (!replacedFontScreens.Contains(draw))
                                {
                                    replacedFontScreens.Add(draw);
                                    draw.GetComponent().IsModified = true;
                                }
                                draw.Update(screenPropertyComponent.ComponentList);
                            }
                        }
                    }
                }

                // A cancel suppresses both the "no font" warning and the completion message.
                if (!isCancelled)
                {
                    if (!changed && !changedTM)
                    {
                        MessageBox.Show(dialogNoFontError, dialogMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(dialogFontComplete, dialogMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Called back by the change helper while it changes a part. It returns true when the user
        /// answers Yes to the check-text question, with the location labelled as screen, type and
        /// part name.
        /// </summary>
        private bool CheckNeedCutText(IComponent component)
        {
            bool isNeed = false;
            string tyName = WNVScreenEntityManager.Default.GetTypeName(component.ComponentType);
            string objectName = component.ComponentType == "TEXTCOMPONENT" ? tyName : (component as PartObjectComponent).partDataCDC.PartName;

            if (MessageBox.Show(String.Format(
                dialogFontConfirmCheckText
                , this.currentScreen + " - " + tyName + " - " + objectName, 3750)
                , dialogMessageTitle
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Question) == DialogResult.Yes)
            {
                isNeed = true;
            }

            return isNeed;
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the CheckedChanged event of the deviceAddressRb control. Switches the visibility between the device address panel and the address number panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void deviceAddressRb_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler in this region wraps its body in try/catch and only writes an error
            // log entry, so a failure leaves the dialog open with no message.
            try
            {
                // The address and relative panels are mutually exclusive.
                // ValidateAllDeviceAddresses reads the same radio to choose how to validate.
                replaceDialog.gpDeviceAddress.Visible = replaceDialog.deviceAddressRb.Checked;
                replaceDialog.gpAddressNumber.Visible = !replaceDialog.deviceAddressRb.Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeviceTab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDeviceTab_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the device tab. The layout is redone because ResetReplaceDialogSize
                // sizes only the panel of the selected tab.
                replaceDialog.tbcMain.SelectedTabIndex = 0;
                replaceDialog.btnDeviceTab.Checked = true;
                ResetReplaceDialogSize();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnFontTab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnFontTab_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is the font tab, whose panel has its own minimum height.
                replaceDialog.tbcMain.SelectedTabIndex = 1;
                replaceDialog.btnFontTab.Checked = true;
                ResetReplaceDialogSize();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the bitDeviceRb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void bitDeviceRb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both the find and the change-to types are rebuilt, because the bit/word choice
                // changes which types are listed and whether Replace can be enabled.
                EnableDisableControlsForFindGroupPanel(RefreshDeviceTypeComboBox(replaceDialog.deviceTypeCmbBx, replaceDialog.deviceCmbBx.SelectedIndex, true));
                EnableDisableControlsForChangeToGroupPanel(RefreshDeviceTypeComboBox(replaceDialog.changeToDeviceTypeCmbBx, replaceDialog.changeToDeviceCmbBx.SelectedIndex, true));
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the deviceCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void deviceCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new find program file reloads its types, and that fires the type handler that
                // lays out the address controls.
                EnableDisableControlsForFindGroupPanel(RefreshDeviceTypeComboBox(replaceDialog.deviceTypeCmbBx, replaceDialog.deviceCmbBx.SelectedIndex, true));
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the changeToDeviceCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void changeToDeviceCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new change-to program file reloads its types and re-checks the Replace button
                // against the find panel.
                EnableDisableControlsForChangeToGroupPanel(RefreshDeviceTypeComboBox(replaceDialog.changeToDeviceTypeCmbBx, replaceDialog.changeToDeviceCmbBx.SelectedIndex, true));
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the findDeviceCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void findDeviceCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Relative mode lists every device type, so the word filter is off.
                EnableDisableControlsForRelativeGroupPanel(RefreshDeviceTypeComboBox(replaceDialog.findDeviceTypeCmbBx, replaceDialog.findDeviceCmbBx.SelectedIndex, false));
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the deviceTypeCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void deviceTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The address entry layout and DeviceProp follow the new type before any value is
                // reset.
                RefreshAddressNumericUpDown(replaceDialog.deviceCmbBx.SelectedIndex, replaceDialog.deviceTypeCmbBx.Text, replaceDialog.addressNumericUpDown, replaceDialog.addressTxtBx, replaceDialog.btnAddress);
                // The points count goes back to its minimum for each new type.
                replaceDialog.pointsToReplaceNumericUpDown.Value = replaceDialog.pointsToReplaceNumericUpDown.Minimum;
                // A bit number is offered only for bit replacement on a Word type, and it starts
                // at its minimum.
                if (replaceDialog.bitDeviceRb.Checked && replaceDialog.addressNumericUpDown.DeviceProp != null && string.Equals(replaceDialog.addressNumericUpDown.DeviceProp.WordBit, "Word"))
                {
                    replaceDialog.bitLbl.Enabled = true;
                    replaceDialog.bitNumericUpDown.Enabled = true;
                    replaceDialog.bitNumericUpDown.Value = replaceDialog.bitNumericUpDown.Minimum;
                }
                else
                {
                    replaceDialog.bitLbl.Enabled = false;
                    replaceDialog.bitNumericUpDown.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the changeToDeviceTypeCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void changeToDeviceTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This mirrors the find type handler for the change-to address, without a points
                // count.
                RefreshAddressNumericUpDown(replaceDialog.changeToDeviceCmbBx.SelectedIndex, replaceDialog.changeToDeviceTypeCmbBx.Text, replaceDialog.changeToAddressNumericUpDown, replaceDialog.changeToAddressTxtBx, replaceDialog.btnChangeToAddress);
                if (replaceDialog.bitDeviceRb.Checked && replaceDialog.changeToAddressNumericUpDown.DeviceProp != null && string.Equals(replaceDialog.changeToAddressNumericUpDown.DeviceProp.WordBit, "Word"))
                {
                    replaceDialog.changeToBitLbl.Enabled = true;
                    replaceDialog.changeToBitNumericUpDown.Enabled = true;
                    replaceDialog.changeToBitNumericUpDown.Value = replaceDialog.changeToBitNumericUpDown.Minimum;
                }
                else
                {
                    replaceDialog.changeToBitLbl.Enabled = false;
                    replaceDialog.changeToBitNumericUpDown.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the findDeviceTypeCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void findDeviceTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The start and end share the relative panel's single type, so both are laid out
                // from it.
                RefreshAddressNumericUpDown(replaceDialog.findDeviceCmbBx.SelectedIndex, replaceDialog.findDeviceTypeCmbBx.Text, replaceDialog.startAddressNumericUpDown, replaceDialog.startAddressTxtBx, replaceDialog.btnStartAddress);
                RefreshAddressNumericUpDown(replaceDialog.findDeviceCmbBx.SelectedIndex, replaceDialog.findDeviceTypeCmbBx.Text, replaceDialog.endAddressNumericUpDown, replaceDialog.endAddressTxtBx, replaceDialog.btnEndAddress);
                // The shift resets to 0 for every new type.
                replaceDialog.relativeValueNumericUpDown.Value = 0;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the EnabledChanged event of the numericUpDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void numericUpDown_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Blanking a disabled box keeps it from showing a value that validation would
                // ignore.
                WindOINV3.Global.WNVNumericUpDownControl numUpDwn = sender as WindOINV3.Global.WNVNumericUpDownControl;
                // clear up the text if numeric updown is not enabled.
                if (!numUpDwn.Enabled)
                    numUpDwn.Text = string.Empty;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the address dialog for the find address; DeviceProp must be the
                // DeviceProperty set by the type handler.
                OpenAllenBradleyAddressSettingDialog(replaceDialog.deviceCmbBx.SelectedIndex, replaceDialog.addressTxtBx, (DeviceProperty)replaceDialog.addressNumericUpDown.DeviceProp);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnChangeToAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnChangeToAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as above for the change-to address text box.
                OpenAllenBradleyAddressSettingDialog(replaceDialog.changeToDeviceCmbBx.SelectedIndex, replaceDialog.changeToAddressTxtBx, (DeviceProperty)replaceDialog.changeToAddressNumericUpDown.DeviceProp);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnStartAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnStartAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as above for the relative start address.
                OpenAllenBradleyAddressSettingDialog(replaceDialog.findDeviceCmbBx.SelectedIndex, replaceDialog.startAddressTxtBx, (DeviceProperty)replaceDialog.startAddressNumericUpDown.DeviceProp);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

         /// <summary>
        /// Handles the Click event of the btnEndAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnEndAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as above for the relative end address.
                OpenAllenBradleyAddressSettingDialog(replaceDialog.findDeviceCmbBx.SelectedIndex, replaceDialog.endAddressTxtBx, (DeviceProperty)replaceDialog.endAddressNumericUpDown.DeviceProp);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is closed first; the font-changed screens are then redrawn, and this
                // code keeps running after Close.
                replaceDialog.Close();
                SaveScreensAndRefreshThumbnailImages();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the BtnReplace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BtnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // The font tab skips the device validation entirely.
                if (replaceDialog.tbcMain.SelectedTab == replaceDialog.tabFont)
                {
                    ReplaceFontTab();
                }
                else if (ValidateAllDeviceAddresses())
                {
                    // Target is set only after validation, because validation replaces
                    // findDeviceInfo with a new struct.
                    findDeviceInfo.Target = replaceDialog.deviceSearchRangeTargetCmbBx.Text;
                    // This shared flag is read by CheckAndApplyReplaceChanges to decide whether to
                    // merge addresses or replace them whole.
                    WNVScreenEntityManager.Default.IsDeviceAddressSelected = replaceDialog.deviceAddressRb.Checked;

                    if (string.Equals(findDeviceInfo.Target, targetAll))
                    {
                        // All searches every screen as it stands at the moment of the click.
                        selectedScreens = WNVScreenEntityManager.Default.ScreenList.List;
                    }

                    // An empty program file name is passed because the dialog path reads it from
                    // deviceCmbBx.
                    if (FindAndReplaceDeviceAddresses(findDeviceInfo, ""))
                    {
                        MessageBox.Show(infoComplete, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the targetCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void targetCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list view and the Remove button are reset on every target change.
                replaceDialog.deviceTargetListView.Items.Clear();
                replaceDialog.btnDeviceSearchRangeRemove.Enabled = false;

               
                if (string.Equals(replaceDialog.deviceSearchRangeTargetCmbBx.Text, targetSelectedScreen))
                {
                    replaceDialog.btnDeviceSearchRangeAdd.Enabled = true;
                    // Selected-screen starts empty; only screens chosen through Add are searched.
                    selectedScreens = new List<IDrawScreen>();
                }
                else
                {
                    replaceDialog.btnDeviceSearchRangeAdd.Enabled = false;
                    if (string.Equals(replaceDialog.deviceSearchRangeTargetCmbBx.Text, targetCurrentScreen))
                    {
                        // Current-screen means the open screens, and they are listed for reference
                        // without Add or Remove.
                        selectedScreens = WNVScreenEntityManager.Default.GetOpenScreens();
                        for (int i = 0; i < selectedScreens.Count; i++)
                        {
                            ListViewItem item = new ListViewItem(selectedScreens[i].GetComponent().Number.ToString());
                            // The type column shows base, password-input or popup, using the same
                            // labels as btnAdd_Click.
                            if (selectedScreens[i].GetComponent().Type == "Base Screen")
                            {
                                item.SubItems.Add(baseScreenName);
                            }
                            else
                            {
                                if (CDC.Helper.IsPasswordInputScreen(selectedScreens[i].GetComponent()))
                                {
                                    item.SubItems.Add(passwordScreenName);
                                }
                                else
                                {
                                    item.SubItems.Add(popupScreenName);
                                }
                            }
                            replaceDialog.deviceTargetListView.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the targetListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void targetListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove is enabled only when exactly one row is selected, which is what
                // btnRemove_Click's index-0 access relies on.
                if (replaceDialog.deviceTargetListView.Items.Count > 0 && replaceDialog.deviceTargetListView.SelectedItems.Count == 1)
                {
                    replaceDialog.btnDeviceSearchRangeRemove.Enabled = true;
                }
                else
                {
                    replaceDialog.btnDeviceSearchRangeRemove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<IDrawScreen> selectedScreensRef = null;
                ReplaceDialog.NoHorizontalScrollListView viewRef = null;
                bool needTitle = false;
                // The sender decides which tab's list and view are used; the font list view also
                // has a title column.
                if ((Control)sender == replaceDialog.btnDeviceSearchRangeAdd)
                {
                    selectedScreensRef = selectedScreens;
                    viewRef = replaceDialog.deviceTargetListView;
                }
                else
                {
                    selectedScreensRef = fontSelectedScreens;
                    viewRef = replaceDialog.fontTargetListView;
                    needTitle = true;
                }

                // The screen picker runs as a setup dialog across all screen types; its result is
                // read once it returns.
                OpenCloseDeleteScreenDlgHandler openCloseDeleteScreenDlgHandler = new OpenCloseDeleteScreenDlgHandler("All", eScreenDialogType.Setup, false, (object)this, false, false, false);
                // Only OK with at least one chosen screen adds anything.
                if (openCloseDeleteScreenDlgHandler.openCloseDeleteScreenDialog.DialogResult == DialogResult.OK && openCloseDeleteScreenDlgHandler.selectedScreens != null && openCloseDeleteScreenDlgHandler.selectedScreens.Count > 0)
                {
                    for (int i = 0; i < openCloseDeleteScreenDlgHandler.selectedScreens.Count; i++)
                    {
                        // Screens already in the list are skipped, so duplicates never appear.
                        if (!selectedScreensRef.Contains(openCloseDeleteScreenDlgHandler.selectedScreens[i]))
                        {
                            ListViewItem item = new ListViewItem(openCloseDeleteScreenDlgHandler.selectedScreens[i].GetComponent().Number.ToString());
                            if (needTitle)
                            {
                                item.SubItems.Add(openCloseDeleteScreenDlgHandler.selectedScreens[i].GetComponent().Title);
                            }
                            if (openCloseDeleteScreenDlgHandler.selectedScreens[i].GetComponent().Type == "Base Screen")
                            {
                                item.SubItems.Add(baseScreenName);
                            }
                            else
                            {
                                if (CDC.Helper.IsPasswordInputScreen(openCloseDeleteScreenDlgHandler.selectedScreens[i].GetComponent()))
                                {
                                    item.SubItems.Add(passwordScreenName);
                                }
                                else
                                {
                                    item.SubItems.Add(popupScreenName);
                                }
                            }
                            viewRef.Items.Add(item);
                            // The list and the view are added to together, keeping them in the
                            // same order.
                            selectedScreensRef.Add(openCloseDeleteScreenDlgHandler.selectedScreens[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<IDrawScreen> selectedScreensRef = null;
                ReplaceDialog.NoHorizontalScrollListView viewRef = null;
                if ((Control)sender == replaceDialog.btnDeviceSearchRangeRemove)
                {
                    selectedScreensRef = selectedScreens;
                    viewRef = replaceDialog.deviceTargetListView;
                }
                else
                {
                    selectedScreensRef = fontSelectedScreens;
                    viewRef = replaceDialog.fontTargetListView;
                }

                // The selected row's index is also its position in the screen list, because both
                // were built in the same order.
                selectedScreensRef.RemoveAt(viewRef.SelectedIndices[0]);
                viewRef.Items.Remove(viewRef.SelectedItems[0]);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the allPartsCb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void allObjectsRb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the part boxes in step with the all/specify choice.
                this.ChangePartsCheckBoxesState();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the findFontCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void fontFindCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The find controls are updated first; then the sample is repainted and the search
                // range list is swapped if the Windows choice changed.
                ChangeFindFontControlsState();
                replaceDialog.findSamplePanel.Refresh();
                this.SetSearchRangeTargetCmbBx();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the fontSearchRangeTargetCmbBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void fontSearchRangeTargetCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change resets the font list view and rebuilds fontSelectedScreens from
                // scratch.
                replaceDialog.fontTargetListView.Enabled = true;
                replaceDialog.fontTargetListView.Items.Clear();
                fontSelectedScreens = new List<IDrawScreen>();
                // All screens: nothing to add or remove, because ReplaceFontTab takes every screen
                // itself.
                if (replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetAllScreens)
                {
                    replaceDialog.fontSearchRangeAddBtn.Enabled = false;
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = false;
                    replaceDialog.allObjectsRb.Enabled = true;
                    replaceDialog.sepcifyObjectsRb.Enabled = true;
                }
                else if (replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetCurrentScreen)
                {
                    replaceDialog.fontSearchRangeAddBtn.Enabled = false;
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = false;
                    // Current screen: the open screens are listed, with titles, for reference.
                    fontSelectedScreens = WNVScreenEntityManager.Default.GetOpenScreens();
                    for (int i = 0; i < fontSelectedScreens.Count; i++)
                    {
                        ListViewItem item = new ListViewItem(fontSelectedScreens[i].GetComponent().Number.ToString());
                        item.SubItems.Add(fontSelectedScreens[i].GetComponent().Title);
                        if (fontSelectedScreens[i].GetComponent().Type == "Base Screen")
                        {
                            item.SubItems.Add(baseScreenName);
                        }
                        else
                        {
                            if (CDC.Helper.IsPasswordInputScreen(fontSelectedScreens[i].GetComponent()))
                            {
                                item.SubItems.Add(passwordScreenName);
                            }
                            else
                            {
                                item.SubItems.Add(popupScreenName);
                            }
                        }
                        replaceDialog.fontTargetListView.Items.Add(item);
                    }
                    replaceDialog.allObjectsRb.Enabled = true;
                    replaceDialog.sepcifyObjectsRb.Enabled = true;
                }
                else if (replaceDialog.fontSearchRangeTargetCmbBx.SelectedItem.ToString() == targetSelectedScreen)
                {
                    // Selected screens: only Add is enabled until a row is selected.
                    replaceDialog.fontSearchRangeAddBtn.Enabled = true;
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = false;
                    replaceDialog.allObjectsRb.Enabled = true;
                    replaceDialog.sepcifyObjectsRb.Enabled = true;
                }
                else
                {
                    // Text-manager targets force all objects and disable the part choice and the
                    // list view.
                    replaceDialog.fontSearchRangeAddBtn.Enabled = false;
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = false;
                    replaceDialog.allObjectsRb.Checked = true;
                    replaceDialog.allObjectsRb.Enabled = false;
                    replaceDialog.sepcifyObjectsRb.Enabled = false;
                    replaceDialog.fontTargetListView.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the fontTargetListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void fontTargetListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete needs exactly one selected row, matching btnRemove_Click.
                if (replaceDialog.fontTargetListView.SelectedItems.Count == 1)
                {
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = true;
                }
                else
                {
                    replaceDialog.fontSearchRangeDeleteBtn.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the changeFontBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ChangeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender picks which font is edited; the font is passed by ref so the picker
                // can return a new one.
                LOGFONT font = null;
                if ((Control)sender == replaceDialog.findWindowsBtn)
                {
                    font = findSelectFont;
                }
                else
                {
                    font = changeSelectFont;
                }

                // The new font is used only when the picker returns true; it is then stored and
                // its sample is repainted.
                if (Helper.ShowFontDialog(ref font))
                {
                    if ((Control)sender == replaceDialog.findWindowsBtn)
                    {
                        ChangeFontDisplay(true, font);
                        replaceDialog.findSamplePanel.Refresh();
                    }
                    else
                    {
                        ChangeFontDisplay(false, font);
                        replaceDialog.changeSamplePanel.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Paint event of the findSamplePanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void SamplePanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                WindowsFontCDC windowsFont;
                // The find sample is built from the same visible-and-enabled rule as
                // DoReplaceFontHelperForFindAndChange.
                if ((Panel)sender == replaceDialog.findSamplePanel)
                {
                    ReplaceFontHelper replaceFont = new ReplaceFontHelper((byte)(replaceDialog.fontFindCmbBx.SelectedValue));
                    windowsFont = new WindowsFontCDC(findSelectFont);

                    replaceFont.WindowsFont = windowsFont;
                    replaceFont.FontSize = replaceDialog.findSizeNumericUpDown.Visible ? (int)(replaceDialog.findSizeNumericUpDown.Value) : FONT_SIZE_DEFAULT;
                    replaceFont.MagnificationH = (replaceDialog.findMagnificationHCmbBx.Visible && replaceDialog.findMagnificationHCmbBx.Enabled) ? (eMagnification)replaceDialog.findMagnificationHCmbBx.SelectedValue : eMagnification.DefaultValue;
                    replaceFont.MagnificationW = (replaceDialog.findMagnificationWCmbBx.Visible && replaceDialog.findMagnificationWCmbBx.Enabled) ? (eMagnification)replaceDialog.findMagnificationWCmbBx.SelectedValue : eMagnification.DefaultValue;
                    replaceFont.FontStyle = (replaceDialog.findStyleCmbBx.Visible && replaceDialog.findStyleCmbBx.Enabled) ? (eTextStyle)replaceDialog.findStyleCmbBx.SelectedValue : eTextStyle.DefaultValue;

                    replaceFont.paint(e.Graphics);
                }
                else
                {
                    // The change sample always draws the Windows font with default size,
                    // magnification and style.
                    ReplaceFontHelper replaceFont = new ReplaceFontHelper(FONT_SIZE_DEFAULT);
                    windowsFont = new WindowsFontCDC(changeSelectFont);

                    replaceFont.WindowsFont = windowsFont;
                    replaceFont.FontSize = FONT_SIZE_DEFAULT;
                    replaceFont.MagnificationH = eMagnification.DefaultValue;
                    replaceFont.MagnificationW = eMagnification.DefaultValue;
                    replaceFont.FontStyle = eTextStyle.DefaultValue;

                    replaceFont.paint(e.Graphics);
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event or KeyUp event of the findStyleCmbBx/findSizeCmbBx/findSizeNumericUpDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FindControlsCmbBx_SelectedIndexOrValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any find attribute change repaints the sample.
                replaceDialog.findSamplePanel.Refresh();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When the NumericUpDown Control Value is directly entered as text, set it immediately(Automatically not set value)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void findSizeNumericUpDown_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Typed text is committed only when it parses and lies within the box's range; for
                // example, "20" sets Value to 20 and repaints the sample. Non-numeric text throws
                // and is logged.
                if (!string.IsNullOrEmpty(replaceDialog.findSizeNumericUpDown.Text))
                {
                    decimal tmpValue = Convert.ToDecimal(replaceDialog.findSizeNumericUpDown.Text);
                    if (tmpValue <= replaceDialog.findSizeNumericUpDown.Maximum && tmpValue >= replaceDialog.findSizeNumericUpDown.Minimum)
                    {
                        replaceDialog.findSizeNumericUpDown.Value = Convert.ToDecimal(replaceDialog.findSizeNumericUpDown.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the SizeChanged event of the ReplaceDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void replaceDialog_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Relays out the visible tab's panel for the new dialog size.
                ResetReplaceDialogSize();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To Removed Station No for Control Device in Confrm Message & not found Messages.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private string RemoveStationNoForControlDevice(string device)
        {
            // The prefix is stripped only when the OI type has control devices enabled.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                // The address is split on ":". Only a first part of exactly "0" is removed, so
                // "0:D100" becomes "D100", while "1:D100" and "D100" stay as they are.
                var test = device.Split(":".ToArray());
                if (test.Length > 1 && test[0] == "0")
                    device = device.Substring(test[0].Length + 1);
            }
            return device;
        }
        #endregion
        #region struct
        /// <summary>
        /// Struct used for keep find and replace device details during find and replace device operation.
        /// </summary>
        public struct FIND_DEVICE_INFO
        {
            #region Members
            /// <summary>
            /// This is the first find address in its checked, normalized form.
            /// </summary>
            public string StartAddress;
            /// <summary>
            /// Null in address mode, which GetFindDeviceDict takes as the signal to build the range
            /// from Count.
            /// </summary>
            public string EndAddress;
            /// <summary>
            /// The number of consecutive addresses to replace in address mode; relative mode leaves
            /// it 0.
            /// </summary>
            public int Count;
            /// <summary>
            /// The new address for position 0 in address mode; later positions are offset from it.
            /// It is null in relative mode.
            /// </summary>
            public string ChangeToAddress;
            /// <summary>
            /// The shift applied to each found address; its sign sets the walk order.
            /// </summary>
            public int RelativeValue;
            /// <summary>
            /// Selects between the relative path and the address path throughout find and replace.
            /// </summary>
            public bool IsRelative;
            /// <summary>
            /// The search range display text, compared with the target strings to decide which
            /// areas are searched and saved.
            /// </summary>
            public string Target;
            #endregion
        }
        #endregion
    }
}
