/*
 * Builds, shows and commits the application options dialog. The constructor puts four pages
 * (default preferences, save, customize, resources) into the dialog's tab control and fills them
 * from INI-backed configuration and the WindOINV4OptionsCDC singleton. It then blocks in
 * ShowDialog until the user closes the form. Part default settings, default sizes and chart fonts
 * are edited in collections this handler builds from the singleton when its fields are
 * initialized, and only BtnOk_Click assigns them back to the singleton. BtnOk_Click first
 * validates the save paths and the multi-state lamp states and returns early on failure; otherwise
 * it writes INI keys, updates the singleton and the editing ribbon, saves the preference profile
 * and closes. Expanding or collapsing a part group grows or shrinks the colour or mono panel by a
 * fixed height per part type, and FormClosed disposes the form and the per-part preview controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WINDLDR;
using DevComponents.DotNetBar;
using WINDLDR.NV3UserControls.Home;
using Common.Defines;
using TCE;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System.ComponentModel;
using UserControls;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class WinIOOptionDialogHandler
    {
        /// <summary>
        /// The options form this handler drives. It is created in Init, wired in SubscribeEvent,
        /// shown modally at the end of Init and disposed in the FormClosed handler.
        /// </summary>
        public WindOINV3Option WinNV3OptionDialogHandler;

        /// <summary>
        /// Use for general tab in application menu
        /// </summary>
        CommonDefaultPreferencesForApplicationMenu CommonDefaultPreferencesPage;

        /// <summary>
        /// Panel and tab item for the default preferences page. CreatePage assigns both through ref
        /// parameters. Only the tab item is added to tbcMain, because the item carries the panel as
        /// its AttachedControl.
        /// </summary>
        private TabControlPanel DefaultPreferencesTabPanel;

        private TabItem DefaultPreferencesTabItem;

        /// <summary>
        /// Use for Save tab in application menu
        /// </summary>
        CommonSaveForApplicationMenu CommonSavePage;

        /// <summary>
        /// Save page pair, built by CreatePage the same way. Its tab item is the second one Init
        /// adds.
        /// </summary>
        private TabControlPanel SaveTabPanel;

        private TabItem SaveTabItem;

        /// <summary>
        /// Use for customize tab in application menu
        /// </summary>
        CommonCustomizeTabForApplicationMenu CommonCustomizeMenuPage;

        /// <summary>
        /// Customize page pair. SetSelectedTab selects this tab item directly when the dialog is
        /// opened with index 3.
        /// </summary>
        private TabControlPanel CustomizeMenuTabPanel;

        private TabItem CustomizeMenuTabItem;

        /// <summary>
        /// Use for resource tab in application menu
        /// </summary>
        CommonResourceTabForApplicationMenu CommonResourcePage;

        /// <summary>
        /// Resources page pair. Its tab item is the last one Init adds.
        /// </summary>
        private TabControlPanel ResourceTabPanel;

        private TabItem ResourceTabItem;

        /// <summary>
        /// Holds the most recent workspace setup form created by btnWorkSpaceSetup_Click. Each
        /// click replaces it with a new form.
        /// </summary>
        public WindOINV3.DialogManager.WorkspaceSetup WorkspaceSetupDialogHandler;

        /// <summary>
        /// Editing ribbon control taken from the main form in BtnOk_Click. The increment address
        /// and text auto resize settings are pushed to it there.
        /// </summary>
        private NVEditing NVEditing;
        
        /// <summary>
        /// Tab requested by the caller and passed to SetSelectedTab, which acts only on the values
        /// 0 and 3.
        /// </summary>
        private int tabIndex;

        //Original font set in Windows Font.
        WindowsFontCDC originalWindowsFont;

        //Current font selected in Options font change.
        private LOGFONT currentLogFont;

        private string dialogTitleString = string.Empty;

        /// <summary>
        /// Extra pixels added to each part panel height on expand and removed on collapse. The
        /// colour or mono panel therefore changes by GetObjectPanelHeight plus this value in both
        /// directions.
        /// </summary>
        private const int PANEL_SIZE_DIFFERENCE = 5;

        //instance for default preferences can't be changed, set default colorsetting the same as the xml initial setting
        private DefaultPropertiesContainerCDC colorPre_LocalCopy = new DefaultPropertiesContainerCDC(WindOINV4OptionsCDC.Instance.ColorObjectProperties);
        /// <summary>
        /// Mono counterpart of the colour container above. The default setters change both
        /// containers in place, and BtnOk_Click assigns them to the singleton, so edits reach the
        /// global options only on OK.
        /// </summary>
        private DefaultPropertiesContainerCDC monoPre_LocalCopy = new DefaultPropertiesContainerCDC(WindOINV4OptionsCDC.Instance.MonoObjectProperties);
        //hashmap for the control size , the key is object string name,for example:BITBUTTON,the value is the Size
        private Dictionary<string, Size> colorSizeDic_LocalCopy = new Dictionary<string, Size>(WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic);
        /// <summary>
        /// Both size dictionaries start as entry copies of the singleton's dictionaries. Set
        /// Default clears and refills them, and OK hands these exact instances to the singleton.
        /// </summary>
        private Dictionary<string, Size> monoSizeDic_LocalCopy = new Dictionary<string, Size>(WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic);
        /// <summary>
        /// Chart font entries map a key such as BAR_SCALE_FONT to a font name and the index
        /// Helper.GetFontIndexByFontNameForOptions gives for it. The bar and line chart setters
        /// write these keys with the indexer, so a missing key is added rather than rejected.
        /// </summary>
        private Dictionary<string, Tuple<string, int>> chartFontColorDic_LocalCopy = new Dictionary<string, Tuple<string, int>>(WindOINV4OptionsCDC.Instance.ChartFontColorDic);
        private Dictionary<string, Tuple<string, int>> chartFontMonoDic_LocalCopy = new Dictionary<string, Tuple<string, int>>(WindOINV4OptionsCDC.Instance.ChartFontMonoDic);
        /// <summary>
        /// Per-part option handlers keyed by group Name, for example BITBUTTON. RefreshGrp and
        /// BtnOk_Click look handlers up by that name, and FormClosed disposes the preview controls
        /// they hold.
        /// </summary>
        private Dictionary<string, PartObjectDefaultOptionsHandler> objectDefaultPreColorHdlDic = new Dictionary<string, PartObjectDefaultOptionsHandler>();
        /// <summary>
        /// Mono handlers, keyed by the same part-type names as the colour handlers.
        /// </summary>
        private Dictionary<string, PartObjectDefaultOptionsHandler> objectDefaultPreMonoHdlDic = new Dictionary<string, PartObjectDefaultOptionsHandler>();

        /// <summary>
        /// Init ends in ShowDialog, so this constructor returns only after the dialog has closed.
        /// Any exception that escapes Init is logged and swallowed, which can leave the handler
        /// partly built and the dialog never shown.
        /// </summary>
        public WinIOOptionDialogHandler(int index)
        {
            try
            {
                // Stored before Init runs, because Init ends by selecting this tab and then
                // showing the dialog.
                tabIndex = index;

                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The order matters. The default preferences page must exist before InitForPreferencesPage
        /// and SubscribeEvent touch its controls. All tabs must be added before SetSelectedTab.
        /// ShowDialog must come last because it blocks until the user closes the form.
        /// </summary>
        private void Init()
        {
            // Runs before the form exists. An exception inside it is logged there and does not
            // stop the dialog from opening.
            SetDataForDefaultPreferences();
            WinNV3OptionDialogHandler = new WindOINV3Option();

            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_TITLE");

            WinNV3OptionDialogHandler.Text = dialogTitleString;
            // Width is locked to the designed width at both limits, so the user can change only
            // the height, from the designed height up to 19850 pixels.
            WinNV3OptionDialogHandler.MaximumSize = new Size(WinNV3OptionDialogHandler.Width, 19850);
            WinNV3OptionDialogHandler.MinimumSize = new Size(WinNV3OptionDialogHandler.Width, WinNV3OptionDialogHandler.Height);
            CommonDefaultPreferencesPage = new CommonDefaultPreferencesForApplicationMenu();
            InitForPreferencesPage();
            // CreatePage wraps the page in a new panel and tab item and hands them back through
            // the ref fields. A page's index in tbcMain follows the order of these Tabs.Add calls.
            CreatePage(ref DefaultPreferencesTabItem, ref DefaultPreferencesTabPanel, CommonDefaultPreferencesPage);
            WinNV3OptionDialogHandler.tbcMain.Tabs.Add(DefaultPreferencesTabItem);

            CommonSavePage = new CommonSaveForApplicationMenu();
            CreatePage(ref SaveTabItem, ref SaveTabPanel, CommonSavePage);
            WinNV3OptionDialogHandler.tbcMain.Tabs.Add(SaveTabItem);

            CommonCustomizeMenuPage = new CommonCustomizeTabForApplicationMenu();
            CreatePage(ref CustomizeMenuTabItem, ref CustomizeMenuTabPanel, CommonCustomizeMenuPage);
            WinNV3OptionDialogHandler.tbcMain.Tabs.Add(CustomizeMenuTabItem);
            // Use for Resources Tab
            string aboutLabelStr = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ABOUT_50");
            // The version text for the Resources page is built once here. btnAbout_Click builds
            // its own version text, with the trial suffix, each time the About box opens.
            string versionNumber = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
            string versionLabelStr = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_VERSION_50") + " " + versionNumber;
            string updateLabelStr = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NVUPDATE_50");

            // The Resources page gets its three label texts through its constructor, so they stay
            // fixed for this dialog's lifetime.
            CommonResourcePage = new CommonResourceTabForApplicationMenu(aboutLabelStr, versionLabelStr, updateLabelStr);
            
            CreatePage(ref ResourceTabItem, ref ResourceTabPanel, CommonResourcePage);
            WinNV3OptionDialogHandler.tbcMain.Tabs.Add(ResourceTabItem);

            //This function to subscribe to all events
            SubscribeEvent();

            // Pages are filled after events are wired. If loading changes a checkbox's value, its
            // handler runs; for example, setting chkEnableIncrementAddress runs its handler, which
            // sets the same enabled state that PopulateGeneralTab sets.
            SetDialogInformation();

            SetSelectedTab(tabIndex);

            // Save tab values are loaded after the tab is selected, and they come from the
            // singleton rather than from the INI file.
            SetDefaultSaveTabInfo();

            // Modal call. Control returns here only after the form closes through OK, Cancel or
            // the window frame.
            this.WinNV3OptionDialogHandler.ShowDialog();
        }

        /// <summary>
        /// Init for general page, set the images and names of the parts preferences groups.
        /// </summary>

        private void InitForPreferencesPage()
        {
            // Images come from the NVPartObjects resource set, keyed by that control's button
            // resource names. The colour and mono groups for the same part share one image. Video
            // display and QR code display have colour groups only.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NVPartObjects));
            CommonDefaultPreferencesPage.bitbuttonColorGrp.Image = (Image)resources.GetObject("btnWNVBitButton.Image");
            CommonDefaultPreferencesPage.wordbuttonColorGrp.Image = (Image)resources.GetObject("btnWNVWordButton.Image");
            CommonDefaultPreferencesPage.screenbuttonColorGrp.Image = (Image)resources.GetObject("btnWNVGotoScreen.Image");
            CommonDefaultPreferencesPage.printButtonColorGrp.Image = (Image)resources.GetObject("btnWNVPrint.Image");
            CommonDefaultPreferencesPage.keyButtonColorGrp.Image = (Image)resources.GetObject("btnWNVKey.Image");
            CommonDefaultPreferencesPage.multiButtonColorGrp.Image = (Image)resources.GetObject("btnWNVMulti.Image");
            CommonDefaultPreferencesPage.keyPadColorGrp.Image = (Image)resources.GetObject("btnWNVKeyPad.Image");
            CommonDefaultPreferencesPage.selectorSwitchColorGrp.Image = (Image)resources.GetObject("btnWNVSelectorSwitch.Image");
            CommonDefaultPreferencesPage.potentiometerColorGrp.Image = (Image)resources.GetObject("btnWNVPotentiometer.Image");
            CommonDefaultPreferencesPage.pilotLampColorGrp.Image = (Image)resources.GetObject("btnWNVPilotLamp.Image");
            CommonDefaultPreferencesPage.multiStateLampColorGrp.Image = (Image)resources.GetObject("btnWNVMultiStateLamp.Image");
            CommonDefaultPreferencesPage.numericalInputColorGrp.Image = (Image)resources.GetObject("buttonINumericInput.Image");
            CommonDefaultPreferencesPage.characterInputColorGrp.Image = (Image)resources.GetObject("buttonCharacterInput.Image");
            CommonDefaultPreferencesPage.pictureDisplayColorGrp.Image = (Image)resources.GetObject("buttonPictureDisplay.Image");
            CommonDefaultPreferencesPage.videoDisplayColorGrp.Image = (Image)resources.GetObject("buttonVideoDisplay.Image");
            CommonDefaultPreferencesPage.messageDisplayColorGrp.Image = (Image)resources.GetObject("buttonMessageDisplay.Image");
            CommonDefaultPreferencesPage.messageSwitchingDisplayColorGrp.Image = (Image)resources.GetObject("buttonMessageSwitchDisplay.Image");
            CommonDefaultPreferencesPage.alarmListDisplayColorGrp.Image = (Image)resources.GetObject("buttonAlarmListDisplay.Image");
            CommonDefaultPreferencesPage.alarmLogDisplayColorGrp.Image = (Image)resources.GetObject("buttonAlramLogDisplay.Image");
            CommonDefaultPreferencesPage.dataLogDisplayColorGrp.Image = (Image)resources.GetObject("buttonDataLogDisplay.Image");
            CommonDefaultPreferencesPage.numericalDisplayColorGrp.Image = (Image)resources.GetObject("buttonNumericalDisplay.Image");
            CommonDefaultPreferencesPage.calendarColorGrp.Image = (Image)resources.GetObject("buttonCalendar.Image");
            CommonDefaultPreferencesPage.barChartColorGrp.Image = (Image)resources.GetObject("buttonBarChart.Image");
            CommonDefaultPreferencesPage.lineChartColorGrp.Image = (Image)resources.GetObject("buttonLineChart.Image");
            CommonDefaultPreferencesPage.pieChartColorGrp.Image = (Image)resources.GetObject("buttonPieChart.Image");
            CommonDefaultPreferencesPage.meterColorGrp.Image = (Image)resources.GetObject("buttonMeter.Image");
            CommonDefaultPreferencesPage.qrcodeDisplayColorGrp.Image = (Image)resources.GetObject("buttonQRCodeDisplay.Image");
            CommonDefaultPreferencesPage.bitbuttonMonoGrp.Image = (Image)resources.GetObject("btnWNVBitButton.Image");
            CommonDefaultPreferencesPage.wordbuttonMonoGrp.Image = (Image)resources.GetObject("btnWNVWordButton.Image");
            CommonDefaultPreferencesPage.screenbuttonMonoGrp.Image = (Image)resources.GetObject("btnWNVGotoScreen.Image");
            CommonDefaultPreferencesPage.printButtonMonoGrp.Image = (Image)resources.GetObject("btnWNVPrint.Image");
            CommonDefaultPreferencesPage.keyButtonMonoGrp.Image = (Image)resources.GetObject("btnWNVKey.Image");
            CommonDefaultPreferencesPage.multiButtonMonoGrp.Image = (Image)resources.GetObject("btnWNVMulti.Image");
            CommonDefaultPreferencesPage.keyPadMonoGrp.Image = (Image)resources.GetObject("btnWNVKeyPad.Image");
            CommonDefaultPreferencesPage.selectorSwitchMonoGrp.Image = (Image)resources.GetObject("btnWNVSelectorSwitch.Image");
            CommonDefaultPreferencesPage.potentiometerMonoGrp.Image = (Image)resources.GetObject("btnWNVPotentiometer.Image");
            CommonDefaultPreferencesPage.pilotLampMonoGrp.Image = (Image)resources.GetObject("btnWNVPilotLamp.Image");
            CommonDefaultPreferencesPage.multiStateLampMonoGrp.Image = (Image)resources.GetObject("btnWNVMultiStateLamp.Image");
            CommonDefaultPreferencesPage.numericalInputMonoGrp.Image = (Image)resources.GetObject("buttonINumericInput.Image");
            CommonDefaultPreferencesPage.characterInputMonoGrp.Image = (Image)resources.GetObject("buttonCharacterInput.Image");
            CommonDefaultPreferencesPage.pictureDisplayMonoGrp.Image = (Image)resources.GetObject("buttonPictureDisplay.Image");
            CommonDefaultPreferencesPage.messageDisplayMonoGrp.Image = (Image)resources.GetObject("buttonMessageDisplay.Image");
            CommonDefaultPreferencesPage.messageSwitchingDisplayMonoGrp.Image = (Image)resources.GetObject("buttonMessageSwitchDisplay.Image");
            CommonDefaultPreferencesPage.alarmListDisplayMonoGrp.Image = (Image)resources.GetObject("buttonAlarmListDisplay.Image");
            CommonDefaultPreferencesPage.alarmLogDisplayMonoGrp.Image = (Image)resources.GetObject("buttonAlramLogDisplay.Image");
            CommonDefaultPreferencesPage.dataLogDisplayMonoGrp.Image = (Image)resources.GetObject("buttonDataLogDisplay.Image");
            CommonDefaultPreferencesPage.numericalDisplayMonoGrp.Image = (Image)resources.GetObject("buttonNumericalDisplay.Image");
            CommonDefaultPreferencesPage.calendarMonoGrp.Image = (Image)resources.GetObject("buttonCalendar.Image");
            CommonDefaultPreferencesPage.barChartMonoGrp.Image = (Image)resources.GetObject("buttonBarChart.Image");
            CommonDefaultPreferencesPage.lineChartMonoGrp.Image = (Image)resources.GetObject("buttonLineChart.Image");
            CommonDefaultPreferencesPage.pieChartMonoGrp.Image = (Image)resources.GetObject("buttonPieChart.Image");
            CommonDefaultPreferencesPage.meterMonoGrp.Image = (Image)resources.GetObject("buttonMeter.Image");

            // Group names are the part-type keys used by every lookup in this handler.
            // ExpandChangeEvent passes Name to GetObjectPanelHeight, RefreshGrp uses it to find a
            // handler, and the names match the keys of the default size dictionaries. Renaming a
            // group would break all three lookups.
            CommonDefaultPreferencesPage.bitbuttonColorGrp.Name = "BITBUTTON";
            CommonDefaultPreferencesPage.wordbuttonColorGrp.Name = "WORDBUTTON";
            CommonDefaultPreferencesPage.screenbuttonColorGrp.Name = "GOTOSCREENBUTTON";
            CommonDefaultPreferencesPage.printButtonColorGrp.Name = "PRINTBUTTON";
            CommonDefaultPreferencesPage.keyButtonColorGrp.Name = "KEYBUTTON";
            CommonDefaultPreferencesPage.multiButtonColorGrp.Name = "MULTIBUTTON";
            CommonDefaultPreferencesPage.keyPadColorGrp.Name = "KEYPAD";
            CommonDefaultPreferencesPage.selectorSwitchColorGrp.Name = "SELECTORSWITCH";
            CommonDefaultPreferencesPage.potentiometerColorGrp.Name = "POTENTIOMETER";
            CommonDefaultPreferencesPage.pilotLampColorGrp.Name = "PILOTLAMP";
            CommonDefaultPreferencesPage.multiStateLampColorGrp.Name = "MULTISTATELAMP";
            CommonDefaultPreferencesPage.numericalInputColorGrp.Name = "NUMERICALINPUT";
            CommonDefaultPreferencesPage.characterInputColorGrp.Name = "CHARACTERINPUT";
            CommonDefaultPreferencesPage.pictureDisplayColorGrp.Name = "PICTUREDISPLAY";
            CommonDefaultPreferencesPage.videoDisplayColorGrp.Name = "VIDEODISPLAY";
            CommonDefaultPreferencesPage.messageDisplayColorGrp.Name = "MESSAGEDISPLAY";
            CommonDefaultPreferencesPage.messageSwitchingDisplayColorGrp.Name = "MESSAGESWITCHINGDISPLAY";
            CommonDefaultPreferencesPage.alarmListDisplayColorGrp.Name = "ALARMLISTDISPLAY";
            CommonDefaultPreferencesPage.alarmLogDisplayColorGrp.Name = "ALARMLOGDISPLAY";
            CommonDefaultPreferencesPage.dataLogDisplayColorGrp.Name = "DATALOGDISPLAY";
            CommonDefaultPreferencesPage.numericalDisplayColorGrp.Name = "NUMERICALDISPLAY";
            CommonDefaultPreferencesPage.calendarColorGrp.Name = "CALENDAR";
            CommonDefaultPreferencesPage.qrcodeDisplayColorGrp.Name = "QRCODEDISPLAY";
            CommonDefaultPreferencesPage.barChartColorGrp.Name = "BARCHART";
            CommonDefaultPreferencesPage.lineChartColorGrp.Name = "LINECHART";
            CommonDefaultPreferencesPage.pieChartColorGrp.Name = "PIECHART";
            CommonDefaultPreferencesPage.meterColorGrp.Name = "METER";
            CommonDefaultPreferencesPage.bitbuttonMonoGrp.Name = "BITBUTTON";
            CommonDefaultPreferencesPage.wordbuttonMonoGrp.Name = "WORDBUTTON";
            CommonDefaultPreferencesPage.screenbuttonMonoGrp.Name = "GOTOSCREENBUTTON";
            CommonDefaultPreferencesPage.printButtonMonoGrp.Name = "PRINTBUTTON";
            CommonDefaultPreferencesPage.keyButtonMonoGrp.Name = "KEYBUTTON";
            CommonDefaultPreferencesPage.multiButtonMonoGrp.Name = "MULTIBUTTON";
            CommonDefaultPreferencesPage.keyPadMonoGrp.Name = "KEYPAD";
            CommonDefaultPreferencesPage.selectorSwitchMonoGrp.Name = "SELECTORSWITCH";
            CommonDefaultPreferencesPage.potentiometerMonoGrp.Name = "POTENTIOMETER";
            CommonDefaultPreferencesPage.pilotLampMonoGrp.Name = "PILOTLAMP";
            CommonDefaultPreferencesPage.multiStateLampMonoGrp.Name = "MULTISTATELAMP";
            CommonDefaultPreferencesPage.numericalInputMonoGrp.Name = "NUMERICALINPUT";
            CommonDefaultPreferencesPage.characterInputMonoGrp.Name = "CHARACTERINPUT";
            CommonDefaultPreferencesPage.pictureDisplayMonoGrp.Name = "PICTUREDISPLAY";
            CommonDefaultPreferencesPage.messageDisplayMonoGrp.Name = "MESSAGEDISPLAY";
            CommonDefaultPreferencesPage.messageSwitchingDisplayMonoGrp.Name = "MESSAGESWITCHINGDISPLAY";
            CommonDefaultPreferencesPage.alarmListDisplayMonoGrp.Name = "ALARMLISTDISPLAY";
            CommonDefaultPreferencesPage.alarmLogDisplayMonoGrp.Name = "ALARMLOGDISPLAY";
            CommonDefaultPreferencesPage.dataLogDisplayMonoGrp.Name = "DATALOGDISPLAY";
            CommonDefaultPreferencesPage.numericalDisplayMonoGrp.Name = "NUMERICALDISPLAY";
            CommonDefaultPreferencesPage.calendarMonoGrp.Name = "CALENDAR";
            CommonDefaultPreferencesPage.barChartMonoGrp.Name = "BARCHART";
            CommonDefaultPreferencesPage.lineChartMonoGrp.Name = "LINECHART";
            CommonDefaultPreferencesPage.pieChartMonoGrp.Name = "PIECHART";
            CommonDefaultPreferencesPage.meterMonoGrp.Name = "METER";
        }

        private void SetDataForDefaultPreferences()
        {
            try
            {
                // The colour LCD query runs first. If it throws, the mono query is skipped and the
                // exception is logged; neither result is kept here.
                ConfigurationDataBase.Default.OItypeData.GetColor(eModel.COLOR_LCD);
                ConfigurationDataBase.Default.OItypeData.GetColor(eModel.MONO_LCD);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ColorPicker_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only HandledMouseEventArgs carries a Handled flag. Setting it keeps the colour
                // picker from processing the wheel itself. Other argument types pass through
                // untouched.
                HandledMouseEventArgs ms = e as HandledMouseEventArgs;
                if (ms != null)
                {
                    ms.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void SetSelectedTab(int tabIndex)
        {
            // Only indexes 0 and 3 are handled. Any other value leaves tbcMain on its default tab
            // and leaves the navigation buttons as the form set them.
            switch (tabIndex)
            {
                case 0:
                    WinNV3OptionDialogHandler.tbcMain.SelectedTabIndex = tabIndex;
                    break;

                case 3:
                    WinNV3OptionDialogHandler.tbcMain.SelectedTabIndex = tabIndex;
                    // The tab is selected by index and also by item, and the checked state moves
                    // from General to Customize, so the navigation buttons match the page shown.
                    WinNV3OptionDialogHandler.tbcMain.SelectedTab = CustomizeMenuTabItem;
                    WinNV3OptionDialogHandler.btnGeneral.Checked = false;
                    WinNV3OptionDialogHandler.btnCustomize.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// This function is to subscribe to all the events in dialog
        /// </summary>
        private void SubscribeEvent()
        {
            // Each navigation button maps to a fixed tab index through ShowSelectedTabInfo:
            // General 0, Default Preferences 1, Save 2, Customize 3, Resources 4.
            WinNV3OptionDialogHandler.btnGeneral.Click += new EventHandler(btnGeneral_Click);
            WinNV3OptionDialogHandler.btnDefaultPreferences.Click += new EventHandler(btnInitialSetting_Click);
            WinNV3OptionDialogHandler.btnSave.Click += new EventHandler(btnSave_Click);
            WinNV3OptionDialogHandler.btnCustomize.Click += new EventHandler(btnCustomize_Click);
            WinNV3OptionDialogHandler.btnResources.Click += new EventHandler(btnResources_Click);
            WinNV3OptionDialogHandler.btnOk.Click += new EventHandler(BtnOk_Click);
            WinNV3OptionDialogHandler.btnCancel.Click += new EventHandler(btnCancel_Click);
            WinNV3OptionDialogHandler.chkEnableIncrementAddress.CheckedChanged += new EventHandler(chkEnableIncrementAddress_CheckedChanged);
            WinNV3OptionDialogHandler.btnWorkSpaceSetup.Click += new EventHandler(btnWorkSpaceSetup_Click);
            //Use for general tab
            CommonDefaultPreferencesPage.btnWindowsFontChange.Click += new EventHandler(btnWindowsFontChange_Click);
            // All six screen colour pickers share one wheel handler, which swallows the wheel
            // event.
            CommonDefaultPreferencesPage.btnColorsBaseScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            CommonDefaultPreferencesPage.btnColorsPopupScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            CommonDefaultPreferencesPage.btnColorsPasswordScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            CommonDefaultPreferencesPage.btnMonoBaseScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            CommonDefaultPreferencesPage.btnMonoPopupScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            CommonDefaultPreferencesPage.btnMonoPasswordScreen.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            // The Set Default button and every part group's expand event are wired in a separate
            // method.
            SubscribeDefaultPreGroupExpandEvent();

            // FormClosed fires however the form closes (OK, Cancel or the window frame) and
            // releases the form and the per-part preview controls.
            WinNV3OptionDialogHandler.FormClosed += new FormClosedEventHandler(WinNV3OptionDialogHandler_FormClosed);

            // Use for Resources Tab
            CommonResourcePage.btnAbout.Click += new EventHandler(btnAbout_Click);
        }

        /// <summary>
        /// only used for default preferences page,subscribe the parts preferences group expand event
        /// </summary>
        private void SubscribeDefaultPreGroupExpandEvent()
        {
            // Every colour group is wired to ObjectGroup_ExpandChange and every mono group to
            // ObjectGroupMono_ExpandChange. The flag each handler passes decides which panel is
            // resized, so a group wired to the wrong handler would resize the other panel.
            CommonDefaultPreferencesPage.btnSetDefault.Click += new EventHandler(btnSetDefault_Click);
            CommonDefaultPreferencesPage.bitbuttonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.wordbuttonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.screenbuttonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.printButtonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.keyButtonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.multiButtonColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.keyPadColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.selectorSwitchColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.potentiometerColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.pilotLampColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.multiStateLampColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.numericalInputColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.characterInputColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.pictureDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.videoDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.messageDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.messageSwitchingDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.alarmListDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.alarmLogDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.dataLogDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.numericalDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.calendarColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.barChartColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.lineChartColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.pieChartColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.meterColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);
            CommonDefaultPreferencesPage.qrcodeDisplayColorGrp.ExpandChange += new EventHandler(ObjectGroup_ExpandChange);

            // The mono list has no video display or QR code display group, matching the mono
            // images and names set in InitForPreferencesPage.
            CommonDefaultPreferencesPage.bitbuttonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.wordbuttonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.screenbuttonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.printButtonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.keyButtonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.multiButtonMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.keyPadMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.selectorSwitchMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.potentiometerMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.pilotLampMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.multiStateLampMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.numericalInputMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.characterInputMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.pictureDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.messageDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.messageSwitchingDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.alarmListDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.alarmLogDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.dataLogDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.numericalDisplayMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.calendarMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.barChartMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.lineChartMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.pieChartMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
            CommonDefaultPreferencesPage.meterMonoGrp.ExpandChange += new EventHandler(ObjectGroupMono_ExpandChange);
        }

        /// <summary>
        /// Returns the base screen colour as HTML text through ColorTranslator. An unnamed colour
        /// becomes a hex string such as #FF0000, and a named colour becomes its name, such as
        /// Black.
        /// </summary>
        private string GetColorBaseScreenColor()
        {
            return ColorTranslator.ToHtml(CommonDefaultPreferencesPage.btnColorsBaseScreen.SelectedColor);
        }

        private string GetMonoBaseScreenColor()
        {
            return ColorTranslator.ToHtml(CommonDefaultPreferencesPage.btnMonoBaseScreen.SelectedColor);
        }

        /// <summary>
        /// The steps run in this order so the local copies already hold default values when
        /// RefreshAllPartsPanel asks each filled group's handler to redisplay them. Nothing reaches
        /// the singleton or the INI file until OK.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                SetCommonGroupToDefault();
                SetScreenColorToDefault();
                SetAllPartsSettingValueDefault();
                RefreshAllPartsPanel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// set windows font groups to default value
        /// </summary>
        private void SetCommonGroupToDefault()
        {
            // A 16-point font in the system default face and style is written into the existing
            // currentLogFont object. PopulateGeneralTab must therefore have created currentLogFont
            // already. The temporary Font is disposed once its values are copied.
            System.Drawing.Font defaultFont = new Font(SystemFonts.DefaultFont.Name, 16, SystemFonts.DefaultFont.Style);
            defaultFont.ToLogFont(currentLogFont);
            defaultFont.Dispose();
            CommonDefaultPreferencesPage.lblWindowsFontStyleValue.Text = Helper.GetFontStyleName(currentLogFont);
            CommonDefaultPreferencesPage.lblWindowsFontCharacterSetValue.Text = Helper.GetCharactersetString((int)currentLogFont.lfCharSet);
            CommonDefaultPreferencesPage.lblWindowsFontFontValue.Text = currentLogFont.lfFaceName;
            // The size label is computed from the log font height by the helper, the same way
            // PopulateGeneralTab and the font button compute it.
            CommonDefaultPreferencesPage.lblWindowsFontSizeValue.Text = WNVHelperFunction.GetWindowsLogFontSizeByHeight(currentLogFont.lfHeight).ToString();
            // Set Default also switches the property mode to advanced and checks the default
            // device box. Like the rest, these are written only on OK.
            CommonDefaultPreferencesPage.rbAdvance.Checked = true;
            CommonDefaultPreferencesPage.SetDeviceAutoCheckBox.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// set color/mono screen colors to black
        /// </summary>
        private void SetScreenColorToDefault()
        {
            // Set Default uses black for all six screen colours, whatever defaults the singleton
            // held.
            CommonDefaultPreferencesPage.btnMonoBaseScreen.SelectedColor = Color.Black;
            CommonDefaultPreferencesPage.btnMonoPopupScreen.SelectedColor = Color.Black;
            CommonDefaultPreferencesPage.btnMonoPasswordScreen.SelectedColor = Color.Black;
            CommonDefaultPreferencesPage.btnColorsBaseScreen.SelectedColor = Color.Black;
            CommonDefaultPreferencesPage.btnColorsPopupScreen.SelectedColor = Color.Black;
            CommonDefaultPreferencesPage.btnColorsPasswordScreen.SelectedColor = Color.Black;
        }

        private void RefreshAllPartsPanel()
        {
            // Colour groups are refreshed first, then mono groups. Each call does nothing for a
            // group that has no subitems.
            RefreshGrp(CommonDefaultPreferencesPage.bitbuttonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.wordbuttonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.screenbuttonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.printButtonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.keyButtonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.multiButtonColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.keyPadColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.selectorSwitchColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.potentiometerColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.pilotLampColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.multiStateLampColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.numericalInputColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.characterInputColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.pictureDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.videoDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.messageDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.messageSwitchingDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.alarmListDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.alarmLogDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.dataLogDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.numericalDisplayColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.calendarColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.barChartColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.lineChartColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.pieChartColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.meterColorGrp, true);
            RefreshGrp(CommonDefaultPreferencesPage.qrcodeDisplayColorGrp, true);


            RefreshGrp(CommonDefaultPreferencesPage.bitbuttonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.wordbuttonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.screenbuttonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.printButtonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.keyButtonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.multiButtonMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.keyPadMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.selectorSwitchMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.potentiometerMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.pilotLampMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.multiStateLampMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.numericalInputMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.characterInputMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.pictureDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.messageDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.messageSwitchingDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.alarmListDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.alarmLogDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.dataLogDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.numericalDisplayMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.calendarMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.barChartMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.lineChartMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.pieChartMonoGrp, false);
            RefreshGrp(CommonDefaultPreferencesPage.meterMonoGrp, false);
        }

        private void SetAllSizeToDefault()
        {
            // Uses Add rather than indexer assignment, so the dictionary must be empty; otherwise
            // the first duplicate key throws ArgumentException. For that reason
            // SetAllPartsSettingValueDefault clears both dictionaries first. Sizes are width by
            // height, for example KEYPAD 161 by 161 and VIDEODISPLAY 427 by 398.
            colorSizeDic_LocalCopy.Add("BITBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("WORDBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("GOTOSCREENBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("KEYBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("PRINTBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("MULTIBUTTON", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("KEYPAD", new Size(161, 161));
            colorSizeDic_LocalCopy.Add("SELECTORSWITCH", new Size(121, 161));
            colorSizeDic_LocalCopy.Add("POTENTIOMETER", new Size(121, 81));
            colorSizeDic_LocalCopy.Add("PILOTLAMP", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("MULTISTATELAMP", new Size(61, 61));
            colorSizeDic_LocalCopy.Add("NUMERICALINPUT", new Size(161, 41));
            colorSizeDic_LocalCopy.Add("CHARACTERINPUT", new Size(181, 41));
            colorSizeDic_LocalCopy.Add("PICTUREDISPLAY", new Size(144, 61));
            colorSizeDic_LocalCopy.Add("VIDEODISPLAY", new Size(427, 398));
            colorSizeDic_LocalCopy.Add("MESSAGEDISPLAY", new Size(181, 41));
            colorSizeDic_LocalCopy.Add("MESSAGESWITCHINGDISPLAY", new Size(181, 41));
            colorSizeDic_LocalCopy.Add("ALARMLISTDISPLAY", new Size(241, 141));
            colorSizeDic_LocalCopy.Add("ALARMLOGDISPLAY", new Size(301, 141));
            colorSizeDic_LocalCopy.Add("DATALOGDISPLAY", new Size(315, 241));
            colorSizeDic_LocalCopy.Add("NUMERICALDISPLAY", new Size(161, 41));
            colorSizeDic_LocalCopy.Add("CALENDAR", new Size(261, 41));
            colorSizeDic_LocalCopy.Add("BARCHART", new Size(181, 181));
            colorSizeDic_LocalCopy.Add("LINECHART", new Size(321, 241));
            colorSizeDic_LocalCopy.Add("PIECHART", new Size(181, 181));
            colorSizeDic_LocalCopy.Add("METER", new Size(241, 201));
            colorSizeDic_LocalCopy.Add("QRCODEDISPLAY", new Size(59, 59));

            // The mono table matches the colour table except that it has no VIDEODISPLAY or
            // QRCODEDISPLAY entry, giving 25 keys against 27.
            monoSizeDic_LocalCopy.Add("BITBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("WORDBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("GOTOSCREENBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("KEYBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("PRINTBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("MULTIBUTTON", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("KEYPAD", new Size(161, 161));
            monoSizeDic_LocalCopy.Add("SELECTORSWITCH", new Size(121, 161));
            monoSizeDic_LocalCopy.Add("POTENTIOMETER", new Size(121, 81));
            monoSizeDic_LocalCopy.Add("PILOTLAMP", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("MULTISTATELAMP", new Size(61, 61));
            monoSizeDic_LocalCopy.Add("NUMERICALINPUT", new Size(161, 41));
            monoSizeDic_LocalCopy.Add("CHARACTERINPUT", new Size(181, 41));
            monoSizeDic_LocalCopy.Add("PICTUREDISPLAY", new Size(144, 61));
            monoSizeDic_LocalCopy.Add("MESSAGEDISPLAY", new Size(181, 41));
            monoSizeDic_LocalCopy.Add("MESSAGESWITCHINGDISPLAY", new Size(181, 41));
            monoSizeDic_LocalCopy.Add("ALARMLISTDISPLAY", new Size(241, 141));
            monoSizeDic_LocalCopy.Add("ALARMLOGDISPLAY", new Size(301, 141));
            monoSizeDic_LocalCopy.Add("DATALOGDISPLAY", new Size(315, 241));
            monoSizeDic_LocalCopy.Add("NUMERICALDISPLAY", new Size(161, 41));
            monoSizeDic_LocalCopy.Add("CALENDAR", new Size(261, 41));
            monoSizeDic_LocalCopy.Add("BARCHART", new Size(181, 181));
            monoSizeDic_LocalCopy.Add("LINECHART", new Size(321, 241));
            monoSizeDic_LocalCopy.Add("PIECHART", new Size(181, 181));
            monoSizeDic_LocalCopy.Add("METER", new Size(241, 201));
        }

        /// <summary>
        /// set all button tool to default
        /// </summary>
        /// <param name="buttonCDC"></param>
        private void SetButtonsToDefault(PartLabelCDC buttonCDC)
        {
            // Used for all six button kinds in both the colour and mono containers, so buttons get
            // the same default on either LCD type. Chained assignment gives both image IDs the
            // value 155.
            buttonCDC.OFFImageID = buttonCDC.ONImageID = (ushort)155;
            buttonCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            buttonCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#FFFFFF");
            buttonCDC.OffOrFlangePattern = ePattern.BD_MODEL4;
            buttonCDC.OnOrSwitchForeColor = ColorTranslator.FromHtml("#666666");
            buttonCDC.OnOrSwitchBackColor = ColorTranslator.FromHtml("#CCCCCC");
            buttonCDC.OnOrSwitchPattern = ePattern.BD_MODEL4;
            buttonCDC.IsBlink = eCheckState.E_UNCHECKED;
            // The font index is looked up for the part's own entity type, so the same font name
            // can give different indexes on different parts.
            buttonCDC.FontName = "Windows";
            buttonCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(buttonCDC.EntityType, buttonCDC.FontName);
        }

        /// <summary>
        /// set pilot lamp to default
        /// </summary>
        /// <param name="pilotLampCDC"></param>
        private void SetPilotLampToDefault(PartLabelCDC pilotLampCDC,bool iscolor)
        {
            // Only the four colour strings differ between colour and mono. The image ID 860, the
            // BD_MODEL5 patterns, the Windows font and the NotDisplayImage setting are shared.
            string flangebackcolor;
            string flangeforecolor;
            string switchbackcolor;
            string switchforecolor;
            if (iscolor)
            {
              flangebackcolor = "#66CC00";
              flangeforecolor = "#003300";
              switchbackcolor = "#CCFF99";
              switchforecolor = "#00FF00";
            }
            else
            {
                flangebackcolor = "#CCCCCC";
                flangeforecolor = "#666666";
                switchbackcolor = "#FFFFFF";
                switchforecolor = "#EEEEEE";
            }
            pilotLampCDC.OFFImageID = pilotLampCDC.ONImageID = (ushort)860;
            pilotLampCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml(flangebackcolor);
            pilotLampCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml(flangeforecolor);
            pilotLampCDC.OffOrFlangePattern = ePattern.BD_MODEL5;
            pilotLampCDC.OnOrSwitchForeColor = ColorTranslator.FromHtml(switchbackcolor);
            pilotLampCDC.OnOrSwitchBackColor = ColorTranslator.FromHtml(switchforecolor);
            pilotLampCDC.OnOrSwitchPattern = ePattern.BD_MODEL5;
            pilotLampCDC.NotDisplayImage = eCheckState.E_UNCHECKED;
            pilotLampCDC.FontName = "Windows";
            pilotLampCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(pilotLampCDC.EntityType, pilotLampCDC.FontName);
        }

        /// <summary>
        /// set keypad to default
        /// </summary>
        /// <param name="keypadCDC"></param>
        private void SetKeyPadToDefault(PartLabelCDC keypadCDC)
        {
            // Keypad defaults set only the off/flange side. The font is the language-dependent
            // default font rather than Windows.
            keypadCDC.OFFImageID = keypadCDC.ONImageID = (ushort)6001;
            keypadCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            keypadCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#FFFFFF");
            keypadCDC.OffOrFlangePattern = ePattern.BD_MODEL4;
            keypadCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            keypadCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(keypadCDC.EntityType, keypadCDC.FontName);
        }

        /// <summary>
        /// set selectswitch to default
        /// </summary>
        /// <param name="selectswitchCDCList"></param>
        private void SetSelectSwitchToDefault(List<PartLabelCDC> selectswitchCDCList,bool iscolor)
        {
            // Only the first list entry is changed, so the list must hold at least one element.
            // The knob is red for colour and white for mono; all other values are shared.
            string knobcolor;
            if (iscolor)
            {
                knobcolor = "#FF0000";
            }
            else
            {
                knobcolor = "#FFFFFF";
            }
            PartLabelCDC buttonCDC = selectswitchCDCList[0];
            buttonCDC.OFFImageID = buttonCDC.ONImageID = (ushort)5001;
            buttonCDC.KnobColor = ColorTranslator.FromHtml(knobcolor);
            buttonCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            buttonCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#000000");
            buttonCDC.OffOrFlangePattern = ePattern.BD_MODEL2;
            buttonCDC.OnOrSwitchForeColor = ColorTranslator.FromHtml("#CCCCCC");
            buttonCDC.OnOrSwitchBackColor = ColorTranslator.FromHtml("#000000");
            buttonCDC.OnOrSwitchPattern = ePattern.BD_MODEL2;
            buttonCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            buttonCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(buttonCDC.EntityType, buttonCDC.FontName);
        }

        /// <summary>
        /// set potentiometer to default
        /// </summary>
        /// <param name="potentiometerCDCList"></param>
        private void SetPotentiometerToDefault(List<PartLabelCDC> potentiometerCDCList,bool iscolor)
        {
            // The chosen colour goes to SliderColor: red for colour, black for mono. Only the
            // first list entry is changed, and unlike most setters this one assigns no font.
            string knobcolor;
            if (iscolor)
            {
                knobcolor = "#FF0000";
            }
            else
            {
                knobcolor = "#000000";
            }
            PartLabelCDC barCDC = potentiometerCDCList[0];
            barCDC.OFFImageID = barCDC.ONImageID = (ushort)5205;
            barCDC.SliderColor = ColorTranslator.FromHtml(knobcolor);
            barCDC.PlateColor = ColorTranslator.FromHtml("#FFFFFF");
            barCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            barCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#FFFFFF");
            barCDC.OffOrFlangePattern = ePattern.BD_MODEL4;
            barCDC.OnOrSwitchForeColor = ColorTranslator.FromHtml("#CCCCCC");
            barCDC.OnOrSwitchBackColor = ColorTranslator.FromHtml("#FFFFFF");
            barCDC.OnOrSwitchPattern = ePattern.BD_MODEL4;
        }

        /// <summary>
        /// set multistate lamp to default
        /// </summary>
        /// <param name="multiStateLampCDC"></param>
        private void SetMultiStateLampToDefault(MultiStateLampCDC multiStateLampCDC, bool iscolor)
        {
            // The states are rebuilt from scratch. The array is cleared, and then one entry is
            // appended for each index from 0 to 4, with fixed colours for the LCD type.
            multiStateLampCDC.NoofStates = 4;
            string flangecolor;
            string switchcolor;
            // One working stateData value is reused across passes. Each append passes it to the
            // STATEDATA_STRUCT constructor that takes an existing entry.
            MultiStateLampCDC.STATEDATA_STRUCT stateData = new MultiStateLampCDC.STATEDATA_STRUCT("");
            multiStateLampCDC.StateDataArray.Clear();
            for (int stateIndex = 0; stateIndex < 5; stateIndex++)
            {
                switch (stateIndex)
                {
                    case 0:
                        if (iscolor)
                        {
                            flangecolor = "#CCCCCC";
                            switchcolor = "#666666";
                        }
                        else
                        {
                            flangecolor = "#CCCCCC";
                            switchcolor = "#666666";
                        }
                        break;
                    case 1:
                        if (iscolor)
                        {
                            flangecolor = "#CCFF99";
                            switchcolor = "#00FF00";
                        }
                        else
                        {
                            flangecolor = "#FFFFFF";
                            switchcolor = "#CCCCCC";
                        }
                        break;
                    case 2:
                        if (iscolor)
                        {
                            flangecolor = "#FFFF99";
                            switchcolor = "#FFFF00";
                        }
                        else
                        {
                            flangecolor = "#EEEEEE";
                            switchcolor = "#888888";
                        }
                        break;
                    case 3:
                        if (iscolor)
                        {
                            flangecolor = "#FFCC99";
                            switchcolor = "#FF0000";
                        }
                        else
                        {
                            flangecolor = "#AAAAAA";
                            switchcolor = "#444444";
                        }
                        break;
                    case 4:
                        if (iscolor)
                        {
                            flangecolor = "#CCFFFF";
                            switchcolor = "#00FFFF";
                        }
                        else
                        {
                            flangecolor = "#888888";
                            switchcolor = "#222222";
                        }
                        break;
                    default:
                        if (iscolor)
                        {
                            flangecolor = "#CCCCCC";
                            switchcolor = "#666666";
                        }
                        else
                        {
                            flangecolor = "#CCCCCC";
                            switchcolor = "#FFFFFF";
                        }
                        break;
                }
                if (stateIndex == 0)
                {
                    stateData.ImageID = (ushort)1860;
                    stateData.FgColor = ColorTranslator.FromHtml(flangecolor);
                    stateData.BgColor = ColorTranslator.FromHtml(switchcolor);
                    stateData.Pattern = ePattern.BD_MODEL5;
                }
                else
                {
                    stateData.ImageID = (ushort)1860;
                    stateData.FgColor = ColorTranslator.FromHtml(flangecolor);
                    stateData.BgColor = ColorTranslator.FromHtml(switchcolor);
                    stateData.Pattern = ePattern.BD_MODEL5;
                    stateData.IsBlink = false;
                }
                // After the Clear above, the count on pass i is i, so every pass takes the Add
                // branch. The replace branch would matter only if entries already existed.
                if (multiStateLampCDC.StateDataArray.Count > stateIndex)
                {
                    multiStateLampCDC.StateDataArray[stateIndex] = stateData;
                }
                else
                {
                    multiStateLampCDC.StateDataArray.Add(new MultiStateLampCDC.STATEDATA_STRUCT(stateData));
                }
            }
            // The lamp's own image and off/flange colours are taken from state 1. For colour that
            // gives a fore colour of #CCFF99 and a back colour of #00FF00.
            multiStateLampCDC.ONImageID = multiStateLampCDC.OFFImageID = multiStateLampCDC.StateDataArray[1].ImageID;
            multiStateLampCDC.OffOrFlangeBackColor = multiStateLampCDC.StateDataArray[1].BgColor;
            multiStateLampCDC.OffOrFlangeForeColor = multiStateLampCDC.StateDataArray[1].FgColor;
            multiStateLampCDC.OffOrFlangePattern = multiStateLampCDC.StateDataArray[1].Pattern;
            multiStateLampCDC.FontName = "Windows";
            multiStateLampCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(multiStateLampCDC.EntityType, multiStateLampCDC.FontName);
            // Called last, after the states, image IDs and font have been set.
            RepManager.RepresentationManager.Default.SetMultiStateLampImageNameForDefaultPreCDC(multiStateLampCDC);
        }

        /// <summary>
        /// set numericalinput to default
        /// </summary>
        /// <param name="numericalInputCDC"></param>
        private void SetNumInputToDefault(PartLabelCDC numericalInputCDC)
        {
            // Numeric input, numeric display and calendar share image ID 1105 and a black flange
            // back colour. SetDisplayFlangeToDefault copies OFFImageID into ONImageID, so
            // OFFImageID must be set before the call.
            numericalInputCDC.OFFImageID = (ushort)1105;
            SetDisplayFlangeToDefault(numericalInputCDC, "#000000");
            numericalInputCDC.FontName = "Windows";
            numericalInputCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(numericalInputCDC.EntityType,numericalInputCDC.FontName);
        }

        /// <summary>
        /// set characterinput to default
        /// </summary>
        /// <param name="characterInputCDC"></param>
        private void SetChrInputToDefault(PartLabelCDC characterInputCDC)
        {
            characterInputCDC.OFFImageID = (ushort)906;
            SetDisplayFlangeToDefault(characterInputCDC, "#000000");
            var currentFont = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            // When the default language font is Simplified Chinese, character input uses Central
            // European instead. Every other language font is used as is.
            if (WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont == "Simplified Chinese")
                currentFont = "Central European";
            characterInputCDC.FontName = currentFont;
            characterInputCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(characterInputCDC.EntityType, characterInputCDC.FontName);
        }

        /// <summary>
        /// set videodisplay to default
        /// </summary>
        /// <param name="videoDisplayCDC"></param>
        private void SetVideoDisplayToDefault(PartLabelCDC videoDisplayCDC)
        {
            // Video display sets both the flange and the switch style, with a white flange back
            // colour and no font.
            videoDisplayCDC.OFFImageID = (ushort)6505;
            SetDisplayFlangeToDefault(videoDisplayCDC, "#FFFFFF");
            SetDisplayButtonToDefault(videoDisplayCDC);
        }

        /// <summary>
        /// set MESSAGEdisplay to default
        /// </summary>
        /// <param name="messageDisplayCDC"></param>
        private void SetMessageDisplayToDefault(PartLabelCDC messageDisplayCDC)
        {
            // Used for both message display and message switching display, in both containers.
            messageDisplayCDC.OFFImageID = (ushort)908;
            SetDisplayFlangeToDefault(messageDisplayCDC, "#000000");
            messageDisplayCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            messageDisplayCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(messageDisplayCDC.EntityType, messageDisplayCDC.FontName);
        }

        /// <summary>
        /// set alarmlistdisplay to default
        /// </summary>
        /// <param name="alarmListDisplayCDC"></param>
        private void SetAlarmListDisplayToDefault(AlarmListDisplayCDC alarmListDisplayCDC)
        {
            // Line colour is turned off for the alarm list display, but its colour is still preset
            // to black.
            alarmListDisplayCDC.OFFImageID = (ushort)6103;
            SetDisplayFlangeToDefault(alarmListDisplayCDC, "#FFFFFF");
            SetDisplayButtonToDefault(alarmListDisplayCDC);
            alarmListDisplayCDC.LineColor = eCheckState.E_UNCHECKED;
            alarmListDisplayCDC.ClrlineColor = ColorTranslator.FromHtml("#000000");
            alarmListDisplayCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            alarmListDisplayCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(alarmListDisplayCDC.EntityType, alarmListDisplayCDC.FontName);
        }

        /// <summary>
        /// set alarmlogdisplay to default
        /// </summary>
        /// <param name="alarmLogDisplayCDC"></param>
        private void SetAlarmLogDisplayToDefault(AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            alarmLogDisplayCDC.OFFImageID = (ushort)6203;
            SetDisplayFlangeToDefault(alarmLogDisplayCDC, "#FFFFFF");
            SetDisplayButtonToDefault(alarmLogDisplayCDC);
            alarmLogDisplayCDC.ChkLineColor = eCheckState.E_UNCHECKED;
            alarmLogDisplayCDC.LineColor = ColorTranslator.FromHtml("#000000");
            alarmLogDisplayCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            alarmLogDisplayCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(alarmLogDisplayCDC.EntityType, alarmLogDisplayCDC.FontName);
        }

        /// <summary>
        /// set datalogdisplay to default
        /// </summary>
        /// <param name="dataLogDisplayCDC"></param>
        private void SetDataLogDisplayToDefault(DataLogDisplayCDC dataLogDisplayCDC)
        {
            dataLogDisplayCDC.OFFImageID = (ushort)6301;
            SetDisplayFlangeToDefault(dataLogDisplayCDC, "#FFFFFF");
            SetDisplayButtonToDefault(dataLogDisplayCDC);
            // Unlike the two alarm displays, the data log display starts with line colour enabled,
            // in grey #666666.
            dataLogDisplayCDC.UseLineColor = eCheckState.E_CHECKED;
            dataLogDisplayCDC.LineColor = ColorTranslator.FromHtml("#666666");
            dataLogDisplayCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            dataLogDisplayCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(dataLogDisplayCDC.EntityType, dataLogDisplayCDC.FontName);
        }

        /// <summary>
        /// set numericdisplay to default
        /// </summary>
        /// <param name="numericDisplayCDC"></param>
        private void SetNumDisplayToDefault(PartLabelCDC numericDisplayCDC)
        {
            numericDisplayCDC.OFFImageID = (ushort)1105;
            SetDisplayFlangeToDefault(numericDisplayCDC, "#000000");
            numericDisplayCDC.FontName = "Windows";
            numericDisplayCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(numericDisplayCDC.EntityType, numericDisplayCDC.FontName);
        }

        /// <summary>
        /// set calendar to default
        /// </summary>
        /// <param name="calendarCDC"></param>
        private void SetCalendarToDefault(PartLabelCDC calendarCDC)
        {
            calendarCDC.OFFImageID = (ushort)1105;
            SetDisplayFlangeToDefault(calendarCDC, "#000000");
            calendarCDC.FontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            calendarCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(calendarCDC.EntityType, calendarCDC.FontName);
        }

        /// <summary>
        /// set barchart to default
        /// </summary>
        /// <param name="barChartCDC"></param>
        private void SetBarChartToDefault(BarChartCDC barChartCDC,bool iscolor)
        {
            // Besides the part itself, this writes two entries of the colour or mono chart font
            // dictionary. The scale font is always Western, and the label font follows the default
            // language font. Bar spacing is reset to 0.
            barChartCDC.OFFImageID = (ushort)1205;
            SetDisplayFlangeToDefault(barChartCDC, "#000000");
            barChartCDC.SpaceBetweenBars = 0;
            string fontName;
            int fontIndex;
            if (iscolor)
            {
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_BARCHART, fontName);
                chartFontColorDic_LocalCopy["BAR_SCALE_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_BARCHART, fontName);
                chartFontColorDic_LocalCopy["BAR_LABEL_FONT"] = Tuple.Create(fontName, fontIndex);
            }
            else
            {
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_BARCHART, fontName);
                chartFontMonoDic_LocalCopy["BAR_SCALE_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_BARCHART, fontName);
                chartFontMonoDic_LocalCopy["BAR_LABEL_FONT"] = Tuple.Create(fontName, fontIndex);
            }
        }

        /// <summary>
        /// set linechart to default
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void SetLineChartToDefault(PartLabelCDC lineChartCDC, bool iscolor)
        {
            // Line chart uses its own flange setter, which gives a black plate and a white flange
            // back colour, then the shared switch style. It writes four font keys: the scale,
            // scale stamp and date-time cursor fonts use Western, and the label font uses the
            // language default.
            lineChartCDC.OFFImageID = (ushort)6604;
            SetDisplayFlangeToDefaultForLineChart(lineChartCDC);
            SetDisplayButtonToDefault(lineChartCDC);
            string fontName;
            int fontIndex;
            if (iscolor)
            {
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontColorDic_LocalCopy["LINE_SCALE_FONT"] = Tuple.Create(fontName, fontIndex);
                chartFontColorDic_LocalCopy["LINE_SCALE_STAMP_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontColorDic_LocalCopy["LINE_LABEL_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontColorDic_LocalCopy["LINE_DATE_TIME_CURSOR_FONT"] = Tuple.Create(fontName, fontIndex);
            }
            else
            {
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontMonoDic_LocalCopy["LINE_SCALE_FONT"] = Tuple.Create(fontName, fontIndex);
                chartFontMonoDic_LocalCopy["LINE_SCALE_STAMP_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontMonoDic_LocalCopy["LINE_LABEL_FONT"] = Tuple.Create(fontName, fontIndex);
                fontName = "Western";
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.E_LINECHART, fontName);
                chartFontMonoDic_LocalCopy["LINE_DATE_TIME_CURSOR_FONT"] = Tuple.Create(fontName, fontIndex);
            }       
        }

        /// <summary>
        /// set piechart to default
        /// </summary>
        /// <param name="pieChartCDC"></param>
        private void SetPieChartToDefault(PartLabelCDC pieChartCDC)
        {
            // Pie chart sets only its image IDs and its off/flange colours and pattern. Its plate,
            // switch style and font are left as they were.
            pieChartCDC.OFFImageID = pieChartCDC.ONImageID = (ushort)1440;
            pieChartCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            pieChartCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#000000");
            pieChartCDC.OffOrFlangePattern = ePattern.BD_MODEL2;
        }

        /// <summary>
        /// set meter to default
        /// </summary>
        /// <param name="meterCDC"></param>
        private void SetMeterToDefault(PartLabelCDC meterCDC, bool iscolor)
        {
            // The knob is #CC0000 for colour and #EEEEEE for mono. The flange uses the shared
            // display default with a black back colour.
            string knobcolor;
            if (iscolor)
            {
                knobcolor = "#CC0000";
            }
            else
            {
                knobcolor = "#EEEEEE";
            }
            meterCDC.OFFImageID = (ushort)1544;
            SetDisplayFlangeToDefault(meterCDC, "#000000");
            meterCDC.KnobColor = ColorTranslator.FromHtml(knobcolor);
        }

        /// <summary>
        /// The display CDC style FLANGE set to default
        /// </summary>
        /// <param name="displayCDC"></param>
        private void SetDisplayFlangeToDefault(PartLabelCDC displayCDC, string flangebackcolor)
        {
            // Copies the off image ID into the on image ID, so callers set OFFImageID first. The
            // plate is white, the flange fore colour #CCCCCC and the pattern BD_MODEL2; only the
            // flange back colour varies by caller.
            displayCDC.ONImageID = displayCDC.OFFImageID;
            displayCDC.PlateColor = ColorTranslator.FromHtml("#FFFFFF");
            displayCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            displayCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml(flangebackcolor);
            displayCDC.OffOrFlangePattern = ePattern.BD_MODEL2;
        }

        private void SetDisplayFlangeToDefaultForLineChart(PartLabelCDC displayCDC)
        {
            // Same as SetDisplayFlangeToDefault, except for a black plate and a fixed white flange
            // back colour.
            displayCDC.ONImageID = displayCDC.OFFImageID;
            displayCDC.PlateColor = ColorTranslator.FromHtml("#000000");
            displayCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#CCCCCC");
            displayCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#FFFFFF");
            displayCDC.OffOrFlangePattern = ePattern.BD_MODEL2;
        }


        /// <summary>
        /// The display CDC style SWITCH set to default
        /// </summary>
        /// <param name="displayCDC"></param>
        private void SetDisplayButtonToDefault(PartLabelCDC displayCDC)
        {
            // Switch side of the display parts: #CCCCCC over white with pattern BD_MODEL4, the
            // same pattern the button defaults use.
            displayCDC.OnOrSwitchForeColor = ColorTranslator.FromHtml("#CCCCCC");
            displayCDC.OnOrSwitchBackColor = ColorTranslator.FromHtml("#FFFFFF");
            displayCDC.OnOrSwitchPattern = ePattern.BD_MODEL4;
        }

        private void SetQRCodeDisplay(PartLabelCDC displayCDC)
        {
            // The casts require a QRCodeDisplayCDC instance; only the colour container's QR code
            // part is passed here. Margin use is turned on with a margin of 8.
            displayCDC.OffOrFlangeForeColor = ColorTranslator.FromHtml("#000000");
            displayCDC.OffOrFlangeBackColor = ColorTranslator.FromHtml("#FFFFFF");
            ((WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)displayCDC).IfUseMargin = true;
            ((WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)displayCDC).Margin = 8;
        }

        /// <summary>
        /// set all parts to default ,contained color/mono;
        /// </summary>

        private void SetAllPartsSettingValueDefault()
        {
            //set color part settings to default
            SetButtonsToDefault(colorPre_LocalCopy.BitButtonObjectCDC);
            // Setters that distinguish colour from mono get true here. The others apply one
            // default to both containers.
            SetButtonsToDefault(colorPre_LocalCopy.WordButtonObjectCDC);
            SetButtonsToDefault(colorPre_LocalCopy.GotoButtonObjectCDC);
            SetButtonsToDefault(colorPre_LocalCopy.PrintButtonObjectCDC);
            SetButtonsToDefault(colorPre_LocalCopy.KeyButtonObjectCDC);
            SetButtonsToDefault(colorPre_LocalCopy.MultiButtonObjectCDC);
            SetKeyPadToDefault(colorPre_LocalCopy.KeypadCDC);
            SetSelectSwitchToDefault(colorPre_LocalCopy.SelectorSwitchCDCList,true);
            SetPotentiometerToDefault(colorPre_LocalCopy.PotentiometerCDCList,true);
            SetPilotLampToDefault(colorPre_LocalCopy.PilotLampCDC,true);
            SetMultiStateLampToDefault(colorPre_LocalCopy.MultiStateLampCDC,true);
            SetNumInputToDefault(colorPre_LocalCopy.NumericalInputCDC);
            SetChrInputToDefault(colorPre_LocalCopy.CharacterInputCDC);
            SetVideoDisplayToDefault(colorPre_LocalCopy.VideoDisplayCDC);
            SetMessageDisplayToDefault(colorPre_LocalCopy.MessageDisplayCDC);
            SetMessageDisplayToDefault(colorPre_LocalCopy.MessageSwitchingDisplayCDC);
            SetAlarmListDisplayToDefault(colorPre_LocalCopy.AlarmListDisplayCDC);
            SetAlarmLogDisplayToDefault(colorPre_LocalCopy.AlarmLogDisplayCDC);
            SetDataLogDisplayToDefault(colorPre_LocalCopy.DataLogDisplayCDC);
            SetNumDisplayToDefault(colorPre_LocalCopy.NumericalDisplayCDC);
            SetCalendarToDefault(colorPre_LocalCopy.CalendarCDC);
            SetBarChartToDefault(colorPre_LocalCopy.BarChartCDC,true);
            SetLineChartToDefault(colorPre_LocalCopy.LineChartCDC, true);
            SetPieChartToDefault(colorPre_LocalCopy.PieChartCDC);
            SetMeterToDefault(colorPre_LocalCopy.MeterCDC, true);
            SetQRCodeDisplay(colorPre_LocalCopy.QRCodeDisplayCDC);


            //set mono part setting to default
            SetButtonsToDefault(monoPre_LocalCopy.BitButtonObjectCDC);
            // The mono container follows the colour sequence but skips video display and QR code
            // display, matching the mono size table.
            SetButtonsToDefault(monoPre_LocalCopy.WordButtonObjectCDC);
            SetButtonsToDefault(monoPre_LocalCopy.GotoButtonObjectCDC);
            SetButtonsToDefault(monoPre_LocalCopy.PrintButtonObjectCDC);
            SetButtonsToDefault(monoPre_LocalCopy.KeyButtonObjectCDC);
            SetButtonsToDefault(monoPre_LocalCopy.MultiButtonObjectCDC);
            SetKeyPadToDefault(monoPre_LocalCopy.KeypadCDC);
            SetSelectSwitchToDefault(monoPre_LocalCopy.SelectorSwitchCDCList,false);
            SetPotentiometerToDefault(monoPre_LocalCopy.PotentiometerCDCList,false);
            SetPilotLampToDefault(monoPre_LocalCopy.PilotLampCDC,false);
            SetMultiStateLampToDefault(monoPre_LocalCopy.MultiStateLampCDC,false);
            SetNumInputToDefault(monoPre_LocalCopy.NumericalInputCDC);
            SetChrInputToDefault(monoPre_LocalCopy.CharacterInputCDC);
            SetMessageDisplayToDefault(monoPre_LocalCopy.MessageDisplayCDC);
            SetMessageDisplayToDefault(monoPre_LocalCopy.MessageSwitchingDisplayCDC);
            SetAlarmListDisplayToDefault(monoPre_LocalCopy.AlarmListDisplayCDC);
            SetAlarmLogDisplayToDefault(monoPre_LocalCopy.AlarmLogDisplayCDC);
            SetDataLogDisplayToDefault(monoPre_LocalCopy.DataLogDisplayCDC);
            SetNumDisplayToDefault(monoPre_LocalCopy.NumericalDisplayCDC);
            SetCalendarToDefault(monoPre_LocalCopy.CalendarCDC);
            SetBarChartToDefault(monoPre_LocalCopy.BarChartCDC, false);
            SetLineChartToDefault(monoPre_LocalCopy.LineChartCDC, false);
            SetPieChartToDefault(monoPre_LocalCopy.PieChartCDC);
            SetMeterToDefault(monoPre_LocalCopy.MeterCDC,false);

            // Sizes are reset by clearing and then re-adding, because SetAllSizeToDefault uses Add
            // and would throw on an existing key.
            colorSizeDic_LocalCopy.Clear();
            monoSizeDic_LocalCopy.Clear();
            SetAllSizeToDefault();

        }

        /// <summary>
        /// Refresh the group panel which controls the expanded or collapsed
        /// </summary>
        /// <param name="Grp">The parts preferences group</param>
        /// <param name="iscolor">it is a color group or mono group</param>
        private void RefreshGrp(ExplorerBarGroupItem Grp, bool iscolor)
        {
            // A group with no subitems is skipped. For a group with subitems, the handler
            // dictionary must contain its Name; otherwise the indexer throws KeyNotFoundException
            // and btnSetDefault_Click logs it, so later groups are not refreshed.
            if(Grp.SubItems.Count!=0)
            {
                if (iscolor)
                {
                    objectDefaultPreColorHdlDic[Grp.Name].RefreshAllSettingsForSetDefault();
                }
                else
                {
                    objectDefaultPreMonoHdlDic[Grp.Name].RefreshAllSettingsForSetDefault();
                }
            }
        }

        private void ObjectGroup_ExpandChange(object sender, EventArgs e)
        {
            try
            {
                // Colour groups pass true so that only the colour panel is resized. Any exception
                // is logged instead of escaping the event.
                ExpandChangeEvent(sender, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ObjectGroupMono_ExpandChange(object sender, EventArgs e)
        {
            try
            {
                ExpandChangeEvent(sender, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The group that was expanded or collapsed is named by its part type, so its panel height
        /// is found by that name.
        /// </summary>
        private void ExpandChangeEvent(object sender, bool iscolor)
        {
            // The sender must be an ExplorerBarGroupItem. Its Expanded value is taken as the state
            // after the change, so true means the group has just opened and the panel must grow.
            ExplorerBarGroupItem group = (ExplorerBarGroupItem)sender;
            ExpandSizeChange(group.Name, group.Expanded, iscolor);
        }

        private void ExpandSizeChange(string comtype, bool isExpanded, bool iscolor)
        {
            // The same amount is added on expand and removed on collapse, so expanding and then
            // collapsing a group returns the panel to its starting height. For LINECHART the
            // change is 601 + 5 = 606 pixels; for BITBUTTON, which falls to the default, it is 329
            // + 5 = 334.
            int panelHeight = GetObjectPanelHeight(comtype) + PANEL_SIZE_DIFFERENCE;
            if (iscolor)
            {
                int height = CommonDefaultPreferencesPage.colorPanel.Size.Height;
                int width = CommonDefaultPreferencesPage.colorPanel.Size.Width;

                if (isExpanded) // Expand
                {
                    height += panelHeight;
                    CommonDefaultPreferencesPage.colorPanel.Size = new Size(width, height);
                }
                else // Collapse
                {
                    height -= panelHeight;
                    CommonDefaultPreferencesPage.colorPanel.Size = new Size(width, height);
                }
            }
            else
            {
                int height = CommonDefaultPreferencesPage.monoPanel.Size.Height;
                int width = CommonDefaultPreferencesPage.monoPanel.Size.Width;
                if (isExpanded) // Expand
                {
                    height += panelHeight;
                    CommonDefaultPreferencesPage.monoPanel.Size = new Size(width, height);
                }
                else // Collapse
                {
                    height -= panelHeight;
                    CommonDefaultPreferencesPage.monoPanel.Size = new Size(width, height);
                }
            }
            // Redraws the explorer bar so the new panel height shows immediately.
            CommonDefaultPreferencesPage.explorerBarDefault.Refresh();
        }

        private int GetObjectPanelHeight(string comtype)
        {
            int height;
            switch (comtype)
            {
                // Heights per part type, in pixels. Any name not listed, such as the six button
                // kinds and PILOTLAMP, uses 329.
                case "KEYPAD":
                    height = 507;
                    break;
                case "MULTISTATELAMP":
                    height = 361;
                    break;
                case "SELECTORSWITCH":
                    height = 507;
                    break;
                case "POTENTIOMETER":
                    height = 437;
                    break;
                case "PICTUREDISPLAY":
                    height = 70;
                    break;
                case "METER":
                    height = 240;
                    break;
                case "PIECHART":
                    height = 240;
                    break;
                case "BARCHART":
                    height = 410;
                    break;
                case "LINECHART":
                    height = 601;
                    break;
                case "DATALOGDISPLAY":
                case "ALARMLOGDISPLAY":
                    height = 487;
                    break;
                case "ALARMLISTDISPLAY":
                    height = 430;
                    break;
                case "VIDEODISPLAY":
                    height = 600;
                    break;
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "CALENDAR":
                case "NUMERICALDISPLAY":
                    height = 307;
                    break;
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                    height = 407;
                    break;
                case "QRCODEDISPLAY":
                    height = 180;
                    break;
                default:
                    height = 329;
                    break;
            }
            return height;
        }

        private void WinNV3OptionDialogHandler_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the form first, then each handler's preview controls, skipping any that
                // are null. An exception stops the remaining disposals and is logged.
                WinNV3OptionDialogHandler.Dispose();

                //Dispose all the control in dictionary
                foreach (KeyValuePair<string, PartObjectDefaultOptionsHandler> pair in objectDefaultPreColorHdlDic)
                {
                    if (pair.Value.PreCtrl != null)
                        pair.Value.PreCtrl.Dispose();
                    if (pair.Value.MultiLampPreCtrl != null)
                        pair.Value.MultiLampPreCtrl.Dispose();
                }

                foreach (KeyValuePair<string, PartObjectDefaultOptionsHandler> pair in objectDefaultPreMonoHdlDic)
                {
                    if (pair.Value.PreCtrl != null)
                        pair.Value.PreCtrl.Dispose();
                    if (pair.Value.MultiLampPreCtrl != null)
                        pair.Value.MultiLampPreCtrl.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnWindowsFontChange_Click(object sender, System.EventArgs e)
        {
            // The font dialog edits a LOGFONT that the helper builds from currentLogFont. Only a
            // confirmed dialog replaces currentLogFont and updates the four labels, so cancelling
            // keeps the earlier choice. Nothing is saved until OK.
            try
            {
                // Get the current selected font settings from Helper class
                LOGFONT inputLoginfo = Helper.GetCurrentSelectedFontSettings(currentLogFont);

                // Get the new font settings
                if (Helper.ShowFontDialog(ref inputLoginfo))
                {
                    // If any of the fields OK compares now differ from originalWindowsFont, OK
                    // will show the font change notice.
                    currentLogFont = inputLoginfo;

                    // Attach the new font settings to controls
                    CommonDefaultPreferencesPage.lblWindowsFontStyleValue.Text = Helper.GetFontStyleName(inputLoginfo);
                    CommonDefaultPreferencesPage.lblWindowsFontCharacterSetValue.Text = Helper.GetCharactersetString((int)inputLoginfo.lfCharSet);
                    CommonDefaultPreferencesPage.lblWindowsFontFontValue.Text = inputLoginfo.lfFaceName;
                    CommonDefaultPreferencesPage.lblWindowsFontSizeValue.Text = WNVHelperFunction.GetWindowsLogFontSizeByHeight(inputLoginfo.lfHeight).ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The About box version text appends MainForm.ApplicationTrial after the number,
                // unlike the Resources page label built in Init.
                string versionNumber = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
                string versionLabelStr = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_VERSION_50") + " " + versionNumber + MainForm.ApplicationTrial;
                string copyrightLabelStr = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NVCOPYRIGHT_50");

                CommonAboutUs frmAboutUs = new CommonAboutUs(versionLabelStr, copyrightLabelStr);

                frmAboutUs.ShowDialog();
                // Disposed as soon as the modal About box returns.
                frmAboutUs.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #region Common Function
        private void CreatePage(ref TabItem tabItem, ref TabControlPanel tabControlPanel, UserControl userControl)
        {
            // New objects are created on every call and handed back through the ref parameters, so
            // the caller's fields point at them afterwards.
            tabItem = new TabItem();
            tabControlPanel = new TabControlPanel();
            tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // The designed location and size (y 22, 700 by 600) are overridden by Dock Fill, which
            // lets the tab control set the real bounds.
            tabControlPanel.Location = new System.Drawing.Point(0, 22);
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(700, 600);
            tabControlPanel.AutoScroll = true;
            tabControlPanel.Style.BackColor1.Color = System.Drawing.Color.White;
            tabControlPanel.Style.BackColor2.Color = System.Drawing.Color.White;
            tabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            tabControlPanel.TabItem = tabItem;
            tabControlPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.TabItem = tabItem;

            userControl.BackColor = WinNV3OptionDialogHandler.tbcMain.BackColor;
            // The page sits at the panel's top-left, since 22 minus 22 gives a y of 0 relative to
            // the panel.
            userControl.Location = new System.Drawing.Point(tabControlPanel.Location.X, tabControlPanel.Location.Y - 22);
            userControl.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tabControlPanel.Controls.Add(userControl);

            // AttachedControl links the tab item to its panel, so adding the item to tbcMain shows
            // this panel when the tab is selected.
            tabItem.AttachedControl = tabControlPanel;
        }

        private void SetDialogInformation()
        {
            // Localized strings are applied to the form before the general tab and the customize
            // lists are filled.
            MultiLanguage.Default.UpdateStrings(WinNV3OptionDialogHandler);
           
            PopulateGeneralTab();
            
            // The customize page fills its own QAT lists. The below-ribbon checkbox comes from the
            // singleton.
            CommonCustomizeMenuPage.PopulateQATLists(true);
            CommonCustomizeMenuPage.chkPlaceQATBelowRibbon.Checked = WindOINV4OptionsCDC.Instance.PlaceQATBelowRibbon;
        }

        #region General Tab

        private void PopulateGeneralTab()
        {
            // A false result from QueryPropertySettingMode selects basic mode and true selects
            // advanced. OK writes the choice back as PropertySettingMode 1 or 0.
            if (!ConfigurationDataBase.Default.QueryPropertySettingMode())
            {
                CommonDefaultPreferencesPage.rbBasic.Checked = true;
            }
            else
            {
                CommonDefaultPreferencesPage.rbAdvance.Checked = true;
            }

            // Each INI flag below is off only when its value is exactly 0. Any other text,
            // including an empty or missing value, turns the option on.
            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableIncrementAddress", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked = false;
                WinNV3OptionDialogHandler.numIncrementAddress.Enabled = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked = true;
                WinNV3OptionDialogHandler.numIncrementAddress.Enabled = true;
            }

            string increAddressNumber = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "IncrementAddress", string.Empty);
            // IncrementAddress goes through Convert.ToInt32 into a numeric control, so the stored
            // text must be an integer within the control's range. Otherwise the exception
            // propagates out of Init to the constructor's catch, and the dialog is not shown.
            WinNV3OptionDialogHandler.numIncrementAddress.Value = Convert.ToInt32(increAddressNumber);

            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "TextAutoResize", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.chkEnableTextAutoSize.Checked = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkEnableTextAutoSize.Checked = true;
            }

            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableImeToDeviceSettings", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.chkAutoIME.Checked = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkAutoIME.Checked = true;
            }

            // NotationMode 0 means dot notation and anything else means hyphen. OK derives the bit
            // separator from the same radio button.
            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "NotationMode", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.rbDotSymbol.Checked = true;
            }
            else
            {
                WinNV3OptionDialogHandler.rbDashSymbol.Checked = true;
            }

            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "PreviousVersionFnsCompatible", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.chkCompatibilty.Checked = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkCompatibilty.Checked = true;
            }

            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "HG1BCompatible", string.Empty) == "0")
            {
                WinNV3OptionDialogHandler.chkHG1BCompatibility.Checked = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkHG1BCompatibility.Checked = true;
            }

            // Email validation is read through its own accessor rather than GetValueForIniFile,
            // but follows the same rule that only 0 means off.
            if (ConfigurationDataBase.Default.GetEnableEmailAddressValidation() == "0")
            {
                WinNV3OptionDialogHandler.chkEnableEmailAddressValidation.Checked = false;
            }
            else
            {
                WinNV3OptionDialogHandler.chkEnableEmailAddressValidation.Checked = true;
            }

            //Initialize windows font group
            LOGFONT logFont = ConfigurationDataBase.Default.GetWindowsLogFont();
            // The helper may adjust the stored log font before it is displayed. The adjusted value
            // is what both the snapshot and currentLogFont start from.
            Helper.GetDefaultFontOrUpdateFont(ref logFont);

            string fontName = logFont.lfFaceName;
            string fontSize = WNVHelperFunction.GetWindowsLogFontSizeByHeight(logFont.lfHeight).ToString();
            string styleName = Helper.GetFontStyleName(logFont);
            string charSet = Helper.GetCharactersetString((int)logFont.lfCharSet);
            CommonDefaultPreferencesPage.lblWindowsFontFontValue.Text = fontName;
            CommonDefaultPreferencesPage.lblWindowsFontStyleValue.Text = styleName;
            CommonDefaultPreferencesPage.lblWindowsFontSizeValue.Text = fontSize;
            CommonDefaultPreferencesPage.lblWindowsFontCharacterSetValue.Text = charSet;
            // originalWindowsFont is the snapshot OK compares against. currentLogFont is a
            // separate LOGFONT object that the font button and Set Default edit, so changing one
            // does not move the other.
            originalWindowsFont = new WindowsFontCDC();
            originalWindowsFont.FaceName = fontName;
            originalWindowsFont.StyleName = styleName;
            originalWindowsFont.Size = fontSize;
            // CodePage is rebuilt from the character set label text. It is correct only if
            // GetWindowsFontCharacterSetFromString maps the text from GetCharactersetString back
            // to the same set.
            originalWindowsFont.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(charSet);
            originalWindowsFont.WinLogFont = new LOGFONT(logFont);
            currentLogFont = new LOGFONT(logFont);

            //The default preferences is the same code as win nv3 OPTION filed
            CommonDefaultPreferencesPage.btnColorsBaseScreen.SelectedColor = WindOINV4OptionsCDC.Instance.ColorsBaseScreens;
            CommonDefaultPreferencesPage.btnColorsPopupScreen.SelectedColor = WindOINV4OptionsCDC.Instance.ColorsPopupScreens;
            CommonDefaultPreferencesPage.btnColorsPasswordScreen.SelectedColor = WindOINV4OptionsCDC.Instance.ColorsPasswordScreens;
            CommonDefaultPreferencesPage.btnMonoBaseScreen.SelectedColor = WindOINV4OptionsCDC.Instance.MonoBaseScreens;
            CommonDefaultPreferencesPage.btnMonoPopupScreen.SelectedColor = WindOINV4OptionsCDC.Instance.MonoPopupScreens;
            CommonDefaultPreferencesPage.btnMonoPasswordScreen.SelectedColor = WindOINV4OptionsCDC.Instance.MonoPasswordScreens;
            // The default device box follows the singleton flag. OK writes the new state back to
            // both the singleton and the INI file.
            CommonDefaultPreferencesPage.SetDeviceAutoCheckBox.CheckState = WindOINV4OptionsCDC.Instance.IsSetDeviceDefault ? CheckState.Checked : CheckState.Unchecked;
        }

        #endregion
        #region Save Tab
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowSelectedTabInfo unchecks all five navigation buttons, so the clicked button
                // is checked again afterwards.
                ShowSelectedTabInfo(2);

                WinNV3OptionDialogHandler.btnSave.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void SetDefaultSaveTabInfo()
        {
            // The Save tab is filled from the singleton, not read from the INI file directly.
            CommonSavePage.txtDefaultFileLocation.Text = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
            CommonSavePage.chkAutoRecoverFile.Checked = WindOINV4OptionsCDC.Instance.AutomaticRecoverFile;
            CommonSavePage.intInputAutomaticFileSaveDuration.Value = WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration;
            CommonSavePage.txtBackupFileLocation.Text = WindOINV4OptionsCDC.Instance.BackupFileLocation;

            PopulateFilesNumberCombo();
            CommonSavePage.chkBackup.Checked = WindOINV4OptionsCDC.Instance.Backup;
            // These enabled states are set once, when the tab loads. The duration input and its
            // labels are enabled when either Backup or Auto Recover is checked, and the backup
            // location controls only when Backup is checked.
            CommonSavePage.lblFilesNumber.Enabled = CommonSavePage.chkBackup.Checked;
            CommonSavePage.cmbFilesNumber.Enabled = CommonSavePage.chkBackup.Checked;
            //Enable or disable the automatic file save duration and labels
            CommonSavePage.intInputAutomaticFileSaveDuration.Enabled = CommonSavePage.chkBackup.Checked || CommonSavePage.chkAutoRecoverFile.Checked;
            CommonSavePage.lblAutomaticFileSave.Enabled = CommonSavePage.chkBackup.Checked || CommonSavePage.chkAutoRecoverFile.Checked;
            CommonSavePage.lblMinutes.Enabled = CommonSavePage.chkBackup.Checked || CommonSavePage.chkAutoRecoverFile.Checked;

            CommonSavePage.lblBackupFileLocation.Enabled = CommonSavePage.chkBackup.Checked;
            CommonSavePage.txtBackupFileLocation.Enabled = CommonSavePage.chkBackup.Checked;
            CommonSavePage.btnBrowseBackupFile.Enabled = CommonSavePage.chkBackup.Checked;
        }

        private void PopulateFilesNumberCombo()
        {
            Dictionary<int, string> items = new Dictionary<int, string>();
            // Builds three entries, with keys 0, 1 and 2 and the helper's display text for each.
            // Binding through BindingSource makes Value the shown text and Key the item value.
            for (int item = 0; item <= 2; item++)
            {
                items.Add(item, Helper.GetFilesNumberValue(item));
            }

            CommonSavePage.cmbFilesNumber.DataSource = new BindingSource(items, null);
            CommonSavePage.cmbFilesNumber.DisplayMember = "Value";
            CommonSavePage.cmbFilesNumber.ValueMember = "Key";

            // The selection comes from the stored BackupFilesNumber, converted to text and mapped
            // back to an index by the helper.
            CommonSavePage.cmbFilesNumber.SelectedIndex = Helper.GetFilesNumberIndexValue(WindOINV4OptionsCDC.Instance.BackupFilesNumber.ToString());
        }
        #endregion

        private void btnGeneral_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSelectedTabInfo(0);

                WinNV3OptionDialogHandler.btnGeneral.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnInitialSetting_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSelectedTabInfo(1);

                WinNV3OptionDialogHandler.btnDefaultPreferences.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ShowSelectedTabInfo(int index)
        {
            // Switches the tab by index and unchecks every navigation button; the caller then
            // checks its own button, so exactly one stays checked. The index must match the tab's
            // position in tbcMain.
            WinNV3OptionDialogHandler.tbcMain.SelectedTabIndex = index;
            WinNV3OptionDialogHandler.btnCustomize.Checked = false;
            WinNV3OptionDialogHandler.btnResources.Checked = false;
            WinNV3OptionDialogHandler.btnSave.Checked = false;
            WinNV3OptionDialogHandler.btnGeneral.Checked = false;
            WinNV3OptionDialogHandler.btnDefaultPreferences.Checked = false;
        }

        private void btnCustomize_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSelectedTabInfo(3);

                WinNV3OptionDialogHandler.btnCustomize.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnResources_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSelectedTabInfo(4);

                WinNV3OptionDialogHandler.btnResources.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Fetches the ladder serialiser's INI file from the shared collection before any
                // check runs.
                WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);

                // Validation comes first and returns early, leaving the dialog open with focus on
                // the failing box and nothing written. An empty default location skips validation.
                if (!string.IsNullOrEmpty(CommonSavePage.txtDefaultFileLocation.Text))
                {
                    if (!ValidatePath(CommonSavePage.txtDefaultFileLocation.Text))
                    {
                        CommonSavePage.txtDefaultFileLocation.Focus();
                        return;
                    }
                }

                // The backup location is checked only when Backup is on and the box is not empty.
                // Passing true makes ValidatePath skip the folder existence check.
                if (CommonSavePage.chkBackup.Checked == true)
                {
                    if (!string.IsNullOrEmpty(CommonSavePage.txtBackupFileLocation.Text))
                        if (!ValidatePath(CommonSavePage.txtBackupFileLocation.Text, true))
                        {
                            CommonSavePage.txtBackupFileLocation.Focus();
                            return;
                        }
                }

                // Only face name, height, weight, italic and character set are compared. Any
                // difference shows an information message, but saving continues.
                if (originalWindowsFont.WinLogFont.lfFaceName != currentLogFont.lfFaceName
                    || originalWindowsFont.WinLogFont.lfHeight != currentLogFont.lfHeight
                    || originalWindowsFont.WinLogFont.lfWeight != currentLogFont.lfWeight
                    || originalWindowsFont.WinLogFont.lfItalic != currentLogFont.lfItalic
                    || originalWindowsFont.WinLogFont.lfCharSet != currentLogFont.lfCharSet)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_CHANGE_FONT_50"),
                        XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //Remove the stateitem when the state diff and last item has value
                if (objectDefaultPreColorHdlDic.ContainsKey("MULTISTATELAMP"))
                {
                    // For each multi-state lamp handler that exists, colour first and then mono,
                    // states are trimmed before validation. A failing state tab shows the
                    // handler's error and stops OK with the dialog open. The trimming has already
                    // been applied by then.
                    objectDefaultPreColorHdlDic["MULTISTATELAMP"].RemovediffBeforeSaveState();
                    if (!objectDefaultPreColorHdlDic["MULTISTATELAMP"].ValidateStateTab())
                    {
                        objectDefaultPreColorHdlDic["MULTISTATELAMP"].ShowErrorMessageForMultiStatePanel();
                        return;
                    }
                }
                if(objectDefaultPreMonoHdlDic.ContainsKey("MULTISTATELAMP"))
                {
                    objectDefaultPreMonoHdlDic["MULTISTATELAMP"].RemovediffBeforeSaveState();
                    if (!objectDefaultPreMonoHdlDic["MULTISTATELAMP"].ValidateStateTab())
                    {
                        objectDefaultPreMonoHdlDic["MULTISTATELAMP"].ShowErrorMessageForMultiStatePanel();
                        return;
                    }
                }


                // From here on, settings are written. The property mode is stored as 1 for
                // advanced and 0 for basic.
                string propertySetMode = CommonDefaultPreferencesPage.rbAdvance.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "PropertySettingMode", propertySetMode);
                var propertyMode = new PartDataCDC();
                propertyMode.Mode = CommonDefaultPreferencesPage.rbAdvance.Checked ? WindOINV3.CDC.eCurrentMode.E_ADVANCED_MODE : WindOINV3.CDC.eCurrentMode.E_BASIC_MODE;

                string enableIncrementAddressMode = WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked ? "1" : "0";
                // EnableIncrementAddress is written here from the checkbox, and written again
                // below from NVEditing.BtnIncrementAddress after the ribbon controls have been set
                // from the same checkbox.
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableIncrementAddress", enableIncrementAddressMode);
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "IncrementAddress", WinNV3OptionDialogHandler.numIncrementAddress.Value);

                // The cast requires the main form's nvEditing to be an NVEditing. The increment
                // value and enabled states are copied onto it so the ribbon matches the dialog
                // immediately.
                NVEditing = (WNVScreenEntityManager.Default.MainForm.nvEditing as NVEditing);
                NVEditing.IntegerIncrementAddress.Value = WinNV3OptionDialogHandler.numIncrementAddress.Value;
                NVEditing.IntegerIncrementAddress.Enabled = WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked ? true : false;
                NVEditing.btnIncrementAddress.Checked = WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked ? true : false;
                NVEditing.lblIncrementAddress.Enabled = WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked ? true : false;
                // The INI value written next is an int, 1 or 0, read from
                // NVEditing.BtnIncrementAddress, and the singleton's EnableIncrementAddress takes
                // the same button state.
                int propertyValue = NVEditing.BtnIncrementAddress.Checked ? 1 : 0;
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableIncrementAddress", propertyValue);
                WindOINV4OptionsCDC.Instance.EnableIncrementAddress = NVEditing.BtnIncrementAddress.Checked;
                NVEditing.IntegerIncrementAddress.Refresh();

                string textAutoSizeMode = WinNV3OptionDialogHandler.chkEnableTextAutoSize.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "TextAutoResize", textAutoSizeMode);
                // Auto resize goes to the INI file, the ribbon button and the singleton, in that
                // order.
                NVEditing.BtnAutoResize.Checked = WinNV3OptionDialogHandler.chkEnableTextAutoSize.Checked;
                WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = WinNV3OptionDialogHandler.chkEnableTextAutoSize.Checked;

                //Automatic IME change setting
                string preferenceNV2Mode = WinNV3OptionDialogHandler.chkAutoIME.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableImeToDeviceSettings", preferenceNV2Mode);
                // Enum.Parse on the text 0 or 1 gives the eAutoChangeIME member with that numeric
                // value. The IME modes on the object list are then reapplied.
                WindOINV4OptionsCDC.Instance.AutoChangeIME = (eAutoChangeIME)Enum.Parse(typeof(eAutoChangeIME), preferenceNV2Mode);
                WNVManager.Default.SetImeModeOfDeviceOrTriggerConditionOnObjectList();

                //For address notation
                string notationMode = WinNV3OptionDialogHandler.rbDashSymbol.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "NotationMode", notationMode);
                WindOINV4OptionsCDC.Instance.NotationMode = WinNV3OptionDialogHandler.rbDashSymbol.Checked ? eNotationMode.HYPHEN_NOTATION : eNotationMode.DOT_NOTATION;
                // Dash notation gives a hyphen separator and dot notation a full stop. The TCE
                // view refresh and object list reinitialization run only when the global separator
                // actually changes.
                string bitseperator = WinNV3OptionDialogHandler.rbDashSymbol.Checked ? "-" : ".";
                if (StaticVariables.CURRENT_BIT_SEPERATOR != bitseperator)
                {
                    StaticVariables.CURRENT_BIT_SEPERATOR = bitseperator;
                    TCEManager.Instance.TCEMain.updateViewData(false, false);
                    WindOINV3.Windows.ObjectListManager.Default.Initialize(true);
                }

                string iscompatible = WinNV3OptionDialogHandler.chkCompatibilty.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "PreviousVersionFnsCompatible", iscompatible);
                WindOINV4OptionsCDC.Instance.IsPreviousVersionFnsCompatible = WinNV3OptionDialogHandler.chkCompatibilty.Checked;

                //Global variable for HG1B Compatible Property Setting
                string isCompatableHG1B = WinNV3OptionDialogHandler.chkHG1BCompatibility.Checked ? "1" : "0";
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "HG1BCompatible", isCompatableHG1B);
                WindOINV4OptionsCDC.Instance.IsHG1BCompatible = WinNV3OptionDialogHandler.chkHG1BCompatibility.Checked;

                //Developer option for email address validation
                string isEnableEmailAddressValidation = WinNV3OptionDialogHandler.chkEnableEmailAddressValidation.Checked ? "1" : "0";
                // Email validation is saved through its own method and mirrored in the singleton
                // as a bool.
                ConfigurationDataBase.Default.SaveEnableEmailAddressValidation(isEnableEmailAddressValidation);
                WindOINV4OptionsCDC.Instance.IsEnableEmailAddressValidation = isEnableEmailAddressValidation == "1" ? true : false;

                //Common rule for windows font
                ConfigurationDataBase.Default.SaveWindowsLogFont(currentLogFont);
                //the default color setting also the same as NV32.0.3.57 
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnColorsBaseScreen.SelectedColor, "NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "BASE_SCREEN");
                // Each screen colour is saved under the colour or mono LCD section, with the keys
                // BASE_SCREEN, POPUP_SCREEN and PASSWORD_INPUT_SCREEN, and then copied to the
                // singleton below.
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnColorsPopupScreen.SelectedColor, "NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "POPUP_SCREEN");
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnColorsPasswordScreen.SelectedColor, "NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "PASSWORD_INPUT_SCREEN");
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnMonoBaseScreen.SelectedColor, "NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "BASE_SCREEN");
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnMonoPopupScreen.SelectedColor, "NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "POPUP_SCREEN");
                ConfigurationDataBase.Default.SaveColorForPreIni(this.CommonDefaultPreferencesPage.btnMonoPasswordScreen.SelectedColor, "NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "PASSWORD_INPUT_SCREEN");
                WindOINV4OptionsCDC.Instance.ColorsBaseScreens = this.CommonDefaultPreferencesPage.btnColorsBaseScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.ColorsPopupScreens = this.CommonDefaultPreferencesPage.btnColorsPopupScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.ColorsPasswordScreens = this.CommonDefaultPreferencesPage.btnColorsPasswordScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.MonoBaseScreens = this.CommonDefaultPreferencesPage.btnMonoBaseScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.MonoPopupScreens = this.CommonDefaultPreferencesPage.btnMonoPopupScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.MonoPasswordScreens = this.CommonDefaultPreferencesPage.btnMonoPasswordScreen.SelectedColor;
                WindOINV4OptionsCDC.Instance.IsSetDeviceDefault = this.CommonDefaultPreferencesPage.SetDeviceAutoCheckBox.CheckState == CheckState.Checked;
                // The singleton flag is set first, and the INI value is saved from it.
                ConfigurationDataBase.Default.SaveIsDefaultDeviceForPreIni(WindOINV4OptionsCDC.Instance.IsSetDeviceDefault);

                // The singleton now holds this handler's own containers and dictionaries, not
                // copies of them, so later changes through either reference are seen through the
                // other.
                WindOINV4OptionsCDC.Instance.ColorObjectProperties = this.colorPre_LocalCopy;
                WindOINV4OptionsCDC.Instance.MonoObjectProperties = this.monoPre_LocalCopy;
                WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic = this.colorSizeDic_LocalCopy;
                WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic = this.monoSizeDic_LocalCopy;
                WindOINV4OptionsCDC.Instance.ChartFontColorDic = this.chartFontColorDic_LocalCopy;
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic = this.chartFontMonoDic_LocalCopy;

                // ResetUseOptionsDefaultFlag and SetColorMonoObjectDefaultPreFromIni run only
                // after the singleton has received the new containers and dictionaries.
                WindOINV4OptionsCDC.Instance.ResetUseOptionsDefaultFlag();

                ConfigurationDataBase.Default.SetColorMonoObjectDefaultPreFromIni();
                
                // Parts of an open project are recoloured. The current model string is compared
                // with one literal: that model uses the mono properties, and every other model
                // uses the colour properties.
                if (!MainForm.Instance.IsProjectClosed)
                {
                    if (ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString() != "HG2G-5TN22TF-*")
                        WNVScreenEntityManager.Default.SetColorForPartsWithPictureOrNone(WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC, WindOINV4OptionsCDC.Instance.ColorObjectProperties, true);
                    else
                        WNVScreenEntityManager.Default.SetColorForPartsWithPictureOrNone(WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC, WindOINV4OptionsCDC.Instance.MonoObjectProperties, false);
                }

                //use this function to save NV4 Preferences file
                ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");

                /*Set File Save options*/
                WindOINV4OptionsCDC.Instance.DefaultFileLocation = ReplacePath(CommonSavePage.txtDefaultFileLocation.Text);
                WindOINV4OptionsCDC.Instance.BackupFileLocation = ReplacePath(CommonSavePage.txtBackupFileLocation.Text);
                // The old auto save state and duration are captured before the singleton is
                // updated, so the comparison below sees the previous values.
                bool isoldautosave = WindOINV4OptionsCDC.Instance.AutomaticFileSave;
                int oldautosavetime = WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration;
                WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration = CommonSavePage.intInputAutomaticFileSaveDuration.Value;
                WindOINV4OptionsCDC.Instance.AutomaticRecoverFile = CommonSavePage.chkAutoRecoverFile.Checked;
                WindOINV4OptionsCDC.Instance.Backup = CommonSavePage.chkBackup.Checked;
                // The files number is the display text of the selected combo index converted to
                // Int16, so the helper's display texts must be numeric.
                WindOINV4OptionsCDC.Instance.BackupFilesNumber = Convert.ToInt16(Helper.GetFilesNumberValue(CommonSavePage.cmbFilesNumber.SelectedIndex));

                // Auto save is on when either Auto Recover or Backup is on. For example, Backup
                // off with Auto Recover on still gives true.
                WindOINV4OptionsCDC.Instance.AutomaticFileSave = WindOINV4OptionsCDC.Instance.AutomaticRecoverFile || WindOINV4OptionsCDC.Instance.Backup;

                // The change flag is set only when auto save turns on or off or the duration
                // changes. It is never cleared here.
                if ((isoldautosave != WindOINV4OptionsCDC.Instance.AutomaticFileSave) || (oldautosavetime != CommonSavePage.intInputAutomaticFileSaveDuration.Value))
                {
                    WindOINV4OptionsCDC.Instance.IsAutoSaveSettingsChanged = true;
                }

                // The save options are written, and then the preference profile is saved a second
                // time to persist them.
                ConfigurationDataBase.Default.SaveDefaultSaveLocation(WindOINV4OptionsCDC.Instance.DefaultFileLocation);
                ConfigurationDataBase.Default.SaveAutomaticSave(WindOINV4OptionsCDC.Instance.AutomaticRecoverFile ? "1" : "0");
                ConfigurationDataBase.Default.SaveAutomaticSaveDuration(WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration.ToString());
                ConfigurationDataBase.Default.SaveBackup(WindOINV4OptionsCDC.Instance.Backup ? "1" : "0");
                ConfigurationDataBase.Default.SaveBackupLocation(WindOINV4OptionsCDC.Instance.BackupFileLocation);
                ConfigurationDataBase.Default.SaveBackupFilesNumber(WindOINV4OptionsCDC.Instance.BackupFilesNumber.ToString());
                ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");

                // Use the default backup directory when no backup location is set.
                if (string.IsNullOrEmpty(WindOINV4OptionsCDC.Instance.BackupFileLocation))
                {
                    // The fallback is applied after the save calls, so it exists only in the
                    // singleton and the stored backup location stays empty. It is the Personal
                    // folder followed by WindOI-NV4 and backup.
                    WindOINV4OptionsCDC.Instance.BackupFileLocation = Environment.GetFolderPath
                            (Environment.SpecialFolder.Personal) + "\\WindOI-NV4\\backup";
                }


                /*Set Customize QAT Option*/
                WindOINV4OptionsCDC.Instance.SelectedQATItems.Clear();
                // SelectedQATItems is rebuilt in panel order. Each key is Name||Text, and each
                // value is a new Bitmap of the item's image, or null when the item has none. The
                // casts require every QAT item to be a ButtonItem.
                if (CommonCustomizeMenuPage.QATPanel.Items.Count > 0)
                {
                    for (int index = 0; index < CommonCustomizeMenuPage.QATPanel.Items.Count; index++)
                    {
                        if (((ButtonItem)(CommonCustomizeMenuPage.QATPanel.Items[index])).Image != null)
                        {
                            WindOINV4OptionsCDC.Instance.SelectedQATItems.Add(CommonCustomizeMenuPage.QATPanel.Items[index].Name + "||" + CommonCustomizeMenuPage.QATPanel.Items[index].Text,
                            new Bitmap(((ButtonItem)(CommonCustomizeMenuPage.QATPanel.Items[index])).Image));
                        }
                        else
                        {
                            WindOINV4OptionsCDC.Instance.SelectedQATItems.Add(CommonCustomizeMenuPage.QATPanel.Items[index].Name + "||" + CommonCustomizeMenuPage.QATPanel.Items[index].Text,
                            null);
                        }
                    }
                }

                WindOINV4OptionsCDC.Instance.PlaceQATBelowRibbon = CommonCustomizeMenuPage.chkPlaceQATBelowRibbon.Checked;

                // Close is reached only when every step above succeeded. An exception anywhere is
                // logged and leaves the dialog open, keeping whatever had been written up to that
                // point.
                WinNV3OptionDialogHandler.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /* Regular Expression for Path Validation */
        private bool ValidatePath(string path, bool backup = false)
        {
            // Returns false, after showing a localized error, when the path fails any check. The
            // character and colon checks run on the raw text; the dot-segment check runs on the
            // ReplacePath result.
            string messageTitle = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_TITLE");
            bool isMatch = true;

            string[] paths = ReplacePath(path).Split("\\".ToCharArray());
            bool isDotPath = false;
            foreach (string s in paths)
            {
                // A segment that starts or ends with a dot marks the path as invalid, so both
                // C:\.cache and C:\name. fail.
                if (s.IndexOf(".") == 0 || s.LastIndexOf(".") == s.Length - 1)
                {
                    isDotPath = true;
                    break;
                }
            }

            // The path must have a colon at index 1 and no other colon, so C:\Data passes while
            // \\server\share, D:\a:b or a bare folder name fails. Invalid path characters, slash,
            // question mark and asterisk fail the path when they appear after the first character.
            if ((path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) > 0)
                || (path.IndexOf('/') > 0) || (path.IndexOf("?") > 0) || (path.IndexOf("*") > 0)
                || (path.IndexOf(":") != 1 || (path.LastIndexOf(":") != 1)) || isDotPath)
                isMatch = false;

            // Existence is required only for the default location. A backup folder need not exist
            // yet.
            if (isMatch && !backup)
            {
                if (!System.IO.Directory.Exists(path))
                    isMatch = false;
            }
            string errorMessage = string.Empty;


            // The error text differs only in the parameter inserted into the shared message
            // format: PARAM_1 for backup and PARAM_0 otherwise.
            if (backup)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_PARAM_1");
            }
            else
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_PARAM_0");
            }

            if (!isMatch)
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_ERRORMESSAGE"), errorMessage), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            return isMatch;
        }

        /// <summary>
        /// Remove unnecessary slashes and multiple whitespace present in the path
        /// </summary>
        /// <param name="path">To replace</param>
        /// <returns></returns>
        private string ReplacePath(string path)
        {
            // Trims surrounding whitespace, collapses each run of backslashes into one and drops
            // trailing backslashes. C:\\Work\\ becomes C:\Work, and a leading double backslash
            // becomes a single one.
            string pattern = @"\\+";
            string replacement = @"\";
            string input = path.Trim();
            string replacedPath = string.Empty;

            replacedPath = Regex.Replace(input, pattern, replacement);
            replacedPath = replacedPath.TrimEnd("\\".ToCharArray());

            return replacedPath;
        }

        private void GetTheGroupItems(BaseItem baseItem)
        {
            // Assigns key tips only when the item's text equals the localized drawings ribbon
            // string. Other items are left as they are.
            if (baseItem.Text == XMLResourceManager.Default.GetMLString("WNV_RIBBON_DRAWINGS_50"))
            {
                baseItem.KeyTips = MainForm.Instance.AssignKeyTipsToQATItems();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without writing anything, so the edits in the local copies are
            // dropped. FormClosed still disposes the form and the preview controls.
            WinNV3OptionDialogHandler.Close();
        }

        private void chkEnableIncrementAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the increment amount editable only while increment addressing is enabled.
            WinNV3OptionDialogHandler.numIncrementAddress.Enabled = WinNV3OptionDialogHandler.chkEnableIncrementAddress.Checked ? true : false;
        }

        private void btnWorkSpaceSetup_Click(object sender, EventArgs e)
        {
            // A WorkspaceDialogHandler is created around the new form and not kept; the field
            // holds only the form.
            WorkspaceSetupDialogHandler = new WindOINV3.DialogManager.WorkspaceSetup();
            new WorkspaceDialogHandler(WorkspaceSetupDialogHandler);
        }
        #endregion
    }
}
