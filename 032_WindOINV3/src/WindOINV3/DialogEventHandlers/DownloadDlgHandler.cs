/*
 * Drives the project download dialog. It builds the dialog and fills its controls from the shared
 * communication settings object, the INI preferences and the current OI type, then keeps the
 * controls consistent as the user changes options. All handlers read and write the
 * CommunicationCDC passed to the constructor. The Download button copies the final choices into
 * that object, saves them to NV4PREFERENCES.INI and closes the dialog with OK only when the
 * download can go ahead. The dialog is shown modally at the end of initialization, so every
 * handler runs while the constructor is still on the call stack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using DevComponents.DotNetBar.Controls;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DeviceCommunication;
using WindOINV3.FontManager;
using WindOINV3.Serialization;

using WindOINV3.ProjectDB;

using GartaVan.AutoMapperHelpCommon;

using WindOINV4.WCFNetNamedPipeService;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WINDLDR.DialogEventHandlers;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class for the Download Project handler
    /// </summary>
    class DownloadDlgHandler
    {
        /// <summary>
        /// True only while btnChange_Click reruns InitControlsForCommunicationSettings after the
        /// multidrop mode changed. During that window the four clearing check boxes keep their
        /// current ticks instead of being reloaded from the INI file.
        /// </summary>
        private bool isInvokeFromComSettings;
        /// <summary>
        /// The constructor replaces this instance with its argument, so every read and write below
        /// goes to the caller's object.
        /// </summary>
        private CommunicationCDC communicationCDC  = new CommunicationCDC();
        /// <summary>
        /// Stays null when the constructor skips Init because the Ethernet adapter is not alive;
        /// every handler assumes it is set.
        /// </summary>
        public DownloadProjectDialog downloadDialog;
        /// <summary>
        /// Kept for the dialog's lifetime so Update and Reference can rebind the grid to the
        /// current IPAddressBrowserInfo list. EthernetDownload may replace that list with a
        /// different list object.
        /// </summary>
        private BindingSource targetListBindingSource = new BindingSource();
        private ulong[] m_dwFontSize;
        /// <summary>
        /// Built on the same CommunicationCDC. It is asked to create the download font file only
        /// after the user's font choice has been copied into that object.
        /// </summary>
        private FontFile fontFile;

        /// <summary>
        /// Holds WNVManager's expansion module error flag as captured after the fetch in Init; when
        /// true, the dialog is never shown.
        /// </summary>
        private bool isGetExpansionModuleFailed = false;

        /// <summary>
        /// Constructor to initialize the dialog
        /// </summary>
        public DownloadDlgHandler(CommunicationCDC commsettingCDC)
        {
            // Assigned first, because FontFile and the port check below both read this object.
            communicationCDC = commsettingCDC;
            m_dwFontSize = new ulong[18];
            fontFile = new FontFile(communicationCDC);

            // The literal "Ethernet" is compared here, before SetPortName can replace it with the
            // localized name. Ethernet outside FD mode needs a live network adapter; without one,
            // Init is skipped, no dialog appears and downloadDialog stays null. Any other port,
            // and FD mode, always initialize.
            if (string.Equals(communicationCDC.m_sPortName, "Ethernet") && communicationCDC.m_eMultiDrop != e_MultiDrop.FD)
            {
                if (WNVManager.Default.IsSelectedAdapterAlive())
                {
                    Init();
                }
            }
            else
            {
                Init();
            }
        }

        /// <summary>
        /// Method to initialize the controls
        /// </summary>
        private void Init()
        {
            // Create the instance of Download Project dialog
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DownloadProjectDialog;
            // To set the string of chDownloadStandardOptionalFonts checkbox according to the CroseOverOI type
            downloadDialog = (DownloadProjectDialog)DialogFactory.Default.CreateDialog();
            // The text key depends on whether the OI type supports font dictionaries. The key is
            // placed in the Tag before the dialog's strings are updated on the next line.
            downloadDialog.chDownloadStandardOptionalFonts.Tag = CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled()
                ? "TXT=WNV_DOWNLOAD_STANDARD_OPTIONAL_DICTIONARY_FONTS_50" : "TXT=WNV_DOWNLOAD_STANDARD_OPTIONAL_FONTS_50";
            MultiLanguage.Default.UpdateStrings(downloadDialog);

            // The size is fixed whichever panels are visible; AdjustLocation only moves panels
            // inside it.
            downloadDialog.Size = new Size(600, 570);
            // Events are attached before LoadDialogInformation sets check boxes, so those
            // programmatic changes already run the CheckedChanged handlers. For example, checking
            // cbDownloadAll runs cbDownloadAll_CheckedChanged and writes m_byOption.
            SubscribeEvents();
            // Since the project is getting opened, the communicationCDC is already loaded. 
            // So loading the dialog information CDC.
            LoadDialogInformation();

            // Expansion module data is fetched only for OI types with analog modules. For other
            // types isGetExpansionModuleFailed keeps its initial false and the dialog is shown.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled())
            {
                GetExpansionModuleDataFromWindLDR();
            }

            if (!isGetExpansionModuleFailed)
            {
                // The IP search and grid binding happen only for types with IP address increment,
                // after SetPortName has laid out the controls and just before the modal show.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported())
                {
                    SetIPAddressPortNo();
                }
                // Modal: this call returns only when the dialog closes, through Download, Cancel
                // or the window's close box.
                downloadDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Method to set the IP Address and Port No
        /// </summary>
        private void SetIPAddressPortNo()
        {
            // The search merges found units into WNVManager's shared IPAddressBrowserInfo list
            // before that list is bound to the grid.
            DoSearch();
            // With column generation off, the grid shows only the columns it already defines, such
            // as colIPAddress and colPortNo, whose headers are set in
            // EnableDisabledExternalMemoryControls, instead of one column per property of the list
            // items.
            downloadDialog.dgvTargetList.AutoGenerateColumns = false;
            targetListBindingSource.DataSource = WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo;
            downloadDialog.dgvTargetList.DataSource = targetListBindingSource;
            // AllowNew lets the binding source add items, so the grid can take new rows.
            targetListBindingSource.AllowNew = true;
        }

        /// <summary>
        /// Method for subscribing the events for Download Project Dialog controls
        /// </summary>
        public void SubscribeEvents()
        {
            //Subscribe the events for buttons
            downloadDialog.btnDownload.Click += new System.EventHandler(btnDownload_Click);
            // SubscribeEvents is called once from Init. A second call would attach every handler
            // again, so each would run twice per event.
            downloadDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            downloadDialog.btnChange.Click += new System.EventHandler(btnChange_Click);

            //Subscribe the events for radio buttons
            downloadDialog.cbDownloadAll.CheckedChanged += new System.EventHandler(cbDownloadAll_CheckedChanged);
            downloadDialog.cbDownloadModifiedData.CheckedChanged += new System.EventHandler(cbDownloadModifiedData_CheckedChanged);

            //Subscribe the events for check boxes
            downloadDialog.chDownloadRuntimesystem.CheckedChanged += new System.EventHandler(chDownloadRuntimesystem_CheckedChanged);
            // This handler is detached and reattached around one assignment in
            // InitControlsForCommunicationSettings; any change to this subscription must keep that
            // pairing intact.
            downloadDialog.chkOSandRuntime.CheckedChanged += new System.EventHandler(ChkOSandRuntime_CheckedChanged);
            downloadDialog.chkExpasionModule.CheckedChanged += new EventHandler(ChkExpasionModule_CheckedChanged);

            //Subscribe the event for expansion module
            downloadDialog.btnCustomize.Click += new System.EventHandler(BtnCustomize_Click);
            downloadDialog.btnReference.Click += new System.EventHandler(BtnReference_Click);
            downloadDialog.btnUpdate.Click += new System.EventHandler(BtnUpdate_Click);
        }

        private void BtnUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The search and rebind run only when the selected adapter is alive; otherwise the
                // click does nothing. Exceptions are logged rather than shown, so a failed search
                // leaves the grid as it was.
                if (WNVManager.Default.IsSelectedAdapterAlive())
                {
                    DoSearch();
                    RefreshTargetList();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The search runs only when GetAvailableUDPPort returns false and the adapter named by the
        /// NetworkAdapter INI entry is alive. Otherwise ipAddressList stays empty and the method
        /// returns false. The result is true when SearchMICRO returned at least one entry. In every
        /// case the shared browser list is then merged with whatever was found.
        /// </summary>
        private bool DoSearch()
        {
            var result = false;
            var ipAddressList = new List<IPAddressSearchingCDC>();
            if (!DeviceCommunicationManager.Default.GetAvailableUDPPort()
                && DeviceCommunicationManager.Default.IsSelectedAdapterAlive(ConfigurationDataBase.Default.GetValueForIniFile(
                "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "NetworkAdapter", string.Empty)))
            {
                ipAddressList = DeviceCommunicationManager.Default.SearchMICRO();
                result = ipAddressList.Count > 0;
            }

            // Fetched once and passed to every SetDefaultIPAddressBrowser call below.
            var ethernetInferface = WNVManager.Default.GetEthernetInferface();

            // First fill: when the shared list is empty, found units are added and a selection is
            // preset. If nothing was found, nothing is added and the list stays empty.
            if (WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Count == 0)
            {
                // A single found unit is selected outright, whatever the stored single-unit
                // settings say.
                if (ipAddressList.Count == 1)
                {
                    WNVManager.Default.SetDefaultIPAddressBrowser(ipAddressList[0], ethernetInferface, WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo, false);
                    WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo[0].IsSelected = true;
                }
                else
                {
                    string ipAddress;
                    int portNumber;
                    // With several found units, only rows matching both the stored single-unit IP
                    // address and port are preselected. EthernetDownload writes that pair when
                    // exactly one target was downloaded to. Example: three units are found and the
                    // stored pair matches the second, so only row 1 gets IsSelected.
                    ConfigurationDataBase.Default.OItypeData.ReadIPAddressSingleUnitSettings(out ipAddress, out portNumber);
                    for (int index = 0; index < ipAddressList.Count; index++)
                    {
                        WNVManager.Default.SetDefaultIPAddressBrowser(ipAddressList[index], ethernetInferface, WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo, false);
                        WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo[index].IsSelected = string.Equals(ipAddress, ipAddressList[index].IPAddress)
                            && portNumber.Equals(ipAddressList[index].TargetPortNumber);
                    }
                }
            }
            else
            {
                // With an existing list, SetDefaultIPAddressBrowser returns the row each found
                // unit landed in. Rows not found in this search keep their address but lose type
                // and OBMELIO, which marks them as not currently reachable.
                var setResults = new List<int>();
                var listIndex = 0;
                foreach (var ipAddress in ipAddressList)
                {
                    listIndex = WNVManager.Default.SetDefaultIPAddressBrowser(ipAddress, ethernetInferface, WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo, false);
                    setResults.Add(listIndex);
                }

                // Example: the list has four rows and the search returned rows 0 and 2, so rows 1
                // and 3 have their type and OBMELIO address cleared. Their IP address and
                // IsSelected are left untouched.
                for (int index = 0; index < WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Count; index++)
                {
                    if (!setResults.Contains(index))
                    {
                        WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo[index].StrTypeNumber = string.Empty;
                        WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo[index].StrOBMELIOAddress = string.Empty;
                    }
                }
            }

            return result;
        }

        private void BtnReference_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opened with isFromDownload set. Only an OK result rebinds the grid, because that
                // dialog works on the same shared IPAddressCDC.
                var targetIPAddress = new TargetIPAddressDlgHandler(WNVManager.Default.IPAddressCDC, isFromDownload: true, dummy: true);

                if (targetIPAddress.TargetIPAddressDialog.DialogResult == DialogResult.OK)
                {
                    RefreshTargetList();
                }
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void RefreshTargetList()
        {
            // ResetBindings(false) makes bound controls reread the items without a schema change.
            // The DataSource is then reassigned because the shared IPAddressBrowserInfo may now be
            // a different list object.
            targetListBindingSource.ResetBindings(false);
            targetListBindingSource.DataSource = WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo;
            downloadDialog.dgvTargetList.DataSource = targetListBindingSource;
            downloadDialog.dgvTargetList.Refresh();
        }

        private void BtnCustomize_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Creating the handler is the whole action. Anything it throws is logged, and the
                // download dialog stays open.
                new ExpansionModuleDialogHandler();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        private void ChkExpasionModule_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Customize button follows the expansion module box. EnableDisableControls
                // also forces both off in FD mode and in the locked modified-data case.
                this.downloadDialog.btnCustomize.Enabled = this.downloadDialog.chkExpasionModule.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace,ErrorType.Exception));
            }

        }

        /// <summary>
        /// Method for downloading project download check box check 
        /// </summary>
        /// <param name="sender">Instance of button</param>
        /// <param name="e">arguments</param>
        private void chDownloadRuntimesystem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checking the runtime box forces all four clearing boxes checked and disabled.
                // Unchecking it makes them editable and unchecked again only under Download All;
                // under modified-data download they are left as they are.
                if (downloadDialog.chDownloadRuntimesystem.Checked)
                {
                    SetClearingItems(false);
                }
                else if (downloadDialog.cbDownloadAll.Checked)
                {
                    SetClearingItems(isEnabled: true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method for OS and runtime System download
        /// </summary>
        /// <param name="sender">Instance of button</param>
        /// <param name="e">arguments</param>
        private void ChkOSandRuntime_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Follows the same rule as the runtime box, but for every download mode. A checked
                // OS download forces the clearing boxes checked and disabled; an unchecked one
                // enables and unchecks them.
                SetClearingItems(!downloadDialog.chkOSandRuntime.Checked);

                // On Linux OI types outside FD mode, an OS download clears and disables the
                // external memory data boxes and PLC auto-run. Any other case enables the panel
                // again and turns auto-run back on, even if the user had unchecked it.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && downloadDialog.chkOSandRuntime.Checked && communicationCDC.m_eMultiDrop != e_MultiDrop.FD)
                {
                    downloadDialog.panelExternalDevice.Enabled = false;
                    downloadDialog.lblExternalDevice.Enabled = false;
                    downloadDialog.chDownloadRecipeFiles.Checked = false;
                    downloadDialog.chDownloadPictureFiles.Checked = false;
                    downloadDialog.chDownloadSoundFiles.Checked = false;
                    downloadDialog.chkDownloadWebPageFiles.Checked = false;
                    downloadDialog.chkAutoRunPLC.Checked = false;
                    downloadDialog.chkAutoRunPLC.Enabled = false;
                }
                else
                {
                    downloadDialog.panelExternalDevice.Enabled = true;
                    downloadDialog.lblExternalDevice.Enabled = true;
                    downloadDialog.chkAutoRunPLC.Checked = true;
                    downloadDialog.chkAutoRunPLC.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Set clearing items by a download checkbox status.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void SetClearingItems(bool isEnabled)
        {
            // With isEnabled true, the boxes become editable and unchecked; with false, they are
            // disabled and checked. Example: after the runtime box is checked,
            // SetClearingItems(false) leaves all four checked and greyed out. btnDownload_Click
            // then copies true into all four clearing flags.
            this.EnableDisableClearingControls(isEnabled);
            this.downloadDialog.cbClearKeepRegister.Checked = !isEnabled;
            this.downloadDialog.cbClearAlarmLog.Checked = !isEnabled;
            this.downloadDialog.cbClearDataLog.Checked = !isEnabled;
            this.downloadDialog.cbClearOperationLog.Checked = !isEnabled;
        }

        /// <summary>
        /// Enables the disable clearing controls.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void EnableDisableClearingControls(bool isEnabled)
        {
            // Changes only Enabled; callers decide the checked state.
            this.downloadDialog.cbClearKeepRegister.Enabled = isEnabled;
            this.downloadDialog.cbClearAlarmLog.Enabled = isEnabled;
            this.downloadDialog.cbClearDataLog.Enabled = isEnabled;
            this.downloadDialog.cbClearOperationLog.Enabled = isEnabled;
        }

        /// <summary>
        /// Method for change button event
        /// </summary>
        private void btnChange_Click(object sender, System.EventArgs e)
        {
            // Saved before the settings dialog runs, to tell a port-only change from a multidrop
            // mode change.
            var currentMultiDrop = communicationCDC.m_eMultiDrop;
            // After OK, communicationCDC.m_eMultiDrop is compared with the saved value.
            var downloadSettingsDialog = new CommunicationSettingsDialogHandler(communicationCDC, isCheckAdapter: false);
            if (downloadSettingsDialog.communicationSettingsDialog.DialogResult == DialogResult.OK)
            {
                // If the mode is unchanged, only the port label and layout are refreshed. A new
                // mode needs the full control setup. The flag stops the user's current clearing
                // ticks from being replaced by INI values during that setup.
                if (currentMultiDrop == communicationCDC.m_eMultiDrop)
                {
                    SetPortName();
                }
                else
                {
                    isInvokeFromComSettings = true;
                    InitControlsForCommunicationSettings();
                    isInvokeFromComSettings = false;
                }
            }
        }

        /// <summary>
        /// Method to set the port name
        /// </summary>
        private void SetPortName()
        {
            // Turns the literal "Ethernet" into its localized name. After the first call,
            // m_sPortName holds the localized text, and the Ethernet test below compares against
            // that.
            if (communicationCDC.m_sPortName.Equals("Ethernet"))
            {
                communicationCDC.m_sPortName = XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50");
            }

            // FD mode shows no port and never shows the target list.
            if (communicationCDC.m_eMultiDrop == e_MultiDrop.FD)
            {

                downloadDialog.lblPort.Text = string.Empty;
                AdjustLocation(isListDisplayed: false);
            }
            else
            {
                downloadDialog.lblPort.Text = communicationCDC.m_sPortName;

                // The target list is shown only for Ethernet on OI types that support IP address
                // increment.
                if (communicationCDC.m_sPortName.Equals(XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50")))
                {
                    AdjustLocation(CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported());
                }
                else
                {
                    AdjustLocation(isListDisplayed: false);
                }
            }
        }

        /// <summary>
        /// Method to adjust the controls
        /// </summary>
        /// <param name="isListDisplayed">true if list to be displayed</param>
        private void AdjustLocation(bool isListDisplayed)
        {
            // Showing the list shifts both panels down by 74 pixels, from 206 to 280 and from 319
            // to 393, which leaves room for the grid and its two buttons above them.
            if (isListDisplayed)
            {
                this.downloadDialog.dgvTargetList.Visible = true;
                this.downloadDialog.btnReference.Visible = true;
                this.downloadDialog.btnUpdate.Visible = true;
                this.downloadDialog.panelClearData.Top = 280;
                this.downloadDialog.panelExternalDevice.Top = 393;
            }
            else
            {
                this.downloadDialog.dgvTargetList.Visible = false;
                this.downloadDialog.btnReference.Visible = false;
                this.downloadDialog.btnUpdate.Visible = false;
                this.downloadDialog.panelClearData.Top = 206;
                this.downloadDialog.panelExternalDevice.Top = 319;
            }
        }

        /// <summary>
        /// Method for Download All radio button event
        /// </summary>
        /// <param name="sender">Instance of button</param>
        /// <param name="e">arguments</param>
        private void cbDownloadAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so this runs on either
            // transition and writes 3 each time. Option 3 is the value this class treats as
            // Download All.
            communicationCDC.m_byOption = 3; // INFO :: CommonDefine.h 상수 값 참조
            EnableDisableControls();
        }

        /// <summary>
        /// Method for Download modified data radio button event
        /// </summary>
        /// <param name="sender">Instance of button</param>
        /// <param name="e">arguments</param>
        private void cbDownloadModifiedData_CheckedChanged(object sender, System.EventArgs e)
        {
            // Switching to modified data also drops forced runtime and unchecks the four clearing
            // boxes before the enable pass.
            communicationCDC.m_byOption = 2; // INFO :: CommonDefine.h 상수 값 참조
            communicationCDC.m_bForceRuntime = false;
            downloadDialog.cbClearKeepRegister.Checked = false;
            downloadDialog.cbClearAlarmLog.Checked = false;
            downloadDialog.cbClearDataLog.Checked = false;
            downloadDialog.cbClearOperationLog.Checked = false;
            this.EnableDisableControls();

            // Checked is tested because this handler also runs when the button is unchecked. Only
            // a real switch to modified data in NO mode unchecks the runtime and font boxes.
            if (((downloadDialog.cbDownloadModifiedData.Checked) 
                && (communicationCDC.m_eMultiDrop == e_MultiDrop.NO)))
            {
                downloadDialog.chDownloadRuntimesystem.Checked = false;
                downloadDialog.chDownloadStandardOptionalFonts.Checked = false;
            }
        }

        /// <summary>
        /// Method for enabling Disabling the controls
        /// </summary>
        private void EnableDisableControls()
        {
            // Locked case: every FD download, and modified-data downloads in NO mode on non-Linux
            // types. Example: NO mode, non-Linux, m_byOption 2 disables the runtime, OS, clearing
            // and expansion module controls and unchecks expansion module. With m_byOption 3, all
            // of them are enabled and Customize follows the expansion module box.
            if (communicationCDC.m_eMultiDrop == e_MultiDrop.FD || (communicationCDC.m_eMultiDrop == e_MultiDrop.NO && !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && communicationCDC.m_byOption == 2))
            {
                downloadDialog.chDownloadRuntimesystem.Enabled = false;
                downloadDialog.chkOSandRuntime.Enabled = false;
                this.EnableDisableClearingControls(false);

                this.downloadDialog.chkExpasionModule.Checked = false;
                this.downloadDialog.chkExpasionModule.Enabled = false;
                this.downloadDialog.btnCustomize.Enabled = false;
            }
            else
            {
                downloadDialog.chDownloadRuntimesystem.Enabled = true;
                downloadDialog.chkOSandRuntime.Enabled = true;
                this.EnableDisableClearingControls(true);

                this.downloadDialog.chkExpasionModule.Enabled = true;
                this.downloadDialog.btnCustomize.Enabled = this.downloadDialog.chkExpasionModule.Checked;
            }

            // Whatever the mode, the font box is enabled only with option 3.
            if (communicationCDC.m_byOption == 2)
            {
                downloadDialog.chDownloadStandardOptionalFonts.Enabled = false;
            }
            else
            {
                downloadDialog.chDownloadStandardOptionalFonts.Enabled = true;
            }

            // The external memory boxes are re-evaluated after every enable pass.
            this.SetExternalMemoryControlCheckState();
        }

        private void SetExternalMemoryControlCheckState()
        {
            // Each box is paired with the INI key that btnDownload_Click writes back for it, so
            // the last choice is restored the next time the dialog opens.
            this.SetCheckBoxValue(this.downloadDialog.chDownloadRecipeFiles, "DownloadReceipeDataToCF");
            this.SetCheckBoxValue(this.downloadDialog.chDownloadPictureFiles, "DownloadPictureDataToCF");
            this.SetCheckBoxValue(this.downloadDialog.chDownloadSoundFiles, "DownloadSoundDataToCF");
            this.SetCheckBoxValue(this.downloadDialog.chkDownloadWebPageFiles, "DOWANLOAD_WEB_PAGE_DATA_TO_EXMEMORY");
        }

        private void SetCheckBoxValue(CheckBoxX checkBox, string key)
        {
            // A disabled box is always unchecked; EnableDisabledExternalMemoryControls disables it
            // when the project sets no such files for external memory. FD mode checks every
            // enabled box. Otherwise the INI value decides, and a missing or blank value means
            // checked.
            if (checkBox.Enabled)
            {
                if (this.communicationCDC.m_eMultiDrop == e_MultiDrop.FD)
                {
                    checkBox.Checked = true;
                }
                else
                {
                    checkBox.Checked = this.GetCheckBoxValue(key, isCheckIfValueExist: true);
                }
            }
            else
            {
                checkBox.Checked = false;
            }
        }

        private bool GetCheckBoxValue(string key, bool isCheckIfValueExist)
        {
            bool result;
            var value = ConfigurationDataBase.Default.GetValueFromIni(
                "COMMUNICATIONSETTINGS", key, "NV4PREFERENCES.INI");
            // Reads the key from the COMMUNICATIONSETTINGS section of NV4PREFERENCES.INI. A
            // missing or blank value returns isCheckIfValueExist, so the caller decides what
            // absence means: external memory boxes default to checked, clearing boxes to
            // unchecked.
            if (value == null || (value.Trim() == string.Empty))
            {
                result = isCheckIfValueExist;
            }
            else if ("0".Equals(value))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Method for initializing the control while showing the dialog
        /// </summary>
        private void InitControlsForCommunicationSettings()
        {
            // The port label and list layout are set first; the rest of the setup reads the same
            // mode.
            this.SetPortName();

            // The enum's zero value picks the operation interface label; any other mode picks the
            // memory access label.
            downloadDialog.lblCommunicateWith.Text = communicationCDC.m_eMultiDrop == 0 ? XMLResourceManager.Default.GetMLString("WNV_COMM_OPERATION_INTERFACE_50")
                : XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_MEMORY_50");

            // FD forces Download All, disables the modified-data choice and sets option 3
            // directly, so a stored option 2 cannot survive in FD mode.
            if (communicationCDC.m_eMultiDrop == e_MultiDrop.FD)
            {
                downloadDialog.cbDownloadAll.Checked = true;
                downloadDialog.cbDownloadModifiedData.Enabled = false;
                downloadDialog.lblPortTitle.Enabled = false;
                communicationCDC.m_byOption = 3; // INFO :: CommonDefine.h 상수 값 참조
            }
            else
            {
                // Any stored option other than 2 selects Download All.
                switch (communicationCDC.m_byOption)
                {
                    case 2:
                        downloadDialog.cbDownloadAll.Checked = false;
                        downloadDialog.cbDownloadModifiedData.Checked = true;
                        break;

                    default:
                        downloadDialog.cbDownloadAll.Checked = true;
                        downloadDialog.cbDownloadModifiedData.Checked = false;
                        break;
                }

                downloadDialog.cbDownloadModifiedData.Enabled = true;
                downloadDialog.lblPortTitle.Enabled = true;
            }

            // FD preselects the runtime, OS and all four clearing boxes. Fonts are preselected
            // except on Linux types.
            if (communicationCDC.m_eMultiDrop == e_MultiDrop.FD)
            {
                downloadDialog.chDownloadRuntimesystem.Checked = true;
                downloadDialog.chDownloadStandardOptionalFonts.Checked = !CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries();
                downloadDialog.cbClearKeepRegister.Checked = true;
                downloadDialog.cbClearAlarmLog.Checked = true;
                downloadDialog.cbClearDataLog.Checked = true;
                downloadDialog.cbClearOperationLog.Checked = true;
                // The handler is detached around this assignment. Setting Checked here therefore
                // does not run ChkOSandRuntime_CheckedChanged and its changes to the clearing
                // boxes, the external device panel and auto-run.
                this.downloadDialog.chkOSandRuntime.CheckedChanged -= this.ChkOSandRuntime_CheckedChanged;
                downloadDialog.chkOSandRuntime.Checked = true;
                this.downloadDialog.chkOSandRuntime.CheckedChanged += this.ChkOSandRuntime_CheckedChanged;

                downloadDialog.panelExternalDevice.Enabled = true;
                downloadDialog.lblExternalDevice.Enabled = true;

            }
            else
            {
                // Outside FD mode nothing is forced on: the runtime, OS and font boxes start
                // unchecked. Unchecking chkOSandRuntime here does run its handler when the value
                // actually changes.
                downloadDialog.chDownloadRuntimesystem.Checked = false;
                downloadDialog.chkOSandRuntime.Checked = false;
                downloadDialog.chDownloadStandardOptionalFonts.Checked = false;

                // The clearing boxes come from the INI, defaulting to unchecked. The exception is
                // a mode change from btnChange_Click, where the user's current ticks are kept.
                if (!this.isInvokeFromComSettings)
                {
                    downloadDialog.cbClearKeepRegister.Checked
                        = this.GetCheckBoxValue("Initialize LK & LKR Address Data", isCheckIfValueExist: false);
                    downloadDialog.cbClearAlarmLog.Checked
                        = this.GetCheckBoxValue("InitializeAlarmLogData", isCheckIfValueExist: false);
                    downloadDialog.cbClearDataLog.Checked
                        = this.GetCheckBoxValue("InitializeDataLogData", isCheckIfValueExist: false);
                    downloadDialog.cbClearOperationLog.Checked
                        = this.GetCheckBoxValue("InitializeOperationLogData", isCheckIfValueExist: false);
                }
            }

            // These visibilities depend only on the OI type.
            this.downloadDialog.chDownloadSoundFiles.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable();
            this.downloadDialog.panelExpansionModule.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();
            // Runs after all the check states above are set, so its Enabled settings and external
            // memory check states are applied last.
            EnableDisableControls();
            this.InitialLinuxRelatedControls();
        }
        private void InitialLinuxRelatedControls()
        {
            // True when the current OI type is a Linux series.
            bool success = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries();
            this.downloadDialog.grpDownloadData.Visible = !success;
            // Linux types hide the general download group and the runtime panel and show the Linux
            // panel, which stays hidden in FD mode.
            this.downloadDialog.panelLinux.Visible = success && !(this.communicationCDC.m_eMultiDrop == e_MultiDrop.FD);
            // Auto-run is offered only when the OI type has the control function, the same
            // condition btnDownload_Click uses when it reads the box.
            this.downloadDialog.chkAutoRunPLC.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
            //linux series does not contain the runtime system and OS
            downloadDialog.panelItron.Visible = !success;

        }

        /// <summary>
        /// Method for cancel button event
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // No DialogResult is set; closing a modal WinForms form this way leaves it as Cancel.
            downloadDialog.Close();
        }

        /// <summary>
        /// Method for download button event
        /// </summary>
        private void btnDownload_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The comparison delegate is created once and reused by later downloads.
                if (null == Helper.ToCompareExpansionModuleData)
                {
                    Helper.ToCompareExpansionModuleData = new Helper.CompareExpansionModuleData(WNVManager.Default.CompareExpansionModuleData);
                }

                // The font and expansion module choices are stored before any check that can
                // return early, so they remain in the shared objects even if the download is
                // abandoned.
                communicationCDC.m_bDownloadOptionalFont = downloadDialog.chDownloadStandardOptionalFonts.Checked;
                WNVManager.Default.ExpansionModuleDownloadData.ExpansionModuleDataSetting.IsUpdateExpansionModule = downloadDialog.chkExpasionModule.Checked;
                communicationCDC.ExpansionModuleDownloadData = WNVManager.Default.ExpansionModuleDownloadData;

                // Only a font download triggers the size check. On failure the dialog stays open
                // with focus on the font box.
                if (communicationCDC.m_bDownloadOptionalFont)
                {
                    var result = ValidateDownloadSize();

                    if (!result)
                    {
                        downloadDialog.chDownloadStandardOptionalFonts.Focus();
                        return;
                    }
                }

                // Forced runtime applies only under option 3. Linux types then always clear it and
                // use the OS flag instead.
                if (communicationCDC.m_byOption == 3)
                {
                    communicationCDC.m_bForceRuntime = downloadDialog.chDownloadRuntimesystem.Checked;
                }
                else
                {
                    communicationCDC.m_bForceRuntime = false;
                }

                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    communicationCDC.IsDownloadOS = downloadDialog.chkOSandRuntime.Checked;
                    communicationCDC.m_bForceRuntime = false;
                }
                // Without the control function, the auto-run flag is always false, whatever the
                // hidden box holds.
                communicationCDC.IsAutoRunPLC = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() ? downloadDialog.chkAutoRunPLC.Checked : false;
                communicationCDC.m_bInitializeLK_LKRAddressData = downloadDialog.cbClearKeepRegister.Checked;
                communicationCDC.IsClearAlarmLogData = downloadDialog.cbClearAlarmLog.Checked;
                communicationCDC.IsClearDataLogData = downloadDialog.cbClearDataLog.Checked;
                communicationCDC.IsClearOperationLogData = downloadDialog.cbClearOperationLog.Checked;
                // The LK and LKR capacities come from the project settings, not from the dialog.
                communicationCDC.LKCapacity = WNVManager.Default.projectCDC.ProjectSettingCDC.MaxLKAddress;
                communicationCDC.LKRCapacity = WNVManager.Default.projectCDC.ProjectSettingCDC.MaxLKRAddress;
                communicationCDC.HashCode = SerializationManager.Default.HashCodeForL2f;
                communicationCDC.m_eDownloadCFPictureData =
                    downloadDialog.chDownloadPictureFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                communicationCDC.m_eDownloadCFRecipeData =
                    downloadDialog.chDownloadRecipeFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                communicationCDC.m_eDownloadCFSoundData =
                    downloadDialog.chDownloadSoundFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                communicationCDC.DownloadWebPageDataToExternalMemory =
                    downloadDialog.chkDownloadWebPageFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                communicationCDC.CFAccessFolder = WNVManager.Default.projectSettingCDC.CFAccessFolder;

                // Authentication is asked for only when all four hold: the OI type supports font
                // dictionaries, the font information uses dictionary data, fonts are being
                // downloaded, and the public INI's AuthenticationOfKanjiDictionary value differs
                // from the literal compared here. Any result other than OK abandons the download
                // and leaves the dialog open.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled()
                    && Helper.IsDictionaryDataUsed(communicationCDC.m_dwFontInformation)
                    && downloadDialog.chDownloadStandardOptionalFonts.Checked
                    && ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES_PUBLIC.INI", "FONT", "AuthenticationOfKanjiDictionary", string.Empty) != "5521")
                {
                    var kanjiAuthenticationHandler = new FontDictionaryAuthenticationDlgHandler();
                    var dialogResult = kanjiAuthenticationHandler.CheckResult;
                    if (dialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }

                // A runtime or OS download has forced the clearing boxes checked, so their INI
                // keys are saved as 0 instead. The next dialog therefore starts with them
                // unchecked rather than inheriting the forced state. Otherwise the user's actual
                // choices are saved as 0 or 1.
                if (downloadDialog.chDownloadRuntimesystem.Checked || downloadDialog.chkOSandRuntime.Checked)
                {
                    ConfigurationDataBase.Default.SetValueForIniFile(
                       "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                       "Initialize LK & LKR Address Data", 0);
                    ConfigurationDataBase.Default.SetValueForIniFile(
                      "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                      "InitializeAlarmLogData", 0);
                    ConfigurationDataBase.Default.SetValueForIniFile(
                      "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                      "InitializeDataLogData", 0);
                    ConfigurationDataBase.Default.SetValueForIniFile(
                      "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                      "InitializeOperationLogData", 0);
                }
                else
                {
                    ConfigurationDataBase.Default.SetValueForIniFile(
                        "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                        "Initialize LK & LKR Address Data",
                        Convert.ToInt32(this.communicationCDC.m_bInitializeLK_LKRAddressData));
                    ConfigurationDataBase.Default.SetValueForIniFile(
                        "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                        "InitializeAlarmLogData",
                        Convert.ToInt32(this.communicationCDC.IsClearAlarmLogData));
                    ConfigurationDataBase.Default.SetValueForIniFile(
                        "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                        "InitializeDataLogData",
                        Convert.ToInt32(this.communicationCDC.IsClearDataLogData));
                    ConfigurationDataBase.Default.SetValueForIniFile(
                        "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                        "InitializeOperationLogData",
                        Convert.ToInt32(this.communicationCDC.IsClearOperationLogData));
                }
                // The four external memory choices are saved as the integer value of their
                // eCheckState. SetExternalMemoryControlCheckState reads them back through
                // GetCheckBoxValue.
                ConfigurationDataBase.Default.SetValueForIniFile(
                       "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                       "DownloadReceipeDataToCF", Convert.ToInt32(this.communicationCDC.m_eDownloadCFRecipeData));
                ConfigurationDataBase.Default.SetValueForIniFile(
                       "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                       "DownloadPictureDataToCF", Convert.ToInt32(this.communicationCDC.m_eDownloadCFPictureData));
                ConfigurationDataBase.Default.SetValueForIniFile(
                       "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                       "DownloadSoundDataToCF", Convert.ToInt32(this.communicationCDC.m_eDownloadCFSoundData));
                ConfigurationDataBase.Default.SetValueForIniFile(
                       "NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS",
                       "DOWANLOAD_WEB_PAGE_DATA_TO_EXMEMORY", Convert.ToInt32(this.communicationCDC.DownloadWebPageDataToExternalMemory));
                // The preferences are written before the runtime confirmation and the font file
                // step, so they persist even if the user declines afterwards.
                ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");

                // Stored so that LoadDialogInformation restores the same download mode next time.
                WNVManager.Default.DownloadDataOption = communicationCDC.m_byOption;

                if (communicationCDC.m_eMultiDrop == e_MultiDrop.NO)
                {
                    // A forced runtime download needs a Yes from the user; No leaves the dialog
                    // open.
                    if (communicationCDC.m_bForceRuntime)
                    {
                        if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FORCIBLY_DOWNLOAD_THE_RUNTIME_SYSTEM_50"),
                             XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    fontFile.CreateDownloadFontFile();

                    // Port type 3 goes through EthernetDownload, which closes the dialog only if
                    // target selection succeeds. Port type 2 closes with OK directly. Any other
                    // port type leaves the dialog open.
                    if (communicationCDC.m_byPortType == 3)
                    {
                        EthernetDownload();
                    }
                    else if (communicationCDC.m_byPortType == 2)
                    {
                        downloadDialog.DialogResult = DialogResult.OK;
                        downloadDialog.Close();
                    }
                }
                else if (communicationCDC.m_eMultiDrop == e_MultiDrop.FD)
                {
                    // FD downloads also ask for the memory card drive. The chosen drive and folder
                    // replace the CFAccessFolder taken from the project settings above; cancelling
                    // keeps the dialog open.
                    fontFile.CreateDownloadFontFile();

                    // Change CF path of recipe for FD		
                    var recipeDataSettingCDC = new RecipeDataSettingCDC();
                    var receipeMemoryCardDriveDlgHandler = new
                            ReceipeMemoryCardDriveDlgHandler(recipeDataSettingCDC, calledFromDownload: true);

                    if (DialogResult.OK == receipeMemoryCardDriveDlgHandler.ReceipeMemoryCardDriveDialog.DialogResult)
                    {
                        communicationCDC.CFDrive = recipeDataSettingCDC.CFDrive;
                        communicationCDC.CFAccessFolder = recipeDataSettingCDC.CFAccessFolder;
                    }
                    else
                    {
                        return;
                    }

                    downloadDialog.DialogResult = DialogResult.OK;
                    downloadDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the dialog stays open without a message to the user.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Etherent download according to FL-Net card or direct LAN card.
        /// </summary>
        private void EthernetDownload()
        {
            // If the adapter is not alive, nothing happens and the download dialog stays open.
            if (WNVManager.Default.IsSelectedAdapterAlive())
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported())
                {
                    // Counts the rows the user ticked in the grid.
                    var itemCount = WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Where(cdc => cdc.IsSelected).Count();
                    if (itemCount == 0)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_NO_IPADDRESS_CHECKED"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        downloadDialog.dgvTargetList.Select();

                        return;
                    }

                    // The validation receives whether this is a modified-data download and how
                    // many targets are ticked. A false result returns focus to the grid.
                    var isValidDownload = WNVManager.Default.ModifiedDownloadValidation(communicationCDC.m_byOption == 2, itemCount);

                    if (!isValidDownload)
                    {
                        downloadDialog.dgvTargetList.Select();
                        return;
                    }

                    var checkedList = WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Where(info => info.IsSelected).ToList();

                    // With exactly one target, its address and port are saved as single-unit
                    // settings, which DoSearch uses to preselect that unit next time.
                    if (checkedList.Count == 1)
                    {
                        ConfigurationDataBase.Default.OItypeData.WriteIPAddressSingleUnitSettings(checkedList[0]);
                    }

                    DeviceCommunicationManager.Default.CheckAndAddIPAddress(downloadDialog, checkedList.Select(browser => browser.IPAddress).ToList());

                    // The shared list is replaced by the ticked rows only, so unticked entries are
                    // gone from WNVManager after a download. The communication object then gets a
                    // new IPAddressCDC constructed from it.
                    WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo = checkedList;
                    //Set download communication settings if target is more than one
                    communicationCDC.m_IPAddressCDC = new IPAddressCDC(WNVManager.Default.IPAddressCDC);

                    downloadDialog.DialogResult = DialogResult.OK;
                    downloadDialog.Close();
                }
                else
                {
                    // Create the instance of Target Address dialog
                    TargetIPAddressDlgHandler targetIPAddressHandler = new TargetIPAddressDlgHandler(WNVManager.Default.IPAddressCDC, communicationCDC.m_byOption == 2);

                    // Without IP address increment, the target address dialog picks the target and
                    // is told whether this is a modified-data download. Only OK closes the
                    // download dialog.
                    if (targetIPAddressHandler.TargetIPAddressDialog.DialogResult == DialogResult.OK)
                    {
                        communicationCDC.m_IPAddressCDC = new IPAddressCDC(WNVManager.Default.IPAddressCDC);
                        downloadDialog.DialogResult = DialogResult.OK;
                        downloadDialog.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Method for setting bit in download font information
        /// </summary>
        private void SetBit(int a_iBitIndex)
        {
            // Example: an index of 3 ORs in 8 (binary 1000) and leaves the other bits unchanged.
            // C# masks a uint shift count to its low five bits, so an index of 32 sets bit 0.
            communicationCDC.m_dwFontInformation |= 1u << a_iBitIndex;
        }

        /// <summary>
        /// Initialize the project ini
        /// </summary>
        private void InitializeCommCDC(CommunicationCDC communicationCDC)
        {
            // The parameter shares the field's name, so every assignment here goes to the
            // argument. Apart from the runtime version and the runtime and loader paths read from
            // configuration, every value is a fixed literal.
            communicationCDC.m_sCaption = "Download Project";
            communicationCDC.m_sProjectPath = @"D:\OnlineDemo\";
            communicationCDC.m_byOption = 3; // INFO :: CommonDefine.h 상수 값 참조
            communicationCDC.m_bForceRuntime = false;              //forced	
            communicationCDC.m_sDriverFilePath = new List<string>();
            communicationCDC.m_unOITypeID = 0;

            // NVVersion.ini is added as a profile before it is read. NVFT1A.INI is read from the
            // profiles already loaded and is not added here.
            Configuration.AddProfile(Helper.GetConfigurationDataPath() + @"\Common\NVVersion.ini");
            communicationCDC.m_sRuntimeVersion = Configuration.Default.Profiles["NVVersion.ini"]
                .GetValue("RUNTIME", "RUNTIME3GM_VER", string.Empty);

            communicationCDC.m_sProjectName = "OnlineDemo";
            communicationCDC.m_sProjectVersion = "4.4000";
            communicationCDC.m_byDriverConnectionType = 0;
            communicationCDC.m_byProtocol1 = 5;
            communicationCDC.m_byPLCManufacturer = 1;
            communicationCDC.m_byProtocol2 = 5;

            communicationCDC.m_sDriverVersion = "";
            communicationCDC.m_eMultiDrop = e_MultiDrop.NO;
            communicationCDC.m_sTimeStamp = "";
            communicationCDC.m_dwFontInformation = 245760;
            communicationCDC.m_bDownloadOptionalFont = false;
            communicationCDC.m_sTemporaryFontDownloadFilePath = "";
            communicationCDC.m_uiDownLoadDataSize = 185864;
            // Each path is the configuration data path followed by the relative entry in the INI
            // file.
            communicationCDC.m_sRuntimeFilePath = Helper.GetConfigurationDataPath() + Configuration.Default.Profiles["NVFT1A.INI"]
                .GetValue("RUNTIME", "SYSTEM_PATH", string.Empty);

            communicationCDC.m_sLoaderFilePath = Helper.GetConfigurationDataPath() + Configuration.Default.Profiles["NVFT1A.INI"]
                .GetValue("RUNTIME", "LOADER_PATH", string.Empty);

            communicationCDC.m_dwEthernetPlusTime = 0;
            communicationCDC.CFAccessFolder = string.Empty;
            communicationCDC.CFDrive = string.Empty;

            communicationCDC.m_eOILinkState = CDC.eOILinkState.LinkStateNone;

            communicationCDC.m_dwFontLoadAddress = 3735552;
            communicationCDC.m_dwFontLoadSize = 458752;
            communicationCDC.m_iPortNo = 2101;

            communicationCDC.m_eDownloadCFRecipeData = eCheckState.E_UNCHECKED;
            communicationCDC.m_eDownloadCFSoundData = eCheckState.E_CHECKED;
            communicationCDC.m_eDownloadCFPictureData = eCheckState.E_CHECKED;
            communicationCDC.m_eActor = CDC.eActor.NO_ACTOR;
            communicationCDC.m_eShowMessageMode = CDC.eShowMessageMode.SHOW_AFTER_ALL_DOWNLOAD;
            communicationCDC.m_eLoginActor = CDC.eActor.NO_ACTOR;
            communicationCDC.m_sCompressedFilePath = "";
            communicationCDC.m_bInitializeLK_LKRAddressData = true;
            communicationCDC.m_eOIType = eOIType.GP377R_TC4;
        }

        /// <summary>
        /// Load the existing dialog data
        /// </summary>
        private void LoadDialogInformation()
        {
            // EnableDisabledExternalMemoryControls already restores m_byOption and runs the
            // control setup; this method repeats both. InitControlsForCommunicationSettings must
            // therefore give the same result when it runs twice.
            EnableDisabledExternalMemoryControls();
            communicationCDC.m_byOption = WNVManager.Default.DownloadDataOption;
            InitControlsForCommunicationSettings();
        }

        private void EnableDisabledExternalMemoryControls()
        {
            // Each external memory box is enabled only if the project sets that kind of file for
            // external memory. SetCheckBoxValue later unchecks the disabled ones.
            downloadDialog.chDownloadRecipeFiles.Enabled = WNVManager.Default.IsRecipeFilesSetForExternalMemory();
            downloadDialog.chDownloadPictureFiles.Enabled = WNVManager.Default.IsPictureFilesSetForExternalMemory();
            downloadDialog.chDownloadSoundFiles.Enabled = WNVManager.Default.IsSoundFilesSetForExternalMemory();
            downloadDialog.chkDownloadWebPageFiles.Enabled = WNVManager.Default.IsWebPageFilesSetForExternalMemory();
            communicationCDC.m_byOption = WNVManager.Default.DownloadDataOption;
            // The grid column headers get localized text here, whether or not the list ends up
            // visible.
            downloadDialog.colIPAddress.HeaderText = XMLResourceManager.Default.GetMLString("WNV_TARGETLIST_IPADDRESS");
            downloadDialog.colPortNo.HeaderText = XMLResourceManager.Default.GetMLString("WNV_TARGETLIST_PORTNO");
            downloadDialog.colOIType.HeaderText = XMLResourceManager.Default.GetMLString("WNV_TARGETLIST_OITYPE");
            downloadDialog.colObmelioAddress.HeaderText = XMLResourceManager.Default.GetMLString("WNV_TARGETLIST_OBMELIO_ADDRESS");
            InitControlsForCommunicationSettings();
        }

        private void GetExpansionModuleDataFromWindLDR()
        {
            // The shared error flag is cleared before the fetch, captured after it and cleared
            // again. Only errors raised by these calls count, and the flag is left false for later
            // users.
            WNVManager.Default.IsExpansionModuleError = false;
            List<ExpansionModuleInfo> expansionModuleInfos = WNVManager.Default.GetExpansionModuleInfoData();
            var expansionModuleCDC = new ExpansionModuleCDC();
            // The project's module list is mapped into the CDC type used by the download data.
            expansionModuleCDC.ExpansionModuleDataListFromProjectSetting =
              AutoMapperManager.Mapping<List<ExpansionModuleInfo>, List<ExpansionModuleDataCDC>>(expansionModuleInfos);
            // The latest software data is looked up for two module type codes: ANALOG_MODULE_1
            // fills AnalogModuleSoftwareData and ANALOG_MODULE_16 fills DigitalModuleSoftwareData.
            expansionModuleCDC.AnalogModuleSoftwareData = WNVManager.Default.GetExpansionModuleLatestSoftWareData(
                WNVManager.Default.GetExpansionModuleSoftwareInfoData(PLCTypeCode.ANALOG_MODULE_1));
            expansionModuleCDC.DigitalModuleSoftwareData = WNVManager.Default.GetExpansionModuleLatestSoftWareData(
                WNVManager.Default.GetExpansionModuleSoftwareInfoData(PLCTypeCode.ANALOG_MODULE_16));

            // Stored in WNVManager so that btnDownload_Click can set IsUpdateExpansionModule on it
            // and hand it to the communication object.
            WNVManager.Default.ExpansionModuleDownloadData = expansionModuleCDC;
            isGetExpansionModuleFailed = WNVManager.Default.IsExpansionModuleError;
            WNVManager.Default.IsExpansionModuleError = false;
        }

        /// <summary>
        /// Validate the project size and Download font size
        /// </summary>
        /// <returns></returns>
        private bool ValidateDownloadSize()
        {
            bool result = true;
            // Compares the project data size with the queried maximum; an equal size passes.
            // Example: with a maximum of 500000 and project data of 520000, the message shows both
            // numbers and the method returns false.
            var maxProjectDataSize = (uint)ConfigurationDataBase.Default.ProjectData.QueryMaxProjectDataSize();
            var projectDataSize = WINDLDR.MainForm.DownloadSize();

            if (projectDataSize > maxProjectDataSize)
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_THE_DOWNLOAD_DATA_SIZE_OF_PROJECT_IS_OVER_THE_LIMIT_50"), projectDataSize, maxProjectDataSize),
                            XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Method for show list view
        /// </summary>
        /// <param name="item"> List view item</param>
        /// <param name="subItem">List view sub item</param>
        /// <param name="updateLastItem">Enable to update last item</param>
        delegate void SetListView(string item, string subItem, bool updateLastItem);

        /// <summary>
        /// Method for show progress bar
        /// </summary>
        /// <param name="percentage">progress bar percentage</param>
        /// <param name="bytesTransfered">Bytes Transfered</param>
        delegate void SetProgressBar(int percentage, int bytesTransfered);
    }
}
