/*
 * Edits a set of data log channel settings through a modal dialog that works on a clone of the
 * settings it is given. The constructor clones the settings, builds the dialog, fills the general
 * fields and one list row per channel, then shows the dialog and blocks until it closes, so
 * DlgResult is read after construction. The Configure, Up and Down handlers change only the clone,
 * and the list rows are rebuilt to match it. OK checks the clear log device, then writes the
 * clone's channels and the general fields into the held settings object; Cancel closes without
 * writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handles the Data Log Settings dialog events: one row per channel, each channel
    /// edited in the individual settings dialog.
    /// </summary>
    public class DataLogSettingDlgHandler
    {
        #region member_variables
        /// <summary>
        /// The settings that OK writes into. btnNumberOfStoredData_Click can replace this with the
        /// manager's current settings, so OK may write into a different object than the one passed
        /// in.
        /// </summary>
        private ChannelDataSettingCDC channelDataSettingCDC;
        /// <summary>
        /// All row edits go here; only btnOK_Click copies them into channelDataSettingCDC.
        /// </summary>
        private ChannelDataSettingCDC channelDataSettingCDCCopy;
        private DataLogSettingsDialog dataLogSettingDlg;
        /// <summary>
        /// Row to select when the list is filled; an index outside the list leaves no row selected.
        /// </summary>
        private int selectedChannelIndex;
        /// <summary>
        /// Stays Cancel until ShowDialog returns, and is then set to whatever the dialog closed
        /// with.
        /// </summary>
        private DialogResult dlgResult = DialogResult.Cancel;
        #endregion

        #region properties
        public DialogResult DlgResult
        {
            get { return dlgResult; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Selects the first channel (index 0).
        /// </summary>
        public DataLogSettingDlgHandler(ChannelDataSettingCDC channelDataSettingCDC)
            : this(channelDataSettingCDC, 0)
        {
        }

        /// <summary>
        /// Shows the dialog with the channel at selectedIndex selected. The dialog edits a copy;
        /// the caller's settings are written only when OK is pressed.
        /// </summary>
        public DataLogSettingDlgHandler(ChannelDataSettingCDC channelDataSettingCDC, int selectedIndex)
        {
            this.channelDataSettingCDC = channelDataSettingCDC;
            channelDataSettingCDCCopy = (ChannelDataSettingCDC)channelDataSettingCDC.Clone();
            selectedChannelIndex = selectedIndex;
            Init();
        }
        #endregion

        #region private_methods
        private void Init()
        {
            // The factory holds the requested type, so DialogType must be set before CreateDialog;
            // the as cast yields null if the created dialog is not a DataLogSettingsDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DataLogSettingsDialog;
            dataLogSettingDlg = DialogFactory.Default.CreateDialog() as DataLogSettingsDialog;
            MultiLanguage.Default.UpdateStrings(dataLogSettingDlg);
            // Handlers are attached before the fields are filled, so setting the checkbox in
            // InitGeneral can already raise CheckedChanged.
            SubscribeEvents();
            InitGeneral();
            InitChannelList();
            // The flag stays true for the whole time the dialog is open and is reset once
            // ShowDialog returns.
            dataLogSettingDlg.listViewSettings.IsLoading = true;
            // ShowDialog is modal, so the constructor returns after the dialog has closed.
            dlgResult = dataLogSettingDlg.ShowDialog();
            dataLogSettingDlg.listViewSettings.IsLoading = false;
        }

        private void SubscribeEvents()
        {
            dataLogSettingDlg.btnOK.Click += btnOK_Click;
            dataLogSettingDlg.btnCancel.Click += btnCancel_Click;
            dataLogSettingDlg.btnConfigure.Click += btnConfigure_Click;
            // A double-click on a row does the same as the Configure button.
            dataLogSettingDlg.listViewSettings.DoubleClick += btnConfigure_Click;
            dataLogSettingDlg.btnClearLogData.Click += btnClearLogData_Click;
            dataLogSettingDlg.chkBoxClearLogData.CheckedChanged += chkBoxClearLogData_CheckedChanged;
            dataLogSettingDlg.btnUp.Click += btnUp_Click;
            dataLogSettingDlg.btnDown.Click += btnDown_Click;
            dataLogSettingDlg.btnNumberOfStoredData.Click += btnNumberOfStoredData_Click;
        }

        private void InitGeneral()
        {
            // Only E_CHECKED shows as checked; any other state shows unchecked.
            dataLogSettingDlg.chkBoxClearLogData.Checked = channelDataSettingCDCCopy.ClearLogDataCheck == eCheckState.E_CHECKED;
            NV3HelperFunctions.UpdateTextBoxValues(dataLogSettingDlg.txtBoxClearLogData, channelDataSettingCDCCopy.ClearLogDataDeviceName);
            dataLogSettingDlg.rbnCondition.Checked = channelDataSettingCDCCopy.SamplingMethod == DataLogSamplingMethod.rbnConditionCheckDevice;
            // Any sampling method other than condition shows Always, and OK then stores it as
            // rbnAlwaysCheckDevice.
            dataLogSettingDlg.rbnAlways.Checked = !dataLogSettingDlg.rbnCondition.Checked;
            // Taken from the project settings, not from the channel settings, and refreshed after
            // the storage area dialog closes with OK.
            dataLogSettingDlg.txtNuberOfStoredData.Text = Convert.ToString(WNVManager.Default.projectSettingCDC.LoggingSettingPerDevice);
            EnableClearLogData();
        }

        /// <summary>
        /// One row per channel: number, name, log function and device.
        /// </summary>
        private void InitChannelList()
        {
            ListView listView = dataLogSettingDlg.listViewSettings;
            // Columns are added only when the list has none, so filling again does not duplicate
            // them, while the rows are cleared and rebuilt.
            if (listView.Columns.Count == 0)
            {
                listView.Columns.Add("No.", 50);
                listView.Columns.Add("Name", 250);
                listView.Columns.Add("Log", 100);
                listView.Columns.Add("Device", 250);
            }
            listView.Items.Clear();
            // Row i shows ChannelDataArray[i]; the handlers rely on this to map a selected row
            // index to a channel.
            foreach (ChannelDataCDC channelData in channelDataSettingCDCCopy.ChannelDataArray)
            {
                listView.Items.Add(CreateRow(channelData));
            }
            // For example, index 5 with four channels selects nothing.
            if (selectedChannelIndex >= 0 && selectedChannelIndex < listView.Items.Count)
            {
                listView.Items[selectedChannelIndex].Selected = true;
                listView.EnsureVisible(selectedChannelIndex);
            }
        }

        private ListViewItem CreateRow(ChannelDataCDC channelData)
        {
            ListViewItem item = new ListViewItem(channelData.ChannelNo.ToString());
            item.SubItems.Add(channelData.ChannelName);
            // Only E_ENABLE shows as Enable; every other value shows as Disable.
            item.SubItems.Add(channelData.LogFunction == eEnableStatus.E_ENABLE ? "Enable" : "Disable");
            item.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(channelData.DeviceName, true));
            return item;
        }

        private void EnableClearLogData()
        {
            // The device text box and its browse button both follow the checkbox.
            dataLogSettingDlg.txtBoxClearLogData.Enabled = dataLogSettingDlg.chkBoxClearLogData.Checked;
            dataLogSettingDlg.btnClearLogData.Enabled = dataLogSettingDlg.chkBoxClearLogData.Checked;
        }
        #endregion

        #region event_handlers
        private void chkBoxClearLogData_CheckedChanged(object sender, EventArgs e)
        {
            EnableClearLogData();
        }

        private void btnClearLogData_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogSettingDlg.txtBoxClearLogData, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                // Exceptions are logged without a message to the user, and the dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the individual settings of the selected channel; on OK its edited copy replaces
        /// the channel in the local settings copy.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataLogSettingDlg.listViewSettings.GetFirstSelectedIndex();
                // A negative index means no row is selected, so nothing opens.
                if (index < 0 || index >= channelDataSettingCDCCopy.ChannelDataArray.Count)
                {
                    return;
                }
                DataLogIndividualSettingsDialogHandler individualHandler = new DataLogIndividualSettingsDialogHandler(channelDataSettingCDCCopy.ChannelDataArray[index], channelDataSettingCDCCopy);
                // On OK, the returned channel replaces both the array entry and its row, which
                // keeps row i and entry i aligned; the new row is then selected again.
                if (individualHandler.DataLogIndividualSettingDlg.DialogResult == DialogResult.OK)
                {
                    channelDataSettingCDCCopy.ChannelDataArray[index] = individualHandler.GetchannelDataCDC;
                    dataLogSettingDlg.listViewSettings.Items[index] = CreateRow(individualHandler.GetchannelDataCDC);
                    dataLogSettingDlg.listViewSettings.Items[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveChannel(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveChannel(1);
        }

        /// <summary>
        /// Swaps the selected channel's settings with its neighbour's. Each place keeps its number
        /// and Id (its place in the file). Nothing happens at either end of the list.
        /// </summary>
        private void MoveChannel(int step)
        {
            try
            {
                List<ChannelDataCDC> channels = channelDataSettingCDCCopy.ChannelDataArray;
                int index = dataLogSettingDlg.listViewSettings.GetFirstSelectedIndex();
                // For example, with three channels, index 0 and step -1 gives -1, and index 2 and
                // step +1 gives 3; both return without change. Index 1 and step -1 swaps entries 0
                // and 1.
                int newIndex = index + step;
                if (index < 0 || newIndex < 0 || newIndex >= channels.Count)
                {
                    return;
                }
                ChannelDataCDC moved = channels[index];
                channels[index] = channels[newIndex];
                channels[newIndex] = moved;
                // After the swap, each of the two places gets its own Id and number back. For
                // example, swapping places 1 and 2 gives the channel now at place 1 Id 1 and
                // ChannelNo 2. Both rows are rebuilt.
                foreach (int i in new[] { index, newIndex })
                {
                    channels[i].Id = i;
                    channels[i].ChannelNo = i + 1;
                    dataLogSettingDlg.listViewSettings.Items[i] = CreateRow(channels[i]);
                }
                // The selection follows the moved channel to its new place.
                dataLogSettingDlg.listViewSettings.Items[newIndex].Selected = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the data storage area settings; on OK the number of stored data shown is the
        /// project's new count for the data log.
        /// </summary>
        private void btnNumberOfStoredData_Click(object sender, EventArgs e)
        {
            try
            {
                DataStorageAreaManagementDlgHandler dataStorageAreaDlgHandler = new DataStorageAreaManagementDlgHandler(WNVManager.Default.projectCDC, true);
                if (dataStorageAreaDlgHandler.m_dataStorageAreaManagementDlg.DialogResult == DialogResult.OK)
                {
                    // Its OK replaces the project with the copy it edited: OK here writes into that one.
                    channelDataSettingCDC = WNVManager.Default.ChannelDataSettingsCDC;
                    // Shows the count that the storage area dialog just saved into the project
                    // settings.
                    dataLogSettingDlg.txtNuberOfStoredData.Text = Convert.ToString(WNVManager.Default.projectSettingCDC.LoggingSettingPerDevice);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Writes the edited channels and general settings back into the caller's settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The clear log data device is checked as the other log dialogs check theirs.
                string errorMessage = string.Empty;
                // Validation runs only when the checkbox is checked. On failure, errorMessage
                // holds the validator's text, the box gets focus, and the method returns before
                // DialogResult is set, so nothing is written.
                if (dataLogSettingDlg.chkBoxClearLogData.Checked && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(dataLogSettingDlg.txtBoxClearLogData, "BIT_R_RW", ref errorMessage, false))
                {
                    dataLogSettingDlg.txtBoxClearLogData.Focus();
                    MessageBox.Show(errorMessage, dataLogSettingDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Entries are assigned by index, so the held array must already have at least as
                // many entries as the copy; any entries beyond that count keep their values.
                for (int i = 0; i < channelDataSettingCDCCopy.ChannelDataArray.Count; i++)
                {
                    channelDataSettingCDC.ChannelDataArray[i] = channelDataSettingCDCCopy.ChannelDataArray[i];
                }
                channelDataSettingCDC.ClearLogDataCheck = dataLogSettingDlg.chkBoxClearLogData.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                // The device name is converted from the text box's text and stored even when the
                // checkbox is unchecked.
                channelDataSettingCDC.ClearLogDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogSettingDlg.txtBoxClearLogData.Text);
                channelDataSettingCDC.SamplingMethod = dataLogSettingDlg.rbnCondition.Checked ? DataLogSamplingMethod.rbnConditionCheckDevice : DataLogSamplingMethod.rbnAlwaysCheckDevice;
                // Set on every OK, even if nothing was changed.
                channelDataSettingCDC.IsModified = true;
                // ShowDialog returns this value once the dialog closes, and Init stores it as
                // DlgResult.
                dataLogSettingDlg.DialogResult = DialogResult.OK;
                dataLogSettingDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing from the copy is written, so the row edits made in this dialog are dropped.
            dataLogSettingDlg.DialogResult = DialogResult.Cancel;
            dataLogSettingDlg.Close();
        }
        #endregion
    }
}
