/*
 * Edits the sixteen per-channel alarm settings of one alarm list row through a single Windows
 * Forms dialog held in a static field, so every instance of this handler drives the same form. The
 * constructor localizes the form, sets its title and attaches the handlers. ShowDialog then builds
 * the grid columns once, fills sixteen rows from LstAlarmListChannelData or from defaults, shows
 * the form modally and detaches the handlers again so they do not pile up on the shared form.
 * Double-clicks toggle the colEnableDisable and colNONC cells. OK validates the trigger device,
 * turns the rows back into channel structs and stores them in the alarm list CDC under
 * SelectedRowNo.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// DeviceName, StartIndex, SelectedRowNo and LstAlarmListChannelData are read when ShowDialog
    /// fills the grid, so they need their values before it is called; RegisterNo and
    /// LstAlarmListChannelData are written by the OK and Cancel handlers.
    /// </summary>
    public class IndividualSettingDlg
    {
        /* Private static member to store dialog handle for from level dialog */
        private static DialogManager.IndividualSetting individualSettingsDlg = new DialogManager.IndividualSetting();

        /// <summary>
        /// The setter replaces the shared form for every instance, not just this one.
        /// </summary>
        public DialogManager.IndividualSetting IndividualSettingsDialog
        {
            get { return individualSettingsDlg; }
            set { individualSettingsDlg = value; }
        }


        /// <summary>
        /// Supplies StartTextID for text ID numbering and owns the AlarmListChannel dictionary that
        /// OK writes into.
        /// </summary>
        AlarmListDisplayCDC alarmListDisplayCDC;
        private string deviceName;
        private int startIndex;
        private int selectedRowNo;
        /// <summary>
        /// These four localized strings are stored directly as cell values, and the handlers
        /// compare cell text against them to decide a row's state, so the grid holds its state as
        /// display text.
        /// </summary>
        private string enable = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50");
        private string disable = XMLResourceManager.Default.GetMLString("WNV_DISABLE_ALARM_50");
        private string NOON = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOON_50");
        private string NCOFF = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NCOFF_50");
        /// <summary>
        /// Starts as an empty list. FillIndividualGrid treats only null as "use defaults" and
        /// otherwise reads entries 0 to 15, so a non-null list needs at least sixteen entries.
        /// </summary>
        List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmListChannelData = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();
        /// <summary>
        /// The default of 16 is the full channel count; OK overwrites it with the number of rows
        /// not set to disable.
        /// </summary>
        int registerNo = 16;

        protected string errMessageInvalidAddress = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
        protected string errorEmptyDevice = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
        private string dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_INDIVIDUALSETTING_DIALOG_50");
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }

        public int SelectedRowNo
        {
            get { return selectedRowNo; }
            set { selectedRowNo = value; }
        }


        public List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> LstAlarmListChannelData
        {
            get { return lstAlarmListChannelData; }
            set { lstAlarmListChannelData = value; }
        }
        public int RegisterNo
        {
            get { return registerNo; }
            set { registerNo = value; }
        }

        /// <summary>
        /// Handlers are attached here and detached at the end of ShowDialog, so a second ShowDialog
        /// on the same instance runs without them.
        /// </summary>
        public IndividualSettingDlg(AlarmListDisplayCDC alarmListCDC)
        {
            alarmListDisplayCDC = alarmListCDC;

            MultiLanguage.Default.UpdateStrings(individualSettingsDlg);

            IndividualSettingsDialog.Text = dialogTitleString;
            SubscribeEvents();
            SetDeviceImeModeFromAutoChangeIME();
        }

        /// <summary>
        /// The input method mode of the trigger device textbox comes from the application's
        /// auto-change IME setting.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode iMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            individualSettingsDlg.txtTriggerDevice.ImeMode = iMode;
        }
        private void OnInitDialog(DialogManager.IndividualSetting individualSettings)
        {
            CreateIndividualSettingGrid(individualSettings);
        }

        private void SubscribeEvents()
        {
            individualSettingsDlg.btnOK.Click += new EventHandler(btnOk_Click);
            individualSettingsDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
            individualSettingsDlg.dgvSetting.CellDoubleClick += new DataGridViewCellEventHandler(dgvSettings_CelldoubleClick);
            individualSettingsDlg.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
            individualSettingsDlg.Load += new EventHandler(IndividualSettings_FormLoad);
        }

        /// <summary>
        /// Returns true and writes the normalized device name back to the textbox when the text
        /// passes the filter. Otherwise it shows an error box, moves focus to the trigger device
        /// textbox and returns false. The local deviceName and dialogTitleString hide the fields of
        /// the same names, so the fields are not changed here and the error box carries the alarm
        /// list display title.
        /// </summary>
        private bool ValidateSelectedDeviceName(TextBox deviceTextBox, string deviceTypefilter)
        {
            bool iTmpStatus = false;
            string deviceName = string.Empty;
            string dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_DIALOG_TITLE_50");
            global::Data.Core.Document doc = null;
            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceTextBox.Text, deviceTypefilter, out deviceName, out doc, false, false))
            {
                iTmpStatus = true;
                deviceTextBox.Text = deviceName;
            }
            else
            {
                MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IndividualSettingsDialog.txtTriggerDevice.Focus();
            }
            return iTmpStatus;
        }

        /// <summary>
        /// Opens the device picker for the trigger device textbox with the same WORD_R_RW filter
        /// that OK validates against; any exception is logged and swallowed, so the dialog stays
        /// open.
        /// </summary>
        private void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(IndividualSettingsDialog.txtTriggerDevice, "WORD_R_RW");
            }
            catch (Exception ee)
            {
                string message = ee.Message;
                string stackTrace = ee.StackTrace;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(message, stackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Needs at least one row, which FillIndividualGrid adds before the form is shown. Setting
        /// CurrentCell and then clearing Selected leaves no row highlighted while focus goes to the
        /// trigger device textbox.
        /// </summary>
        private void IndividualSettings_FormLoad(object sender, EventArgs e)
        {
            IndividualSettingsDialog.dgvSetting.CurrentCell = IndividualSettingsDialog.dgvSetting.Rows[0].Cells[0];
            IndividualSettingsDialog.dgvSetting.Rows[0].Selected = false;
            IndividualSettingsDialog.txtTriggerDevice.Focus();
            IndividualSettingsDialog.txtTriggerDevice.Select();
        }
        /// <summary>
        /// If validation fails, nothing is saved and the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateSelectedDeviceName(individualSettingsDlg.txtTriggerDevice, "WORD_R_RW"))
            {
                deviceName = individualSettingsDlg.txtTriggerDevice.Text;

                // Counts down from 16 for each disabled row, so it ends as the number of rows not
                // set to disable; for example, three disabled rows give 13.
                int iRegisterNo = 16;
                // A new list is built instead of editing the old one, so the list previously
                // stored in AlarmListChannel is left as it was.
                lstAlarmListChannelData = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();
                for (int i = 0; i < individualSettingsDlg.dgvSetting.RowCount; i++)
                {
                    if (individualSettingsDlg.dgvSetting.Rows[i].Cells["colEnableDisable"].Value.ToString() == disable)
                    {
                        iRegisterNo--;
                    }
                    int iTmpTextID = 0;
                    string iTmpNonc = string.Empty;
                    string msgNo = IndividualSettingsDialog.dgvSetting.Rows[i].Cells["colMsg"].Value.ToString();
                    string alarmFn = IndividualSettingsDialog.dgvSetting.Rows[i].Cells["colEnableDisable"].Value.ToString();

                    if (IndividualSettingsDialog.dgvSetting.Rows[i].Cells["colEnableDisable"].Value.ToString() == enable)//msg No
                    {
                        // Text IDs are numbered sixteen per row: with StartTextID 1, SelectedRowNo
                        // 2 and channel 5, the ID is 1 + 16 + 5 = 22. Disabled channels keep ID 0
                        // and are stored as NCOFF whatever the cell shows.
                        iTmpTextID = alarmListDisplayCDC.StartTextID + 16 * (SelectedRowNo - 1) + i;
                        iTmpNonc = IndividualSettingsDialog.dgvSetting.Rows[i].Cells["colNONC"].Value.ToString();
                    }
                    else//Alarm Function
                    {
                        iTmpNonc = NCOFF;
                    }
                    string text = IndividualSettingsDialog.dgvSetting.Rows[i].Cells["Text"].Value.ToString();

                    lstAlarmListChannelData.Add(new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(msgNo, alarmFn, iTmpTextID, text, iTmpNonc));
                }

                // Replaces an existing entry for this row or adds a new one, so the dictionary
                // holds one list per SelectedRowNo.
                if (alarmListDisplayCDC.AlarmListChannel.ContainsKey(selectedRowNo))
                {
                    alarmListDisplayCDC.AlarmListChannel[selectedRowNo] = lstAlarmListChannelData;
                }
                else
                {
                    alarmListDisplayCDC.AlarmListChannel.Add(selectedRowNo, lstAlarmListChannelData);
                }
                registerNo = iRegisterNo;
                individualSettingsDlg.Close();
            }
        }

        /// <summary>
        /// All columns are read-only, so double-clicks are the only way to change cells; header
        /// clicks arrive with index -1 and are ignored.
        /// </summary>
        private void dgvSettings_CelldoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvChannelData = IndividualSettingsDialog.dgvSetting as DataGridView;
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                string iSColumnName = dgvChannelData.Columns[e.ColumnIndex].Name;
                if (iSColumnName == "colEnableDisable")
                {
                    // Disabling blanks the colNONC and colTextID cells; enabling restores NOON and
                    // recomputes the text ID with the same formula OK uses.
                    if (dgvChannelData.Rows[e.RowIndex].Cells["colEnableDisable"].Value.ToString() == enable)
                    {
                        dgvChannelData.Rows[e.RowIndex].Cells["colEnableDisable"].Value = disable;
                        dgvChannelData.Rows[e.RowIndex].Cells["colNONC"].Value = string.Empty;
                        dgvChannelData.Rows[e.RowIndex].Cells["colTextID"].Value = null;
                    }
                    else
                    {
                        dgvChannelData.Rows[e.RowIndex].Cells["colEnableDisable"].Value = enable;
                        dgvChannelData.Rows[e.RowIndex].Cells["colNONC"].Value = NOON;
                        dgvChannelData.Rows[e.RowIndex].Cells["colTextID"].Value = 16 * (SelectedRowNo - 1) + alarmListDisplayCDC.StartTextID + e.RowIndex;
                    }
                }
                // Flips between NOON and NCOFF; any value other than NOON becomes NOON.
                if (iSColumnName == "colNONC")
                {
                    if (dgvChannelData.Rows[e.RowIndex].Cells["colNONC"].Value.ToString() == NOON)
                    {
                        dgvChannelData.Rows[e.RowIndex].Cells["colNONC"].Value = NCOFF;
                    }
                    else
                    {
                        dgvChannelData.Rows[e.RowIndex].Cells["colNONC"].Value = NOON;
                    }
                }
            }
        }
        /// <summary>
        /// After Cancel, LstAlarmListChannelData returns null and AlarmListChannel is not touched;
        /// a later fill on this instance would show defaults.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            lstAlarmListChannelData = null;
        }

        /// <summary>
        /// Columns are created only when the grid has none, because the shared form keeps them
        /// between uses and adding them again would duplicate them. They are read-only and not
        /// sortable, so row index always equals channel index, which the text ID formulas rely on.
        /// </summary>
        private void CreateIndividualSettingGrid(DialogManager.IndividualSetting individualSettings)
        {
            DataGridView grid = individualSettings.dgvSetting;
            if (grid.ColumnCount == 0)
            {
                DataGridViewTextBoxColumn colMsg = new DataGridViewTextBoxColumn();
                colMsg.Name = "colMsg";
                colMsg.HeaderText = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_MSGNO_50");
                colMsg.ReadOnly = true;
                colMsg.Width = 100;
                colMsg.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(colMsg);

                DataGridViewTextBoxColumn colEnableDisable = new DataGridViewTextBoxColumn();
                colEnableDisable.Name = "colEnableDisable";
                colEnableDisable.HeaderText = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_ALARMFUNCTION_50");
                colEnableDisable.ReadOnly = true;
                colEnableDisable.Width = 206;
                colEnableDisable.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(colEnableDisable);

                DataGridViewTextBoxColumn colNonc = new DataGridViewTextBoxColumn();
                colNonc.Name = "colNONC";
                colNonc.HeaderText = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NONC_50");
                colNonc.ReadOnly = true;
                colNonc.Width = 70;
                colNonc.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(colNonc);

                DataGridViewTextBoxColumn colTxtID = new DataGridViewTextBoxColumn();
                colTxtID.Name = "colTextID";
                colTxtID.HeaderText = XMLResourceManager.Default.GetMLString("WNV_OPTEXTID_50");
                colTxtID.ReadOnly = true;
                colTxtID.Width = 70;
                colTxtID.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(colTxtID);

                DataGridViewTextBoxColumn colText = new DataGridViewTextBoxColumn();
                colText.Name = "Text";
                colText.HeaderText = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_TEXT_50");
                colText.ReadOnly = true;
                colText.Width = 100;
                colText.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(colText);

            }
            individualSettings.txtTriggerDevice.Text = DeviceName;
            FillIndividualGrid(individualSettings);
        }

        /// <summary>
        /// Reuses the existing rows of the shared grid and adds rows only while there are fewer
        /// than sixteen.
        /// </summary>
        private void FillIndividualGrid(DialogManager.IndividualSetting individualSettings)
        {
            DataGridView grid = individualSettings.dgvSetting;

            for (int j = 0; j < 16; j++)
            {
                if (grid.RowCount < 16)
                {
                    grid.Rows.Add();
                }
                if (lstAlarmListChannelData == null)
                {
                    // Default message numbers join the row and channel, such as "3-4" for
                    // SelectedRowNo 3 and channel 4, and every channel starts enabled with NOON.
                    grid.Rows[j].Cells["colMsg"].Value = this.SelectedRowNo.ToString() + "-" + j.ToString();
                    grid.Rows[j].Cells["colEnableDisable"].Value = enable;
                    grid.Rows[j].Cells["colNONC"].Value = NOON;
                }
                else
                {
                    grid.Rows[j].Cells["colMsg"].Value = lstAlarmListChannelData[j].msgNo;
                    grid.Rows[j].Cells["colEnableDisable"].Value = lstAlarmListChannelData[j].alarmFunction;
                    if (lstAlarmListChannelData[j].alarmFunction == disable)
                    {
                        grid.Rows[j].Cells["colNONC"].Value = string.Empty;
                    }
                    else
                    {
                        grid.Rows[j].Cells["colNONC"].Value = lstAlarmListChannelData[j].nonc;
                    }
                }
                // Uses StartIndex as the base here: StartIndex 100, SelectedRowNo 2 and channel 0
                // give 116. The Text cell is looked up from this ID even when the colTextID cell
                // is left blank for a disabled channel.
                int txtID = this.StartIndex + (this.SelectedRowNo - 1) * 16 + j;
                if (lstAlarmListChannelData != null && lstAlarmListChannelData[j].alarmFunction == disable)
                {
                    grid.Rows[j].Cells["colTextID"].Value = null;
                }
                else
                {
                    grid.Rows[j].Cells["colTextID"].Value = txtID;
                }
                grid.Rows[j].Cells["Text"].Value = GetTextValueByTextID(txtID);
            }
        }

        /// <summary>
        /// Passes textID minus one, so text ID 1 reads entry 0 of the display text group.
        /// </summary>
        private string GetTextValueByTextID(int textID)
        {
            return WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
        }

        /// <summary>
        /// Blocks until the form closes; the results of OK and Cancel are then available through
        /// LstAlarmListChannelData and RegisterNo.
        /// </summary>
        internal void ShowDialog()
        {

            //Function executed when the dialog loads
            OnInitDialog(individualSettingsDlg);

            individualSettingsDlg.dgvSetting.Refresh();
            individualSettingsDlg.ShowDialog();

            //Unsubscribing to the events
            individualSettingsDlg.btnOK.Click -= new EventHandler(btnOk_Click);
            // Removing a new delegate built from the same method and target detaches the handler
            // attached in SubscribeEvents, since delegates compare by method and target.
            individualSettingsDlg.dgvSetting.CellDoubleClick -= new DataGridViewCellEventHandler(dgvSettings_CelldoubleClick);
            individualSettingsDlg.btnTriggerDevice.Click -= new EventHandler(btnTriggerDevice_Click);
            individualSettingsDlg.btnCancel.Click -= new EventHandler(btnCancel_Click);
            individualSettingsDlg.Load -= new EventHandler(IndividualSettings_FormLoad);
        }
    }
}
