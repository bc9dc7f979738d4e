/*
 * Edits one FTP file transfer entry in a modal dialog. The entry covers source and destination (a
 * drive name or a configured FTP server), a fixed path or a path read from a device address, copy
 * or move, same-file handling, result devices and a trigger condition. The constructor stores the
 * start mode and data object, then Init builds the General and trigger condition tabs, fills them
 * from ftpFileTransferDataCopy, attaches handlers and shows the dialog. Construction therefore
 * returns only after the dialog closes. On OK, SaveData validates, saves the trigger condition
 * and, if both pass, writes the General tab back, sets DlgResult to OK and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;

namespace WINDLDR.DialogEventHandlers
{
    /// <summary>
    /// Builds on PartObjectPropertiesDlgHandler for the trigger condition tab, using its
    /// objTriggerConditionSettingCDC, triggerConditionPropertiesTabPage, newPartLabelCDC and
    /// m_ValidateChild members, and adds the General tab logic for source, destination and transfer
    /// actions.
    /// </summary>
    public class FTPIndividualSettingDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        ///  XML keyword.
        /// </summary>
        private const string XML_KEY_WORD = "TXT=";
        /// <summary>
        /// Holds the reference to new dlg object created for part properties.
        /// </summary>
        FTPIndividualSettingDialog ftpIndividualSettingDialog;

        /// <summary>
        /// Panel and tab item of the General tab; CreateTabPage fills both through its ref
        /// parameters, and generalTabItem is the tab FocusControlInGeneralTab selects before
        /// focusing a control.
        /// </summary>
        DevComponents.DotNetBar.TabControlPanel generalTabCtrlPanel;
        DevComponents.DotNetBar.TabItem generalTabItem;
        /// <summary>
        /// User control holding every source, destination and action control this handler reads and
        /// writes; it exists only after InitTabPages has run inside Init, so no handler or helper
        /// here may run earlier.
        /// </summary>
        FTPIndividualSettingGeneralTabPage ftpIndividualSettingGeneralTabPage;

        /// <summary>
        /// Holds the reference to tabpage where control should focused when dlg opens.
        /// </summary>
        private FTPFileTransferIndividualSettingMode tabPageStartMode;

        /// <summary>
        /// Holds FTP file transfer data.
        /// </summary>
        FTPFileTransferSettingCDC ftpFileTransferDataCopy;

        /// <summary>
        /// Holds FTP file transfer data.
        /// </summary>
        FTPFileTransferSettingCDC ftpFileTransferData;

        /// <summary>
        /// Holds FTP file transfer data.
        /// </summary>
        public FTPFileTransferSettingCDC GetFtpFileTransferData
        {
            get
            {
                // Returns ftpFileTransferData, not ftpFileTransferDataCopy, which is the object
                // every load, handler update and save step of this class works on.
                return ftpFileTransferData;
            }
        }
        /// <summary>
        /// Caption of the trigger condition tab set in InitTabPages; the General tab caption uses
        /// generalTabTitleString instead.
        /// </summary>
        private string triggerConditionTabTitleString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
        #region Strings
        /// <summary>
        /// The two same-file captions; InitialSameFileComboBox adds them in this order, and
        /// SaveData maps a selected text equal to comboItemCancelSameFile to NoOverWrite and any
        /// other text to Overwrite.
        /// </summary>
        private string comboItemCancelSameFile = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SAMEFILE_CANCEL_50");
        private string comboItemOverWrite = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SAMEFILE_OVERWRITE_50");
        /// <summary>
        /// Shown in a range label in place of an end address when stepping the start address
        /// forward runs past the end of the device range.
        /// </summary>
        private string outofRange = XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50");
        /// <summary>
        /// Drive names taken once at construction and compared by text with combo items; a combo
        /// item equal to neither is treated as an FTP server entry of the form number.name.
        /// </summary>
        public string sdMemoryText = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName();
        public string usbText = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName();

        /// <summary>
        /// Title and error texts handed to the WNVManager device checks in ValidationOnOK;
        /// errorMsg12 is shown directly when neither source nor destination is a drive.
        /// </summary>
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMsg9 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG9_50");
        private string errorMsg10 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG10_50");
        private string errorMsg12 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG12_50");
        private string errorMsg14 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG14_50");
        #endregion
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="startMode">start mode from FTPIndividualSettingMode</param>
        /// <param name="ftpFileTransferCDC">ftp file transfer cdc data</param>
        public FTPIndividualSettingDlgHandler(FTPFileTransferIndividualSettingMode startMode, FTPFileTransferSettingCDC ftpFileTransferCDC)
        {
            // The start mode only decides, in InitTabPages, whether the trigger condition tab is
            // selected when the dialog opens.
            tabPageStartMode = startMode;
            // The passed object is held as ftpFileTransferDataCopy; loading the controls, the
            // combo handlers and SaveData all read and write this object.
            ftpFileTransferDataCopy = ftpFileTransferCDC;
            // Created before Init because SaveTriggerConditionData writes into its
            // TriggerConditionCDC when OK is pressed, and Init does not return until the dialog
            // has closed.
            newPartLabelCDC = new WindOINV3.CDC.PartLabelCDC();
            // Init ends in ShowDialog, so the constructor blocks until the dialog closes; the
            // caller then reads DlgResult to learn whether the data was saved.
            Init();
        }
        /// <summary>
        /// Stays Cancel unless SaveData runs to its end, so a failed validation followed by
        /// closing, or closing by any other means, reports Cancel.
        /// </summary>
        public DialogResult DlgResult = DialogResult.Cancel;

        /// <summary>
        /// Validates the values set by the user and saves them to the FTP file transfer data.
        /// </summary>
        /// <param name="sender">Object which triggers this event</param>
        /// <param name="e">Data for this event</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData closes the dialog only when every check passes; after a failed check it
                // just returns and the dialog stays open for correction.
                SaveData();

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the dialog stays open and DlgResult
                // keeps its value; every handler below uses the same pattern.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs on each source selection change once SubscribeEvents has attached it. It first
        /// refreshes the move option, then records the memory type and, for a server entry, the ID
        /// taken from the text before the first dot, so selecting 2.Main stores HOST and 2.
        /// </summary>
        private void CmbBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableCopyMoveControls();
                ftpFileTransferDataCopy.SourceExternalMemoryType = this.GetExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxSource);
                if (FTPExternalMemoryType.HOST == ftpFileTransferDataCopy.SourceExternalMemoryType)
                {
                    ftpFileTransferDataCopy.SourceFTPID = GetFTPServerIDForComboType(ftpIndividualSettingGeneralTabPage.cmbBoxSource);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void CmbBoxDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the source handler without the move refresh, because
            // EnableDisableCopyMoveControls reads only the source combo.
            ftpFileTransferDataCopy.DestinationExternalMemoryType = this.GetExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxDestination);
            if (FTPExternalMemoryType.HOST == ftpFileTransferDataCopy.DestinationExternalMemoryType)
            {
                ftpFileTransferDataCopy.DestinationFTPID = this.GetFTPServerIDForComboType(ftpIndividualSettingGeneralTabPage.cmbBoxDestination);
            }
        }

        /// <summary>
        /// Opens the FTP server manager with the server currently shown in the source combo; on OK
        /// the chosen server becomes the HOST source and both combos are rebuilt.
        /// </summary>
        private void BtnSourceFTPManager_Click(object sender, EventArgs e)
        {
            try
            {
                FTPServerInfoCDC selectedFTPServer = null;
                if (DialogResult.OK == PopUpFTPServerManager(ftpIndividualSettingGeneralTabPage.cmbBoxSource, ref selectedFTPServer))
                {
                    // Memory type and ID are written before InitialSourceDestinationComboBox
                    // because that method reselects combo items from these stored values; the
                    // rebuild also lists servers added or renamed in the manager.
                    ftpFileTransferDataCopy.SourceExternalMemoryType = FTPExternalMemoryType.HOST;
                    ftpFileTransferDataCopy.SourceFTPID = selectedFTPServer.Number;
                    InitialSourceDestinationComboBox();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Destination counterpart of BtnSourceFTPManager_Click; since both combos are rebuilt, the
        /// source list also reflects any change made in the manager.
        /// </summary>
        private void BtnDestinationFTPManager_Click(object sender, EventArgs e)
        {
            try
            {
                FTPServerInfoCDC selectedFTPServer = null;
                if (DialogResult.OK == PopUpFTPServerManager(ftpIndividualSettingGeneralTabPage.cmbBoxDestination, ref selectedFTPServer))
                {
                    ftpFileTransferDataCopy.DestinationExternalMemoryType = FTPExternalMemoryType.HOST;
                    ftpFileTransferDataCopy.DestinationFTPID = selectedFTPServer.Number;
                    InitialSourceDestinationComboBox();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Filters the fixed path text of either group through Helper.FormatLinuxFileName with a
        /// character pattern that depends on the OI type.
        /// </summary>
        private void TxtFixed_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.TextBoxX text = (DevComponents.DotNetBar.Controls.TextBoxX)sender;
                // The handler detaches itself while the helper works, so a change the helper makes
                // to Text does not raise TextChanged into this handler again; it is reattached
                // afterwards.
                text.TextChanged -= this.TxtFixed_TextChanged;
                String regexPattern = String.Empty;
                // Linux series pattern matches the ranges " to $, & to *, : to <, > to ?, plus
                // backslash, backtick, | and ~; the other pattern matches ", *, : and ;, <, > and
                // ?, and |. The slash is matched by neither and backslash only by the Linux one.
                regexPattern = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? "[\"-$]|[&-*]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]" : "[\"]|[*]|[:-;]|[<]|[>-?]|[|]";
                Helper.FormatLinuxFileName(text, regexPattern);
                text.TextChanged += this.TxtFixed_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ChkBoxSourceLocationOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Enable / Disable the dependent controls of the checkedboxes
                EnableDisableSourceLocationControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ChkBoxDestinationLocationOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Enable / Disable the dependent controls of the checkedboxes
                EnableDisableDestLocationControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shared by btnSourceExternal and btnDestExternal; a Name containing SOURCE in any letter
        /// case fills the source fixed path with the project's CFAccessFolder, and any other Name
        /// fills the destination.
        /// </summary>
        private void BtnExternal_Click(object sender, EventArgs e)
        {
            try
            {
                ////Set the selected folder
                string name = ((DevComponents.DotNetBar.ButtonX)sender).Name;
                if (name.ToUpperInvariant().Contains("SOURCE"))      //Source Group controls
                {
                    ftpIndividualSettingGeneralTabPage.txtSourceFixed.Text = WNVManager.Default.projectSettingCDC.CFAccessFolder;
                }
                else                                            //Destination Group controls
                {
                    ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Text = WNVManager.Default.projectSettingCDC.CFAccessFolder;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnSplitItem_Click(object sender, EventArgs e)
        {
            try
            {
                string name = ((DevComponents.DotNetBar.ButtonItem)sender).Name;
                // Shared by the folder items of both groups; SetFolderText derives both the folder
                // name and the target group from the clicked item's Name.
                SetFolderText(name);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the device picker seeded with the group's current refer-address text, restricted
        /// to WORD_R_RW, the same type ValidationOnOK and SaveSourceDestinationDataInfo use for
        /// these addresses.
        /// </summary>
        private void BtnDeviceRefer_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.TextBoxX txtReferAdress = null;

                if (((DevComponents.DotNetBar.ButtonX)sender).Name.ToUpperInvariant().Contains("SOURCE"))      //Source Group controls
                {
                    txtReferAdress = ftpIndividualSettingGeneralTabPage.txtSourceReferAddress;
                }
                else
                {
                    txtReferAdress = ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress;
                }
                string deviceAddress = txtReferAdress.Text;
                deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "WORD_R_RW", false, false);

                // An empty return leaves the text box as it was, so the existing address is kept.
                if (!(String.IsNullOrEmpty(deviceAddress)))
                {
                    txtReferAdress.Text = deviceAddress;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Picker for the transfer-failed device uses WORD_RW, matching the type ValidationOnOK and
        /// SaveData apply to this field.
        /// </summary>
        private void BtnTransferFailedInfo_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceAddress = ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text;
                deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "WORD_RW", false, false);

                if (!(String.IsNullOrEmpty(deviceAddress)))
                {
                    ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text = deviceAddress;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Picker for the finish device uses BIT_RW, a bit device, matching its validation and save
        /// in this class.
        /// </summary>
        private void BtnTransferFinish_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceAddress = ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text;
                deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "BIT_RW", false, false);

                if (!(String.IsNullOrEmpty(deviceAddress)))
                {
                    ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text = deviceAddress;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ChkBoxTransferFailedInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the failed-info text box and its picker button enabled only while this box
                // is checked.
                EnableDisableTransferFailedControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ChkBoxTransferFinish_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableFinishAlarmControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Editing the start address updates the end-address text first and then whether the label
        /// is visible; SetVisibleForSourceToLabel hides it when the address is not a valid
        /// WORD_R_RW device.
        /// </summary>
        private void TxtSourceReferAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshRangeLabel((DevComponents.DotNetBar.Controls.TextBoxX)sender, ftpIndividualSettingGeneralTabPage.lblSourceToAddress);
                SetVisibleForSourceToLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtDestinationReferAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshRangeLabel((DevComponents.DotNetBar.Controls.TextBoxX)sender, ftpIndividualSettingGeneralTabPage.lblDestToAddress);
                SetVisibleForDestToLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Attached only to chkBoxCopy; the refresh sets TabStop on both the copy and the move box.
        /// </summary>
        private void ChkBoxCopy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableOperationControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #region Internal Method

        /// <summary>
        /// Builds one docked tab panel sized 730 by 400 with borders on the left, right and bottom,
        /// links panel and tab item to each other, and places userControl inside; the new item and
        /// panel are returned through the ref parameters.
        /// </summary>
        protected override void CreateTabPage(ref DevComponents.DotNetBar.TabItem tabItem, ref DevComponents.DotNetBar.TabControlPanel tabControlPanel, System.Windows.Forms.UserControl userControl)
        {
            tabItem = new DevComponents.DotNetBar.TabItem();
            tabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel.Location = new System.Drawing.Point(0, 22);
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(730, 400);
            tabControlPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            tabControlPanel.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            tabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            tabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.TabItem = tabItem;

            // Copies the back color of tabControlMain, so ftpIndividualSettingDialog must already
            // exist when any tab is created.
            userControl.BackColor = ftpIndividualSettingDialog.tabControlMain.BackColor;
            // The user control sits 5 pixels right of and 20 pixels above the panel location: with
            // the panel at (0, 22) it is placed at (5, 2).
            userControl.Location = new System.Drawing.Point(tabControlPanel.Location.X + 5, tabControlPanel.Location.Y - 20);
            userControl.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Controls.Add(userControl);

            tabItem.AttachedControl = tabControlPanel;
        }

        /// <summary>
        /// Order matters: DialogType is set before CreateDialog, the tabs exist before strings are
        /// updated, controls are filled before handlers are attached, enabled states are synced
        /// after that, and ShowDialog comes last.
        /// </summary>
        protected override void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.FTPIndividualSettingDialog;
            // CreateDialog builds the dialog for the DialogType set just above, so the cast to
            // FTPIndividualSettingDialog depends on that line.
            ftpIndividualSettingDialog = (FTPIndividualSettingDialog)DialogFactory.Default.CreateDialog();

            InitTabPages();  // Initializing the TabPages
            MultiLanguage.Default.UpdateStrings(ftpIndividualSettingDialog);
            // SetControlText runs after UpdateStrings, so any caption UpdateStrings gives the
            // folder items is replaced by the Tag-based text.
            SetControlText();
            // Controls are filled before SubscribeEvents, so setting Checked, Text and
            // SelectedIndex here does not run the handlers that write into
            // ftpFileTransferDataCopy.
            SetDialogInfo();
            // Wire up the Events for the controls of the Dlg
            SubscribeEvents();
            // Do the Intial Check Enable/Disable of the dependent controls of the checkedboxes
            EnableDisableControls();
            //shows the screen
            ftpIndividualSettingDialog.ShowDialog();
        }

        /// <summary>
        /// Initializes the TabPages.
        /// </summary>
        void InitTabPages()
        {
            // The General tab is added first and the trigger condition tab second; the General tab
            // is shown unless the start mode asks for the trigger condition tab.
            ftpIndividualSettingGeneralTabPage = new FTPIndividualSettingGeneralTabPage();
            CreateTabPage(ref generalTabItem, ref generalTabCtrlPanel, ftpIndividualSettingGeneralTabPage);
            generalTabItem.Text = this.generalTabTitleString;
            ftpIndividualSettingDialog.tabControlMain.Tabs.Add(generalTabItem);
            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = this.triggerConditionTabTitleString;
            // InitTriggerConditionTab needs ftpFileTransferDataCopy, which the constructor sets
            // before calling Init, and runs before the tab is added to tabControlMain.
            InitTriggerConditionTab();
            ftpIndividualSettingDialog.tabControlMain.Tabs.Add(triggerConditionTbItem);
            if (tabPageStartMode == FTPFileTransferIndividualSettingMode.TriggerConditionTab)
            {
                ftpIndividualSettingDialog.tabControlMain.SelectedTab = triggerConditionTbItem;
            }
        }

        /// <summary>
        /// Loads the trigger settings for ftpFileTransferDataCopy.FTPTriggerConditionCDC from the
        /// screen entity manager's temporary map and sets the shared trigger tab up for the input
        /// condition case only.
        /// </summary>
        protected override void InitTriggerConditionTab()
        {
            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.
                                           GetTriggerConditionSettingCDCFromTempMap(ftpFileTransferDataCopy.FTPTriggerConditionCDC);
            // The tab edits the object returned by Clone, not the instance held in the temporary
            // map.
            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();

            triggerConditionPropertiesTabPage.txtDevice.MaxByteLength = 1500;

            SetInputControlsVisibility(true);
            // The input line, period spinner, comment and numeric data radio buttons are hidden
            // here, and the page height is then fixed at 308.
            this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
            this.triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
            this.triggerConditionPropertiesTabPage.ipspinPeriod.Visible = false;
            this.triggerConditionPropertiesTabPage.lblComment.Visible = false;
            this.triggerConditionPropertiesTabPage.txtComment.Visible = false;
            SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
            this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Visible = false;
            this.triggerConditionPropertiesTabPage.rdNotShowNumericalData.Visible = false;
            this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Visible = false;
            triggerConditionPropertiesTabPage.Height = 308;
            SetVisibleConditionControlsVisibility(false);
            // Combo population runs before TriggerCoditiontabpageSubscribeEvents at the end of
            // this method, so setting selections here does not reach the tab's handlers.
            PopulateTriggerTypeComboForInputCondition();
            PopulateDataTypeCombo(triggerConditionPropertiesTabPage.cmbDataType, objTriggerConditionSettingCDC.InputDataType);
            SetDeviceImeModeForTriggerConditionTab();
            // The device box shows the trigger script for the stored condition ID, read from the
            // same temporary map.
            this.triggerConditionPropertiesTabPage.txtDevice.Text = WNVScreenEntityManager.Default.
                                                                    GetTriggerConditionScriptForTempMap(ftpFileTransferDataCopy.FTPTriggerConditionCDC.DeviceORTriggerCondtnID, true);
            TriggerCoditiontabpageSubscribeEvents();
        }

        /// <summary>
        /// Offers three trigger types in a fixed order: while on, on input change, while off. The
        /// index from GetTriggerTypeIndexFromEnum is applied directly to this list, so it must
        /// refer to the same order.
        /// </summary>
        protected override void PopulateTriggerTypeComboForInputCondition()
        {
            triggerConditionPropertiesTabPage.cmbTriggerType.Items.Clear();
            triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(GetTriggerTypeString(eTriggerType.E_WHILE_ON));
            triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(GetTriggerTypeString(eTriggerType.OnInputChange));
            triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(GetTriggerTypeString(eTriggerType.E_WHILE_OFF));

            //sets the Display value of Inputcondition
            curTriggerSelectionInput = GetTriggerTypeIndexFromEnum(objTriggerConditionSettingCDC.InputTriggerType);
            triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex = curTriggerSelectionInput;
            // The change handler is called directly with null EventArgs because the trigger tab's
            // events are only subscribed later in InitTriggerConditionTab.
            cmbTriggerType_SelectedIndexChanged(triggerConditionPropertiesTabPage.cmbTriggerType, null);
        }

        /// <summary>
        /// Set localization text for controls 
        /// </summary>
        private void SetControlText()
        {
            // Linux series types use the ZNX resource key for the NV data items of both groups,
            // other types the 50 key; each Tag keeps the TXT= prefix that SetTextByTagKey removes.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                this.ftpIndividualSettingGeneralTabPage.btnSourceNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_ZNX";
                this.ftpIndividualSettingGeneralTabPage.btnDestNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_ZNX";
            }
            else
            {
                this.ftpIndividualSettingGeneralTabPage.btnSourceNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50";
                this.ftpIndividualSettingGeneralTabPage.btnDestNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50";
            }
            // Only the NV data Tags are assigned here; every other folder item is captioned from
            // the Tag value it already carries.
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceAlarmLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceDataLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceOperationLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceScreenCaptures);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceRecipes);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourcePicture);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceSound);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceNVData);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceLDRData);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceMovie);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnSourceRecord);

            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestAlarmLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestDataLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestOperationLogs);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestScreenCaptures);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestRecipes);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestPicture);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestSound);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestNVData);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestLDRData);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestMovie);
            this.SetTextByTagKey(ftpIndividualSettingGeneralTabPage.btnDestRecord);
        }

        private void SetTextByTagKey(DevComponents.DotNetBar.ButtonItem button)
        {
            // Removes every TXT= occurrence from the Tag text and looks up the rest as a resource
            // key, so TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50 is looked up as
            // WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50.
            button.Text = XMLResourceManager.Default.GetMLString(button.Tag.ToString().Replace(XML_KEY_WORD, string.Empty));
        }

        /// <summary>
        /// Set the info to Dlg
        /// </summary>
        private void SetDialogInfo()
        {
            // Fills the General tab from ftpFileTransferDataCopy in three steps: drive and server
            // lists, location settings, then action settings.
            InitialSourceDestinationComboBox();
            InitialLocationSettings();
            initialFTPActionSettings();
        }

        private void InitialSourceDestinationComboBox()
        {
            // Rebuilds both combos from scratch: the first drive only when the OI type enables it,
            // the second drive always, then each configured server, and reselects the stored type
            // or server ID. Runs at start-up and after the server manager closes with OK.
            ftpIndividualSettingGeneralTabPage.cmbBoxSource.Items.Clear();
            ftpIndividualSettingGeneralTabPage.cmbBoxDestination.Items.Clear();
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
            {
                ftpIndividualSettingGeneralTabPage.cmbBoxSource.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName());
                ftpIndividualSettingGeneralTabPage.cmbBoxDestination.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName());
            }
            ftpIndividualSettingGeneralTabPage.cmbBoxSource.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName());
            ftpIndividualSettingGeneralTabPage.cmbBoxDestination.Items.Add(CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName());
            GetAndSetFTPServerManagerList();
            SetSelectedItemForExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxSource, ftpFileTransferDataCopy.SourceExternalMemoryType, ftpFileTransferDataCopy.SourceFTPID);
            SetSelectedItemForExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxDestination, ftpFileTransferDataCopy.DestinationExternalMemoryType, ftpFileTransferDataCopy.DestinationFTPID);
        }

        private void InitialSameFileComboBox()
        {
            ftpIndividualSettingGeneralTabPage.cmbBoxSameFile.Items.Add(this.comboItemCancelSameFile);

            ftpIndividualSettingGeneralTabPage.cmbBoxSameFile.Items.Add(this.comboItemOverWrite);

            // SelectedIndex takes the numeric value of OverwriteOption, so the enum must keep the
            // item order: cancel item at 0, overwrite item at 1. Items are appended without
            // clearing, so this runs once per dialog.
            ftpIndividualSettingGeneralTabPage.cmbBoxSameFile.SelectedIndex = (int)ftpFileTransferDataCopy.OverwriteOption;
        }

        private void InitialLocationSettings()
        {
            // A zero SourceLocationOption leaves the refer-address box unchecked and any other
            // value checks it. Both the fixed path and the device text load whatever the option,
            // and the range label is computed here because the TextChanged handlers are not
            // attached yet.
            ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked = Convert.ToBoolean(ftpFileTransferDataCopy.SourceLocationOption);
            ftpIndividualSettingGeneralTabPage.txtSourceFixed.Text = ftpFileTransferDataCopy.SourceLocation;
            ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpFileTransferDataCopy.SourceDevice, true);
            RefreshRangeLabel(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress, ftpIndividualSettingGeneralTabPage.lblSourceToAddress);

            ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked = Convert.ToBoolean(ftpFileTransferDataCopy.DestinationLocationOption);
            ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Text = ftpFileTransferDataCopy.DestinationLocation;
            ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpFileTransferDataCopy.DestinationDevice, true);
            RefreshRangeLabel(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress, ftpIndividualSettingGeneralTabPage.lblDestToAddress);
        }

        private void initialFTPActionSettings()
        {
            // chkBoxMove is checked when TransferMovement has a nonzero value; the device fields
            // are shown in display form through GetDisplayDeviceAddressByCDCValues.
            ftpIndividualSettingGeneralTabPage.chkBoxMove.Checked = Convert.ToBoolean(ftpFileTransferDataCopy.TransferMovement);
            InitialSameFileComboBox();
            ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.Checked = ftpFileTransferDataCopy.IsStroeErrorInfo;
            ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.Checked = ftpFileTransferDataCopy.IsTransferFinishAlarm;
            ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpFileTransferDataCopy.StoreErrorDevice, true);
            ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpFileTransferDataCopy.FinishAlarmDevice, true);
        }

        private void SubscribeEvents()
        {
            // Every folder item of both groups shares BtnSplitItem_Click, and the two external and
            // two refer-address buttons share one handler per pair; each shared handler tells the
            // groups apart by Name.
            ftpIndividualSettingGeneralTabPage.cmbBoxSource.SelectedIndexChanged += this.CmbBoxSource_SelectedIndexChanged;
            ftpIndividualSettingGeneralTabPage.cmbBoxDestination.SelectedIndexChanged += this.CmbBoxDestination_SelectedIndexChanged;
            ftpIndividualSettingGeneralTabPage.btnSourceFTPManager.Click += this.BtnSourceFTPManager_Click;
            ftpIndividualSettingGeneralTabPage.btnDestinationFTPManager.Click += this.BtnDestinationFTPManager_Click;
            ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.CheckedChanged += this.ChkBoxSourceLocationOption_CheckedChanged;
            ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.CheckedChanged += this.ChkBoxDestinationLocationOption_CheckedChanged;
            ftpIndividualSettingGeneralTabPage.btnSourceExternal.Click += this.BtnExternal_Click;
            ftpIndividualSettingGeneralTabPage.btnDestExternal.Click += this.BtnExternal_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceAlarmLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceDataLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceOperationLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceScreenCaptures.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceRecipes.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourcePicture.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceSound.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceNVData.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceLDRData.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceMovie.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceRecord.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestAlarmLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestDataLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestOperationLogs.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestScreenCaptures.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestRecipes.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestPicture.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestSound.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestNVData.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestLDRData.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestMovie.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnDestRecord.Click += this.BtnSplitItem_Click;
            ftpIndividualSettingGeneralTabPage.btnSourceReferAddress.Click += this.BtnDeviceRefer_Click;
            ftpIndividualSettingGeneralTabPage.btnDestinationReferAddress.Click += this.BtnDeviceRefer_Click;

            ftpIndividualSettingGeneralTabPage.btnTransferFailedInfo.Click += this.BtnTransferFailedInfo_Click;
            ftpIndividualSettingGeneralTabPage.btnTransferFinish.Click += this.BtnTransferFinish_Click;
            ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.CheckedChanged += this.ChkBoxTransferFailedInfo_CheckedChanged;
            ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.CheckedChanged += this.ChkBoxTransferFinish_CheckedChanged;

            ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.TextChanged += this.TxtSourceReferAddress_TextChanged;
            ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.TextChanged += this.TxtDestinationReferAddress_TextChanged;
            ftpIndividualSettingGeneralTabPage.txtSourceFixed.TextChanged += this.TxtFixed_TextChanged;
            ftpIndividualSettingGeneralTabPage.txtDestinationFixed.TextChanged += this.TxtFixed_TextChanged;
            ftpIndividualSettingGeneralTabPage.chkBoxCopy.CheckedChanged += this.ChkBoxCopy_CheckedChanged;
            // OK is the only dialog button handled here; nothing in this class sets DlgResult for
            // any other way of closing.
            ftpIndividualSettingDialog.btnOK.Click += this.BtnOK_Click;
        }
        #region Handler Designtime controls

        /// <summary>
        /// Brings enabled states in line with the loaded values once, since the CheckedChanged
        /// handlers were not attached while Init filled the controls; the last call also checks
        /// chkBoxCopy when the source is a server.
        /// </summary>
        private void EnableDisableControls()
        {
            EnableDisableSourceLocationControls();
            EnableDisableDestLocationControls();
            EnableDisableTransferFailedControls();
            EnableDisableFinishAlarmControls();
            EnableDisableOperationControls();
            EnableDisableCopyMoveControls();
        }

        //Enables or disables all the controls of Source groupbox
        private void EnableDisableSourceLocationControls()
        {
            // The fixed path box and its folder button follow chkBoxSourceFixed, while the
            // refer-address box and its picker follow chkBoxSourceReferAddress.
            ftpIndividualSettingGeneralTabPage.txtSourceFixed.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.Checked;
            ftpIndividualSettingGeneralTabPage.btnSourceExternal.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.Checked;

            ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked;
            ftpIndividualSettingGeneralTabPage.btnSourceReferAddress.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked;
            //By setting the TabStop= false to these controls, the prior focus move down accordingly
            ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.Checked;
            ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked;
            // Label visibility is refreshed too, because it depends on the refer-address box.
            SetVisibleForSourceToLabel();
        }

        //Enables or disables all the controls of Destination groupbox
        private void EnableDisableDestLocationControls()
        {
            // Destination counterpart of the source refresh above, driven by
            // chkBoxDestinationFixed and chkBoxDestinationReferAddress.
            ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.Checked;
            ftpIndividualSettingGeneralTabPage.btnDestExternal.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.Checked;

            ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked;
            ftpIndividualSettingGeneralTabPage.btnDestinationReferAddress.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked;
            //By setting the TabStop= false to these controls, the prior focus move down accordingly
            ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.Checked;
            ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked;
            SetVisibleForDestToLabel();
        }

        private void EnableDisableTransferFailedControls()
        {
            ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.Checked;
            ftpIndividualSettingGeneralTabPage.btnTransferFailedInfo.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.Checked;
        }

        private void EnableDisableFinishAlarmControls()
        {
            ftpIndividualSettingGeneralTabPage.txtTransferFinish.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.Checked;
            ftpIndividualSettingGeneralTabPage.btnTransferFinish.Enabled = ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.Checked;
        }

        private void EnableDisableOperationControls()
        {
            // Only the checked box of the copy and move pair keeps a tab stop.
            ftpIndividualSettingGeneralTabPage.chkBoxCopy.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxCopy.Checked;
            ftpIndividualSettingGeneralTabPage.chkBoxMove.TabStop = ftpIndividualSettingGeneralTabPage.chkBoxMove.Checked;
        }

        private void EnableDisableCopyMoveControls()
        {
            // For example, choosing a server entry such as 1.Main disables chkBoxMove and checks
            // chkBoxCopy, so SaveData stores Copy; choosing a drive only re-enables Move and
            // leaves the current choice as it is.
            string sourceText = Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxSource.SelectedItem);
            //if source is usb,sd,smc memory card, then enable move option,otherwise disable it and check it's copy option defaultly
            if (sourceText == sdMemoryText || sourceText == usbText)
                ftpIndividualSettingGeneralTabPage.chkBoxMove.Enabled = true;
            else
            {
                ftpIndividualSettingGeneralTabPage.chkBoxMove.Enabled = false;
                ftpIndividualSettingGeneralTabPage.chkBoxCopy.Checked = true;
            }
        }

        /// <summary>
        /// Set label lblSourceToAddress visiable.
        /// </summary>
        private void SetVisibleForSourceToLabel()
        {
            // The display text is converted to a CDC address first; the label shows only while
            // refer-address mode is on and that address validates as WORD_R_RW, so invalid input
            // hides the end address RefreshRangeLabel left behind.
            string cdcDataAdd = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Text, "WORD_R_RW", false, false);
            ftpIndividualSettingGeneralTabPage.lblSourceToAddress.Visible = ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked && NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(cdcDataAdd, "WORD_R_RW");
        }

        /// <summary>
        /// Set label lblDestToAddress visiable.
        /// </summary>
        private void SetVisibleForDestToLabel()
        {
            string cdcDataAdd = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Text, "WORD_R_RW", false, false);
            ftpIndividualSettingGeneralTabPage.lblDestToAddress.Visible = ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked && NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(cdcDataAdd, "WORD_R_RW");
        }

        /// <summary>
        /// Sets the fixed folder text of the source or destination group from the chosen folder item.
        /// </summary>
        /// <param name="controlName">name of the clicked folder item</param>
        private void SetFolderText(string controlName)
        {
            // Separator follows the OI type: a slash for Linux series types, a backslash
            // otherwise.
            string path = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? "/" : "\\";
            string folderAppend = WNVManager.Default.projectSettingCDC.CFAccessFolder + path;

            // Keywords are tested in this order and the first match wins. The result is
            // CFAccessFolder, the separator and the folder name: an item named btnDestDataLogs on
            // a non-Linux type gives CFAccessFolder\DATALOG. A name with no keyword leaves only
            // CFAccessFolder and the separator.
            if (controlName.ToUpperInvariant().Contains("ALARMLOG"))
            {
                folderAppend += "ALARMLOG";
            }
            else if (controlName.ToUpperInvariant().Contains("DATALOG"))
            {
                folderAppend += "DATALOG";
            }
            else if (controlName.ToUpperInvariant().Contains("OPERATIONLOG"))
            {
                folderAppend += "OPERATIONLOG";
            }
            else if (controlName.ToUpperInvariant().Contains("CAPTURE"))
            {
                folderAppend += "CAPTURE";
            }
            else if (controlName.ToUpperInvariant().Contains("RECIPE"))
            {
                folderAppend += "RECIPE";
            }
            else if (controlName.ToUpperInvariant().Contains("PICTURE"))
            {
                folderAppend += "PICTURE";
            }
            else if (controlName.ToUpperInvariant().Contains("SOUND"))
            {
                folderAppend += "SOUND";
            }
            else if (controlName.ToUpperInvariant().Contains("NVDATA"))
            {
                folderAppend += "NVDATA";
            }
            else if (controlName.ToUpperInvariant().Contains("LDRDATA"))
            {
                folderAppend += "LDRDATA";
            }
            else if (controlName.ToUpperInvariant().Contains("MOVIE"))
            {
                folderAppend += "MOVIE";
            }
            else if (controlName.ToUpperInvariant().Contains("RECORD"))
            {
                folderAppend += "RECORD";
            }

            // The group is chosen by SOURCE in the Name; every other name, including each btnDest
            // item, fills the destination box.
            if (controlName.ToUpperInvariant().Contains("SOURCE"))      //Source Group controls
            {
                ftpIndividualSettingGeneralTabPage.txtSourceFixed.Text = folderAppend;
            }
            else                                            //Destination Group controls
            {
                ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Text = folderAppend;
            }
        }

        /// <summary>
        /// Sets the end-of-range label for a start address; an address that does not validate as
        /// WORD_R_RW returns early and leaves the label text as it was.
        /// </summary>
        private void RefreshRangeLabel(DevComponents.DotNetBar.Controls.TextBoxX txtFromAddress, DevComponents.DotNetBar.LabelX lblToAddress)
        {
            string adressFrom = string.Empty;
            string adressTo = string.Empty;
            string address = txtFromAddress.Text;

            if (!NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(address, "WORD_R_RW"))
            {
                return;
            }
            adressFrom = NV3HelperFunctions.GetDeviceAddressForCDCValues(address);

            bool isOutOfRange = false;
            // Adds 123 to the start address, so the label shows the last of 124 consecutive words,
            // the same count passed to the range check in ValidationOnOK.
            adressTo = TCE.TCEManager.Instance.IncrementDeviceAddress(adressFrom, 123, ref isOutOfRange);
            if (isOutOfRange == true)
            {
                // When the step runs past the device range, the out-of-range resource text
                // replaces the address; otherwise the address goes through
                // GetDeviceWithoutExternalIDForUniversalComProtocol before display.
                adressTo = outofRange;
            }
            else
            {
                adressTo = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(adressTo);
            }

            // The label reads a dash and a space followed by the end address or the out-of-range
            // text.
            lblToAddress.Text = string.Format("- {0}", adressTo);
        }
        #endregion
        /// <summary>
        /// validate and save data
        /// </summary>
        private void SaveData()
        {
            // Order: General tab validation, then the trigger condition save, which leaves its
            // result in m_ValidateChild; only when both pass are the General values written,
            // symbols registered, DlgResult set and the dialog closed.
            if (ValidationOnOK())
            {
                SaveTriggerConditionData();
                if (m_ValidateChild)
                {
                    // Must run before UpdateFixedLocationData, which reads the location options
                    // and memory types this call stores.
                    SaveSourceDestinationDataInfo();

                    //if controls set to device, the location value needn't be assigned
                    UpdateFixedLocationData();
                    // A checked copy box stores Copy; anything else stores Move.
                    ftpFileTransferDataCopy.TransferMovement = (ftpIndividualSettingGeneralTabPage.chkBoxCopy.Checked == true ? FTPTransferMovement.Copy : FTPTransferMovement.Move);
                    ftpFileTransferDataCopy.OverwriteOption = Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxSameFile.SelectedItem) == this.comboItemCancelSameFile ? FTPOverwriteOption.NoOverWrite : FTPOverwriteOption.Overwrite;
                    ftpFileTransferDataCopy.IsStroeErrorInfo = ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.Checked;
                    // A device address is stored only while its check box is on; otherwise the
                    // field is set to empty, so unchecking discards a previously saved device.
                    ftpFileTransferDataCopy.StoreErrorDevice = (ftpFileTransferDataCopy.IsStroeErrorInfo ? NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text, "WORD_RW", false, false) : string.Empty);
                    ftpFileTransferDataCopy.IsTransferFinishAlarm = ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.Checked;
                    ftpFileTransferDataCopy.FinishAlarmDevice = (ftpFileTransferDataCopy.IsTransferFinishAlarm ? NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text, "BIT_RW", false, false) : string.Empty);
                    ftpFileTransferDataCopy.IsDataSetting = true;

                    // All four address texts go to CheckAndAddNewSymbolForDisplayDevice whatever
                    // the state of their check boxes.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text);

                    DlgResult = DialogResult.OK;
                    ftpIndividualSettingDialog.Close();
                }
            }
        }

        /// <summary>
        /// check the data validity.
        /// </summary>
        /// <returns>valid or not.</returns>
        private bool ValidationOnOK()
        {
            // Checks run in a fixed order, each only while isDataValid is still true, so at most
            // one problem is reported and focused per OK press: source address, destination
            // address, drive rule, failed-info device, finish device, then Linux path periods.
            bool isDataValid = true;
            string address = string.Empty;
            if (ftpIndividualSettingGeneralTabPage.chkBoxSourceReferAddress.Checked)
            {
                address = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Text, "WORD_R_RW", false, false);
                // The refer address must validate as WORD_R_RW with a count of 124; errorMsg9,
                // errorMsg10 and errorMsg14 are the messages this check can show.
                isDataValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(address, "WORD_R_RW", 124, messageTitle, errorMsg9, errorMsg10, errorMsg14, true);
                if (!isDataValid)
                {
                    FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress);
                }
            }

            if (isDataValid && ftpIndividualSettingGeneralTabPage.chkBoxDestinationReferAddress.Checked)
            {
                address = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Text, "WORD_R_RW", false, false);
                isDataValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(address, "WORD_R_RW", 124, messageTitle, errorMsg9, errorMsg10, errorMsg14, true);
                if (!isDataValid)
                {
                    FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress);
                }
            }

            // At least one end must be a drive. When both source and destination are server
            // entries, errorMsg12 is shown and the source combo focused: 1.Main to 2.Backup fails,
            // while a drive to 2.Backup passes.
            if (isDataValid && (Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxSource.SelectedItem) != usbText && Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxSource.SelectedItem) != sdMemoryText) &&
                (Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxDestination.SelectedItem) != usbText && Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxDestination.SelectedItem) != sdMemoryText))
            {
                FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.cmbBoxSource);
                System.Windows.Forms.MessageBox.Show(errorMsg12, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                isDataValid = false;
            }
            if (isDataValid && ftpIndividualSettingGeneralTabPage.chkBoxTransferFailedInfo.Checked)
            {
                address = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo.Text, "WORD_RW", false, false);
                // The failed-info and finish devices get an empty or invalid check with no word
                // count, unlike the refer addresses.
                isDataValid = WNVManager.Default.CheckDeviceEmptyOrInvalid(address, "WORD_RW", messageTitle, errorMsg9, errorMsg10, true, false);

                if (!isDataValid)
                {
                    FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtTransferFailedInfo);
                }
            }
            if (isDataValid && ftpIndividualSettingGeneralTabPage.chkBoxTransferFinish.Checked)
            {
                address = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtTransferFinish.Text, "BIT_RW", false, false);
                isDataValid = WNVManager.Default.CheckDeviceEmptyOrInvalid(address, "BIT_RW", messageTitle, errorMsg9, errorMsg10, true, false);
                if (!isDataValid)
                {
                    FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtTransferFinish);
                }
            }
            //"LINUX can't save file path containing cosecutive two '.'s"
            if (isDataValid && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                string prompt = XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
                string title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                // Only paths in fixed mode are checked; a path taken from a device is not part of
                // this check.
                if (ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed.Checked)
                {
                    if (Helper.IsTwoConsecutivePeriods(ftpIndividualSettingGeneralTabPage.txtSourceFixed.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isDataValid = false;
                    }
                    // Focus moves to the offending path box after the message has been closed.
                    if (!isDataValid)
                    {
                        FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtSourceFixed);
                    }
                }
                if (isDataValid && ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed.Checked)
                {
                    if (Helper.IsTwoConsecutivePeriods(ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isDataValid = false;
                    }
                    if (!isDataValid)
                    {
                        FocusControlInGeneralTab(ftpIndividualSettingGeneralTabPage.txtDestinationFixed);
                    }
                }
            }
            return isDataValid;
        }
        //Focus: change to Tab page to give selection to the control
        private void FocusControlInGeneralTab(System.Windows.Forms.Control control)
        {
            // The General tab is selected first so the control is on the visible tab when Focus is
            // called; WinForms does not focus a control that is not visible.
            ftpIndividualSettingDialog.tabControlMain.SelectedTab = generalTabItem;
            control.Focus();
        }

        /// <summary>
        /// Saves the selected source, destination as string values.
        /// </summary>
        private void SaveSourceDestinationDataInfo()
        {
            // The combo text itself is stored as FtpTransferSource, for example 2.Main, and a
            // server entry also stores the ID before the first dot; Convert.ToInt16 throws on a
            // non-numeric prefix, and BtnOK_Click logs that.
            ftpFileTransferDataCopy.FtpTransferSource = Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxSource.SelectedItem);
            ftpFileTransferDataCopy.SourceExternalMemoryType = this.GetExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxSource);
            if (FTPExternalMemoryType.HOST == ftpFileTransferDataCopy.SourceExternalMemoryType)
            {
                ftpFileTransferDataCopy.SourceFTPID = Convert.ToInt16(ftpFileTransferDataCopy.FtpTransferSource.Split('.').FirstOrDefault());
            }
            ftpFileTransferDataCopy.SourceLocationOption = this.GetLocationOption(ftpIndividualSettingGeneralTabPage.chkBoxSourceFixed);
            // Fixed mode keeps the typed path and clears the device; device mode clears the path
            // and stores the CDC form of the refer address, so exactly one of the two is set for
            // each end.
            if (FTPLocationOption.Fixed == ftpFileTransferDataCopy.SourceLocationOption)
            {
                ftpFileTransferDataCopy.SourceLocation = ftpIndividualSettingGeneralTabPage.txtSourceFixed.Text;
                ftpFileTransferDataCopy.SourceDevice = string.Empty;
            }
            else
            {
                ftpFileTransferDataCopy.SourceLocation = string.Empty;
                ftpFileTransferDataCopy.SourceDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtSourceReferAddress.Text, "WORD_R_RW", false, false);
            }

            ftpFileTransferDataCopy.FtpTransferDestination = Convert.ToString(ftpIndividualSettingGeneralTabPage.cmbBoxDestination.SelectedItem);
            ftpFileTransferDataCopy.DestinationExternalMemoryType = this.GetExternalMemoryType(ftpIndividualSettingGeneralTabPage.cmbBoxDestination);
            if (FTPExternalMemoryType.HOST == ftpFileTransferDataCopy.DestinationExternalMemoryType)
            {
                ftpFileTransferDataCopy.DestinationFTPID = Convert.ToInt16(ftpFileTransferDataCopy.FtpTransferDestination.Split('.').FirstOrDefault());
            }
            ftpFileTransferDataCopy.DestinationLocationOption = this.GetLocationOption(ftpIndividualSettingGeneralTabPage.chkBoxDestinationFixed);
            if (FTPLocationOption.Fixed == ftpFileTransferDataCopy.DestinationLocationOption)
            {
                ftpFileTransferDataCopy.DestinationLocation = ftpIndividualSettingGeneralTabPage.txtDestinationFixed.Text;
                ftpFileTransferDataCopy.DestinationDevice = string.Empty;
            }
            else
            {
                ftpFileTransferDataCopy.DestinationLocation = string.Empty;
                ftpFileTransferDataCopy.DestinationDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpIndividualSettingGeneralTabPage.txtDestinationReferAddress.Text, "WORD_R_RW", false, false);
            }
        }

        /// <summary>
        /// Maps the selected text to a memory type: usbText gives USB, sdMemoryText gives SD, and
        /// anything else, including no selection read as empty text, gives HOST.
        /// </summary>
        private FTPExternalMemoryType GetExternalMemoryType(DevComponents.DotNetBar.Controls.ComboBoxEx cmbControl)
        {
            FTPExternalMemoryType externalMemoryType = FTPExternalMemoryType.USB;
            if (Convert.ToString(cmbControl.SelectedItem) == usbText)
            {
                externalMemoryType = FTPExternalMemoryType.USB;
            }
            else if (Convert.ToString(cmbControl.SelectedItem) == this.sdMemoryText)
            {
                externalMemoryType = FTPExternalMemoryType.SD;
            }
            else
            {
                externalMemoryType = FTPExternalMemoryType.HOST;
            }
            return externalMemoryType;
        }

        /// <summary>
        /// A checked Fixed box gives Fixed and an unchecked one gives DEVICE; the refer-address box
        /// is not consulted.
        /// </summary>
        private FTPLocationOption GetLocationOption(DevComponents.DotNetBar.Controls.CheckBoxX chkBoxFix)
        {
            FTPLocationOption locationOption = FTPLocationOption.Fixed;
            if (!chkBoxFix.Checked)
            {
                locationOption = FTPLocationOption.DEVICE;
            }
            return locationOption;
        }

        /// <summary>
        /// update the fixed location data.
        /// </summary>
        private void UpdateFixedLocationData()
        {
            // Only fixed paths are rewritten, using the raw text and memory type
            // SaveSourceDestinationDataInfo has just stored.
            if (this.ftpFileTransferDataCopy.SourceLocationOption == FTPLocationOption.Fixed)
            {
                ftpFileTransferDataCopy.SourceLocation = this.ConvertAndFormatTextForLocationPath(ftpFileTransferDataCopy.SourceExternalMemoryType, ftpFileTransferDataCopy.SourceLocation);
            }

            if (this.ftpFileTransferDataCopy.DestinationLocationOption == FTPLocationOption.Fixed)
            {
                ftpFileTransferDataCopy.DestinationLocation = this.ConvertAndFormatTextForLocationPath(ftpFileTransferDataCopy.DestinationExternalMemoryType, ftpFileTransferDataCopy.DestinationLocation);
            }
        }

        private string ConvertAndFormatTextForLocationPath(FTPExternalMemoryType type, string locationText)
        {
            string targetLocationText = string.Empty;
            // Helper.GetPathFormatString gets backslash then slash for Linux series types and FTP
            // hosts, and the reverse pair for other drives, so each target gets its own separator
            // style.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || type == FTPExternalMemoryType.HOST)
            {
                targetLocationText = Helper.GetPathFormatString(locationText, @"\", "/");
            }
            else
            {
                targetLocationText = Helper.GetPathFormatString(locationText, "/", @"\");
            }
            return targetLocationText;
        }

        private void SaveTriggerConditionData()
        {
            // The stored condition ID is placed in newPartLabelCDC before
            // InitInputTriggerCondition runs; the FTP data is changed only when m_ValidateChild is
            // true afterwards.
            newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID = ftpFileTransferDataCopy.FTPTriggerConditionCDC.DeviceORTriggerCondtnID;

            InitInputTriggerCondition();
            if (m_ValidateChild)
            {
                this.ftpFileTransferDataCopy.FTPTriggerConditionCDC = this.newPartLabelCDC.TriggerConditionCDC;
                this.ftpFileTransferDataCopy.FtpTriggerType = this.objTriggerConditionSettingCDC.InputTriggerType;
                string inputCondition = string.Empty;
                // FormatTriggerCondition fills inputCondition by reference from the setting
                // object, and the same string is stored on both the FTP data and the setting
                // object.
                TriggerConditionManager.Default.FormatTriggerCondition(ref inputCondition, true, this.objTriggerConditionSettingCDC);
                this.ftpFileTransferDataCopy.FtpTriggerCondition = inputCondition;
                this.objTriggerConditionSettingCDC.InputCondition = inputCondition;
                CheckAndAddTrigerConditionDevices();
            }
        }

        protected override void ComfirmConditionTab()
        {
            // Sets m_ValidateChild, which SaveTriggerConditionData and SaveData test: true when
            // the trigger condition passes, false after the error is shown, the trigger tab
            // selected and its device box focused.
            m_ValidateChild = true;
            if (false == CheckTriggerCondition())
            {
                this.ftpIndividualSettingDialog.tabControlMain.SelectedTab = triggerConditionTbItem;
                this.triggerConditionPropertiesTabPage.txtDevice.Focus();
                m_ValidateChild = false;
                return;
            }
            this.PopulatTriggerCondition();
        }

        /// <summary>
        /// check trigger condition after saving button ascii addresses.
        /// </summary>
        /// <returns>valid or not</returns>
        public bool CheckTriggerCondition()
        {
            string message = string.Empty;
            // ValidationTriggerCondition fills message by reference, and the message box appears
            // only on failure.
            bool ret = ValidationTriggerCondition(this.objTriggerConditionSettingCDC, ref message);

            if (false == ret)
            {
                System.Windows.Forms.MessageBox.Show(message, this.messageTitle, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        private void GetAndSetFTPServerManagerList()
        {
            // Only servers for which IsFTPServerSet returns true are listed, each as number.name,
            // so server 3 named Main appears as 3.Main in both combos; parsing elsewhere reads
            // only the text before the first dot.
            IEnumerable<FTPServerInfoCDC> ftpList = WNVManager.Default.projectCDC.FTPServerManagerCDC.FTPServerList.Where((ftp) => { return ftp.IsFTPServerSet(); });
            foreach (var serverInfo in ftpList)
            {
                ftpIndividualSettingGeneralTabPage.cmbBoxSource.Items.Add(serverInfo.Number.ToString() + "." + serverInfo.ServerName);
                ftpIndividualSettingGeneralTabPage.cmbBoxDestination.Items.Add(serverInfo.Number.ToString() + "." + serverInfo.ServerName);
            }
        }

        private void SetSelectedItemForExternalMemoryType(DevComponents.DotNetBar.Controls.ComboBoxEx comboType, FTPExternalMemoryType externalMemoryType, int ftpID)
        {
            // Selects the first item matching the stored type: the SD or USB drive name, or for
            // HOST the item whose number before the first dot equals ftpID. With no match the
            // selection stays as Items.Clear left it, so a server ID that is no longer listed
            // selects nothing.
            for (int i = 0; i < comboType.Items.Count; i++)
            {
                string locationText = Convert.ToString(comboType.Items[i]);
                if (FTPExternalMemoryType.SD == externalMemoryType)
                {
                    if (locationText == this.sdMemoryText)
                    {
                        comboType.SelectedIndex = i;
                        break;
                    }
                }
                else if (FTPExternalMemoryType.USB == externalMemoryType)
                {
                    if (locationText == this.usbText)
                    {
                        comboType.SelectedIndex = i;
                        break;
                    }
                }
                else
                {
                    int id = 0;
                    // Drive names have no numeric prefix, so TryParse leaves id at 0 for them.
                    Int32.TryParse(locationText.Split('.').FirstOrDefault(), out id);
                    if (ftpID == id)
                    {
                        comboType.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private DialogResult PopUpFTPServerManager(DevComponents.DotNetBar.Controls.ComboBoxEx comboType, ref FTPServerInfoCDC serverInfoCDC)
        {
            // The manager receives the current server ID minus one: 2.Main gives 1, and a drive
            // selection, which counts as ID 1, gives 0.
            FTPServerManagerDlgHandler dlgHandler = new FTPServerManagerDlgHandler(GetFTPServerIDForComboType(comboType) - 1, true);
            serverInfoCDC = dlgHandler.GetSelectedFTPServer();
            return dlgHandler.DialogResult;
        }

        private int GetFTPServerIDForComboType(DevComponents.DotNetBar.Controls.ComboBoxEx comboType)
        {
            // Defaults to 1 for a drive name or an empty selection; otherwise parses the number
            // before the first dot, so 12.Backup gives 12.
            int id = 1;
            string selectedString = Convert.ToString(comboType.SelectedItem);
            if (selectedString != usbText && selectedString != sdMemoryText && !string.IsNullOrEmpty(selectedString))
            {
                id = Convert.ToInt16(selectedString.Split('.').FirstOrDefault());
            }
            return id;
        }
        #endregion
    }
}
