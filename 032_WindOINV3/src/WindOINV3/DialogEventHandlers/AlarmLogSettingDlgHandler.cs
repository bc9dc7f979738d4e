/*
 * Runs a modal editor for alarm log settings on a private clone of the settings object, and
 * publishes that clone as the application's alarm log settings only when OK passes validation. The
 * constructor clones the settings and every channel, then Init builds the dialog, wires its
 * events, fills each tab from the clone and blocks in ShowDialog, so the whole editing session
 * happens inside the constructor. Per-channel data lives in three parallel stores that share one
 * index, block times 16 plus sub-channel: the clone's AlarmLogChannelArray, which holds the
 * committed values; alarmLogChannelCDC_LocalCopy, the edit buffer that the grid shows and the
 * handlers change; and deviceNameList, which holds the device string as shown. The OK handler
 * validates, writes every tab back into the clone, updates the text ID usage counts by comparing
 * the array with the edit buffer, and only then hands the clone to WNVManager. Cancel and the
 * window's close box only close the dialog, so nothing reaches the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindOINV3.Common;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using System.Linq;
using TCE.Core;
using System.Text.RegularExpressions;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handels the Alarm log Setting Dialog Events
    /// </summary>
    public class AlarmLogSettingDlgHandler
    {
        #region member_variables
        /// <summary>
        /// Working clone of the settings passed to the constructor. Every tab is loaded from it,
        /// every tab is written back into it on OK, and on OK this object itself becomes
        /// WNVManager's alarm log settings, so the caller's original is never changed.
        /// </summary>
        private AlarmLogSettingsCDC alarmLogSettingCDC;
        private ISymbolTable symbolTable;
        /// <summary>
        /// One device string per channel slot, kept in the form shown in the grid's Source column.
        /// Init replaces this list with one of exactly MaxAlarmChannels times MaxAlarmSubChannels
        /// null entries, and the grid, the Auto fill, validation and OK all index it the same way
        /// as the channel lists.
        /// </summary>
        private List<string> deviceNameList = new List<string>();
        /// <summary>
        /// Created in Init by the dialog factory. It stays reachable after ShowDialog returns, so
        /// the caller can read its DialogResult.
        /// </summary>
        private AlarmLogSettingDialog alarmLogSettingDlg = null;
        /// <summary>
        /// Scratch holders for a resource key and a resource string while the channel page is
        /// built; nothing else reads them.
        /// </summary>
        private string key = "";
        private string value = "";
        /// <summary>
        /// Localized texts for the grid's Data, Alarm Function, NO/NC and Lock/Unlock cells, loaded
        /// once in InitChannelPage. PopulateGridData uses them to render cells and the double-click
        /// toggles use them to write cells, so both must see the same strings.
        /// </summary>
        private string store = "";
        private string noStore = "";
        private string enable = "";
        private string disable = "";
        private string NO = "";
        private string NC = "";
        private string Lock = "";
        private string unlock = "";
        /// <summary>
        /// Shared scratch for a device string: InitChannelPage uses it per block while loading, and
        /// the double-click handler keeps the device last picked in the Source column here.
        /// </summary>
        private string deviceName = "";
        /// <summary>
        /// Edit buffer with one channel object per slot, cloned apart from the array in the
        /// constructor. Grid edits replace or change entries here, and OK copies the entries of the
        /// shown blocks into the clone's array, so until OK the array keeps the values from before
        /// the edits.
        /// </summary>
        private List<AlarmLogChannelCDC> alarmLogChannelCDC_LocalCopy = null;
        /// <summary>
        /// Snapshot of the settings taken the first time Auto is confirmed. OK compares it with the
        /// array to decide how the text ID usage counts change; it stays null if Auto was never
        /// used.
        /// </summary>
        private AlarmLogSettingsCDC tempAlarmlogSettingCDC;
        /// <summary>
        /// Scratch channel used by OK when the text ID of a channel changed between the Auto
        /// snapshot and the array.
        /// </summary>
        private AlarmLogChannelCDC tempAlarmLogChannelCDC;
        /// <summary>
        /// Text ID that the message browser opens on when a row's Text ID cell is empty; it starts
        /// at 1 and becomes the last ID chosen in the browser.
        /// </summary>
        private int editTextId = 1;
        /// <summary>
        /// True once Auto has been confirmed in this session. It keeps later Auto runs from taking
        /// a new snapshot, so tempAlarmlogSettingCDC keeps the state from before the first Auto.
        /// </summary>
        private bool isUsed;
        #endregion

        #region properties
        /// <summary>
        /// By the time the constructor returns the dialog has already been shown and closed, so
        /// this property gives access to its final state and result.
        /// </summary>
        public AlarmLogSettingDialog AlarmLogSettingDlg
        {
            get { return alarmLogSettingDlg; }
            set { alarmLogSettingDlg = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Constructor Of AlarmLog Setting Dialog Handler
        /// </summary>
        /// <param name="alarmSettingCDC">Alarm Log Setting CDC Data</param>
        public AlarmLogSettingDlgHandler(AlarmLogSettingsCDC alarmSettingCDC)
        {
            // The clone keeps edits away from the caller's object; cancelling simply drops it.
            alarmLogSettingCDC = (AlarmLogSettingsCDC)alarmSettingCDC.Clone();
            // Capacity equals the total number of slots, one per block and sub-channel.
            alarmLogChannelCDC_LocalCopy = new List<AlarmLogChannelCDC>(alarmLogSettingCDC.MaxAlarmChannels * alarmLogSettingCDC.MaxAlarmSubChannels);
            // Each channel is cloned a second time, so the edit buffer does not share objects with
            // the array. AlarmLogChannelArray must hold at least MaxAlarmChannels times
            // MaxAlarmSubChannels entries or this loop throws.
            for (int iAlarmLogChannelCount = 0; iAlarmLogChannelCount < (alarmLogSettingCDC.MaxAlarmChannels * alarmLogSettingCDC.MaxAlarmSubChannels); iAlarmLogChannelCount++)
                alarmLogChannelCDC_LocalCopy.Add((AlarmLogChannelCDC)alarmLogSettingCDC.AlarmLogChannelArray[iAlarmLogChannelCount].Clone());
            // Init ends in ShowDialog, so the constructor returns only after the user has closed
            // the dialog.
            Init();
        }
        #endregion

        #region public_helper_methods

        /// <summary>
        /// The order here matters. Events are wired before the pages are filled, so each
        /// programmatic change of Checked or Value during loading runs its handler. deviceNameList
        /// is sized before InitChannelPage, because setting the block count there already runs the
        /// grid rebuild that reads it. The time stamp combos are filled before
        /// InitMemoryCardOutputPage selects entries in them.
        /// </summary>
        private void Init()
        {
            //Create dialog
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.AlarmLogSettingDialog;
            // The factory builds whatever DialogType was set on the line before, so the two lines
            // must stay together.
            alarmLogSettingDlg = Common.Factory.DialogFactory.Default.CreateDialog() as AlarmLogSettingDialog;
            //String should be updated here before its appearance
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(alarmLogSettingDlg);
            // Wiring happens before any control gets its stored value. For example, when
            // InitMemoryCardOutputPage checks the batch box, chkBoxBatch_CheckedChanged runs and
            // enables the batch controls before they are filled.
            SubscribeEvents();

            deviceNameList = new List<string>();
            // A new array of this size holds only nulls, so after AddRange the list has one null
            // entry per slot. Later code tests entries with IsNullOrEmpty or a null check before
            // using them.
            string[] strDeviceName = new string[alarmLogSettingCDC.MaxAlarmChannels * alarmLogSettingCDC.MaxAlarmSubChannels];
            deviceNameList.AddRange(strDeviceName);

            this.symbolTable = WNVManager.Default.NV3SymbolTable;

            // The combos must have their items before InitMemoryCardOutputPage sets SelectedIndex
            // from the stored time stamps; an index with no item would throw.
            InitTimeStampCombo();
            InitGeneralPage();
            // Fills deviceNameList from the clone and builds the grid; it needs the combo items
            // and localized cell texts it loads itself, and the sized deviceNameList from above.
            InitChannelPage();
            InitMemoryCardOutputPage();
            IniPrintPage();
            InitOptionPage();
            // Handlers only ran for boxes whose Checked value actually changed while loading, so
            // this pass sets every dependent control from the final box states.
            EnableDisableControls();
            SetDeviceImeModeFromAutoChangeIME();            // Resetting the keyboard language
            Point alarmLogSettingDialogLocation;
            Size alarmLogSettingDialogSize;
            // The saved position and size are applied only when the lookup reports success;
            // otherwise the form keeps its default start position.
            if (ProjectDB.ConfigurationDataBase.Default.GetDialogPositionAndSize(out
                        alarmLogSettingDialogLocation, out alarmLogSettingDialogSize,
                        "ALARMLOGDIALOGSTATE",
                        "NV4PREFERENCES.INI"))
            {
                alarmLogSettingDlg.StartPosition = FormStartPosition.Manual;
                alarmLogSettingDlg.Location = alarmLogSettingDialogLocation;
                alarmLogSettingDlg.Size = alarmLogSettingDialogSize;
            }
            // Auto has not been used yet in this session, so its first confirmation will take the
            // snapshot.
            isUsed = false;
            // ShowDialog blocks until the dialog closes, so the flag stays set for the whole time
            // the dialog is open and is cleared only after it closes.
            alarmLogSettingDlg.listViewSettings.IsLoading = true;   // Flag for the listview triggers
            // All editing happens inside this call: the event handlers run while it blocks, and
            // btnOk_Click or btnCancel_Click end it by closing the form.
            alarmLogSettingDlg.ShowDialog();
            alarmLogSettingDlg.listViewSettings.IsLoading = false;
        }

        /// <summary>
        /// Method to set device name imecontrol property
        /// from Auto Change IME
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // The IME mode is read once and given to the device text boxes below.
            ImeMode curimecmode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            //AlarmLogSetting
            alarmLogSettingDlg.txtBoxActiveAlarm.ImeMode = curimecmode;
            alarmLogSettingDlg.txtBoxAccumulatedAlarm.ImeMode = curimecmode;

            alarmLogSettingDlg.txtBoxRecoveredAlarm.ImeMode = curimecmode;
            alarmLogSettingDlg.txtBoxStatusAlarm.ImeMode = curimecmode;
            //MemoryCardOutput
            CDC.Helper.SetFileTextBoxIMELength(alarmLogSettingDlg.txtBatchFileName, 116);
            alarmLogSettingDlg.txtBoxTriggerDevice.ImeMode = curimecmode;
            alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.ImeMode = curimecmode;
            alarmLogSettingDlg.txtBoxFileNameDevice.ImeMode = curimecmode;
            CDC.Helper.SetFileTextBoxIMELength(alarmLogSettingDlg.txtRealTimeFileName, 116);
            alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.ImeMode = curimecmode;
            alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.ImeMode = curimecmode;
            alarmLogSettingDlg.txtRealTimeOutput.ImeMode = curimecmode;
            //Printing
            alarmLogSettingDlg.txtTriggerDevice.ImeMode = curimecmode;
        }

        #endregion

        #region private_event_sub_scriptions
        /// <summary>
        /// This method subscribes Alarm Log Setting dialog events
        /// </summary>
        private void SubscribeEvents()
        {
            // Every handler is attached exactly once, when Init runs for this handler object.
            alarmLogSettingDlg.btnCancel.Click += btnCancel_Click;
            alarmLogSettingDlg.btnOK.Click += btnOk_Click;
            alarmLogSettingDlg.FormClosing += AlarmLogSettingDialog_FormClosing;
            alarmLogSettingDlg.btnActiveAlarm.Click += btnActiveAlarm_Click;
            alarmLogSettingDlg.btnAccumulatedAlarm.Click += btnAccumulatedAlarm_Click;
            alarmLogSettingDlg.btnRecoveredAlarm.Click += btnRecoveredAlarm_Click;
            alarmLogSettingDlg.btnStatusAlarm.Click += btnStatusAlarm_Click;
            #region gereral
            // Both storage method radios share one handler, so it runs for the radio being checked
            // and for the one being cleared.
            alarmLogSettingDlg.radioFixed.CheckedChanged += storageMethod_CheckedChanged;
            alarmLogSettingDlg.radioRotate.CheckedChanged += storageMethod_CheckedChanged;
            // All four general-tab boxes share one handler that recomputes all four text box and
            // button pairs, not just the sender's.
            alarmLogSettingDlg.chkBoxActiveAlarm.CheckedChanged += generalTab_checkedchanged;
            alarmLogSettingDlg.chkBoxAccumulatedAlarm.CheckedChanged += generalTab_checkedchanged;
            alarmLogSettingDlg.chkBoxRecoveredAlarm.CheckedChanged += generalTab_checkedchanged;
            alarmLogSettingDlg.chkBoxStatusAlarm.CheckedChanged += generalTab_checkedchanged;
            // Toggles the popup screen number and coordinate inputs together.
            alarmLogSettingDlg.chkboxCallPopupScreen.CheckedChanged += callPopupScreen_checkedchanged;

            alarmLogSettingDlg.btnNoOfStoredData.Click += btnNoOfStoredData_Click;
            #endregion

            #region channel
            // A change of block count rebuilds the whole grid from deviceNameList and the edit
            // buffer.
            alarmLogSettingDlg.intInputNumberofBlocks.ValueChanged += numberOfBloacks_ValueChanged;
            alarmLogSettingDlg.listViewSettings.DoubleClick += listViewSettings_DoubleClick;
            alarmLogSettingDlg.listViewSettings.MouseDown += listViewSettings_MouseDown;
            alarmLogSettingDlg.listViewSettings.MouseMove += listViewSettings_MouseMove;
            alarmLogSettingDlg.listViewSettings.KeyUp += listViewSettings_KeyUp;
            alarmLogSettingDlg.btnEdit.Click += btnEdit_Click;
            alarmLogSettingDlg.btnAuto.Click += BtnAuto_Click;
            // The radios report through CheckValueChanged; each handler checks the radio state
            // itself before touching the grid.
            alarmLogSettingDlg.radioBit.CheckValueChanged += radioBit_Click;
            alarmLogSettingDlg.radioWord.CheckValueChanged += radioWord_Click;
            // An empty block count box becomes 0 when focus leaves it, so later code that parses
            // its Text gets a number.
            alarmLogSettingDlg.intInputNumberofBlocks.Leave += numberOfBloacks_Leave;
            #endregion

            #region memoryCardOutput
            alarmLogSettingDlg.chkBoxBatch.CheckedChanged += chkBoxBatch_CheckedChanged;
            alarmLogSettingDlg.chkBoxAddDeviceData.CheckedChanged += addDeviceForBatch_CheckedChanged;
            alarmLogSettingDlg.chkBoxRealTime.CheckedChanged += chkBoxRealTime_CheckedChanged;
            alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.CheckedChanged += addDeviceForRealTime_CheckedChanged;
            alarmLogSettingDlg.btnTriggerDevice.Click += btnTriggerDevice_Click;
            alarmLogSettingDlg.btnFileNameDevice.Click += btnFileNameDevice_Click;
            alarmLogSettingDlg.btnRealTimeFileNameDevice.Click += btnRealTimeFileNameDevice_Click;
            // One handler serves the batch and real-time boxes and tells them apart by comparing
            // the sender's Name with the batch box's Name.
            alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.CheckedChanged += chkSpecifyFileNameByValueOfDevice_CheckedChanged;
            alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.CheckedChanged += chkSpecifyFileNameByValueOfDevice_CheckedChanged;
            alarmLogSettingDlg.chkMaximumOfFileNumberBatch.CheckedChanged += chkMaximumOfFileNumberBatch_CheckedChanged;
            alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.CheckedChanged += chkMaximumOfFileNumberRealTime_CheckedChanged;
            alarmLogSettingDlg.chkRealTimeOutput.CheckedChanged += chkRealTimeOutput_CheckedChanged;
            // One handler serves both picker buttons and picks the target text box by the sender's
            // Name.
            alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Click += btnSpecifyFileNameByValueOfDevice_Click;
            alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Click += btnSpecifyFileNameByValueOfDevice_Click;
            alarmLogSettingDlg.btnRealTimeOutput.Click += btnRealTimeOutput_Click;
            // One Leave handler serves both maximum file number inputs through the sender.
            alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Leave += intInputCheckMaximumOfFileNumber_Leave;
            alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Leave += intInputCheckMaximumOfFileNumber_Leave;
            // The file name filter runs only for Linux series targets. Removing a handler that was
            // never added has no effect in .NET, so the else branch leaves both boxes without the
            // filter.
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                alarmLogSettingDlg.txtRealTimeFileName.TextChanged += FileNameTextBox_ValueChanged;
                alarmLogSettingDlg.txtBatchFileName.TextChanged += FileNameTextBox_ValueChanged;
            }
            else
            {
                alarmLogSettingDlg.txtRealTimeFileName.TextChanged -= FileNameTextBox_ValueChanged;
                alarmLogSettingDlg.txtBatchFileName.TextChanged -= FileNameTextBox_ValueChanged;
            }
            #endregion

            #region printing
            alarmLogSettingDlg.btnPrintDevice.Click += btnPrintDevice_Click;
            alarmLogSettingDlg.chkprintTabBatch.CheckedChanged += printTabBatch_CheckedChanged;
            #endregion

            #region Option
            // The buzzer and flashing boxes share one handler that looks at both boxes, so either
            // change gives the same result.
            alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.CheckedChanged += chkTriggerBuzzerAlarmOccurs_CheckedChanged;
            alarmLogSettingDlg.chkScreenFlashingAlramOccurs.CheckedChanged += chkTriggerBuzzerAlarmOccurs_CheckedChanged;
            alarmLogSettingDlg.chkAlarmSpecifyLevel.CheckedChanged += ChkAlarmSpecifyLevel_CheckedChanged;
            #endregion
            // Language specific multi tab header text
            foreach (DevComponents.DotNetBar.TabItem settingsTabItem in alarmLogSettingDlg.m_tabControlAlarmLogSetting.Tabs)
            {
                if (settingsTabItem.Name.Equals("m_tabpagerunstop"))
                    settingsTabItem.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_GENERAL_TAB_50");

                if (settingsTabItem.Name.Equals("tabChannel"))
                    settingsTabItem.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_CHANNEL_TAB_50");

                if (settingsTabItem.Name.Equals("tabMemoryCardOutput"))
                    settingsTabItem.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_MEMORY_CARD_OUTPUT_TAB_50");

                if (settingsTabItem.Name.Equals("tabOption"))
                    settingsTabItem.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_Option_TAB_50");
            }
        }

        /// <summary>
        /// Opens the device picker on the print trigger text box with the bit filter. Like the
        /// other picker handlers, an exception is only written to the error log and the dialog
        /// stays open.
        /// </summary>
        private void btnPrintDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtTriggerDevice, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Unchecking also resets the print values to the ones SaveDeviceAddressToCDC writes for an
        /// unchecked box: no trigger device, seconds off, vertical paper direction.
        /// </summary>
        private void printTabBatch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (alarmLogSettingDlg.chkprintTabBatch.Checked)
                {
                    this.PopulatePrintTab(true);
                }
                else
                {
                    this.PopulatePrintTab(false);
                    alarmLogSettingDlg.txtTriggerDevice.Clear();
                    this.alarmLogSettingDlg.printSecondchk.Checked = false;
                    this.alarmLogSettingDlg.printVerticalradio.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Only changes Enabled on the print-tab controls; their values are left as they are.
        /// </summary>
        private void PopulatePrintTab(bool state)
        {
            this.alarmLogSettingDlg.printTabDevicelbx.Enabled = state;
            this.alarmLogSettingDlg.txtTriggerDevice.Enabled = state;
            this.alarmLogSettingDlg.btnPrintDevice.Enabled = state;
            this.alarmLogSettingDlg.printSecondchk.Enabled = state;
            this.alarmLogSettingDlg.paperDirectionlbx.Enabled = state;
            this.alarmLogSettingDlg.printVerticalradio.Enabled = state;
            this.alarmLogSettingDlg.printHorizontalradio.Enabled = state;
        }

        /// <summary>
        /// The alarm level input is enabled only while either the buzzer or the flashing box is
        /// checked and the specify-level box is checked. When both are unchecked, both groups are
        /// disabled and the level input's own Enabled is not touched.
        /// </summary>
        private void chkTriggerBuzzerAlarmOccurs_CheckedChanged(object sender, EventArgs e)
        {
            if (alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.Checked)
            {
                alarmLogSettingDlg.grpBuzzerAndScreenFlashing.Enabled = true;
                alarmLogSettingDlg.grpStopSoundOfBuzzerAndScreen.Enabled = true;
                alarmLogSettingDlg.integerAlarmSpecifyLevel.Enabled = alarmLogSettingDlg.chkAlarmSpecifyLevel.Checked;
            }
            else if (alarmLogSettingDlg.chkScreenFlashingAlramOccurs.Checked)
            {
                alarmLogSettingDlg.grpBuzzerAndScreenFlashing.Enabled = true;
                alarmLogSettingDlg.grpStopSoundOfBuzzerAndScreen.Enabled = true;
                alarmLogSettingDlg.integerAlarmSpecifyLevel.Enabled = alarmLogSettingDlg.chkAlarmSpecifyLevel.Checked;
            }
            else
            {
                alarmLogSettingDlg.grpBuzzerAndScreenFlashing.Enabled = false;
                alarmLogSettingDlg.grpStopSoundOfBuzzerAndScreen.Enabled = false;
            }
            // Repaints the form after the enabled states change.
            alarmLogSettingDlg.Refresh();
        }

        /// <summary>
        /// Applies the same rule as the buzzer handler from the specify-level side. Example:
        /// flashing checked, buzzer unchecked, specify-level checked gives an enabled level input;
        /// clearing specify-level disables it again.
        /// </summary>
        private void ChkAlarmSpecifyLevel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if ((alarmLogSettingDlg.chkScreenFlashingAlramOccurs.Checked ||
                    alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.Checked) &&
                    alarmLogSettingDlg.chkAlarmSpecifyLevel.Checked)
                    alarmLogSettingDlg.integerAlarmSpecifyLevel.Enabled = true;
                else
                    alarmLogSettingDlg.integerAlarmSpecifyLevel.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// An empty box becomes 1 when focus leaves it, which is the lowest value the box allows
        /// while its checkbox is checked.
        /// </summary>
        private void intInputCheckMaximumOfFileNumber_Leave(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput input = sender as DevComponents.Editors.IntegerInput;
            if (input.Text == string.Empty)
            {
                input.Value = 1;
            }
        }

        /// <summary>
        /// Opens the internal-device picker for the real-time output box with the bit filter.
        /// </summary>
        private void btnRealTimeOutput_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(alarmLogSettingDlg.txtRealTimeOutput, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace,
                ErrorType.Exception), null);
            }
        }
        private void btnSpecifyFileNameByValueOfDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender's Name is compared with the batch button's Name; any other sender is
                // treated as the real-time button.
                if ((sender as DevComponents.DotNetBar.ButtonX).Name == (alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Name))
                {
                    NV3HelperFunctions.ShowTCEDialogForInternal(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, "WORD_R_RW");
                }
                else
                {
                    NV3HelperFunctions.ShowTCEDialogForInternal(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, "WORD_R_RW");
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace,
                ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// The text box and button follow the checkbox, and unchecking also empties the device
        /// text.
        /// </summary>
        private void chkRealTimeOutput_CheckedChanged(object sender, EventArgs e)
        {
            alarmLogSettingDlg.txtRealTimeOutput.Enabled = alarmLogSettingDlg.chkRealTimeOutput.Checked;
            alarmLogSettingDlg.btnRealTimeOutput.Enabled = alarmLogSettingDlg.chkRealTimeOutput.Checked;
            if (alarmLogSettingDlg.chkRealTimeOutput.Checked == false)
            {
                alarmLogSettingDlg.txtRealTimeOutput.Text = string.Empty;
            }
        }
        /// <summary>
        /// Checking sets the range 1 to 100 and the value 30, overwriting what was shown;
        /// unchecking sets 0 to 100 and 0. When loading, InitMemoryCardOutputPage checks the box
        /// first and assigns the stored value after, so a stored value such as 12 replaces the 30
        /// set here.
        /// </summary>
        private void chkMaximumOfFileNumberBatch_CheckedChanged(object sender, EventArgs e)
        {
            this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Enabled = this.alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked;
            if (alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked)
            {
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 1;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 30;
            }
            else
            {
                // The minimum drops to 0 before the value is set to 0; 0 would lie below the
                // checked range's minimum of 1.
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
            }
        }
        /// <summary>
        /// Same rules as the batch version, applied to the real-time input.
        /// </summary>
        private void chkMaximumOfFileNumberRealTime_CheckedChanged(object sender, EventArgs e)
        {
            this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Enabled = this.alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked;
            if (alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked)
            {
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 1;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 30;
            }
            else
            {
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
            }
        }
        /// <summary>
        /// Both the batch and the real-time text box and button are recomputed, whichever box
        /// changed. Only the sender's text is cleared, and only when it was unchecked.
        /// </summary>
        private void chkSpecifyFileNameByValueOfDevice_CheckedChanged(object sender, EventArgs e)
        {
            this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            this.alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            this.alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked.Equals(false))
            {
                if ((sender as DevComponents.DotNetBar.Controls.CheckBoxX).Name == alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Name)
                {
                    this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text = string.Empty;
                }
                else
                {
                    this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Checking real time checks occurrence, recovery and confirmation; unchecking clears them
        /// and also the add-device box. During loading, InitMemoryCardOutputPage sets each of the
        /// three from the clone after checking the real-time box, so the stored values win over the
        /// ones set here.
        /// </summary>
        private void chkBoxRealTime_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked.Equals(true))
            {
                alarmLogSettingDlg.chkBoxOccurrence.Checked = true;
                alarmLogSettingDlg.chkBoxRecovery.Checked = true;
                alarmLogSettingDlg.chkBoxConfirmation.Checked = true;
            }
            else
            {
                alarmLogSettingDlg.chkBoxOccurrence.Checked = false;
                alarmLogSettingDlg.chkBoxRecovery.Checked = false;
                alarmLogSettingDlg.chkBoxConfirmation.Checked = false;
                alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked = false;
            }
            // The enabled states are recomputed after the boxes change, so dependent controls
            // match the new values.
            EnableDisableRealTimeControls();
            alarmLogSettingDlg.Refresh();
        }
        /// <summary>
        /// Unchecking batch clears its add-device box before the batch controls are disabled.
        /// </summary>
        private void chkBoxBatch_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked.Equals(false))
            {
                alarmLogSettingDlg.chkBoxAddDeviceData.Checked = false;
            }
            EnableDisableBatchControls();
            alarmLogSettingDlg.Refresh();
        }
        /// <summary>
        /// The storage management handler takes the project settings and, as the next line shows,
        /// is used only after its dialog has closed. On OK the capacity is read back from the
        /// project's alarm log settings, not from this clone, and copied into both the read-only
        /// text box and the clone.
        /// </summary>
        private void btnNoOfStoredData_Click(object sender, EventArgs e)
        {
            DataStorageAreaManagementDlgHandler dataStorageAreaManagementDlgHandler = new DataStorageAreaManagementDlgHandler(WNVManager.Default.projectCDC, true);
            if (DialogResult.OK == dataStorageAreaManagementDlgHandler.m_dataStorageAreaManagementDlg.DialogResult)
            {
                alarmLogSettingDlg.txtBoxNoOfStoredData.Text = WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity.ToString();
                alarmLogSettingCDC.StoredLogDataCapacity = WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity;
            }
        }
        /// <summary>
        /// This event is triggerd when mouse is moved over the listview 
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void listViewSettings_MouseMove(object sender, MouseEventArgs e)
        {
            // The whole list is repainted on each mouse move over it.
            alarmLogSettingDlg.listViewSettings.Refresh();
        }
        /// <summary>
        /// This method automatically populates the datalog settings list view
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void BtnAuto_Click(object sender, EventArgs e)
        {
            // Auto fills every channel of the shown blocks from one template entered in the
            // individual settings dialog: devices count up from the template's device, and text ID
            // and reference screen numbers count up with the slot index. Results go straight into
            // both the clone's array and the edit buffer.
            try
            {
                // With zero blocks the grid has no rows and Auto does nothing; PopulateGridData
                // also disables the Auto button in that case.
                if (alarmLogSettingDlg.listViewSettings.Items.Count > 0)
                {
                    int[] selectedRows = alarmLogSettingDlg.listViewSettings.GetSelectedIndexes(alarmLogSettingDlg.listViewSettings);
                    int i = 0;
                    int j = 0;
                    // The reference screen choice is read from the combo and converted by
                    // GetRefScreenType.
                    int index = alarmLogSettingDlg.cmbReferenceScreen.SelectedIndex;

                    // The snapshot is taken only before the first Auto run, so OK later compares
                    // against the state from before any Auto changes.
                    if (!isUsed)
                        tempAlarmlogSettingCDC = (AlarmLogSettingsCDC)alarmLogSettingCDC.Clone();

                    #region create cdc with default values
                    // Template defaults shown in the individual dialog: enabled, stored, level 1,
                    // NO state, unlocked and text ID 1, with the device type following the Bit and
                    // Word radios.
                    AlarmLogChannelCDC autoAlarmLogChannelCDC = new AlarmLogChannelCDC();
                    autoAlarmLogChannelCDC.SourceDevice = 0;
                    autoAlarmLogChannelCDC.StoreStatus = eStoreStatus.E_STORE;
                    autoAlarmLogChannelCDC.EnableStatus = eEnableStatus.E_ENABLE;
                    autoAlarmLogChannelCDC.AlarmLevel = 1;
                    autoAlarmLogChannelCDC.NoNcStatus = eNoNcStatus.E_NO_STATE;
                    autoAlarmLogChannelCDC.LockState = eLockState.E_UNLOCK;
                    autoAlarmLogChannelCDC.TextID = 1;
                    autoAlarmLogChannelCDC.ScreenMode = ScreenMode.Auto;
                    autoAlarmLogChannelCDC.RefScreenType = GetRefScreenType(index);
                    autoAlarmLogChannelCDC.DeviceType = alarmLogSettingDlg.radioBit.Checked.Equals(true) ? eDeviceType.E_DEVICETYPE_BIT : eDeviceType.E_DEVICETYPE_WORD;
                    #endregion

                    AlarmLogChannelCDC autoAlarmLogChannelCDCRes;
                    // The individual settings handler is used only after its dialog has closed;
                    // everything below reads the template's fields after this call returns.
                    AlarmLogIndividualSettingsDialogHandler alarmLogIndividualSettingsDialog = new AlarmLogIndividualSettingsDialogHandler(autoAlarmLogChannelCDC, string.Empty);
                    string device;
                    int tableIndex;
                    // The starting device is taken from the template.
                    device = autoAlarmLogChannelCDC.Device;
                    // If that dialog was not confirmed with OK, nothing is changed, but the grid
                    // is still redrawn below.
                    if (DialogResult.OK == alarmLogIndividualSettingsDialog.IndividualSettingsAlarmLogDialog.DialogResult)
                    {
                        // The loop runs once per shown block; slots of hidden blocks are left
                        // untouched.
                        for (i = 0; i < alarmLogSettingDlg.intInputNumberofBlocks.Value; i++)
                        {
                            #region Finding Valid Device
                            // wrapping in Batch with Word-type question: In Word type sorce device is not storing with suffix.
                            // To get wrapping in batch, the source device address will be stored with suffix and only first 
                            // 16 bit will used for the device, compare to bit-type only 1 sub channel used and source device address 
                            // is storing without suffix.
                            if (alarmLogSettingDlg.radioWord.Checked)
                            {
                                // Word mode: a normal device is shown on all 16 sub-channels of
                                // block i; a DRAVEVIO device gets one per-bit name per sub-channel
                                // from SetDeviceForWord, and byte types get empty names for
                                // sub-channels 8 to 15.
                                for (j = 0; j < 16; j++)
                                {
                                    if (NV3HelperFunctions.IsDRAVEVIOString(device) == false)
                                    {
                                        tableIndex = (i * 16) + j;
                                        deviceNameList[tableIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device, true);
                                    }
                                    else
                                    {
                                        bool isDisable = false;
                                        tableIndex = (i * 16) + j;
                                        // The isDisable result is not used here; an empty name
                                        // already marks sub-channels 8 to 15 of a byte type.
                                        string sample = this.SetDeviceForWord(device, j, ref isDisable);
                                        deviceNameList[tableIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(sample, true);
                                    }
                                }

                                // After each word block the device moves to the next address, so
                                // with start device A, rows 0 to 15 show A and rows 16 to 31 show
                                // the address after A. A DRAVEVIO device is not incremented; it
                                // becomes empty, so only the first block gets it.
                                if (NV3HelperFunctions.IsDRAVEVIOString(device))
                                {
                                    device = string.Empty;
                                }
                                else
                                {
                                    device = TCE.TCEManager.Instance.IncrementDeviceAddress(device);
                                }
                            }
                            else
                            {
                                // In bit mode, each sub-channel takes the next consecutive bit
                                // address. An DRAVEVIO string stops the increment, so the remaining
                                // rows of the range get an empty device.
                                for (j = 0; j < 16; j++)
                                {
                                    // Example: two blocks in bit mode fill rows 0 to 31 with 32
                                    // consecutive bit addresses, row 0 being the template's device
                                    // and row 16 the seventeenth address.
                                    tableIndex = (i * 16) + j;
                                    deviceNameList[tableIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device, true);
                                    // The device is tested after it has been stored, so a DRAVEVIO
                                    // start device still fills the first row before the rest
                                    // become empty.
                                    if (NV3HelperFunctions.IsDRAVEVIOString(device))
                                    {
                                        device = string.Empty;
                                    }
                                    else
                                    {
                                        device = TCE.TCEManager.Instance.IncrementDeviceAddress(device);
                                    }
                                }
                            }
                            #endregion
                            // Second pass: one channel object per slot is built from the committed
                            // array entry and then given the template's values.
                            for (j = 0; j < 16; j++)
                            {
                                tableIndex = (i * 16) + j;
                                // Index of the block's first row; the byte-type test below always
                                // uses the block's first device, whichever sub-channel is being
                                // built.
                                int deviceTableIndex = i * 16;
                                autoAlarmLogChannelCDCRes = new AlarmLogChannelCDC(alarmLogSettingCDC.AlarmLogChannelArray[tableIndex]);
                                // When the block's first device is a DRAVEVIO byte type, word mode
                                // disables sub-channels 8 to 15 and bit mode keeps sub-channels
                                // other than 0 enabled. In all other cases, and for word rows 0 to
                                // 7 or bit row 0 of a byte type, the enable status comes from the
                                // template or stays as the array had it.
                                if (NV3HelperFunctions.IsDRAVEVIOString(deviceNameList[deviceTableIndex]) &&
                                    DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(deviceNameList[deviceTableIndex]))
                                {
                                    if (alarmLogSettingDlg.radioWord.Checked && j >= 8)
                                    {
                                        autoAlarmLogChannelCDCRes.EnableStatus = eEnableStatus.E_DISABLE;
                                        autoAlarmLogChannelCDCRes.Device = string.Empty;
                                    }
                                    else if (alarmLogSettingDlg.radioBit.Checked && j != 0)
                                    {
                                        autoAlarmLogChannelCDCRes.EnableStatus = eEnableStatus.E_ENABLE;
                                        autoAlarmLogChannelCDCRes.Device = string.Empty;
                                    }
                                }
                                else
                                {
                                    // Outside the byte-type case every channel takes the
                                    // template's enable status.
                                    autoAlarmLogChannelCDCRes.EnableStatus = autoAlarmLogChannelCDC.EnableStatus;
                                }

                                // Store status, level, NO/NC and lock are copied from the template
                                // unchanged to every slot.
                                autoAlarmLogChannelCDCRes.StoreStatus = autoAlarmLogChannelCDC.StoreStatus;
                                autoAlarmLogChannelCDCRes.AlarmLevel = autoAlarmLogChannelCDC.AlarmLevel;
                                autoAlarmLogChannelCDCRes.NoNcStatus = autoAlarmLogChannelCDC.NoNcStatus;
                                autoAlarmLogChannelCDCRes.LockState = autoAlarmLogChannelCDC.LockState;
                                // Text IDs count up with the slot index and are capped at 32000; a
                                // template ID of 0 stays 0 everywhere. Example: template ID 1 at
                                // slot 20 gives 21, and template ID 31990 at slot 20 gives 32010,
                                // which is above the cap, so 32000.
                                autoAlarmLogChannelCDCRes.TextID = (short)(autoAlarmLogChannelCDC.TextID + tableIndex <= 32000 ?
                                    autoAlarmLogChannelCDC.TextID == 0 ? 0 : (short)(autoAlarmLogChannelCDC.TextID + tableIndex) : 32000);
                                // The shown device name is converted to the form stored in the
                                // channel.
                                autoAlarmLogChannelCDCRes.Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceNameList[tableIndex], null);
                                // Reference screen numbers count up only when a reference type is
                                // chosen and the template number lies between 1 and 3000. Popup
                                // numbers add the slot index with no cap, while screen numbers are
                                // capped at 3000. Example: screen base 2999 at slot 5 gives 3004,
                                // so 3000; popup base 10 at slot 5 gives 15.
                                if (autoAlarmLogChannelCDC.RefScreenType != eRefScreenType.E_REF_NOT_USE)
                                {
                                    autoAlarmLogChannelCDCRes.ReferenceScreenNo = autoAlarmLogChannelCDC.ReferenceScreenNo;
                                    if (autoAlarmLogChannelCDCRes.ReferenceScreenNo > 0 && autoAlarmLogChannelCDCRes.ReferenceScreenNo < 3001)
                                    {
                                        autoAlarmLogChannelCDCRes.ReferenceScreenNo = autoAlarmLogChannelCDC.RefScreenType == eRefScreenType.POPUP ? (short)(autoAlarmLogChannelCDC.ReferenceScreenNo + tableIndex) :
                                            (autoAlarmLogChannelCDC.ReferenceScreenNo + tableIndex < 3001 ? (short)(autoAlarmLogChannelCDC.ReferenceScreenNo + tableIndex) : (short)3000);
                                    }
                                }
                                else
                                {
                                    // With no reference screen chosen the number is stored as 0,
                                    // which the grid shows as an empty cell.
                                    autoAlarmLogChannelCDCRes.ReferenceScreenNo = 0;
                                }

                                //assigning the channel to the alarm log array
                                alarmLogSettingCDC.AlarmLogChannelArray[tableIndex] = autoAlarmLogChannelCDCRes;
                                // The same object goes into the array and the edit buffer. Code
                                // that later changes an entry in place, such as the level editor
                                // or PopulateGridData's device write, therefore changes both
                                // stores for that slot.
                                alarmLogChannelCDC_LocalCopy[tableIndex] = autoAlarmLogChannelCDCRes;
                            }
                        }
                        // Marked only after a confirmed Auto, so a cancelled Auto does not stop a
                        // later Auto from taking the snapshot.
                        isUsed = true;
                    }
                    // Redraws using the existing rows and columns; the block count has not
                    // changed, so every row it needs already exists.
                    this.PopulateGridData(false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnRealTimeFileNameDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker for the real-time file name device with the word filter.
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// The handler detaches itself while the helper rewrites the text, so that rewrite does not
        /// run the handler again, and attaches itself again afterwards.
        /// </summary>
        private void FileNameTextBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                (sender as TextBox).TextChanged -= FileNameTextBox_ValueChanged;
                // Character-class pattern handed to FormatLinuxFileName, which applies it to the
                // box's text.
                string expression = @"[""-$]|[&-*]|[/]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]";
                CDC.Helper.FormatLinuxFileName(sender as TextBox, expression);
                (sender as TextBox).TextChanged += FileNameTextBox_ValueChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnFileNameDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtBoxFileNameDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtBoxTriggerDevice, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnActiveAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker for the active-alarm count device with the word filter;
                // the accumulated and status boxes below use the internal-device picker instead.
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtBoxActiveAlarm, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnAccumulatedAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(alarmLogSettingDlg.txtBoxAccumulatedAlarm, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnRecoveredAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(alarmLogSettingDlg.txtBoxRecoveredAlarm, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void btnStatusAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(alarmLogSettingDlg.txtBoxStatusAlarm, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Bit mode allows at most 8 blocks. Lowering the count fires the block-count handler,
        /// which rebuilds the grid. Example: 20 word blocks become 8 bit blocks, that is 128 rows.
        /// </summary>
        private void radioBit_Click(object sender, EventArgs e)
        {
            if (alarmLogSettingDlg.intInputNumberofBlocks.Value > 8)
            {
                alarmLogSettingDlg.intInputNumberofBlocks.Value = 8;
            }
            // The maximum is set after the value is lowered, so the value never lies above the new
            // maximum.
            alarmLogSettingDlg.intInputNumberofBlocks.MaxValue = 8;

            //this condition added for set the device display for clicked radio button.
            if (!alarmLogSettingDlg.radioWord.Checked)
            {
                // Column 1 of each shown row is refreshed from deviceNameList, so the grid shows
                // the bit names kept there.
                int tableIndex = 0;
                while (tableIndex < alarmLogSettingDlg.intInputNumberofBlocks.Value)
                {
                    int myIndex = tableIndex * 16;

                    for (int j = 0; j < 16; j++)
                    {
                        int deviceIndex = myIndex + j;
                        string deviceAddress = deviceNameList[deviceIndex];
                        alarmLogSettingDlg.listViewSettings.Items[deviceIndex].SubItems[1].Text = deviceAddress;

                    }
                    tableIndex++;
                }
            }
        }
        /// <summary>
        /// Word mode allows up to 128 blocks. For each shown block whose first row shows a DRAVEVIO
        /// name containing Byte or an ABMicro800 byte tag, sub-channels 8 to 15 are emptied, shown
        /// as disabled and disabled in the edit buffer.
        /// </summary>
        private void radioWord_Click(object sender, EventArgs e)
        {
            alarmLogSettingDlg.intInputNumberofBlocks.MaxValue = 128;
            if (alarmLogSettingDlg.radioWord.Checked)
            {
                int tableIndex = 0;
                int secondBoolIndex = 0;
                for (int r = 0; r < alarmLogSettingDlg.intInputNumberofBlocks.Value; r++)
                {
                    tableIndex = r * 16;
                    secondBoolIndex = tableIndex + 8;
                    // Only the block's first row decides; it is read from the grid cell, not from
                    // deviceNameList.
                    if ((NV3HelperFunctions.IsDRAVEVIOString(alarmLogSettingDlg.listViewSettings.Items[tableIndex].SubItems[1].Text) &&
                        alarmLogSettingDlg.listViewSettings.Items[tableIndex].SubItems[1].Text.Contains("Byte")) ||
                        (NV3HelperFunctions.IsABMicro800TagName(alarmLogSettingDlg.listViewSettings.Items[tableIndex].SubItems[1].Text) &&
                        NV3HelperFunctions.JudgeABMicro800ByteType(alarmLogSettingDlg.listViewSettings.Items[tableIndex].SubItems[1].Text)))
                    {
                        int endIndex = tableIndex + 16;
                        // The current selection is cleared first, and afterwards each row is
                        // selected on its own while DisableRow is called. The user's earlier
                        // selection is not restored afterwards.
                        int[] selectedItemsIndices = alarmLogSettingDlg.listViewSettings.SelectedIndices.Cast<int>().ToArray();
                        int iterator = 0;
                        while (iterator < selectedItemsIndices.Length)
                        {
                            alarmLogSettingDlg.listViewSettings.Items[selectedItemsIndices[iterator]].Selected = false;
                            iterator++;
                        }
                        for (int j = secondBoolIndex; j < endIndex; j++)
                        {
                            // Select the listview item
                            alarmLogSettingDlg.listViewSettings.Items[j].Selected = true;

                            // The device cell is emptied and the Alarm Function cell gets the
                            // localized disable text.
                            alarmLogSettingDlg.listViewSettings.Items[j].SubItems[1].Text = string.Empty;
                            alarmLogSettingDlg.listViewSettings.Items[j].SubItems[3].Text = disable;
                            alarmLogSettingDlg.listViewSettings.DisableRow(true);
                            // The edit buffer is disabled too, so validation skips these slots and
                            // OK writes them as disabled.
                            alarmLogChannelCDC_LocalCopy[j].EnableStatus = eEnableStatus.E_DISABLE;

                            // Un Select the listview item
                            alarmLogSettingDlg.listViewSettings.Items[j].Selected = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edit is enabled only when the row under the pointer lies inside the item range; a click
        /// below the last row disables it.
        /// </summary>
        private void listViewSettings_MouseDown(object sender, MouseEventArgs e)
        {
            int rowNumber = alarmLogSettingDlg.listViewSettings.GetRowNumber();
            if ((rowNumber >= alarmLogSettingDlg.listViewSettings.Items.Count) || (rowNumber < 0))
            {
                alarmLogSettingDlg.btnEdit.Enabled = false;
            }
            else
            {
                alarmLogSettingDlg.btnEdit.Enabled = true;
            }
            // The list's own mouse-down handling runs after the Edit button state has been set.
            alarmLogSettingDlg.listViewSettings.ListViewExMouseDown(sender, e);
            alarmLogSettingDlg.listViewSettings.Refresh();
        }
        private void listViewSettings_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the arrow keys change the selection state considered here; other keys leave the
            // Edit button as it is.
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                if (alarmLogSettingDlg.listViewSettings.SelectedIndices.Count > 0)
                {
                    alarmLogSettingDlg.btnEdit.Enabled = true;
                }
                else
                {
                    alarmLogSettingDlg.btnEdit.Enabled = false;
                }
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // With no selected row nothing opens.
            if (alarmLogSettingDlg.listViewSettings.SelectedIndices.Count > 0)
            {
                int[] selectedRows = alarmLogSettingDlg.listViewSettings.GetSelectedIndexes(alarmLogSettingDlg.listViewSettings);
                OpenIndividualAlarmLogSettingsDialog(selectedRows);
            }
        }

        /// <summary>
        /// OK writes nothing until ValidateControls succeeds; a failed check has already shown its
        /// message and the dialog stays open. After that the tabs are written in order into the
        /// clone, then the clone is published and the dialog closes. An exception is logged and
        /// leaves the dialog open, with whatever was already written into the clone.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateControls())
                {
                    return;
                }
                // Round-trips every device text box through the stored form, so the boxes hold the
                // normalized names before the writes below read them again.
                SetDeviceAddressVelusFromCDCToTextBox();
                #region general
                // The two storage radios map onto the two storage methods.
                if (alarmLogSettingDlg.radioFixed.Checked)
                {
                    alarmLogSettingCDC.StorageMethod = CDC.eStorageMethod.E_STORAGE_FIXED;
                }
                else
                {
                    alarmLogSettingCDC.StorageMethod = CDC.eStorageMethod.E_STORAGE_ROTATE;
                }


                // The period is stored as a short; InitGeneralPage limits the input to 6 through
                // 500.
                alarmLogSettingCDC.MonitorPeriod = (short)alarmLogSettingDlg.intInputMonitoringPeriod.Value;

                // Same pattern for each optional device below: when checked, the shown device is
                // registered as a symbol and stored in converted form; when unchecked, the flag is
                // cleared and the name stored as empty.
                if (alarmLogSettingDlg.chkBoxActiveAlarm.Checked)
                {
                    alarmLogSettingCDC.CheckMonitorNoDevice = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxActiveAlarm.Text);
                    alarmLogSettingCDC.MonitorDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxActiveAlarm.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckMonitorNoDevice = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.MonitorDeviceName = string.Empty;
                }
                if (alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked)
                {
                    alarmLogSettingCDC.CheckMonitorAccumulatedAlarms = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxAccumulatedAlarm.Text);
                    alarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxAccumulatedAlarm.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckMonitorAccumulatedAlarms = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName = string.Empty;
                }
                if (alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked)
                {
                    alarmLogSettingCDC.CheckEraseLogDataDevice = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxRecoveredAlarm.Text);
                    alarmLogSettingCDC.EraseLogDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxRecoveredAlarm.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckEraseLogDataDevice = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.EraseLogDataDeviceName = string.Empty;
                }
                if (alarmLogSettingDlg.chkBoxStatusAlarm.Checked)
                {
                    alarmLogSettingCDC.CheckAlarmStatusDevice = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxStatusAlarm.Text);
                    alarmLogSettingCDC.AlarmStatusDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxStatusAlarm.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckAlarmStatusDevice = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.AlarmStatusDeviceName = string.Empty;
                }
                // Only the flag depends on this box; the screen number and coordinates below are
                // saved whether or not it is checked.
                if (alarmLogSettingDlg.chkboxCallPopupScreen.Checked)
                {
                    alarmLogSettingCDC.CheckCallPopupScreen = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.CheckCallPopupScreen = CDC.eCheckState.E_UNCHECKED;
                }
                // Values come from inputs whose ranges InitGeneralPage set: screen 1 to 3015, X
                // and Y from 0 up to the screen size less one.
                alarmLogSettingCDC.PopupScreenNo = (short)alarmLogSettingDlg.intInputScreenNo.Value;
                alarmLogSettingCDC.CoordinateX = (short)alarmLogSettingDlg.intInputX.Value;
                alarmLogSettingCDC.CoordinateY = (short)alarmLogSettingDlg.intInputY.Value;
                #endregion

                #region channel
                // The grid's device type is taken from the radios.
                if (alarmLogSettingDlg.radioBit.Checked)
                {
                    alarmLogSettingCDC.DeviceType = CDC.eDeviceType.E_DEVICETYPE_BIT;
                }
                else
                {
                    alarmLogSettingCDC.DeviceType = CDC.eDeviceType.E_DEVICETYPE_WORD;
                }
                // The selected combo index is converted by GetRefScreenType; no selection gives
                // the -1 value.
                int index = alarmLogSettingDlg.cmbReferenceScreen.SelectedIndex;
                alarmLogSettingCDC.RefScreenType = GetRefScreenType(index);
                // currentAlarmLog is the slot index. referenceScreenDevice is passed to
                // UpdateTextIdUsedDictionary as its IsTextIDChanged argument and is not reset per
                // slot: branches that do not assign it use the value last assigned, possibly for
                // an earlier slot.
                int currentAlarmLog = 0;
                bool referenceScreenDevice = false;
                bool textIDChanged = false;
                bool enableStatusChanged = false;

                // Only shown blocks are copied here; blocks beyond the new count are handled after
                // this loop.
                for (int blocks = 0; blocks < alarmLogSettingDlg.intInputNumberofBlocks.Value; blocks++)
                {
                    for (int channels = 0; channels < 16; channels++)
                    {
                        currentAlarmLog = (blocks * 16) + channels;
                        textIDChanged = false;
                        // This is the edit buffer's own object, so TextID and Device changes made
                        // through it below also change the edit buffer.
                        AlarmLogChannelCDC alarmLogChannelCDCRes = alarmLogChannelCDC_LocalCopy[currentAlarmLog];
                        #region settingCdcValues

                        //for TextId set 0 when not used
                        switch (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != alarmLogChannelCDC_LocalCopy[currentAlarmLog].TextID)
                        {
                            // A text ID differs between the array and the edit buffer. The
                            // branches are tested in order: the array ID is nonzero and the new
                            // ID's key is in the usage dictionary; the array ID is nonzero and the
                            // new ID is 0; the array ID is 0 and the new one is not; the array ID
                            // is nonzero and the new, nonzero ID's key is not in the dictionary.
                            case true:
                                // The usage dictionary is keyed by text ID minus one, so ID 7 is
                                // looked up as key 6.
                                if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != 0 &&
                                    WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(alarmLogChannelCDCRes.TextID - 1))
                                {
                                    //If textID was in use now changed to different or 0
                                    referenceScreenDevice = true;
                                    textIDChanged = true;
                                    UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                }
                                else if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != 0 &&
                                    (alarmLogChannelCDC_LocalCopy[currentAlarmLog].TextID == 0))
                                {
                                    // textID was in use and is now changed to zero
                                    referenceScreenDevice = true;
                                    textIDChanged = true;
                                    UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                }
                                else if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID == 0 &&
                                    (alarmLogChannelCDC_LocalCopy[currentAlarmLog].TextID != 0))
                                {
                                    //If textId was 0 and now changed to 
                                    if (string.IsNullOrEmpty(alarmLogSettingDlg.listViewSettings.Items[currentAlarmLog].SubItems[7].Text))
                                        alarmLogChannelCDC_LocalCopy[currentAlarmLog].TextID = 0;
                                    else
                                    {
                                        // An ID set from 0 counts as a plain addition, unless the
                                        // grid's Text ID cell is empty, in which case the edit
                                        // buffer's ID is reset to 0 and no count changes.
                                        referenceScreenDevice = false;
                                        textIDChanged = true;
                                        UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                    }
                                }
                                //If textId was in use and now changed to a different one
                                //if same text id mentioned restrict resetting the count again
                                else if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != 0 &&
                                    !WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(alarmLogChannelCDCRes.TextID - 1) &&
                                    alarmLogChannelCDC_LocalCopy[currentAlarmLog].TextID != 0)
                                {
                                    //If textID was in use now changed to different or 0
                                    referenceScreenDevice = true;
                                    // The old ID is released and the new ID's use is added.
                                    textIDChanged = true;
                                    UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                }
                                break;
                        }

                        // A nonzero array ID whose grid cell is now empty is cleared in the edit
                        // buffer and released from the counts.
                        if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != 0 &&
                            string.IsNullOrEmpty(alarmLogSettingDlg.listViewSettings.Items[currentAlarmLog].SubItems[7].Text))
                        {
                            referenceScreenDevice = true;
                            alarmLogChannelCDCRes.TextID = 0;
                            UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                        }
                        else if (tempAlarmlogSettingCDC != null && !textIDChanged)
                        {
                            // Only reached when Auto was used and the text ID was not handled
                            // above; the snapshot from before Auto is compared with the array,
                            // which Auto has already overwritten.
                            if (tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != 0)
                            {
                                // The text ID differs between the snapshot and the array, so Auto
                                // changed it.
                                if (tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID != alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID)
                                {
                                    // A channel that was disabled before Auto and is enabled now
                                    // counts its current ID as a new use.
                                    if (tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus == eEnableStatus.E_DISABLE
                                        && alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus == eEnableStatus.E_ENABLE)
                                    {
                                        //If textid changed inbetween the process then
                                        referenceScreenDevice = false;
                                        UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                    }
                                    else
                                    {
                                        // Otherwise the count is updated through a clone of the
                                        // snapshot channel that carries the array's text ID, and
                                        // the edit buffer ends with the array's ID.
                                        referenceScreenDevice = true;

                                        tempAlarmLogChannelCDC = (AlarmLogChannelCDC)tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].Clone();
                                        tempAlarmLogChannelCDC.TextID = alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID;
                                        alarmLogChannelCDCRes.TextID = tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID;

                                        UpdateTextIdUsedDictionary(tempAlarmLogChannelCDC, currentAlarmLog, referenceScreenDevice);
                                        // Final text ID of the slot: the array's ID taken from the
                                        // scratch clone.
                                        alarmLogChannelCDCRes.TextID = tempAlarmLogChannelCDC.TextID;
                                    }
                                }
                                else
                                {
                                    // Same ID as before Auto; only a change from disabled before
                                    // Auto to enabled now adds a use.
                                    if (tempAlarmlogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus == eEnableStatus.E_DISABLE
                                        && alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus == eEnableStatus.E_ENABLE)
                                    {
                                        //Used textId If Disable to enable then textID used count
                                        referenceScreenDevice = false;
                                        UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                                    }
                                }
                            }
                            else
                            {
                                // used textId is null now updating count
                                referenceScreenDevice = false;
                                // The snapshot ID was 0, so the slot's current ID is counted as a
                                // new use.
                                UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                            }
                        }


                        //change in enable status
                        switch (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus != alarmLogChannelCDC_LocalCopy[currentAlarmLog].EnableStatus)
                        {
                            // An enable status differs between the array and the edit buffer.
                            // Going from enabled to disabled sets the flag to true; in the other
                            // direction the flag keeps its last value. Either way the counts are
                            // then updated for this slot.
                            case true:
                                //change in enablestatus 
                                //enable to disabled or vice versa
                                if (alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].EnableStatus == eEnableStatus.E_ENABLE && alarmLogChannelCDC_LocalCopy[currentAlarmLog].EnableStatus == eEnableStatus.E_DISABLE)
                                {
                                    referenceScreenDevice = true;
                                }

                                UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);

                                break;
                        }

                        // Reset per slot; only the word path below can set it, when it empties a
                        // byte-type sub-channel.
                        enableStatusChanged = false;
                        // Normalizes the slot's name for the chosen type: bit mode may add a
                        // sub-channel suffix, word mode strips one or converts a DRAVEVIO name.
                        if (alarmLogSettingDlg.radioBit.Checked)
                        {
                            SetBitDeviceToDeviceNameList(currentAlarmLog, channels);
                        }
                        else
                        {
                            SetWordDeviceToDeviceNameList(currentAlarmLog, channels, ref enableStatusChanged);
                        }
                        // Registers the final device name as a symbol before it is stored.
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(deviceNameList[currentAlarmLog]);

                        // The stored source device is the converted name from deviceNameList, not
                        // the grid cell.
                        alarmLogChannelCDCRes.SourceDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceNameList[currentAlarmLog]);
                        // Byte-type sub-channels 8 to 15 in word mode keep no device.
                        if (enableStatusChanged)
                            alarmLogChannelCDCRes.Device = string.Empty;

                        //assigning the channel to the alarm log array
                        alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog] = alarmLogChannelCDCRes;
                        #endregion
                    }
                }
                // Blocks removed since the last save have their text ID uses released and their
                // IDs set to 0. Example: a stored NoOfBlocks of 5 with 3 now shown processes
                // blocks 3 and 4, slots 48 to 79. The old NoOfBlocks must still be in place, so
                // this runs before NoOfBlocks is updated.
                if (alarmLogSettingCDC.NoOfBlocks > (Convert.ToInt32(alarmLogSettingDlg.intInputNumberofBlocks.Text)))
                {
                    for (int noOfBlocks = Convert.ToInt32(alarmLogSettingDlg.intInputNumberofBlocks.Text); noOfBlocks < alarmLogSettingCDC.NoOfBlocks; noOfBlocks++)
                    {
                        referenceScreenDevice = true;
                        for (int blockChannels = 0; blockChannels < 16; blockChannels++)
                        {
                            currentAlarmLog = (noOfBlocks * 16) + blockChannels;
                            AlarmLogChannelCDC alarmLogChannelCDCRes = alarmLogChannelCDC_LocalCopy[currentAlarmLog];
                            // The flag is true here, so the array ID is removed when its key is
                            // present.
                            UpdateTextIdUsedDictionary(alarmLogChannelCDCRes, currentAlarmLog, referenceScreenDevice);
                            alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].TextID = 0;
                            string device = alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].Device;
                            if (!string.IsNullOrEmpty(device))
                            {
                                // For a DRAVEVIO or ABMicro800 byte device in word mode,
                                // sub-channels 8 to 15 of a removed block lose their device.
                                if ((NV3HelperFunctions.IsDRAVEVIOString(device) && DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(device)) ||
                                    (NV3HelperFunctions.IsABMicro800TagName(device) && NV3HelperFunctions.JudgeABMicro800ByteType(device)))
                                {
                                    if (alarmLogSettingCDC.DeviceType == CDC.eDeviceType.E_DEVICETYPE_WORD)
                                    {
                                        if (blockChannels >= 8)
                                        {
                                            alarmLogSettingCDC.AlarmLogChannelArray[currentAlarmLog].Device = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Updated only after the removed blocks have been handled, since that loop needs
                // the old count.
                alarmLogSettingCDC.NoOfBlocks = alarmLogSettingDlg.intInputNumberofBlocks.Value;
                #endregion

                #region memoryCardOutput
                //batch
                if (alarmLogSettingDlg.chkBoxBatch.Checked)
                {
                    alarmLogSettingCDC.CheckBatch = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxTriggerDevice.Text);
                    alarmLogSettingCDC.CFOutputDeviceAddresDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxTriggerDevice.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckBatch = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.CFOutputDeviceAddresDeviceName = string.Empty;
                }
                // The file name is saved whether or not batch output is checked.
                alarmLogSettingCDC.BatchFileName = alarmLogSettingDlg.txtBatchFileName.Text;
                if (alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked)
                {
                    alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
                    alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceBatch = string.Empty;
                }
                //Checking max file number batch
                alarmLogSettingCDC.CheckMaximumOfFileNumberBatch = (eCheckState)alarmLogSettingDlg.chkMaximumOfFileNumberBatch.CheckState;
                alarmLogSettingCDC.MaximumOfFileNumberBatch = alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value;
                //Output alarm level for batch
                alarmLogSettingCDC.OutputAlarmLevelForBatch = alarmLogSettingDlg.chkOutLevelB.Checked ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
                if (alarmLogSettingDlg.chkBoxAddDeviceData.Checked)
                {
                    alarmLogSettingCDC.AddDevicetoFileNameBatch = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxFileNameDevice.Text);
                    alarmLogSettingCDC.CFFileNameDeviceBatchDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxFileNameDevice.Text);
                }
                else
                {
                    alarmLogSettingCDC.AddDevicetoFileNameBatch = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.CFFileNameDeviceBatchDeviceName = string.Empty;
                }
                // The combo's selected index is turned into the stored text through GetTimeStamp.
                alarmLogSettingCDC.TimestampBatch = GetTimeStamp(alarmLogSettingDlg.cmbAddTimeStampBatch.SelectedIndex);

                // Realtime
                if (alarmLogSettingDlg.chkBoxRealTime.Checked)
                {
                    alarmLogSettingCDC.CheckRealTime = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.CheckRealTime = CDC.eCheckState.E_UNCHECKED;
                }
                if (alarmLogSettingDlg.chkBoxOccurrence.Checked)
                {
                    alarmLogSettingCDC.CheckOccurrence = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.CheckOccurrence = CDC.eCheckState.E_UNCHECKED;
                }
                if (alarmLogSettingDlg.chkBoxRecovery.Checked)
                {
                    alarmLogSettingCDC.CheckRcovery = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.CheckRcovery = CDC.eCheckState.E_UNCHECKED;
                }
                if (alarmLogSettingDlg.chkBoxConfirmation.Checked)
                {
                    alarmLogSettingCDC.CheckConfirmation = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.CheckConfirmation = CDC.eCheckState.E_UNCHECKED;
                }
                // The real-time file name is also saved whether or not real-time output is
                // checked.
                alarmLogSettingCDC.RealTimeFileName = alarmLogSettingDlg.txtRealTimeFileName.Text;
                if (alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked)
                {
                    alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
                    alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceRealTime = string.Empty;
                }
                // This cast and the matching batch one carry the WinForms CheckState number
                // straight into eCheckState, so both enums must use the same numbers for unchecked
                // and checked.
                alarmLogSettingCDC.CheckMaximumOfFileNumberRealTime = (eCheckState)alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.CheckState;
                alarmLogSettingCDC.MaximumOfFileNumberRealTime = alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value;
                if (alarmLogSettingDlg.chkRealTimeOutput.Checked)
                {
                    alarmLogSettingCDC.CheckRealTimeOutput = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtRealTimeOutput.Text);
                    alarmLogSettingCDC.RealTimeOutputDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtRealTimeOutput.Text);
                }
                else
                {
                    alarmLogSettingCDC.CheckRealTimeOutput = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.RealTimeOutputDevice = string.Empty;
                }
                // The output level flag is saved from its box even when real-time output is off;
                // EnableDisableRealTimeControls only disables that box, it does not clear it.
                alarmLogSettingCDC.OutputAlarmLevelForReal = alarmLogSettingDlg.chkOutLevelR.Checked ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
                if (alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked)
                {
                    alarmLogSettingCDC.AddDevicetoFileNameRealTime = CDC.eCheckState.E_CHECKED;
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text);
                    alarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text);
                }
                else
                {
                    alarmLogSettingCDC.AddDevicetoFileNameRealTime = CDC.eCheckState.E_UNCHECKED;
                    alarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName = string.Empty;
                }
                // Same conversion as the batch time stamp.
                alarmLogSettingCDC.TimeStampRealTime = GetTimeStamp(alarmLogSettingDlg.cmbAddTimeStampRealTime.SelectedIndex);
                #endregion

                #region print
                // Print settings; with the print tab hidden the controls still hold their designer
                // values and are saved from those.
                this.SaveDeviceAddressToCDC();
                #endregion

                #region option
                this.SaveDataOfOptionTab();
                #endregion

                // The grid's column widths are stored so InitGridData can restore them next time.
                ProjectDB.ConfigurationDataBase.Default.WriteColumnWidthToIni("AlarmLogColumnWidth",
                    alarmLogSettingDlg.listViewSettings.ColumnWidth);
                // Publishing: the clone replaces the manager's settings object, is marked
                // modified, and device holders are refreshed from it.
                WNVManager.Default.alarmlogSettingsCDC = alarmLogSettingCDC;
                WNVManager.Default.alarmlogSettingsCDC.IsModified = true;
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.alarmlogSettingsCDC);
                // Closing raises FormClosing, which stores the window position.
                alarmLogSettingDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs on every way the dialog closes, OK, Cancel or the close box, so the position and
        /// size are stored each time.
        /// </summary>
        private void AlarmLogSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ProjectDB.ConfigurationDataBase.Default.SetDialogPositionAndSize(
                        alarmLogSettingDlg.Location, alarmLogSettingDlg.Size, "ALARMLOGDIALOGSTATE",
                        "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// An unchecked print box always stores seconds off, no device and vertical direction,
        /// whatever the controls show.
        /// </summary>
        private void SaveDeviceAddressToCDC()
        {
            if (alarmLogSettingDlg.chkprintTabBatch.Checked)
            {
                alarmLogSettingCDC.PrintCheckBatch = CDC.eCheckState.E_CHECKED;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(alarmLogSettingDlg.txtTriggerDevice.Text);
                alarmLogSettingCDC.PrintBatchDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtTriggerDevice.Text);
                if (alarmLogSettingDlg.printVerticalradio.Checked)
                {
                    alarmLogSettingCDC.PaperDirection = ePaperDirection.E_VERTICAL;
                }
                else
                {
                    alarmLogSettingCDC.PaperDirection = ePaperDirection.HORIZONTAL;
                }
                if (alarmLogSettingDlg.printSecondchk.Checked)
                {
                    alarmLogSettingCDC.PrintSecond = CDC.eCheckState.E_CHECKED;
                }
                else
                {
                    alarmLogSettingCDC.PrintSecond = CDC.eCheckState.E_UNCHECKED;
                }
            }
            else
            {
                alarmLogSettingCDC.PrintCheckBatch = CDC.eCheckState.E_UNCHECKED;
                alarmLogSettingCDC.PrintSecond = CDC.eCheckState.E_UNCHECKED;
                alarmLogSettingCDC.PrintBatchDeviceName = string.Empty;
                alarmLogSettingCDC.PaperDirection = CDC.ePaperDirection.E_VERTICAL;
            }
        }

        /// <summary>
        /// If the name carries a bit suffix, the suffix is stripped and nothing else is changed.
        /// Otherwise DRAVEVIO names are converted to the word form. DRAVEVIO byte types keep only
        /// sub-channels 0..7, and a higher sub-channel empties the name and sets isClearByte.
        /// </summary>
        private void SetWordDeviceToDeviceNameList(int index, int subIndex, ref bool isClearByte)
        {
            // A name that already carries the bit separator is cut at its last separator and
            // nothing else changes; for a name made of device, separator and 05, only the device
            // part remains.
            if (this.deviceNameList[index].Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR))
            {
                deviceNameList[index] = deviceNameList[index].Substring(0, deviceNameList[index].LastIndexOf(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR));
                return;
            }
            // Names that are neither split nor DRAVEVIO are left unchanged.
            if (NV3HelperFunctions.IsDRAVEVIOString(deviceNameList[index]))
            {
                //Set total flow byte type to device tag name. Ex: "TagName:2:.Byte" to "TagName:2/0:Type"
                if (DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(deviceNameList[index]))
                {
                    // Only sub-channels 0 to 7 of a byte type keep a name, matching the other byte
                    // rules in this class.
                    if (subIndex < 8)
                    {
                        deviceNameList[index] = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(deviceNameList[index]);
                    }
                    else
                    {
                        deviceNameList[index] = string.Empty;
                        isClearByte = true;
                    }
                }
                else
                {
                    deviceNameList[index] = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(deviceNameList[index]);
                }
            }
        }

        /// <summary>
        /// Gives a word-style name on a bit channel a two-digit sub-channel suffix. The part before
        /// the first separator is checked as a bit device; only a name without a separator that
        /// fails that check is changed. Example: a name W on sub-channel 3 becomes W, the separator
        /// and 03.
        /// </summary>
        private void SetBitDeviceToDeviceNameList(int index, int bitDeviceIndex)
        {
            // The separator's first character is used for the split, so devAdrs[0] is the part
            // before the first separator.
            string[] devAdrs = deviceNameList[index].Split(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR.ToCharArray()[0]);
            string deviceAddress = string.Empty;
            string deviceMessage = string.Empty;
            TextBox textBoxHost = new TextBox();
            // The validation helper takes a text box, so a throw-away TextBox carries the name.
            textBoxHost.Text = devAdrs[0];
            string filter = "BIT_R_RW";
            // The branch below runs only when the name does not pass as a bit device.
            if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(textBoxHost, filter, ref deviceMessage, false))
            {
                if (devAdrs.Length == 1)
                {
                    // The block's first row is found by dividing by the sub-channel count and
                    // multiplying back. The block is not expanded into bits if that row is an DRAVEVIO tag.
                    int deviceIndex = (index / alarmLogSettingCDC.MaxAlarmSubChannels) * alarmLogSettingCDC.MaxAlarmSubChannels;    //For master device
                    if (!string.IsNullOrEmpty(deviceNameList[deviceIndex]) &&
                        NV3HelperFunctions.IsDRAVEVIOString(deviceNameList[deviceIndex]))
                    {
                        //Not setting the device to subchannels for DRAVEVIO total flow tags.
                        deviceNameList[index] = string.Empty;
                    }
                    else
                    {
                        // The sub-channel number is padded to two digits, so sub-channel 3 becomes
                        // 03.
                        deviceAddress = devAdrs[0] + global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR + bitDeviceIndex.ToString().PadLeft(2, '0');
                        deviceNameList[index] = deviceAddress;
                    }
                }
            }
        }

        /// <summary>
        /// Each Option checkbox maps one to one onto a checked or unchecked flag.
        /// </summary>
        private void SaveDataOfOptionTab()
        {
            #region option
            if (alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.Checked.Equals(true))
            {
                alarmLogSettingCDC.TriggerBuzzer = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.TriggerBuzzer = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkScreenFlashingAlramOccurs.Checked.Equals(true))
            {
                alarmLogSettingCDC.ScreenFlashing = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.ScreenFlashing = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkAllAlarms.Checked.Equals(true))
            {
                alarmLogSettingCDC.CheckAllAlarm = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.CheckAllAlarm = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkAlarmSpecifyLevel.Checked)
            {
                alarmLogSettingCDC.AlarmSpecifiedLevel = eCheckState.E_CHECKED;
                alarmLogSettingCDC.SpecifiedLevel = alarmLogSettingDlg.integerAlarmSpecifyLevel.Value;
            }
            else
            {
                alarmLogSettingCDC.AlarmSpecifiedLevel = eCheckState.E_UNCHECKED;
                // When specify-level is unchecked, level 2 is stored; InitOptionPage loads the
                // level only for a checked box, so this value does not reach the input.
                alarmLogSettingCDC.SpecifiedLevel = 2;
            }
            if (alarmLogSettingDlg.chkOnlyFirstAlarm.Checked.Equals(true))
            {
                alarmLogSettingCDC.OnlyFirstAlarm = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.OnlyFirstAlarm = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkTouchEveryWhereOnScreen.Checked.Equals(true))
            {
                alarmLogSettingCDC.CheckEveryWhereInScreen = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.CheckEveryWhereInScreen = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkPressCheckOrCheckAll.Checked.Equals(true))
            {
                alarmLogSettingCDC.PressCheckOrAll = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.PressCheckOrAll = CDC.eCheckState.E_UNCHECKED;
            }
            if (alarmLogSettingDlg.chkAllAlarmsRecovered.Checked.Equals(true))
            {
                alarmLogSettingCDC.AllAlarmRecovered = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                alarmLogSettingCDC.AllAlarmRecovered = CDC.eCheckState.E_UNCHECKED;
            }
            #endregion
        }
        /// <summary>
        /// This method handles the numbe rof blocks value changed event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void numberOfBloacks_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid whenever the block count changes, including the programmatic
            // change in InitChannelPage, when deviceNameList still holds only nulls.
            try
            {
                // Selected row indexes are kept so they can be selected again after the rebuild.
                int[] selectedRows = this.alarmLogSettingDlg.listViewSettings.GetSelectedIndexes(this.alarmLogSettingDlg.listViewSettings);
                this.alarmLogSettingDlg.listViewSettings.BeginUpdate();
                // Clear removes the columns as well as the rows, so the rebuild below must be
                // called with true to recreate the columns.
                this.alarmLogSettingDlg.listViewSettings.Clear();
                int totalLogs = this.alarmLogSettingDlg.intInputNumberofBlocks.Value;
                // The loop runs once per shown block, covering 16 slots each; a count of 3 covers
                // slots 0 to 47.
                for (int i = 0; i < totalLogs; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        int tableIndex = i * 16 + j;
                        string deviceAddress = deviceNameList[tableIndex];
                        // A DRAVEVIO name without a slash is turned into its per-bit form for its
                        // sub-channel; names that already contain a slash are skipped, so a repeat
                        // rebuild leaves them alone.
                        if (!string.IsNullOrEmpty(deviceAddress) &&
                            NV3HelperFunctions.IsDRAVEVIOString(deviceAddress) &&
                            !deviceAddress.Contains('/'))
                        {
                            bool isDisable = true;
                            deviceNameList[tableIndex] = this.SetDeviceForWord(deviceAddress, j, ref isDisable);
                        }
                    }
                }
                // With true, the columns are recreated and every row is created again.
                this.PopulateGridData(true);
                this.alarmLogSettingDlg.listViewSettings.EndUpdate();
                // SetFocusBack reselects the kept rows, and its result decides whether Edit is
                // enabled.
                alarmLogSettingDlg.btnEdit.Enabled = this.alarmLogSettingDlg.listViewSettings.SetFocusBack(this.alarmLogSettingDlg.listViewSettings, selectedRows);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Only an empty box is changed; any number typed stays as it is.
        /// </summary>
        private void numberOfBloacks_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.Editors.IntegerInput).Text == string.Empty)
                {
                    this.alarmLogSettingDlg.intInputNumberofBlocks.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// This method handles the double click event on the listview
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            // The column under the pointer selects the action and GetRowNumber the row. Columns 2,
            // 3, 5, 6, 7 and 8 toggle or edit the edit buffer, and column 1 edits devices.
            try
            {
                int index = alarmLogSettingDlg.listViewSettings.GetColumnNumber();
                string selectedItemText = index.ToString();
                string result = string.Empty;
                int rowIndex = alarmLogSettingDlg.listViewSettings.GetRowNumber();
                switch (index)
                {
                    // Column 0 opens the individual dialog for the row whatever its enable state;
                    // column 9 below does so only for enabled rows.
                    case 0:
                        OpenIndividualAlarmLogSettingsDialog(new int[] { rowIndex });
                        break;
                    // Column 1 picks a device. In word mode any bit suffix is stripped and
                    // DRAVEVIO names converted before the word picker opens; in bit mode the bit
                    // picker opens on the cell as it is. An empty result leaves everything
                    // unchanged.
                    case 1:
                        string deviceValue = string.Empty;
                        if (alarmLogSettingDlg.radioWord.Checked)
                        {
                            deviceValue = this.alarmLogSettingDlg.listViewSettings.Items[rowIndex].SubItems[1].Text;
                            if (deviceValue.Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR))
                                deviceValue = deviceValue.Substring(0, deviceValue.LastIndexOf(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR));
                            deviceValue = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(deviceValue);
                            deviceValue = NV3HelperFunctions.ShowTCEDialogForAll(deviceValue, "WORD_R_RW", false, true);
                        }
                        else
                        {
                            deviceValue = this.alarmLogSettingDlg.listViewSettings.Items[rowIndex].SubItems[1].Text;
                            deviceValue = NV3HelperFunctions.ShowTCEDialogForAll(deviceValue, "BIT_R_RW", false, false);
                        }
                        if (string.IsNullOrEmpty(deviceValue))
                        {
                            return;
                        }
                        else
                        {
                            deviceName = deviceValue;
                        }
                        int tableRowIndex = 0;
                        // The block's first row is found by integer division and multiplying back;
                        // with 16 sub-channels, row 37 gives 2 times 16, row 32.
                        int mastRowIndex = rowIndex / this.alarmLogSettingCDC.MaxAlarmSubChannels;
                        mastRowIndex *= this.alarmLogSettingCDC.MaxAlarmSubChannels;
                        if (alarmLogSettingDlg.radioWord.Checked)
                        {
                            // In word mode the new device is applied to every sub-channel of the
                            // block, each getting its per-bit name from SetDeviceForWord.
                            this.alarmLogSettingDlg.listViewSettings.Items[rowIndex].Selected = false;
                            for (int i = 0; i < this.alarmLogSettingCDC.MaxAlarmSubChannels; i++)
                            {
                                tableRowIndex = mastRowIndex;
                                AlarmLogChannelCDC channelCdc = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[mastRowIndex]);
                                // Reset for each sub-channel, so only byte-type sub-channels 8 to
                                // 15 are disabled.
                                bool isDisable = false;
                                result = SetDeviceForWord(deviceName, i, ref isDisable);
                                deviceNameList[tableRowIndex] = result;
                                this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].SubItems[index].Text = result;
                                // A disabled sub-channel gets the disable text, a grey row, a
                                // disabled status and no stored device; the others are enabled and
                                // store the picked device itself, not the per-bit name.
                                if (isDisable)
                                {
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].Selected = true;
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].SubItems[3].Text = disable;
                                    this.alarmLogSettingDlg.listViewSettings.DisableRow(true);
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].Selected = false;
                                    channelCdc.EnableStatus = eEnableStatus.E_DISABLE;
                                    channelCdc.Device = string.Empty;
                                }
                                else
                                {
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].Selected = true;
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].SubItems[3].Text = enable;
                                    this.alarmLogSettingDlg.listViewSettings.DisableRow(false);
                                    this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndex].Selected = false;
                                    channelCdc.EnableStatus = eEnableStatus.E_ENABLE;
                                    channelCdc.Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceValue);
                                }
                                this.alarmLogChannelCDC_LocalCopy[mastRowIndex] = channelCdc;
                                mastRowIndex++;
                            }
                        }
                        else
                        {
                            // In bit mode only the clicked row changes.
                            AlarmLogChannelCDC channelCdc = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            tableRowIndex = rowIndex;
                            deviceNameList[tableRowIndex] = deviceName;
                            this.alarmLogSettingDlg.listViewSettings.Items[rowIndex].SubItems[index].Text = deviceName;
                            channelCdc.Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceValue);
                            this.alarmLogChannelCDC_LocalCopy[rowIndex] = channelCdc;
                        }
                        break;
                    case 2:
                        {
                            // Column 2 toggles the store state of every sub-channel in the block,
                            // each one from its own current value, so a mixed block stays mixed
                            // with every value flipped.
                            int mastRowIndexStore = rowIndex / this.alarmLogSettingCDC.MaxAlarmSubChannels;
                            mastRowIndexStore *= this.alarmLogSettingCDC.MaxAlarmSubChannels;
                            for (int i = 0; i < this.alarmLogSettingCDC.MaxAlarmSubChannels; i++)
                            {
                                AlarmLogChannelCDC channelCdc = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[mastRowIndexStore]);
                                channelCdc.StoreStatus = channelCdc.StoreStatus == CDC.eStoreStatus.E_STORE ? CDC.eStoreStatus.E_NO_STORE : CDC.eStoreStatus.E_STORE;
                                result = channelCdc.StoreStatus == CDC.eStoreStatus.E_STORE ? store : noStore;
                                this.alarmLogSettingDlg.listViewSettings.Items[mastRowIndexStore].SubItems[index].Text = result;
                                this.alarmLogChannelCDC_LocalCopy[mastRowIndexStore] = channelCdc;
                                mastRowIndexStore++;
                            }
                        }
                        break;
                    case 3:
                        {
                            // Column 3 toggles only the clicked row. The block's first device
                            // decides whether a disabled row may be enabled again.
                            int mastRowIndexEnable = rowIndex / this.alarmLogSettingCDC.MaxAlarmSubChannels;
                            mastRowIndexEnable *= this.alarmLogSettingCDC.MaxAlarmSubChannels;
                            string tempDevice = this.alarmLogChannelCDC_LocalCopy[mastRowIndexEnable].Device;
                            AlarmLogChannelCDC cdcdata = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            string tempDeviceAddress = this.alarmLogSettingDlg.listViewSettings.Items[rowIndex].SubItems[1].Text;
                            bool isEnable = true;
                            // Because && binds tighter than ||, a DRAVEVIO device containing Byte
                            // blocks re-enabling in both modes whatever the cell shows, while an
                            // ABMicro800 byte tag blocks it only in word mode and only when the
                            // row's device cell is empty.
                            if (NV3HelperFunctions.IsDRAVEVIOString(tempDevice) &&
                            tempDevice.Contains("Byte") ||
                            (NV3HelperFunctions.IsABMicro800TagName(tempDevice) && NV3HelperFunctions.JudgeABMicro800ByteType(tempDevice) &&
                            string.IsNullOrEmpty(tempDeviceAddress) && alarmLogSettingDlg.radioWord.Checked))
                            {
                                if (cdcdata.EnableStatus == eEnableStatus.E_DISABLE)
                                {
                                    isEnable = false;
                                }
                            }
                            if (isEnable)
                            {
                                cdcdata.EnableStatus = cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE ? CDC.eEnableStatus.E_DISABLE : CDC.eEnableStatus.E_ENABLE;
                                result = cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE ? enable : disable;
                                // The result is written to the first selected row, and DisableRow
                                // then greys or restores the row.
                                this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text = result;
                                if (CDC.eEnableStatus.E_DISABLE == cdcdata.EnableStatus)
                                {
                                    this.alarmLogSettingDlg.listViewSettings.DisableRow(true);
                                }
                                else
                                {
                                    this.alarmLogSettingDlg.listViewSettings.DisableRow(false);
                                }
                                this.alarmLogChannelCDC_LocalCopy[rowIndex] = cdcdata;
                            }
                        }
                        break;
                    // Column 4 lays the level editor over the cell, offset by the list's position,
                    // for enabled rows only; IngLevel_LostFocus writes the value back. The handler
                    // is removed before it is added, so repeated double-clicks never attach it
                    // twice.
                    case 4:
                        if ((new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex])).EnableStatus == CDC.eEnableStatus.E_ENABLE)
                        {
                            alarmLogSettingDlg.ingLevel.Location = new Point(alarmLogSettingDlg.listViewSettings.Location.X + this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Bounds.Location.X,
                                alarmLogSettingDlg.listViewSettings.Location.Y + this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Bounds.Location.Y);
                            alarmLogSettingDlg.ingLevel.Width = this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Bounds.Width;
                            alarmLogSettingDlg.ingLevel.Height = this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Bounds.Height;
                            alarmLogSettingDlg.ingLevel.Value = Convert.ToInt32(this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text);
                            alarmLogSettingDlg.ingLevel.Visible = true;
                            alarmLogSettingDlg.ingLevel.BringToFront();
                            alarmLogSettingDlg.ingLevel.LostFocus -= new EventHandler(IngLevel_LostFocus);
                            alarmLogSettingDlg.ingLevel.LostFocus += new EventHandler(IngLevel_LostFocus);
                            alarmLogSettingDlg.ingLevel.Focus();
                        }
                        break;
                    // Column 5 toggles NO and NC, for enabled rows only.
                    case 5:
                        {
                            AlarmLogChannelCDC cdcdata = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            if (cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE)
                            {
                                cdcdata.NoNcStatus = cdcdata.NoNcStatus == CDC.eNoNcStatus.E_NO_STATE ? CDC.eNoNcStatus.E_NC_STATE : CDC.eNoNcStatus.E_NO_STATE;
                                result = cdcdata.NoNcStatus == CDC.eNoNcStatus.E_NO_STATE ? NO : NC;
                                this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text = result;
                                this.alarmLogChannelCDC_LocalCopy[rowIndex] = cdcdata;
                            }
                        }
                        break;
                    case 6:
                        {
                            AlarmLogChannelCDC cdcdata = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            if (cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE)
                            {
                                // Column 6 toggles lock and unlock, for enabled rows only.
                                cdcdata.LockState = cdcdata.LockState == CDC.eLockState.E_LOCK ? CDC.eLockState.E_UNLOCK : CDC.eLockState.E_LOCK;
                                result = cdcdata.LockState == CDC.eLockState.E_LOCK ? Lock : unlock;
                                this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text = result;
                                this.alarmLogChannelCDC_LocalCopy[rowIndex] = cdcdata;
                            }
                        }
                        break;
                    // Column 7: for enabled rows the list shows its numeric editor limited to 1
                    // through 32000. The cell is then read back into the edit buffer for any row,
                    // an empty cell giving 0.
                    case 7:
                        {
                            AlarmLogChannelCDC cdcdata = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            if (cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE)
                            {
                                this.alarmLogSettingDlg.listViewSettings.DisplayAlarmLogNumericUpDown(
                                    1, 32000, ePortNoGradual.TEXT,
                                    WNVManager.Default.MessageBrowserCDC, cdcdata);
                            }
                            cdcdata.TextID = this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text == string.Empty ? (short)0 : Convert.ToInt16(this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text);
                            this.alarmLogChannelCDC_LocalCopy[rowIndex] = cdcdata;
                        }
                        break;
                    case 8://message browse button
                        {
                            AlarmLogChannelCDC cdcdata = new AlarmLogChannelCDC(this.alarmLogChannelCDC_LocalCopy[rowIndex]);
                            if (cdcdata.EnableStatus == CDC.eEnableStatus.E_ENABLE)
                            {
                                // The browser opens on the row's text ID, or on the last ID chosen
                                // when the cell is empty.
                                int selectedID = 1;
                                if (this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index - 1].Text == string.Empty)
                                {
                                    selectedID = editTextId;
                                }
                                else
                                {
                                    selectedID = Convert.ToInt32(this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index - 1].Text);
                                }
                                TextBrowserDialogHandler textBrowserDialogHandler =
                                    new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, selectedID);
                                // On OK the chosen ID and its message fill columns 7 and 8, the
                                // edit buffer takes the ID, and the ID becomes the default for the
                                // next empty cell.
                                if (DialogResult.OK == textBrowserDialogHandler.TextManagerDlg.DialogResult)
                                {
                                    int selectedId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                                    this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index - 1].Text = selectedId.ToString();
                                    this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index].Text =
                                        WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, selectedId - 1);
                                    // valid text id
                                    cdcdata.TextID = Convert.ToInt16(this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[index - 1].Text);
                                    this.alarmLogChannelCDC_LocalCopy[rowIndex] = cdcdata;
                                    editTextId = selectedId;
                                }
                            }
                        }
                        break;
                    case 9:
                        // Column 9 opens the individual dialog only for enabled rows.
                        if (this.alarmLogChannelCDC_LocalCopy[rowIndex].EnableStatus == CDC.eEnableStatus.E_ENABLE)
                        {
                            OpenIndividualAlarmLogSettingsDialog(new int[] { rowIndex });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method handles the Alarm log cancel button click event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        public void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without saving drops the clone; the manager's settings stay as they were.
            // FormClosing still stores the window position.
            alarmLogSettingDlg.Close();
        }

        /// <summary>
        /// This method handles the storage method check changed event
        /// </summary>
        /// <param name="sender">Event Sender </param>
        /// <param name="e">Event Arguments</param>
        public void storageMethod_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when either storage method radio changes.
            alarmLogSettingDlg.cmbReferenceScreen.SelectedText = CDC.eRefScreenType.E_REF_NOT_USE.ToString();
        }

        #region private_helper_methods


        /// <summary>
        /// Loads the General tab from the clone. Because events are wired, checking a box here runs
        /// generalTab_checkedchanged, which enables its text box before the device is written into
        /// it.
        /// </summary>
        private void InitGeneralPage()
        {
            if (alarmLogSettingCDC.StorageMethod == CDC.eStorageMethod.E_STORAGE_FIXED)
            {
                alarmLogSettingDlg.radioFixed.Checked = true;
            }
            else
            {
                alarmLogSettingDlg.radioRotate.Checked = true;
            }
            // The range is set before the stored period is assigned.
            alarmLogSettingDlg.intInputMonitoringPeriod.MinValue = 6;
            alarmLogSettingDlg.intInputMonitoringPeriod.MaxValue = 500;
            alarmLogSettingDlg.intInputMonitoringPeriod.Value = alarmLogSettingCDC.MonitorPeriod;


            // An unchecked box gets no device text; EnableDisableGeneralTabControls also keeps
            // such boxes empty.
            if (alarmLogSettingCDC.CheckMonitorNoDevice == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkBoxActiveAlarm.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxActiveAlarm, alarmLogSettingCDC.MonitorDeviceName);
            }
            else
            {
                alarmLogSettingDlg.chkBoxActiveAlarm.Checked = false;
            }

            if (alarmLogSettingCDC.CheckMonitorAccumulatedAlarms == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxAccumulatedAlarm, alarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName);
            }
            else
            {
                alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked = false;
            }
            if (alarmLogSettingCDC.CheckEraseLogDataDevice == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxRecoveredAlarm, alarmLogSettingCDC.EraseLogDataDeviceName);
            }
            else
            {
                alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked = false;
            }
            if (alarmLogSettingCDC.CheckAlarmStatusDevice == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkBoxStatusAlarm.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxStatusAlarm, alarmLogSettingCDC.AlarmStatusDeviceName);
            }
            else
            {
                alarmLogSettingDlg.chkBoxStatusAlarm.Checked = false;
            }
            // Popup screen numbers are limited to 1 through 3015.
            alarmLogSettingDlg.intInputScreenNo.MinValue = 1;
            alarmLogSettingDlg.intInputScreenNo.MaxValue = 3015;

            alarmLogSettingDlg.intInputX.MinValue = 0;
            alarmLogSettingDlg.intInputY.MinValue = 0;
            // NP4H targets use fixed coordinate limits; other targets use the base screen size
            // less one, so a width of 800 allows X from 0 to 799.
            if (ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType() == CDC.eOIType.NP4H)
            {
                alarmLogSettingDlg.intInputX.MaxValue = 239;
                alarmLogSettingDlg.intInputY.MaxValue = 99;
            }
            else
            {
                alarmLogSettingDlg.intInputX.MaxValue = (ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width) - 1;
                alarmLogSettingDlg.intInputY.MaxValue = (ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height) - 1;
            }
            // The box is only ever set to checked here; otherwise it keeps its designer state.
            if (alarmLogSettingCDC.CheckCallPopupScreen == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkboxCallPopupScreen.Checked = true;
            }
            alarmLogSettingDlg.intInputScreenNo.Value = alarmLogSettingCDC.PopupScreenNo;
            alarmLogSettingDlg.intInputX.Value = alarmLogSettingCDC.CoordinateX;
            alarmLogSettingDlg.intInputY.Value = alarmLogSettingCDC.CoordinateY;
            // The stored data count is read from the project settings, not from the clone.
            alarmLogSettingDlg.txtBoxNoOfStoredData.Text = WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity.ToString();
        }

        /// <summary>
        /// Besides filling the two time stamp combos, this also loads both file names. Each combo's
        /// items come from a comma-separated localized string, and index 0 is selected by default.
        /// </summary>
        private void InitTimeStampCombo()
        {
            alarmLogSettingDlg.txtBatchFileName.Text = alarmLogSettingCDC.BatchFileName;
            alarmLogSettingDlg.txtRealTimeFileName.Text = alarmLogSettingCDC.RealTimeFileName;
            // GetTimeStamp and GetTimeStampIndex use a different resource list, so the combo
            // positions must line up with the entries of that list.
            string[] TimestampBatch = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_BATCH").Split(',');
            foreach (string timestamp in TimestampBatch)
            {
                alarmLogSettingDlg.cmbAddTimeStampBatch.Items.Add(timestamp);
            }
            alarmLogSettingDlg.cmbAddTimeStampBatch.SelectedIndex = 0;
            string[] TimestampRealTime = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_REAL_TIME").Split(',');
            foreach (string timestamp in TimestampRealTime)
            {
                alarmLogSettingDlg.cmbAddTimeStampRealTime.Items.Add(timestamp);
            }
            alarmLogSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = 0;
        }

        private void InitMemoryCardOutputPage()
        {
            //batch
            if (alarmLogSettingCDC.CheckBatch == CDC.eCheckState.E_CHECKED)
            {
                // The batch details are loaded only when batch output is checked; otherwise the
                // controls stay at their defaults and EnableDisableBatchControls clears them.
                alarmLogSettingDlg.chkBoxBatch.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxTriggerDevice, alarmLogSettingCDC.CFOutputDeviceAddresDeviceName);
                if (alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceBatch);
                }
                else
                {
                    alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = false;
                }
                if (alarmLogSettingCDC.CheckMaximumOfFileNumberBatch == CDC.eCheckState.E_CHECKED)
                {
                    // The box is checked first, which sets 30 through its handler, and the stored
                    // value is assigned after, so the stored value wins.
                    alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked = true;
                    this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = alarmLogSettingCDC.MaximumOfFileNumberBatch;
                }
                else
                {
                    alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked = false;
                    this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
                }
                alarmLogSettingDlg.chkOutLevelB.Checked = alarmLogSettingCDC.OutputAlarmLevelForBatch == CDC.eCheckState.E_CHECKED ? true : false;
                if (alarmLogSettingCDC.AddDevicetoFileNameBatch == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkBoxAddDeviceData.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxFileNameDevice, alarmLogSettingCDC.CFFileNameDeviceBatchDeviceName);
                }
                // A stored time stamp that is not found selects index 0.
                this.alarmLogSettingDlg.cmbAddTimeStampBatch.SelectedIndex = GetTimeStampIndex(alarmLogSettingCDC.TimestampBatch);
            }
            else
            {
                alarmLogSettingDlg.chkBoxBatch.Checked = false;
            }
            //realtime
            if (alarmLogSettingCDC.CheckRealTime == CDC.eCheckState.E_CHECKED)
            {
                // Checking real time runs its handler, which checks all three event boxes; the
                // lines below then set each box from the clone.
                alarmLogSettingDlg.chkBoxRealTime.Checked = true;
                if (alarmLogSettingCDC.CheckOccurrence == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkBoxOccurrence.Checked = true;
                }
                else
                {
                    alarmLogSettingDlg.chkBoxOccurrence.Checked = false;
                }
                if (alarmLogSettingCDC.CheckRcovery == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkBoxRecovery.Checked = true;
                }
                else
                {
                    alarmLogSettingDlg.chkBoxRecovery.Checked = false;
                }
                if (alarmLogSettingCDC.CheckConfirmation == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkBoxConfirmation.Checked = true;
                }
                else
                {
                    alarmLogSettingDlg.chkBoxConfirmation.Checked = false;
                }
                if (alarmLogSettingCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceRealTime);
                }
                else
                {
                    alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = false;
                }
                if (alarmLogSettingCDC.CheckMaximumOfFileNumberRealTime == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked = true;
                    this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = alarmLogSettingCDC.MaximumOfFileNumberRealTime;
                }
                else
                {
                    alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked = false;
                    this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
                }
                alarmLogSettingDlg.chkOutLevelR.Checked = alarmLogSettingCDC.OutputAlarmLevelForReal == CDC.eCheckState.E_CHECKED ? true : false;
                if (alarmLogSettingCDC.AddDevicetoFileNameRealTime == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice, alarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName);
                }
                if (alarmLogSettingCDC.CheckRealTimeOutput == CDC.eCheckState.E_CHECKED)
                {
                    alarmLogSettingDlg.chkRealTimeOutput.Checked = true;
                    NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtRealTimeOutput, alarmLogSettingCDC.RealTimeOutputDevice);
                }
                else
                {
                    alarmLogSettingDlg.chkRealTimeOutput.Checked = false;
                }
                // Same lookup as the batch time stamp.
                alarmLogSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = GetTimeStampIndex(alarmLogSettingCDC.TimeStampRealTime);
            }
            else
            {
                alarmLogSettingDlg.chkBoxRealTime.Checked = false;
            }
        }

        /// <summary>
        /// On targets without printing the tab is hidden and the print controls keep their designer
        /// values, which SaveDeviceAddressToCDC still reads on OK.
        /// </summary>
        private void IniPrintPage()
        {
            if (!Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
            {
                alarmLogSettingDlg.tabPrint.Visible = false;
                return;
            }
            // Checking the box already enables the print controls through its handler; the
            // explicit PopulatePrintTab call gives the same result.
            if (CDC.eCheckState.E_CHECKED == alarmLogSettingCDC.PrintCheckBatch)
            {
                alarmLogSettingDlg.chkprintTabBatch.Checked = true;
                this.PopulatePrintTab(true);
                NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtTriggerDevice, alarmLogSettingCDC.PrintBatchDeviceName);

                if (alarmLogSettingCDC.PaperDirection == ePaperDirection.E_VERTICAL)
                {
                    alarmLogSettingDlg.printVerticalradio.Checked = true;
                }
                else
                {
                    alarmLogSettingDlg.printHorizontalradio.Checked = true;
                }

                if (CDC.eCheckState.E_CHECKED == alarmLogSettingCDC.PrintSecond)
                {
                    alarmLogSettingDlg.printSecondchk.Checked = true;
                }
                else
                {
                    alarmLogSettingDlg.printSecondchk.Checked = false;
                }
            }
            else
            {
                // An unchecked box loads the defaults that SaveDeviceAddressToCDC stores for it.
                alarmLogSettingDlg.chkprintTabBatch.Checked = false;
                this.PopulatePrintTab(false);
                alarmLogSettingDlg.printVerticalradio.Checked = true;
                alarmLogSettingDlg.printHorizontalradio.Checked = false;
            }
        }

        /// <summary>
        /// Linear search by exact string match; returns the first matching position, or 0 when
        /// nothing matches.
        /// </summary>
        private int GetTimeStampIndex(string timeStamp)
        {
            string[] dtaLogTimeStamp = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_TIME_STAMP_BATCH").Split(',');
            for (int indexes = 0; indexes < dtaLogTimeStamp.Length; indexes++)
            {
                if (timeStamp == dtaLogTimeStamp[indexes])
                {
                    return indexes;
                }
            }
            return 0;
        }      
        /// <summary>
        /// Maps a combo index to its stored text. An index outside the list, such as -1 for no
        /// selection, throws, and btnOk_Click's catch logs it and leaves the dialog open.
        /// </summary>
        private string GetTimeStamp(int timeStampIndex)
        {
            string[] dtaLogTimeStamp = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_TIME_STAMP_BATCH").Split(',');
            return dtaLogTimeStamp[timeStampIndex];
        }

        /// <summary>
        /// Option boxes are only ever set to checked here, and each one that changes runs its
        /// handler.
        /// </summary>
        private void InitOptionPage()
        {
            if (alarmLogSettingCDC.TriggerBuzzer == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.Checked = true;
            }
            if (alarmLogSettingCDC.ScreenFlashing == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkScreenFlashingAlramOccurs.Checked = true;
            }
            if (alarmLogSettingCDC.CheckAllAlarm == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkAllAlarms.Checked = true;
            }

            // The level is loaded only for a checked box; SaveDataOfOptionTab stores 2 for an
            // unchecked one.
            if (alarmLogSettingCDC.AlarmSpecifiedLevel == eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkAlarmSpecifyLevel.Checked = true;
                alarmLogSettingDlg.integerAlarmSpecifyLevel.Value = alarmLogSettingCDC.SpecifiedLevel;
            }

            if (alarmLogSettingCDC.OnlyFirstAlarm == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkOnlyFirstAlarm.Checked = true;
            }
            if (alarmLogSettingCDC.CheckEveryWhereInScreen == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkTouchEveryWhereOnScreen.Checked = true;
            }
            if (alarmLogSettingCDC.PressCheckOrAll == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkPressCheckOrCheckAll.Checked = true;
            }
            if (alarmLogSettingCDC.AllAlarmRecovered == CDC.eCheckState.E_CHECKED)
            {
                alarmLogSettingDlg.chkAllAlarmsRecovered.Checked = true;
            }
            // When neither box gets checked no handler runs, so both groups are disabled here
            // explicitly.
            if ((alarmLogSettingDlg.chkTriggerBuzzerAlarmOccurs.Checked == false)
                && (alarmLogSettingDlg.chkScreenFlashingAlramOccurs.Checked == false))
            {
                alarmLogSettingDlg.grpBuzzerAndScreenFlashing.Enabled = false;
                alarmLogSettingDlg.grpStopSoundOfBuzzerAndScreen.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the Channel tab: the device type radio and block limits, the reference combo, the
        /// localized cell texts, deviceNameList for every slot, and finally the grid.
        /// </summary>
        private void InitChannelPage()
        {

            // Word mode allows up to 128 blocks, bit mode up to 8.
            if (eDeviceType.E_DEVICETYPE_WORD == alarmLogSettingCDC.DeviceType)
            {
                alarmLogSettingDlg.radioWord.Checked = true;
                alarmLogSettingDlg.intInputNumberofBlocks.MaxValue = 128;
            }
            else
            {
                alarmLogSettingDlg.radioBit.Checked = true;
                alarmLogSettingDlg.intInputNumberofBlocks.MaxValue = 8;
            }
            // Zero blocks is allowed; the grid is then empty and Auto and Edit are disabled.
            alarmLogSettingDlg.intInputNumberofBlocks.MinValue = 0;

            // The three combo items must stay in the order not used, screen name, popup, because
            // GetRefScreenType maps indexes 0, 1 and 2 in that order.
            value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOT_USE_50");
            this.alarmLogSettingDlg.cmbReferenceScreen.Items.Add(value);
            value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
            this.alarmLogSettingDlg.cmbReferenceScreen.Items.Add(value);
            value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
            this.alarmLogSettingDlg.cmbReferenceScreen.Items.Add(value);
            int index = (int)alarmLogSettingCDC.RefScreenType;
            // Casting the stored type to an index and back through GetRefScreenType gives the same
            // number only while the enum values of not used, screen and popup are 0, 1 and 2; any
            // other value selects -1, which is no item.
            alarmLogSettingDlg.cmbReferenceScreen.SelectedIndex = (int)GetRefScreenType(index);
            // These texts must be loaded before any grid rendering that uses them.
            key = "WNV_STORE_ALARM_50";
            store = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_NO_STORE_ALARM_50";
            noStore = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_ENABLE_ALARM_50";
            enable = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_DISABLE_ALARM_50";
            disable = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_NO_COLUMN_VALUE_50";
            NO = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_NC_COLUMN_VALUE_50";
            NC = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_LOCK_ALARM_50";
            Lock = XMLResourceManager.Default.GetMLString(key);
            key = "WNV_UNLOCK_ALARM_50";
            unlock = XMLResourceManager.Default.GetMLString(key);
            // Setting the count runs numberOfBloacks_ValueChanged while deviceNameList still holds
            // nulls; the clear and rebuild at the end of this method replace that first grid.
            alarmLogSettingDlg.intInputNumberofBlocks.Value = alarmLogSettingCDC.NoOfBlocks;
            int currentLog = 0;
            // Every block up to MaxAlarmChannels is loaded, including hidden ones, so raising the
            // block count later shows stored devices.
            for (int blocks = 0; blocks < alarmLogSettingCDC.MaxAlarmChannels; blocks++)
            {
                if (eDeviceType.E_DEVICETYPE_WORD == alarmLogSettingCDC.DeviceType)
                {
                    // In word mode the block's device is the source device of its first
                    // sub-channel, shown on all 16 rows.
                    currentLog = blocks * alarmLogSettingCDC.MaxAlarmSubChannels;
                    AlarmLogChannelCDC alarmLogChannelCDC = alarmLogSettingCDC.AlarmLogChannelArray[currentLog];
                    if (string.IsNullOrEmpty(alarmLogChannelCDC.SourceDeviceName))
                    {
                        deviceName = string.Empty;
                    }
                    else
                    {
                        deviceName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogChannelCDC.SourceDeviceName, true);
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        // For DRAVEVIO and ABMicro800 byte types, sub-channels 8 to 15 show the
                        // Device already stored in their channel, which is read before it is
                        // overwritten below.
                        if (NV3HelperFunctions.IsDRAVEVIOString(deviceName))
                        {
                            if (DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(deviceName))
                            {
                                //First 8 bits showing total flow device name, others showing old value
                                if (i < 8)
                                {
                                    deviceNameList[currentLog + i] = deviceName;
                                }
                                else
                                {
                                    deviceNameList[currentLog + i] = alarmLogSettingCDC.AlarmLogChannelArray[currentLog + i].Device;
                                }
                            }
                            else
                            {
                                deviceNameList[currentLog + i] = deviceName;
                            }
                        }
                        else if (NV3HelperFunctions.IsABMicro800TagName(deviceName))
                        {
                            if (NV3HelperFunctions.JudgeABMicro800ByteType(deviceName))
                            {
                                if (i < 8)
                                {
                                    deviceNameList[currentLog + i] = deviceName;
                                }
                                else
                                {
                                    deviceNameList[currentLog + i] = alarmLogSettingCDC.AlarmLogChannelArray[currentLog + i].Device;
                                }
                            }
                            else
                            {
                                deviceNameList[currentLog + i] = deviceName;
                            }
                        }
                        else
                        {
                            deviceNameList[currentLog + i] = deviceName;
                        }
                        // Every sub-channel's stored Device in the array becomes the block's shown
                        // device.
                        alarmLogSettingCDC.AlarmLogChannelArray[currentLog + i].Device = deviceName;
                    }
                }
                else
                {
                    // In bit mode each slot shows its own source device.
                    for (int channels = 0; channels < alarmLogSettingCDC.MaxAlarmSubChannels; channels++)
                    {
                        // The slot index uses 16 while the loop bound uses MaxAlarmSubChannels, so
                        // the two must agree.
                        currentLog = blocks * 16 + channels;
                        AlarmLogChannelCDC alarmLogChannelCDC = alarmLogSettingCDC.AlarmLogChannelArray[currentLog];
                        if (string.IsNullOrEmpty(alarmLogChannelCDC.SourceDeviceName))
                        {
                            deviceName = string.Empty;
                        }
                        else
                        {
                            deviceName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(alarmLogChannelCDC.SourceDeviceName, true);
                        }
                        deviceNameList[currentLog] = deviceName;
                        // This object is the array entry itself, so the array's Device changes;
                        // the edit buffer keeps its own Device until PopulateGridData writes it.
                        alarmLogChannelCDC.Device = deviceName;
                    }
                }
            }
            // Clear drops the rows and columns built by the earlier rebuild, so PopulateGridData
            // with true starts fresh.
            this.alarmLogSettingDlg.listViewSettings.Clear();
            this.PopulateGridData(true);
        }

        /// <summary>
        /// Creates the ten grid columns. Their order is fixed: other code reads cells by position,
        /// 1 for device, 3 for enable state, 4 for level, 7 for text ID and 8 for message, and the
        /// double-click switch acts by these column numbers.
        /// </summary>
        private void InitGridData()
        {
            #region set columns
            // Saved widths are loaded only once, when the list has none yet, and only an entry of
            // exactly ten numbers is used; anything else gives the defaults.
            if (alarmLogSettingDlg.listViewSettings.ColumnWidth == null)
            {
                int[] widths = ProjectDB.ConfigurationDataBase.Default.GetIntArrayFromIni("Preferences",
                    "AlarmLogColumnWidth", "NV4PREFERENCES.INI");
                if (widths.Length != 10)
                {
                    alarmLogSettingDlg.listViewSettings.ColumnWidth = new int[] { 40, 100, 60, 60, 60, 60, 60, 60, 60, 60 };
                }
                else
                {
                    alarmLogSettingDlg.listViewSettings.ColumnWidth = widths;
                }
            }
            // The list's own width-changed handler is detached while the columns are created and
            // sized, and attached again at the end.
            this.alarmLogSettingDlg.listViewSettings.ColumnWidthChanged -= alarmLogSettingDlg.listViewSettings.listView_ColumnWidthChanged;

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_NO_ALARM_50"));//"No.")
            this.alarmLogSettingDlg.listViewSettings.Columns[0].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[0];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SOURCE_ALARM_50"));//"Source")
            this.alarmLogSettingDlg.listViewSettings.Columns[1].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[1];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_DATA_50"));//"Data")
            this.alarmLogSettingDlg.listViewSettings.Columns[2].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[2];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_FUNCTION_50"));//"Alarm Function")
            this.alarmLogSettingDlg.listViewSettings.Columns[3].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[3];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_ALARMLOG_LEVEL_50"));//"Level")
            this.alarmLogSettingDlg.listViewSettings.Columns[4].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[4];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_NONC_50"));//"NO/NC")
            this.alarmLogSettingDlg.listViewSettings.Columns[5].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[5]; ;

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_LOCK_UNLOCK_50"));//"LOCK/UNLOCK");
            this.alarmLogSettingDlg.listViewSettings.Columns[6].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[6];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TEXT_ID_ALARM_50"));//"Text ID")
            this.alarmLogSettingDlg.listViewSettings.Columns[7].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[7];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TEXT_MESSAGE_ALARM_50"));//"Text Messgae");
            this.alarmLogSettingDlg.listViewSettings.Columns[8].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[8];

            this.alarmLogSettingDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_REFERENCE_SCREEN_NO_ALARM_50"));//"Reference Screen No.")
            this.alarmLogSettingDlg.listViewSettings.Columns[9].Width = alarmLogSettingDlg.listViewSettings.ColumnWidth[9];
            #endregion

            this.alarmLogSettingDlg.listViewSettings.ColumnWidthChanged += alarmLogSettingDlg.listViewSettings.listView_ColumnWidthChanged;
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure, which shows a message and
        /// switches to the tab that holds the problem. Order: General devices, Memory Card devices,
        /// file names, channel devices, then the print device. The || chains stop at their first
        /// failing device, so only one message appears for each chain.
        /// </summary>
        private bool ValidateControls()
        {
            bool validate = true;

            // Active and recovered devices are checked with isInternalOnly false, while
            // accumulated and status devices use the default true.
            if ((alarmLogSettingDlg.chkBoxActiveAlarm.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtBoxActiveAlarm, 0, "WORD_RW", false)) ||
                (alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtBoxAccumulatedAlarm, 0, "WORD_RW")) ||
                (alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtBoxRecoveredAlarm, 0, "BIT_R_RW", false)) ||
                (alarmLogSettingDlg.chkBoxStatusAlarm.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtBoxStatusAlarm, 0, "WORD_RW")))
            {
                validate = false;
            }
            // The memory card devices are checked only when the General devices passed.
            if (validate &&
                ((alarmLogSettingDlg.chkBoxBatch.Checked &&
                !ValidateMemoryCardControls(alarmLogSettingDlg.txtBoxTriggerDevice, "BIT_R_RW")) ||
                (alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, 2, "WORD_R_RW")) ||
                (alarmLogSettingDlg.chkBoxAddDeviceData.Checked &&
                !ValidateMemoryCardControls(alarmLogSettingDlg.txtBoxFileNameDevice, "WORD_R_RW")) ||
                (alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, 2, "WORD_R_RW")) ||
                (alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked &&
                !ValidateMemoryCardControls(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice, "WORD_R_RW")) ||
                (alarmLogSettingDlg.chkRealTimeOutput.Checked &&
                !ValidateDevices(alarmLogSettingDlg.txtRealTimeOutput, 2, "BIT_R_RW"))))
            {
                validate = false;
            }
            else
            {
                string linuxRegx = string.Empty;
                string sampleFileName = string.Empty;
                string sampleReltimeFileName = string.Empty;
                string error = string.Empty;
                string errorCaption = string.Empty;
                // On Linux series targets the file names get .CSV appended before the test for two
                // periods, so a name ending in a period fails: LOG. becomes LOG..CSV.
                if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    //Linux regular expression to find period(.) 2 times
                    linuxRegx = @"([.]){2}";
                    sampleFileName = alarmLogSettingDlg.txtBatchFileName.Text + ".CSV";
                    sampleReltimeFileName = alarmLogSettingDlg.txtRealTimeFileName.Text + ".CSV";
                    error = XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
                    errorCaption = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                }
                else
                {
                    //Regular expression to find special characters
                    linuxRegx = @"[/:;*?\\""<>|]+";
                    sampleFileName = alarmLogSettingDlg.txtBatchFileName.Text;
                    sampleReltimeFileName = alarmLogSettingDlg.txtRealTimeFileName.Text;
                    error = XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR_50") + Environment.NewLine + @"\ / : ; * ? "" < > |" + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR1_50");
                    errorCaption = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
                }
                // Only names of enabled outputs are tested.
                bool isBatchFilenameInvalid = alarmLogSettingDlg.chkBoxBatch.Checked && Regex.IsMatch(sampleFileName, linuxRegx);
                bool isRealTimeFilenameInvalid = alarmLogSettingDlg.chkBoxRealTime.Checked && Regex.IsMatch(sampleReltimeFileName, linuxRegx);
                // The single | evaluates both results; when both fail the batch box gets the
                // focus.
                if (isBatchFilenameInvalid | isRealTimeFilenameInvalid)
                {
                    if (isBatchFilenameInvalid)
                    {
                        alarmLogSettingDlg.txtBatchFileName.Focus();
                    }
                    else
                    {
                        alarmLogSettingDlg.txtRealTimeFileName.Focus();
                    }
                    alarmLogSettingDlg.m_tabControlAlarmLogSetting.SelectedTabIndex = 2;
                    MessageBox.Show(error, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    validate = false;
                }
            }
            bool isWordType = alarmLogSettingDlg.radioWord.Checked;
            // Channel devices are checked only when the grid has blocks. Disabled slots are
            // skipped, an empty device stops with the empty message, and the first invalid device
            // stops with the invalid message.
            if (validate && alarmLogSettingDlg.intInputNumberofBlocks.Value != 0)
            {
                int tableIndex = 0;
                for (int i = 0; i < this.alarmLogSettingDlg.intInputNumberofBlocks.Value; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        tableIndex = (i * 16) + j;
                        AlarmLogChannelCDC alarmLogChannelCDCTmp = alarmLogChannelCDC_LocalCopy[tableIndex];
                        // Disabled slots need no device.
                        if (eEnableStatus.E_DISABLE != alarmLogChannelCDCTmp.EnableStatus)
                        {
                            if (string.IsNullOrEmpty(deviceNameList[tableIndex]))
                            {
                                validate = false;
                                alarmLogSettingDlg.m_tabControlAlarmLogSetting.Focus();
                                alarmLogSettingDlg.m_tabControlAlarmLogSetting.SelectedTabIndex = 1;
                                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                            this.alarmLogSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This break leaves only the inner loop; the !validate check below
                                // leaves the outer one.
                                break;
                            }
                            string deviceMessage = string.Empty;
                            if (isWordType)
                            {
                                // In word mode the bit suffix is removed and a DRAVEVIO name
                                // converted, so the base word device is what gets checked.
                                string devAdrs = deviceNameList[tableIndex];
                                if (devAdrs.Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR))
                                {
                                    devAdrs = deviceNameList[tableIndex].Substring(0, deviceNameList[tableIndex].LastIndexOf(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR));
                                }
                                devAdrs = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(devAdrs);
                                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(devAdrs, "WORD_R_RW", out deviceMessage, false, false))
                                {
                                    validate = true;
                                }
                                else
                                {
                                    validate = false;
                                }
                            }
                            else if (alarmLogSettingDlg.radioBit.Checked)
                            {
                                // Bit mode checks the full name as a bit device.
                                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceNameList[tableIndex], "BIT_R_RW", out deviceMessage, false, false))
                                {
                                    validate = true;
                                }
                                else
                                {
                                    validate = false;
                                }
                            }
                            
                            if (!validate)
                            {
                                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50"),
                                    this.alarmLogSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                    }

                    if (!validate)
                    {
                        break;
                    }
                }
            }


            // The print device is checked only when print batch is checked.
            if (validate && alarmLogSettingDlg.chkprintTabBatch.Checked)//print tab
            {
                if (!ValidatePrintingControls(alarmLogSettingDlg.txtTriggerDevice, "BIT_R_RW"))
                    validate = false;
            }
            return validate;
        }
        /// <summary>
        /// Validates the memory Card Output Page controls
        /// </summary>
        /// <param name="textBox">Textbox control to validate the device address</param>
        private bool ValidateMemoryCardControls(DevComponents.DotNetBar.Controls.TextBoxX textBox, string deviceTypefilter)
        {
            bool result = false;
            string message = string.Empty;
            // On success the text box takes the helper's returned message text. On failure the
            // memory card tab opens, the box takes the message only if one came back, and the
            // shown error depends on whether the box is empty after that.
            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(textBox.Text, deviceTypefilter, out message, false, false))
            {
                textBox.Text = message;
                result = true;
            }
            else
            {
                this.alarmLogSettingDlg.m_tabControlAlarmLogSetting.SelectedTabIndex = 2;

                if (!string.IsNullOrEmpty(message))
                {
                    textBox.Text = message;
                }
                textBox.Focus();
                MessageBox.Show(string.IsNullOrEmpty(textBox.Text) ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50") :
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50"),
                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        /// <summary>
        /// Same steps as ValidateMemoryCardControls, but opening tab index 3 and using the generic
        /// message title.
        /// </summary>
        private bool ValidatePrintingControls(DevComponents.DotNetBar.Controls.TextBoxX textBox, string deviceTypefilter)
        {
            bool result = false;
            string message = string.Empty;
            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(textBox.Text, deviceTypefilter, out message, false, false))
            {
                textBox.Text = message;
                result = true;
            }
            else
            {
                this.alarmLogSettingDlg.m_tabControlAlarmLogSetting.SelectedTabIndex = 3;

                if (!string.IsNullOrEmpty(message))
                {
                    textBox.Text = message;
                }
                textBox.Focus();
                MessageBox.Show(string.IsNullOrEmpty(textBox.Text) ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50") :
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50"),
                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Checks one text box with the validation helper; a failure opens the given tab, focuses
        /// the box and shows the helper's message. Internal-only checking is the default.
        /// </summary>
        private bool ValidateDevices(TextBox txtBox, int selectedTabIndex, string filter, bool isInternalOnly = true)
        {
            string deviceMessage = string.Empty;
            bool validate = false;
            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtBox, filter, ref deviceMessage, isInternalOnly))
            {
                validate = true;
            }
            else
            {
                alarmLogSettingDlg.m_tabControlAlarmLogSetting.SelectedTabIndex = selectedTabIndex;
                txtBox.Focus();
                MessageBox.Show(deviceMessage,
                    this.alarmLogSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return validate;
        }

        /// <summary>
        /// Brings every dependent control in line with the loaded box states in one pass after
        /// loading.
        /// </summary>
        private void EnableDisableControls()
        {
            #region General
            EnableDisableGeneralTabControls();
            EnableDisableCallPopupScreenControls();
            #endregion
            #region memoryCardOutput
            //BATCH
            EnableDisableBatchControls();
            // Runs after the batch pass, so an add-device box cleared there is already unchecked.
            EnableDisableAddDeviceBatch();
            //SPECIFY FILENAME BY VALUE OF DEVICE BATCH
            this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            this.alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceBatch.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked;
            ////MAXIMUM OF FILE NUMBER BATCH

            this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Enabled = this.alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked;
            //Realtime
            EnableDisableRealTimeControls();
            EnableDisableAddDeviceRealTime();
            //SPECIFY FILENAME BY VALUE OF DEVICE REALTIME
            this.alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            this.alarmLogSettingDlg.btnSpecifyFileNameByValueOfDeviceRealTime.Enabled = this.alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked;
            ////MAXIMUM OF FILE NUMBER REALTIME
            this.alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Enabled = this.alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked;
            //REAL TIME OUTPUT
            this.alarmLogSettingDlg.txtRealTimeOutput.Enabled = this.alarmLogSettingDlg.chkRealTimeOutput.Checked;
            this.alarmLogSettingDlg.btnRealTimeOutput.Enabled = this.alarmLogSettingDlg.chkRealTimeOutput.Checked;
            EnableDisableBeepControls();
            #endregion
            alarmLogSettingDlg.Refresh();
        }
        /// <summary>
        /// This method is used to populate the listviewsettings grid control using the cdc data
        /// </summary>
        private void PopulateGridData(bool refreshAllRows = true)
        {
            // Pass true after the list has been cleared, so the columns exist again before rows
            // are filled.
            if (refreshAllRows)
            {
                this.InitGridData();
            }
            int rowIndex = 0;
            int columnIndex = 0;
            int tableIndex;
            int listItemCount;
            string tableData;
            string listData;

            // New rows are collected and added in one AddRange at the end, while existing rows are
            // updated in place.
            var itemList = new List<ListViewItem>();
            // Rows with an index below this count are reused. Rows beyond the shown blocks are not
            // removed here, so callers that lower the block count clear the list first, as the
            // block count handler does.
            listItemCount = this.alarmLogSettingDlg.listViewSettings.Items.Count;

            ListViewItem row;
            AlarmLogChannelCDC cdc;
            Color itemColor;
            // Rows drawn: blocks times MaxAlarmSubChannels.
            int blocks = alarmLogSettingDlg.intInputNumberofBlocks.Value;

            this.alarmLogSettingDlg.listViewSettings.GridLines = true;
            var disbaleRow = false;
            var setDisableDevice = false;
            // The outer index counts blocks and the inner one sub-channels, despite the row and
            // column names.
            for (rowIndex = 0; rowIndex < blocks; rowIndex++)
            {
                for (columnIndex = 0; columnIndex < alarmLogSettingCDC.MaxAlarmSubChannels; columnIndex++)
                {
                    disbaleRow = false;
                    setDisableDevice = false;
                    // Example: with 16 sub-channels, block 1 and sub-channel 1 give slot 17.
                    tableIndex = (rowIndex * alarmLogSettingCDC.MaxAlarmSubChannels) + columnIndex;
                    // A separate copy of the edit buffer entry is rendered, so marking it disabled
                    // below only changes what is shown.
                    cdc = new AlarmLogChannelCDC(alarmLogChannelCDC_LocalCopy[tableIndex]);
                    itemColor = cdc.EnableStatus == CDC.eEnableStatus.E_ENABLE ? System.Drawing.Color.Black
                                                                     : System.Drawing.Color.Gray;
                    // Row labels are the block number counted from one, a dash and the sub-channel
                    // from zero, so slot 17 is labelled 2-1.
                    tableData = (rowIndex + 1).ToString() + "-" + columnIndex.ToString();
                    listData = tableData;

                    // Check if List View Item exists
                    if (tableIndex >= listItemCount)
                    {
                        // A new row is made only for a slot that has no existing row.
                        row = new ListViewItem(tableData);
                    }
                    else
                    {
                        // An existing row is reused and its text changes only when it differs.
                        row = this.alarmLogSettingDlg.listViewSettings.Items[tableIndex]; // Load the existing List View Item

                        if (!string.Equals(row.Text, tableData))    // Check if change is required
                        {
                            row.Text = tableData;
                        }
                    }

                    if (row.ForeColor != itemColor)
                    {
                        row.ForeColor = itemColor;  // Assign text color
                    }

                    #region Device Name
                    string deviceValue = string.Empty;
                    // The device cell starts from deviceNameList; the branches below may expand it
                    // into a per-sub-channel name.
                    tableData = deviceNameList[tableIndex];
                    string device = string.Empty;
                    // In bit mode a name that already has a suffix is shown as it is. In bit mode
                    // every path below ends with the stored name unchanged; only word mode expands
                    // names.
                    if (alarmLogSettingDlg.radioWord.Checked ||
                        (tableData != null && !tableData.Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR)))
                    {
                        //for bit type sub channel
                        if (alarmLogSettingDlg.radioBit.Checked)
                        {
                            int index = (rowIndex * alarmLogSettingCDC.MaxAlarmSubChannels) + columnIndex;
                            if (NV3HelperFunctions.IsDRAVEVIOString(deviceNameList[index]))
                            {
                                tableData = deviceNameList[index];
                            }
                        }
                        else
                        {
                            //for word type sub channel
                            int index = (rowIndex * alarmLogSettingCDC.MaxAlarmSubChannels);
                            // In word mode, when the block's first device is DRAVEVIO, every
                            // sub-channel starts from that first device in converted form.
                            if (!string.IsNullOrEmpty(deviceNameList[index]) && NV3HelperFunctions.IsDRAVEVIOString(deviceNameList[index]))
                            {
                                //Set total flow byte type to device tag name. Ex: "TagName:2:.Byte" to "TagName:2/0:Type"
                                tableData = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(deviceNameList[index]);
                            }
                        }
                        //for DRAVEVIO
                        if (string.IsNullOrEmpty(tableData))
                        {
                            // An empty or null name shows an empty device.
                            device = string.Empty;
                        }
                        else if (!alarmLogSettingDlg.radioBit.Checked &&
                            NV3HelperFunctions.ValidateDeviceAddressInTCE(tableData, "WORD_R_RW", out deviceValue, false, false))
                        {
                            // Only names that pass as word devices are expanded; others are shown
                            // as they are.
                            if (NV3HelperFunctions.IsDRAVEVIOString(tableData))
                            {
                                // The DRAVEVIO name is split at its last colon into prefix and
                                // type, as in the example shown above.
                                int index = tableData.LastIndexOf(":");
                                string devicePrefix = tableData.Substring(0, index);
                                string typeName = tableData.Substring(index + 1, (tableData.Length - index - 1));
                                // An DRAVEVIO byte type gets "/n" inserted for sub-channels 0..7. Rows
                                // 8..15 are drawn disabled with an empty device cell.
                                if (typeName.Equals("Byte"))
                                {
                                    // Example: prefix TagName:2 with type Byte on sub-channel 3
                                    // gives TagName:2/3:Byte, and sub-channels 8 and up are shown
                                    // disabled.
                                    if (columnIndex < 8)
                                    {
                                        device = devicePrefix + "/" + columnIndex.ToString() + ":" + typeName;
                                    }
                                    else
                                    {
                                        disbaleRow = true;
                                        int tempTableIndex = (rowIndex * 16) + columnIndex;
                                        device = deviceNameList[tempTableIndex];
                                    }
                                }
                                else
                                {
                                    device = devicePrefix + "/" + columnIndex.ToString() + ":" + typeName;
                                }
                            }
                            else if (NV3HelperFunctions.IsABMicro800TagName(tableData))
                            {
                                // ABMicro800 byte tags get a two-digit suffix only on sub-channels
                                // 0 to 7; higher ones are shown disabled.
                                if (NV3HelperFunctions.JudgeABMicro800ByteType(tableData))
                                {
                                    if (columnIndex < 8)
                                    {
                                        device = tableData + global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR + columnIndex.ToString().PadLeft(2, '0');
                                    }
                                    else
                                    {
                                        setDisableDevice = true;
                                        int tempTableIndex = (rowIndex * 16) + columnIndex;
                                        device = deviceNameList[tempTableIndex];
                                    }
                                }
                                else
                                {
                                    device = tableData + global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR + columnIndex.ToString().PadLeft(2, '0');
                                }
                            }
                            else
                            {
                                // Any other word device gets the separator and a two-digit
                                // sub-channel, so sub-channel 5 of W becomes W, the separator and
                                // 05.
                                device = tableData + global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR + columnIndex.ToString().PadLeft(2, '0');
                            }
                        }
                        else
                        {
                            device = tableData;
                        }
                    }
                    else
                    {
                        device = tableData;
                    }
                    this.ConfigListViewItem(row, 0, listData, itemColor);
                    // The computed name is written back into deviceNameList and the edit buffer,
                    // so drawing the grid also changes the stored names. A second draw starts from
                    // the expanded names, which in word mode are tested as word devices again.
                    deviceNameList[tableIndex] = device;
                    alarmLogChannelCDC_LocalCopy[tableIndex].Device = device;
                    // Disabled byte rows show an empty device and grey cells, and their copy is
                    // marked disabled, so the Alarm Function cell shows the disable text.
                    if ((disbaleRow) || (setDisableDevice))
                    {
                        itemColor = System.Drawing.Color.Gray;
                        cdc.EnableStatus = CDC.eEnableStatus.E_DISABLE;
                        ConfigListViewItem(row, 1, string.Empty, itemColor);
                    }
                    else
                    {
                        ConfigListViewItem(row, 1, deviceNameList[tableIndex], itemColor);
                    }
                    #endregion
                    #region StorageMethod
                    listData = cdc.StoreStatus == CDC.eStoreStatus.E_STORE ? store : noStore;
                    ConfigListViewItem(row, 2, listData, itemColor);
                    #endregion
                    #region EnableStatus
                    listData = cdc.EnableStatus == CDC.eEnableStatus.E_ENABLE ? enable : disable;
                    ConfigListViewItem(row, 3, listData, itemColor);
                    #endregion
                    #region AlarmLevel
                    listData = cdc.AlarmLevel.ToString();
                    ConfigListViewItem(row, 4, listData, itemColor);
                    #endregion
                    #region NONC status
                    listData = cdc.NoNcStatus == CDC.eNoNcStatus.E_NC_STATE ? NC : NO;
                    ConfigListViewItem(row, 5, listData, itemColor);
                    #endregion
                    #region Lock status
                    listData = cdc.LockState == CDC.eLockState.E_LOCK ? Lock : unlock;
                    ConfigListViewItem(row, 6, listData, itemColor);
                    #endregion
                    #region TextID
                    // A text ID of 0 shows as an empty cell, which the OK handler reads back as 0.
                    listData = cdc.TextID == 0 ? string.Empty : cdc.TextID.ToString();
                    ConfigListViewItem(row, 7, listData, itemColor);
                    #endregion
                    #region Actual TextValue
                    // The message column is resolved from the message browser for the ID.
                    listData = SetMessageText(cdc.TextID);
                    ConfigListViewItem(row, 8, listData, itemColor);
                    #endregion
                    #region Reference Screen
                    // Reference screen 0 shows as an empty cell.
                    if (cdc.ReferenceScreenNo == 0)
                    {
                        listData = string.Empty;
                    }
                    else
                    {
                        listData = cdc.ReferenceScreenNo.ToString();
                    }
                    ConfigListViewItem(row, 9, listData, itemColor);
                    #endregion

                    // Only rows created in this call are added to the list.
                    if (tableIndex >= listItemCount)
                    {
                        itemList.Add(row);
                    }
                }
            }
            if (itemList.Count > 0)
            {
                this.alarmLogSettingDlg.listViewSettings.Items.AddRange(itemList.ToArray());
            }

            // With zero blocks the grid lines are hidden and Auto and Edit are disabled; with any
            // blocks only Auto is enabled here, while Edit follows the selection.
            if (blocks.Equals(0))
            {
                this.alarmLogSettingDlg.listViewSettings.GridLines = false;
                this.alarmLogSettingDlg.btnAuto.Enabled = false;
                this.alarmLogSettingDlg.btnEdit.Enabled = false;
            }
            else
            {
                this.alarmLogSettingDlg.btnAuto.Enabled = true;
            }
        }
        /// <summary>
        /// Sets one cell of a row and adds it when the row has exactly subItemIndex cells. New rows
        /// must therefore be filled in column order 0, 1, 2 and so on; a new row starts with one
        /// cell, so cell 1 is added next. Text and color are written only when they differ.
        /// </summary>
        private void ConfigListViewItem(ListViewItem item, int subItemIndex, string text, System.Drawing.Color foreColor)
        {
            if (item.SubItems.Count == subItemIndex)
            {
                item.SubItems.Add(text); // Add subitems if it does not exists
            }
            else if (!string.Equals(item.SubItems[subItemIndex].Text, text)) // check if change is required
            {
                item.SubItems[subItemIndex].Text = text;    // Assign text to sub items
            }
            if (item.SubItems[subItemIndex].ForeColor != foreColor)
            {
                item.SubItems[subItemIndex].ForeColor = foreColor; // Assign color
            }
        }
        /// <summary>
        /// ID 0 gives an empty text; other IDs are looked up at ID minus one in the current display
        /// group.
        /// </summary>
        private string SetMessageText(int iTextID)
        {
            string ret = string.Empty;
            ret = iTextID == 0 ? string.Empty :
                WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, iTextID - 1);
            return ConvertCRToNewLine(ret);
        }
        /// <summary>
        /// Each carriage return followed by a line feed becomes a backslash and the letter n, so A,
        /// CR, LF, B becomes A, backslash, n, B. A CR or LF on its own is kept.
        /// </summary>
        private string ConvertCRToNewLine(string strTextMessage)
        {
            string strTargetMessage = string.Empty;
            char ch;
            for (int index = 0; index < (strTextMessage).Length; index++)
            {
                ch = strTextMessage[index];
                // The bounds test keeps a CR at the end of the text from reading past the end.
                if (ch == '\r' && index + 1 < strTextMessage.Length)
                {
                    // Read the next character
                    char nextChar = strTextMessage[index + 1];
                    if (nextChar == '\n')
                    {
                        strTargetMessage += "\\";
                        strTargetMessage += "n";
                        index++;
                        continue;
                    }
                }
                strTargetMessage += ch.ToString();
            }
            return strTargetMessage;
        }
        /// <summary>
        /// Opens the individual settings dialog for one or more rows and, on OK, applies its values
        /// to those rows and their blocks, then redraws the grid.
        /// </summary>
        private void OpenIndividualAlarmLogSettingsDialog(int[] selectedRows)
        {
            AlarmLogChannelCDC alarmLogChannelCDC = new AlarmLogChannelCDC();
            // One row uses a clone of its own channel; several rows use a merged channel in which
            // a field that differs holds -1.
            int count = selectedRows.Count();
            string device = string.Empty;
            if (count == 1)
            {
                alarmLogChannelCDC = (AlarmLogChannelCDC)alarmLogChannelCDC_LocalCopy[selectedRows[0]].Clone();
                // The block number counts from one and the channel number is the row modulo 16, so
                // row 37 gives block 3 and channel 5.
                alarmLogChannelCDC.BlockNo = (short)(1 + (selectedRows[0] / 16));
                alarmLogChannelCDC.ChannelNo = (short)(selectedRows[0] - ((selectedRows[0] / 16) * 16));
                int tableIndex = (alarmLogChannelCDC.BlockNo - 1) * 16;
                // The dialog gets the device stored in the block's first row, slot 32 for that
                // example.
                device = alarmLogChannelCDC_LocalCopy[tableIndex].Device;
            }
            else
            {
                // For several rows the passed device stays empty and the merged channel carries
                // the shared values.
                CheckInMulitpleRows(count, selectedRows, ref alarmLogChannelCDC);
            }
            // The reference type, edit mode and device type come from the current dialog state,
            // not from the channel.
            alarmLogChannelCDC.RefScreenType = GetRefScreenType(alarmLogSettingDlg.cmbReferenceScreen.SelectedIndex);
            alarmLogChannelCDC.ScreenMode = ScreenMode.EDIT;
            alarmLogChannelCDC.DeviceType = alarmLogSettingDlg.radioBit.Checked.Equals(true) ? eDeviceType.E_DEVICETYPE_BIT : eDeviceType.E_DEVICETYPE_WORD;
            AlarmLogIndividualSettingsDialogHandler alarmLogIndividualSettingsDialog =
                new AlarmLogIndividualSettingsDialogHandler(alarmLogChannelCDC, device);
            // Values are applied only when the dialog was confirmed with OK.
            if (DialogResult.OK == alarmLogIndividualSettingsDialog.IndividualSettingsAlarmLogDialog.DialogResult)
            {
                SetAlarmLogChannelsForBlockNo(alarmLogChannelCDC, selectedRows);
            }

            // The edited rows are deselected and the grid is redrawn in either case.
            for (int rowIndex = 0; rowIndex < selectedRows.Count(); rowIndex++)
            {
                int i = selectedRows[rowIndex];
                alarmLogSettingDlg.listViewSettings.Items[i].Selected = false;
            }
            this.PopulateGridData(false);
        }

        /// <summary>
        /// Applies the dialog result to each edited row. Fields that are not -1 go to that row
        /// only, while the device and store status are written to all 16 rows of its block. With
        /// several rows in one block, the block is processed once per row.
        /// </summary>
        private void SetAlarmLogChannelsForBlockNo(AlarmLogChannelCDC _alarmLogChannelCDC, int[] rows)
        {
            for (int rowIndex = 0; rowIndex < rows.Count(); rowIndex++)
            {
                int cellPosition = rows[rowIndex];
                // Example: row 37 gives sub-channel 5 and block start 32.
                int subChannel = cellPosition % 16;
                int mastRowIndex = cellPosition - subChannel;
                AlarmLogChannelCDC tCDC;
                int tIndex = 0;

                // The -1 value of AlarmLogDevice in string form is the same marker
                // CheckInMulitpleRows uses when the devices of the rows differ; it leaves the
                // devices alone.
                if (_alarmLogChannelCDC.Device != unchecked((AlarmLogDevice)(-1)).ToString())
                {
                    // Word mode sets shown names for the whole block, and byte types get names
                    // only on sub-channels 0 to 7.
                    if (alarmLogSettingDlg.radioWord.Checked)
                    {
                        if (NV3HelperFunctions.IsDRAVEVIOString(_alarmLogChannelCDC.Device) &&
                            DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(_alarmLogChannelCDC.Device))
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                tIndex = mastRowIndex + i;
                                //Set first 8 bits as total flow device name
                                if (i < 8)
                                {
                                    deviceNameList[tIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(_alarmLogChannelCDC.Device, true);
                                }
                                else
                                {
                                    deviceNameList[tIndex] = string.Empty;
                                }
                            }
                        }
                        else if (NV3HelperFunctions.IsABMicro800TagName(_alarmLogChannelCDC.Device) &&
                            NV3HelperFunctions.JudgeABMicro800ByteType(_alarmLogChannelCDC.Device))
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                tIndex = mastRowIndex + i;
                                if (i < 8)
                                {
                                    deviceNameList[tIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(_alarmLogChannelCDC.Device, true);
                                }
                                else
                                {
                                    deviceNameList[tIndex] = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                tIndex = mastRowIndex + i;
                                deviceNameList[tIndex] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(_alarmLogChannelCDC.Device, true);
                            }
                        }
                    }
                    else
                    {
                        // Bit mode sets only the edited row's name.
                        deviceNameList[cellPosition] = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(_alarmLogChannelCDC.Device, true);
                    }
                }
                tIndex = mastRowIndex;

                // Walks all 16 rows of the block from its first row.
                for (int j = 0; j < 16; j++)
                {
                    tCDC = new AlarmLogChannelCDC(alarmLogChannelCDC_LocalCopy[tIndex]);
                    // Enable, NO/NC, level, lock, text ID and reference screen are applied only to
                    // the edited row itself, and only where the dialog gave a value other than -1.
                    if (cellPosition == tIndex)
                    {
                        if (unchecked((eEnableStatus)(-1)) != _alarmLogChannelCDC.EnableStatus)
                        {
                            tCDC.EnableStatus = _alarmLogChannelCDC.EnableStatus;
                        }
                        if (unchecked((eNoNcStatus)(-1)) != _alarmLogChannelCDC.NoNcStatus)
                        {
                            tCDC.NoNcStatus = _alarmLogChannelCDC.NoNcStatus;
                        }
                        if (-1 != _alarmLogChannelCDC.AlarmLevel)
                        {
                            tCDC.AlarmLevel = _alarmLogChannelCDC.AlarmLevel;
                        }
                        if (unchecked((eLockState)(-1)) != _alarmLogChannelCDC.LockState)
                        {
                            tCDC.LockState = _alarmLogChannelCDC.LockState;
                        }
                        if (-1 != _alarmLogChannelCDC.TextID)
                        {
                            tCDC.TextID = _alarmLogChannelCDC.TextID;
                        }
                        // With no reference type chosen the number becomes 0 whatever the dialog
                        // entered.
                        if (-1 != _alarmLogChannelCDC.ReferenceScreenNo)
                        {
                            if (_alarmLogChannelCDC.RefScreenType != eRefScreenType.E_REF_NOT_USE)
                            {
                                tCDC.ReferenceScreenNo = _alarmLogChannelCDC.ReferenceScreenNo;
                            }
                            else if (_alarmLogChannelCDC.RefScreenType == eRefScreenType.E_REF_NOT_USE)
                            {
                                tCDC.ReferenceScreenNo = 0;
                            }
                        }
                    }
                    // The stored Device follows the dialog for every row of the block, except byte
                    // types: in word mode their rows 8 to 15 are emptied and disabled, and in bit
                    // mode only the edited channel of a single-row edit takes the device and
                    // enable status.
                    if (_alarmLogChannelCDC.Device != unchecked((AlarmLogDevice)(-1)).ToString())
                    {
                        //for total flow only update first bit of the device not others
                        if ((NV3HelperFunctions.IsDRAVEVIOString(_alarmLogChannelCDC.Device) && DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(_alarmLogChannelCDC.Device)) ||
                            (NV3HelperFunctions.IsABMicro800TagName(_alarmLogChannelCDC.Device) && NV3HelperFunctions.JudgeABMicro800ByteType(_alarmLogChannelCDC.Device)))
                        {
                            if (alarmLogSettingDlg.radioWord.Checked && j >= 8)
                            {
                                tCDC.Device = string.Empty;
                                tCDC.EnableStatus = eEnableStatus.E_DISABLE;
                            }
                            else if (alarmLogSettingDlg.radioBit.Checked && j == _alarmLogChannelCDC.ChannelNo && rows.Count() == 1)
                            {
                                tCDC.Device = _alarmLogChannelCDC.Device;
                                tCDC.EnableStatus = _alarmLogChannelCDC.EnableStatus;
                            }
                        }
                        else
                        {
                            tCDC.Device = _alarmLogChannelCDC.Device;
                        }
                    }

                    // The store status, when given, is applied to every row of the block.
                    if (unchecked((eStoreStatus)(-1)) != _alarmLogChannelCDC.StoreStatus)
                    {
                        tCDC.StoreStatus = _alarmLogChannelCDC.StoreStatus;
                    }
                    // Each row is replaced by a new object, leaving objects shared with the array
                    // after an Auto run unchanged.
                    alarmLogChannelCDC_LocalCopy[tIndex] = tCDC;
                    tIndex++;
                }
            }
        }
        /// <summary>
        /// Adjusts text ID usage counts for one slot. sTextId is the ID in the committed array and
        /// cTextId the ID of the passed channel; dictionary keys are ID minus one.
        /// </summary>
        private void UpdateTextIdUsedDictionary(AlarmLogChannelCDC alarmLogChannelCDC, int Index, bool IsTextIDChanged)
        {
            int sTextId = alarmLogSettingCDC.AlarmLogChannelArray[Index].TextID;
            int cTextId = alarmLogChannelCDC.TextID;

            // When marked changed, the old ID is removed if its key exists, and the new one is
            // added when it differs; then the new ID is added if its key is still missing. When
            // not marked changed, the new ID is added without any check. Example: old 0 and new 7,
            // marked changed, skips the removal and adds 7 if key 6 is missing.
            if (IsTextIDChanged)
            {
                //If textID was in use now changed to different or 0
                if (WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(
                    sTextId - 1))
                {
                    // REMOVE passes the old ID as the second argument and 0 as the first; ADD
                    // passes the new ID first and 0 second.
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, sTextId,
                        WindOINV3.CDC.UsedIDCntFlg.REMOVE);
                    // Not related the same textId 
                    if (sTextId != cTextId)
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(cTextId, 0, WindOINV3.CDC.UsedIDCntFlg.ADD);
                }
                if (!WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(
                    cTextId - 1))
                {
                    //If new textId is not used, 
                    //add it to the used count dictionary
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(cTextId, 0, WindOINV3.CDC.UsedIDCntFlg.ADD);
                }
            }
            else
            {
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(cTextId, 0, WindOINV3.CDC.UsedIDCntFlg.ADD);
            }
        }
        /// <summary>
        /// This builds the address of one bit of a word device. For example, sub-channel 5 of a
        /// non-DRAVEVIO device becomes the device, the bit separator and "05". DRAVEVIO names get "/5"
        /// inserted before the last ":" segment. Byte types only have bits 0..7. For higher indexes
        /// the result is empty and isDisable is set, and isDisable is never cleared here.
        /// </summary>
        private string SetDeviceForWord(string device, int index, ref bool isDisable)
        {
            // The DRAVEVIO type is the part after the last colon, and the per-bit name is built
            // from the part before it.
            string retStr = string.Empty;
            if (NV3HelperFunctions.IsDRAVEVIOString(device))
            {
                // Index points just past the last colon, so Index minus one is the colon itself
                // and is left out of the prefix.
                int Index = device.LastIndexOf(":") + 1;
                string dtType = device.Substring(Index, device.Length - Index);
                if (dtType.Equals("Byte"))
                {
                    if (index >= 8)
                    {
                        retStr = string.Empty;
                        isDisable = true;
                    }
                    else
                    {
                        // Example from the format shown above: TagName:2:Byte with index 3 gives
                        // TagName:2/3:Byte.
                        retStr = device.Substring(0, Index - 1) + "/" + index.ToString() + ":" + dtType;
                    }
                }
                else
                {
                    retStr = device.Substring(0, Index - 1) + "/" + index.ToString() + ":" + dtType;
                }

            }
            else if (NV3HelperFunctions.IsABMicro800TagName(device))
            {
                // ABMicro800 byte tags follow the same rule of bits 0 to 7 but use the separator
                // suffix instead of a slash.
                if (NV3HelperFunctions.JudgeABMicro800ByteType(device))
                {
                    if (index >= 8)
                    {
                        retStr = string.Empty;
                        isDisable = true;
                    }
                    else
                    {
                        retStr = string.Format("{0}{1}{2}", device, global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR, index.ToString().PadLeft(2, '0'));
                    }
                }
                else
                {
                    retStr = string.Format("{0}{1}{2}", device, global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR, index.ToString().PadLeft(2, '0'));
                }
            }
            else
            {
                // Any other device gets the separator and the index padded to two digits.
                retStr = string.Format("{0}{1}{2}", device, global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR, index.ToString().PadLeft(2, '0'));
            }
            return retStr;
        }
        /// <summary>
        /// Once sameDevice is false it stays false, so calling this for each adjacent pair finds
        /// whether all devices are equal.
        /// </summary>
        private void CheckDeviceIsSame(int index, int indexBefore, ref bool sameDevice)
        {
            string deviceNameA = alarmLogChannelCDC_LocalCopy[index].Device;
            string deviceNameB = alarmLogChannelCDC_LocalCopy[indexBefore].Device;
            if (sameDevice == true && deviceNameA != deviceNameB)
                sameDevice = false;
        }
        /// <summary>
        /// Maps combo positions 0, 1 and 2 to not used, screen and popup; any other index, such as
        /// -1 for no selection, gives the -1 value, which matches none of the three.
        /// </summary>
        private eRefScreenType GetRefScreenType(int selectedIndex)
        {
            eRefScreenType r;
            switch (selectedIndex)
            {
                case 0:
                    r = eRefScreenType.E_REF_NOT_USE;
                    break;
                case 1:
                    r = eRefScreenType.SCREEN;
                    break;
                case 2:
                    r = eRefScreenType.POPUP;
                    break;
                default:
                    r = unchecked((eRefScreenType)(-1));
                    break;
            }
            return r;
        }
        /// <summary>
        /// Builds one channel that stands for all selected rows. A field shared by every row keeps
        /// its value; a field that differs is set to -1, which SetAlarmLogChannelsForBlockNo reads
        /// as leave unchanged.
        /// </summary>
        private void CheckInMulitpleRows(int count, int[] selectedRows, ref AlarmLogChannelCDC alarmLogChannelCDC)
        {
            //Checking device
            bool sameDevice = true;
            bool sameStoreStatus = true;
            bool sameEnableStatus = true;
            bool sameAlarmLevel = true;
            bool sameNoStatus = true;
            bool sameLockStatus = true;
            bool sameTextID = true;
            bool sameRefScreen = true;
            // Comparing each row with the previous one is enough because equality is transitive:
            // all rows match only if every adjacent pair matches.
            for (int rowIndex = 1; rowIndex < count; rowIndex++)
            {
                CheckDeviceIsSame(selectedRows[rowIndex], selectedRows[rowIndex - 1], ref sameDevice);
                if (sameStoreStatus &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].StoreStatus !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].StoreStatus)
                {
                    sameStoreStatus = false;
                }
                if (sameEnableStatus &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].EnableStatus !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].EnableStatus)
                {
                    sameEnableStatus = false;
                }
                if (sameAlarmLevel &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].AlarmLevel !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].AlarmLevel)
                {
                    sameAlarmLevel = false;
                }
                if (sameNoStatus &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].NoNcStatus !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].NoNcStatus)
                {
                    sameNoStatus = false;
                }
                if (sameLockStatus &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].LockState !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].LockState)
                {
                    sameLockStatus = false;
                }
                if (sameTextID &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].TextID !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].TextID)
                {
                    sameTextID = false;
                }
                if (sameRefScreen &&
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex]].ReferenceScreenNo !=
                    alarmLogChannelCDC_LocalCopy[selectedRows[rowIndex - 1]].ReferenceScreenNo)
                {
                    sameRefScreen = false;
                }
            }
            // The device also becomes the marker when the first row's device is empty, even if all
            // rows agree.
            if (sameDevice && (!string.IsNullOrEmpty(alarmLogChannelCDC_LocalCopy[selectedRows[0]].Device)))
            {
                alarmLogChannelCDC.Device = alarmLogChannelCDC_LocalCopy[selectedRows[0]].Device;
            }
            else
            {
                alarmLogChannelCDC.Device = unchecked((AlarmLogDevice)(-1)).ToString();
            }
            if (sameStoreStatus)
            {
                alarmLogChannelCDC.StoreStatus = alarmLogChannelCDC_LocalCopy[selectedRows[0]].StoreStatus;
            }
            else
            {
                alarmLogChannelCDC.StoreStatus = unchecked((CDC.eStoreStatus)(-1));
            }
            if (sameEnableStatus)
            {
                alarmLogChannelCDC.EnableStatus = alarmLogChannelCDC_LocalCopy[selectedRows[0]].EnableStatus;
            }
            else
            {
                alarmLogChannelCDC.EnableStatus = unchecked((CDC.eEnableStatus)(-1));
            }
            if (sameAlarmLevel)
            {
                alarmLogChannelCDC.AlarmLevel = alarmLogChannelCDC_LocalCopy[selectedRows[0]].AlarmLevel;
            }
            else
            {
                alarmLogChannelCDC.AlarmLevel = -1;
            }
            if (sameNoStatus)
            {
                alarmLogChannelCDC.NoNcStatus = alarmLogChannelCDC_LocalCopy[selectedRows[0]].NoNcStatus;
            }
            else
            {
                alarmLogChannelCDC.NoNcStatus = unchecked((CDC.eNoNcStatus)(-1));
            }
            if (sameLockStatus)
            {
                alarmLogChannelCDC.LockState = alarmLogChannelCDC_LocalCopy[selectedRows[0]].LockState;
            }
            else
            {
                alarmLogChannelCDC.LockState = unchecked((CDC.eLockState)(-1));
            }
            if (sameTextID)
            {
                alarmLogChannelCDC.TextID = alarmLogChannelCDC_LocalCopy[selectedRows[0]].TextID;
            }
            else
            {
                alarmLogChannelCDC.TextID = unchecked((short)(-1));
            }
            if (sameRefScreen)
            {
                alarmLogChannelCDC.ReferenceScreenNo = alarmLogChannelCDC_LocalCopy[selectedRows[0]].ReferenceScreenNo;
            }
            else
            {
                alarmLogChannelCDC.ReferenceScreenNo = unchecked((short)(-1));
            }
        }
        /// <summary>
        /// Recomputes all four General rows whichever box changed.
        /// </summary>
        private void generalTab_checkedchanged(object sender, EventArgs e)
        {
            EnableDisableGeneralTabControls();
            alarmLogSettingDlg.Refresh();
        }
        /// <summary>
        /// Each text box and button follow their checkbox, and an unchecked box empties its text,
        /// so OK never sees stale text for it.
        /// </summary>
        private void EnableDisableGeneralTabControls()
        {
            this.alarmLogSettingDlg.txtBoxActiveAlarm.Enabled = this.alarmLogSettingDlg.chkBoxActiveAlarm.Checked;
            this.alarmLogSettingDlg.btnActiveAlarm.Enabled = this.alarmLogSettingDlg.chkBoxActiveAlarm.Checked;
            this.alarmLogSettingDlg.txtBoxActiveAlarm.Text = this.alarmLogSettingDlg.chkBoxActiveAlarm.Checked ? this.alarmLogSettingDlg.txtBoxActiveAlarm.Text : string.Empty;

            this.alarmLogSettingDlg.txtBoxAccumulatedAlarm.Enabled = this.alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked;
            this.alarmLogSettingDlg.btnAccumulatedAlarm.Enabled = this.alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked;
            this.alarmLogSettingDlg.txtBoxAccumulatedAlarm.Text = this.alarmLogSettingDlg.chkBoxAccumulatedAlarm.Checked ? this.alarmLogSettingDlg.txtBoxAccumulatedAlarm.Text : string.Empty;

            this.alarmLogSettingDlg.txtBoxRecoveredAlarm.Enabled = this.alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked;
            this.alarmLogSettingDlg.btnRecoveredAlarm.Enabled = this.alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked;
            this.alarmLogSettingDlg.txtBoxRecoveredAlarm.Text = this.alarmLogSettingDlg.chkBoxRecoveredAlarm.Checked ? this.alarmLogSettingDlg.txtBoxRecoveredAlarm.Text : string.Empty;

            this.alarmLogSettingDlg.txtBoxStatusAlarm.Enabled = this.alarmLogSettingDlg.chkBoxStatusAlarm.Checked;
            this.alarmLogSettingDlg.btnStatusAlarm.Enabled = this.alarmLogSettingDlg.chkBoxStatusAlarm.Checked;
            this.alarmLogSettingDlg.txtBoxStatusAlarm.Text = this.alarmLogSettingDlg.chkBoxStatusAlarm.Checked ? this.alarmLogSettingDlg.txtBoxStatusAlarm.Text : string.Empty;

        }
        /// <summary>
        /// Enables or disables the popup screen inputs and labels together.
        /// </summary>
        private void callPopupScreen_checkedchanged(object sender, EventArgs e)
        {
            EnableDisableCallPopupScreenControls();
            alarmLogSettingDlg.Refresh();
        }
        private void EnableDisableCallPopupScreenControls()
        {
            this.alarmLogSettingDlg.lblScreenNo.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.lblcoordinates.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.intInputScreenNo.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.intInputX.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.intInputY.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.labelX3.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
            this.alarmLogSettingDlg.labelX4.Enabled = this.alarmLogSettingDlg.chkboxCallPopupScreen.Checked;
        }
        /// <summary>
        /// Unchecking batch also resets its dependent values: trigger device, file name device and
        /// specify-device text are emptied, the sub-boxes unchecked, the time stamp set back to
        /// index 0 and the maximum file number set to 0 with range 0 to 100. Unchecking a sub-box
        /// runs its own handler as well.
        /// </summary>
        private void EnableDisableBatchControls()
        {
            if (alarmLogSettingDlg.chkBoxBatch.Checked.Equals(true))
            {
                alarmLogSettingDlg.lblTriggerDevice.Enabled = true;
                alarmLogSettingDlg.txtBoxTriggerDevice.Enabled = true;
                alarmLogSettingDlg.btnTriggerDevice.Enabled = true;
                alarmLogSettingDlg.lblBatchFileName.Enabled = true;
                alarmLogSettingDlg.txtBatchFileName.Enabled = true;
                alarmLogSettingDlg.lblCSVFileExtension.Enabled = true;
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Enabled = true;
                alarmLogSettingDlg.chkBoxAddDeviceData.Enabled = true;
                alarmLogSettingDlg.lblAddTimeStampBatch.Enabled = true;
                alarmLogSettingDlg.cmbAddTimeStampBatch.Enabled = true;
                alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Enabled = true;
                alarmLogSettingDlg.chkOutLevelB.Enabled = true;
            }
            else
            {
                alarmLogSettingDlg.lblTriggerDevice.Enabled = false;
                alarmLogSettingDlg.txtBoxTriggerDevice.Enabled = false;
                alarmLogSettingDlg.txtBoxTriggerDevice.Text = "";
                alarmLogSettingDlg.btnTriggerDevice.Enabled = false;
                alarmLogSettingDlg.lblBatchFileName.Enabled = false;
                alarmLogSettingDlg.txtBatchFileName.Enabled = false;
                alarmLogSettingDlg.lblCSVFileExtension.Enabled = false;
                // Unchecking runs chkSpecifyFileNameByValueOfDevice_CheckedChanged, which also
                // empties the batch text.
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Checked = false;
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceBatch.Enabled = false;
                alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text = "";
                alarmLogSettingDlg.chkBoxAddDeviceData.Checked = false;
                alarmLogSettingDlg.chkBoxAddDeviceData.Enabled = false;
                alarmLogSettingDlg.lblAddTimeStampBatch.Enabled = false;
                alarmLogSettingDlg.cmbAddTimeStampBatch.SelectedIndex = 0;
                alarmLogSettingDlg.cmbAddTimeStampBatch.Enabled = false;
                alarmLogSettingDlg.txtBoxFileNameDevice.Enabled = false;
                alarmLogSettingDlg.txtBoxFileNameDevice.Text = "";
                alarmLogSettingDlg.btnFileNameDevice.Enabled = false;
                alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Checked = false;
                alarmLogSettingDlg.chkMaximumOfFileNumberBatch.Enabled = false;
                alarmLogSettingDlg.chkOutLevelB.Enabled = false;
                // The value is set to 0 before the minimum is set to 0.
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.Value = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
            }
        }
        /// <summary>
        /// Same pattern for real time: unchecking resets the three event boxes, output device,
        /// specify device, file name device, time stamp and maximum file number.
        /// </summary>
        private void EnableDisableRealTimeControls()
        {
            if (alarmLogSettingDlg.chkBoxRealTime.Checked.Equals(true))
            {
                alarmLogSettingDlg.chkBoxOccurrence.Enabled = true;
                alarmLogSettingDlg.chkBoxRecovery.Enabled = true;
                alarmLogSettingDlg.chkBoxConfirmation.Enabled = true;
                alarmLogSettingDlg.lblRealTimeFilename.Enabled = true;
                alarmLogSettingDlg.txtRealTimeFileName.Enabled = true;
                alarmLogSettingDlg.lblCSVFileExtensionRealTime.Enabled = true;
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Enabled = true;
                alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Enabled = true;
                alarmLogSettingDlg.lblAddTimeStampRealTime.Enabled = true;
                alarmLogSettingDlg.cmbAddTimeStampRealTime.Enabled = true;
                alarmLogSettingDlg.chkRealTimeOutput.Enabled = true;
                alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Enabled = true;
                alarmLogSettingDlg.groupPanel1.Enabled = true;
                alarmLogSettingDlg.chkOutLevelR.Enabled = true;
            }
            else
            {
                alarmLogSettingDlg.groupPanel1.Enabled = false;

                alarmLogSettingDlg.chkBoxOccurrence.Enabled = false;
                alarmLogSettingDlg.chkBoxRecovery.Enabled = false;
                alarmLogSettingDlg.chkBoxConfirmation.Enabled = false;
                alarmLogSettingDlg.lblRealTimeFilename.Enabled = false;
                alarmLogSettingDlg.txtRealTimeFileName.Enabled = false;
                alarmLogSettingDlg.lblCSVFileExtensionRealTime.Enabled = false;
                // Unchecking here runs the shared specify-device handler, which empties the
                // real-time text.
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = false;
                alarmLogSettingDlg.chkSpecifyFileNameByValueOfDeviceRealTime.Enabled = false;
                alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text = string.Empty;
                alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Enabled = false;
                alarmLogSettingDlg.cmbAddTimeStampRealTime.SelectedIndex = 0;
                alarmLogSettingDlg.lblAddTimeStampRealTime.Enabled = false;
                alarmLogSettingDlg.cmbAddTimeStampRealTime.Enabled = false;
                // Unchecking runs chkRealTimeOutput_CheckedChanged, which disables and empties the
                // output box.
                alarmLogSettingDlg.chkRealTimeOutput.Checked = false;
                alarmLogSettingDlg.chkRealTimeOutput.Enabled = false;
                alarmLogSettingDlg.txtRealTimeOutput.Text = string.Empty;
                alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Enabled = false;
                alarmLogSettingDlg.chkBoxOccurrence.Checked = false;
                alarmLogSettingDlg.chkBoxRecovery.Checked = false;
                alarmLogSettingDlg.chkBoxConfirmation.Checked = false;
                alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Enabled = false;
                alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text = "";
                alarmLogSettingDlg.btnRealTimeFileNameDevice.Enabled = false;
                alarmLogSettingDlg.chkMaximumOfFileNumberRealTime.Checked = false;
                alarmLogSettingDlg.chkOutLevelR.Enabled = false;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
                alarmLogSettingDlg.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
            }
        }
        private void beep_checkedchanged(object sender, EventArgs e)
        {
            EnableDisableBeepControls();
            alarmLogSettingDlg.Refresh();
        }
        private void EnableDisableBeepControls()
        {
        }
        private void addDeviceForBatch_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableAddDeviceBatch();
            alarmLogSettingDlg.Refresh();
        }
        /// <summary>
        /// The file name device box and button follow the add-device box, and unchecking empties
        /// the device text.
        /// </summary>
        private void EnableDisableAddDeviceBatch()
        {
            this.alarmLogSettingDlg.txtBoxFileNameDevice.Enabled = this.alarmLogSettingDlg.chkBoxAddDeviceData.Checked;
            this.alarmLogSettingDlg.btnFileNameDevice.Enabled = this.alarmLogSettingDlg.chkBoxAddDeviceData.Checked;
            this.alarmLogSettingDlg.txtBoxFileNameDevice.Text = this.alarmLogSettingDlg.chkBoxAddDeviceData.Checked ?
                this.alarmLogSettingDlg.txtBoxFileNameDevice.Text : string.Empty;
            // The extension label switches between the two literal texts, depending on whether a
            // device value is added to the file name.
            this.alarmLogSettingDlg.lblCSVFileExtension.Text = this.alarmLogSettingDlg.chkBoxAddDeviceData.Checked ? "###.CSV" : ".CSV";
        }
        /// <summary>
        /// Same as the batch version, for real time.
        /// </summary>
        private void addDeviceForRealTime_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableAddDeviceRealTime();
            alarmLogSettingDlg.Refresh();
        }


        private void EnableDisableAddDeviceRealTime()
        {

            this.alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Enabled = this.alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            this.alarmLogSettingDlg.btnRealTimeFileNameDevice.Enabled = this.alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked;
            this.alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text = this.alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked ?
                this.alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text : string.Empty;
            // The label switches between the same two texts as the batch label.
            this.alarmLogSettingDlg.lblCSVFileExtensionRealTime.Text = this.alarmLogSettingDlg.chkBoxRealTimeAddDeviceData.Checked ? "###.CSV" : ".CSV";
        }
        /// <summary>
        /// This method handles the user imput after enetering the alarm level data in gridview
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void IngLevel_LostFocus(object sender, EventArgs e)
        {
            // Copies the level editor's value into column 4 of the first selected row and into the
            // edit buffer entry of the row under the pointer, changing that entry in place. If
            // Auto placed the same object in the array, the array entry changes as well.
            try
            {
                this.alarmLogSettingDlg.listViewSettings.SelectedItems[0].SubItems[4].Text = this.alarmLogSettingDlg.ingLevel.Value.ToString();
                // The editor is hidden and sent back behind the list until the next double-click
                // on column 4.
                alarmLogSettingDlg.ingLevel.Visible = false;
                alarmLogSettingDlg.ingLevel.SendToBack();
                // assign here itself to local copy of cdc
                alarmLogChannelCDC_LocalCopy[this.alarmLogSettingDlg.listViewSettings.GetRowNumber()].AlarmLevel = this.alarmLogSettingDlg.ingLevel.Value;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// This method is user to get the device address in textbox.
        ///  // it is necessary only to retriew real device address form cdc values and displayed at GUI.
        /// </summary>
        private void SetDeviceAddressVelusFromCDCToTextBox()
        {
            //For Set Device Address To Text box using Global Variable
            SetDeviceAddressVelusFromTextBoxToCDC();
            // The text boxes are first read into the clone in stored form and then refilled from
            // it, so each box shows the normalized name. btnOk_Click then stores each field again,
            // or empties it when its box is unchecked.
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxActiveAlarm, alarmLogSettingCDC.MonitorDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxAccumulatedAlarm, alarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxRecoveredAlarm, alarmLogSettingCDC.EraseLogDataDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxStatusAlarm, alarmLogSettingCDC.AlarmStatusDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxTriggerDevice, alarmLogSettingCDC.CFOutputDeviceAddresDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch, alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceBatch);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime, alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceRealTime);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxFileNameDevice, alarmLogSettingCDC.CFFileNameDeviceBatchDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice, alarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtRealTimeOutput, alarmLogSettingCDC.RealTimeOutputDevice);
            NV3HelperFunctions.UpdateTextBoxValues(alarmLogSettingDlg.txtTriggerDevice, alarmLogSettingCDC.PrintBatchDeviceName);
        }
        /// <summary>
        /// This method will be used to get the text box devices to the cdc values.
        /// This need to both wordType and Bit-type.
        /// </summary>
        private void SetDeviceAddressVelusFromTextBoxToCDC()
        {
            // All eleven device boxes are converted, checked or not; the OK handler later
            // overwrites the fields of unchecked boxes with empty names.
            alarmLogSettingCDC.MonitorDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxActiveAlarm.Text);
            alarmLogSettingCDC.MonitorNoOfAccumulatedAlarmsDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxAccumulatedAlarm.Text);
            alarmLogSettingCDC.EraseLogDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxRecoveredAlarm.Text);
            alarmLogSettingCDC.AlarmStatusDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxStatusAlarm.Text);
            alarmLogSettingCDC.CFOutputDeviceAddresDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxTriggerDevice.Text);
            alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
            alarmLogSettingCDC.SpecifyFileNamebyValueOfDeviceRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
            alarmLogSettingCDC.CFFileNameDeviceBatchDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxFileNameDevice.Text);
            alarmLogSettingCDC.CFFileNameDeviceRealTimeDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtBoxRealTimeFileNameDevice.Text);
            alarmLogSettingCDC.RealTimeOutputDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtRealTimeOutput.Text);
            alarmLogSettingCDC.PrintBatchDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(alarmLogSettingDlg.txtTriggerDevice.Text);
        }
        #endregion
        #endregion
    }
}
