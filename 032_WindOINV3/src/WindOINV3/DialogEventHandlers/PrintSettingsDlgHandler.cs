/*
 * Runs the modal print settings dialog. The constructor deep-copies the shared print settings from
 * WNVManager, builds the dialog through DialogFactory, attaches every event, fills ten detail
 * pages from the copy, then shows the dialog and disposes it and the pages once it closes. A tree
 * of print items chooses which page appears in the detail panel, and its check boxes enable the
 * Print and Preview buttons. Print, Preview and OK each run ValidatePrintInfo, then
 * SetPrintSettingCDC to read the controls back into the copy, then store a fresh deep copy in
 * WNVManager. The screen and text-group grids keep their check states in this handler's lists, and
 * WNVManager.IfPrintInProgress blocks overlapping print, preview, OK and Cancel actions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using GartaVan.AutoMapperHelpCommon;

using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.PrinterPages;

using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Drawing;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class of event handlers of dialog box - Print Settings
    /// </summary>
    public class PrintSettingsDlgHandler
    {
        /// <summary>
        /// Instance of Print setting dialog
        /// </summary>
        private PrintSettingsDialog printSettingDig;

        /// <summary>
        /// Instance CDC of Print setting dialog
        /// </summary>
        private PrintSettingsCDC printCDC;

        #region Navi-Panel
        /// <summary>
        /// Names of print items
        /// </summary>
        private List<string> printItems;

        /// <summary>
        /// User control of Cover page
        /// </summary>
        private PrinterCoverPage coverPg = new PrinterCoverPage();

        /// <summary>
        /// User control of Project Setting page
        /// </summary>
        private PrinterProjectSettingPage projectSettingPg = new PrinterProjectSettingPage();

        /// <summary>
        /// User control of Alarm log dialog page
        /// </summary>
        private PrinterAlarmLogSettingPage alarmLogSettingPg = new PrinterAlarmLogSettingPage();

        /// <summary>
        /// User control of Data log dialog page
        /// </summary>
        private PrinterDataLogSettingPage dataLogSettingPg = new PrinterDataLogSettingPage();

        /// <summary>
        /// User control of Data Copy dialog page
        /// </summary>
        private PrinterDataCopySettingPage dataCopySettingPg = new PrinterDataCopySettingPage();

        /// <summary>
        /// User control of Email dialog page
        /// </summary>
        private PrinterEmailSettingPage emailSettingPg = new PrinterEmailSettingPage();

        /// <summary>
        /// User control of SNS dialog page
        /// </summary>
        private PrinterSNSSettingPage snsSettingPg = new PrinterSNSSettingPage();

        /// <summary>
        /// User control of Script dialog page
        /// </summary>
        private PrinterScriptManagerPage scriptManagerPg = new PrinterScriptManagerPage();

        /// <summary>
        /// User control of Text Manager dialog page
        /// </summary>
        private PrinterTextManagerPage textManagerPg = new PrinterTextManagerPage();

        /// <summary>
        /// List stores group information
        /// </summary>
        private List<PrintTextGroupCDC> printTextGroupCDCList = new List<PrintTextGroupCDC>();

        /// <summary>
        /// List stores the ID of the group which need be printed
        /// </summary>
        private List<int> printTextGroupIndexList = new List<int>();

        #region screen setting page
        /// <summary>
        /// User control of Screen setting dialog page
        /// </summary>
        private PrinterScreenSettingPage screenSettingPg = new PrinterScreenSettingPage();

        /// <summary>
        /// Localized label for base screens. SortScreenList compares each entry's ScreenType
        /// against it to pick out the base rows when all screens are shown.
        /// </summary>
        private string baseScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");

        /// <summary>
        /// Localized label for popup screens. GetPopupScreenList writes it into each popup entry's
        /// ScreenType, and SortScreenList filters on it.
        /// </summary>
        private string popupScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50");

        /// <summary>
        /// List stores screen information
        /// </summary>
        private List<PrintScreenCDC> printScreenCDCList = new List<PrintScreenCDC>();

        /// <summary>
        /// Base screens only, filled during InitScreenSettingPage. PopulateScreenList binds this
        /// list directly when the type filter is on base screens, and it sorts the list in place.
        /// </summary>
        private List<PrintScreenCDC> printBaseScreenCDCList = new List<PrintScreenCDC>();

        /// <summary>
        /// Popup screens only. GetPopupScreenList fills it with the same entries it appends to
        /// printScreenCDCList, and PopulateScreenList binds and sorts it in place for the popup
        /// filter.
        /// </summary>
        private List<PrintScreenCDC> printPopupScreenCDCList = new List<PrintScreenCDC>();

        /// <summary>
        /// List stores the screens currently shown
        /// </summary>
        private List<PrintScreenCDC> printScreenCDCListForCopy = new List<PrintScreenCDC>();

        private WebBrowser MyBrowser = new WebBrowser();

        private PrintScreenSettingCDC printScreenSettingCDC = new PrintScreenSettingCDC();

        /// <summary>
        /// int to store the number of check state is checked
        /// </summary>
        private int isCheckedNumebr;

        /// <summary>
        /// int to store the number of check state is unchecked
        /// </summary>
        private int isUncheckedNumber;

        /// <summary>
        /// boolean array to store the data of this datagridview, in order to update the check state for each store or popup when switch
        /// </summary>
        private bool[] isChecked;
        #endregion
        #endregion

        /// <summary>
        /// flag checks whether previed document before "print"
        /// </summary>
        private bool hasPreviewed;

        /// <summary>
        /// Store the index of Text Manager dialog page
        /// </summary>
        private int indexOfTextManager;

        /// <summary>
        /// Store the index of Screen dialog page
        /// </summary>
        private int indexOfScreen;

        /// <summary>
        /// BindingSource for the parameter list
        /// </summary>
        private BindingSource bindingSourceMain;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintSettingsDlgHandler()
        {
            // deep copy the printCDC from WNVManager
            this.printCDC = AutoMapperManager.Mapping<PrintSettingsCDC, PrintSettingsCDC>(WNVManager.Default.PrintSettingCDC);
            // No preview has run yet. Print and Preview pass this flag to PrintManager, and BtnOK
            // copies the page setup from the registry only once it is true.
            this.hasPreviewed = false;
            // Init shows the dialog modally, so the constructor does not return until the user has
            // closed the dialog and the dialog and its pages have been disposed.
            Init();
        }

        /// <summary>
        /// Method for initializing the dialog
        /// </summary>
        private void Init()
        {
            // The factory builds whichever dialog its DialogType names. The type must therefore be
            // set before CreateDialog, and the result is cast to PrintSettingsDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PrintSettingsDialog;
            this.printSettingDig = (PrintSettingsDialog)DialogFactory.Default.CreateDialog();
            // This translates the dialog as it stands now. TreeViewPrintItems_AfterSelect calls
            // UpdateStrings again each time it adds a page to the detail panel.
            MultiLanguage.Default.UpdateStrings(this.printSettingDig);

            // Register event handlers
            SubcribEvents();

            // Customize UI accordingly.
            InitPrintNaviPanel();
            // Events are already attached at this point, so setting check boxes and combo indexes
            // in these Init methods can raise their handlers. InitScreenSettingPage relies on that
            // when it sets the screen type index.
            InitCoverPage();
            InitProjectSettingPage();
            InitAlarmLogSettingPage();
            InitDataLogSettingPage();
            InitDataCopySettingPage();
            InitEmailSettingPage();
            InitSNSSettingPage();
            InitScriptManagerPage();
            InitTextManagerPage();
            InitScreenSettingPage();

            // These are the tree positions of the Text Manager and Screen nodes when all four
            // optional items are hidden. Text Manager is printItems[18] and Screen is
            // printItems[20], and the optional Data Copy, SNS, Sound and Multimedia items all come
            // before both, giving 18 - 4 = 14 and 20 - 4 = 16. Each enabled option below pushes
            // both nodes one place down. With only Sound and Multimedia enabled, the positions
            // become 16 and 18.
            indexOfTextManager = 14;
            indexOfScreen = 16;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                indexOfTextManager += 1;
                indexOfScreen += 1;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                indexOfTextManager += 1;
                indexOfScreen += 1;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                indexOfTextManager += 1;
                indexOfScreen += 1;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                indexOfTextManager += 1;
                indexOfScreen += 1;
            }
            // This call blocks until the dialog closes, and every button, tree and page handler
            // runs inside it.
            this.printSettingDig.ShowDialog();
            this.printSettingDig.Dispose();
            // Only the page currently shown sits inside DetailPanel, and Controls.Clear in
            // AfterSelect detaches pages without disposing them. Each page is therefore disposed
            // here explicitly.
            foreach (Control page in new Control[] { coverPg, projectSettingPg, alarmLogSettingPg, dataLogSettingPg, dataCopySettingPg, emailSettingPg, snsSettingPg, scriptManagerPg, textManagerPg, screenSettingPg })
            {
                page.Dispose();
            }
        }

        #region Private Methods for Dialog initailization

        /// <summary>
        /// Method for initializing the UI
        /// </summary>
        private void InitPrintNaviPanel()
        {
            // Initialize print items
            InitTreeView();
            // AfterCheck is detached while the stored states are loaded, so
            // EnablePrintPreviewBotton does not run once per node. It is reattached and run a
            // single time afterwards.
            this.printSettingDig.treeViewPrintItems.AfterCheck -= TreeViewPrintItems_AfterCheck;

            // Print item - Cover Page
            foreach (TreeNode node in printSettingDig.treeViewPrintItems.Nodes)
            {
                // Nodes are matched by text rather than by position because InitTreeView skips
                // disabled optional items, so a node's index need not equal its printItems index.
                if (node.Text == printItems[0])
                {
                    // A stored E_CHECKED checks the node, and any other stored value leaves it
                    // unchecked.
                    node.Checked = (printCDC.Cover == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[1])
                {
                    node.Checked = (printCDC.ProjectSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[2])
                {
                    node.Checked = (printCDC.AlarmLogSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[3])
                {
                    node.Checked = (printCDC.DataLogSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[4])
                {
                    node.Checked = (printCDC.OperationLogSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[5])
                {
                    node.Checked = (printCDC.RecipeSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[6])
                {
                    node.Checked = (printCDC.DataCopySetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[7])
                {
                    node.Checked = (printCDC.PreventiveMaintenanceSettings == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[8])
                {
                    node.Checked = (printCDC.EmailSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[9])
                {
                    node.Checked = (printCDC.SNSSetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[10])
                {
                    node.Checked = (printCDC.FileTransfer == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[11])
                {
                    node.Checked = (printCDC.FtpServerManager == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[12])
                {
                    node.Checked = (printCDC.SoundSettings == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[13])
                {
                    node.Checked = (printCDC.MultimediaSettings == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[14])
                {
                    node.Checked = (printCDC.UserAccount == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[15])
                {
                    node.Checked = (printCDC.SecuritySetting == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[16])
                {
                    node.Checked = (printCDC.GlobalScript == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[17])
                {
                    node.Checked = (printCDC.ScriptManager == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[18])
                {
                    node.Checked = (printCDC.TextManager == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[19])
                {
                    node.Checked = (printCDC.TagEditor == eCheckState.E_CHECKED);
                }
                else if (node.Text == printItems[20])
                {
                    node.Checked = (printCDC.Screens == eCheckState.E_CHECKED);
                }
            }
            this.printSettingDig.treeViewPrintItems.AfterCheck += TreeViewPrintItems_AfterCheck;

            // Enable/Disable print preview button
            EnablePrintPreviewBotton();

            // output word
            this.printSettingDig.radioWord.Checked = printCDC.IfOutputWord;
        }

        /// <summary>
        /// Initialize the print items in treeview
        /// </summary>
        private void InitTreeView()
        {
            // Clearing first keeps a repeated call from appending a second set of nodes.
            this.printSettingDig.treeViewPrintItems.Nodes.Clear();
            // printItems always keeps all 21 labels in this fixed order, and other methods address
            // entries by position (0 cover, 1 project settings, 18 text manager, 20 screens and so
            // on). Reordering this list changes which setting each of those positions refers to.
            printItems = new List<string> {
                    XMLResourceManager.Default.GetMLString("WNV_PRINT_ITEM_COVER_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50"),
                    XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50"),
                    XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50"),
                    XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50"),
                    XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE"),
                    XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50").Trim(),
                    XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50"),
                    XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG"),
                    XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_TITLE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TITLE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PRINT_ITEM_USERACCOUNT_50"),
                    XMLResourceManager.Default.GetMLString("WNV_SECURITY_GROUP_TITLE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_ERROR_MESSAGE_TITLE_GLOBAL_SCRIPT_50"),
                    XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50"),
                    XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_TEXT_MANAGER_50"),
                    XMLResourceManager.Default.GetMLString("WNV_TAG_EDITOR_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PRINT_ITEM_SCREEN_50")
                };
            // Each label becomes a node unless it belongs to one of four features the current OI
            // type lacks. This set of skipped features must match the conditional reads in
            // SetPrintSettingCDC and the index shifts in Init.
            foreach (string item in printItems)
            {
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() && item == XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50"))
                    continue;
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable() && item == XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50"))
                    continue;
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled() && item == XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG"))
                    continue;
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled() && item == XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE"))
                    continue;
                this.printSettingDig.treeViewPrintItems.Nodes.Add(item);
            }
        }

        /// <summary>
        /// Initialize the cover page UI
        /// </summary>
        private void InitCoverPage()
        {
            // Only check states are applied here. The matching inputs get their Enabled state from
            // CoverPg_CheckedChanged, which is already attached and runs whenever a value set here
            // differs from the box's current state.
            this.coverPg.chkTitle.Checked = printCDC.ChkTitle == eCheckState.E_CHECKED;
            this.coverPg.chkCreateDate.Checked = printCDC.ChkCreateDate == eCheckState.E_CHECKED;
            this.coverPg.chkDelivery.Checked = printCDC.ChkDeliveryDate == eCheckState.E_CHECKED;
            this.coverPg.chkControlNo.Checked = printCDC.ChkControlNumber == eCheckState.E_CHECKED;
            this.coverPg.chkVersionNo.Checked = printCDC.ChkVersionNumber == eCheckState.E_CHECKED;
            this.coverPg.chkCompanyName.Checked = printCDC.ChkCompanyName == eCheckState.E_CHECKED;
            this.coverPg.chkAddress.Checked = printCDC.ChkAddress == eCheckState.E_CHECKED;
            this.coverPg.chkDepartment.Checked = printCDC.ChkDepartment == eCheckState.E_CHECKED;
            this.coverPg.chkName.Checked = printCDC.ChkCreatorName == eCheckState.E_CHECKED;
            this.coverPg.chkPhoneNo.Checked = printCDC.ChkPhoneNumber == eCheckState.E_CHECKED;
            this.coverPg.chkFAX.Checked = printCDC.ChkFaxNumber == eCheckState.E_CHECKED;
            this.coverPg.chkComment.Checked = printCDC.ChkComment == eCheckState.E_CHECKED;

            // An empty stored title falls back to the project name, and an empty creator name
            // falls back to the project user, so a first-time cover page starts pre-filled.
            // Non-empty stored text passes through Helper.ReplaceEnterChar first.
            this.coverPg.txtTilte.Text = printCDC.Title == string.Empty ? WNVManager.Default.projectSettingCDC.ProjectName : Helper.ReplaceEnterChar(printCDC.Title);
            // Both dates are round-tripped as the pickers' Text, the same form in which
            // SetPrintSettingCDC stores them.
            this.coverPg.dateTimePicker1.Text = printCDC.CreateDate;
            this.coverPg.dateTimePicker2.Text = printCDC.DeliveryDate;
            this.coverPg.txtManagerNo.Text = printCDC.ControlNumber;
            this.coverPg.txtVersionNo.Text = printCDC.VersionNumber;
            this.coverPg.txtCompanyName.Text = Helper.ReplaceEnterChar(printCDC.CompanyName);
            this.coverPg.txtAddress.Text = Helper.ReplaceEnterChar(printCDC.Address);
            this.coverPg.txtDepName.Text = Helper.ReplaceEnterChar(printCDC.Department);
            this.coverPg.txtName.Text = printCDC.CreatorName == string.Empty ? WNVManager.Default.projectSettingCDC.User : Helper.ReplaceEnterChar(printCDC.CreatorName);
            this.coverPg.txtPhoneNo.Text = printCDC.PhoneNumber;
            this.coverPg.txtFAX.Text = printCDC.FaxNumber;
            this.coverPg.txtComment.Text = Helper.ReplaceEnterChar(printCDC.Comment);
        }

        /// <summary>
        /// Initialize the project setting page UI
        /// </summary>
        private void InitProjectSettingPage()
        {
            // Each project-setting check box mirrors one flag. Boxes for features the OI type
            // lacks are hidden but still loaded, and SetPrintSettingCDC clears those flags again
            // by AND-ing each one with the same feature test.
            this.projectSettingPg.chkSystemSetting.Checked = printCDC.SystemSetting == eCheckState.E_CHECKED;
            this.projectSettingPg.chkCommInterface.Checked = printCDC.CommInterface == eCheckState.E_CHECKED;
            this.projectSettingPg.chkCommDrive.Checked = printCDC.CommDriver == eCheckState.E_CHECKED;
            this.projectSettingPg.chkCommDriverNet.Checked = printCDC.CommDriverNetwork == eCheckState.E_CHECKED;
            this.projectSettingPg.chkUserComm.Checked = printCDC.UserCommunication == eCheckState.E_CHECKED;
            this.projectSettingPg.chkAutofun.Checked = printCDC.Autorun == eCheckState.E_CHECKED;
            this.projectSettingPg.chkWebServer.Checked = printCDC.WebServer == eCheckState.E_CHECKED;
            this.projectSettingPg.chkFtpServer.Checked = printCDC.FtpServer == eCheckState.E_CHECKED;
            //*Warning > Added call to isExpansionModuleVisible function for NV4C.
            this.projectSettingPg.chkExpansionMod.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsExpansionModuleVisible();
            this.projectSettingPg.chkExpansionMod.Checked = printCDC.ExpansionModule == eCheckState.E_CHECKED;
            this.projectSettingPg.chkExternalMemory.Checked = printCDC.ExternalMemory == eCheckState.E_CHECKED;
            this.projectSettingPg.chkEmail.Checked = printCDC.Email == eCheckState.E_CHECKED;
            this.projectSettingPg.chkSubHost.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSubHost();
            this.projectSettingPg.chkSubHost.Checked = printCDC.SubHost == eCheckState.E_CHECKED;
            this.projectSettingPg.chkOILink.Checked = printCDC.OILink == eCheckState.E_CHECKED;
            // The font check box gets one of two Tag strings depending on whether the font
            // dictionary is enabled. It is hidden entirely when outline fonts are enabled.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled())
            {
                this.projectSettingPg.chkFontSetting.Tag = "TXT=WNV_PRINT_PROJECTSETTING_FONT_DIC_50";
            }
            else
            {
                this.projectSettingPg.chkFontSetting.Tag = "TXT=WNV_PRINT_PROJECTSETTING_FONT_50";
            }
            this.projectSettingPg.chkFontSetting.Visible = !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            this.projectSettingPg.chkFontSetting.Checked = printCDC.FontSetting == eCheckState.E_CHECKED;
            this.projectSettingPg.chkPrinter.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable();
            this.projectSettingPg.chkPrinter.Checked = printCDC.Printer == eCheckState.E_CHECKED;

            /*Warning > Show Bacnet checkbox for BACnet OI models */
            this.projectSettingPg.chkBACnet.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled();
            this.projectSettingPg.chkBACnet.Checked = printCDC.BACnet == eCheckState.E_CHECKED;
            //Waring - Added for MQTT Settings project setting print option
            this.projectSettingPg.chkMQTT.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled();
            this.projectSettingPg.chkEtherNetIP.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled();
            this.projectSettingPg.chkEtherNetIP.Checked = printCDC.EtherNetIP == eCheckState.E_CHECKED;
            this.projectSettingPg.chkInternalClock.Checked = printCDC.InternalClock == eCheckState.E_CHECKED;
            this.projectSettingPg.chkInternalClock.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSNTPSupported();
            this.projectSettingPg.chkMQTT.Checked = printCDC.MqttSettings == eCheckState.E_CHECKED;


        }

        /// <summary>
        /// Initlize alarm log setting page
        /// </summary>
        private void InitAlarmLogSettingPage()
        {
            //对话框初始化
            this.alarmLogSettingPg.rdoBasic.Checked = printCDC.AlarmLogSettingMode == eCurrentMode.E_BASIC_MODE;
            // Both radio buttons are set from the same mode value, so either of the two modes
            // checks exactly one of them. SetPrintSettingCDC reads back only rdoBasic and treats
            // anything else as advanced.
            this.alarmLogSettingPg.rdoAdvanced.Checked = printCDC.AlarmLogSettingMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize data log setting page
        /// </summary>
        private void InitDataLogSettingPage()
        {
            //对话框初始化
            this.dataLogSettingPg.rdoBasic.Checked = printCDC.DataLogSettingMode == eCurrentMode.E_BASIC_MODE;
            this.dataLogSettingPg.rdoAdvanced.Checked = printCDC.DataLogSettingMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize data copy setting page
        /// </summary>
        private void InitDataCopySettingPage()
        {
            //对话框初始化
            this.dataCopySettingPg.rdoBasic.Checked = printCDC.DataCopySettingMode == eCurrentMode.E_BASIC_MODE;
            // The data copy page is initialized even when data copy is disabled. In that case its
            // node is absent from the tree, so the page is never shown.
            this.dataCopySettingPg.rdoAdvanced.Checked = printCDC.DataCopySettingMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize email setting page
        /// </summary>
        private void InitEmailSettingPage()
        {
            //对话框初始化
            this.emailSettingPg.rdoBasic.Checked = printCDC.EmailSettingMode == eCurrentMode.E_BASIC_MODE;
            this.emailSettingPg.rdoAdvanced.Checked = printCDC.EmailSettingMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize SNS setting page
        /// </summary>
        private void InitSNSSettingPage()
        {
            //对话框初始化
            this.snsSettingPg.rdoBasic.Checked = printCDC.SNSSettingMode == eCurrentMode.E_BASIC_MODE;
            this.snsSettingPg.rdoAdvanced.Checked = printCDC.SNSSettingMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize script manager setting page
        /// </summary>
        private void InitScriptManagerPage()
        {
            //对话框初始化
            this.scriptManagerPg.rdoBasic.Checked = printCDC.ScriptManagerMode == eCurrentMode.E_BASIC_MODE;
            this.scriptManagerPg.rdoAdvanced.Checked = printCDC.ScriptManagerMode == eCurrentMode.E_ADVANCED_MODE;
        }

        /// <summary>
        /// Initlize text manager setting page
        /// </summary>
        private void InitTextManagerPage()
        {
            bindingSourceMain = new BindingSource();
            this.textManagerPg.colNo.HeaderText = XMLResourceManager.Default.GetMLString("WNV_PRINT_TEXT_MANAGER_GROUP_NO_50");
            this.textManagerPg.colName.HeaderText = XMLResourceManager.Default.GetMLString("WNV_PRINT_TEXT_MANAGER_GROUP_NAME_50");
            this.textManagerPg.lstTextGroup.AutoGenerateColumns = false;
            // A plain CheckBox is added as a child of the grid at a fixed 13 by 13 pixel spot at
            // (20, 5), over the first column's header. It replaces the page's chkAll, so every
            // handler below works with this box.
            CheckBox headerBox = new CheckBox();
            headerBox.Left = 20;
            headerBox.Top = 5;
            headerBox.Width = 13;
            headerBox.Height = 13;
            this.textManagerPg.chkAll = headerBox;
            this.textManagerPg.lstTextGroup.Controls.Add(headerBox);
            // printTextGroupCDCList is rebuilt from the message groups before the default checks
            // are applied.
            GetTextManagerList();
            // By default at most the first six groups are checked, matching the 1 to 6 range
            // ValidatePrintInfo demands. With nine groups, rows 0-5 start checked and rows 6-8
            // unchecked, so the header box shows Indeterminate.
            int count = printTextGroupCDCList.Count >= 6 ? 6 : printTextGroupCDCList.Count;
            for (var i = 0; i < count; i++)
            {
                printTextGroupCDCList[i].ChkTextGroup = true;
            }

            for (var i = count; i < printTextGroupCDCList.Count; i++)
            {
                printTextGroupCDCList[i].ChkTextGroup = false;
            }

            // This handler is attached after the defaults are set. UpdateTextManagerDataGridView
            // then sets the header state, which raises it when Checked changes. In the
            // Indeterminate state the handler only rebinds the grid, and in the Checked state it
            // re-checks rows that are already checked.
            this.textManagerPg.chkAll.CheckedChanged += TextManagerChkAll_CheckedChanged;
            UpdateTextManagerDataGridView();
        }

        /// <summary>
        /// Initlize screen setting page
        /// </summary>
        private void InitScreenSettingPage()
        {
            bindingSourceMain = new BindingSource();
            // Item order matters here. cmbState's index is cast to and from the State enum, and
            // cmbScreenType's indexes 0, 1 and 2 mean all, base and popup screens throughout this
            // class.
            this.screenSettingPg.cmbState.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PRINT_SCREEN_STATE_OFF_50"));
            this.screenSettingPg.cmbState.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PRINT_SCREEN_STATE_ON_50"));
            this.screenSettingPg.cmbState.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PRINT_SCREEN_STATE_ON_OFF_50"));
            this.screenSettingPg.cmbScreenType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_ALL_50"));
            this.screenSettingPg.cmbScreenType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50"));
            this.screenSettingPg.cmbScreenType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50"));
            this.screenSettingPg.colNo.HeaderText = XMLResourceManager.Default.GetMLString("WNV_PRINT_DATAGRIDVIEW_SCREEN_NO_50");
            this.screenSettingPg.colTitle.HeaderText = XMLResourceManager.Default.GetMLString("WNV_PRINT_DATAGRIDVIEW_SCREEN_TITLE_50");
            this.screenSettingPg.colScreenType.HeaderText = XMLResourceManager.Default.GetMLString("WNV_PRINT_DATAGRIDVIEW_SCREEN_TYPE_50");
            this.screenSettingPg.lstScreen.AutoGenerateColumns = false;

            CheckBox headerBox = new CheckBox();
            headerBox.Left = 20;
            headerBox.Top = 5;
            headerBox.Width = 13;
            headerBox.Height = 13;
            this.screenSettingPg.chkAll = headerBox;
            this.screenSettingPg.lstScreen.Controls.Add(headerBox);

            // GetPopupScreenList then appends the popups, so they occupy the tail of
            // printScreenCDCList. The popup branch of the isChecked indexing depends on that
            // layout.
            WNVScreenEntityManager.Default.GetBaseScreenList(ref printScreenCDCList, printBaseScreenCDCList);
            GetPopupScreenList(ref printScreenCDCList);
            // isChecked holds one flag per screen in printScreenCDCList, all starting true. It
            // keeps the check marks across filter switches, because PopulateScreenList rewrites
            // ChkScreen from it each time the filter changes.
            this.isChecked = new bool[printScreenCDCList.Count];
            for (int i = 0; i < printScreenCDCList.Count; i++)
            {
                this.isChecked[i] = true;
            }
            // Both the chkAll and cmbScreenType handlers are attached before the index is set.
            // Selecting base screens here therefore runs CmbScreenType_SelectedIndexChanged, and
            // PopulateScreenList fills and binds printScreenCDCListForCopy before
            // UpdateDataGridView reads it.
            this.screenSettingPg.chkAll.CheckedChanged += ChkAll_CheckedChanged;
            this.screenSettingPg.cmbScreenType.SelectedIndex = 1; //the default value is base screen
            UpdateDataGridView();
            // Any CurrentMode other than basic selects the advanced radio button.
            if (printCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.screenSettingPg.rbnBasic.Checked = true;
                this.screenSettingPg.rbnAdvanced.Checked = false;
            }
            else
            {
                this.screenSettingPg.rbnBasic.Checked = false;
                this.screenSettingPg.rbnAdvanced.Checked = true;
            }
            // The enum value is used directly as the combo index, so State values must line up
            // with the Off, On and On/Off items added above.
            this.screenSettingPg.cmbState.SelectedIndex = (int)printCDC.ImageState;
            this.screenSettingPg.chkPrintObjectList.Checked = printCDC.ChkPrintObjectList == eCheckState.E_CHECKED;
            this.screenSettingPg.chkName.Checked = printCDC.ChkName == eCheckState.E_CHECKED;
            this.screenSettingPg.chkType.Checked = printCDC.ChkType == eCheckState.E_CHECKED;
            this.screenSettingPg.chkTextID.Checked = printCDC.ChkTextID == eCheckState.E_CHECKED;
            this.screenSettingPg.chkText.Checked = printCDC.ChkText == eCheckState.E_CHECKED;
            this.screenSettingPg.chkDeviceAddress.Checked = printCDC.ChkDeviceAddress == eCheckState.E_CHECKED;
            this.screenSettingPg.chkTypeCondition.Checked = printCDC.ChkTypeCondition == eCheckState.E_CHECKED;
            this.screenSettingPg.chkTypeConditionVisible.Checked = printCDC.ChkTypeConditionVisible == eCheckState.E_CHECKED;
            this.screenSettingPg.chkInvert.Checked = printCDC.ChkInvert == eCheckState.E_CHECKED;

            this.screenSettingPg.chkObjectNo.Checked = printCDC.ShowObjectListNo == eCheckState.E_CHECKED;
            this.screenSettingPg.chkShowPartName.Checked = printCDC.ShowPartName == eCheckState.E_CHECKED;
            this.screenSettingPg.chkShowDevice.Checked = printCDC.ShowDeviceAddress == eCheckState.E_CHECKED;
            // The column boxes are enabled here to match the loaded print-object-list state,
            // because its CheckedChanged handler runs only when the value actually changes.
            EnablePrintObjectListColumns();
        }

        #endregion

        #region Events Subscription

        /// <summary>
        /// One time subscription of events
        /// </summary>
        private void SubcribEvents()
        {
            // add event handlers for the buttons on form
            this.printSettingDig.btnPrint.Click += BtnPrint_Click;
            this.printSettingDig.btnPrintPreview.Click += BtnPrintPreview_Click;
            this.printSettingDig.btnOK.Click += BtnOK_Click;
            this.printSettingDig.btnCancel.Click += BtnCancel_Click;
            // FormClosed runs for OK, Cancel and the window's close box alike, so the registry
            // restore and temp-folder cleanup happen on every exit path.
            this.printSettingDig.FormClosed += PrintSettingDig_FormClosed;

            // print navi-panel
            this.printSettingDig.treeViewPrintItems.AfterSelect += TreeViewPrintItems_AfterSelect;
            this.printSettingDig.treeViewPrintItems.AfterCheck += TreeViewPrintItems_AfterCheck;
            // The dialog raises these shortcut events, and each handler decides its action from
            // the selected tree node.
            this.printSettingDig.OnPressAltL += new EventHandler(Page_OnPressAltL);
            this.printSettingDig.OnPressAltG += new EventHandler(Page_OnPressAltG);

            //#region cover page
            this.coverPg.chkTitle.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkCreateDate.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkDelivery.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkControlNo.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkVersionNo.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkCompanyName.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkAddress.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkDepartment.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkName.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkPhoneNo.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkFAX.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.chkComment.CheckedChanged += CoverPg_CheckedChanged;
            this.coverPg.OnPressAltV += new EventHandler(Page_OnPressAltV);
            //#endregion

            //#region text manager page
            this.textManagerPg.lstTextGroup.CellValueChanged += LstTextGroup_CellValueChanged;
            // The dirty-state handler commits check cell edits immediately, so CellValueChanged
            // fires on the click itself.
            this.textManagerPg.lstTextGroup.CurrentCellDirtyStateChanged += LstTextGroup_CurrentCellDirtyStateChanged;
            // CellContentClick goes to the same handler as CellValueChanged, so one click on a
            // check cell can run it twice. The handler reads the cell's current value each time,
            // so the end state is the same.
            this.textManagerPg.lstTextGroup.CellContentClick += LstTextGroup_CellValueChanged;
            this.textManagerPg.lstTextGroup.CellFormatting += LstTextGroup_CellFormatting;
            //#endregion

            //#region Screen page
            this.screenSettingPg.cmbScreenType.SelectedIndexChanged += CmbScreenType_SelectedIndexChanged;
            this.screenSettingPg.lstScreen.CellValueChanged += LstScreen_CellValueChanged;
            this.screenSettingPg.lstScreen.CurrentCellDirtyStateChanged += LstScreen_CurrentCellDirtyStateChanged;
            // This uses the same double wiring as the text group grid, with
            // LstScreen_CellValueChanged reading the cell value on each run.
            this.screenSettingPg.lstScreen.CellContentClick += LstScreen_CellValueChanged;
            this.screenSettingPg.lstScreen.CellFormatting += LstScreen_CellFormatting;
            this.screenSettingPg.chkPrintObjectList.CheckedChanged += new EventHandler(chkPrintObjectList_CheckedChanged);
            this.screenSettingPg.OnPressAltV += new EventHandler(Page_OnPressAltV);
            //#endregion
        }

        /// <summary>
        /// print naviPanel - Selecting a print item
        /// </summary>
        private void TreeViewPrintItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Scroll is reset before the swap so the new page appears from its top rather than
                // at the previous page's offset.
                this.printSettingDig.DetailPanel.AutoScrollPosition = new System.Drawing.Point(0, 0);
                this.printSettingDig.DetailPanel.Controls.Clear();
                // With no selected node this line throws and the catch logs it. Only ten of the 21
                // items have a detail page, so selecting any other item, such as operation log,
                // recipe or tag editor, leaves the panel empty.
                string nodeSelected = this.printSettingDig.treeViewPrintItems.SelectedNode.Text;
                if (nodeSelected == printItems[0])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.coverPg);
                }
                else if (nodeSelected == printItems[1])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.projectSettingPg);
                }
                else if (nodeSelected == printItems[2])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.alarmLogSettingPg);
                }
                else if (nodeSelected == printItems[3])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.dataLogSettingPg);
                }
                else if (nodeSelected == printItems[6])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.dataCopySettingPg);
                }
                else if (nodeSelected == printItems[8])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.emailSettingPg);
                }
                else if (nodeSelected == printItems[9])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.snsSettingPg);
                }
                else if (nodeSelected == printItems[17])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.scriptManagerPg);
                }
                else if (nodeSelected == printItems[18])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.textManagerPg);
                }
                else if (nodeSelected == printItems[20])
                {
                    this.printSettingDig.DetailPanel.Controls.Add(this.screenSettingPg);
                }
                // Translation is reapplied after each page is added to the panel.
                MultiLanguage.Default.UpdateStrings(printSettingDig);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// print naviPanel - Checking/Unchecking a print item
        /// </summary>
        private void TreeViewPrintItems_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                //update  Print and Print Preview buttons
                EnablePrintPreviewBotton();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// cover page - checking/unchecking for print items
        /// </summary>
        private void CoverPg_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each test casts sender to CheckBoxX and compares it with one of the twelve cover
                // check boxes wired to this handler. The matching input is enabled exactly when
                // its box is checked.
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkTitle)
                {
                    this.coverPg.txtTilte.Enabled = this.coverPg.chkTitle.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkCreateDate)
                {
                    this.coverPg.dateTimePicker1.Enabled = this.coverPg.chkCreateDate.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkDelivery)
                {
                    this.coverPg.dateTimePicker2.Enabled = this.coverPg.chkDelivery.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkControlNo)
                {
                    this.coverPg.txtManagerNo.Enabled = this.coverPg.chkControlNo.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkVersionNo)
                {
                    this.coverPg.txtVersionNo.Enabled = this.coverPg.chkVersionNo.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkCompanyName)
                {
                    this.coverPg.txtCompanyName.Enabled = this.coverPg.chkCompanyName.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkAddress)
                {
                    this.coverPg.txtAddress.Enabled = this.coverPg.chkAddress.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkDepartment)
                {
                    this.coverPg.txtDepName.Enabled = this.coverPg.chkDepartment.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkName)
                {
                    this.coverPg.txtName.Enabled = this.coverPg.chkName.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkPhoneNo)
                {
                    this.coverPg.txtPhoneNo.Enabled = this.coverPg.chkPhoneNo.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkFAX)
                {
                    this.coverPg.txtFAX.Enabled = this.coverPg.chkFAX.Checked;
                }
                if ((DevComponents.DotNetBar.Controls.CheckBoxX)sender == this.coverPg.chkComment)
                {
                    this.coverPg.txtComment.Enabled = this.coverPg.chkComment.Checked;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Alt V event
        /// </summary>
        private void Page_OnPressAltV(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the cover node, which is always first because cover is never skipped,
                // and indexOfScreen is the Screen node position computed in Init. On either page
                // Alt+V focuses Preview and runs the same path as clicking it.
                if (this.printSettingDig.treeViewPrintItems.SelectedNode.Index == 0 || this.printSettingDig.treeViewPrintItems.SelectedNode.Index == indexOfScreen)
                {
                    this.printSettingDig.btnPrintPreview.Focus();
                    BtnPrintPreview_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Alt L event
        /// </summary>
        private void Page_OnPressAltL(object sender, EventArgs e)
        {
            try
            {
                //screen page
                if (this.printSettingDig.treeViewPrintItems.SelectedNode.Index == indexOfScreen)
                {
                    this.screenSettingPg.chkAll.Checked = !this.screenSettingPg.chkAll.Checked; //"All" checkbox

                }
                else if (this.printSettingDig.treeViewPrintItems.SelectedNode.Text == XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50"))  //project setting page
                {
                    this.projectSettingPg.chkInternalClock.Checked = !this.projectSettingPg.chkInternalClock.Checked; //"NTP Client" checkbox
                    this.projectSettingPg.chkInternalClock.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Alt G event
        /// </summary>
        private void Page_OnPressAltG(object sender, EventArgs e)
        {
            try
            {
                //text manager page
                if (this.printSettingDig.treeViewPrintItems.SelectedNode.Index == indexOfTextManager)
                {
                    // Toggling the header box raises TextManagerChkAll_CheckedChanged, which
                    // applies the new state to every group row.
                    this.textManagerPg.chkAll.Checked = !this.textManagerPg.chkAll.Checked; //"All" checkbox
                }
                else if (this.printSettingDig.treeViewPrintItems.SelectedNode.Index == 1)  //project setting page
                {
                    this.projectSettingPg.chkFontSetting.Checked = !this.projectSettingPg.chkFontSetting.Checked; //"Use Font Dictionary" checkbox /Font Settings

                }
                //screen page
                else if (this.printSettingDig.treeViewPrintItems.SelectedNode.Index == indexOfScreen)
                {
                    this.screenSettingPg.chkTypeCondition.Checked = !this.screenSettingPg.chkTypeCondition.Checked; //"Type Condition" checkbox
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event for printing document
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is shared on WNVManager, and while it is set, Print, Preview, OK and
                // Cancel do nothing. It is cleared on both the normal path and the exception path.
                if (!WNVManager.Default.IfPrintInProgress)
                {
                    WNVManager.Default.IfPrintInProgress = true;
                    this.printSettingDig.Cursor = Cursors.WaitCursor;
                    // Validation must run before SetPrintSettingCDC because it fills
                    // printTextGroupIndexList, which SetPrintSettingCDC hands to printCDC.
                    if (ValidatePrintInfo())
                    {
                        SetPrintSettingCDC();
                        // ValidateOfficeVersion is evaluated only when Word output is chosen. It
                        // starts Word to read its version and shows its own message on failure, in
                        // which case nothing is printed.
                        if ((printCDC.IfOutputWord && ValidateOfficeVersion()) || !printCDC.IfOutputWord)
                        {
                            // The shared settings are replaced with a deep copy before printing,
                            // so the settings used for a print stay in WNVManager even if the
                            // dialog is cancelled afterwards. printCDC itself remains this
                            // handler's working copy.
                            WNVManager.Default.PrintSettingCDC = AutoMapperManager.Mapping<PrintSettingsCDC, PrintSettingsCDC>(printCDC);
                            PrintManager printManager = new PrintManager(this.printCDC);
                            printManager.printDocument(false, this.printSettingDig, false, this.hasPreviewed);
                        }
                    }
                    WNVManager.Default.IfPrintInProgress = false;
                    this.printSettingDig.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                WNVManager.Default.IfPrintInProgress = false;
                this.printSettingDig.Cursor = Cursors.Default;
                // After logging, a failure while Word output is chosen also shows the repair
                // message. This includes an exception from creating or querying Word inside
                // ValidateOfficeVersion, which has no catch of its own.
                if (printCDC.IfOutputWord)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PRINT_WORD_MANAGER_NEED_REPAIR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Event for printing preview
        /// </summary>
        private void BtnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (!WNVManager.Default.IfPrintInProgress)
                {
                    WNVManager.Default.IfPrintInProgress = true;
                    this.printSettingDig.Cursor = Cursors.WaitCursor;
                    if (ValidatePrintInfo())
                    {
                        SetPrintSettingCDC();
                        WNVManager.Default.PrintSettingCDC = AutoMapperManager.Mapping<PrintSettingsCDC, PrintSettingsCDC>(printCDC);
                        PrintManager printManager = new PrintManager(this.printCDC);
                        // The third argument selects preview instead of print. hasPreviewed
                        // becomes true only when this call returns without throwing.
                        printManager.printDocument(false, this.printSettingDig, true, this.hasPreviewed);
                        this.hasPreviewed = true;
                    }
                    WNVManager.Default.IfPrintInProgress = false;
                    this.printSettingDig.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                WNVManager.Default.IfPrintInProgress = false;
                this.printSettingDig.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Event for OK button
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // OK is ignored while printing, and the dialog stays open on invalid input after
                // ValidatePrintInfo has shown its message.
                if (!WNVManager.Default.IfPrintInProgress && ValidatePrintInfo())
                {
                    SetPrintSettingCDC();

                    // After a preview, the page setup in the current user's Internet Explorer
                    // PageSetup key is copied into printCDC so it is saved with the settings. If
                    // any named value is missing, GetValue returns null and ToString throws, so
                    // the catch logs it and the dialog stays open without saving.
                    using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true))
                    {
                        if (regKey != null && hasPreviewed)
                        {
                            printCDC.Footer = regKey.GetValue("footer").ToString();
                            printCDC.Header = regKey.GetValue("header").ToString();
                            printCDC.MarginBottom = regKey.GetValue("margin_bottom").ToString();
                            printCDC.MarginLeft = regKey.GetValue("margin_left").ToString();
                            printCDC.MarginRight = regKey.GetValue("margin_right").ToString();
                            printCDC.MarginTop = regKey.GetValue("margin_top").ToString();
                            printCDC.PrintBackground = regKey.GetValue("Print_Background").ToString();
                            printCDC.ShrinkToFit = regKey.GetValue("Shrink_To_Fit").ToString();
                            regKey.Close();
                        }
                    }
                    // The stored copy is marked modified. Only OK sets IsModified, although Print
                    // and Preview also replace the shared copy.
                    WNVManager.Default.PrintSettingCDC = AutoMapperManager.Mapping<PrintSettingsCDC, PrintSettingsCDC>(printCDC);
                    WNVManager.Default.PrintSettingCDC.IsModified = true;

                    this.printSettingDig.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event for Cancel button
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!WNVManager.Default.IfPrintInProgress)
                {
                    // Cancel discards only edits not yet copied out. Anything that Print or
                    // Preview already stored in WNVManager stays.
                    this.printSettingDig.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The method for closing form
        /// </summary>
        private void PrintSettingDig_FormClosed(object sender, EventArgs e)
        {
            try
            {
                //cancel the temp change of HKEY_CURRENT_USER\Software\Microsoft\Internet Explorer\PageSetup, restore the saved values
                string subkey = @"Software\Microsoft\Internet Explorer\PageSetup";
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(subkey, true))
                {
                    // Values recorded in RegeditArray are written back to PageSetup on close, so
                    // changes made to that key during this dialog are undone. When nothing is
                    // recorded, the key is left untouched.
                    if (regKey != null && this.printCDC.RegeditArray.Keys.Count > 0)
                    {
                        foreach (var keyName in printCDC.RegeditArray.Keys)
                        {
                            regKey.SetValue(keyName, printCDC.RegeditArray[keyName]);
                        }
                        regKey.Close();
                    }
                }

                //clear the temp folder
                string tempScreenFolder = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SCREEN" + Path.DirectorySeparatorChar;
                if (Directory.Exists(tempScreenFolder))
                    Directory.Delete(tempScreenFolder, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #region print screen page
        /// <summary>
        /// event of cmbScreenType selection changed
        /// </summary>
        private void CmbScreenType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PopulateScreenList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// event of changed the cell value in lstScreen datagridview
        /// </summary>
        private void LstScreen_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The current cell and the first displayed row are saved because
                // UpdateDataGridView rebinds the grid, which resets both. They are restored after
                // the update.
                if (this.screenSettingPg.lstScreen.CurrentCell != null)
                {
                    int colIndex = this.screenSettingPg.lstScreen.CurrentCell.ColumnIndex;
                    int rowIndex = this.screenSettingPg.lstScreen.CurrentCell.RowIndex;
                    int displayedRowIndex = this.screenSettingPg.lstScreen.FirstDisplayedScrollingRowIndex;
                    // chkAll's handler is detached while UpdateDataGridView sets the header state.
                    // Otherwise a change to Checked would run ChkAll_CheckedChanged and overwrite
                    // every row.
                    this.screenSettingPg.chkAll.CheckedChanged -= ChkAll_CheckedChanged;
                    // Column 0 is the check column, and its new value goes to the entry at the
                    // same row in the list that is currently bound.
                    if (e.ColumnIndex == 0)
                    {
                        if ((bool)this.screenSettingPg.lstScreen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                        {
                            printScreenCDCListForCopy[e.RowIndex].ChkScreen = true;
                        }
                        else
                        {
                            printScreenCDCListForCopy[e.RowIndex].ChkScreen = false;
                        }
                    }
                    // This also writes the row's state into isChecked and recomputes the header
                    // box state.
                    UpdateDataGridView();
                    this.screenSettingPg.lstScreen.CurrentCell = this.screenSettingPg.lstScreen.Rows[rowIndex].Cells[colIndex];
                    this.screenSettingPg.lstScreen.FirstDisplayedScrollingRowIndex = displayedRowIndex;
                    this.screenSettingPg.chkAll.CheckedChanged += ChkAll_CheckedChanged;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// event of cell formatting
        /// </summary>
        private void LstScreen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)


        {
            // Clearing the current cell's Selected flag during every formatting pass keeps the
            // grid from showing a highlighted selection.
            if (this.screenSettingPg.lstScreen.CurrentCell != null)
            {
                this.screenSettingPg.lstScreen.CurrentCell.Selected = false;
            }

        }

        /// <summary>
        /// FMS: D10889584 -Event of current cell changed
        /// </summary>
        private void LstScreen_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing at once makes a check cell raise CellValueChanged on the click itself
                // rather than when focus leaves the cell.
                if (this.screenSettingPg.lstScreen.IsCurrentCellDirty)
                {
                    this.screenSettingPg.lstScreen.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// event of checking or unchecking for the printing objects list checkbox
        /// </summary>
        private void chkPrintObjectList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnablePrintObjectListColumns();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event of check all checkbox
        /// </summary>
        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.screenSettingPg.chkAll = sender as CheckBox;
                // The scroll position is saved because the rebinding below resets it. A value of
                // -1, meaning no rows are shown, is not restored.
                int displayRowIndex = this.screenSettingPg.lstScreen.FirstDisplayedScrollingRowIndex;
                // Indeterminate, which the update methods set for mixed rows, matches neither
                // branch, so every row is left as it is and the grid is only rebound.
                if (this.screenSettingPg.chkAll.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < this.screenSettingPg.lstScreen.RowCount; i++)
                    {
                        // Removing a handler that is not attached does nothing, so repeating this
                        // for each row has the effect of doing it once. It keeps the rebinding
                        // below from entering LstScreen_CellValueChanged, and the handler is
                        // reattached at the end.
                        this.screenSettingPg.lstScreen.CellValueChanged -= LstScreen_CellValueChanged;
                        printScreenCDCListForCopy[i].ChkScreen = true;
                        // This picks the isChecked position for the row. Under the all and base
                        // filters a row maps to the same index, and under the popup filter it maps
                        // into the tail of printScreenCDCList. For example, with 10 screens of
                        // which 3 are popups, popup row 1 maps to 10 - 3 + 1 = 8.
                        if (this.screenSettingPg.cmbScreenType.SelectedIndex == 0 || this.screenSettingPg.cmbScreenType.SelectedIndex == 1)
                        {
                            isChecked[i] = true;
                        }
                        else
                        {
                            isChecked[printScreenCDCList.Count - printScreenCDCListForCopy.Count + i] = true;
                        }
                    }
                }
                else if (this.screenSettingPg.chkAll.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < this.screenSettingPg.lstScreen.RowCount; i++)
                    {
                        this.screenSettingPg.lstScreen.CellValueChanged -= LstScreen_CellValueChanged;
                        printScreenCDCListForCopy[i].ChkScreen = false;
                        if (this.screenSettingPg.cmbScreenType.SelectedIndex == 0 || this.screenSettingPg.cmbScreenType.SelectedIndex == 1)
                        {
                            isChecked[i] = false;
                        }
                        else
                        {
                            isChecked[printScreenCDCList.Count - printScreenCDCListForCopy.Count + i] = false;
                        }
                    }
                }
                // Binding a different list first forces the grid to rebind when the real list is
                // assigned again. Assigning the reference the grid already holds would not refresh
                // it.
                this.screenSettingPg.lstScreen.DataSource = new List<PrintScreenCDC>(printScreenCDCListForCopy);
                this.screenSettingPg.lstScreen.DataSource = printScreenCDCListForCopy;
                this.screenSettingPg.lstScreen.Invalidate();
                if (displayRowIndex >= 0)
                {
                    this.screenSettingPg.lstScreen.FirstDisplayedScrollingRowIndex = displayRowIndex;
                }
                this.screenSettingPg.lstScreen.CellValueChanged += LstScreen_CellValueChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
        #region print text manager page
        /// <summary>
        /// event of changed the cell value in chkTextGroup datagridview
        /// </summary>
        private void LstTextGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.textManagerPg.lstTextGroup.CurrentCell != null)
                {
                    // This follows the same save, detach, update and restore sequence as
                    // LstScreen_CellValueChanged. The state lives only in printTextGroupCDCList,
                    // because this grid is never filtered and rows map one to one to entries.
                    int colIndex = this.textManagerPg.lstTextGroup.CurrentCell.ColumnIndex;
                    int rowIndex = this.textManagerPg.lstTextGroup.CurrentCell.RowIndex;
                    int displayedRowIndex = this.textManagerPg.lstTextGroup.FirstDisplayedScrollingRowIndex;
                    this.textManagerPg.chkAll.CheckedChanged -= TextManagerChkAll_CheckedChanged;
                    if (e.ColumnIndex == 0)
                    {
                        if ((bool)this.textManagerPg.lstTextGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                        {
                            printTextGroupCDCList[e.RowIndex].ChkTextGroup = true;
                        }
                        else
                        {
                            printTextGroupCDCList[e.RowIndex].ChkTextGroup = false;
                        }
                    }
                    UpdateTextManagerDataGridView();
                    this.textManagerPg.lstTextGroup.CurrentCell = this.textManagerPg.lstTextGroup.Rows[rowIndex].Cells[colIndex];
                    this.textManagerPg.lstTextGroup.FirstDisplayedScrollingRowIndex = displayedRowIndex;
                    this.textManagerPg.chkAll.CheckedChanged += TextManagerChkAll_CheckedChanged;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// event of cell formatting
        /// </summary>
        private void LstTextGroup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // With no current cell this access throws, and the catch logs it while formatting
                // goes on.
                this.textManagerPg.lstTextGroup.CurrentCell.Selected = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// FMS: D10889584 -Event of current cell changed
        /// </summary>
        private void LstTextGroup_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.textManagerPg.lstTextGroup.IsCurrentCellDirty)
                {
                    this.textManagerPg.lstTextGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event of check all checkbox
        /// </summary>
        private void TextManagerChkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.textManagerPg.chkAll = sender as CheckBox;
                int displayRowIndex = this.textManagerPg.lstTextGroup.FirstDisplayedScrollingRowIndex;
                // Row i sets entry i of printTextGroupCDCList. Checking the header box checks
                // every group, which ValidatePrintInfo rejects when there are more than six
                // groups.
                if (this.textManagerPg.chkAll.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < this.textManagerPg.lstTextGroup.RowCount; i++)
                    {
                        this.textManagerPg.lstTextGroup.CellValueChanged -= LstTextGroup_CellValueChanged;
                        printTextGroupCDCList[i].ChkTextGroup = true;
                    }
                }
                else if (this.textManagerPg.chkAll.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < this.textManagerPg.lstTextGroup.RowCount; i++)
                    {
                        this.textManagerPg.lstTextGroup.CellValueChanged -= LstTextGroup_CellValueChanged;
                        printTextGroupCDCList[i].ChkTextGroup = false;
                    }
                }
                this.textManagerPg.lstTextGroup.DataSource = new List<PrintTextGroupCDC>(printTextGroupCDCList);
                this.textManagerPg.lstTextGroup.DataSource = printTextGroupCDCList;
                this.textManagerPg.lstTextGroup.Invalidate();
                if (displayRowIndex >= 0)
                {
                    this.textManagerPg.lstTextGroup.FirstDisplayedScrollingRowIndex = displayRowIndex;
                }
                this.textManagerPg.lstTextGroup.CellValueChanged += LstTextGroup_CellValueChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Get text Manager list from group messages
        /// </summary>
        private void GetTextManagerList()
        {
            this.printTextGroupCDCList = new List<PrintTextGroupCDC>();
            // Groups are taken in ascending key order, and the display number is key + 1. The name
            // is the text after the first '-', or the whole value if there is none, because
            // IndexOf then returns -1 and Substring(0) keeps everything. For a value "A-B" the
            // name is "B".
            foreach (var item in Helper.GlobalMessageBrowserCDC.GroupNameDic.OrderBy(kyp => kyp.Key))
            {
                PrintTextGroupCDC groupCDC = new PrintTextGroupCDC();
                groupCDC.Id = item.Key;
                groupCDC.IdForDisplay = item.Key + 1;
                int index = item.Value.IndexOf('-');
                groupCDC.GroupName = item.Value.Substring(index + 1);
                printTextGroupCDCList.Add(groupCDC);
            }
        }

        private void UpdateTextManagerDataGridView()
        {
            // The header box shows Checked when every group is checked, Unchecked when none is,
            // and Indeterminate otherwise. An empty list counts as all checked because 0 equals
            // the count.
            int trueValueNum = this.printTextGroupCDCList.Count(item => item.ChkTextGroup);
            int falseValueNum = this.printTextGroupCDCList.Count - trueValueNum;
            if (trueValueNum == this.printTextGroupCDCList.Count)
            {
                this.textManagerPg.chkAll.CheckState = CheckState.Checked;
            }
            else if (falseValueNum == this.printTextGroupCDCList.Count)
            {
                this.textManagerPg.chkAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.textManagerPg.chkAll.CheckState = CheckState.Indeterminate;
            }
            this.textManagerPg.lstTextGroup.DataSource = new List<PrintTextGroupCDC>(printTextGroupCDCList);
            this.textManagerPg.lstTextGroup.DataSource = printTextGroupCDCList;
            this.textManagerPg.lstTextGroup.Invalidate();
        }

        /// <summary>
        /// update the screenlist data source according to the screenType chosen
        /// </summary>
        private void PopulateScreenList()
        {
            printScreenCDCListForCopy = new List<PrintScreenCDC>();
            isCheckedNumebr = 0;
            isUncheckedNumber = 0;
            if (this.screenSettingPg.cmbScreenType.SelectedIndex == 0)
            {
                // For all screens, the full list is first aliased and then replaced by
                // SortScreenList with a new list of the same entries, base screens first. The base
                // and popup filters bind the stored lists themselves and sort them in place with
                // ScreenNoComparer.
                printScreenCDCListForCopy = printScreenCDCList;
                this.SortScreenList(ref printScreenCDCListForCopy);
            }
            else if (this.screenSettingPg.cmbScreenType.SelectedIndex == 1)
            {
                printScreenCDCListForCopy = printBaseScreenCDCList;
                printScreenCDCListForCopy.Sort(new ScreenNoComparer());
            }
            else
            {
                printScreenCDCListForCopy = printPopupScreenCDCList;
                printScreenCDCListForCopy.Sort(new ScreenNoComparer());
            }

            for (int i = 0; i < printScreenCDCListForCopy.Count; i++)
            {
                if (this.screenSettingPg.cmbScreenType.SelectedIndex == 0 || this.screenSettingPg.cmbScreenType.SelectedIndex == 1)
                {
                    // ChkScreen is overwritten from isChecked, so check marks made under one
                    // filter reappear after switching filters. The popup branch uses the tail
                    // offset: with 10 screens and 3 popups, popup row 0 reads isChecked[7].
                    printScreenCDCListForCopy[i].ChkScreen = isChecked[i];
                }
                else
                {
                    printScreenCDCListForCopy[i].ChkScreen = isChecked[printScreenCDCList.Count - printScreenCDCListForCopy.Count + i];
                }
                if (printScreenCDCListForCopy[i].ChkScreen)
                {
                    isCheckedNumebr++;
                }
                if (!printScreenCDCListForCopy[i].ChkScreen)
                {
                    isUncheckedNumber++;
                }
            }
            // An empty filter result gives Checked, because a count of 0 equals the list size.
            if (isCheckedNumebr == printScreenCDCListForCopy.Count)
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Checked;
            }
            else if (isUncheckedNumber == printScreenCDCListForCopy.Count)
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Indeterminate;
            }
            this.screenSettingPg.lstScreen.DataSource = new List<PrintScreenCDC>(printScreenCDCListForCopy);
            this.screenSettingPg.lstScreen.DataSource = printScreenCDCListForCopy;
            this.screenSettingPg.lstScreen.Invalidate();
        }

        /// <summary>
        /// The result holds base entries sorted by number, then popup entries sorted by number, and
        /// replaces the caller's list. Entries whose ScreenType matches neither label are left out
        /// of the result.
        /// </summary>
        private void SortScreenList(ref List<PrintScreenCDC> printScreenCDCListForCopy)
        {
            List<PrintScreenCDC> screenList = new List<PrintScreenCDC>();
            var baseScreenList = new List<PrintScreenCDC>(printScreenCDCListForCopy.Where(item => item.ScreenType.Equals(baseScreenType)));
            baseScreenList.Sort(new ScreenNoComparer());
            if (baseScreenList.Count > 0)
            {
                screenList = baseScreenList;
            }
            var popupScreenList = new List<PrintScreenCDC>(printScreenCDCListForCopy.Where(item => item.ScreenType.Equals(popupScreenType)));
            popupScreenList.Sort(new ScreenNoComparer());
            if (popupScreenList.Count > 0)
            {
                for (int i = 0; i < popupScreenList.Count; i++)
                {
                    screenList.Add(popupScreenList[i]);
                }
            }
            printScreenCDCListForCopy = screenList;
        }

        /// <summary>
        /// get the popup screens from the screen list
        /// </summary>
        /// <param name="printScreenCDCList"></param>
        private void GetPopupScreenList(ref List<PrintScreenCDC> printScreenCDCList)
        {
            // A single scratch PrintScreenCDC is filled for each popup, and a new PrintScreenCDC
            // is constructed from it. That new entry is added to both printScreenCDCList and
            // printPopupScreenCDCList.
            PrintScreenCDC screenCDC = new PrintScreenCDC();
            foreach (object screenItem in WNVScreenEntityManager.Default.ScreenList)
            {
                IScreen sceentComp = ((DrawScreen)(screenItem)).GetComponent();
                // The component type "Popup Screen" selects popups. ScreenType receives the
                // localized label used for display and filtering, while TypeForPrint keeps the
                // component's own type. A ScreenList item that is not a DrawScreen makes the cast
                // above throw.
                if (sceentComp.Type == "Popup Screen")
                {
                    screenCDC.Number = sceentComp.Number;
                    screenCDC.Title = sceentComp.Title;
                    screenCDC.ScreenType = this.popupScreenType;
                    screenCDC.TypeForPrint = sceentComp.Type;
                    var screenCDCItem = new PrintScreenCDC(screenCDC);
                    printScreenCDCList.Add(screenCDCItem);
                    printPopupScreenCDCList.Add(screenCDCItem);
                }
            }
        }

        /// <summary>
        /// update lstScreen dataGridView
        /// </summary>
        private void UpdateDataGridView()
        {
            // This works in the reverse direction of PopulateScreenList. The bound rows' ChkScreen
            // values are written back into isChecked with the same index mapping, and then the
            // header state is recomputed.
            isCheckedNumebr = 0; //reset
            isUncheckedNumber = 0; //reset
            for (int i = 0; i < printScreenCDCListForCopy.Count; i++)
            {
                if (this.screenSettingPg.cmbScreenType.SelectedIndex == 0 || this.screenSettingPg.cmbScreenType.SelectedIndex == 1)
                {
                    isChecked[i] = printScreenCDCListForCopy[i].ChkScreen;
                }
                else
                {
                    isChecked[printScreenCDCList.Count - printScreenCDCListForCopy.Count + i] = printScreenCDCListForCopy[i].ChkScreen;
                }
                if (printScreenCDCListForCopy[i].ChkScreen)
                {
                    isCheckedNumebr++;
                }
                if (!printScreenCDCListForCopy[i].ChkScreen)
                {
                    isUncheckedNumber++;
                }
            }
            if (isCheckedNumebr == printScreenCDCListForCopy.Count)
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Checked;
            }
            else if (isUncheckedNumber == printScreenCDCListForCopy.Count)
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.screenSettingPg.chkAll.CheckState = CheckState.Indeterminate;
            }
            this.screenSettingPg.lstScreen.DataSource = new List<PrintScreenCDC>(printScreenCDCListForCopy);
            this.screenSettingPg.lstScreen.DataSource = printScreenCDCListForCopy;
            this.screenSettingPg.lstScreen.Invalidate();
        }
        #endregion
        #endregion

        #region Private methods

        /// <summary>
        /// Set CDC for print setting dialog
        /// </summary>
        private void SetPrintSettingCDC()
        {
            // Every control is read back into printCDC here. This runs after ValidatePrintInfo and
            // before any copy goes to WNVManager.
            this.printCDC.IfOutputWord = this.printSettingDig.radioWord.Checked;

            // Nodes are read by position, and nodeIndex advances only past nodes that exist, using
            // the same four feature tests as InitTreeView. A feature that is off forces its flag
            // to unchecked. For example, with Data Copy off, Nodes[6] is preventive maintenance.
            int nodeIndex = 0;

            this.printCDC.Cover = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ProjectSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.AlarmLogSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.DataLogSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.OperationLogSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.RecipeSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                this.printCDC.DataCopySetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                this.printCDC.DataCopySetting = eCheckState.E_UNCHECKED;
            }
            this.printCDC.PreventiveMaintenanceSettings = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.EmailSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                this.printCDC.SNSSetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                this.printCDC.SNSSetting = eCheckState.E_UNCHECKED;
            }
            this.printCDC.FileTransfer = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.FtpServerManager = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                this.printCDC.SoundSettings = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                this.printCDC.SoundSettings = eCheckState.E_UNCHECKED;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                this.printCDC.MultimediaSettings = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                this.printCDC.MultimediaSettings = eCheckState.E_UNCHECKED;
            }
            this.printCDC.UserAccount = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.SecuritySetting = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.GlobalScript = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ScriptManager = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.TextManager = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.TagEditor = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.Screens = this.printSettingDig.treeViewPrintItems.Nodes[nodeIndex++].Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            //Warning--To edit the login name in print settings cover page
            this.printCDC.ChkTitle = this.coverPg.chkTitle.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkCreateDate = this.coverPg.chkCreateDate.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkDeliveryDate = this.coverPg.chkDelivery.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkControlNumber = this.coverPg.chkControlNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkVersionNumber = this.coverPg.chkVersionNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkCompanyName = this.coverPg.chkCompanyName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkAddress = this.coverPg.chkAddress.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkDepartment = this.coverPg.chkDepartment.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkCreatorName = this.coverPg.chkName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkPhoneNumber = this.coverPg.chkPhoneNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkFaxNumber = this.coverPg.chkFAX.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkComment = this.coverPg.chkComment.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            //Warning--To edit the login name in print settings cover page
            this.printCDC.Title = this.coverPg.txtTilte.Text;
            this.printCDC.CreateDate = this.coverPg.dateTimePicker1.Text;
            this.printCDC.DeliveryDate = this.coverPg.dateTimePicker2.Text;
            this.printCDC.ControlNumber = this.coverPg.txtManagerNo.Text;
            this.printCDC.VersionNumber = this.coverPg.txtVersionNo.Text;
            this.printCDC.CompanyName = this.coverPg.txtCompanyName.Text;
            this.printCDC.Address = this.coverPg.txtAddress.Text;
            this.printCDC.Department = this.coverPg.txtDepName.Text;
            //Warning--To edit the login name in print settings cover page
            this.printCDC.CreatorName = this.coverPg.txtName.Text;
            this.printCDC.PhoneNumber = this.coverPg.txtPhoneNo.Text;
            this.printCDC.FaxNumber = this.coverPg.txtFAX.Text;
            this.printCDC.Comment = this.coverPg.txtComment.Text;

            this.printCDC.SystemSetting = this.projectSettingPg.chkSystemSetting.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.CommInterface = this.projectSettingPg.chkCommInterface.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.CommDriver = this.projectSettingPg.chkCommDrive.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.CommDriverNetwork = this.projectSettingPg.chkCommDriverNet.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.UserCommunication = this.projectSettingPg.chkUserComm.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.Autorun = this.projectSettingPg.chkAutofun.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.WebServer = this.projectSettingPg.chkWebServer.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.FtpServer = this.projectSettingPg.chkFtpServer.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            //*Warning > Added call to isExpansionModuleVisible function for NV4C.
            this.printCDC.ExpansionModule = this.projectSettingPg.chkExpansionMod.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsExpansionModuleVisible() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ExternalMemory = this.projectSettingPg.chkExternalMemory.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.Email = this.projectSettingPg.chkEmail.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.SubHost = this.projectSettingPg.chkSubHost.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSubHost() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.OILink = this.projectSettingPg.chkOILink.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.FontSetting = this.projectSettingPg.chkFontSetting.Checked && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.Printer = this.projectSettingPg.chkPrinter.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            //Warning : Added for BACnet
            this.printCDC.BACnet = this.projectSettingPg.chkBACnet.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Ether IP
            this.printCDC.EtherNetIP = this.projectSettingPg.chkEtherNetIP.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.InternalClock = (this.projectSettingPg.chkInternalClock.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsSNTPSupported()) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            //Warning - MQTT Settings project setting print option
            this.printCDC.MqttSettings = this.projectSettingPg.chkMQTT.Checked && CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;


            // Only rdoBasic is read, and any other state is saved as advanced mode.
            this.printCDC.AlarmLogSettingMode = this.alarmLogSettingPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.DataLogSettingMode = this.dataLogSettingPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.DataCopySettingMode = this.dataCopySettingPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.EmailSettingMode = this.emailSettingPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.SNSSettingMode = this.snsSettingPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.ScriptManagerMode = this.scriptManagerPg.rdoBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            // The list is assigned by reference, so the ids ValidatePrintInfo collected become the
            // groups to print. When Text Manager is unchecked, ValidatePrintInfo does not refill
            // the list, and it keeps its earlier contents.
            this.printCDC.PrintTextGroupForChecked = this.printTextGroupIndexList;
            this.printCDC.CurrentMode = this.screenSettingPg.rbnBasic.Checked ? eCurrentMode.E_BASIC_MODE : eCurrentMode.E_ADVANCED_MODE;
            this.printCDC.ChkPrintObjectList = this.screenSettingPg.chkPrintObjectList.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkName = this.screenSettingPg.chkName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkType = this.screenSettingPg.chkType.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkTextID = this.screenSettingPg.chkTextID.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkText = this.screenSettingPg.chkText.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkDeviceAddress = this.screenSettingPg.chkDeviceAddress.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkTypeCondition = this.screenSettingPg.chkTypeCondition.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ChkTypeConditionVisible = this.screenSettingPg.chkTypeConditionVisible.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The combo index is cast straight to State, in the same item order used when loading.
            this.printCDC.ImageState = (State)this.screenSettingPg.cmbState.SelectedIndex;
            this.printCDC.ChkInvert = this.screenSettingPg.chkInvert.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            this.printCDC.ShowObjectListNo = this.screenSettingPg.chkObjectNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ShowPartName = this.screenSettingPg.chkShowPartName.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.printCDC.ShowDeviceAddress = this.screenSettingPg.chkShowDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Only checked rows of the currently bound list are collected, so the screen type
            // filter shown at print time limits which screens print. With the popup filter shown,
            // checked base screens are left out.
            this.printCDC.PrintScreenCDCListForChecked = new List<PrintScreenCDC>();
            for (int i = 0; i < printScreenCDCListForCopy.Count; i++)
            {
                if (printScreenCDCListForCopy[i].ChkScreen)
                {
                    this.printCDC.PrintScreenCDCListForChecked.Add(printScreenCDCListForCopy[i]);
                }
            }
        }

        /// <summary>
        /// method to validate all input content in the print dialog
        /// </summary>
        /// <returns></returns>
        private bool ValidatePrintInfo()
        {
            // The checks run in a fixed order and stop at the first failure, each showing its own
            // error message. The returned flag tells the caller whether to continue.
            bool isValid = true;
            int maxlength = 0;
            //2---check the input of text box lenght in cover page
            //check the input of text box lenght in company name
            isValid = this.CheckTextboxMaxlength(this.coverPg.txtCompanyName);
            // maxlength tracks the limit of the last box checked, so the message reports the limit
            // of the box that failed. If the company name fails, address and department are not
            // checked and the company name's limit is shown.
            maxlength = this.coverPg.txtCompanyName.MaxLengthOfSingleLine;

            //check the input of text box lenght in address
            if (isValid)
            {
                isValid = this.CheckTextboxMaxlength(this.coverPg.txtAddress);
                maxlength = this.coverPg.txtAddress.MaxLengthOfSingleLine;
            }

            //check the input of text box lenght in department
            if (isValid)
            {
                isValid = this.CheckTextboxMaxlength(this.coverPg.txtDepName);
                maxlength = this.coverPg.txtDepName.MaxLengthOfSingleLine;
            }

            if (!isValid)
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PRINT_EXCEED_MAXLENGTH_ERROR_50"), maxlength), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // When the object list is enabled, at least one of seven column boxes must be
                // checked. chkInvert is not among them, so checking only invert does not meet this
                // rule.
                if ((this.screenSettingPg.chkPrintObjectList.Checked)
                    && (!this.screenSettingPg.chkName.Checked)
                    && (!this.screenSettingPg.chkType.Checked)
                    && (!this.screenSettingPg.chkTextID.Checked)
                    && (!this.screenSettingPg.chkText.Checked)
                    && (!this.screenSettingPg.chkDeviceAddress.Checked)
                    && (!this.screenSettingPg.chkTypeCondition.Checked)
                    && (!this.screenSettingPg.chkTypeConditionVisible.Checked))
                {
                    isValid = false;
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PRINT_OUTPUT_COLUMN_NECESSARY_50"),
                        XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //5--if text manager ,get the groups which to print ,if zero or more than six ,error message pop up
                if (isValid && this.printSettingDig.treeViewPrintItems.Nodes[this.indexOfTextManager].Checked)
                {
                    this.printTextGroupIndexList.Clear();
                    foreach (var item in this.printTextGroupCDCList)
                    {
                        if (item.ChkTextGroup)
                        {
                            this.printTextGroupIndexList.Add(item.Id);
                        }
                    }
                    // Between one and six groups must be selected, so selecting none or more than
                    // six fails.
                    if (this.printTextGroupIndexList.Count() < 1 || this.printTextGroupIndexList.Count() > 6)
                    {
                        isValid = false;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PRINT_TXT_MANAGER_OUTPUT_COLUMN_NECESSARY_50"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Method for enabling/disabling print and print preview buttons
        /// </summary>
        private void EnablePrintPreviewBotton()
        {
            // isEnable stays true while no node is checked. Both buttons are enabled as soon as
            // any node is checked and disabled when none is.
            bool isEnable = true;
            foreach (TreeNode node in this.printSettingDig.treeViewPrintItems.Nodes)
            {
                if (node.Checked)
                {
                    isEnable = false;
                    break;
                }
            }
            this.printSettingDig.btnPrint.Enabled = !isEnable;
            this.printSettingDig.btnPrintPreview.Enabled = !isEnable;
        }

        /// <summary>
        /// print object need choose at least on column
        /// </summary>
        private void EnablePrintObjectListColumns()
        {
            // The seven column boxes follow chkPrintObjectList. This method does not touch
            // chkInvert or the object number, part name and device display boxes.
            bool chkPrintObject = this.screenSettingPg.chkPrintObjectList.Checked;
            this.screenSettingPg.chkName.Enabled = chkPrintObject;
            this.screenSettingPg.chkType.Enabled = chkPrintObject;
            this.screenSettingPg.chkTextID.Enabled = chkPrintObject;
            this.screenSettingPg.chkText.Enabled = chkPrintObject;
            this.screenSettingPg.chkDeviceAddress.Enabled = chkPrintObject;
            this.screenSettingPg.chkTypeCondition.Enabled = chkPrintObject;
            this.screenSettingPg.chkTypeConditionVisible.Enabled = chkPrintObject;
        }

        /// <summary>
        /// check maxlenght of txtBox input each line
        /// </summary>
        /// <param name="txtBox"></param>
        /// <returns></returns>
        private bool CheckTextboxMaxlength(PrintCoverTextBox txtBox)
        {
            // Each line of the box is compared with its single-line limit. The first line that is
            // too long focuses the box and fails the check, while an empty box has no lines over
            // the limit and passes.
            bool isValid = true;
            foreach (string s in txtBox.Lines)
            {
                if (s.Length > txtBox.MaxLengthOfSingleLine)
                {
                    txtBox.Focus();
                    isValid = false;
                    break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// check whether the office version is avaialble in print CDC.IfOutputWord chosen
        /// Warning > to check if the necessary version of Microsoft Office is installed 
        /// to be able to create and save Word documents
        /// </summary>
        /// <returns></returns>
        public bool ValidateOfficeVersion()
        {
            // Word is created through COM from its ProgID and queried late-bound for Version, and
            // an unregistered ProgID gives a null type and a failed check. Exceptions from
            // creating or querying Word are not caught here and reach the caller after the finally
            // block runs.
            bool isOfficeVersionValid = false;
            object wordApp = null;

            try
            {
                //create an instance of Microsoft word
                Type officeType = Type.GetTypeFromProgID("Word.Application");
                if (officeType != null)
                {
                    wordApp = Activator.CreateInstance(officeType);
                    if (wordApp != null)
                    {
                        double dotNetVersion;
                        // The version string is parsed with the invariant culture, so "16.0" reads
                        // as 16.0 under any system locale. A string that cannot be parsed fails
                        // the check.
                        if (!double.TryParse(wordApp.GetType().InvokeMember("Version", System.Reflection.BindingFlags.GetProperty, null, wordApp, null).ToString(), System.Globalization.NumberStyles.Any,
                                                System.Globalization.CultureInfo.InvariantCulture, out dotNetVersion))
                        {
                            isOfficeVersionValid = false;
                        }
                        else
                        {
                            //2010 and higher
                            if (dotNetVersion >= 14.0)
                            {
                                isOfficeVersionValid = true;
                            }
                            else
                            {
                                isOfficeVersionValid = false;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Quit is called whenever an instance was created, including when the version
                // query throws.
                if (wordApp != null)
                {
                    //end the instance of word
                    ((Microsoft.Office.Interop.Word._Application)wordApp).Quit(Type.Missing, Type.Missing, Type.Missing);
                }
                wordApp = null;
            }
            // The error message is shown here on every failed check, so callers do not show their
            // own.
            if (!isOfficeVersionValid)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PRINT_WORD_VERSION_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isOfficeVersionValid;
        }
        #endregion
    }
}
