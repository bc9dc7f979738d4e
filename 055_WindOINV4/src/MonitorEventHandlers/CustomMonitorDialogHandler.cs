/*
 * Runs a non-modal custom monitor window with two parts: a grid of monitored device entries held
 * in the base class's DataSource dictionary, keyed by CDC store address, and a side list of saved
 * device lists held in MonitorManagerCDC.Instance.CSVFileList and written as CSV files in the
 * monitor folder. The constructor builds the dialog once, restores its layout and wires every
 * handler. OpenCustomMonitorDialog binds the grid to WNVMonitorManager.Instance.CustomDeviceData
 * and shows the window, and closing only hides it and saves layout and column visibility. Entries
 * come from the tag editor, a typed address, scripts or an import, and the Delete key removes
 * them. After most edits, UpdateCustomDeviceData pushes the dictionary back into CustomDeviceData
 * and recomputes the monitor flags.
 */
namespace WindOINV4.MonitorEventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.ScriptManager.Interfaces;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.DialogManager;
    using WindOINV3.PictureManager.Handlers;
    using WindOINV3.ProjectDB;
    using WindOINV4.MonitorManager;
    using WindOINV4.TagManager;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using TCE;
    using TCE.ICore.Data;
    using TCE.ICore.Interfaces;
    using Data.Core;

    /// <summary>
    /// This class is used to handle CustomMonitorDialog.
    /// </summary>
    public class CustomMonitorDialogHandler : ScreenMonitorDialogHandler
    {
        #region Private properties

        /// <summary>
        /// CustomMonitorDialog Object.
        /// </summary>
        private CustomMonitorDialog customMonitorDialog;

        /// <summary>
        ///  monitorDataGridView Object
        /// </summary>
        private MonitorDataGridView monitorDataGridView;

        /// <summary>
        /// DataGridView Object of CustomMonitorDialog.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewBody;

        /// <summary>
        /// This field holds the csv file path.
        /// </summary>
        private string csvFilePath;

        /// <summary>
        /// The form previous Height.
        /// </summary>
        private int previousHeight;

        #endregion Private properties

        #region Properties

        /// <summary>
        /// This field holds if the device list is reset.
        /// </summary>
        private bool isDeviceListReset;

        /// <summary>
        /// Gets or sets the isDeviceListReset.
        /// </summary>
        public bool IsDeviceListReset
        {
            get
            {
                return isDeviceListReset;
            }

            set
            {
                // SetCustomMonitorDialog reads this flag on the next construction or open. When
                // the saved-list grid has rows, it selects the first row and sets the flag back to
                // false, so one assignment affects only one open.
                isDeviceListReset = value;
            }
        }

        /// <summary>
        /// This field holds the binding source object.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// This field holds the currently selected RowIndex in the Device List.
        /// </summary>
        private int selectedRowIndexList = -1;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CustomMonitorDialogHandler class.
        /// </summary>
        public CustomMonitorDialogHandler()
        {
            // One dialog instance lives as long as this handler. Closing only hides it, so
            // OpenCustomMonitorDialog shows the same form and controls again.
            customMonitorDialog = new CustomMonitorDialog();
            // These cached references point at controls inside the dialog. All later handlers use
            // them, so they must be set before SetCustomMonitorDialog and SubscribeEvents run.
            monitorDataGridView = customMonitorDialog.dgvMonitors;
            monitorDataGridView.IsShowDevice = true;
            dataGridViewBody = monitorDataGridView.dataGridView;
            // Localized strings are applied before the title is formatted and before the layout is
            // restored.
            MultiLanguage.Default.UpdateStrings(customMonitorDialog);
            WindOINV3.CDC.Helper.FormatMonitorDialogTitleBySimulator(customMonitorDialog);
            SetCustomMonitorDialog();
            // Handlers are attached last, after every cached control reference exists. This
            // constructor is the only caller, so no handler is ever attached twice.
            SubscribeEvents();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// This method is to set CustomMonitor dialog.
        /// </summary>
        private void SetCustomMonitorDialog()
        {
            // This local refers to the same control as the monitorDataGridView field.
            MonitorDataGridView monitorDataGridView2 = customMonitorDialog.dgvMonitors;
            // Simulator mode keeps its layout in a separate ini file, so simulator and normal
            // window positions are saved independently. SaveCustomDialogInfomation picks the file
            // the same way and uses the same section name, and the two must stay in step.
            string configurationFile = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            // restore the saved dialog position and size, otherwise use the minimum size centered on screen
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out Point dlgLocation, out Size dlgSize, "CUSTOMERMONITORDIALOGSTATE", configurationFile))
            {
                customMonitorDialog.StartPosition = FormStartPosition.Manual;
                customMonitorDialog.Location = dlgLocation;
                customMonitorDialog.Size = dlgSize;
            }
            else
            {
                // With no saved layout, the window starts at its minimum size. For example, a
                // 1920x1040 working area and an 800x600 dialog give the location ((1920-800)/2,
                // (1040-600)/2) = (560, 220).
                customMonitorDialog.Size = customMonitorDialog.MinimumSize;

                // Center on screen
                int xpos = (Screen.PrimaryScreen.WorkingArea.Width - customMonitorDialog.Width) / 2;
                int ypos = (Screen.PrimaryScreen.WorkingArea.Height - customMonitorDialog.Height) / 2;
                customMonitorDialog.Location = new Point(xpos, ypos);
            }

            // This method runs on construction and again on every open, so the single comment item
            // is added only while the list is empty, to avoid duplicates. Index 0 below relies on
            // that one item.
            if (monitorDataGridView2.checkedListBoxComment.Items.Count == 0)
            {
                monitorDataGridView2.checkedListBoxComment.Items.AddRange(new object[] {
                XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMENT_50"),
                });
            }

            // The check mark restores CommentVisible, which SaveCustomDialogInfomation stored from
            // the visibility of grid column 1 when the window was last closed.
            monitorDataGridView2.checkedListBoxComment.SetItemChecked(0, MonitorManagerCDC.Instance.CustomMonitorDialogCDC.CommentVisible);

            // The first saved list is selected only on request and only when the list is not
            // empty, because Rows[0] would not exist otherwise.
            if (isDeviceListReset && customMonitorDialog.dgvDeviceAddress.Rows.Count > 0)
            {
                customMonitorDialog.dgvDeviceAddress.Rows[0].Cells[0].Selected = true;
                isDeviceListReset = false;
            }
        }

        /// <summary>
        /// Save Custom Dialog Information.
        /// </summary>
        private void SaveCustomDialogInfomation()
        {
            MonitorDataGridView monitorDataGridView2 = customMonitorDialog.dgvMonitors;
            string configurationFile = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            // While the grid has two or fewer columns, nothing is saved, not even the window
            // position and size. The column indexes below assume the layout built by
            // LoadDesignDatagridForMonitorList.
            if (monitorDataGridView2.dataGridView.Columns.Count <= 2)
            {
                return;
            }

            bool commentVisible = monitorDataGridView2.dataGridView.Columns[1].Visible; // column 1 is Comment
            // Columns 5 and 6 are read as the hexadecimal and binary columns.
            // CustomMonitorDialog_Shown passes these saved flags back into
            // LoadDesignDatagridForMonitorList when it builds the grid.
            bool hex = monitorDataGridView2.dataGridView.Columns[5].Visible;
            bool bin = monitorDataGridView2.dataGridView.Columns[6].Visible;
            // The position is written under the same section name that SetCustomMonitorDialog
            // reads, so the next open restores this location and size.
            ConfigurationDataBase.Default.SetDialogPositionAndSize(customMonitorDialog.Location, customMonitorDialog.Size, "CUSTOMERMONITORDIALOGSTATE", configurationFile);
            MonitorManagerCDC.Instance.CustomMonitorDialogCDC.CommentVisible = commentVisible;
            MonitorManagerCDC.Instance.CustomMonitorDialogCDC.HexadecimalVisible = hex;
            MonitorManagerCDC.Instance.CustomMonitorDialogCDC.BinaryVisible = bin;
        }

        /// <summary>
        /// Open Custom Monitor Dialog
        /// </summary>
        /// <param name="owner">owner.</param>
        public void OpenCustomMonitorDialog(Form owner)
        {
            // Marks the custom monitor as active. CloseCustomMonitorDialog clears this flag again.
            WNVMonitorManager.Instance.IsUseCustomMonitor = true;
            // Monitor flags are set up front only when a custom list already exists.
            // RefreshCustomMonitorDialog below sets GlobalMonitorDeviceData in every case.
            if (WNVMonitorManager.Instance.CustomDeviceData.MonitorCDCList != null)
            {
                SetIsMonitorFlag(customMonitorDialog.dgvMonitors.dataGridView);
                GlobalMonitorDeviceData = WNVMonitorManager.Instance.CustomDeviceData;
            }

            // Binding happens before the layout is reapplied and before the form is shown, so the
            // window appears with current data at its saved position.
            RefreshCustomMonitorDialog();
            SetCustomMonitorDialog();
            customMonitorDialog.Owner = owner;
            // Show is non-modal, so the caller returns at once. Setting Owner keeps the dialog
            // tied to the owner form.
            customMonitorDialog.Show();
        }

        /// <summary>
        /// Close Custom Monitor Dialog.
        /// </summary>
        public void CloseCustomMonitorDialog()
        {
            if (customMonitorDialog != null)
            {
                // The form is hidden, not closed, which keeps the instance and its wired handlers
                // available for OpenCustomMonitorDialog.
                customMonitorDialog.Hide();
            }

            WNVMonitorManager.Instance.IsUseCustomMonitor = false;
            WNVMonitorManager.Instance.IsCustomMonitorDeviceChanged = false;
            // Layout and column visibility are saved after hiding. A hidden form still reports its
            // last Location and Size.
            SaveCustomDialogInfomation();
            // The ribbon button and the simulator button for the custom monitor are reset to the
            // off state, matching the cleared IsUseCustomMonitor flag.
            MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem(false, "ButtonOnlineCustom");
            MonitorDelegate.Instance.ToSetSimulatorButtonItem(false, "btnCustom");
        }

        /// <summary>
        /// Refresh CustomMonitor Dialog
        /// </summary>
        public void RefreshCustomMonitorDialog()
        {
            // DataSource is assigned the same dictionary object as
            // CustomDeviceData.MonitorCDCList. Adding or removing grid entries therefore changes
            // CustomDeviceData directly until DataSource is replaced by another dictionary.
            DataSource = WNVMonitorManager.Instance.CustomDeviceData.MonitorCDCList;
            GlobalMonitorDeviceData = WNVMonitorManager.Instance.CustomDeviceData;
            if (DataSource == null)
            {
                bindingSource.DataSource = null;
            }
            else
            {
                // This binds to the dictionary's Values collection. RefreshDataGridViewMonitor
                // binds to a projection of the same values, and each later change needs one of
                // these two methods called again.
                bindingSource.DataSource = DataSource.Values;
            }

            dataGridViewBody.DataSource = bindingSource;
            bindingSource.AllowNew = true;
            dataGridViewBody.Refresh();
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// SubscribeEvents
        /// </summary>
        private void SubscribeEvents()
        {
            // Shown is raised only the first time a form is displayed. Because this dialog is
            // hidden and reshown, CustomMonitorDialog_Shown runs once per handler instance.
            customMonitorDialog.Shown += CustomMonitorDialog_Shown;
            customMonitorDialog.ResizeEnd += new EventHandler(customMonitorDialog_ResizeEnd);
            new MonitorDataGridView().dataGridView.DataSource = DataSource;
            dataGridViewBody.KeyDown += new KeyEventHandler(dataGridViewBody_KeyDown);
            dataGridViewBody.CurrentCellChanged += new EventHandler(dataGridViewBody_CurrentCellChanged);
            dataGridViewBody.SelectionChanged += new EventHandler(dataGridViewBody_SelectionChanged);
            // btnDevice and txtDevice here are the in-grid editor for an existing row. They are
            // different from the dialog-level btnDevice wired further down, which adds a new
            // entry.
            monitorDataGridView.btnDevice.Click += new EventHandler(btnDeviceMonitor_Click);
            monitorDataGridView.txtDevice.Leave += new EventHandler(txtDevice_Leave);
            AddCommonEventHandler(monitorDataGridView, dataGridViewBody);
            // The DataSourceChanged handler runs only when the grid's DataSource reference
            // changes. It decides whether Add To List is enabled.
            dataGridViewBody.DataSourceChanged += new EventHandler(dataGridViewBody_DataSourceChanged);
            customMonitorDialog.btnClear.Click += new EventHandler(btnClear_Click);
            customMonitorDialog.btnDevice.Click += new EventHandler(btnDevice_Click);
            customMonitorDialog.btnScript.Click += new EventHandler(btnScript_Click);
            customMonitorDialog.btnImport.Click += new EventHandler(btnImport_Click);
            customMonitorDialog.btnExport.Click += new EventHandler(btnExport_Click);
            customMonitorDialog.btnAddToList.Click += new EventHandler(btnAddToList_Click);
            customMonitorDialog.dgvDeviceAddress.SelectionChanged += new EventHandler(dgvDeviceAddress_SelectionChanged);
            // A double-click on a saved list opens the name dialog for it. The Delete key on that
            // grid removes the list and its CSV file.
            customMonitorDialog.dgvDeviceAddress.CellDoubleClick += new DataGridViewCellEventHandler(dgvDeviceAddress_CellDoubleClick);
            customMonitorDialog.dgvDeviceAddress.KeyDown += new KeyEventHandler(dgvDeviceAddress_KeyDown);
            customMonitorDialog.FormClosing += new FormClosingEventHandler(customMonitorDialog_FormClosing);
        }

        /// <summary>
        /// ResizeEnd event
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void customMonitorDialog_ResizeEnd(object sender, EventArgs e)
        {
            // Height changed.
            if (previousHeight != customMonitorDialog.Height)
            {
                // A height change drops batch monitoring. The monitor flags are recomputed only
                // when there are 32 or more entries, so with 31 or fewer entries the flags are
                // left as they are.
                IsBatchMonitor = false;
                if (DataSource.Keys.Count >= 32)
                {
                    SetIsMonitorFlag(customMonitorDialog.dgvMonitors.dataGridView);
                }
            }

            // previousHeight starts at 0, so the first ResizeEnd always counts as a height change.
            previousHeight = customMonitorDialog.Height;
        }

        /// <summary>
        /// CurrentCellChanged
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void dataGridViewBody_CurrentCellChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX dataGridView1 = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
            // The cast requires the data grid's parent control to be the MonitorDataGridView that
            // owns the device text box and button.
            MonitorDataGridView dataGridView2 = (MonitorDataGridView)dataGridView1.Parent;
            DevComponents.DotNetBar.Controls.TextBoxX deviceTextBox = dataGridView2.txtDevice;
            DevComponents.DotNetBar.ButtonX deviceButton = dataGridView2.btnDevice;
            // The in-cell device editor stays visible only while the current cell is in the column
            // SelectedColumnOnDoubleClick. Moving to another column, or having no current cell,
            // hides it.
            if (dataGridView1.CurrentCell == null || dataGridView1.CurrentCell.ColumnIndex != SelectedColumnOnDoubleClick)
            {
                deviceTextBox.Visible = false;
                deviceButton.Visible = false;
            }
        }

        /// <summary>
        /// SelectionChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void dataGridViewBody_SelectionChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX dataGridView1 = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
            MonitorDataGridView dataGridView2 = (MonitorDataGridView)dataGridView1.Parent;
            DevComponents.DotNetBar.Controls.TextBoxX deviceTextBox = dataGridView2.txtDevice;
            DevComponents.DotNetBar.ButtonX deviceButton = dataGridView2.btnDevice;
            // Unlike the CurrentCellChanged handler, this hides the device editor on any selection
            // change, whatever the column.
            deviceTextBox.Visible = false;
            deviceButton.Visible = false;
        }

        /// <summary>
        /// FormClosing.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void customMonitorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CloseCustomMonitorDialog();
                // Setting Cancel on a close by the user keeps the form object alive, because CloseCustomMonitorDialog
                // only hides it, so the same dialog instance can be shown again by
                // OpenCustomMonitorDialog. If CloseCustomMonitorDialog throws, Cancel stays false
                // and the form really closes.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // When closing fails, the error is logged and Cancel stays false, so the form
                // closes for real.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// KeyDown.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void dataGridViewBody_KeyDown(object sender, KeyEventArgs e)
        {
            int rowIndex;
            string deviceAddress;
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case Keys.Tab:
                    // Tab moves focus straight to the Add To List button instead of stepping
                    // through grid cells.
                    customMonitorDialog.btnAddToList.Focus();
                    break;
                case Keys.Delete:
                    // Every selected cell is visited, so a row with several selected cells is
                    // looked up several times. Dictionary.Remove only returns false for a key that
                    // is already gone, so repeats are harmless.
                    for (int i = 0; i < monitorDataGridView.dataGridView.SelectedCells.Count; i++)
                    {
                        rowIndex = monitorDataGridView.dataGridView.SelectedCells[i].RowIndex;
                        if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value != null)
                        {
                            deviceAddress = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                            // The displayed address is turned back into the CDC store form because
                            // the dictionary keys use that form, not the display text.
                            string tempStr = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);
                            DataSource.Remove(tempStr);
                        }
                    }

                    // The grid is rebound once after the whole loop, so the row indexes read from
                    // SelectedCells stay valid while the loop runs.
                    RefreshDataGridViewMonitor();
                    // When the deletion leaves the dictionary empty, UpdateCustomDeviceData does
                    // not reassign CustomDeviceData.
                    UpdateCustomDeviceData();
                    break;
            }
        }

        /// <summary>
        /// This method handles the Device Button Click event.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">parameters of the event.</param>
        private void btnDeviceMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.ButtonX button = (DevComponents.DotNetBar.ButtonX)sender;
                MonitorDataGridView dataGridView = (MonitorDataGridView)button.Parent;
                // The first selected cell decides the row being edited. With no selection this
                // throws, and the catch below only logs the error.
                int r = dataGridView.dataGridView.SelectedCells[0].RowIndex;
                // devAddr holds the row's current address, which may be null for an empty row. It
                // is handed to the tag editor as the starting address and later used as the old
                // address to remove.
                string devAddr = dataGridView.dataGridView.Rows[r].Cells["DisplayDeviceAddress"].Value == null ? null : dataGridView.dataGridView.Rows[r].Cells["DisplayDeviceAddress"].Value.ToString();
                IDeviceProperty deviceProperty = new DeviceProperty();
                TCEManager.Instance.EditorFilter = "ALL";
                TCEEditorDlgHandler dlg = null;
                // devAddr is passed by ref, so after this call it holds whatever
                // ValidateDeviceAddress wrote out. That value is what UpdateDataGridViewMonitor
                // later removes as the old entry.
                ShowTCEforSelectedDeviceTypeForMonitor(ref dlg, ref devAddr, "ALL", customMonitorDialog);
                // The dialog result is checked right after the handler is created, with no
                // separate show call here.
                if (dlg.tceDialog.DialogResult == DialogResult.OK)
                {
                    dataGridView.txtDevice.Text = dlg.DeviceTagname;
                    string deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(dlg.DeviceTagname, null);

                    // Velledex addresses get their property from the address string itself and are
                    // flagged as Velledex devices. Other addresses use the property chosen in the
                    // tag editor.
                    if (NV3HelperFunctions.IsVelledexString(deviceAddress))
                    {
                        deviceProperty = NV3HelperFunctions.GetDevPropertyByVelledexAddr(deviceAddress);
                        deviceProperty.IsVelledexDevice = true;
                        UpdateDataGridViewMonitor(dlg.DeviceTagname, deviceProperty, devAddr, r);
                    }
                    else
                    {
                        UpdateDataGridViewMonitor(dlg.DeviceTagname, dlg.devProp, devAddr, r);
                    }

                    // The edited dictionary is pushed to CustomDeviceData only after a confirmed
                    // edit. A cancelled editor leaves the row and the data unchanged.
                    UpdateCustomDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// ShowTCEforSelectedDeviceTypeForMonitor
        /// </summary>
        /// <param name="dlg">dlg.</param>
        /// <param name="deviceAddress">Device address.</param>
        /// <param name="deviceFilter">Device Filter.</param>
        /// <param name="customMonitorDialog">Custom monitor dialog box.</param>
        /// <param name="isCDCStoreDevice">Whether the address is a CDC store address.</param>
        private static void ShowTCEforSelectedDeviceTypeForMonitor(ref TCEEditorDlgHandler dlg, ref string deviceAddress, string deviceFilter, CustomMonitorDialog customMonitorDialog, bool isCDCStoreDevice = false)
        {
            // deviceAddress is both the input and the out target, so the caller's variable is
            // overwritten with the validated form even when validation fails.
            bool valid = NV3HelperFunctions.ValidateDeviceAddress(deviceAddress, deviceFilter, out deviceAddress, isCDCStoreDevice);
            TCEManager.Instance.EditorFilter = deviceFilter;
            if (!valid)
            {
                // An address that fails validation is not offered to the tag editor, which then
                // opens with an empty address instead.
                dlg = new TCEEditorDlgHandler(NV3ProgramFiles.Default.ProgramFilesExceptABNativeTag, string.Empty, customMonitorDialog);
            }
            else
            {
                dlg = new TCEEditorDlgHandler(NV3ProgramFiles.Default.ProgramFilesExceptABNativeTag, deviceAddress, customMonitorDialog);
            }
        }

        /// <summary>
        /// Handle the Leave event of the device text box.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">parameters of the event.</param>
        private void txtDevice_Leave(object sender, EventArgs e)
        {
            try
            {
                string validDeviceString = string.Empty;
                IDeviceProperty deviceProperty = null;
                // When focus has moved to the row's device button, this Leave is ignored and
                // btnDeviceMonitor_Click does the edit instead. Without any selected cell there is
                // no row to update.
                if (!monitorDataGridView.btnDevice.Focused && monitorDataGridView.dataGridView.SelectedCells.Count > 0)
                {
                    int r = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                    var devAddr = monitorDataGridView.dataGridView.Rows[r].Cells["DisplayDeviceAddress"].Value != null ? monitorDataGridView.dataGridView.Rows[r].Cells["DisplayDeviceAddress"].Value.ToString() : null;
                    // When validation fails, deviceProperty stays null. UpdateDataGridViewMonitor
                    // then only resets the current cell and hides the editor, leaving the row
                    // unchanged.
                    if (NV3HelperFunctions.ValidateDeviceAddressInTCE(monitorDataGridView.txtDevice.Text, "ALL", out validDeviceString, out Document doc, false, false))
                    {
                        // Rows whose program file is an AB native tag, an AB Micro800 tag or an
                        // DRAVEVIO protocol are left with deviceProperty null, so
                        // UpdateDataGridViewMonitor keeps the row unchanged. A null doc is
                        // accepted here, but the non-Velledex branch below then reads
                        // doc.PrgFileName.
                        if (doc == null || !doc.PrgFile.IsABNativeTag() &&
                                            !doc.PrgFile.IsABMicro800ControllerTag() &&
                                            !doc.PrgFile.IsDRAVEVIOProtocol())
                        {
                            // The validated string is converted to CDC store form using the
                            // matched document. The Velledex check and the property lookup both
                            // use this converted form.
                            string deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(validDeviceString, doc);
                            if (NV3HelperFunctions.IsVelledexString(deviceAddress))
                            {
                                deviceProperty = NV3HelperFunctions.GetDevPropertyByVelledexAddr(deviceAddress);
                                deviceProperty.IsVelledexDevice = true;
                            }
                            else
                            {
                                string[] addressArr = null;

                                // For the host program file and the control-device program file,
                                // the address is passed through Remove1NCommunicationStationNo
                                // before the device property is looked up.
                                if (doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) ||
                                    doc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                                {
                                    TCEManager.Instance.Remove1NCommunicationStationNo(ref deviceAddress, ref addressArr);
                                }
                                deviceProperty = doc.GetDeviceProperty(deviceAddress, Common.Defines.DeviceAddressFormatType.INPUT_FORMAT);

                            }

                        }
                    }

                    // This runs whether or not validation succeeded, so leaving the text box
                    // always hides the editor and returns the current cell to the row's first
                    // column.
                    UpdateDataGridViewMonitor(validDeviceString, deviceProperty, devAddr, r);
                    UpdateCustomDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is to update DataGridView of MonitorDialog, called by btnDeviceMonitor_Click and txtDevice_Leave.
        /// </summary>
        /// <param name="displayDeviceAddress">device address</param>
        /// <param name="deviceProperty">Property of device address </param>
        /// <param name="oldDisplayDeviceAddress">old device address</param>
        /// <param name="rowIndex">row index to select.</param>
        private void UpdateDataGridViewMonitor(string displayDeviceAddress, IDeviceProperty deviceProperty, string oldDisplayDeviceAddress, int rowIndex = -1)
        {
            // An empty address or a missing property makes no change to the dictionary. The method
            // only moves the current cell to column 0 of rowIndex and hides the in-cell editor.
            if (displayDeviceAddress == string.Empty || deviceProperty == null)
            {
                dataGridViewBody.CurrentCell = monitorDataGridView.dataGridView[0, rowIndex];
                monitorDataGridView.txtDevice.Visible = false;
                monitorDataGridView.btnDevice.Visible = false;
                return;
            }

            // The new entry is built from the CDC store form of the displayed address, with no
            // data type set.
            MonitorCDC monitorCDC = WNVMonitorManager.MakeNewMonitorCDC(NV3HelperFunctions.GetDeviceAddressForCDCValues(displayDeviceAddress, null), eDataType.NONE, false);

            // The old entry is removed before the new one is added, so editing a row replaces its
            // address instead of adding a second entry.
            if (oldDisplayDeviceAddress != null)
            {
                DataSource.Remove(NV3HelperFunctions.GetDeviceAddressForCDCValues(oldDisplayDeviceAddress, null));
            }

            // When the new address already has an entry, nothing is added. For example, with rows
            // D0 and D1, editing the D1 row to D0 removes D1 and keeps the existing D0, leaving
            // one row.
            if (monitorCDC != null && !DataSource.Keys.Contains(monitorCDC.CDCStoreDeviceAddress))
            {
                // An entry with no DeviceStructList gets one built from its Word count. The
                // boolean output of that call is not used.
                if (monitorCDC.DeviceStructList == null)
                {
                    bool value;
                    AddDeviceStructByWordForStringType(monitorCDC, Convert.ToInt32(monitorCDC.Word), out value);
                }

                DataSource.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
            }

            // The rebinding selects column 0 of the edited row.
            RefreshDataGridViewMonitor(rowIndex);

        }

        /// <summary>
        /// This method is to handle CustomMonitorDialog shown event.
        /// </summary>
        private void CustomMonitorDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The saved hexadecimal and binary visibility choose which columns
                // LoadDesignDatagridForMonitorList shows. SaveCustomDialogInfomation later reads
                // them back from columns 5 and 6.
                bool hexVisible = MonitorManagerCDC.Instance.CustomMonitorDialogCDC.HexadecimalVisible;
                bool binVisible = MonitorManagerCDC.Instance.CustomMonitorDialogCDC.BinaryVisible;
                LoadDesignDatagridForMonitorList(customMonitorDialog.dgvMonitors, DataSource, hexVisible, binVisible);
                customMonitorDialog.dgvMonitors.dataGridView.MultiSelect = true;
                // The saved-list grid is built here, on the first Shown only. This also loads the
                // first saved list into the monitor grid.
                InitializeDgvDeviceAddress();
                MonitorControlHandler.Instance.ShowMonitorMax64DeviceWarningDialog(customMonitorDialog);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is to add data to datagridview of CustomMonitorDialog.
        /// </summary>
        private void dgvDeviceAddress_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting CurrentCell in PopulateDgvDeviceAddress also raises this event.
                // Rebuilding the saved-list grid therefore reloads the monitor grid from whichever
                // list ends up selected.
                if (customMonitorDialog.dgvDeviceAddress.SelectedCells.Count > 0)
                {
                    selectedRowIndexList = customMonitorDialog.dgvDeviceAddress.SelectedCells[0].RowIndex;
                    if (selectedRowIndexList < 0)
                    {
                        return;
                    }

                    // The first cell's text is used as the key into CSVFileList. A list name
                    // missing from that dictionary throws, and the error is only logged.
                    string key = (string)customMonitorDialog.dgvDeviceAddress[0, selectedRowIndexList].Value;
                    // The selected saved list is copied entry by entry with Clone. The monitor
                    // grid then works on its own entry objects, not those stored in CSVFileList.
                    Dictionary<string, MonitorCDC> newDataSource = MonitorManagerCDC.Instance.CSVFileList[key].ToDictionary(entry => entry.Key, entry => (MonitorCDC)entry.Value.Clone());
                    // Replacing DataSource discards the current grid contents.
                    // UpdateCustomDeviceData below hands the new dictionary to CustomDeviceData
                    // when it is not empty.
                    DataSource = newDataSource;
                    RefreshDataGridViewMonitor();
                    UpdateCustomDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is to handle double click on a row of the device list.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void dgvDeviceAddress_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                selectedRowIndexList = e.RowIndex;
                // A header double-click reports row -1 and is ignored.
                if (selectedRowIndexList < 0)
                {
                    return;
                }

                // The path is the monitor folder plus a separator. For example, folder Monitor and
                // the new name List1 give the file Monitor\List1.csv below.
                csvFilePath = string.Concat(WNVMonitorManager.Instance.MonitorFolderPath, Path.DirectorySeparatorChar);
                // The name dialog receives the current grid contents, which after a list selection
                // are clones of that saved list.
                DeviceListNameSettingDialog deviceListNameSettingDialog = new DeviceListNameSettingDialog(selectedRowIndexList, DataSource, csvFilePath, customMonitorDialog.dgvMonitors.dataGridView);
                if (deviceListNameSettingDialog.ShowDialog() == DialogResult.OK)
                {
                    // The saved-list grid is rebuilt from CSVFileList, so it shows whatever that
                    // dictionary holds once the name dialog has closed.
                    PopulateDgvDeviceAddress(deviceListNameSettingDialog.SeledtedRowIndex);
                    string newFileName = csvFilePath + deviceListNameSettingDialog.NewName + ".csv";
                    // The grid contents are written under the new name. A file under the old name
                    // is not deleted here.
                    MonitorManagerCDC.Instance.WriteCSV(DataSource, newFileName);
                    MonitorDelegate.Instance.ToSetProjectModified(true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// KeyDown.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e.</param>
        private void dgvDeviceAddress_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int rowIndex;
                DevComponents.DotNetBar.Controls.DataGridViewX dataGridView1 = customMonitorDialog.dgvDeviceAddress;
                this.csvFilePath = string.Concat(WNVMonitorManager.Instance.MonitorFolderPath, Path.DirectorySeparatorChar);
                // Only the first selected row's list is removed, even when several cells are
                // selected.
                if (e.KeyCode == Keys.Delete && dataGridView1.SelectedCells.Count > 0)
                {
                    rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                    // The row text is both the CSVFileList key and the file name without its .csv
                    // extension.
                    string fileName = dataGridView1.Rows[rowIndex].Cells[0].Value.ToString();
                    MonitorManagerCDC.Instance.CSVFileList.Remove(fileName);
                    // File.Delete does not throw for a missing file, so a list that was never
                    // written is still removed from the dictionary without error.
                    File.Delete(this.csvFilePath + fileName + ".csv");
                    IEnumerable<ValueWrapper<string>> q = MonitorManagerCDC.Instance.CSVFileList.Keys.ToList().Select(str => new ValueWrapper<string>(str));
                    customMonitorDialog.dgvDeviceAddress.DataSource = q.ToList();
                    // Clearing also empties CustomDeviceData.MonitorCDCList, so deleting a list
                    // stops monitoring of whatever the grid was showing.
                    ClearMonitorDataGridView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Method to initialize the DgvDeviceAddress
        /// </summary>
        private void InitializeDgvDeviceAddress()
        {
            // The saved-list grid is rebuilt with exactly one column. AutoGenerateColumns is
            // turned off so binding does not add more columns.
            customMonitorDialog.dgvDeviceAddress.Columns.Clear();
            customMonitorDialog.dgvDeviceAddress.AutoGenerateColumns = false;

            string displayDeviceAddressString = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_1_50");
            customMonitorDialog.dgvDeviceAddress.Columns.Add("DisplayDeviceAddress", displayDeviceAddressString);
            customMonitorDialog.dgvDeviceAddress.Columns[0].DataPropertyName = "DeviceAddress";
            customMonitorDialog.dgvDeviceAddress.Columns[0].Resizable = DataGridViewTriState.True;
            // Setting the minimum width to the grid width makes the single column span the whole
            // grid.
            customMonitorDialog.dgvDeviceAddress.Columns[0].MinimumWidth = customMonitorDialog.dgvDeviceAddress.Width;
            // The header's selection colour matches the background, so the header never shows as
            // highlighted.
            customMonitorDialog.dgvDeviceAddress.ColumnHeadersDefaultCellStyle.SelectionBackColor = customMonitorDialog.dgvDeviceAddress.BackgroundColor;

            // The first saved list is selected when any list exists.
            PopulateDgvDeviceAddress(0);

            if (customMonitorDialog.dgvDeviceAddress.Rows.Count > 0)
            {
                string key = (string)customMonitorDialog.dgvDeviceAddress[0, 0].Value;
                // Unlike dgvDeviceAddress_SelectionChanged, this assigns the stored dictionary
                // itself rather than clones. Grid edits made before another list is selected
                // therefore change the dictionary held in CSVFileList.
                DataSource = MonitorManagerCDC.Instance.CSVFileList[key];
                RefreshDataGridViewMonitor();
                UpdateCustomDeviceData();
            }
        }

        /// <summary>
        /// Populate DgvDeviceAddress.
        /// </summary>
        /// <param name="selectedIndex">selectedIndex.</param>
        private void PopulateDgvDeviceAddress(int selectedIndex)
        {
            // The grid is bound to a fresh list of wrappers built from the current CSVFileList
            // keys. Each call rebuilds the grid rather than updating rows in place.
            List<string> l = MonitorManagerCDC.Instance.CSVFileList.Keys.ToList();
            IEnumerable<ValueWrapper<string>> q = l.Select(str => new ValueWrapper<string>(str));
            customMonitorDialog.dgvDeviceAddress.DataSource = q.ToList();

            if (l.Count > 0)
            {
                // A negative index or one past the end selects the last row. For example, with 3
                // lists, -1 or 5 selects row 2, while 1 selects row 1.
                if (selectedIndex < 0)
                {
                    customMonitorDialog.dgvDeviceAddress.CurrentCell = customMonitorDialog.dgvDeviceAddress.Rows[l.Count - 1].Cells[0];
                }
                else if (customMonitorDialog.dgvDeviceAddress.RowCount - 1 < selectedIndex)
                {
                    customMonitorDialog.dgvDeviceAddress.CurrentCell = customMonitorDialog.dgvDeviceAddress.Rows[l.Count - 1].Cells[0];
                }
                else
                {
                    customMonitorDialog.dgvDeviceAddress.CurrentCell = customMonitorDialog.dgvDeviceAddress.Rows[selectedIndex].Cells[0];
                }
            }
            else
            {
                // With no saved lists there is no current cell, so nothing is selected and no list
                // is loaded.
                customMonitorDialog.dgvDeviceAddress.CurrentCell = null;
            }
        }

        /// <summary>
        /// This method is to handle click event of btnImport of CustomMonitorDialog.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceListDialogHandler deviceListDialogHandler;
                // DeviceListDialogHandler receives the live DataSource dictionary. Its result is
                // checked right after construction.
                deviceListDialogHandler = new DeviceListDialogHandler(DataSource, customMonitorDialog);
                if (deviceListDialogHandler.DeviceListDialog.DialogResult == DialogResult.OK)
                {
                    // The grid is rebound and the data pushed to CustomDeviceData only when the
                    // import dialog ends with OK.
                    RefreshDataGridViewMonitor();
                    UpdateCustomDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Refresh DataGridView of MonitorDialog.
        /// </summary>
        private void RefreshDataGridViewMonitor(int rowIndex = -1)
        {
            // The grid is bound to a projection of the dictionary values. Every change to
            // DataSource needs another call here before the grid shows it.
            bindingSource.DataSource = DataSource.Select(d => d.Value);
            dataGridViewBody.DataSource = bindingSource;
            bindingSource.AllowNew = true;
            // The default -1 leaves the current cell where binding put it. Any other value moves
            // it to column 0 of that row.
            if (rowIndex != -1)
            {
                dataGridViewBody.CurrentCell = monitorDataGridView.dataGridView[0, rowIndex];
            }

            dataGridViewBody.Refresh();
            // After this call Add To List is enabled whatever DataSource holds.
            // EnableButtonAddToList runs only when the grid's DataSource reference changes.
            customMonitorDialog.btnAddToList.Enabled = true;
        }

        /// <summary>
        /// Event for AddToList button click event
        /// </summary>
        /// <param name="sender">button object.</param>
        /// <param name="e">event arg.</param>
        private void btnAddToList_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = -1;
                // The grid contents are copied with Clone, so later grid edits do not change what
                // is written to the CSV file.
                Dictionary<string, MonitorCDC> monitorList = DataSource.ToDictionary(entry => entry.Key, entry => (MonitorCDC)entry.Value.Clone());
                this.csvFilePath = string.Concat(WNVMonitorManager.Instance.MonitorFolderPath, Path.DirectorySeparatorChar);
                // -1 is passed as the row index, where the double-click handler passes the clicked
                // row.
                DeviceListNameSettingDialog deviceListNameSettingDialog = new DeviceListNameSettingDialog(rowIndex, monitorList, csvFilePath, customMonitorDialog.dgvMonitors.dataGridView);
                deviceListNameSettingDialog.ShowDialog();
                if (deviceListNameSettingDialog.DialogResult == DialogResult.OK)
                {
                    // The list is rebuilt with the last selected row. When no row was ever
                    // selected this is -1, which selects the last list.
                    PopulateDgvDeviceAddress(this.selectedRowIndexList);
                    string newFileName = csvFilePath + deviceListNameSettingDialog.NewName + ".csv";
                    // The cloned snapshot, not the live DataSource, is written to the new file.
                    MonitorManagerCDC.Instance.WriteCSV(monitorList, newFileName);
                    MonitorDelegate.Instance.ToSetProjectModified(true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event for Clear button click event
        /// </summary>
        /// <param name="sender">button object.</param>
        /// <param name="e">event argument.</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The order matters here. Clearing first stores an empty dictionary in
                // CustomDeviceData, and RefreshCustomMonitorDialog then reads that empty
                // dictionary back and binds it.
                ClearMonitorDataGridView();
                RefreshCustomMonitorDialog();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Clear the custom monitor Data.
        /// </summary>
        private void ClearMonitorDataGridView()
        {
            // A new empty dictionary replaces DataSource, so a saved list that DataSource pointed
            // to is not emptied.
            this.DataSource = new Dictionary<string, MonitorCDC>();
            // Binding the dictionary directly, bypassing bindingSource, changes the grid's
            // DataSource reference. DataSourceChanged then fires and disables Add To List because
            // the dictionary is empty.
            dataGridViewBody.DataSource = DataSource;
            // Clearing the saved-list selection means the next click on the same list raises
            // SelectionChanged and reloads it.
            customMonitorDialog.dgvDeviceAddress.ClearSelection();
            // Unlike UpdateCustomDeviceData, this stores the dictionary even though it is empty.
            WNVMonitorManager.Instance.CustomDeviceData.MonitorCDCList = DataSource;
        }

        /// <summary>
        /// DataSourceChanged.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void dataGridViewBody_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                EnableButtonAddToList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enable/Disable button Add to list.
        /// </summary>
        private void EnableButtonAddToList()
        {
            // Add To List is disabled when there is no dictionary, when the grid has no data
            // source, or when the dictionary has no entries.
            if (DataSource == null || dataGridViewBody.DataSource == null || DataSource.Count == 0)
            {
                customMonitorDialog.btnAddToList.Enabled = false;
            }
            else
            {
                customMonitorDialog.btnAddToList.Enabled = true;
            }
        }

        /// <summary>
        /// UpdateCustomDeviceData.
        /// </summary>
        private void UpdateCustomDeviceData()
        {
            // Batch monitoring is dropped on every call. With an empty dictionary, the monitor
            // flags and CustomDeviceData are left untouched.
            IsBatchMonitor = false;
            if (DataSource.Count > 0)
            {
                SetIsMonitorFlag(customMonitorDialog.dgvMonitors.dataGridView);
                // CustomDeviceData receives the same dictionary object as DataSource, so later
                // in-place edits reach it without another assignment.
                WNVMonitorManager.Instance.CustomDeviceData.MonitorCDCList = DataSource;
                GlobalMonitorDeviceData = WNVMonitorManager.Instance.CustomDeviceData;
            }
        }

        /// <summary>
        /// This method is to handle button click event of btnDevice of CustomMonitorDialog.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceAddress;
                string deviceComment;
                IDeviceProperty deviceProperty = new DeviceProperty();
                TCEManager.Instance.EditorFilter = "ALL";
                // The tag editor opens with no starting address. Its result is read right after
                // the handler is created.
                TCEEditorDlgHandler dlg = new TCEEditorDlgHandler(NV3ProgramFiles.Default.ProgramFilesExceptABNativeTag, customMonitorDialog);
                if (dlg.tceDialog.DialogResult == DialogResult.OK)
                {
                    string addressString = NV3HelperFunctions.GetDeviceAddressForCDCValues(dlg.DeviceTagname, null);
                    // Velledex addresses keep the CDC form as the display address and get no
                    // comment. Other devices use the tag name and comment chosen in the editor.
                    if (NV3HelperFunctions.IsVelledexString(addressString))
                    {
                        deviceAddress = addressString;
                        deviceProperty = NV3HelperFunctions.GetDevPropertyByVelledexAddr(addressString);
                        deviceProperty.IsVelledexDevice = true;
                        deviceComment = string.Empty;
                    }
                    else
                    {
                        deviceProperty = dlg.devProp;
                        deviceAddress = dlg.DeviceTagname;
                        deviceComment = dlg.DeviceComment;
                        // The flag is set on the property object returned by the editor itself.
                        deviceProperty.IsVelledexDevice = false;
                    }

                    // An address that is already in the grid is ignored without any message.
                    if (!DataSource.ContainsKey(addressString))
                    {
                        MonitorCDC monitorCDC = new MonitorCDC(deviceAddress, deviceProperty, addressString, deviceComment, eDataType.NONE);
                        if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                        {
                            string[] addressArray = monitorCDC.DisplayDeviceAddress.Split(":".ToCharArray());
                            if (addressArray.Length >= 2 && addressArray[0].ToString().Trim() == "0") // If deviceAddress contains controlstation no. Ex: 0:Q000
                            {
                                monitorCDC.DisplayDeviceAddress = monitorCDC.DisplayDeviceAddress.Substring(addressArray[0].Length + 1);  // Removing ControlStation number from the Address string
                            }
                        }

                        // The key is the CDC store form (addressString), even for the non-Velledex
                        // case where the display address is the raw tag name.
                        DataSource.Add(addressString, monitorCDC);

                        RefreshDataGridViewMonitor();
                        UpdateCustomDeviceData();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is to handle button click event of btnScript of CustomMonitorDialog.
        /// </summary>
        private void btnScript_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> devices = new List<string>();
                // The script manager returns the chosen script ids. A value of -1 marks no
                // selection and is skipped below.
                var monitorScript = MonitorDelegate.Instance.ToShowScriptManagerDialogForMonitor(-1, customMonitorDialog, true);
                foreach (int scriptId in monitorScript)
                {
                    if (scriptId != -1)
                    {
                        IScript script = MonitorDelegate.Instance.ToGetScriptListWNV()[scriptId];
                        // Used devices are looked up by the script's own ScriptId. Entries with an
                        // empty device name are skipped.
                        foreach (WindLDR.ScriptManager.ScriptCompiler.UsedDeviceInfo deviceInfo in script.ArrUsedDevicesInfo[script.ScriptId])
                        {
                            if (!string.IsNullOrEmpty(deviceInfo.m_sDeviceName))
                            {
                                devices.Add(deviceInfo.m_sDeviceName);
                            }
                        }
                    }
                }

                // Duplicates across scripts are removed before adding, so each address prompts at
                // most once. For example, two scripts that both use D0 yield a single D0.
                devices = devices.Distinct().ToList();
                RefreshDataSource(devices);
                RefreshDataGridViewMonitor();
                UpdateCustomDeviceData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is to refresh dataSource.
        /// </summary>
        /// <param name="deviceList">the list of device.</param>
        private void RefreshDataSource(List<string> deviceList)
        {
            MonitorCDC monitorCDC;
            string deviceAddress = string.Empty;
            // isSingleDevice is true only for a one-device list and is passed to
            // ConfirmationMessageBoxHandler.
            bool isSingleDevice = true;
            bool isImport = false;
            if (deviceList.Count > 1)
            {
                isSingleDevice = false;
            }

            Document result;
            for (int i = 0; i < deviceList.Count; i++)
            {
                deviceAddress = deviceList[i];
                // A device with no matching program file leaves result null and is still added.
                NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceAddress, out result, true, null);
                // AB native, AB Micro800 and DRAVEVIO protocol devices are never added from scripts.
                if (result == null || (!result.PrgFile.IsABNativeTag() &&
                                       !result.PrgFile.IsABMicro800ControllerTag() &&
                                       !result.PrgFile.IsDRAVEVIOProtocol()))
                {
                    // When MakeNewMonitorCDC returns null, the device is skipped without a
                    // message.
                    monitorCDC = WNVMonitorManager.MakeNewMonitorCDC(deviceAddress, eDataType.NONE, false);
                    if (monitorCDC != null)
                    {
                        // Only an address already in the grid opens a prompt. New addresses are
                        // added directly below.
                        if (DataSource.ContainsKey(monitorCDC.CDCStoreDeviceAddress))
                        {
                            ConfirmationMessageBoxHandler cmbDialog = new ConfirmationMessageBoxHandler(isSingleDevice, customMonitorDialog);
                            cmbDialog.ShowConformationDialog(XMLResourceManager.Default.GetMLString("WNV_ERROR_EXISTED_DEVICE_ADDRESS_50").Replace("{0}", deviceAddress));
                            switch (cmbDialog.Result)
                            {
                                case ConfirmationDialogBoxResult.YesToAll:
                                    // "Yes for all" restarts from the current index and adds or
                                    // overwrites every remaining device without asking again, then
                                    // stops the outer loop. DRAVEVIO addresses are skipped in this pass
                                    // only.
                                    for (int j = i; j < deviceList.Count; j++)
                                    {
                                        deviceAddress = deviceList[j];
                                        if (!NV3HelperFunctions.IsDRAVEVIOString(deviceAddress))
                                        {
                                            monitorCDC = WNVMonitorManager.MakeNewMonitorCDC(deviceAddress, eDataType.NONE, false);
                                            if (monitorCDC != null)
                                            {
                                                if (DataSource.ContainsKey(monitorCDC.CDCStoreDeviceAddress))
                                                {
                                                    DataSource[monitorCDC.CDCStoreDeviceAddress] = monitorCDC;
                                                }
                                                else
                                                {
                                                    DataSource.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
                                                }
                                            }
                                        }
                                    }

                                    // isImport acts as the stop flag. After Yes to All the
                                    // remaining devices are already handled, so the outer loop
                                    // ends.
                                    isImport = true;
                                    break;
                                case ConfirmationDialogBoxResult.Yes:
                                    // Yes replaces only this entry and moves on to the next
                                    // device. The default case keeps the existing entry and also
                                    // continues.
                                    DataSource[monitorCDC.CDCStoreDeviceAddress] = monitorCDC;
                                    break;
                                case ConfirmationDialogBoxResult.Cancel:
                                    // Cancel stops at this device, and the devices added before it
                                    // stay. For example, with D0, D1 and D2 where D1 already
                                    // exists, Cancel adds only D0.
                                    isImport = true;
                                    break;
                                default:
                                    break;
                            }

                            if (isImport)
                            {
                                return;
                            }
                        }
                        else
                        {
                            DataSource.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is to handle Export button click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Export writes the current grid contents to any path the user chooses. It does
                // not add the file to the saved-list grid.
                SaveFileDialog s = new SaveFileDialog();
                s.Filter = "*.csv|*.csv";
                s.FilterIndex = 1;
                if (s.ShowDialog() == DialogResult.OK)
                {
                    // The live DataSource is written as it is at this moment, including any
                    // unsaved edits.
                    MonitorManagerCDC.Instance.WriteCSV(DataSource, s.FileName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion Event Handlers
    }
}
