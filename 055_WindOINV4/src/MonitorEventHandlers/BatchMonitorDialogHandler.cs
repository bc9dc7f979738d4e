/*
 * Runs a batch monitor dialog that lists a run of consecutive device addresses from one selected
 * target program and keeps each row's data type and word count in step with the dialog's controls.
 * The constructor builds the dialog once, restores its saved geometry, wires the control handlers
 * and fills the data type combo; OpenBatchMonitorDialog then fills the target list, loads the
 * target's document, builds the rows and shows the dialog. Every change of device type, address,
 * bit or length goes through RefreshDataGridViewMonitor, which rebuilds DataSource from an address
 * range, and then UpdateBatchDeviceData, which sets word counts and publishes the rows to
 * WNVMonitorManager's batch device data. A user close hides the dialog and stores its geometry and
 * column visibility for the next opening.
 */
namespace WindOINV4.MonitorEventHandlers
{
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Metro;
    using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Globalization;

    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.DialogManager;
    using WindOINV3.Global;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.ProjectDB;

    using WindOINV4.MonitorManager;
    using WindOINV4.TagManager;

    using TCE;
    using TCE.ICore.Data;
    using TCE.ICore.Interfaces;
    using Document = Data.Core.Document;

    /// <summary>
    /// Owns a single BatchMonitorDialog for its whole life and reuses it on every open, so control
    /// state such as the bit, length and target selection carries over between openings unless a
    /// handler resets it.
    /// </summary>
    public class BatchMonitorDialogHandler : ScreenMonitorDialogHandler
    {
        private BatchMonitorDialog batchMonitorDialog;
        /// <summary>
        /// Read once when the handler is created; every target lookup in this class matches entries
        /// in this list by Name.
        /// </summary>
        private List<ProgramFile> tceProgramFiles = NV3ProgramFiles.Default.programFilesForAll;
        private MonitorDataGridView monitorDataGridView;
        private DataGridViewX dataGridViewBody;
        /// <summary>
        /// The grid is bound through this one binding source; each rebuild gives it a fresh list of
        /// the MonitorCDC values in DataSource.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Height seen at the last ResizeEnd; it starts at 0, so the first resize that ends with a
        /// non-zero height counts as a height change.
        /// </summary>
        private int previousHeight;

        public BatchMonitorDialogHandler()
            : base()
        {
            this.batchMonitorDialog = new BatchMonitorDialog();
            // The address comes from the dialog's own device type and numeric controls, so the
            // grid's device column and address button are hidden and disabled.
            this.monitorDataGridView = this.batchMonitorDialog.dgvMonitors;
            this.monitorDataGridView.IsShowDevice = false;
            this.monitorDataGridView.btnDeviceAddress.Visible = false;
            this.monitorDataGridView.btnDeviceAddress.Enabled = false;
            // The inner grid is the one that receives the binding source and the key handler.
            this.dataGridViewBody = this.monitorDataGridView.dataGridView;

            MultiLanguage.Default.UpdateStrings(this.batchMonitorDialog);
            WindOINV3.CDC.Helper.FormatMonitorDialogTitleBySimulator(this.batchMonitorDialog);

            // Geometry is applied before the dialog is first shown; SetDialogInfo runs after
            // SubscribeEvents, so the changes it makes to the bit text and data type combo can
            // reach the handlers wired there.
            this.SetBatchMonitorDialog();
            this.SubscribeEvents();
            this.SetDialogInfo();
        }

        /// <summary>
        /// Restores the position and size saved under BATCHMONITORDIALOGSTATE in the simulator or
        /// NV4 preferences file; called both from the constructor and from every open, so each
        /// opening returns to the last geometry saved on close.
        /// </summary>
        private void SetBatchMonitorDialog()
        {
            string pref = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";
            Point location;
            Size size;
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size, "BATCHMONITORDIALOGSTATE", pref))
            {
                this.batchMonitorDialog.StartPosition = FormStartPosition.Manual;
                this.batchMonitorDialog.Location = location;
                this.batchMonitorDialog.Size = size;
            }
            else
            {
                this.batchMonitorDialog.Size = this.batchMonitorDialog.MinimumSize;
                // Centres the minimum-size dialog in the primary working area, e.g. a 1920 by 1040
                // working area and a 600 by 400 dialog give x = 660 and y = 320.
                int x = (Screen.PrimaryScreen.WorkingArea.Width - this.batchMonitorDialog.Width) / 2;
                int y = (Screen.PrimaryScreen.WorkingArea.Height - this.batchMonitorDialog.Height) / 2;
                this.batchMonitorDialog.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Stores geometry and column visibility for the next session; nothing at all is stored
        /// while the grid has no columns yet, which avoids reading columns 5 and 6 from an empty
        /// collection.
        /// </summary>
        private void SaveBatchDialogInfomation()
        {
            MonitorDataGridView dgv = this.batchMonitorDialog.dgvMonitors;
            string pref = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            if (dgv.dataGridView.Columns.Count == 0)
            {
                return;
            }

            // Columns 5 and 6 are read as the hexadecimal and binary columns; the same flags are
            // passed back into LoadDesignDatagridForMonitorList when the dialog is shown.
            bool hexaVisible = dgv.dataGridView.Columns[5].Visible;
            bool binaryVisible = dgv.dataGridView.Columns[6].Visible;

            ConfigurationDataBase.Default.SetDialogPositionAndSize(
                this.batchMonitorDialog.Location,
                this.batchMonitorDialog.Size,
                "BATCHMONITORDIALOGSTATE",
                pref);

            // Comment visibility is stored as false whatever the grid shows.
            MonitorManagerCDC.Instance.BatchMonitorDialogCDC.CommentVisible = false;
            MonitorManagerCDC.Instance.BatchMonitorDialogCDC.HexadecimalVisible = hexaVisible;
            MonitorManagerCDC.Instance.BatchMonitorDialogCDC.BinaryVisible = binaryVisible;
        }

        /// <summary>
        /// Order matters here: refilling the target combo selects index 0, which fires
        /// cmbTarget_SelectedIndexChanged and, through the device type combo, a first row rebuild;
        /// RefreshProgramFile and the explicit rebuild then run for the selected target before the
        /// saved geometry is applied and the dialog is shown modeless above its owner.
        /// RefreshProgramFile reads cmbTarget.Items at SelectedIndex, so it needs a target in the
        /// combo whenever program files exist.
        /// </summary>
        public void OpenBatchMonitorDialog(Form owner)
        {
            // The flag is set before the rows are built and cleared again in
            // CloseBatchMonitorDialog.
            WNVMonitorManager.Instance.IsUseBatchMonitor = true;
            this.RefreshTargetComboBox(this.batchMonitorDialog.cmbTarget);
            this.RefreshProgramFile(this.batchMonitorDialog.cmbTarget.SelectedIndex);
            this.RefreshDataGridViewMonitor();
            this.UpdateBatchDeviceData();
            this.SetBatchMonitorDialog();
            this.batchMonitorDialog.Owner = owner;
            this.batchMonitorDialog.Show();

            // In simulator mode keyboard focus is placed on the grid right after showing.
            if (GlobalFunctions.IsSimulatorMode)
            {
                this.dataGridViewBody.Focus();
            }
        }

        /// <summary>
        /// Does nothing when there are no program files; the program name filled in by the lookup
        /// is not used here.
        /// </summary>
        private void RefreshProgramFile(int selectedDeviceIndex)
        {
            if (this.tceProgramFiles.Count > 0)
            {
                string tceProgramName = string.Empty;
                // DocumentForBatch becomes null when the target's document was not loaded yet,
                // because the lookup only starts loading it.
                this.DocumentForBatch = this.GetAndSetProgramFileByTargetIndex(ref tceProgramName, selectedDeviceIndex);
            }
        }

        /// <summary>
        /// Returns the already-loaded Document whose key is the target's display text; when none is
        /// loaded it asks TCEManager to add the matching program file but still returns null for
        /// this call, so callers such as cmbTarget_SelectedIndexChanged look the document up a
        /// second time. The display text is also passed back through tceProgramName.
        /// </summary>
        private Document GetAndSetProgramFileByTargetIndex(ref string tceProgramName, int selectedDeviceIndex)
        {
            tceProgramName = this.batchMonitorDialog.cmbTarget.Items[selectedDeviceIndex].ToString();
            // A ref parameter cannot be captured by a lambda in C#, so the name is copied into a
            // local for the two predicates below.
            string findName = tceProgramName;
            Document doc;
            if (!TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramName, out doc))
            {
                if (this.tceProgramFiles.Any(p => p.Name == findName))
                {
                    // Any has just confirmed a match, so FirstOrDefault returns a non-null file
                    // here; with duplicate names the first one is added.
                    TCEManager.Instance.AddProgramFile(this.tceProgramFiles.FirstOrDefault(p => p.Name == findName));
                }
            }

            return doc;
        }

        /// <summary>
        /// Hides the dialog instead of disposing it, clears the batch-in-use and device-changed
        /// flags, saves geometry and column visibility, and sets both the online ribbon batch
        /// button and the simulator batch button to off.
        /// </summary>
        public void CloseBatchMonitorDialog()
        {
            if (this.batchMonitorDialog != null)
            {
                this.batchMonitorDialog.Hide();
            }

            WNVMonitorManager.Instance.IsUseBatchMonitor = false;
            WNVMonitorManager.Instance.IsBatchMonitorDeviceChanged = false;
            // Location and Size are still readable after Hide, so saving after hiding stores the
            // geometry the user left.
            this.SaveBatchDialogInfomation();

            MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem(false, "ButtonOnlineBatch");
            MonitorDelegate.Instance.ToSetSimulatorButtonItem(false, "btnBatch");
        }

        /// <summary>
        /// Points DataSource at the row dictionary held by WNVMonitorManager's batch device data
        /// and repaints the grid; the binding source's list is not rebuilt here.
        /// </summary>
        public void RefreshBatchMonitorDialog()
        {
            this.DataSource = WNVMonitorManager.Instance.BatchDeviceData.MonitorCDCList;
            this.bindingSource.AllowNew = true;
            this.dataGridViewBody.Refresh();
        }

        /// <summary>
        /// The default of -1 means no type change; cmbDataTypeForBatch_Leave passes the type the
        /// rows had before it retyped them. With no rows nothing is published, so the manager keeps
        /// its previous row list.
        /// </summary>
        private void UpdateBatchDeviceData(eDataType previousType = (eDataType)(-1))
        {
            this.IsBatchMonitor = true;
            if (this.DataSource.Count > 0)
            {
                // The type comes from the combo, not from each row; cmbDataTypeForBatch_Leave sets
                // every row to this same type before calling in.
                eDataType selectedType = base.GetDataTypeFromIndex(this.batchMonitorDialog.cmbDataType.SelectedIndex);

                foreach (var item in this.DataSource)
                {
                    // Switching from a non-string type to a string type resets every row to a word
                    // count of "1", even rows that held an earlier count.
                    if (previousType != (eDataType)(-1) &&
                        !WNVMonitorManager.Instance.IsStingDataType(previousType) &&
                        WNVMonitorManager.Instance.IsStingDataType(selectedType))
                    {
                        item.Value.Word = "1";
                        continue;
                    }

                    // For a string type an existing count is kept and only an empty or "-" count
                    // becomes "1"; any other type gets the count computed for that type and device
                    // kind with 1 passed as the last argument.
                    if (WNVMonitorManager.Instance.IsStingDataType(selectedType))
                    {
                        if (string.IsNullOrEmpty(item.Value.Word) || (item.Value.Word == "-"))
                        {
                            item.Value.Word = "1";
                        }
                    }
                    else
                    {
                        item.Value.Word = WNVMonitorManager.Instance.GetWordCountByMonitorType(
                            item.Value.IsVelledexDevice,
                            selectedType,
                            1).ToString();
                    }
                }

                // Monitor flags are set on the grid only after all rows have their word counts.
                base.SetIsMonitorFlag(this.batchMonitorDialog.dgvMonitors.dataGridView);

                // Publishing the rows and the device data object lets the shared monitor manager
                // use this dialog's current rows.
                WNVMonitorManager.Instance.BatchDeviceData.MonitorCDCList = this.DataSource;
                this.GlobalMonitorDeviceData = WNVMonitorManager.Instance.BatchDeviceData;
            }
        }

        /// <summary>
        /// Controls[1] of each spin control is treated as its text box, so the TextChanged handlers
        /// see typed text before the control commits a Value.
        /// </summary>
        private void SubscribeEvents()
        {
            this.batchMonitorDialog.Shown += this.BatchMonitorDialog_Shown;
            this.batchMonitorDialog.FormClosing += this.batchMonitorDialog_FormClosing;
            this.batchMonitorDialog.ResizeEnd += this.batchMonitorDialog_ResizeEnd;
            MonitorDataGridView monitorDGV = new MonitorDataGridView();
            monitorDGV.dataGridView.DataSource = this.DataSource;
            this.dataGridViewBody.KeyDown += this.dataGridViewBody_KeyDown;
            // Handlers shared with the other monitor dialogs are attached to the grid by the base
            // class.
            base.AddCommonEventHandler(this.monitorDataGridView, this.dataGridViewBody);
            this.batchMonitorDialog.cmbTarget.SelectedIndexChanged += this.cmbTarget_SelectedIndexChanged;
            this.batchMonitorDialog.cmbDeviceType.SelectedIndexChanged += this.cmbDeviceType_SelectedIndexChanged;
            this.batchMonitorDialog.numericUpDownAddress.ValueChanged += this.numericUpDownAddress_ValueChanged;
            this.batchMonitorDialog.numericUpDownAddress.Controls[1].TextChanged += this.numericUpDownAddress_TextChanged;
            this.batchMonitorDialog.numericUpDownBit.ValueChanged += this.numericUpDownBit_ValueChanged;
            this.batchMonitorDialog.numericUpDownBit.Leave += this.numericUpDownBit_Leave;
            this.batchMonitorDialog.numericUpDownBit.Controls[1].TextChanged += this.numericUpDownBit_TextChanged;
            // Length changes reuse the address handler because both only rebuild the rows and
            // their word counts.
            this.batchMonitorDialog.numericUpDownLength.ValueChanged += this.numericUpDownAddress_ValueChanged;
            this.batchMonitorDialog.numericUpDownLength.Controls[1].TextChanged += this.numericUpDownLength_TextChanged;
            this.batchMonitorDialog.numericUpDownLength.Leave += this.numericUpDownLength_Leave;
            this.batchMonitorDialog.cmbDataType.SelectedIndexChanged += this.cmbDataType_SelectedIndexChanged;
            // Rows are retyped on Leave rather than on every selection change of the data type
            // combo.
            this.batchMonitorDialog.cmbDataType.Leave += this.cmbDataTypeForBatch_Leave;
        }

        /// <summary>
        /// Moving focus to the grid makes the combo lose focus, which raises its Leave event and so
        /// retypes the rows through cmbDataTypeForBatch_Leave.
        /// </summary>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
           this.dataGridViewBody.Focus();
        }

        /// <summary>
        /// Monitor flags are recomputed only when the height changed and there are 32 or more rows;
        /// a width-only resize just records the height.
        /// </summary>
        private void batchMonitorDialog_ResizeEnd(object sender, EventArgs e)
        {
            if (this.previousHeight != this.batchMonitorDialog.Height)
            {
                this.IsBatchMonitor = true;

                if (this.DataSource.Keys.Count >= 32)
                {
                    base.SetIsMonitorFlag(this.batchMonitorDialog.dgvMonitors.dataGridView);
                }
            }

            this.previousHeight = this.batchMonitorDialog.Height;
        }

        /// <summary>
        /// A length box left blank is reset to Minimum and its text rewritten in invariant culture,
        /// so the control never stays empty after focus leaves it.
        /// </summary>
        private void numericUpDownLength_Leave(object sender, EventArgs e)
        {
            if (this.batchMonitorDialog.numericUpDownLength.Controls[1].Text == string.Empty)
            {
                this.batchMonitorDialog.numericUpDownLength.Value = this.batchMonitorDialog.numericUpDownLength.Minimum;
                this.batchMonitorDialog.numericUpDownLength.Controls[1].Text = this.batchMonitorDialog.numericUpDownLength.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Applies the combo's type to every row while recording the type each row had;
        /// previousType ends as the old type of the last row enumerated, and stays -1 with no rows,
        /// which UpdateBatchDeviceData treats as no change.
        /// </summary>
        private void cmbDataTypeForBatch_Leave(object sender, EventArgs e)
        {
            eDataType newType = base.GetDataTypeFromIndex(this.batchMonitorDialog.cmbDataType.SelectedIndex);
            eDataType previousType = (eDataType)(-1);
            foreach (var item in this.DataSource)
            {
                previousType = item.Value.DataTypeValue;
                item.Value.DataTypeValue = newType;
            }

            this.UpdateBatchDeviceData(previousType);
        }

        /// <summary>
        /// Cancelling a close by the user keeps the dialog alive for reuse. CloseBatchMonitorDialog hides it
        /// instead.
        /// </summary>
        private void batchMonitorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving and hiding run for every close reason; only a user close is cancelled, so
            // other close reasons let the form close after its state has been stored.
            this.CloseBatchMonitorDialog();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void SetDialogInfo()
        {
            // A blank bit box is the state the rest of the class reads as no bit selected.
            this.batchMonitorDialog.numericUpDownBit.Text = string.Empty;
            this.PopulateDataTypeCombo(this.batchMonitorDialog.cmbDataType, eDataType.DT_BCD);
            // 1000 is the length limit for whole-word ranges; with a bit selected the handlers
            // lower it to 16 minus the bit number.
            this.batchMonitorDialog.numericUpDownLength.Maximum = 1000;
        }

        /// <summary>
        /// Tab in the grid sends focus to lblTarget instead of moving between cells.
        /// </summary>
        private void dataGridViewBody_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.batchMonitorDialog.lblTarget.Focus();
            }
        }

        /// <summary>
        /// Typed text above Maximum is clamped in both Value and text, e.g. a maximum of 8191 and a
        /// typed 9000 give 8191; empty or non-numeric text is left as typed.
        /// </summary>
        private void numericUpDownAddress_TextChanged(object sender, EventArgs e)
        {
            int numberAddressValue;
            if ((this.batchMonitorDialog.numericUpDownAddress.Controls[1].Text != string.Empty)
                && int.TryParse(this.batchMonitorDialog.numericUpDownAddress.Controls[1].Text, out numberAddressValue)
                && (numberAddressValue > this.batchMonitorDialog.numericUpDownAddress.Maximum))
            {
                this.batchMonitorDialog.numericUpDownAddress.Value = this.batchMonitorDialog.numericUpDownAddress.Maximum;
                this.batchMonitorDialog.numericUpDownAddress.Controls[1].Text = this.batchMonitorDialog.numericUpDownAddress.Maximum.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Any text in the bit box also disables the data type combo and blank text enables it
        /// again; a value above Maximum is clamped the same way, e.g. a typed 20 becomes 15 when
        /// Maximum is 15.
        /// </summary>
        private void numericUpDownBit_TextChanged(object sender, EventArgs e)
        {
            int numberBitValue;
            if (this.batchMonitorDialog.numericUpDownBit.Controls[1].Text != string.Empty)
            {
                if (int.TryParse(this.batchMonitorDialog.numericUpDownBit.Controls[1].Text, out numberBitValue) && (numberBitValue > this.batchMonitorDialog.numericUpDownBit.Maximum))
                {
                    this.batchMonitorDialog.numericUpDownBit.Value = this.batchMonitorDialog.numericUpDownBit.Maximum;
                    this.batchMonitorDialog.numericUpDownBit.Controls[1].Text = this.batchMonitorDialog.numericUpDownBit.Maximum.ToString(CultureInfo.InvariantCulture);
                }

                this.batchMonitorDialog.cmbDataType.Enabled = false;
            }
            else
            {
                this.batchMonitorDialog.cmbDataType.Enabled = true;
            }
        }

        /// <summary>
        /// Clamps typed length text to the current Maximum, which is 1000 for whole words or 16
        /// minus the bit number with a bit selected.
        /// </summary>
        private void numericUpDownLength_TextChanged(object sender, EventArgs e)
        {
            int numberLengthValue;
            if ((this.batchMonitorDialog.numericUpDownLength.Controls[1].Text != string.Empty)
                && int.TryParse(this.batchMonitorDialog.numericUpDownLength.Controls[1].Text, out numberLengthValue)
                && (numberLengthValue > this.batchMonitorDialog.numericUpDownLength.Maximum))
            {
                this.batchMonitorDialog.numericUpDownLength.Value = this.batchMonitorDialog.numericUpDownLength.Maximum;
                this.batchMonitorDialog.numericUpDownLength.Controls[1].Text = this.batchMonitorDialog.numericUpDownLength.Maximum.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Leaving the bit box blank restores whole-word mode: length limit 1000, Value 0, text
        /// cleared again after Value is set, then the rows are rebuilt. A typed "0" also rebuilds
        /// here, because entering 0 over a Value already at zero raises no ValueChanged. Failures
        /// are logged and not rethrown, as in the other handlers.
        /// </summary>
        private void numericUpDownBit_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.batchMonitorDialog.numericUpDownBit.Text == string.Empty)
                {
                    this.batchMonitorDialog.numericUpDownLength.Maximum = 1000;
                    this.batchMonitorDialog.numericUpDownBit.Value = decimal.Zero;
                    this.batchMonitorDialog.numericUpDownBit.Text = string.Empty;
                    this.RefreshDataGridViewMonitor();
                    this.UpdateBatchDeviceData();
                }
                else if (this.batchMonitorDialog.numericUpDownBit.Text == "0")
                {
                    this.RefreshDataGridViewMonitor();
                    this.UpdateBatchDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void numericUpDownBit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped in the blank-and-zero state that the Leave and device type handlers set
                // for no bit.
                if (!((this.batchMonitorDialog.numericUpDownBit.Text == string.Empty) &&
                        (this.batchMonitorDialog.numericUpDownBit.Value == decimal.Zero)))
                {
                    // Limits the length to the bits left in a 16-bit word, e.g. bit 12 gives a
                    // maximum length of 4; lowering Maximum below the current length makes
                    // NumericUpDown lower the length Value too, which raises its own ValueChanged.
                    this.batchMonitorDialog.numericUpDownLength.Maximum = 16 - this.batchMonitorDialog.numericUpDownBit.Value;
                    this.RefreshDataGridViewMonitor();
                    this.UpdateBatchDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void numericUpDownAddress_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshDataGridViewMonitor();
                this.UpdateBatchDeviceData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Builds the start address text from the selected device property, the address value and
        /// the bit, and returns the target's document through doc. It needs the address control's
        /// DeviceProp to be set and the target's document to be present in DocMgr.Documents.
        /// </summary>
        private string ValidateDeviceAddress(out Document doc)
        {
            NumericUpDown bitNumericControl = this.batchMonitorDialog.numericUpDownBit;
            WNVNumericUpDownControl addressNumericUpdown = this.batchMonitorDialog.numericUpDownAddress;

            // 255 is passed to FormatDeviceAddress when the bit control is disabled or blank;
            // otherwise the bit number itself is passed.
            short bit = 255;
            if ((bitNumericControl != null) && (bitNumericControl.Enabled) && (bitNumericControl.Text != string.Empty))
            {
                bit = (short)bitNumericControl.Value;
            }

            string address = string.Empty;
            // Value is a decimal, so the cast to ulong drops any fraction.
            address = NV3HelperFunctions.FormatDeviceAddress(
                addressNumericUpdown.DeviceProp.Symbol,
                (ulong)addressNumericUpdown.Value,
                addressNumericUpdown.DeviceProp.Digit,
                addressNumericUpdown.DeviceProp,
                bit);

            string tceProgramName = this.batchMonitorDialog.cmbTarget.Items[
                this.batchMonitorDialog.cmbTarget.SelectedIndex].ToString();

            doc = TCEManager.Instance.DocMgr.Documents[tceProgramName];

            // For a host or control device target the address gets the external device ID and a
            // colon in front, giving text of the form ID:address.
            if (tceProgramName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText)
                || tceProgramName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
            {
                address = NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(
                    NV3HelperFunctions.GetExternalDeviceNameFromProgramName(tceProgramName))
                    + ":" + address;
            }

            return address;
        }

        /// <summary>
        /// Points the address control at the selected device property, then sets the bit, length
        /// and data type controls for word or bit devices before rebuilding the rows.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshAddressNumericUpDown(
                    this.batchMonitorDialog.cmbTarget.SelectedIndex,
                    this.batchMonitorDialog.cmbDeviceType.Text,
                    this.batchMonitorDialog.numericUpDownAddress);

                // For word devices the bit and data type controls are enabled; the length limit is
                // 1000 without a bit, or 16 minus the bit number with one.
                if (string.Equals(this.batchMonitorDialog.numericUpDownAddress.DeviceProp.WordBit, "Word"))
                {
                    this.batchMonitorDialog.numericUpDownBit.Enabled = true;
                    this.batchMonitorDialog.cmbDataType.Enabled = true;
                    if (string.IsNullOrEmpty(this.batchMonitorDialog.numericUpDownBit.Text))
                    {
                        this.batchMonitorDialog.numericUpDownLength.Maximum = 1000;
                    }
                    else
                    {
                        this.batchMonitorDialog.numericUpDownLength.Maximum =
                            16 - this.batchMonitorDialog.numericUpDownBit.Value;
                    }
                }
                else
                {
                    // For bit devices the bit is cleared to its blank minimum state and the data
                    // type is forced to index 0 with its combo disabled.
                    this.batchMonitorDialog.numericUpDownBit.Enabled = false;
                    this.batchMonitorDialog.numericUpDownBit.Value = this.batchMonitorDialog.numericUpDownBit.Minimum;
                    this.batchMonitorDialog.numericUpDownBit.Text = string.Empty;
                    this.batchMonitorDialog.numericUpDownLength.Maximum = 1000;
                    this.batchMonitorDialog.cmbDataType.Enabled = false;
                    this.batchMonitorDialog.cmbDataType.SelectedIndex = 0;
                }

                this.RefreshDataGridViewMonitor();
                this.UpdateBatchDeviceData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Replaces DataSource with rows for the address range starting at the address from
        /// ValidateDeviceAddress, counted by the length control. It does not publish the rows, so
        /// every caller follows it with UpdateBatchDeviceData.
        /// </summary>
        private void RefreshDataGridViewMonitor()
        {
            string address;
            bool isReadWrite = false;
            List<string> addressList;
            eDataType dataType = this.GetDataTypeFromIndex(this.batchMonitorDialog.cmbDataType.SelectedIndex);
            Document doc;
            address = this.ValidateDeviceAddress(out doc);

            int count = (int)this.batchMonitorDialog.numericUpDownLength.Value;
            MonitorCDC batchItemMonitor;

            // Whole-word ranges are used when the bit control is disabled or is blank at its
            // minimum; otherwise a bit range is requested starting from the selected bit, e.g. a
            // length of 3 asks for up to three addresses.
            if (!this.batchMonitorDialog.numericUpDownBit.Enabled ||
                ((this.batchMonitorDialog.numericUpDownBit.Text == string.Empty) &&
                 (this.batchMonitorDialog.numericUpDownBit.Value == this.batchMonitorDialog.numericUpDownBit.Minimum)))
            {
                addressList = TCEManager.Instance.GetAddressRange(doc, address, count, string.Empty, isReadWrite, true);
            }
            else
            {
                int bit = (int)this.batchMonitorDialog.numericUpDownBit.Value;
                addressList = TCEManager.Instance.GetAddressRangeForMonitor(doc, address, bit, count, isReadWrite);
            }

            this.DataSource = new Dictionary<string, MonitorCDC>();
            for (int iLoop = 0; iLoop < addressList.Count; iLoop++)
            {
                batchItemMonitor = WNVMonitorManager.MakeNewMonitorCDC(addressList[iLoop], dataType, true);
                // The first address for which no MonitorCDC can be made ends the loop, so every
                // later address in the range gets no row.
                if (batchItemMonitor == null)
                {
                    break;
                }

                // Rows are keyed by their stored device address; when two addresses map to the
                // same key only the first row is kept.
                if (!this.DataSource.Keys.Contains(batchItemMonitor.CDCStoreDeviceAddress))
                {
                    this.DataSource.Add(batchItemMonitor.CDCStoreDeviceAddress, batchItemMonitor);
                }
            }

            // The grid is bound to a list snapshot of the dictionary values, so rows added to
            // DataSource later do not show until the next rebind.
            this.bindingSource.DataSource = this.DataSource.Select(d => d.Value).ToList();
            this.dataGridViewBody.DataSource = this.bindingSource;
        }

        /// <summary>
        /// Clears the device type combo, then either disables the dialog for an unsupported target
        /// or enables its controls and refills the device types; selecting the first device type
        /// there raises cmbDeviceType_SelectedIndexChanged, which rebuilds the rows.
        /// </summary>
        private void cmbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedTargetIndex = this.batchMonitorDialog.cmbTarget.SelectedIndex;
            Document doc = null;
            string tceProgramName = string.Empty;
            if (this.tceProgramFiles.Count > 0)
            {
                // doc is null when the target's document was not loaded yet; the lookup then only
                // starts loading it.
                doc = this.GetAndSetProgramFileByTargetIndex(ref tceProgramName, selectedTargetIndex);
                this.batchMonitorDialog.cmbDeviceType.Items.Clear();

                // doc.PrgFile is read here when the document is loaded; otherwise the matching
                // program file from the list is used.
                if (this.IsDisableBatchMonitor((doc != null) ? doc.PrgFile : this.tceProgramFiles.First(p => p.Name == tceProgramName)))
                {
                    this.DisableBatchMonitor();
                    return;
                }

                // Controls are re-enabled here because an earlier target may have left them
                // disabled through DisableBatchMonitor.
                this.batchMonitorDialog.cmbDeviceType.Enabled = true;
                this.batchMonitorDialog.numericUpDownAddress.Enabled = true;
                this.batchMonitorDialog.numericUpDownBit.Enabled = true;
                this.batchMonitorDialog.numericUpDownLength.Enabled = true;
                this.batchMonitorDialog.cmbDataType.Enabled = true;

                // The second lookup picks up a document that the first call has just started
                // loading; when it is still absent the device type combo stays empty.
                if ((doc != null) ||
                    TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramName, out doc))
                {
                    this.DocumentForBatch = doc;
                    this.RefreshDeviceTypeComboBox(this.batchMonitorDialog.cmbDeviceType, doc);
                }
            }
        }

        /// <summary>
        /// Returns false for the program file whose name equals HgProgramFileDisplayText; any other
        /// file is disabled only when its maker and machine codes are 27 and 0, or -1 and -1. For
        /// example, codes 27 and 5 leave the batch monitor enabled.
        /// </summary>
        private bool IsDisableBatchMonitor(ProgramFile programFile)
        {
            bool isDisable = true;
            if (programFile.Name == TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText)
            {
                isDisable = false;
            }
            else if (!((programFile.PCMakerCode == 27 && programFile.MachineCode == 0) ||
                      (programFile.PCMakerCode == -1 && programFile.MachineCode == -1)))
            {
                isDisable = false;
            }

            return isDisable;
        }

        /// <summary>
        /// Disables every input control and leaves a single empty row keyed by an empty string.
        /// </summary>
        private void DisableBatchMonitor()
        {
            this.batchMonitorDialog.cmbDeviceType.Enabled = false;
            this.batchMonitorDialog.numericUpDownAddress.Enabled = false;
            this.batchMonitorDialog.numericUpDownBit.Enabled = false;
            this.batchMonitorDialog.numericUpDownLength.Enabled = false;
            this.batchMonitorDialog.cmbDataType.Enabled = false;
            this.DataSource = new Dictionary<string, MonitorCDC>();
            this.DataSource.Add(string.Empty, new MonitorCDC());
            this.bindingSource.DataSource = this.DataSource.Select(d => d.Value).ToList();
            this.dataGridViewBody.DataSource = this.bindingSource;
            this.dataGridViewBody.ClearSelection();
            // The empty row list is published so the manager does not keep the rows of the
            // previous target.
            WNVMonitorManager.Instance.BatchDeviceData.MonitorCDCList = this.DataSource;

            if (GlobalFunctions.IsSimulatorMode)
            {
                this.dataGridViewBody.Focus();
            }
        }

        /// <summary>
        /// Adds each device property key in the document's enumeration order and selects the first
        /// one, which raises the device type handler; it only appends, so the caller clears the
        /// combo first. Returns whether any key was added.
        /// </summary>
        private bool RefreshDeviceTypeComboBox(ComboBoxEx deviceTypeComboBox, Document doc)
        {
            bool isHavingDeviceProp = false;

            foreach (var propItem in doc.DeviceProperties)
            {
                deviceTypeComboBox.Items.Add(propItem.Key);
            }

            if (deviceTypeComboBox.Items.Count > 0)
            {
                isHavingDeviceProp = true;
                deviceTypeComboBox.SelectedIndex = 0;
            }

            return isHavingDeviceProp;
        }

        /// <summary>
        /// Leaves DeviceProp unchanged when the target's document is not loaded, and sets it to
        /// null when the document has no property for the selected device type.
        /// </summary>
        private void RefreshAddressNumericUpDown(int programFileSelectedIndex, string deviceTypeSelectedText, WNVNumericUpDownControl addressNumericUpDown)
        {
            Document doc;
            string tceProgramName = this.batchMonitorDialog.cmbTarget.Items[programFileSelectedIndex].ToString();

            if (TCEManager.Instance.DocMgr.Documents.TryGetValue(tceProgramName, out doc))
            {
                IDeviceProperty deviceProperty;
                if (doc.DeviceProperties.TryGetValue(deviceTypeSelectedText, out deviceProperty))
                {
                    addressNumericUpDown.DeviceProp = deviceProperty;
                }
                else
                {
                    addressNumericUpDown.DeviceProp = null;
                }
            }
        }

        /// <summary>
        /// Excludes AB native tag, AB Micro800 and DRAVEVIO protocol targets. Selecting index 0 fires
        /// cmbTarget_SelectedIndexChanged.
        /// </summary>
        private void RefreshTargetComboBox(ComboBoxEx targetComboBox)
        {
            targetComboBox.Items.Clear();
            foreach (var tceProgramFile in this.tceProgramFiles)
            {
                if (tceProgramFile.IsABNativeTag() ||
                    tceProgramFile.IsABMicro800ControllerTag() ||
                    tceProgramFile.IsDRAVEVIOProtocol())
                {
                    continue;
                }

                targetComboBox.Items.Add(tceProgramFile.Name);
            }

            if (targetComboBox.Items.Count > 0)
            {
                targetComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Form.Shown fires only the first time a form is displayed, and this dialog is hidden
        /// rather than closed, so the grid layout is built once per handler, using the hexadecimal
        /// and binary visibility stored on an earlier close.
        /// </summary>
        private void BatchMonitorDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                bool hexaVisible = MonitorManagerCDC.Instance.BatchMonitorDialogCDC.HexadecimalVisible;
                bool binaryVisible = MonitorManagerCDC.Instance.BatchMonitorDialogCDC.BinaryVisible;
                this.LoadDesignDatagridForMonitorList(this.batchMonitorDialog.dgvMonitors, this.DataSource, hexaVisible, binaryVisible);
                // Column 2 is hidden after the layout is loaded, so each layout load is followed
                // by hiding it again.
                this.monitorDataGridView.dataGridView.Columns[2].Visible = false;

                this.RefreshBtnValueLocation(this.monitorDataGridView.dataGridView, this.monitorDataGridView);

                // The device warning comes last so that it opens over the finished dialog.
                MonitorControlHandler.Instance.ShowMonitorMax64DeviceWarningDialog(this.batchMonitorDialog);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
    }
}
