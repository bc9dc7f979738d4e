/*
 * Shows a modal dialog where the user picks whether to download digital and/or analog
 * expansion-module software, then records the choice in one of two places depending on where the
 * dialog was opened. Construction runs the whole flow: Init creates the dialog,
 * SetDialogInformation loads module data and labels the controls, SubscribeEvents wires the
 * handlers, and ShowDialog blocks until the form closes, after which the form is disposed. When
 * opened from the online ribbon, BtnOK_Click asks the IsMonitorRunning callback and, if no monitor
 * is running, prepares the shared communication settings for a download. Otherwise the selection
 * is stored back in WNVManager's ExpansionModuleDownloadData, and the outcome is exposed through
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.WCFNetNamedPipeService;
using GartaVan.AutoMapperHelpCommon;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WINDLDR.DialogEventHandlers
{
    /// <summary>
    /// Handler of Expansion Module Download Dialog
    /// </summary>
    public class ExpansionModuleDialogHandler
    {
        /// <summary>
        /// Download Expansion Module settings Dialog
        /// </summary>
        private ExpansionModuleDownloadDialog expansionModuleDownloadDialog;
        
        /// <summary>
        /// Expansion Module download setting CDC
        /// </summary>
        private ExpansionModuleCDC expansionModuleDownloadData;
        
        /// <summary>
        /// Check if Download from Online Ribbon or download from Project Setting
        /// </summary>
        private bool isStartFromOnlineRibbon = false;

        /// <summary>
        /// Dialog Result value
        /// </summary>
        private DialogResult dialogResult;

        /// <summary>
        /// Gets the Dialog result.
        /// </summary>
        public DialogResult DialogResult
        {
            // Left at its default DialogResult.None unless BtnOK_Click runs, so closing the form
            // any other way reports None, not Cancel.
            get { return dialogResult; }
        }

        /// <summary>
        /// Called with a localized message before a ribbon download; a true return means a monitor
        /// is running, and the result is then turned into Cancel.
        /// </summary>
        public delegate bool IsMonitorRunning(string errMessage);
        public IsMonitorRunning DoIsMonitorRunning = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpansionModuleDialogHandler" /> class.
        /// </summary>
        public ExpansionModuleDialogHandler()
            : this(null, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpansionModuleDialogHandler" /> class.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="isRibbonClick">if set to <c>true</c> [is ribbon click].</param>
        public ExpansionModuleDialogHandler(IsMonitorRunning method,bool isRibbonClick)
        {
            // The callback is only invoked in ribbon mode; the parameterless constructor passes
            // null together with false, so it never reaches that call.
            this.DoIsMonitorRunning = method;
            isStartFromOnlineRibbon = isRibbonClick;
            // A fresh CDC is created here, but in project-setting mode
            // GetExpansionModuleDataFromWindLDR replaces it with the manager's stored object.
            expansionModuleDownloadData = new ExpansionModuleCDC();
            // Init shows the dialog modally and disposes it, so by the time the constructor
            // returns the user has finished and DialogResult holds the outcome.
            this.Init();
        }

        /// <summary>
        /// Enables the or disables the OK button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ModuleType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // OK is enabled only while at least one module type is checked: digital checked
                // with analog unchecked gives true, while both unchecked gives false.
                expansionModuleDownloadDialog.btnOk.Enabled = expansionModuleDownloadDialog.chkAnalog.Checked ||
                    expansionModuleDownloadDialog.chkDigital.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Expansion module download  dialog loads.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void expansionModuleDownloadDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Only project-setting mode restores a previous selection; ribbon mode keeps the
                // checkboxes in the state the dialog was created with.
                if (!isStartFromOnlineRibbon && WindOINV3.WNVManager.Default.ExpansionModuleDownloadData != null
                    && WindOINV3.WNVManager.Default.ExpansionModuleDownloadData.ExpansionModuleDataSetting != null)
                {
                    ExpansionModuleCustomizeSettingCDC expansionModuleCustomizeData =
                        WindOINV3.WNVManager.Default.ExpansionModuleDownloadData.ExpansionModuleDataSetting;

                    // The saved flags are applied only when at least one is true, so a stored
                    // "neither" does not clear the initial states; setting CheckState raises
                    // CheckedChanged, which recomputes whether OK is enabled.
                    if (expansionModuleCustomizeData.IsDigitalUpdated || expansionModuleCustomizeData.IsAnalogUpdated)
                    {
                        expansionModuleDownloadDialog.chkDigital.CheckState = expansionModuleCustomizeData.IsDigitalUpdated ?
                            CheckState.Checked : CheckState.Unchecked;

                        expansionModuleDownloadDialog.chkAnalog.CheckState = expansionModuleCustomizeData.IsAnalogUpdated ?
                            CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Btns the ok_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // OK is recorded first and downgraded to Cancel below if a monitor is running; if
                // an exception is thrown, the result becomes Cancel and the dialog stays open.
                dialogResult = DialogResult.OK;
                // Writes the checkbox state into expansionModuleDownloadData before it is passed
                // on to either destination below.
                this.SaveDownloadSetting();

                if (isStartFromOnlineRibbon)
                {
                    // A true return means a monitor is running, so nothing is prepared and the
                    // result becomes Cancel, though the dialog still closes below.
                    if (!DoIsMonitorRunning(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE1_50")))
                    {
                        CommunicationCDC commCDC = WindOINV3.WNVManager.Default.CommunicationCDC;
                        // The communication info is set first, and the message mode, actor and
                        // caption are then written on the same commCDC reference.
                        WindOINV3.WNVManager.Default.SetCommunicationInfo(commCDC);
                        commCDC.m_eShowMessageMode = WindOINV3.CDC.eShowMessageMode.eSMM_Data;
                        commCDC.m_eActor = WindOINV3.CDC.eActor.eActor_DownloadExpansionModuleDialog;
                        commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_DOWNLOAD_DIALOG_TITLE_50");
                        // The download receives a new ExpansionModuleCDC built from the handler's
                        // data rather than the handler's own object.
                        WindOINV3.WNVManager.Default.CommunicationCDC.ExpansionModuleDownloadData = new ExpansionModuleCDC(expansionModuleDownloadData);
                    }
                    else
                    {
                        dialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    // In project-setting mode expansionModuleDownloadData is the manager's own
                    // stored object, so SaveDownloadSetting has already changed it; this line then
                    // stores a new CDC built from it.
                    WindOINV3.WNVManager.Default.ExpansionModuleDownloadData = new ExpansionModuleCDC(expansionModuleDownloadData);
                }
                // Close runs in both modes, including when the monitor check turned the result
                // into Cancel.
                expansionModuleDownloadDialog.Close();
            }
            catch (Exception ex)
            {
                dialogResult = DialogResult.Cancel;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #region Private Methods

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            try
            {
                ((DialogFactory)DialogFactory.Default).DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.ExpansionModuleDownloadDialog;
                // CreateDialog takes no argument, so the DialogType set just above on the shared
                // factory is what selects this dialog kind.
                expansionModuleDownloadDialog = DialogFactory.Default.CreateDialog() as ExpansionModuleDownloadDialog;
                WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(expansionModuleDownloadDialog);

                // Data and labels are set before SubscribeEvents and ShowDialog, so the Load
                // handler runs against the final module data.
                this.SetDialogInformation();
                this.SubscribeEvents();
                // ShowDialog blocks until the form closes, and Load fires inside it, which is why
                // the Load handler is attached beforehand.
                expansionModuleDownloadDialog.ShowDialog();
                expansionModuleDownloadDialog.Dispose();
            }
            catch (Exception ex)
            {
                // An exception while loading data or labelling skips ShowDialog, so the dialog is
                // never shown and DialogResult stays None.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            expansionModuleDownloadDialog.btnOk.Click += new EventHandler(BtnOK_Click);
            expansionModuleDownloadDialog.Load += new EventHandler(expansionModuleDownloadDialog_Load);
            // Both checkboxes share one handler because whether OK is enabled depends on their
            // combined state.
            expansionModuleDownloadDialog.chkAnalog.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
            expansionModuleDownloadDialog.chkDigital.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
        }

        /// <summary>
        /// Gets the expansion module data From WindLDR.
        /// </summary>
        private void GetExpansionModuleDataFromWindLDR()
        {
            // The error flag is cleared before and again after the fetches, so any flag raised
            // while reading module data is not left set.
            WindOINV3.WNVManager.Default.IsExpansionModuleError = false;
            List<ExpansionModuleInfo> datalist = WindOINV3.WNVManager.Default.GetExpansionModuleInfoData();

            if (isStartFromOnlineRibbon)
            {
                // Ribbon mode builds fresh data: the module list is mapped with AutoMapper, and
                // each module type gets its latest software entry.
                expansionModuleDownloadData.ExpansionModuleDataListFromProjectSetting = AutoMapperManager.Mapping
                    <List<ExpansionModuleInfo>, List<ExpansionModuleDataCDC>>(datalist);

                expansionModuleDownloadData.AnalogModuleSoftwareData
                    = WindOINV3.WNVManager.Default.GetExpansionModuleLatestSoftWareData(WindOINV3.WNVManager.Default.GetExpansionModuleSoftwareInfoData(WindOINV3.CDC.PLCTypeCode.eModuleTypeANALOG_8AD4DA_1));
               
                expansionModuleDownloadData.DigitalModuleSoftwareData
                    = WindOINV3.WNVManager.Default.GetExpansionModuleLatestSoftWareData(WindOINV3.WNVManager.Default.GetExpansionModuleSoftwareInfoData(WindOINV3.CDC.PLCTypeCode.eModuleTypeDIGITAL_16ER));
            }
            else
            {
                // Project-setting mode reuses the manager's stored object by reference instead of
                // the one made in the constructor; if it is null, SetControls throws and Init logs
                // the error without showing the dialog.
                expansionModuleDownloadData = WindOINV3.WNVManager.Default.ExpansionModuleDownloadData;
            }
            WindOINV3.WNVManager.Default.IsExpansionModuleError = false;
        }

        /// <summary>
        /// Sets the controls.
        /// </summary>
        private void SetControls()
        {
            // The software version is inserted into the localized label template, so both
            // software-data entries must be non-null here.
            expansionModuleDownloadDialog.chkDigital.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_DIGITAL_50"),
                expansionModuleDownloadData.DigitalModuleSoftwareData.Version);
            expansionModuleDownloadDialog.chkAnalog.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_ANALOG_50"),
                expansionModuleDownloadData.AnalogModuleSoftwareData.Version);

            // The button is labelled for download in ribbon mode, where pressing it prepares a
            // download, and as a plain OK in project-setting mode, where it only saves the choice.
            if (isStartFromOnlineRibbon)
            {
                expansionModuleDownloadDialog.btnOk.Text = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_50");
            }
            else
            {
                expansionModuleDownloadDialog.btnOk.Text = XMLResourceManager.Default.GetMLString("WNV_OK_50");
            }
        }

        /// <summary>
        /// Save Download Setting
        /// </summary>
        private void SaveDownloadSetting()
        {
            // IsUpdateExpansionModule is always set to true, while the two type flags copy the
            // checkboxes; ExpansionModuleDataSetting must be non-null.
            expansionModuleDownloadData.ExpansionModuleDataSetting.IsUpdateExpansionModule = true;
            expansionModuleDownloadData.ExpansionModuleDataSetting.IsAnalogUpdated = expansionModuleDownloadDialog.chkAnalog.Checked;
            expansionModuleDownloadData.ExpansionModuleDataSetting.IsDigitalUpdated = expansionModuleDownloadDialog.chkDigital.Checked;
        }

        /// <summary>
        /// Sets the dialog information.
        /// </summary>
        private void SetDialogInformation()
        {
            // Data is loaded before SetControls because the checkbox labels read the software
            // versions from it.
            this.GetExpansionModuleDataFromWindLDR();
            this.SetControls();
        }
        #endregion
    }
}
