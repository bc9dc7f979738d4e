/*
 * Loads one data-log channel's settings into the individual settings dialog and shows it modally.
 * The constructor clones the channel data, then Init creates the dialog, attaches events and fills
 * the time stamp, options, general, data, file name and memory card pages from that clone before
 * calling ShowDialog. The data grid is bound to a second object, channelDataCDCCopy, which is
 * built from the clone once the per-row display fields have been filled in. Several pages read the
 * state of other controls, such as radioEnable and chkBoxUseTextManager, so the order of the Init
 * calls decides what those checks see.
 */
using System.Windows.Forms;
using System;
using WindOINV4.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        private DataLogIndividualSettingsDialog dataLogIndividualSettingDlg;
        private ChannelDataCDC channelDataCDC;
        private ChannelDataCDC channelDataCDCCopy;
        private BindingSource bindingSourceMain;
        /// <summary>
        /// Created with each handler instance, so they are never null.
        /// </summary>
        private Advanced_Channel_Range strArray1 = new Advanced_Channel_Range();
        private Advanced_Channel_Range strArray2 = new Advanced_Channel_Range();
        private bool[] checkMultiDataArray = new bool[Constants.SIX + Constants.TWO];
        private bool isMultiFlag;
        private bool FirstFlag = true;
        private bool SecondFlag;
        private const int FIXED_NUMBER_OF_OCCUPATION = Constants.EIGHT;
        /// <summary>
        /// Passed as the length limit for both CSV file name text boxes in
        /// SetDeviceImeModeFromAutoChangeIME.
        /// </summary>
        private const int STORE_CSV_FILE_NAME_MAX_LENGTH = Constants.ONE_ONE_SIX;
        private const int FIXED_NUMBER_OF_ADD_DEVICE_ADDRESS_DATA_TO_FILE_NAME = Constants.ONE + Constants.TWO;
        /// <summary>
        /// InitGeneralPage divides this by WNVOI3Consts.TEN to get a combo box index.
        /// </summary>
        private const int MAX_COUNT_OF_DATA_SETTINGS_FOR_WEB_PAGE = Constants.ONE * Constants.TEN;
        /// <summary>
        /// Null for handlers made with the parameterless constructor until a caller assigns it
        /// here. Init sets it from the factory.
        /// </summary>
        public DataLogIndividualSettingsDialog DataLogIndividualSettingDlg
        {
            get { return dataLogIndividualSettingDlg; }
            set { dataLogIndividualSettingDlg = value; }
        }
        /// <summary>
        /// Exposes the clone edited by this handler, not the object passed to the constructor.
        /// </summary>
        public ChannelDataCDC GetchannelDataCDC { get { return channelDataCDC; } }
        public DataLogIndividualSettingsDialogHandler(ChannelDataCDC channelData, ChannelDataSettingCDC channelDataSettingsCDC)
        {
            // The handler works on a clone, so edits in the dialog go to this object rather than
            // the caller's instance. The caller reads the result back through GetchannelDataCDC.
            channelDataCDC = (ChannelDataCDC)channelData.Clone();
            // Init ends with ShowDialog, so the constructor does not return until the dialog has
            // closed.
            Init();
        }
        /// <summary>
        /// Does no setup: no dialog is created, and channelDataCDC stays unassigned.
        /// </summary>
        public DataLogIndividualSettingsDialogHandler()
        {
        }

        private void Init()
        {
            // The shared factory's DialogType is set right before CreateDialog, and the cast on
            // the next line relies on the factory returning that dialog type.
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.DataLogIndividualSettingsDialog;
            dataLogIndividualSettingDlg = (DataLogIndividualSettingsDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(dataLogIndividualSettingDlg);
            bindingSourceMain = new BindingSource();
            // Turning off auto-generation before a DataSource is assigned keeps the grid to its
            // designer-defined columns. Otherwise each bound property would add a column of its
            // own.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.AutoGenerateColumns = false;
            // Events are attached before the pages are filled, so control changes made by the Init
            // methods below can raise those handlers. InitDataPage detaches the text manager check
            // box handler for this reason.
            SubscribeEvents();
            // InitOptionsPage runs before InitGeneralPage, so it reads radioEnable before the
            // stored LogFunction has been applied to it. InitDataPage runs after, and sees the
            // applied state.
            InitTimeStampCombo();
            InitOptionsPage();
            InitGeneralPage();
            InitDataPage();
            InitFileName();
            InitMemoryCardOutputPage();
            EnableDisableControls();
            SetDeviceImeModeFromAutoChangeIME();
            // 65535 is the largest unsigned 16-bit value. InitGeneralPage has already assigned
            // Threshold1's value before this limit is set.
            dataLogIndividualSettingDlg.intInputThreshold1.MaxValue = 65535;
            dataLogIndividualSettingDlg.lblChannelNoGeneral.Text = channelDataCDC.ChannelNo.ToString();
            // Modal call: execution stays here until the dialog closes.
            dataLogIndividualSettingDlg.ShowDialog();
        }

        /// <summary>
        /// Set IME mode for Device Address's Text Box from Auto Change IME
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // The IME mode is read once and applied to every device address box below, so all of
            // them behave the same way.
            ImeMode getImeModeFromAutoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
            dataLogIndividualSettingDlg.txtBoxDevice.ImeMode = getImeModeFromAutoChangeIME; // General Tab
            dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxReportDevice1.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxReportDevice2.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtClearLogData.ImeMode = getImeModeFromAutoChangeIME;

            // Output Tab
            WindOINV3.CDC.Helper.SetFileTextBoxIMELength(dataLogIndividualSettingDlg.txtBatchFileName, STORE_CSV_FILE_NAME_MAX_LENGTH);
            dataLogIndividualSettingDlg.txtBoxTriggerDevice.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxFileNameDevice.ImeMode = getImeModeFromAutoChangeIME;
            WindOINV3.CDC.Helper.SetFileTextBoxIMELength(dataLogIndividualSettingDlg.txtRealTimeFileName, STORE_CSV_FILE_NAME_MAX_LENGTH);
            dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtRealTimeOutput.ImeMode = getImeModeFromAutoChangeIME; // Copy Settings
            dataLogIndividualSettingDlg.txtBoxDestinationDevice.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxSpecifyByValue.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxStartNo.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxEndNo.ImeMode = getImeModeFromAutoChangeIME;
            dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.ImeMode = getImeModeFromAutoChangeIME;
        }

        /// <summary>
        /// Fills the batch and real-time file name boxes. A stored name is used when it is not
        /// empty. Otherwise a default is built from a prefix and the channel number padded to at
        /// least two digits, for example channel 5 gives "LOGO05" and "LOGA05", and channel 123
        /// gives "LOGO123".
        /// </summary>
        private void InitFileName()
        {
            if (channelDataCDC.BatchFileName != string.Empty)
            {
                dataLogIndividualSettingDlg.txtBatchFileName.Text = channelDataCDC.BatchFileName;
            }
            else if (channelDataCDC.ChannelNo != 0)
            {
                dataLogIndividualSettingDlg.txtBatchFileName.Text = "LOGO" + string.Format("{0:D2}", channelDataCDC.ChannelNo);
            }
            else
            {
                dataLogIndividualSettingDlg.txtBatchFileName.Text = "LOGO" + string.Format("{0:D2}", dataLogIndividualSettingDlg.lblChannelNoGeneral.Text);
            }

            if (channelDataCDC.RealTimeFileName != string.Empty)
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.Text = channelDataCDC.RealTimeFileName;
            }
            else if (channelDataCDC.ChannelNo != 0)
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.Text = "LOGA" + string.Format("{0:D2}", channelDataCDC.ChannelNo);
            }
            else
            {
                dataLogIndividualSettingDlg.txtRealTimeFileName.Text = "LOGA" + string.Format("{0:D2}", dataLogIndividualSettingDlg.lblChannelNoGeneral.Text);
            }
            // Built from the real-time name as it stands at this point, for example "<localized
            // text> LOGA05.BIN". Later edits to the text box do not update it here.
            dataLogIndividualSettingDlg.lblLineChartFileName.Text = XMLResourceManager.Default.GetMLString("WNV_WNV_DATA_LOG_FILENAME_OF_LINECHART_50") + " " + dataLogIndividualSettingDlg.txtRealTimeFileName.Text + ".BIN";
        }
        protected void InitTimeStampCombo()
        {
            // The localized resource string holds the combo entries as a comma-separated list. An
            // empty string still splits into one empty item, so index zero exists for the
            // selection below.
            string[] dataasd1 = XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_BATCH").Split(',');
            foreach (string s in dataasd1)
            {
                dataLogIndividualSettingDlg.cmbAddTimeStampBatch.Items.Add(s);
            }
            // The first entry is always selected here. Nothing in this method reads a stored time
            // stamp choice.
            dataLogIndividualSettingDlg.cmbAddTimeStampBatch.SelectedIndex = Constants.ZERO;

            string[] dataasd2 = XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_REAL_TIME").Split(',');
            foreach (string s in dataasd2)
            {
                dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.Items.Add(s);
            }
            dataLogIndividualSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = Constants.ZERO;
        }

        /// <summary>
        /// Initials for options page
        /// </summary>
        private void InitOptionsPage()
        {
            if (dataLogIndividualSettingDlg.radioEnable.Checked) { dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Enabled = true; }
            else
            {
                dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Enabled = false;
                dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked = false;
            }

            // This runs after the block above, so the stored CopyDataLogData alone decides the
            // final Checked state, even when the check box was just disabled.
            if (eCheckState.E_CHECKED == channelDataCDC.CopyDataLogData)
            {
                dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked = true;
                EnableDisableControlsOnOptionsTab(true);
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked = false;
                EnableDisableControlsOnOptionsTab(false);
            }
            NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxDestinationDevice, channelDataCDC.DestinationDeviceName);

            //update radiobutton
            if (channelDataCDC.CopyStartingPointMode == eCopyStartingPoint.Newest)
            {
                dataLogIndividualSettingDlg.radioNewestData.Checked = true;
                EnableDisableSpecifyByValueControls(false);
            }
            else if (channelDataCDC.CopyStartingPointMode == eCopyStartingPoint.E_OLDEST_POINT)
            {
                dataLogIndividualSettingDlg.radioOldestData.Checked = true;
                EnableDisableSpecifyByValueControls(false);
            }
            else if (channelDataCDC.CopyStartingPointMode == eCopyStartingPoint.SpecifyByValue)
            {
                dataLogIndividualSettingDlg.radioSpecifyByValue.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxSpecifyByValue, channelDataCDC.SpecifyValueByDeviceName);
                EnableDisableSpecifyByValueControls(true);
            }



            if (channelDataCDC.NumberOfData == eCopyRangeValue.E_COPY_RANGE_VALUE)
            {
                dataLogIndividualSettingDlg.radioValue.Checked = true;
                dataLogIndividualSettingDlg.intInputValue.Value = channelDataCDC.NumberOfDataValue;
                ShowHideRadioValueClick();
            }
            else if (channelDataCDC.NumberOfData == eCopyRangeValue.Device)
            {
                dataLogIndividualSettingDlg.radioDevice.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData, channelDataCDC.NumberOfDataDeviceName);
                ShowHideRadioDeviceClick();

            }

            if (channelDataCDC.StoredOrderOfData == eOrderData.NewestToOldest)
            {
                dataLogIndividualSettingDlg.radioNewestToOldest.Checked = true;
            }
            else if (channelDataCDC.StoredOrderOfData == eOrderData.OldestToNewest)
            {
                dataLogIndividualSettingDlg.radioOldestToNewest.Checked = true;
            }

            if (channelDataCDC.TargetDataDataNo == eCopyDataValue.E_COPY_DATA_VALUE)
            {
                dataLogIndividualSettingDlg.radioValue_TargetData.Checked = true;
                // When sampling time is on, the start number is forced to 1 instead of the stored
                // start value.
                if (channelDataCDC.SamplyingTime == eCheckState.E_CHECKED)
                {
                    dataLogIndividualSettingDlg.intInputStartNo.Value = 1;
                }
                else
                {
                    dataLogIndividualSettingDlg.intInputStartNo.Value = channelDataCDC.TargetDataStartNoValue;
                }
                dataLogIndividualSettingDlg.intInputEndNo.Value = channelDataCDC.TargetDataEndNoValue;
            }
            else if (channelDataCDC.TargetDataDataNo == eCopyDataValue.E_COPY_DATA_DEVICE)
            {
                dataLogIndividualSettingDlg.radioDevice_TargetData.Checked = true;

                // In device mode, the start device name is loaded only when sampling time is off.
                // The end device name is always loaded.
                if (channelDataCDC.SamplyingTime == eCheckState.E_UNCHECKED)
                {
                    NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxStartNo, channelDataCDC.TargetDataStartNoDeviceName);
                }
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxEndNo, channelDataCDC.TargetDataEndNoDeviceName);
            }


            // Both branches call ShowHideTargetDataControls after Checked is set, so the helper
            // runs once the check box holds the stored state. This reads SamplyingTime.
            // InitDataPage reads the separate SamplingTime member for chkSamplingTime.
            if (channelDataCDC.SamplyingTime == eCheckState.E_CHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked = true; ShowHideTargetDataControls();
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxSamplingTime.Checked = false;
                ShowHideTargetDataControls();
            }

            if (channelDataCDC.ValueOfDevice == eCheckState.E_CHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked = true; ShowHideValuOfDeviceControls(true);
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxValueOfDevice.Checked = false;
                ShowHideValuOfDeviceControls(false);
            }

            if (channelDataCDC.CopyTriggerConditionValue == eCopyTriggerCondition.E_TRIGER_ALWAYS)
            {
                dataLogIndividualSettingDlg.radioAlways.Checked = true;
                EnableDisableTriggerCOnditionControls(false);
            }
            else if (channelDataCDC.CopyTriggerConditionValue == eCopyTriggerCondition.E_TRIGER_DEVICE)
            {
                dataLogIndividualSettingDlg.radioDevice_TriggerCondition.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition, channelDataCDC.TriggerConditionDeviceName);
                EnableDisableTriggerCOnditionControls(true);
            }

        }

        /// <summary>
        /// Initials settings page
        /// </summary>
        private void InitDataPage()
        {

            // Fills the display-only fields of each row in place on channelDataCDC. These are the
            // type text, the output sample, the row number (index plus WNVOI3Consts.ONE), the
            // resolved text and a default label. This runs before the copy for the grid is made,
            // so the copy carries these values.
            for (int dataNo = 0; dataNo < channelDataCDC.AdvancedChannelSettingArray.Count; dataNo++)
            {
                channelDataCDC.AdvancedChannelSettingArray[dataNo].DataTypeForDisplay = WindOINV3.CDC.Helper.GetDataTypeString(channelDataCDC.AdvancedChannelSettingArray[dataNo].Datatype);
                channelDataCDC.AdvancedChannelSettingArray[dataNo].OutputSample = WindOINV3.CDC.Helper.GetOutputSample(channelDataCDC.AdvancedChannelSettingArray[dataNo]);
                channelDataCDC.AdvancedChannelSettingArray[dataNo].DataNo = dataNo + WNVOI3Consts.ONE;

                // A TextID of zero is replaced with the row's DataNo, so every row points at some
                // text entry before its text is looked up.
                if ((channelDataCDC.AdvancedChannelSettingArray[dataNo].TextID) == 0UL)
                {
                    channelDataCDC.AdvancedChannelSettingArray[dataNo].TextID = (ulong)channelDataCDC.AdvancedChannelSettingArray[dataNo].DataNo;
                }

                // The text is looked up through the message browser with the TextID cast to int.
                channelDataCDC.AdvancedChannelSettingArray[dataNo].Text = WindOINV3.CDC.Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, (int)channelDataCDC.AdvancedChannelSettingArray[dataNo].TextID);

                // Only null or empty labels are replaced. For example, DataNo 7 gets "Data007",
                // because D3 pads to three digits.
                if (string.IsNullOrEmpty(channelDataCDC.AdvancedChannelSettingArray[dataNo].Label))
                {
                    channelDataCDC.AdvancedChannelSettingArray[dataNo].Label = "Data" + string.Format("{0:D3}", channelDataCDC.AdvancedChannelSettingArray[dataNo].DataNo);
                }

            }

            // The grid edits this separate copy, built after the loop above, rather than
            // channelDataCDC itself.
            channelDataCDCCopy = new ChannelDataCDC(channelDataCDC);

            bindingSourceMain.DataSource = GetChannelDataCDCForDataGridView(channelDataCDCCopy.AdvancedChannelSettingArray);

            dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = bindingSourceMain;
            // Convert.ToInt32 throws OverflowException if the title text ID does not fit in an
            // Int32.
            dataLogIndividualSettingDlg.intInputTextID.Value = System.Convert.ToInt32(channelDataCDC.TitleTextID);
            // InitGeneralPage has already applied LogFunction to radioEnable at this point, so the
            // grid text is refreshed only for enabled channels.
            if (dataLogIndividualSettingDlg.radioEnable.Checked)
            {
                PopulateGridData();
            }

            //Reset total Words
            dataLogIndividualSettingDlg.lblTotalWords.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_TOTAL_WORDS_50"), GetValueForTotalWords());

            // The stored title is written only when the box is still empty, so text already in it
            // is kept.
            if (string.IsNullOrEmpty(dataLogIndividualSettingDlg.txtBoxTitle.Text))
            {
                dataLogIndividualSettingDlg.txtBoxTitle.Text = channelDataCDC.TitleString;
            }
            // The handler is detached while Checked is set from the stored value and the dependent
            // columns and panels are updated, so the change made here does not run it. It is
            // attached again afterwards.
            dataLogIndividualSettingDlg.chkBoxUseTextManager.CheckedChanged -= chkBoxUseTextManager_CheckedChanged;
            // Any other UseTextManager value leaves the check box as it was.
            if (channelDataCDC.UseTextManager == eCheckState.E_CHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked = true;
            }
            else if (channelDataCDC.UseTextManager == eCheckState.E_UNCHECKED)
            {
                dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked = false;
            }
            dataLogIndividualSettingDlg.chkWebpage.Checked = channelDataCDC.DisplayOutputDataInWebPageEditorCheckState == eCheckState.E_CHECKED;

            SetColumnHeaderText();
            UpdateSamplingTimeGrpPnlOnUseTxtMgrChkChanged();
            dataLogIndividualSettingDlg.chkBoxUseTextManager.CheckedChanged += chkBoxUseTextManager_CheckedChanged;

            dataLogIndividualSettingDlg.chkHeader.Checked = channelDataCDC.Header == eCheckState.E_CHECKED;
            dataLogIndividualSettingDlg.chkLable.Checked = channelDataCDC.Label == eCheckState.E_CHECKED;
            dataLogIndividualSettingDlg.chkSamplingTime.Checked = channelDataCDC.SamplingTime == eCheckState.E_CHECKED;
            // Adding these two controls to the grid's own Controls collection places them in the
            // grid's coordinate space, so they are positioned relative to the grid.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Controls.Add(dataLogIndividualSettingDlg.nudTextId);
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Controls.Add(dataLogIndividualSettingDlg.txtText);
            EnableDisableButtons();
        }

        /// <summary>
        /// Sets the column header text.
        /// </summary>
        private void SetColumnHeaderText()
        {
            if (!dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
            {
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.ONE].Visible = false;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.TWO].Visible = false;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.THREE].Visible = true;
                dataLogIndividualSettingDlg.colLabel.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_LABEL_50");
            }
            else
            {
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.ONE].Visible = true;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.TWO].Visible = true;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Columns[Constants.THREE].Visible = false;
                dataLogIndividualSettingDlg.colTextReadonly.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_LABEL_50");
            }
            dataLogIndividualSettingDlg.colNo.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_NO_DLG_50");
            dataLogIndividualSettingDlg.colTextID.HeaderText = XMLResourceManager.Default.GetMLString("WNV_TEXT_ID_2_50");
            dataLogIndividualSettingDlg.colTopDeviceAddress.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_TOP_DEVICE_50");
            dataLogIndividualSettingDlg.colDataType.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50");
            dataLogIndividualSettingDlg.colWords.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_WORDS_50");
            dataLogIndividualSettingDlg.colOutputSample.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_LISTVIEW_OUTPUT_SAMPLE_50");
        }

        /// <summary>
        /// Repaints the grid, gives it focus, then refreshes the settings text shown in it.
        /// </summary>
        private void PopulateGridData()
        {
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Invalidate();
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Focus();
            RefreshTextOfSettings(dataLogIndividualSettingDlg.dataSettingsDataGridView);
        }

        /// <summary>
        /// Get the display type.
        /// </summary>
        private string GetDisplayTypeString(eDisplayType _displayType)
        {
            string displayType = string.Empty;
            switch (_displayType)
            {
                case eDisplayType.E_DECIMAL_DISPLAY: displayType = XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50"); break;
                case eDisplayType.E_HEX_DISPLAY: displayType = XMLResourceManager.Default.GetMLString("WNV_DATA_HEXADECIMAL_50"); break;
                default: displayType = XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50"); break;
            }
            return displayType;
        }

        /// <summary>
        /// Initials general page
        /// </summary>
        private void InitGeneralPage()
        {
            // Clearing first keeps repeated calls from adding the two size entries twice. Index 0
            // is the 16-bit entry and index 1 is the 32-bit entry.
            if (dataLogIndividualSettingDlg.cbDataSizeTwo.Items.Count > 0) { dataLogIndividualSettingDlg.cbDataSizeTwo.Items.Clear(); }
            dataLogIndividualSettingDlg.cbDataSizeTwo.Items.Add("16" + XMLResourceManager.Default.GetMLString("WNV_BIT_FOR_DATA_SIZE_50"));
            dataLogIndividualSettingDlg.cbDataSizeTwo.Items.Add("32" + XMLResourceManager.Default.GetMLString("WNV_BIT_FOR_DATA_SIZE_50"));
            if (channelDataCDC.LogFunction == eEnableStatus.E_ENABLE)
            {
                dataLogIndividualSettingDlg.radioEnable.Checked = true;
                EnableDisableLogFunction(true);
            }
            else
            {
                dataLogIndividualSettingDlg.radioDisable.Checked = true;
                EnableDisableLogFunction(false);
            }
            // All three numeric inputs start empty. They get values only in the enabled branch
            // below, so a disabled channel shows them empty.
            dataLogIndividualSettingDlg.intInputThreshold1.IsEmpty = true;
            dataLogIndividualSettingDlg.intInputThreshold2.IsEmpty = true;
            dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;
            // When logging is disabled, none of the general page fields below are loaded from the
            // channel data.
            if (dataLogIndividualSettingDlg.radioEnable.Checked)
            {
                if (channelDataCDC.SamplingMethod == eSamplingMethod.E_FIXED_PERIOD)
                {
                    EnableDisableSamplingMethod(eSamplingMethod.E_FIXED_PERIOD);
                    dataLogIndividualSettingDlg.radioFixedPeriod.Checked = true;
                    dataLogIndividualSettingDlg.intInputTimeSec.Value = channelDataCDC.Time;
                }
                else if (channelDataCDC.SamplingMethod == eSamplingMethod.E_EVENT_BIT)
                {
                    EnableDisableSamplingMethod(eSamplingMethod.E_EVENT_BIT);
                    dataLogIndividualSettingDlg.radioEventBit.Checked = true;
                    dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;
                }
                else
                {
                    EnableDisableSamplingMethod(eSamplingMethod.E_EVENT_WORD);
                    dataLogIndividualSettingDlg.radioEventWord.Checked = true;
                    dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;
                }

                dataLogIndividualSettingDlg.txtChannelName.Text = channelDataCDC.ChannelName;
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxDevice, channelDataCDC.DeviceName);

                dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Checked = channelDataCDC.MonitorNoOfStoredData == eCheckState.E_CHECKED;
                // Each monitor or report check box is set first, and then its helper is called
                // with the new Checked state, so the related controls match before the device
                // names are filled in.
                EnableDisableMonitorNumberOfUsedData(dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Checked);
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData, channelDataCDC.MonitorNoOfStoredDataDeviceName);

                dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked = channelDataCDC.ReportWhenNumberOfStoredData == eCheckState.E_CHECKED;
                EnableDisableReportWhenNoOfStored(dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked);
                // A threshold is loaded only when its report option is checked. Otherwise the
                // input is left empty.
                if (dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked)
                {
                    dataLogIndividualSettingDlg.intInputThreshold1.Value = channelDataCDC.ReportWhenNoOfStoredDataThreshold;
                }
                else
                {
                    dataLogIndividualSettingDlg.intInputThreshold1.IsEmpty = true;
                }

                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxReportDevice1, channelDataCDC.ReportWhenNumberOfStoredDataDeviceName);

                dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Checked = channelDataCDC.MonitorSpaceUsed == eCheckState.E_CHECKED;
                EnableDisableMonitorSpaceUsed(dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Checked);
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed, channelDataCDC.MonitorSpaceUsedDeviceName);

                dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked = channelDataCDC.ReportWhenSpaceUsed == eCheckState.E_CHECKED;
                EnableDisableReportWhenSpaceUsed(dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked);
                if (dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked)
                {
                    dataLogIndividualSettingDlg.intInputThreshold2.Value = channelDataCDC.ReportSpaceUsedThreshold;
                }
                else
                {
                    dataLogIndividualSettingDlg.intInputThreshold2.IsEmpty = true;
                }
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtBoxReportDevice2, channelDataCDC.ReportWhenSpaceUsedDeviceName);

                dataLogIndividualSettingDlg.chkBoxClearLogData.Checked = channelDataCDC.ClearLogDataCheckState == eCheckState.E_CHECKED;
                EnableDisableClearLogData(dataLogIndividualSettingDlg.chkBoxClearLogData.Checked);
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtClearLogData, channelDataCDC.ClearLogDataDevice);
                // A 64-bit DataSizeTwo selects the index given by
                // MAX_COUNT_OF_DATA_SETTINGS_FOR_WEB_PAGE divided by WNVOI3Consts.TEN. Any other
                // size selects index zero, the 16-bit entry.
                dataLogIndividualSettingDlg.cbDataSizeTwo.SelectedIndex = channelDataCDC.DataSizeTwo == eDataSize.SIXTYFOUR_BIT ? MAX_COUNT_OF_DATA_SETTINGS_FOR_WEB_PAGE / WNVOI3Consts.TEN : WNVOI3Consts.ZERO;

                dataLogIndividualSettingDlg.chkBoxReadingStatus.Checked = channelDataCDC.ReadingStatusCheckState == eCheckState.E_CHECKED;
                // Called after the reading status check box is set, so it runs with the stored
                // state in place.
                EnableDisableReadingStatus();
                NV3HelperFunctions.UpdateTextBoxValues(dataLogIndividualSettingDlg.txtReadingStatus, channelDataCDC.ReadingStatusDeviceName);
            }
        }

    }
}
