/*
 * Keeps a monitor dialog whose grid shows the MonitorCDC entries of one dictionary, and lets the
 * user edit a row's value, hexadecimal, binary, data type or word count by laying an editor
 * control over the clicked cell. The three-argument constructor or StartPopupScreenMonitorDialog
 * creates the dialog, and RefreshScreenMonitorDialog binds DataSource.Values to the grid through
 * bindingSource. SubscribeEvents and AddCommonEventHandler route grid and editor events to the
 * handlers here. A double-click or F2 reaches SetControlsInDataGridView, which sets ranges and
 * opens an editor by column name; the editor's Leave or Validating handler parses the input and
 * assigns WNVMonitorManager.Instance.WrittenDeviceList. Scrolling, resizing, sorting and type or
 * word edits call SetIsMonitorFlag, which limits monitoring to visible rows within 64 distinct
 * devices and raises a changed flag for the current monitor type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.Common;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.MonitorManager;
using WindOINV4.MonitorManager.Properties;
using WindOINV4.TagManager;
using WindLDR.Globals;
using Data.Core;

namespace WindOINV4.MonitorEventHandlers
{
    public class ScreenMonitorDialogHandler
    {
        #region Declaration

        /// <summary>
        /// Each handler finds a row's entry by passing the row's DisplayDeviceAddress cell through
        /// GetDeviceAddressInDataSource and indexing this dictionary, so a key that does not match
        /// that conversion makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, MonitorCDC> dataSource = new Dictionary<string, MonitorCDC>();

        /// <summary>
        /// One binding object is reused for the dialog's lifetime; only its DataSource changes, to
        /// DataSource.Values on refresh or to a sorted dictionary's Values on a header click, so
        /// the grid is bound to the MonitorCDC objects and not to the dictionary itself.
        /// </summary>
        private readonly BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// Created by the three-argument constructor or by StartPopupScreenMonitorDialog; most
        /// methods dereference it without a null check, so one of these must run first.
        /// </summary>
        private ScreenMonitorDialog screenMonitorDialog;
        /// <summary>
        /// Set by RefreshScreenMonitorDialog; its MonitorType selects which WNVMonitorManager flags
        /// and lists the handlers touch, and while it is null the close handler,
        /// UpdateMonitorDeviceData and SetDeviceChangedFlag return early.
        /// </summary>
        private MonitorDeviceData globalMonitorDeviceData;
        /// <summary>
        /// Starts at Ascending, the enum's default; a click on the address header flips it and
        /// applies the order named by the old value, so the first click sorts keys ascending and
        /// stores Descending.
        /// </summary>
        private ListSortDirection direction;

        /// <summary>
        /// These names are both grid column names and DataPropertyName values, so each one must
        /// equal a MonitorCDC property name or the column binds no data.
        /// </summary>
        private const string ColNameComment = "Comment";
        private const string ColNameValue = "DeviceValue";
        private const string ColNameHexadecimal = "Hexadecimal";
        private const string ColNameBinary = "Binary";

        private const string ColNameDataType = "DataType";
        private const string ColNameWord = "Word";
        /// <summary>
        /// True while the binary text box of monitorNumericUpDown has focus; the hidden hex box
        /// handlers then skip rewriting the binary text, so typed bits are not replaced while the
        /// user types.
        /// </summary>
        private bool isTextBoxEdited;
        /// <summary>
        /// Set when the binary text is emptied; monitorNumericUpDown_Leave then skips the
        /// out-of-range message once and clears the flag.
        /// </summary>
        private bool isBlank;
        /// <summary>
        /// Stored as short from the last cell double-click; the scroll handler and txtFloat32_Leave
        /// read them to find the cell whose editor is open.
        /// </summary>
        private short selectedRowOnDoubleClick;
        private short selectedColumnOnDoubleClick;
        /// <summary>
        /// Updated on every CellEnter so that F2 can open the editor for the current cell.
        /// </summary>
        private short selectedRow;
        private short selectedColumn;
        /// <summary>
        /// Inner edit boxes of the numeric controls, taken from Controls[1] in
        /// AddCommonEventHandler; textBoxBinaryValue holds the hex form of the binary editor's
        /// value.
        /// </summary>
        private TextBox textBoxValue;
        private TextBox textBoxBinaryValue;
        /// <summary>
        /// Last text the user typed into the value box; Validating parses this and not
        /// textBox.Text, because text set by code while the box is unfocused is not recorded.
        /// </summary>
        private string inputValueTextBox;
        private TextBox textBoxHexValue;
        private string inputHexValueTextBox;
        /// <summary>
        /// Cleared by monitorNumericUpDown_TextChanged when the binary text is empty or not binary,
        /// and read in monitorNumericUpDown_Leave; it is reset to true at the end of every Leave.
        /// </summary>
        private bool isValueValid = true;
        /// <summary>
        /// Used to resolve addresses only when IsBatchMonitor is true; otherwise address conversion
        /// gets a null document.
        /// </summary>
        private Document documentForBatch;
        /// <summary>
        /// Starts at 0, so the first ResizeEnd counts as a height change unless the dialog height
        /// is 0.
        /// </summary>
        private int previousHeight;
        /// <summary>
        /// Read by both TextChanged handlers to ignore text changes, and set back to false at the
        /// end of each Validating that gets past its early return.
        /// </summary>
        private bool isEnterKeyPressed;
        /// <summary>
        /// Makes SetMonitorValueNumericUpDownToCell send one F2 keystroke the first time the binary
        /// editor opens in this handler, and never again.
        /// </summary>
        private bool isFirstOpenMonitorNumericUpDown = true;

        #endregion
        #region Propertise

        /// <summary>
        /// Recomputed from whether the grid's parent is named "BatchMonitorDialog" on double-click,
        /// F2 and scroll, and cleared on a height change; it decides the address document, blocks
        /// sorting and hides the Comment column.
        /// </summary>
        public bool IsBatchMonitor;
        public ScreenMonitorDialog ScreenMonitorDialog
        {
            get { return screenMonitorDialog; }
            set { screenMonitorDialog = value; }
        }
        public Document DocumentForBatch
        {
            get { return documentForBatch; }

            set { documentForBatch = value; }
        }
        public MonitorDeviceData GlobalMonitorDeviceData
        {
            get { return globalMonitorDeviceData; }
            set { globalMonitorDeviceData = value; }
        }

        public Dictionary<string, MonitorCDC> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Localized once when the handler is constructed; RefreshScreenMonitorDialog prefixes it
        /// to every dialog title.
        /// </summary>
        private string ScreenMonitorTitle = XMLResourceManager.Default.GetMLString("WNV_SCREEN_MONITOR_50");

        public short SelectedColumnOnDoubleClick { get => selectedColumnOnDoubleClick; set => selectedColumnOnDoubleClick = value; }

        #endregion

        #region Constructor
        /// <summary>
        /// Runs first when the three-argument constructor chains to it, before that constructor
        /// creates the dialog.
        /// </summary>
        public ScreenMonitorDialogHandler()
        {
            if (screenMonitorDialog != null)
            {
                MultiLanguage.Default.UpdateStrings(screenMonitorDialog);
            }
        }

        /// <summary>
        /// Order matters: the dialog is built and translated, bound only when screenInfo is
        /// present, given its saved position before Show so the manual start position takes effect,
        /// wired to events, shown, and only then set to the saved window state.
        /// </summary>
        public ScreenMonitorDialogHandler(IScreen screenInfo, MonitorDeviceData monitorDeviceData, Form owner) : this()
        {
            this.screenMonitorDialog = new ScreenMonitorDialog();
            MultiLanguage.Default.UpdateStrings(this.screenMonitorDialog);

            // With a null screenInfo the grid stays unbound and DataSource keeps its empty initial
            // dictionary until a later refresh.
            if (screenInfo != null)
            {
                RefreshScreenMonitorDialog(screenInfo, monitorDeviceData);
            }

            SetScreenMonitorDialog();
            SubscribeEvents();

            // Owner must not be null, because owner.Activate() below dereferences it.
            this.screenMonitorDialog.Owner = owner;
            this.screenMonitorDialog.Show();
            this.screenMonitorDialog.WindowState = MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.ScreenMonitorDialogState;
            // Showing the dialog activates it, so focus is handed back to the owner window
            // afterwards.
            owner.Activate();
        }
        #endregion
        #region RefreshDesignScreenMonitorDialog

        /// <summary>
        /// Rebinds the grid to monitorDeviceData and rebuilds the title; it can be called again on
        /// an open dialog to switch the monitored screen while keeping the scroll position.
        /// </summary>
        public void RefreshScreenMonitorDialog(IScreen screenInfo, MonitorDeviceData monitorDeviceData)
        {
            MonitorDataGridView monitorDataGridView = this.screenMonitorDialog.dgvMonitors;
            DataGridViewX dataGridViewBody = monitorDataGridView.dataGridView;
            string screenType;

            // Only the exact strings "Base Screen" and "Popup Screen" are recognised; any other
            // type leaves screenType empty, so the title ends in a space.
            if (screenInfo.Type == "Base Screen")
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
            }
            else if (screenInfo.Type == "Popup Screen")
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");

                // The item is added only once, and SetItemChecked(0) below needs it to exist, so
                // repeated refreshes neither duplicate nor miss it.
                if (monitorDataGridView.checkedListBoxComment.Items.Count == 0)
                {
                    monitorDataGridView.checkedListBoxComment.Items.AddRange(new object[] { XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMENT_50") });
                }

                bool isCommentVisible = MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.CommentVisible;
                monitorDataGridView.checkedListBoxComment.SetItemChecked(0, isCommentVisible);
            }
            else
            {
                screenType = string.Empty;
            }

            // Example: number 3, title "Main" on a base screen gives the localized monitor title,
            // " - 3 Main " and the localized screen name.
            this.screenMonitorDialog.Text = ScreenMonitorTitle + " - " + screenInfo.Number + " " + screenInfo.Title + " " + screenType;
            Helper.FormatMonitorDialogTitleBySimulator(this.screenMonitorDialog);
            globalMonitorDeviceData = monitorDeviceData;
            // DataSource now refers to the same dictionary object as MonitorCDCList, so edits made
            // through DataSource reach the monitorDeviceData list.
            DataSource = monitorDeviceData.MonitorCDCList;
            // Read before rebinding because setting the grid's DataSource resets the scroll
            // position; a negative value means no row was displayed and nothing is restored.
            int scrollindex = dataGridViewBody.FirstDisplayedScrollingRowIndex;
            bindingSource.DataSource = DataSource.Values;
            dataGridViewBody.DataSource = bindingSource;
            if (scrollindex >= 0)
            {
                dataGridViewBody.FirstDisplayedScrollingRowIndex = scrollindex;
            }

        }
        #endregion

        #region StartPopupScreenMonitorDialog

        /// <summary>
        /// Builds a new topmost dialog without a control box; unlike the constructor it sets no
        /// owner and applies no saved position, and screenInfo must not be null because
        /// RefreshScreenMonitorDialog reads screenInfo.Type.
        /// </summary>
        public void StartPopupScreenMonitorDialog(IScreen screenInfo, MonitorDeviceData monitorDeviceData)
        {
            this.screenMonitorDialog = new ScreenMonitorDialog { TopMost = true, ControlBox = false };

            RefreshScreenMonitorDialog(screenInfo, monitorDeviceData);
            SubscribeEvents();
            this.screenMonitorDialog.Show();
        }
        #endregion

        #region CloseScreenMonitorDialog
        /// <summary>
        /// Close raises FormClosed, whose handler clears the open flags for this monitor type
        /// before the save below runs.
        /// </summary>
        public void CloseScreenMonitorDialog()
        {
            if (this.screenMonitorDialog != null)
            {
                this.screenMonitorDialog.Close();
            }
            // Position and column visibility are stored only for the base screen monitor, so popup
            // monitors never change the saved preferences.
            if (globalMonitorDeviceData != null && globalMonitorDeviceData.MonitorType == NVMonitorType.BASE_SCREEN_MONITOR)
            {
                SaveScreenDialogInfomation();
            }
        }
        #endregion
        #region InitializeDesignScreeMonitorDialog

        /// <summary>
        /// Hides all five in-cell editors so that none is left over a cell when the grid is shown
        /// again.
        /// </summary>
        public void InitializeScreenMonitorDialog()
        {
            this.screenMonitorDialog.dgvMonitors.cmbDataType.Visible = false;
            this.screenMonitorDialog.dgvMonitors.monitorNumericUpDown.Visible = false;
            this.screenMonitorDialog.dgvMonitors.numericUpDownValue.Visible = false;
            this.screenMonitorDialog.dgvMonitors.numericUpDownHexValue.Visible = false;
            this.screenMonitorDialog.dgvMonitors.txtFloat32.Visible = false;
        }

        /// <summary>
        /// Applies the saved position, size and Comment check state to a new dialog; it must run
        /// before Show because the manual start position is read when the form is first shown.
        /// </summary>
        private void SetScreenMonitorDialog()
        {
            //Set checkbox state from dialog position save in NV4Preferences.ini
            bool isCommentVisible = MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.CommentVisible;
            // Simulator mode and normal mode keep separate preference files, so their dialog
            // positions do not overwrite each other.
            string filePath = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";
            MonitorDataGridView monitorDataGridView = this.screenMonitorDialog.dgvMonitors;

            //Set ScreenMonitorDialog position from NV4Preferences.ini
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out Point dialogPosition, out Size dialogSize,
                    "SCREENMONITORDIALOGSTATE", filePath))
            {
                // Applied only when GetDialogPositionAndSize found a stored entry; otherwise the
                // form keeps its designer start position.
                this.screenMonitorDialog.StartPosition = FormStartPosition.Manual;
                this.screenMonitorDialog.Location = dialogPosition;
                this.screenMonitorDialog.Size = dialogSize;
            }

            // Same guard as in RefreshScreenMonitorDialog: SetItemChecked(0) needs the single
            // Comment item, and adding it twice would break the index.
            if (monitorDataGridView.checkedListBoxComment.Items.Count == 0)
            {
                monitorDataGridView.checkedListBoxComment.Items.AddRange(new object[] { XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMENT_50") });
            }

            monitorDataGridView.checkedListBoxComment.SetItemChecked(0, isCommentVisible);
        }

        /// <summary>
        /// Saves the window position, size and state and the Comment, Hexadecimal and Binary column
        /// visibility, which SetScreenMonitorDialog and ScreenMonitorDialog_Load read back when the
        /// next dialog opens.
        /// </summary>
        private void SaveScreenDialogInfomation()
        {
            MonitorDataGridView monitorDataGridView = this.screenMonitorDialog.dgvMonitors;
            string filePath = GlobalFunctions.IsSimulatorMode ? "SIMULATORPREFERENCES.INI" : "NV4PREFERENCES.INI";

            //Don't save status Visible column value when this dialog isn't load
            if (monitorDataGridView.dataGridView.Columns.Count == 0)
            {
                // No columns means ScreenMonitorDialog_Load never built the grid, so the
                // visibility flags below would not reflect a real choice.
                return;
            }

            // Columns are read by eRowIndex position, so these indexes must match the column order
            // created in InitializeDgvMonitors.
            bool isCommentVisible = monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Comment].Visible;
            bool isHexadecimalVisible = monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Hexadecimal].Visible;
            bool isBinaryVisible = monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Binary].Visible;

            //Save ScreenMonitorDialog Location
            ConfigurationDataBase.Default.SetDialogPositionAndSize(this.screenMonitorDialog.Location, this.screenMonitorDialog.Size, "SCREENMONITORDIALOGSTATE", filePath);
            // The window state goes to MonitorManagerCDC, not to the INI entry; the constructor
            // applies it after Show.
            MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.ScreenMonitorDialogState = this.screenMonitorDialog.WindowState;
            MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.CommentVisible = isCommentVisible;
            MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.HexadecimalVisible = isHexadecimalVisible;
            MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.BinaryVisible = isBinaryVisible;
        }
        #endregion
        #region SubscribeEvents

        /// <summary>
        /// Each call adds handlers with +=, so calling it twice on one dialog would run every
        /// handler twice; both callers call it once on a freshly created dialog.
        /// </summary>
        private void SubscribeEvents()
        {
            MonitorDataGridView monitorDataGridView = this.screenMonitorDialog.dgvMonitors;
            DataGridViewX dataGridViewBody = monitorDataGridView.dataGridView;
            // Load builds the grid columns, so LoadDesignDatagridForMonitorList runs on the first
            // Show and not in the constructor.
            this.screenMonitorDialog.Load += new EventHandler(ScreenMonitorDialog_Load);
            this.screenMonitorDialog.Shown += new EventHandler(ScreenMonitorDialog_Shown);
            this.screenMonitorDialog.FormClosed += new FormClosedEventHandler(screenMonitorDialog_FormClosed);
            MonitorDataGridView datagridviewmonitors = new MonitorDataGridView();
            datagridviewmonitors.dataGridView.DataSource = DataSource;

            // Wires the grid and every in-cell editor of the dialog's MonitorDataGridView.
            AddCommonEventHandler(monitorDataGridView, dataGridViewBody);

            this.screenMonitorDialog.ResizeEnd += new EventHandler(screenMonitorDialog_ResizeEnd);
        }

        /// <summary>
        /// Recomputes which rows are monitored after a resize that changed the height, since a
        /// taller or shorter grid shows a different set of rows.
        /// </summary>
        private void screenMonitorDialog_ResizeEnd(object sender, EventArgs e)
        {
            if (this.previousHeight != this.screenMonitorDialog.Height)
            {
                IsBatchMonitor = false;

                // With fewer than 32 entries the flags are left as they are, so a resize only
                // recomputes them for larger lists.
                if (this.DataSource.Keys.Count >= 32)
                {
                    this.SetIsMonitorFlag(this.screenMonitorDialog.dgvMonitors.dataGridView);
                }
            }

            // Stored on every ResizeEnd, so a width-only resize still updates the reference
            // height.
            this.previousHeight = this.screenMonitorDialog.Height;
        }

        /// <summary>
        /// Public so the same grid and editor wiring can be applied to another MonitorDataGridView;
        /// the handlers find their grid through Parent casts, so each editor must sit in the
        /// hierarchy they expect.
        /// </summary>
        public void AddCommonEventHandler(MonitorDataGridView monitorDataGridView, DataGridViewX dataGridViewBody)
        {
            dataGridViewBody.ColumnWidthChanged += dgvMonitors_ColumnWidthChanged;
            dataGridViewBody.Scroll += dataGridViewBody_Scroll;
            dataGridViewBody.CellDoubleClick += dgvMonitors_CellDoubleClick;
            dataGridViewBody.CellEnter += dgvMonitors_CellEnter;
            dataGridViewBody.KeyDown += dgvMonitors_KeyDown;
            dataGridViewBody.ColumnHeaderMouseClick += dgvMonitors_ColumnHeaderMouseClick;
            dataGridViewBody.GotFocus += dataGridViewBody_GotFocus;
            monitorDataGridView.btnDeviceAddress.Click += btnDeviceAddress_Click;
            monitorDataGridView.btnValue.Click += btnValue_Click;
            monitorDataGridView.checkedListBoxComment.SelectedIndexChanged += chkComment_CheckedChanged;
            monitorDataGridView.checkedListBoxComment.LostFocus += chkComment_LostFocus;
            monitorDataGridView.checkedListBoxComment.MouseLeave += chkComment_MouseLeave;
            monitorDataGridView.checkedListBoxValue.SelectedIndexChanged += checkedListBoxValue_SelectedIndexChanged;
            monitorDataGridView.checkedListBoxValue.LostFocus += checkedListBoxValue_LostFocus;
            monitorDataGridView.checkedListBoxValue.MouseLeave += checkedListBoxValue_MouseLeave;

            // Controls[1] of a WinForms NumericUpDown is its edit box, which derives from TextBox;
            // the cast throws InvalidCastException if the control's children differ.
            this.textBoxValue = (TextBox)monitorDataGridView.numericUpDownValue.Controls[1];
            this.textBoxValue.TextChanged += textBoxValue_TextChanged;
            this.textBoxValue.Validating += textBoxValue_Validating;
            this.textBoxValue.KeyPress += new KeyPressEventHandler(textBoxValue_KeyPress);

            this.textBoxHexValue = (TextBox)monitorDataGridView.numericUpDownHexValue.Controls[1];
            this.textBoxHexValue.TextChanged += textBoxHexValue_TextChanged;
            this.textBoxHexValue.Validating += textBoxHexValue_Validating;
            // The hex editor starts with a range wide enough for any signed or unsigned 32-bit
            // pattern; SetRanges narrows it for each row before an editor opens.
            monitorDataGridView.numericUpDownHexValue.Minimum = int.MinValue;
            monitorDataGridView.numericUpDownHexValue.Maximum = uint.MaxValue;

            monitorDataGridView.cmbDataType.Leave += cmbDataType_Leave;
            // This hidden inner box of the binary editor holds the value in hex;
            // monitorNumericUpDown_TextChanged writes it and monitorNumericUpDown_Leave parses it.
            this.textBoxBinaryValue = (TextBox)monitorDataGridView.monitorNumericUpDown.numericUpDown.Controls[1];
            this.textBoxBinaryValue.TextChanged += textBoxBinaryValue_TextChanged;
            monitorDataGridView.monitorNumericUpDown.Leave += monitorNumericUpDown_Leave;
            monitorDataGridView.monitorNumericUpDown.numericUpDown.ValueChanged += monitorNumericUpDown_ValueChanged;
            monitorDataGridView.monitorNumericUpDown.txtValue.KeyDown += monitorNumericUpDown_KeyDown;
            monitorDataGridView.monitorNumericUpDown.txtValue.TextChanged += monitorNumericUpDown_TextChanged;
            monitorDataGridView.monitorNumericUpDown.txtValue.GotFocus += monitorNumericUpDown_GotFocus;
            monitorDataGridView.monitorNumericUpDown.txtValue.LostFocus += monitorNumericUpDown_LostFocus;
            monitorDataGridView.monitorNumericUpDown.txtValue.DoubleClick += monitorNumericUpDown_DoubleClick;
            monitorDataGridView.txtFloat32.Leave += txtFloat32_Leave;
            monitorDataGridView.txtFloat32.KeyPress += new KeyPressEventHandler(txtFloat32_KeyPress);
            monitorDataGridView.numericUpDownWordCount.Leave += numericUpDownWordCount_Leave;
            monitorDataGridView.numericUpDownWordCount.SetLostFocusAction();
            monitorDataGridView.txtValueString.Leave += txtValueString_Leave;
            monitorDataGridView.txtValueString.TextChanged += txtValueString_TextChanged;
        }

        /// <summary>
        /// Rebuilds cdc.DeviceStructList with one MonitorDeviceStruct per word, starting at
        /// CDCStoreDeviceAddress and stepping the address by one between words; for example word 3
        /// from address A yields structs for A, A+1 and A+2 with two increments.
        /// </summary>
        public void AddDeviceStructByWordForStringType(MonitorCDC cdc, int word, out bool isOutOfRange)
        {
            string deviceAddress = cdc.CDCStoreDeviceAddress;
            // The old list is replaced before the range check, so on out-of-range input the new
            // list keeps only the structs added before the failing increment, and a word of zero
            // or less leaves it empty.
            cdc.DeviceStructList = new List<MonitorDeviceStruct>();
            isOutOfRange = false;

            // isOutOfRange reports only a failed increment; the caller decides whether to retry
            // with a smaller word count.
            for (int i = 0; i < word; i++)
            {
                MonitorDeviceStruct deviceStruct = new MonitorDeviceStruct();
                SerializationManager.Default.GetDeviceStruct(deviceAddress, ref deviceStruct);
                cdc.DeviceStructList.Add(deviceStruct);

                // Velledex devices keep every struct on the same address. The last word does not
                // advance, so the range check applies only to addresses actually used.
                if (!cdc.IsVelledexDevice && i != word - 1)
                {
                    deviceAddress = TCE.TCEManager.Instance.IncrementDeviceAddress(deviceAddress, 1, ref isOutOfRange);
                    if (isOutOfRange)
                    {
                        break;
                    }
                }
            }
        }
        #endregion

        #region Events handle

        /// <summary>
        /// Input is recorded only while the box has focus and Enter was not just handled, so text
        /// written by code, such as the restored value in the validator, is not taken as new input.
        /// </summary>
        public void textBoxHexValue_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxHexValue.Focused && !this.isEnterKeyPressed)
            {
                this.inputHexValueTextBox = this.textBoxHexValue.Text;
            }
        }

        /// <summary>
        /// Parses the hex input, checks it against the hex editor's current limits, and either
        /// writes it to the device list or restores the cell's text with an error message; the row
        /// is taken from SelectedCells[0].
        /// </summary>
        public void textBoxHexValue_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            WNVNumericUpDownControl numericUpDown = (WNVNumericUpDownControl)textBox.Parent;
            MonitorDataGridView dgvMonitors = (MonitorDataGridView)numericUpDown.Parent;
            int enterValueInt = 0;

            // An empty input or a placeholder value only closes the editor, so opening a cell and
            // leaving without typing writes nothing.
            if (string.IsNullOrEmpty(this.inputHexValueTextBox) || this.inputHexValueTextBox == "????" || this.inputHexValueTextBox == "????????")
            {
                numericUpDown.Visible = false;
                return;
            }

            // The int parse limits input to at most eight hex digits and yields the 32-bit
            // pattern; "FFFFFFFF" becomes -1 here, which is the value later written.
            bool isValid = int.TryParse(this.inputHexValueTextBox, System.Globalization.NumberStyles.HexNumber, null, out enterValueInt); //chi nhan gia tri la kieu int
            if (isValid)
            {
                // The long parse gives the unsigned value for the range check: "FFFFFFFF" is
                // 4294967295, and for UBIN16 "10000" is 65536, which exceeds Maximum 65535 and is
                // rejected.
                isValid = long.TryParse(this.inputHexValueTextBox, System.Globalization.NumberStyles.HexNumber, null, out long value);
                if (isValid)
                {
                    if (value > dgvMonitors.numericUpDownHexValue.Maximum || value < dgvMonitors.numericUpDownHexValue.Minimum)
                    {
                        isValid = false;
                    }
                }
            }

            // Without a selected row the editor stays visible and nothing is written or reported.
            if (dgvMonitors.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = dgvMonitors.dataGridView.SelectedCells[0].RowIndex;
                dgvMonitors.numericUpDownHexValue.Visible = false;
                if (!isValid)
                {
                    // The cell shows hex with a trailing 'h', which is trimmed so the edit box
                    // shows bare digits again.
                    string hexValue = dgvMonitors.dataGridView.Rows[rowIndex].Cells[ColNameHexadecimal].Value.ToString();
                    textBox.Text = hexValue.TrimEnd('h');
                    this.inputHexValueTextBox = textBox.Text;
                    string message = XMLResourceManager.Default.GetMLString("WNV_OUT_OF_RANGE_VALUE_ERROR_50");
                    string caption = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Only the device list is written; the grid cell is not changed here, so it
                    // shows the new value when the monitor data is next refreshed.
                    string cdcdeviceaddress = dgvMonitors.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                    cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);
                    WNVMonitorManager.Instance.WrittenDeviceList = WNVMonitorManager.GetWrittenDeviceListAsDataType(this.DataSource[cdcdeviceaddress], this.DataSource[cdcdeviceaddress].DataTypeValue, enterValueInt);
                }
            }

            // Reached on every path except the early return above.
            this.isEnterKeyPressed = false;
        }

        /// <summary>
        /// Same rule as the hex box: only typing while focused, and not right after Enter, updates
        /// the pending input.
        /// </summary>
        public void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxValue.Focused && !this.isEnterKeyPressed)
            {
                this.inputValueTextBox = this.textBoxValue.Text;
            }
        }

        /// <summary>
        /// Parses the decimal input with the rules of the row's data type, then either restores the
        /// cell value with an error message or stores the int pattern in IntValue, updates the cell
        /// and writes the device list.
        /// </summary>
        public void textBoxValue_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            NumericUpDown numericUpDown = (NumericUpDown)textBox.Parent;
            MonitorDataGridView dgvMonitors = (MonitorDataGridView)numericUpDown.Parent;

            // Empty input or a placeholder only hides the editor, leaving the device untouched.
            if (string.IsNullOrEmpty(this.inputValueTextBox) || this.inputValueTextBox == "????" || this.inputValueTextBox == "????????")
            {
                numericUpDown.Visible = false;
                return;
            }

            int enterValueInt = 0;

            if (dgvMonitors.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = dgvMonitors.dataGridView.SelectedCells[0].RowIndex;
                string cdcdeviceaddress = dgvMonitors.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);

                // The pattern returned depends on the type: for BIN16 the text "-1" becomes 65535,
                // so the device receives the 16-bit two's-complement form.
                var isvalid = this.TryParseToINT(this.inputValueTextBox, this.DataSource[cdcdeviceaddress].DataTypeValue, ref enterValueInt);

                dgvMonitors.numericUpDownValue.Visible = false;
                if (!isvalid)
                {
                    textBox.Text = dgvMonitors.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString();
                    this.inputValueTextBox = textBox.Text;
                    string message = XMLResourceManager.Default.GetMLString("WNV_OUT_OF_RANGE_VALUE_ERROR_50");
                    string caption = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // IntValue is updated before the write so the grid and other handlers see the
                    // new value at once.
                    this.DataSource[cdcdeviceaddress].IntValue = enterValueInt;
                    // The cell shows the NumericUpDown's Value, which the control keeps within the
                    // limits SetRanges set.
                    dgvMonitors.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value = dgvMonitors.numericUpDownValue.Value;
                    WNVMonitorManager.Instance.WrittenDeviceList = WNVMonitorManager.GetWrittenDeviceListAsDataType(this.DataSource[cdcdeviceaddress], this.DataSource[cdcdeviceaddress].DataTypeValue, enterValueInt);
                }
            }

            this.isEnterKeyPressed = false;
        }

        /// <summary>
        /// Turns text into the int bit pattern the device list writer expects, using the range of
        /// the given data type; it returns false for text outside that range or not a number, and
        /// callers then ignore enteredValue.
        /// </summary>
        public bool TryParseToINT(string value, eDataType dataType, ref int enteredValue)
        {
            bool isSucceed = true;

            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    isSucceed = ushort.TryParse(value, out ushort ubin16value);
                    enteredValue = ubin16value;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    isSucceed = short.TryParse(value, out short bin16value);
                    // The mask keeps the low 16 bits, so negative BIN16 values become 32768 to
                    // 65535, for example -32768 becomes 32768.
                    enteredValue = bin16value & 0xFFFF;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    isSucceed = uint.TryParse(value, out uint ubin32value);
                    var uint32bytearray = BitConverter.GetBytes(ubin32value);
                    // Converting through bytes and casting in an unchecked context keeps the bits:
                    // 4294967295 becomes -1.
                    enteredValue = (int)BitConverter.ToUInt32(uint32bytearray, 0);
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    isSucceed = int.TryParse(value, out int bin32value);
                    // For BIN32 the round trip through bytes returns the same number, so the
                    // parsed value is used unchanged.
                    enteredValue = BitConverter.ToInt32(BitConverter.GetBytes(bin32value), 0);
                    break;
                case eDataType.E_DT_BCD4:
                    isSucceed = ConvertBCD4ToInt(value, ref enteredValue);
                    break;
                case eDataType.E_DT_BCD8:
                    isSucceed = ConvertBCD8ToInt(value, ref enteredValue);
                    break;
                default:
                    // Any other type is treated as a bit device: only "0" and "1" are accepted,
                    // and "2" returns false even though it parses.
                    isSucceed = int.TryParse(value, out enteredValue);
                    if (isSucceed && (enteredValue != 0 && enteredValue != 1))
                    {
                        isSucceed = false;
                    }
                    break;
            }

            return isSucceed;
        }

        /// <summary>
        /// Checks the BCD4 range of -999 to 9999 first, so for example "10000" and "-1000" fail
        /// before the helper converts the text to its BCD pattern.
        /// </summary>
        private static bool ConvertBCD4ToInt(string value, ref int enteredValue)
        {
            bool isSucceed = int.TryParse(value, out int value1);
            if (isSucceed)
            {
                // The bounds match those SetRanges gives the value editor for BCD4.
                if (value1 > 9999 || value1 < -999)
                {
                    isSucceed = false;
                }
                else
                {
                    isSucceed = WNVHelperFunction.ConvertBCD4ToInt(value, out enteredValue);
                }
            }

            return isSucceed;
        }

        /// <summary>
        /// Same as ConvertBCD4ToInt with the BCD8 range of -9999999 to 99999999.
        /// </summary>
        private static bool ConvertBCD8ToInt(string value, ref int enteredValue)
        {
            bool isSucceed = int.TryParse(value, out int value1);
            if (isSucceed)
            {
                if (value1 > 99999999 || value1 < -9999999)
                {
                    isSucceed = false;
                }
                else
                {
                    isSucceed = WNVHelperFunction.ConvertBCD8ToInt(value, out enteredValue);
                }
            }

            return isSucceed;
        }

        /// <summary>
        /// Filters keys in the value box only for BCD4 and BCD8 rows, allowing digits, a minus sign
        /// and backspace; other types fall through with no filtering here.
        /// </summary>
        public void textBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            var numericcontrol = t.Parent as NumericUpDown;
            var dgvMonitors = numericcontrol.Parent as MonitorDataGridView;

            // The row's data type decides the filter, so the row is taken from the current
            // selection like in the other editor handlers.
            if (dgvMonitors.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = dgvMonitors.dataGridView.SelectedCells[0].RowIndex;
                string cdcdeviceaddress = dgvMonitors.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);

                //Cho phep nhap gia tri am cho kieu BCD4 va BCD8
                if (DataSource[cdcdeviceaddress].DataTypeValue == eDataType.E_DT_BCD8
                    || DataSource[cdcdeviceaddress].DataTypeValue == eDataType.E_DT_BCD4)
                {
                    // Keys.Back is cast to the backspace character, so deleting still works while
                    // every other character is refused.
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-' || e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Any click into the grid hides both column option lists, so they close when the user
        /// returns to the rows.
        /// </summary>
        public void dataGridViewBody_GotFocus(object sender, EventArgs e)
        {
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((DataGridViewX)sender).Parent;
            monitorDataGridView.checkedListBoxComment.Visible = false;
            monitorDataGridView.checkedListBoxValue.Visible = false;
        }

        /// <summary>
        /// Leaving the list with the mouse closes it without needing a click elsewhere.
        /// </summary>
        public void chkComment_MouseLeave(object sender, EventArgs e)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            checkedListBox.Visible = false;
        }

        public void checkedListBoxValue_MouseLeave(object sender, EventArgs e)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            checkedListBox.Visible = false;
        }

        /// <summary>
        /// Clears the open flag of this monitor type, resets the ribbon and simulator buttons once
        /// no screen monitor of the four types is open, and saves settings for the base screen;
        /// errors are logged and not rethrown.
        /// </summary>
        private void screenMonitorDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (globalMonitorDeviceData == null)
                {
                    return;
                }

                // Custom, script debug and batch monitor types change no flag here, but still
                // reach the combined check below.
                switch (globalMonitorDeviceData.MonitorType)
                {
                    case NVMonitorType.BASE_SCREEN_MONITOR:
                        WNVMonitorManager.Instance.IsMonitorBaseScreen = false;
                        break;
                    case NVMonitorType.PopUpScreen:
                        WNVMonitorManager.Instance.IsPopUpScreen1Opened = false;
                        break;
                    case NVMonitorType.POPUP_SCREEN_2_MONITOR:
                        WNVMonitorManager.Instance.IsPopUpScreen2Opened = false;
                        break;
                    case NVMonitorType.POPUP_SCREEN_3_MONITOR:
                        WNVMonitorManager.Instance.IsPopUpScreen3Opened = false;
                        break;
                }

                // IsScreenMonitorOpened is cleared only when the base screen and all three popup
                // monitors are closed.
                if (!WNVMonitorManager.Instance.IsMonitorBaseScreen &&
                    !WNVMonitorManager.Instance.IsPopUpScreen1Opened &&
                    !WNVMonitorManager.Instance.IsPopUpScreen2Opened &&
                    !WNVMonitorManager.Instance.IsPopUpScreen3Opened)
                {
                    WNVMonitorManager.Instance.IsScreenMonitorOpened = false;

                    //Set NV Monitor Ribbon State
                    MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem(false, "ButtonOnlineScreens");
                    MonitorDelegate.Instance.ToSetSimulatorButtonItem(false, "btnScreens");
                }

                // Saved only for the base screen, as in CloseScreenMonitorDialog.
                if (globalMonitorDeviceData.MonitorType == NVMonitorType.BASE_SCREEN_MONITOR)
                {
                    SaveScreenDialogInfomation();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Keeps floating controls aligned with the grid while it scrolls: option lists are hidden,
        /// header buttons follow horizontal scrolling, the open editor follows its cell, and
        /// vertical scrolling recomputes the monitored rows.
        /// </summary>
        public void dataGridViewBody_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridViewX dataGridViewBody = (DataGridViewX)sender;
            MonitorDataGridView monitorDataGridView = dataGridViewBody.Parent as MonitorDataGridView;
            // The grid's grandparent name is the only sign used to tell a batch monitor from a
            // screen monitor.
            IsBatchMonitor = string.Equals(monitorDataGridView.Parent.Name, "BatchMonitorDialog");
            monitorDataGridView.checkedListBoxComment.Visible = false;
            monitorDataGridView.checkedListBoxValue.Visible = false;
            // Header buttons move only horizontally with their columns, so vertical scrolling
            // leaves them in place.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.RefreshBtnDeviceAddressLocation(dataGridViewBody, monitorDataGridView);
                this.RefreshBtnValueLocation(dataGridViewBody, monitorDataGridView);
            }

            // The column of the last double-click picks which editor to move; before any
            // double-click both indexes are 0, so the device address column and the first row are
            // used.
            switch (dataGridViewBody.Columns[selectedColumnOnDoubleClick].Name)
            {
                case "DisplayDeviceAddress":
                    this.RefreshDeviceAddressLocation(e, dataGridViewBody, monitorDataGridView);
                    break;
                case ColNameValue:
                    this.RefreshNumericUpDownValueLocation(e, dataGridViewBody, monitorDataGridView);
                    break;
                case ColNameHexadecimal:
                    this.RefreshNumericUpDownHexValueLocation(e, dataGridViewBody, monitorDataGridView);
                    break;
                case ColNameBinary:
                    this.RefreshNumericUpDownBinaryValueLocation(e, dataGridViewBody, monitorDataGridView);
                    break;
                case ColNameDataType:
                    this.RefreshCmbDataTypeLocation(e, dataGridViewBody, monitorDataGridView);
                    break;
                default:
                    //Do nothing
                    break;
            }

            // Runs after the editor is moved, so the new visible range decides which rows stay
            // monitored.
            this.ProcessVerticalScroll(dataGridViewBody, e);
        }

        /// <summary>
        /// Only vertical scrolling changes which rows are visible, so horizontal scrolling keeps
        /// the current flags.
        /// </summary>
        private void ProcessVerticalScroll(DataGridViewX dataGridViewBody, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.SetIsMonitorFlag(dataGridViewBody);
            }
        }

        /// <summary>
        /// Dong bang 64 dieu kien dau tien, 
        /// cac dieu kien sau tiep theo se bi view khoa
        /// </summary>
        public void SetIsMonitorFlag(DataGridViewX dataGridViewBody)
        {
            // Visible rows, in grid order, are marked monitored while the running count of
            // distinct devices stays at 64 or fewer; once the count passes 64 every later visible
            // row is marked false, and rows off the screen are always false.
            string deviceAddress;
            List<string> checkedDeviceList = new List<string>();
            // With no displayed cell there is no visible range, so the flags are left unchanged
            // and no change flag is raised.
            if (dataGridViewBody.FirstDisplayedCell == null)
            {
                return;
            }

            // DisplayedRowCount(true) counts partly visible rows, so a half-shown row at the
            // bottom is still monitored; for first row 10 and 12 displayed rows the range is 10 to
            // 21.
            int count = dataGridViewBody.DisplayedRowCount(true);
            int rowIndexFromMouse = dataGridViewBody.FirstDisplayedCell.RowIndex;
            int visibleRows = rowIndexFromMouse + count - 1;
            for (int i = 0; i < dataGridViewBody.Rows.Count; i++)
            {
                if (dataGridViewBody.Rows[i].Cells["DisplayDeviceAddress"].Value == null
                   || string.IsNullOrEmpty(dataGridViewBody.Rows[i].Cells["DisplayDeviceAddress"].Value.ToString()))
                {
                    continue;
                }

                deviceAddress = dataGridViewBody.Rows[i].Cells["DisplayDeviceAddress"].Value.ToString();
                deviceAddress = GetDeviceAddressInDataSource(deviceAddress);

                // Devices of a visible row are added to the list even when the limit is already
                // passed; for visible rows needing 30, 30 and 10 devices the counts are 30, 60 and
                // 70, so the third row is false.
                if (i >= rowIndexFromMouse && i <= visibleRows && !string.IsNullOrEmpty(deviceAddress))
                {
                    this.MakeCheckDeviceList(ref checkedDeviceList, this.DataSource[deviceAddress].DeviceStructList);
                    this.DataSource[deviceAddress].IsMonitor = checkedDeviceList.Count <= 64;
                }
                else
                {
                    this.DataSource[deviceAddress].IsMonitor = false;
                }
            }

            this.SetDeviceChangedFlag();
        }

        /// <summary>
        /// Adds each struct's address, converted by GetCDCStoreDeviceAddressForDeviceStruct with
        /// "ALL", to deviceList unless it is already there, so devices shared by several rows count
        /// once toward the 64 limit; a null struct list adds nothing.
        /// </summary>
        private void MakeCheckDeviceList(ref List<string> deviceList, List<MonitorDeviceStruct> deviceStructList)
        {
            if (deviceStructList != null)
            {
                foreach (MonitorDeviceStruct device in deviceStructList)
                {
                    DEVICE_STRUCT tmpdevice = new DEVICE_STRUCT(true);
                    tmpdevice.Address = device.Address;
                    tmpdevice.Bit = device.Bit;
                    tmpdevice.DeviceID = device.DeviceID;
                    tmpdevice.Dummy = device.Dummy;
                    tmpdevice.PortNo = device.PortNo;
                    // The address string is the identity used for de-duplication, so two structs
                    // differing only in fields not copied here count as one device.
                    var cdcDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(tmpdevice, "ALL");
                    // A linear search per device, so the cost grows with the square of the device
                    // count.
                    if (!deviceList.Any(d => d.Equals(cdcDevice)))
                    {
                        deviceList.Add(cdcDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the address header's toggle button at the right edge of its header cell as columns
        /// scroll sideways.
        /// </summary>
        private void RefreshBtnDeviceAddressLocation(DataGridViewX dataGridViewBody, MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell headerCell = dataGridViewBody.Columns["DisplayDeviceAddress"].HeaderCell;
            Rectangle headerRectangle = dataGridViewBody.GetCellDisplayRectangle(headerCell.ColumnIndex, headerCell.RowIndex, true);
            // The header cell's row index is -1, which GetCellDisplayRectangle treats as the
            // header row.
            monitorDataGridView.btnDeviceAddress.Location = new Point(headerRectangle.Right - monitorDataGridView.btnDeviceAddress.Width, headerRectangle.Top);
        }

        /// <summary>
        /// Same as for the address button, with the Value button placed one pixel further left of
        /// the header edge.
        /// </summary>
        public void RefreshBtnValueLocation(DataGridViewX dataGridViewBody, MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell cell = dataGridViewBody.Columns[ColNameValue].HeaderCell;
            Rectangle headerRectangle = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
            monitorDataGridView.btnValue.Location = new Point(headerRectangle.Right - monitorDataGridView.btnValue.Width - 1,
                                                                                   headerRectangle.Top);
        }

        /// <summary>
        /// Moves the device text box and its button with their cell while the text box has focus;
        /// when the cell leaves the view they go either under the header or off the grid.
        /// </summary>
        private void RefreshDeviceAddressLocation(ScrollEventArgs e, DataGridViewX dataGridViewBody,
                                                  MonitorDataGridView monitorDataGridView)
        {
            // The row comes from the last double-click, which is where
            // SetDeviceTextBoxButtonToCell placed the controls.
            DataGridViewCell cell = dataGridViewBody.Rows[this.selectedRowOnDoubleClick].Cells["DisplayDeviceAddress"];
            Rectangle displayScrolldevice = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

            // Only a focused editor is moved, because an editor that lost focus has already been
            // closed by its handlers.
            if (monitorDataGridView.txtDevice.Focused)
            {
                // An empty rectangle means the cell is scrolled out of the displayed area.
                if (displayScrolldevice.Width == 0 && displayScrolldevice.Height == 0)
                {
                    // When the row index equals e.NewValue the editor is put just below the column
                    // headers at the column's right edge.
                    if (cell.RowIndex == e.NewValue)
                    {
                        monitorDataGridView.txtDevice.Location =
                            new Point(
                                dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Right -
                                monitorDataGridView.btnDevice.Width - (monitorDataGridView.txtDevice.Width),
                                dataGridViewBody.ColumnHeadersHeight);
                        monitorDataGridView.btnDevice.Location =
                            new Point(
                                dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Right -
                                monitorDataGridView.btnDevice.Width,
                                dataGridViewBody.ColumnHeadersHeight);
                    }
                    else
                    {
                        // Negative coordinates equal to the control's own size put it fully
                        // outside the grid, which hides it without changing Visible or closing it.
                        monitorDataGridView.txtDevice.Location = new Point(-monitorDataGridView.txtDevice.Width,
                                                     -monitorDataGridView.txtDevice.Height);
                        monitorDataGridView.btnDevice.Location = new Point(-monitorDataGridView.btnDevice.Width,
                                                     -monitorDataGridView.btnDevice.Height);
                    }
                }
                else
                {
                    // While the cell is shown, the text box sits left of the button, which is
                    // flush with the cell's right edge.
                    monitorDataGridView.txtDevice.Location = new Point(displayScrolldevice.Right -
                        monitorDataGridView.btnDevice.Width - (monitorDataGridView.txtDevice.Width),
                        displayScrolldevice.Top);
                    monitorDataGridView.btnDevice.Location = new Point(displayScrolldevice.Right -
                                                monitorDataGridView.btnDevice.Width, displayScrolldevice.Top);
                }
            }
        }

        /// <summary>
        /// Same repositioning rules as RefreshDeviceAddressLocation, applied to the data type combo
        /// box.
        /// </summary>
        private void RefreshCmbDataTypeLocation(ScrollEventArgs e, DataGridViewX dataGridViewBody,
                                                MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell cell = dataGridViewBody.Rows[this.selectedRowOnDoubleClick].Cells[ColNameDataType];
            Rectangle displayScrolldevice = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

            if (monitorDataGridView.cmbDataType.Focused)
            {
                // The combo is resized to the cell each time, so a column width change during
                // scrolling is followed as well.
                monitorDataGridView.cmbDataType.Size = cell.Size;
                if (displayScrolldevice.Width == 0 && displayScrolldevice.Height == 0)
                {
                    if (cell.RowIndex == e.NewValue)
                    {
                        monitorDataGridView.cmbDataType.Location = new Point(
                            dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Left,
                            dataGridViewBody.ColumnHeadersHeight);
                    }
                    else
                    {
                        monitorDataGridView.cmbDataType.Location = new Point(-monitorDataGridView.cmbDataType.Width,
                                                   -monitorDataGridView.cmbDataType.Height);
                    }
                }
                else
                {
                    monitorDataGridView.cmbDataType.Location = displayScrolldevice.Location;
                }
            }
        }

        /// <summary>
        /// Same repositioning rules for the decimal value editor, placed at the cell's top-left
        /// corner.
        /// </summary>
        private void RefreshNumericUpDownValueLocation(ScrollEventArgs e, DataGridViewX dataGridViewBody,
                                                       MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell cell = dataGridViewBody.Rows[this.selectedRowOnDoubleClick].Cells[ColNameValue];
            Rectangle displayScrolldevice = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

            if (monitorDataGridView.numericUpDownValue.Focused)
            {
                if (displayScrolldevice.Width == 0 && displayScrolldevice.Height == 0)
                {
                    if (cell.RowIndex == e.NewValue)
                    {
                        monitorDataGridView.numericUpDownValue.Location = new Point(
                            dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Left,
                            dataGridViewBody.ColumnHeadersHeight);
                    }
                    else
                    {
                        monitorDataGridView.numericUpDownValue.Location = new Point(-monitorDataGridView.numericUpDownValue.Width,
                                                               -monitorDataGridView.numericUpDownValue.Height);
                    }
                }
                else
                {
                    monitorDataGridView.numericUpDownValue.Location = displayScrolldevice.Location;
                }
            }
        }

        /// <summary>
        /// Same repositioning rules for the hexadecimal editor.
        /// </summary>
        private void RefreshNumericUpDownHexValueLocation(ScrollEventArgs e,
                                                          DataGridViewX dataGridViewBody,
                                                          MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell cell = dataGridViewBody.Rows[this.selectedRowOnDoubleClick].Cells[ColNameHexadecimal];
            Rectangle displayScrolldevice = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

            if (monitorDataGridView.numericUpDownHexValue.Focused)
            {
                if (displayScrolldevice.Width == 0 && displayScrolldevice.Height == 0)
                {
                    if (cell.RowIndex == e.NewValue)
                    {
                        monitorDataGridView.numericUpDownHexValue.Location = new Point(
                            dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Left,
                            dataGridViewBody.ColumnHeadersHeight);
                    }
                    else
                    {
                        monitorDataGridView.numericUpDownHexValue.Location = new Point(-monitorDataGridView.numericUpDownHexValue.Width,
                                                               -monitorDataGridView.numericUpDownHexValue.Height);
                    }
                }
                else
                {
                    monitorDataGridView.numericUpDownHexValue.Location = displayScrolldevice.Location;
                }
            }
        }

        /// <summary>
        /// Same repositioning rules for the binary editor.
        /// </summary>
        private void RefreshNumericUpDownBinaryValueLocation(ScrollEventArgs e,
                                                             DataGridViewX dataGridViewBody,
                                                             MonitorDataGridView monitorDataGridView)
        {
            DataGridViewCell cell = dataGridViewBody.Rows[this.selectedRowOnDoubleClick].Cells[ColNameBinary];
            Rectangle displayScrolldevice = dataGridViewBody.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

            // Focus is tested on the inner text box, since that is what receives focus in
            // SetMonitorValueNumericUpDownToCell, while the whole control is moved.
            if (monitorDataGridView.monitorNumericUpDown.txtValue.Focused)
            {
                if (displayScrolldevice.Width == 0 && displayScrolldevice.Height == 0)
                {
                    if (cell.RowIndex == e.NewValue)
                    {
                        monitorDataGridView.monitorNumericUpDown.Location = new Point(
                            dataGridViewBody.GetColumnDisplayRectangle(cell.ColumnIndex, true).Left,
                            dataGridViewBody.ColumnHeadersHeight);
                    }
                    else
                    {
                        monitorDataGridView.monitorNumericUpDown.Location = new Point(-monitorDataGridView.monitorNumericUpDown.Width,
                                                               -monitorDataGridView.monitorNumericUpDown.Height);
                    }
                }
                else
                {
                    monitorDataGridView.monitorNumericUpDown.Location = displayScrolldevice.Location;
                }
            }
        }

        /// <summary>
        /// Losing focus closes the list, as does leaving it with the mouse.
        /// </summary>
        public void checkedListBoxValue_LostFocus(object sender, EventArgs e)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            checkedListBox.Visible = false;
        }

        public void chkComment_LostFocus(object sender, EventArgs e)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            checkedListBox.Visible = false;
        }

        /// <summary>
        /// Sets the limits of the decimal, hex and binary editors for one data type;
        /// SetControlsInDataGridView calls it before opening any editor, and the hex and binary
        /// checks compare input against these limits.
        /// </summary>
        public void SetRanges(eDataType dataType, MonitorDataGridView monitorDataGridView)
        {
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS: //UBIN16
                    monitorDataGridView.numericUpDownValue.Minimum = 0;
                    monitorDataGridView.numericUpDownValue.Maximum = 65535;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = 65535;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = 0;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = 65535;
                    break;
                case eDataType.E_DT_BIN32_PLUS: //UBIN32
                    monitorDataGridView.numericUpDownValue.Minimum = 0;
                    monitorDataGridView.numericUpDownValue.Maximum = uint.MaxValue;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = uint.MaxValue;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = 0;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = uint.MaxValue;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS: //BIN16
                    monitorDataGridView.numericUpDownValue.Minimum = -32768;
                    monitorDataGridView.numericUpDownValue.Maximum = 32767;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = 65535;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = 0;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = 65535;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS: //BIN32
                    monitorDataGridView.numericUpDownValue.Minimum = int.MinValue;
                    monitorDataGridView.numericUpDownValue.Maximum = int.MaxValue;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = uint.MaxValue;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = 0;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = uint.MaxValue;
                    break;
                // Only the decimal range is set for Float32; the hex and binary editors keep the
                // limits of the type set before, and SetControlsInDataGridView does not open them
                // for Float32 rows.
                case eDataType.E_DT_FLOAT32:
                    monitorDataGridView.numericUpDownValue.Minimum = -9999999;
                    monitorDataGridView.numericUpDownValue.Maximum = 99999999;
                    break;
                case eDataType.E_DT_BCD4: //Binary Coded Decimal (-999 ~ +9999)
                    monitorDataGridView.numericUpDownValue.Minimum = -999;
                    monitorDataGridView.numericUpDownValue.Maximum = 9999;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = 65535;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = 0;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = 65535;
                    break;
                // The binary editor gets a signed lower limit for BCD8, unlike the zero lower
                // limit used for the other types.
                case eDataType.E_DT_BCD8: //Binary Coded Decimal (-9999999 ~ +99999999)
                    monitorDataGridView.numericUpDownValue.Minimum = -9999999;
                    monitorDataGridView.numericUpDownValue.Maximum = 99999999;
                    monitorDataGridView.numericUpDownHexValue.Minimum = 0;
                    monitorDataGridView.numericUpDownHexValue.Maximum = uint.MaxValue;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum = int.MinValue;
                    monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum = uint.MaxValue;
                    break;
                // Bit devices and string types limit the decimal editor to 0 or 1 and leave the
                // other two editors unchanged.
                default:
                    monitorDataGridView.numericUpDownValue.Minimum = 0;
                    monitorDataGridView.numericUpDownValue.Maximum = 1;
                    break;
            }
        }

        /// <summary>
        /// Sorts the grid by dictionary key when the address header is clicked, rebinds it, keeps
        /// the scroll position, and stores the sorted dictionary in the monitor manager; errors are
        /// logged and not rethrown.
        /// </summary>
        public void dgvMonitors_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridViewX dgvMonitors = (DataGridViewX)sender;
                // Batch monitors keep their order, so header clicks do nothing there.
                if (IsBatchMonitor)
                {
                    return;
                }

                Dictionary<string, MonitorCDC> dataSource = null;
                // Only column 0, the address column, sorts; clicks on other headers are ignored.
                if (e.ColumnIndex == 0) // Addr Column
                {
                    if (direction == ListSortDirection.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                        // Keys are compared as strings with the default culture-aware comparer, so
                        // "D10" sorts before "D2".
                        dataSource = this.DataSource.OrderBy(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
                    }
                    else
                    {
                        direction = ListSortDirection.Ascending;
                        dataSource = this.DataSource.OrderByDescending(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
                    }

                    // Read before rebinding because setting the grid's DataSource resets the
                    // scroll position.
                    int scrollindex = dgvMonitors.FirstDisplayedScrollingRowIndex;
                    this.bindingSource.DataSource = dataSource.Values;
                    dgvMonitors.DataSource = this.bindingSource;
                    if (scrollindex >= 0)
                    {
                        dgvMonitors.FirstDisplayedScrollingRowIndex = scrollindex;
                    }

                    // DataSource itself is not replaced, but the sorted dictionary holds the same
                    // MonitorCDC objects, so edits through either one reach the same entries.
                    UpdateMonitorDeviceData(dataSource, dgvMonitors);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Recomputes the monitored rows for the new order and stores the dictionary in the manager
        /// slot for the current monitor type; batch and other types are not stored.
        /// </summary>
        private void UpdateMonitorDeviceData(Dictionary<string, MonitorCDC> dataSource, DataGridViewX dgvMonitors)
        {
            if (globalMonitorDeviceData == null)
            {
                return;
            }
            // Runs before the store so the IsMonitor flags already match the new order.
            this.SetIsMonitorFlag(dgvMonitors);

            switch (globalMonitorDeviceData.MonitorType)
            {
                case NVMonitorType.BASE_SCREEN_MONITOR:
                    WNVMonitorManager.Instance.BaseScreenMonitorDeviceList[WNVMonitorManager.Instance.ActiveBaseScreenInfo] = dataSource;
                    break;
                case NVMonitorType.PopUpScreen:
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList[WNVMonitorManager.Instance.PopupScreen1Info] = dataSource;
                    break;
                case NVMonitorType.POPUP_SCREEN_2_MONITOR:
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList[WNVMonitorManager.Instance.PopupScreen2Info] = dataSource;
                    break;
                case NVMonitorType.POPUP_SCREEN_3_MONITOR:
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList[WNVMonitorManager.Instance.PopupScreen3Info] = dataSource;
                    break;
                // Custom and script debug monitors also point GlobalMonitorDeviceData at the
                // manager's object, so later type checks use that object.
                case NVMonitorType.Custom_Monitoring:
                    WNVMonitorManager.Instance.CustomDeviceData.MonitorCDCList = dataSource;
                    this.GlobalMonitorDeviceData = WNVMonitorManager.Instance.CustomDeviceData;
                    break;
                case NVMonitorType.Script_Debug:
                    WNVMonitorManager.Instance.ScriptDebugDeviceData.MonitorCDCList = dataSource;
                    this.GlobalMonitorDeviceData = WNVMonitorManager.Instance.ScriptDebugDeviceData;
                    break;
            }
        }

        /// <summary>
        /// Builds the grid on the dialog's first show using the saved Hexadecimal and Binary
        /// visibility; any error is logged and the dialog still opens.
        /// </summary>
        private void ScreenMonitorDialog_Load(object sender, EventArgs e)
        {
            try
            {
                //Load local save value
                bool isHexadecimalVisible = MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.HexadecimalVisible;
                bool isBinaryVisible = MonitorManagerCDC.Instance.ScreenMonitorDialogCDC.BinaryVisible;
                MonitorDataGridView monitorDataGridView = this.screenMonitorDialog.dgvMonitors;
                this.LoadDesignDatagridForMonitorList(monitorDataGridView, DataSource, isHexadecimalVisible, isBinaryVisible);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Shows the 64-device warning only for the first screen monitor opened, then clears the
        /// manager flag so later dialogs skip it.
        /// </summary>
        private void ScreenMonitorDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The flag belongs to the manager and is shared by all screen monitor dialogs, not
                // kept per handler.
                if (WNVMonitorManager.Instance.IsScreenMonitorFirstStaring)
                {
                    MonitorControlHandler.Instance.ShowMonitorMax64DeviceWarningDialog(this.screenMonitorDialog);
                    WNVMonitorManager.Instance.IsScreenMonitorFirstStaring = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion

        #region LoadDesignDatagridForMonitorList

        /// <summary>
        /// Builds the columns first, because the check states, header buttons and column visibility
        /// set afterwards all need existing columns.
        /// </summary>
        public void LoadDesignDatagridForMonitorList(MonitorDataGridView monitorDataGridView, Dictionary<string, MonitorCDC> dataSource, bool isHexadecimalVisible, bool isBinaryVisible)
        {
            // Rebuilds all columns, so any earlier visibility settings are replaced by the calls
            // at the end of this method.
            InitializeDgvMonitors(monitorDataGridView, dataSource);

            // Item 0 is Hexadecimal and item 1 is Binary; SetHexadecimalBinaryColumnStatus reads
            // them by those indexes.
            if (monitorDataGridView.checkedListBoxValue.Items.Count == 0)
            {
                monitorDataGridView.checkedListBoxValue.Items.AddRange(new object[]
                    { XMLResourceManager.Default.GetMLString("WNV_MONITOR_HEXADECMAL_50"), 
                    XMLResourceManager.Default.GetMLString("WNV_MONITOR_BINARY_50") });
            }

            monitorDataGridView.checkedListBoxValue.SetItemChecked(0, isHexadecimalVisible);
            monitorDataGridView.checkedListBoxValue.SetItemChecked(1, isBinaryVisible);
            // BIN16_PLUS is only the initial selection; SetDataTypeComboBoxToCell sets the text
            // from the row's cell when the combo opens.
            PopulateDataTypeCombo(monitorDataGridView.cmbDataType, eDataType.E_DT_BIN16_PLUS);
            monitorDataGridView.btnDeviceAddress.Image = Resources.ToggleButton;
            monitorDataGridView.btnValue.Image = Resources.ToggleButton;
            this.SetBtnDeviceAddressLocation(monitorDataGridView);
            this.SetChkCommentLocation(monitorDataGridView);
            this.SetCommentColumnStatus(monitorDataGridView);
            this.SetHexadecimalBinaryColumnStatus(monitorDataGridView);
        }

        /// <summary>
        /// Recreates the seven bound columns in a fixed order and then fills the row values; the
        /// order must match eRowIndex because columns are indexed by those values across this
        /// class.
        /// </summary>
        public void InitializeDgvMonitors(MonitorDataGridView monitorDataGridView, Dictionary<string, MonitorCDC> dataSource)
        {
            DataGridViewX dgvMonitors = monitorDataGridView.dataGridView;
            // Clearing first lets the method be called again without duplicate columns.
            dgvMonitors.Columns.Clear();
            // Without this the grid would add a column for every public MonitorCDC property in
            // addition to these seven.
            dgvMonitors.AutoGenerateColumns = false;
            dgvMonitors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string deviceAddName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_1_50");
            string commentName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_2_50");
            string valueName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_3_50");
            string hexadecimalName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_4_50");
            string binaryName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_5_50");

            string dataTypeName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_6_50");
            string wordName = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_7_50");

            // The first argument is the column name used by every Cells["DisplayDeviceAddress"]
            // lookup, and DataPropertyName binds it to the MonitorCDC property of that name.
            dgvMonitors.Columns.Add("DisplayDeviceAddress", deviceAddName);
            dgvMonitors.Columns[(short)eRowIndex.Col_DeviceAddress].DataPropertyName = "DisplayDeviceAddress";
            dgvMonitors.Columns[(short)eRowIndex.Col_DeviceAddress].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameComment, commentName);
            dgvMonitors.Columns[(short)eRowIndex.Col_Comment].DataPropertyName = ColNameComment;
            dgvMonitors.Columns[(short)eRowIndex.Col_Comment].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameDataType, dataTypeName);
            dgvMonitors.Columns[(short)eRowIndex.Col_DataType].DataPropertyName = ColNameDataType;
            dgvMonitors.Columns[(short)eRowIndex.Col_DataType].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameWord, wordName);
            dgvMonitors.Columns[(short)eRowIndex.Col_Word].DataPropertyName = ColNameWord;
            dgvMonitors.Columns[(short)eRowIndex.Col_Word].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameValue, valueName);
            dgvMonitors.Columns[(short)eRowIndex.Col_Value].DataPropertyName = ColNameValue;
            dgvMonitors.Columns[(short)eRowIndex.Col_Value].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameHexadecimal, hexadecimalName);
            dgvMonitors.Columns[(short)eRowIndex.Col_Hexadecimal].DataPropertyName = ColNameHexadecimal;
            dgvMonitors.Columns[(short)eRowIndex.Col_Hexadecimal].Resizable = DataGridViewTriState.True;

            dgvMonitors.Columns.Add(ColNameBinary, binaryName);
            dgvMonitors.Columns[(short)eRowIndex.Col_Binary].DataPropertyName = ColNameBinary;
            dgvMonitors.Columns[(short)eRowIndex.Col_Binary].Resizable = DataGridViewTriState.True;
            // Header selection colour matches the background, so clicked headers do not look
            // selected.
            dgvMonitors.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvMonitors.BackgroundColor;
            this.PopulateDgvMonitors(monitorDataGridView, dataSource);
        }

        /// <summary>
        /// Refreshes the displayed text of each bound row: DeviceValue from IntValue, the data type
        /// label, and the word count adjusted by GetWordCountByMonitorType; rows with no address
        /// are skipped.
        /// </summary>
        public void PopulateDgvMonitors(MonitorDataGridView monitorDataGridView, Dictionary<string, MonitorCDC> dataSource)
        {
            DataGridViewX dgvMonitors = monitorDataGridView.dataGridView;
            MonitorCDC cdc = null;
            for (int i = 0; i < dgvMonitors.RowCount; i++)
            {
                // Rows come from the binding set up in RefreshScreenMonitorDialog, so with no
                // bound data the loop does nothing.
                if (dgvMonitors.Rows[i].Cells["DisplayDeviceAddress"].Value != null)
                {
                    string deviceAddress = dgvMonitors.Rows[i].Cells["DisplayDeviceAddress"].Value.ToString();

                    // A null document is passed, so this lookup uses the same conversion as a
                    // non-batch GetDeviceAddressInDataSource.
                    deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);

                    if (dataSource.ContainsKey(deviceAddress))
                    {
                        cdc = dataSource[deviceAddress];
                    }
                    else
                    {
                        // When the converted address is not a key, the entry is searched for by
                        // its DisplayDeviceAddress.
                        cdc = dataSource.Where(cdc1 => string.Equals(cdc1.Value.DisplayDeviceAddress, deviceAddress)).FirstOrDefault().Value;
                    }

                    // Only the decimal text is set here; the hex and binary cells keep whatever
                    // the MonitorCDC already holds.
                    cdc.DeviceValue = cdc.IntValue.ToString();

                    // Only word devices show their own data type; every other device shows the
                    // label for the invalid type.
                    if (cdc.DeviceType == DeviceType.WORD_DEVICE)
                    {
                        cdc.DataType = MonitorManagerCDC.Instance.GetDataTypeString(cdc.DataTypeValue);
                    }
                    else
                    {
                        cdc.DataType = MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_INVALID_DATATYPE);
                    }

                    // An empty Word counts as 1; the stored Word becomes the count returned for
                    // this device and type.
                    int wordCount = string.IsNullOrEmpty(cdc.Word) ? 1 : Convert.ToInt32(cdc.Word);
                    cdc.Word = WNVMonitorManager.Instance.GetWordCountByMonitorType(
                        cdc.IsVelledexDevice,
                        cdc.DataTypeValue,
                        wordCount).ToString();
                }
            }
        }

        /// <summary>
        /// Places the Comment list just under the address header button with its right edge on the
        /// button's left edge.
        /// </summary>
        public void SetChkCommentLocation(MonitorDataGridView monitorDataGridView)
        {
            int x = monitorDataGridView.btnDeviceAddress.Location.X - monitorDataGridView.checkedListBoxComment.Width;
            int y = monitorDataGridView.btnDeviceAddress.Bottom;
            monitorDataGridView.checkedListBoxComment.Location = new Point(x, y);
        }

        /// <summary>
        /// Same placement for the Hexadecimal and Binary list under the Value header button.
        /// </summary>
        public void SetCheckedListBoxValueLocation(MonitorDataGridView monitorDataGridView)
        {
            int x = monitorDataGridView.btnValue.Location.X - monitorDataGridView.checkedListBoxValue.Width;
            int y = monitorDataGridView.btnValue.Bottom;
            monitorDataGridView.checkedListBoxValue.Location = new Point(x, y);
        }

        /// <summary>
        /// After any column resize the address column is kept wide enough for the Comment list plus
        /// its button, and the header buttons and the Comment list are placed again.
        /// </summary>
        public void dgvMonitors_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            var tmp = sender as DataGridViewX;
            MonitorDataGridView monitorDataGridView = tmp.Parent as MonitorDataGridView;
            // Column 0 is the address column, which holds the address button and the list that
            // opens from it.
            tmp.Columns[0].MinimumWidth = monitorDataGridView.checkedListBoxComment.Width + monitorDataGridView.btnDeviceAddress.Width;
            this.SetBtnDeviceAddressLocation(monitorDataGridView);
            this.SetBtnValueLocation(monitorDataGridView);
            this.SetChkCommentLocation(monitorDataGridView);
        }

        /// <summary>
        /// Puts the address toggle button at the right edge of column 0's header and gives it the
        /// header's height.
        /// </summary>
        public void SetBtnDeviceAddressLocation(MonitorDataGridView monitorDataGridView)
        {
            // Column 0 and row -1 select the address column's header cell.
            Rectangle headerCellRectangle = monitorDataGridView.dataGridView.GetCellDisplayRectangle(0, -1, true);
            int x = headerCellRectangle.Right - monitorDataGridView.btnDeviceAddress.Width;
            int y = headerCellRectangle.Y;
            monitorDataGridView.btnDeviceAddress.Location = new Point(x, y);
            monitorDataGridView.btnDeviceAddress.Height = headerCellRectangle.Height;
        }

        /// <summary>
        /// Same as SetBtnDeviceAddressLocation for the Value column's header, one pixel further
        /// left.
        /// </summary>
        public void SetBtnValueLocation(MonitorDataGridView monitorDataGridView)
        {
            Rectangle headerCellRectangle = monitorDataGridView.dataGridView.GetCellDisplayRectangle(Convert.ToInt32(eRowIndex.Col_Value), -1, true);
            int x = headerCellRectangle.Right - monitorDataGridView.btnValue.Width - 1;
            int y = headerCellRectangle.Y;
            monitorDataGridView.btnValue.Location = new Point(x, y);
            monitorDataGridView.btnValue.Height = headerCellRectangle.Height;
        }
        #endregion

        #region ButtonEvent

        /// <summary>
        /// Opens the Comment option list and closes the Value list, so only one list is shown at a
        /// time; errors are logged.
        /// </summary>
        public void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((ButtonX)sender).Parent;
                monitorDataGridView.checkedListBoxComment.Visible = true;
                monitorDataGridView.checkedListBoxValue.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Places and opens the Hexadecimal and Binary option list and closes the Comment list;
        /// errors are logged.
        /// </summary>
        public void btnValue_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((ButtonX)sender).Parent;
                SetCheckedListBoxValueLocation(monitorDataGridView);
                monitorDataGridView.checkedListBoxValue.Visible = true;
                monitorDataGridView.checkedListBoxComment.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion

        #region CheckedListBoxEvents

        /// <summary>
        /// Applies the Comment check state to the column at once and closes the list after each
        /// selection change.
        /// </summary>
        public void chkComment_CheckedChanged(object sender, EventArgs e)
        {
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((CheckedListBox)sender).Parent;
            SetCommentColumnStatus(monitorDataGridView);
            monitorDataGridView.checkedListBoxComment.Visible = false;
        }

        /// <summary>
        /// Shows or hides the Comment column from check item 0; batch monitors always hide it.
        /// </summary>
        public void SetCommentColumnStatus(MonitorDataGridView monitorDataGridView)
        {
            // Before the columns exist this does nothing, so it is safe to call during setup.
            if ((short)eRowIndex.Col_Comment < monitorDataGridView.dataGridView.Columns.Count)
            {
                if (!IsBatchMonitor)
                {
                    monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Comment].Visible =
                        monitorDataGridView.checkedListBoxComment.GetItemChecked(0);
                }
                else
                {
                    monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Comment].Visible =
                        false;
                }

                // Hiding or showing Comment moves the Value column, so its header button is placed
                // again.
                SetBtnValueLocation(monitorDataGridView);
            }
        }

        /// <summary>
        /// Item 0 controls the Hexadecimal column and item 1 the Binary column, in the order
        /// LoadDesignDatagridForMonitorList added them.
        /// </summary>
        public void SetHexadecimalBinaryColumnStatus(MonitorDataGridView monitorDataGridView)
        {
            monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Hexadecimal].Visible =
                monitorDataGridView.checkedListBoxValue.GetItemChecked(0);
            monitorDataGridView.dataGridView.Columns[(short)eRowIndex.Col_Binary].Visible =
                monitorDataGridView.checkedListBoxValue.GetItemChecked(1);
        }

        /// <summary>
        /// Applies the new check states at once and closes the list after each selection change.
        /// </summary>
        public void checkedListBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((CheckedListBox)sender).Parent;
            SetHexadecimalBinaryColumnStatus(monitorDataGridView);
            monitorDataGridView.checkedListBoxValue.Visible = false;
        }
        #endregion

        #region Cell's controls in DataGridView
        /// <summary>
        /// Opens the in-cell editor for a double-clicked data cell; both indexes are stored as
        /// short.
        /// </summary>
        public void dgvMonitors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((DataGridViewX)sender).Parent;
            // Indexes are stored only for cell double-clicks, and the scroll handler later
            // uses them to index columns and rows.
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                this.selectedRowOnDoubleClick = (short)e.RowIndex;
                this.selectedColumnOnDoubleClick = (short)e.ColumnIndex;
                //Set monitor type
                IsBatchMonitor = string.Equals(monitorDataGridView.Parent.Name, "BatchMonitorDialog");
                this.SetControlsInDataGridView(monitorDataGridView, e.ColumnIndex, e.RowIndex, this.DataSource);
            }
        }

        /// <summary>
        /// Every cell the user enters is remembered so that F2 opens the editor for that cell.
        /// </summary>
        public void dgvMonitors_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.selectedRow = (short)e.RowIndex;
            this.selectedColumn = (short)e.ColumnIndex;
        }

        /// <summary>
        /// F2 opens the editor for the current cell, like a double-click, but does not update the
        /// double-click indexes that the scroll handler uses.
        /// </summary>
        public void dgvMonitors_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewX dgvMonitors = (DataGridViewX)sender;
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)dgvMonitors.Parent;

            // F2 is handled only with exactly one selected row, since the editor handlers read
            // their row from the selection.
            if (e.KeyData == Keys.F2 && this.selectedRow > -1 && this.selectedColumn > -1 && dgvMonitors.SelectedRows.Count == 1)
            {
                // The selection is moved to the entered row so that SelectedCells[0] in the editor
                // handlers points at the row being edited.
                if (this.selectedRow != dgvMonitors.SelectedRows[0].Index)
                {
                    dgvMonitors.SelectedRows[0].Selected = false;
                    dgvMonitors.Rows[this.selectedRow].Selected = true;
                }

                //Set Monitor by Batch Monitor
                IsBatchMonitor = string.Equals(monitorDataGridView.Parent.Name, "BatchMonitorDialog");

                //Open Control in dgvMonitors
                this.SetControlsInDataGridView(monitorDataGridView, this.selectedColumn, this.selectedRow, this.DataSource);
            }
        }

        /// <summary>
        /// Picks and opens the editor for the cell from its column name and the row's data type and
        /// monitored state; callers in this class pass DataSource as dataSource.
        /// </summary>
        public void SetControlsInDataGridView(MonitorDataGridView monitorDataGridView, int columnIndex, int rowIndex, Dictionary<string, MonitorCDC> dataSource)
        {
            var dgvMonitors = (DataGridView)monitorDataGridView.dataGridView;
            string deviceAddress = string.Empty;
            bool isEmptyRow = false;
            // An empty address cell marks a blank row; only the address column can be edited on
            // such a row.
            object valueDeviceAddress = dgvMonitors.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value;
            if (valueDeviceAddress != null && valueDeviceAddress.ToString() != string.Empty)
            {
                deviceAddress = valueDeviceAddress.ToString();
                deviceAddress = this.GetDeviceAddressInDataSource(deviceAddress);
                // Ranges are set before any editor opens so its limits and later range checks
                // follow this row's data type.
                this.SetRanges(this.DataSource[deviceAddress].DataTypeValue, monitorDataGridView);
            }
            else
            {
                isEmptyRow = true;
            }

            // For blank rows the dictionary is not indexed, because isEmptyRow short-circuits the
            // lookup on the empty address.
            bool isMonitor = isEmptyRow || dataSource[deviceAddress].IsMonitor;
            // Editors are chosen by column name, so the order of the columns does not matter here.
            string columnName = dgvMonitors.Columns[(short)columnIndex].Name;

            switch (columnName)
            {
                case "DisplayDeviceAddress":
                    if (monitorDataGridView.IsShowDevice)
                    {
                        this.SetDeviceTextBoxButtonToCell(monitorDataGridView, rowIndex, columnIndex);
                    }
                    break;
                case ColNameValue:
                    if (!isEmptyRow && isMonitor)
                    {
                        if (dataSource[deviceAddress].DataTypeValue == eDataType.E_DT_FLOAT32)
                        {
                            this.SetFloat32TextBoxToCell(monitorDataGridView, rowIndex, columnIndex);
                        }
                        else if (WNVMonitorManager.Instance.IsStingDataType(dataSource[deviceAddress].DataTypeValue))
                        {
                            this.SetStringValueTextBoxToCell(monitorDataGridView, rowIndex, columnIndex);
                        }
                        else
                        {
                            this.SetValueNumericUpDownToCell(monitorDataGridView, rowIndex, columnIndex);
                        }
                    }
                    break;

                case ColNameHexadecimal:
                    // Hex editing is refused for Float32 rows and for cells showing "----", which
                    // RefreshNonMonitorItems writes for rows that are not monitored.
                    if (!isEmptyRow && this.DataSource[deviceAddress].DataTypeValue != eDataType.E_DT_FLOAT32 && dgvMonitors.Rows[rowIndex].Cells[ColNameHexadecimal].Value.ToString() != "----" && isMonitor)
                    {
                        this.SetHexValueNumericUpDownToCell(monitorDataGridView, rowIndex, columnIndex);
                    }
                    break;
                case ColNameBinary:
                    if (!isEmptyRow && this.DataSource[deviceAddress].DataTypeValue != eDataType.E_DT_FLOAT32 && isMonitor && dgvMonitors.Rows[rowIndex].Cells[ColNameBinary].Value.ToString() != "----")
                    {
                        this.SetMonitorValueNumericUpDownToCell(monitorDataGridView, rowIndex, columnIndex);
                    }
                    break;
                case ColNameDataType:
                    // Only word devices have a data type that can be changed.
                    if (!isEmptyRow && dataSource[deviceAddress].DeviceType == DeviceType.WORD_DEVICE)
                    {
                        this.SetDataTypeComboBoxToCell(monitorDataGridView, rowIndex, columnIndex);
                    }
                    break;

                case ColNameWord:
                    // Only string types have a word count the user can change, and never for
                    // Velledex devices.
                    if (!isEmptyRow
                        && !dataSource[deviceAddress].IsVelledexDevice
                        && WNVMonitorManager.Instance.IsStingDataType(dataSource[deviceAddress].DataTypeValue))
                    {
                        this.SetMonitorWordNumeircUpDownToCell(monitorDataGridView, rowIndex, columnIndex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Batch monitors convert the address with their own document; all other monitors pass a
        /// null document.
        /// </summary>
        private string GetDeviceAddressInDataSource(string deviceAddress)
        {
            if (IsBatchMonitor)
            {
                deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, this.documentForBatch);
            }
            else
            {
                deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);
            }

            return deviceAddress;
        }

        #region floatTextBox

        /// <summary>
        /// Opens the Float32 text box over the cell with the current value; "NAN", "INF" and the
        /// placeholder value start as "0", and all text is selected so typing replaces it.
        /// </summary>
        public void SetFloat32TextBoxToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            TextBoxX txtFloat32 = monitorDataGridView.txtFloat32;
            this.SetLocationForTextBoxToCell(monitorDataGridView, rowIndex, columnIndex, txtFloat32);

            string enteredValue = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString();
            // These values cannot be parsed back, so the editor starts from zero instead.
            if (enteredValue.Equals("NAN") || enteredValue.Equals("INF") || enteredValue.Equals("????????"))
            {
                txtFloat32.Text = "0";
            }
            else
            {
                txtFloat32.Text = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString();
            }

            txtFloat32.SelectAll();
        }
        #endregion

        #region StringTextBox

        /// <summary>
        /// Opens the string text box over the value cell with the cell's text, or empty text when
        /// the cell is null, all selected.
        /// </summary>
        public void SetStringValueTextBoxToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            TextBoxX txtValueString = monitorDataGridView.txtValueString;
            this.SetLocationForTextBoxToCell(monitorDataGridView, rowIndex, columnIndex, txtValueString);

            if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value != null)
            {
                txtValueString.Text = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString();
            }
            else
            {
                txtValueString.Text = string.Empty;
            }

            txtValueString.SelectAll();
        }
        #endregion

        /// <summary>
        /// Covers the cell with the text box, shows it on top and focuses it; focusing it makes the
        /// editor that had focus raise its Leave handler first.
        /// </summary>
        private void SetLocationForTextBoxToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex, TextBoxX textBox)
        {
            var dgvMonitors = monitorDataGridView.dataGridView;
            textBox.Location = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
            textBox.Size = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Size;
            textBox.Visible = true;
            textBox.BringToFront();
            textBox.Focus();
        }

        #region DeviceTextBox

        /// <summary>
        /// Opens the device address text box with its button over the address cell, filled with the
        /// cell's text or empty for a blank row.
        /// </summary>
        public void SetDeviceTextBoxButtonToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            var txtDevice = monitorDataGridView.txtDevice;
            var btnDevice = monitorDataGridView.btnDevice;
            var dgvMonitors = monitorDataGridView.dataGridView;

            Rectangle cellRectangle = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            // The button sits flush with the cell's right edge and takes the cell's height.
            int x = cellRectangle.Right - btnDevice.Width;
            int y = cellRectangle.Y;
            btnDevice.Location = new Point(x, y);
            btnDevice.Height = cellRectangle.Height;

            txtDevice.Location = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
            txtDevice.Width = x;
            txtDevice.Height = cellRectangle.Height;
            txtDevice.Visible = true;
            btnDevice.Visible = true;
            txtDevice.BringToFront();
            txtDevice.Focus();

            if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value == null)
            {
                txtDevice.Text = string.Empty;
            }
            else
            {
                txtDevice.Text = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
            }

            txtDevice.SelectAll();
        }
        #endregion

        #region numericUpDownValue
        /// <summary>
        /// Opens the decimal editor over the value cell and preselects its text; a placeholder
        /// value starts the editor at "0".
        /// </summary>
        public void SetValueNumericUpDownToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            NumericUpDown numericUpDownValue = monitorDataGridView.numericUpDownValue;
            SetNumericUpDownToCell(monitorDataGridView.dataGridView, rowIndex, columnIndex, numericUpDownValue);

            if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value != null)
            {
                // Placeholder values are not numbers, so the editor starts from 0.
                if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString() == "????" || monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString() == "????????")
                {
                    numericUpDownValue.Text = "0";
                }
                else
                {
                    numericUpDownValue.Text = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameValue].Value.ToString();
                }

                numericUpDownValue.Select(0, numericUpDownValue.Text.Length);
            }
        }

        /// <summary>
        /// Opens the hex editor over the cell, filling its inner edit box with the cell text minus
        /// its last character.
        /// </summary>
        public void SetHexValueNumericUpDownToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            WNVNumericUpDownControl numericUpDownHexValue = monitorDataGridView.numericUpDownHexValue;
            SetNumericUpDownToCell(monitorDataGridView.dataGridView, rowIndex, columnIndex, numericUpDownHexValue);

            if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameHexadecimal].Value != null)
            {
                if (monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameHexadecimal].Value.ToString() == "????"
                || monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameHexadecimal].Value.ToString() == "????????")
                {
                    monitorDataGridView.numericUpDownHexValue.Text = "0";
                }
                else
                {
                    string hexValue = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameHexadecimal].Value.ToString();
                    // The cell shows hex with a trailing 'h', so "00FFh" becomes "00FF"; if the
                    // box already has focus, its TextChanged handler records this as the pending
                    // input.
                    monitorDataGridView.numericUpDownHexValue.Controls[1].Text = hexValue.Remove(hexValue.Count() - 1);
                }
            }

            numericUpDownHexValue.Select(0, numericUpDownHexValue.Text.Length);
        }

        /// <summary>
        /// Opens the word count editor over the Word cell with the cell's number, or the control's
        /// minimum when the cell is null.
        /// </summary>
        public void SetMonitorWordNumeircUpDownToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            DataGridView dgvMonitors = monitorDataGridView.dataGridView;
            NumericUpDown numericUpDownWordCount = monitorDataGridView.numericUpDownWordCount;
            SetNumericUpDownToCell(dgvMonitors, rowIndex, columnIndex, numericUpDownWordCount);

            // The value must lie within the control's Minimum and Maximum, which
            // NumericUpDown.Value enforces.
            numericUpDownWordCount.Value = dgvMonitors.Rows[rowIndex].Cells[ColNameWord].Value != null
                ? Convert.ToInt32(dgvMonitors.Rows[rowIndex].Cells[ColNameWord].Value)
                : numericUpDownWordCount.Minimum;
            numericUpDownWordCount.Select(0, numericUpDownWordCount.Text.Length);
        }

        /// <summary>
        /// Opens the binary editor over the Binary cell with the cell's bit string, or "0" for a
        /// placeholder, and focuses its text box.
        /// </summary>
        public void SetMonitorValueNumericUpDownToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int columnIndex)
        {
            DataGridView dgvMonitors = monitorDataGridView.dataGridView;
            MonitorNumericUpDown monitorNumericUpDown = monitorDataGridView.monitorNumericUpDown;
            Size cellSize = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Size;

            // Adding the control to the grid makes the grid its parent, which the binary editor
            // handlers rely on when they cast Parent to DataGridViewX and then to
            // MonitorDataGridView.
            dgvMonitors.Controls.Add(monitorNumericUpDown);
            monitorNumericUpDown.Location = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
            monitorNumericUpDown.Size = cellSize;
            // The text box is kept 16 pixels narrower than the cell so the rest of the control
            // stays visible beside it.
            monitorNumericUpDown.txtValue.Width = cellSize.Width - 16;
            monitorNumericUpDown.txtValue.Height = cellSize.Height;
            monitorNumericUpDown.Visible = true;
            monitorNumericUpDown.BringToFront();

            if (dgvMonitors.Rows[rowIndex].Cells[ColNameBinary].Value != null)
            {
                string binaryValue = dgvMonitors.Rows[rowIndex].Cells[ColNameBinary].Value.ToString();
                // Placeholders of eight or sixteen "??" groups cannot be edited as bits, so the
                // editor starts from "0".
                if (binaryValue == "?? ?? ?? ?? ?? ?? ?? ??"
                    || binaryValue == "?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??")
                {
                    monitorNumericUpDown.txtValue.Text = "0";
                }
                else
                {
                    monitorNumericUpDown.txtValue.Text = binaryValue;
                }
            }

            monitorNumericUpDown.txtValue.Focus();
            // A single F2 keystroke is sent to the focused text box the first time the editor
            // opens in this handler.
            if (this.isFirstOpenMonitorNumericUpDown)
            {
                SendKeys.SendWait("{F2}");
                this.isFirstOpenMonitorNumericUpDown = false;
            }

            monitorNumericUpDown.txtValue.SelectAll();
        }

        /// <summary>
        /// Shared helper that covers the cell with a NumericUpDown, shows it on top and focuses it.
        /// </summary>
        public static void SetNumericUpDownToCell(DataGridView dgvMonitors, int rowIndex, int columnIndex,
                                                  NumericUpDown numericUpDownValue)
        {
            numericUpDownValue.Location = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
            numericUpDownValue.Size = dgvMonitors.GetCellDisplayRectangle(columnIndex, rowIndex, true).Size;
            numericUpDownValue.Visible = true;
            numericUpDownValue.BringToFront();
            numericUpDownValue.Focus();
        }

        #endregion
        #region Data type ComBoBox
        /// <summary>
        /// Opens the data type combo over the cell with the cell's label as its text;
        /// cmbDataType_Leave applies the choice.
        /// </summary>
        public void SetDataTypeComboBoxToCell(MonitorDataGridView monitorDataGridView, int rowIndex, int colIndex)
        {
            var dgvMonitors = monitorDataGridView.dataGridView;
            Control cmbDataType = monitorDataGridView.cmbDataType;

            cmbDataType.Location = dgvMonitors.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            cmbDataType.Size = dgvMonitors.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            cmbDataType.Visible = true;
            cmbDataType.Text = dgvMonitors.Rows[rowIndex].Cells[ColNameDataType].Value.ToString();
            cmbDataType.BringToFront();
            cmbDataType.Focus();
        }
        #endregion

        #region Monitor value with radioButton
        /// <summary>
        /// When the binary editor's number changes, its binary text is rebuilt from the hidden hex
        /// box, 16 bits wide for BIN16, UBIN16 and BCD4 and 32 bits otherwise.
        /// </summary>
        public void monitorNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            MonitorNumericUpDown wnvMonitorNumericUpDown = (MonitorNumericUpDown)((NumericUpDown)sender).Parent;
            MonitorDataGridView monitorDataGridView =
                (MonitorDataGridView)((DataGridViewX)wnvMonitorNumericUpDown.Parent).Parent;

            if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                string cdcdeviceaddress = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);
                eDataType dataType = this.DataSource[cdcdeviceaddress].DataTypeValue;
                int basenumber;
                // The bit width follows the data type so the binary text has the same number of
                // digits the cell shows.
                if (dataType == eDataType.E_DT_BIN16_PLUS || dataType == eDataType.E_DT_BIN16_PLUSMINUS || dataType == eDataType.E_DT_BCD4)
                {
                    basenumber = 16;
                }
                else
                {
                    basenumber = 32;
                }

                // While the user types bits the text is not rewritten, because
                // monitorNumericUpDown_TextChanged writes the hex box and this would otherwise
                // overwrite the typing.
                if (!this.isTextBoxEdited)

                {
                    wnvMonitorNumericUpDown.txtValue.Text = WNVHelperFunction.ConvertHexToBinary(this.textBoxBinaryValue.Text, basenumber);
                }

            }

        }

        /// <summary>
        /// Same rebuild as monitorNumericUpDown_ValueChanged, raised when the hidden hex box text
        /// changes.
        /// </summary>
        public void textBoxBinaryValue_TextChanged(object sender, EventArgs e)
        {
            MonitorNumericUpDown wnvMonitorNumericUpDown = (MonitorNumericUpDown)((WNVNumericUpDownControl)((TextBox)sender).Parent).Parent;
            MonitorDataGridView monitorDataGridView =
                (MonitorDataGridView)((DataGridViewX)wnvMonitorNumericUpDown.Parent).Parent;

            if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                string cdcdeviceaddress = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);
                eDataType dataType = this.DataSource[cdcdeviceaddress].DataTypeValue;
                int basenumber;
                if (dataType == eDataType.E_DT_BIN16_PLUS || dataType == eDataType.E_DT_BIN16_PLUSMINUS || dataType == eDataType.E_DT_BCD4)
                {
                    basenumber = 16;
                }
                else
                {
                    basenumber = 32;
                }

                if (!this.isTextBoxEdited)
                {
                    wnvMonitorNumericUpDown.txtValue.Text = WNVHelperFunction.ConvertHexToBinary(this.textBoxBinaryValue.Text, basenumber);
                }
            }
        }

        /// <summary>
        /// On leaving the binary editor, a valid value is parsed from the hidden hex box and
        /// written; an invalid one restores the cell's bits and, unless the box was emptied, shows
        /// the out-of-range message.
        /// </summary>
        public void monitorNumericUpDown_Leave(object sender, EventArgs e)
        {
            MonitorNumericUpDown wnvMonitorNumericUpDown = (MonitorNumericUpDown)sender;
            MonitorDataGridView monitorDataGridView =
                (MonitorDataGridView)((DataGridViewX)wnvMonitorNumericUpDown.Parent).Parent;

            if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;

                // isValueValid was set by monitorNumericUpDown_TextChanged; only input that was
                // valid binary is range-checked and written.
                if (this.isValueValid)
                {
                    string cdcdeviceaddress =
                        monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                    cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);
                    int enterValueInt = 0;
                    bool isvalid = false;

                    // Same two-step parse as the hex validator: the int parse gives the 32-bit
                    // pattern and the long parse gives the unsigned value for the range check.
                    isvalid = int.TryParse(this.textBoxBinaryValue.Text, System.Globalization.NumberStyles.HexNumber, null, out enterValueInt); //chi nhan gia tri la kieu int
                    if (isvalid)
                    {
                        isvalid = long.TryParse(this.textBoxBinaryValue.Text, System.Globalization.NumberStyles.HexNumber, null, out long value);
                        if (isvalid)
                        {
                            // For UBIN16, seventeen ones give hex "1FFFF", which is 131071 and
                            // exceeds Maximum 65535, so nothing is written.
                            if (value > monitorDataGridView.monitorNumericUpDown.numericUpDown.Maximum || value < monitorDataGridView.monitorNumericUpDown.numericUpDown.Minimum)
                            {
                                isvalid = false;
                            }
                        }
                    }

                    if (!isvalid)
                    {
                        this.isValueValid = false;
                    }
                    else
                    {
                        WNVMonitorManager.Instance.WrittenDeviceList = WNVMonitorManager.GetWrittenDeviceListAsDataType(
                            this.DataSource[cdcdeviceaddress], this.DataSource[cdcdeviceaddress].DataTypeValue, enterValueInt);
                    }
                }

                // An emptied box also gets here because TextChanged cleared isValueValid; in that
                // case only isBlank is reset and no message is shown.
                if (!this.isValueValid)
                {
                    wnvMonitorNumericUpDown.txtValue.Text = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[ColNameBinary].Value.ToString();
                    wnvMonitorNumericUpDown.Visible = false;
                    if (!this.isBlank)
                    {
                        string message = XMLResourceManager.Default.GetMLString("WNV_OUT_OF_RANGE_VALUE_ERROR_50");
                        string caption = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.isBlank = false;
                    }
                }

                //Fix bug: Enter No -> error "MonitorNumericUpDown.Focus" -> Error send message dataGridView.Focus
                monitorDataGridView.monitorNumericUpDown.Leave -= this.monitorNumericUpDown_Leave;
                // The Leave handler is detached while focus moves to the grid, so moving focus
                // from inside this handler does not run it a second time.
                monitorDataGridView.dataGridView.Focus();
                monitorDataGridView.monitorNumericUpDown.Leave += this.monitorNumericUpDown_Leave;
            }

            // Flag and visibility are reset on every exit, so the next editing starts from a valid
            // state.
            this.isValueValid = true;
            wnvMonitorNumericUpDown.Visible = false;
        }
        #endregion
        #region WordNumericUpDown

        /// <summary>
        /// Applies a new word count to a string row: rebuilds its device structs, and if the
        /// address runs out of range shows a message, falls back to the minimum count and refocuses
        /// the word box.
        /// </summary>
        private void numericUpDownWordCount_Leave(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDownWordCount = (NumericUpDown)sender;
                MonitorDataGridView monitorDataGridView = (MonitorDataGridView)numericUpDownWordCount.Parent;
                int rowIndex = 0;
                string deviceAddress = string.Empty;
                bool checkOutOfRange = false;
                // An empty text box counts as the control's minimum, not as zero.
                int enterWord = string.IsNullOrEmpty(numericUpDownWordCount.Text) ? (int)numericUpDownWordCount.Minimum : (int)numericUpDownWordCount.Value;

                if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
                {
                    rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                    deviceAddress = this.GetDeviceAddressInDataSource(monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString());

                    // The structs are rebuilt before Word is stored, so the range check decides
                    // which count is kept.
                    this.AddDeviceStructByWordForStringType(this.DataSource[deviceAddress], enterWord, out checkOutOfRange);

                    //Fixed unlimited messagebox when lost focus and out of range process
                    numericUpDownWordCount.Leave -= this.numericUpDownWordCount_Leave;
                    // The Leave handler stays detached while the message box and focus changes
                    // run, so those focus moves do not run it again.
                    if (checkOutOfRange)
                    {
                        string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50");
                        string caption = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        // After an out-of-range count the row falls back to the minimum count,
                        // which is rebuilt at once.
                        numericUpDownWordCount.Value = numericUpDownWordCount.Minimum;
                        enterWord = (int)numericUpDownWordCount.Minimum;
                        this.AddDeviceStructByWordForStringType(this.DataSource[deviceAddress], enterWord, out checkOutOfRange);
                        numericUpDownWordCount.Focus();
                    }
                    else
                    {
                        monitorDataGridView.dataGridView.Focus();
                    }

                    numericUpDownWordCount.Leave += this.numericUpDownWordCount_Leave;

                    // Word is stored after the range check, so it always matches the struct list
                    // just built.
                    this.DataSource[deviceAddress].Word = enterWord.ToString();

                    numericUpDownWordCount.Visible = false;
                    // More or fewer structs change the distinct device count used for the 64
                    // limit, so the flags are recomputed.
                    this.SetIsMonitorFlag(monitorDataGridView.dataGridView);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }
        #endregion
        #region stringValueTextBox
        /// <summary>
        /// Writes the string typed in the text box to the row's devices through
        /// GetWrittenDeviceListWhenStringType and hides the box; no further check happens here.
        /// </summary>
        private void txtValueString_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBoxX txtValueString = (TextBoxX)sender;
                MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((Control)sender).Parent;
                if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
                {
                    int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                    string cdcdeviceaddress = this.GetDeviceAddressInDataSource(monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString());

                    // Detaching Leave while focus moves to the grid stops this handler from
                    // running again from inside itself.
                    txtValueString.Leave -= this.txtValueString_Leave;
                    monitorDataGridView.dataGridView.Focus();
                    txtValueString.Leave += this.txtValueString_Leave;

                    WNVMonitorManager.Instance.WrittenDeviceList = WNVMonitorManager.GetWrittenDeviceListWhenStringType(
                        this.DataSource[cdcdeviceaddress], txtValueString.Text);
                }

                // The box is hidden even when no row is selected and nothing is written.
                txtValueString.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Trims the typed string to what the row's type and word count can hold while keeping the
        /// caret in place; the handler detaches itself so its own text change does not call it
        /// again.
        /// </summary>
        private void txtValueString_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBoxX txtValueString = (TextBoxX)sender;
                MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((Control)sender).Parent;
                if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
                {
                    txtValueString.TextChanged -= this.txtValueString_TextChanged;

                    int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                    string cdcdeviceaddress = this.GetDeviceAddressInDataSource(monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString());

                    // The caret position is saved because assigning Text moves it.
                    int selectionStart = txtValueString.SelectionStart;
                    // Rewriting happens on every keystroke, so text that does not fit the word
                    // count is cut as it is typed.
                    txtValueString.Text = this.GetDisplayTextForStringType(this.DataSource[cdcdeviceaddress], txtValueString.Text);
                    txtValueString.SelectionStart = selectionStart;
                    txtValueString.ScrollToCaret();

                    txtValueString.TextChanged += this.txtValueString_TextChanged;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
        #region HexadecimalBinaryTextBox

        /// <summary>
        /// Converts the typed bits to hex in the hidden box and sets the flags that
        /// monitorNumericUpDown_Leave reads.
        /// </summary>
        public void monitorNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            TextBoxX txtValue = (TextBoxX)sender;
            MonitorNumericUpDown wnvNumericUpDown = (MonitorNumericUpDown)txtValue.Parent;
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((DataGridViewX)wnvNumericUpDown.Parent).Parent;

            // An empty box is marked blank and invalid, so Leave restores the cell without a
            // message.
            if (string.IsNullOrEmpty(txtValue.Text))
            {
                this.isBlank = true;
                this.isValueValid = false;
                return;
            }

            this.isBlank = false;
            this.isValueValid = true;

            // The placeholder sets the number to 0 and skips conversion.
            if (txtValue.Text == "????")
            {
                wnvNumericUpDown.numericUpDown.Value = 0;
                return;
            }

            // Spaces between groups are removed first, so "0000 0001 0000 0001" becomes
            // "0000000100000001", which converts to 257 and hex "101".
            string bits = txtValue.Text.Replace(" ", "");
            try
            {
                // Base-2 conversion accepts at most 32 digits; thirty-two ones give -1, shown as
                // "FFFFFFFF", while more digits or any other character throw and mark the input
                // invalid.
                int binValue = Convert.ToInt32(bits, 2);
                string hexValue = binValue.ToString("X");
                // Assigning the hex box raises its TextChanged handler, which leaves the binary
                // text alone while isTextBoxEdited is true.
                this.textBoxBinaryValue.Text = hexValue;
            }
            catch (Exception)
            {
                this.isValueValid = false;
            }
        }

        /// <summary>
        /// Focus flags tell the hex-to-binary handlers whether the user is typing in the binary
        /// box.
        /// </summary>
        public void monitorNumericUpDown_GotFocus(object sender, EventArgs e)
        {
            this.isTextBoxEdited = true;
        }

        public void monitorNumericUpDown_LostFocus(object sender, EventArgs e)
        {
            this.isTextBoxEdited = false;
        }

        /// <summary>
        /// Only 0, 1, Delete, Backspace, Left and Right, and the keypad 0 and 1 pass; any other key
        /// is both handled and suppressed so no character reaches the box.
        /// </summary>
        public void monitorNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.D0 || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.NumPad0 || e.KeyCode == Keys.NumPad1)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// A double-click selects all bits so they can be replaced in one go.
        /// </summary>
        public void monitorNumericUpDown_DoubleClick(object sender, EventArgs e)
        {
            TextBoxX txtValue = (TextBoxX)sender;
            txtValue.SelectAll();
        }

        /// <summary>
        /// Parses the Float32 text on leaving the box and writes its IEEE bit pattern; invalid text
        /// restores the cell's value with a message, and empty text just hides the box.
        /// </summary>
        public void txtFloat32_Leave(object sender, EventArgs e)
        {
            TextBoxX txtFloat = (TextBoxX)sender;
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)txtFloat.Parent;
            int rowIndex;
            string floatvalue = monitorDataGridView.txtFloat32.Text;
            // Validity is decided by IsFloatingPointValue before parsing, so the Single.Parse
            // below runs only on text it accepted.
            bool isvalid = GlobalFunctions.IsFloatingPointValue(floatvalue);

            // Empty input closes the box without writing or reporting.
            if (string.IsNullOrEmpty(floatvalue))
            {
                txtFloat.Visible = false;
                return;
            }

            if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
            {
                rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                // Without a selected row the box stays open and nothing is written.
                if (!isvalid)
                {
                    // The cell is found by the last double-click column, which is the Value column
                    // when this box was opened by a double-click.
                    string floatValue = monitorDataGridView.dataGridView.Rows[rowIndex].Cells[this.selectedColumnOnDoubleClick].Value.ToString();
                    txtFloat.Text = floatValue.TrimEnd('h');
                    txtFloat.Visible = false;
                    string message = XMLResourceManager.Default.GetMLString("WNV_OUT_OF_RANGE_VALUE_ERROR_50");
                    string caption = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Parsing uses the invariant culture, so the decimal separator is always a
                    // dot.
                    var floatbytearray = BitConverter.GetBytes(Single.Parse(floatvalue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture));
                    string cdcdeviceaddress = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                    cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);
                    // The float's bits are kept as an int: "1.5" has the pattern 0x3FC00000,
                    // stored as 1069547520.
                    this.DataSource[cdcdeviceaddress].IntValue = (int)BitConverter.ToUInt32(floatbytearray, 0);

                    int value = this.DataSource[cdcdeviceaddress].IntValue;
                    WNVMonitorManager.Instance.WrittenDeviceList = WNVMonitorManager.GetWrittenDeviceListAsDataType(
                        this.DataSource[cdcdeviceaddress], this.DataSource[cdcdeviceaddress].DataTypeValue, value);
                    monitorDataGridView.txtFloat32.Visible = false;
                }
            }
        }

        /// <summary>
        /// Enter only hides the box; parsing and writing are left to txtFloat32_Leave.
        /// </summary>
        public void txtFloat32_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                TextBox textbox = (TextBox)sender;
                textbox.Visible = false;
            }
        }
        #endregion

        #region Populate  the DataType ComboBox

        /// <summary>
        /// Adds fifteen labels in the order GetDataTypeFromIndex maps indexes 0 to 14, so both
        /// lists must stay in step; items are appended without clearing.
        /// </summary>
        public void PopulateDataTypeCombo(ComboBoxEx cmbDataType, eDataType dataType)
        {
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BIN16_PLUS));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BIN16_PLUSMINUS));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BIN32_PLUS));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BIN32_PLUSMINUS));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BCD4));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_BCD8));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_FLOAT32));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_DT_STRING));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.AsciiString));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.EBCDIC));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_STRING_EUROPEAN));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_STRING_JAPANESE));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_STRING_CHINESE));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_STRING_TAIWANESE));
            cmbDataType.Items.Add(MonitorManagerCDC.Instance.GetDataTypeString(eDataType.E_STRING_KOREAN));

            // The initial index is found by mapping each label back through GetSelectedDataType,
            // falling back to 0.
            int selectedIndex = GetDataTypeIndexFromEnum(dataType, cmbDataType);
            cmbDataType.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Maps a combo index back to a data type in the same order PopulateDataTypeCombo added the
        /// labels.
        /// </summary>
        public eDataType GetDataTypeFromIndex(int index)
        {
            eDataType type;
            switch (index)
            {
                case 0:
                    type = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 1:
                    type = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 2:
                    type = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 3:
                    type = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 4:
                    type = eDataType.E_DT_BCD4;
                    break;
                case 5:
                    type = eDataType.E_DT_BCD8;
                    break;
                case 6:
                    type = eDataType.E_DT_FLOAT32;
                    break;
                case 7:
                    type = eDataType.E_DT_STRING;
                    break;
                case 8:
                    type = eDataType.AsciiString;
                    break;
                case 9:
                    type = eDataType.EBCDIC;
                    break;
                case 10:
                    type = eDataType.E_STRING_EUROPEAN;
                    break;
                case 11:
                    type = eDataType.E_STRING_JAPANESE;
                    break;
                case 12:
                    type = eDataType.E_STRING_CHINESE;
                    break;
                case 13:
                    type = eDataType.E_STRING_TAIWANESE;
                    break;
                case 14:
                    type = eDataType.E_STRING_KOREAN;
                    break;
                // An index of -1, meaning no selection, or any index beyond 14 gives the invalid
                // type.
                default:
                    type = eDataType.E_INVALID_DATATYPE;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Returns the first index whose label maps to dataType, or 0 when none does, so an unknown
        /// type shows the first entry.
        /// </summary>
        public int GetDataTypeIndexFromEnum(eDataType dataType, ComboBoxEx cmbDataType)
        {
            for (int index = 0; index < cmbDataType.Items.Count; index++)
            {
                if (GetSelectedDataType(cmbDataType.Items[index].ToString()) == dataType)
                {
                    return index;
                }
            }
            return 0;
        }

        /// <summary>
        /// Maps a data type label to its enum by comparison; any label not matched gives the
        /// invalid type.
        /// </summary>
        public eDataType GetSelectedDataType(string dataTypeString)
        {
            eDataType type = eDataType.E_INVALID_DATATYPE;
            // The numeric type labels are compared as exact literals, so they must equal what
            // GetDataTypeString returns for those types.
            if (dataTypeString == "UBIN16(W)")
            {
                type = eDataType.E_DT_BIN16_PLUS;
            }
            else if (dataTypeString == "BIN16(I)")
            {
                type = eDataType.E_DT_BIN16_PLUSMINUS;
            }
            else if (dataTypeString == "UBIN32(D)")
            {
                type = eDataType.E_DT_BIN32_PLUS;
            }
            else if (dataTypeString == "BIN32(L)")
            {
                type = eDataType.E_DT_BIN32_PLUSMINUS;
            }
            else if (dataTypeString == "BCD4(B)")
            {
                type = eDataType.E_DT_BCD4;
            }
            else if (dataTypeString == "BCD8(EB)")
            {
                type = eDataType.E_DT_BCD8;
            }
            else if (dataTypeString == "Float32(F)")
            {
                type = eDataType.E_DT_FLOAT32;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeEUROPEAN)
            {
                // String-type labels are compared against MonitorControlHandler.Instance
                // properties in the order written, and the first match wins.
                type = eDataType.E_DT_STRING;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeJAPANESE)
            {
                type = eDataType.AsciiString;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeCHINESE)
            {
                type = eDataType.EBCDIC;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeTAIWANESE)
            {
                type = eDataType.E_STRING_EUROPEAN;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeKOREAN)
            {
                type = eDataType.E_STRING_JAPANESE;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeEUROPEAN)
            {
                type = eDataType.E_STRING_CHINESE;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeBALTIC)
            {
                type = eDataType.E_STRING_TAIWANESE;
            }
            else if (dataTypeString == MonitorControlHandler.Instance.TypeCYRILLIC)
            {
                type = eDataType.E_STRING_KOREAN;
            }
            else
            {
                type = eDataType.E_INVALID_DATATYPE;
            }
            return type;
        }

        /// <summary>
        /// Applies the chosen data type to the row, resets its word count, rebuilds its device
        /// structs, recomputes the monitored rows and hides the combo.
        /// </summary>
        public void cmbDataType_Leave(object sender, EventArgs e)
        {
            MonitorDataGridView monitorDataGridView = (MonitorDataGridView)((ComboBoxEx)sender).Parent;
            eDataType oldTypeValue = eDataType.E_INVALID_DATATYPE;

            // Without a selected row only the combo is hidden and nothing changes.
            if (monitorDataGridView.dataGridView.SelectedCells.Count > 0)
            {
                int rowIndex = monitorDataGridView.dataGridView.SelectedCells[0].RowIndex;
                string cdcdeviceaddress = monitorDataGridView.dataGridView.Rows[rowIndex].Cells["DisplayDeviceAddress"].Value.ToString();
                // Batch monitors resolve the address against the batch document.
                cdcdeviceaddress = this.GetDeviceAddressInDataSource(cdcdeviceaddress);

                // The old type is kept to tell whether the row is entering a string type or was
                // already one.
                oldTypeValue = this.DataSource[cdcdeviceaddress].DataTypeValue;
                this.DataSource[cdcdeviceaddress].DataTypeValue = this.GetDataTypeFromIndex(monitorDataGridView.cmbDataType.SelectedIndex);
                this.DataSource[cdcdeviceaddress].DataType =
                    MonitorManagerCDC.Instance.GetDataTypeString(this.DataSource[cdcdeviceaddress].DataTypeValue);
                // Changing into a string type starts at one word, while moving between string
                // types keeps the chosen word count.
                if (WNVMonitorManager.Instance.IsStingDataType(this.DataSource[cdcdeviceaddress].DataTypeValue))
                {
                    if (!WNVMonitorManager.Instance.IsStingDataType(oldTypeValue))
                    {
                        this.DataSource[cdcdeviceaddress].Word = "1";
                    }
                }
                else
                {
                    // Non-string types get the word count GetWordCountByMonitorType returns for
                    // one word.
                    this.DataSource[cdcdeviceaddress].Word = WNVMonitorManager.Instance.GetWordCountByMonitorType(
                            this.DataSource[cdcdeviceaddress].IsVelledexDevice,
                            this.DataSource[cdcdeviceaddress].DataTypeValue, 1).ToString();
                }

                bool checkOutOfRange = false;
                // The out-of-range result is not used here, so the struct list keeps whatever was
                // added before a failed increment.
                this.AddDeviceStructByWordForStringType(
                    this.DataSource[cdcdeviceaddress],
                    Convert.ToInt16(this.DataSource[cdcdeviceaddress].Word),
                    out checkOutOfRange);
                // A type change can change the number of structs, so the 64-device limit is
                // checked again.
                this.SetIsMonitorFlag(monitorDataGridView.dataGridView);
            }

            // The combo is hidden on every exit.
            monitorDataGridView.cmbDataType.Visible = false;
        }
        #endregion

        /// <summary>
        /// Raises the device-changed flag for the current monitor type after the monitored set
        /// changes; types not listed here raise nothing.
        /// </summary>
        private void SetDeviceChangedFlag()
        {
            if (this.globalMonitorDeviceData == null)
            {
                return;
            }

            // Each monitor type has its own flag, so only the monitor being shown is marked
            // changed.
            switch (this.globalMonitorDeviceData.MonitorType)
            {
                case NVMonitorType.BASE_SCREEN_MONITOR:
                    WNVMonitorManager.Instance.IsBaseScreenDeviceChanged = true;
                    break;
                case NVMonitorType.PopUpScreen:
                    WNVMonitorManager.Instance.IsPopUpScreen1DeviceChanged = true;
                    break;
                case NVMonitorType.POPUP_SCREEN_2_MONITOR:
                    WNVMonitorManager.Instance.IsPopUpScreen2DeviceChanged = true;
                    break;
                case NVMonitorType.POPUP_SCREEN_3_MONITOR:
                    WNVMonitorManager.Instance.IsPopUpScreen3DeviceChanged = true;
                    break;
                case NVMonitorType.Custom_Monitoring:
                    WNVMonitorManager.Instance.IsCustomMonitorDeviceChanged = true;
                    break;
                case NVMonitorType.BATCH_MONITOR:
                    WNVMonitorManager.Instance.IsBatchMonitorDeviceChanged = true;
                    break;
                case NVMonitorType.Script_Debug:
                    WNVMonitorManager.Instance.IsScriptDebughMonitorDeviceChanged = true;
                    break;
            }
        }

        /// <summary>
        /// Gets the display text for string type.
        /// </summary>
        private string GetDisplayTextForStringType(MonitorCDC cdc, string text)
        {
            // Word must hold a number, since it sets how many words the string may fill.
            int word = Convert.ToInt32(cdc.Word);
            eDataType dataType = cdc.DataTypeValue;
            string encodingName = WNVMonitorManager.GetEncodingByStringType(dataType);

            string result = text;
            // Text is cut at the first line break, since the string is kept on one line.
            int endIndex = result.IndexOfAny(new char[] { '\n', '\r' });
            // A break at position 0 leaves the text uncut, because only a positive index cuts it.
            if (endIndex > 0)
            {
                result = result.Substring(0, endIndex);
            }

            // The text is encoded with the encoding named for the row's type and then trimmed by
            // GetDisplayStringByWordCount to the word count.
            result = Helper.GetDisplayStringByWordCount(WNVMonitorManager.GetFontIndexByStringType(dataType), System.Text.Encoding.GetEncoding(encodingName).GetBytes(result), encodingName, word);
            return result;
        }

        /// <summary>
        /// Blanks the value, hex and binary text of every entry that is not monitored, so the grid
        /// shows dashes instead of stale values.
        /// </summary>
        public void RefreshNonMonitorItems()
        {
            if (DataSource != null)
            {
                //Make blank for not monitor items on base screen
                var notMonitorDevices = this.DataSource.Where(src => !src.Value.IsMonitor);
                // The query runs once for this count and again below for the loop.
                if (notMonitorDevices != null && notMonitorDevices.ToList().Count > 0)
                {
                    foreach (MonitorCDC cdc in notMonitorDevices.Select(src => src.Value).ToList())
                    {
                        // The "----" text is what SetControlsInDataGridView checks to refuse hex
                        // and binary editing of these rows.
                        cdc.DeviceValue = "-";
                        cdc.Hexadecimal = "----";
                        cdc.Binary = "----";
                    }
                }
            }
        }
    }
}
        #endregion
