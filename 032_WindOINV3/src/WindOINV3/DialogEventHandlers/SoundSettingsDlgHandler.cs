/*
 * Runs the modal dialog that edits the project's sound entries and the volume-level and mute
 * addresses. Each entry is one grid row holding ID, file name, storage location, trigger
 * condition, trigger device address and repeat flag. Init clones the project's SoundSettingsCDC,
 * builds the grid and context menu from that copy, wires the events and shows the dialog. Every
 * later edit (import, paste, delete, reordering, toggling cells, tag-editor picks) changes the
 * grid and the copy together by row index. Imported wave files are copied into an SLIB folder
 * under the project's temporary folder. Only BtnOK_Click, after ValidationForOKButton passes, puts
 * the copy back into the project, and every close stops playback, deletes unreferenced files from
 * SLIB and clears the clipboard.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.CDC;
using static WindOINV3.CDC.SoundSettingsCDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindLDR.Globals;
using WindOINV4.TagManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Serialization;
using WindOINV3.PictureManager.Handlers;
using WindLDR.Globals.Functions;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Creating an instance opens the dialog. Both constructors end in Init, which blocks in
    /// ShowDialog, so when the constructor returns the dialog has already closed and SoundID can be
    /// read.
    /// </summary>
    internal class SoundSettingsDlgHandler
    {
        #region "Members"
        private SoundSettingsDialog soundSettingsDialog;
        /// <summary>
        /// True only for the constructor taking a sound ID. It turns off grid multi-selection,
        /// makes the first current row come from that ID, and makes BtnOK_Click record the chosen
        /// row in soundID.
        /// </summary>
        private bool isCalledByProjectSettings;
        /// <summary>
        /// Working copy of the project's sound settings, cloned in Init. Its SoundSettingsList is
        /// indexed in step with the grid rows, so list entry i and grid row i describe the same
        /// sound, and handlers that edit one edit the other at the same index. It replaces the
        /// project's CDC only on a validated OK.
        /// </summary>
        private SoundSettingsCDC soundSettingsCDCLocalCopy;
        /// <summary>
        /// Zero-based row made current when the grid is first shown; it is soundID - 1, so sound ID
        /// 1 maps to row 0.
        /// </summary>
        private int selectedRowIndexAtFirst;
        /// <summary>
        /// Folder holding imported sound files. It ends in a separator so that a bare file name can
        /// be appended by concatenation, and it is set in SetDialogInfo before any use.
        /// </summary>
        private string soundFileSavingPath;
        /// <summary>
        /// Hidden text box with a browse button, added as a child of the grid and laid over a
        /// Trigger Device Address cell while that cell is edited. The row it edits is always the
        /// grid's current row.
        /// </summary>
        private DialogManager.UserControls.TextBoxAndButton btnTriggerDeviceAddress;
        private System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        /// <summary>
        /// Fires once after a play starts, at the sound's playing time, to reset the playing state
        /// and the Stop controls.
        /// </summary>
        private Timer playTimer = new Timer();
        /// <summary>
        /// Delays a single-click action so that a double click, which stops this timer, can cancel
        /// it. Its Tag carries the click's event arguments to ClickTimer_Tick.
        /// </summary>
        private Timer clickTimer = new Timer();
        /// <summary>
        /// True from BtnPlay_Click until Stop or the play timer's tick. It drives the Stop button
        /// and tells ProcessBeforeCloseDialog to stop the player.
        /// </summary>
        private bool isPlaying;
        private int playingTime;
        /// <summary>
        /// Set on left mouse-down: true when the pressed row was already selected. Only then does a
        /// left click start clickTimer and possibly open the address editor.
        /// </summary>
        private bool isRowSelected;
        private ContextMenuBar screenContextMenuBar = new ContextMenuBar();
        /// <summary>
        /// Root item of the grid's context menu. Its sub-items are found by name, and each name
        /// equals the item's localized caption.
        /// </summary>
        private ButtonItem contextMenu;
        /// <summary>
        /// Sound ID (current row index + 1) taken when OK is pressed in project-settings mode; it
        /// stays 0 in every other case.
        /// </summary>
        private int soundID;
        /// <summary>
        /// True while the left button is held over the grid; a mouse move in that state marks the
        /// selection to be kept.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// When true, DgvSoundSettings_SelectionChanged puts back the rows saved in selectedRows,
        /// so dragging with the left button held does not change the selection.
        /// </summary>
        private bool isSelectionKept;
        /// <summary>
        /// Snapshot of SelectedRows taken on a left-button drag or on a right click inside the
        /// current selection.
        /// </summary>
        private DataGridViewRow[] selectedRows;
        /// <summary>
        /// Set after a right click on a cell attaches the context menu; a right-button mouse-up
        /// that finds it false detaches the menu from the grid.
        /// </summary>
        private bool isRightClickedWithoutMove;
        private string filter = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_IMPORT_FILTER_50");
        /// <summary>
        /// The menu captions double as item names. EnableDisableMenuItems and PlayTimer_Tick look
        /// items up by these strings, so each must differ from the others.
        /// </summary>
        private string contextMenuDelete = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_DELETE_50");
        private string contextMenuCopy = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_COPY_50");
        private string contextMenuPaste = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_PASTE_50");
        private string contextMenuEdit = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_EDIT_50");
        private string contextMenuUp = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_UP_50");
        private string contextMenuDown = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_DOWN_50");
        private string contextMenuImport = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_IMPORT_50");
        private string contextMenuExport = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_EXPORT_50");
        private string contextMenuPlay = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_PLAY_50");
        private string contextMenuStop = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CONTEXT_MENU_STOP_50");
        /// <summary>
        /// These four strings are written into the Save To and Trigger Condition cells. Handlers
        /// later read a row's state back by comparing cell text with them, so those cells must hold
        /// exactly these values.
        /// </summary>
        private string saveToInternalMemory = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_INTERNAL_MEMORY_50");
        private string saveToExternalMemoryDevice = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_EXTERNAL_MEMORY_DEVICE_50");
        private string triggerConditionNone = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_NONE_50");
        private string triggerConditionDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_DEVICE_ADDRESS_50");
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMsgInvalidDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_DEVICE_ADDRESS_INVALID_50");
        private string errorMsgEmptyDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_DEVICE_ADDRESS_EMPTY_50");
        private string errorMsgInvalidFormat = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_INVALID_FILE_FORMAT_50");
        private string errorMsgInvalidDeviceAddressCount = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_INVALID_DEVICE_ADDRESS_COUNT_50");
        private string errorMsgInvalidCharacters = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_ERR_MSG_INVALID_CHARACTERS_50");
        private string cfmMsgOverwrittenRegisteredFile = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_REGISTERED_OVERWRITTEN_50");
        private string cfmMsgRemoveRegisteredFile = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_REGISTERED_REMOVED_50");
        private string cfmMsgChangeSaveTo = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_SAVE_TO_CHANGE_50");
        private string cfmMsgOverwrittenRegisteredFiles = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_REGISTERED_OVERWRITTEN_MULTIPLE_50");
        private string cfmMsgRemoveRegisteredFiles = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_CFM_MSG_REGISTERED_REMOVED_MULTIPLE_50");
        #endregion

        #region "Properties"
        public SoundSettingsDialog SoundSettingsDialog
        {
            get { return soundSettingsDialog; }
            set { soundSettingsDialog = value; }
        }
        /// <summary>
        /// Meaningful only after the dialog closed with OK in project-settings mode.
        /// </summary>
        public int SoundID => soundID;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Plain mode: multi-selection on and the first row current.
        /// </summary>
        public SoundSettingsDlgHandler()
        {
            isCalledByProjectSettings = false;
            selectedRowIndexAtFirst = 0;
            Init();
        }
        /// <summary>
        /// Project-settings mode for one sound. soundID is 1-based, so passing 3 makes row index 2
        /// current. An ID outside 1 to the row count makes the Rows lookup in InitDataGridView
        /// throw out of the constructor.
        /// </summary>
        public SoundSettingsDlgHandler(int soundID)
        {
            isCalledByProjectSettings = true;
            selectedRowIndexAtFirst = soundID - 1;
            Init();
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// The order matters. The clone must exist before SetDialogInfo reads it. The grid must be
        /// filled before EnableDisableControls reads Rows[0] and SelectedRows. Events are
        /// subscribed only after filling, so populating cells does not run the CellValueChanged or
        /// SelectionChanged handlers. ShowDialog blocks until the dialog closes.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.SoundSettingsDialog;
            soundSettingsDialog = (SoundSettingsDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(soundSettingsDialog);
            // All editing happens on this clone, so closing without OK leaves the project's
            // settings untouched.
            soundSettingsCDCLocalCopy = (SoundSettingsCDC)WNVManager.Default.projectCDC.SoundSettingsCDC.Clone();
            SetToolTipText();
            SetDialogInfo();
            CreateContextMenu();
            EnableDisableControls();
            SubscribeEvents();
            soundSettingsDialog.ShowDialog();
        }
        private void SetToolTipText()
        {
            soundSettingsDialog.btnCopy.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_TOOLTIP_COPY_50");
            soundSettingsDialog.btnPaste.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_TOOLTIP_PASTE_50");
            soundSettingsDialog.btnDelete.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_TOOLTIP_DELETE_50");
            soundSettingsDialog.btnPlay.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_TOOLTIP_PLAY_50");
            soundSettingsDialog.btnStop.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_TOOLTIP_STOP_50");
        }
        private void SetDialogInfo()
        {
            // Restores the last saved position and size from the preferences file when an entry
            // exists; otherwise the form's own start position is kept.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out Point location, out Size size, "SOUNDSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                soundSettingsDialog.StartPosition = FormStartPosition.Manual;
                soundSettingsDialog.Location = location;
                soundSettingsDialog.Size = size;
            }
            // The trailing separator lets later code form a file path by plain concatenation with
            // a stored file name.
            soundFileSavingPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar;
            //Register tick event here -> Register handler function
            playTimer.Tick += new EventHandler(PlayTimer_Tick);
            // Just under the system double-click time. A second click inside the double-click
            // window normally reaches the double-click handler, which stops this timer, before the
            // single-click action runs.
            clickTimer.Interval = SystemInformation.DoubleClickTime - 1;
            clickTimer.Tick += new EventHandler(ClickTimer_Tick);
            btnTriggerDeviceAddress = new DialogManager.UserControls.TextBoxAndButton
            {
                Visible = false
            };
            // Adding the editor to the grid's own Controls makes its Location relative to the
            // grid. This matches the cell rectangles that CellSingleClick uses to place it.
            soundSettingsDialog.dgvSoundSettings.Controls.Add(btnTriggerDeviceAddress);
            InitDataGridView();
            // The address boxes are filled only for options stored as checked, converting the
            // stored CDC form to the display form.
            soundSettingsDialog.chkChangeVolumeLevel.Checked = soundSettingsCDCLocalCopy.IsChangeVolumeLevel == eCheckState.E_CHECKED;
            soundSettingsDialog.chkEnableMute.Checked = soundSettingsCDCLocalCopy.IsEnableMute == eCheckState.E_CHECKED;
            if (soundSettingsCDCLocalCopy.IsChangeVolumeLevel == eCheckState.E_CHECKED)
            {
                soundSettingsDialog.txtChangeVolumeLevel.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(soundSettingsCDCLocalCopy.ChangeVolumeLevel);
            }

            if (soundSettingsCDCLocalCopy.IsEnableMute == eCheckState.E_CHECKED)
            {
                soundSettingsDialog.txtEnableMute.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(soundSettingsCDCLocalCopy.EnableMute);
            }
        }
        private void InitDataGridView()
        {
            // Only one row can be selected in project-settings mode, because the caller gets back
            // a single sound ID.
            soundSettingsDialog.dgvSoundSettings.MultiSelect = !isCalledByProjectSettings;
            //ID column
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_ID_50");
            column.Width = 35;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            //File Name column
            column = new DataGridViewTextBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_FILE_NAME_50");
            column.Width = 120;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            //Save To column
            column = new DataGridViewTextBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_SAVE_TO_50");
            column.Width = 140;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            //Trigger Condition column
            column = new DataGridViewTextBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_TRIGGER_CONDITION_50");
            column.Width = 140;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            //Trigger Device Address column
            column = new DataGridViewTextBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_Trigger_Device_Address_50");
            column.Width = 150;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            //Repeat column
            column = new DataGridViewCheckBoxColumn();
            column.Name = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_REPEAT_50");
            column.Width = 60;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            soundSettingsDialog.dgvSoundSettings.Columns.Add(column);
            PopulateDataGridViewInfo();

            // With an empty list, Rows[0] would throw, and the project-settings row must lie
            // within the list.
            if (isCalledByProjectSettings)
                soundSettingsDialog.dgvSoundSettings.CurrentCell = soundSettingsDialog.dgvSoundSettings.Rows[selectedRowIndexAtFirst].Cells[0];
            else
                soundSettingsDialog.dgvSoundSettings.CurrentCell = soundSettingsDialog.dgvSoundSettings.Rows[0].Cells[0];
            soundSettingsDialog.dgvSoundSettings.Select();
            SetFileNameColor();
        }
        /// <summary>
        /// Adds one row per list entry in list order, so grid row i shows SoundSettingsList[i].
        /// </summary>
        private void PopulateDataGridViewInfo()
        {
            foreach (SOUNDSETTINGS_STRUCT soundSettingsStruct in soundSettingsCDCLocalCopy.SoundSettingsList)
            {
                soundSettingsDialog.dgvSoundSettings.Rows.Add(GetRow(soundSettingsStruct));
            }
        }
        /// <summary>
        /// Builds a detached row with five text cells and one check-box cell in column order, then
        /// fills it. The cell types must match the column types added in InitDataGridView.
        /// </summary>
        private DataGridViewRow GetRow(SOUNDSETTINGS_STRUCT soundSetting)
        {
            DataGridViewRow row = new DataGridViewRow();
            DataGridViewCell cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            cell = new DataGridViewCheckBoxCell();
            row.Cells.Add(cell);
            SetRowData(row, soundSetting);
            return row;
        }
        /// <summary>
        /// Writes one list entry into the row's six cells. An entry with no file name shows as a
        /// blank row with Repeat unchecked and locked. With a file, Save To and Trigger Condition
        /// get their localized captions, and the address is shown only for a device-address
        /// trigger. Repeat can be ticked only in that case. isPaste keeps the row's existing ID
        /// cell, because a pasted entry takes the destination row's ID.
        /// </summary>
        private void SetRowData(DataGridViewRow row, SOUNDSETTINGS_STRUCT soundSetting, bool isPaste = false)
        {
            if (!isPaste)
            {
                row.Cells[0].Value = soundSetting.ID;//ID
            }
            row.Cells[1].Value = Path.GetFileNameWithoutExtension(soundSetting.FileName);//File Name
            if (string.IsNullOrEmpty(soundSetting.FileName))
            {
                row.Cells[2].Value = string.Empty;//Save To
                row.Cells[3].Value = string.Empty;//TriggerCondition
                row.Cells[4].Value = string.Empty;//TriggerDeviceAddress
                row.Cells[5].Value = false;//Repeat
                row.Cells[5].ReadOnly = true;
            }
            else
            {
                row.Cells[2].Value = soundSetting.SaveTo == SaveTo.InternalMemory ? saveToInternalMemory : saveToExternalMemoryDevice;//Save To
                row.Cells[3].Value = soundSetting.TriggerCondition == TriggerCondition.None ? triggerConditionNone : triggerConditionDeviceAddress;//TriggerCondition
                row.Cells[4].Value = soundSetting.TriggerCondition == TriggerCondition.None ? string.Empty : NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(soundSetting.TriggerDeviceAddress);//TriggerDeviceAddress
                row.Cells[5].Value = soundSetting.Repeat == eCheckState.E_CHECKED;//Repeat         
                row.Cells[5].ReadOnly = soundSetting.TriggerCondition == TriggerCondition.DeviceAddress ? false : true;
            }
        }
        /// <summary>
        /// Shows registered file names in black when the file exists in the SLIB folder and in red
        /// when it does not. Rows with an empty name keep their color.
        /// </summary>
        private void SetFileNameColor()
        {
            int rowIndex = 0;
            while (rowIndex < soundSettingsDialog.dgvSoundSettings.Rows.Count)
            {
                DataGridViewCell cell = soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[1];
                if (!string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    if (IsSoundFileExists(rowIndex))
                    {
                        cell.Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        cell.Style.ForeColor = Color.Red;
                    }
                }
                rowIndex++;
            }
        }
        /// <summary>
        /// Builds the grid's context menu once. Items passed with true begin a new group, giving
        /// Delete/Copy/Paste, Edit/Up/Down, Import/Export and Play/Stop. The menu reuses the
        /// toolbar click handlers. Delete, Copy, Paste, Edit, Play and Stop check their toolbar
        /// button's Enabled state, so those menu items obey the toolbar state too.
        /// </summary>
        private void CreateContextMenu()
        {
            contextMenu = new ButtonItem();
            InitContextMenu(ref contextMenu, ref screenContextMenuBar);
            AddSubMenuItem(contextMenuDelete, DialogManager.Properties.Resources.Delete16, BtnDelete_Click);
            AddSubMenuItem(contextMenuCopy, DialogManager.Properties.Resources.Copy16, BtnCopy_Click);
            AddSubMenuItem(contextMenuPaste, DialogManager.Properties.Resources.Paste16, BtnPaste_Click);
            AddSubMenuItem(contextMenuEdit, null, BtnEdit_Click, true);
            AddSubMenuItem(contextMenuUp, null, BtnUp_Click);
            AddSubMenuItem(contextMenuDown, null, BtnDown_Click);
            AddSubMenuItem(contextMenuImport, null, BtnImport_Click, true);
            AddSubMenuItem(contextMenuExport, null, BtnExport_Click);
            AddSubMenuItem(contextMenuPlay, DialogManager.Properties.Resources.Play16, BtnPlay_Click, true);
            AddSubMenuItem(contextMenuStop, DialogManager.Properties.Resources.Stop16, BtnStop_Click);
        }
        /// <summary>
        /// Sets up the bar's font and style and adds a fresh root item to it, handed back through
        /// mainMenu by ref.
        /// </summary>
        private void InitContextMenu(ref ButtonItem mainMenu, ref ContextMenuBar contextMenuBar)
        {
            mainMenu = new ButtonItem();
            contextMenuBar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            contextMenuBar.Stretch = true;
            contextMenuBar.Style = eDotNetBarStyle.Office2007;
            contextMenuBar.TabStop = false;
            contextMenuBar.Items.AddRange(new BaseItem[] { mainMenu });
        }
        /// <summary>
        /// Creates one menu item whose name and caption are both the given text, so it can later be
        /// found by that caption. image is cast to Image only when present.
        /// </summary>
        private void AddSubMenuItem(string name, object image, EventHandler handler, bool isBeginGroup = false)
        {
            ButtonItem buttonItem = new ButtonItem();

            buttonItem = new ButtonItem(name, name);
            if (image != null)
                buttonItem.Image = (Image)image;
            buttonItem.BeginGroup = isBeginGroup;
            buttonItem.Click += new EventHandler(handler);
            contextMenu.SubItems.Add(buttonItem);
        }
        /// <summary>
        /// Recomputes the state of every toolbar and option control from the current selection and
        /// flags. At least one row must be selected, because the play check reads the last
        /// SelectedRows entry.
        /// </summary>
        private void EnableDisableControls()
        {
            EnableDisableCopyPasteDeleteButton();
            EnableDisablePlayStopButtons();
            EnableDisableEditButton();
            EnableDisableUpDownButton();

            EnableDisableChangeVolumeLevelControls();
            EnableDisableEnableMuteControls();

        }
        /// <summary>
        /// The text box and browse button follow the check box. On an OI type without volume
        /// support, both option check boxes are cleared and every volume and mute control is hidden
        /// and disabled. During Init this runs before SubscribeEvents, so that first clearing does
        /// not reach the CheckedChanged handlers.
        /// </summary>
        private void EnableDisableChangeVolumeLevelControls()
        {
            soundSettingsDialog.txtChangeVolumeLevel.Enabled = soundSettingsDialog.chkChangeVolumeLevel.Checked;
            soundSettingsDialog.btnChangeVolumeLevel.Enabled = soundSettingsDialog.chkChangeVolumeLevel.Checked;

            bool isSupportingVolume = true;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportingVolume()) 
            {
                isSupportingVolume = false;

                soundSettingsDialog.chkChangeVolumeLevel.Checked = false;
                soundSettingsDialog.chkEnableMute.Checked = false;
            }
            soundSettingsDialog.txtChangeVolumeLevel.Visible = isSupportingVolume;
            soundSettingsDialog.btnChangeVolumeLevel.Visible = isSupportingVolume;
            soundSettingsDialog.chkChangeVolumeLevel.Visible = isSupportingVolume;
            soundSettingsDialog.chkChangeVolumeLevel.Enabled = isSupportingVolume;
            soundSettingsDialog.txtEnableMute.Visible = isSupportingVolume;
            soundSettingsDialog.btnEnableMute.Visible = isSupportingVolume;
            soundSettingsDialog.chkEnableMute.Visible = isSupportingVolume;
            soundSettingsDialog.chkEnableMute.Enabled = isSupportingVolume;

        }
        /// <summary>
        /// Play is enabled when at least one selected row has a file name and the file of the last
        /// SelectedRows entry exists in SLIB; BtnPlay_Click plays that same entry. Stop simply
        /// mirrors isPlaying.
        /// </summary>
        private void EnableDisablePlayStopButtons()
        {
            int index = soundSettingsDialog.dgvSoundSettings.SelectedRows[soundSettingsDialog.dgvSoundSettings.SelectedRows.Count - 1].Index;
            if (GetSelectedAndRegisteredSoundSettings().Count > 0 && IsSoundFileExists(index))
                soundSettingsDialog.btnPlay.Enabled = true;
            else
                soundSettingsDialog.btnPlay.Enabled = false;
            soundSettingsDialog.btnStop.Enabled = isPlaying;
        }
        private void EnableDisableEnableMuteControls()
        {
            soundSettingsDialog.txtEnableMute.Enabled = soundSettingsDialog.chkEnableMute.Checked;
            soundSettingsDialog.btnEnableMute.Enabled = soundSettingsDialog.chkEnableMute.Checked;
        }
        /// <summary>
        /// Copy and Delete need at least one selected row with a file. Paste only needs
        /// SoundSettings data on the clipboard, whichever rows are selected.
        /// </summary>
        private void EnableDisableCopyPasteDeleteButton()
        {
            soundSettingsDialog.btnCopy.Enabled = GetSelectedAndRegisteredSoundSettings().Count > 0;
            soundSettingsDialog.btnPaste.Enabled = Clipboard.ContainsData("SoundSettings");
            soundSettingsDialog.btnDelete.Enabled = soundSettingsDialog.btnCopy.Enabled;
        }
        /// <summary>
        /// A single selected row can always be edited, even a blank one. With several rows
        /// selected, at least one must have a file.
        /// </summary>
        private void EnableDisableEditButton()
        {
            if (soundSettingsDialog.dgvSoundSettings.SelectedRows.Count > 1)
                soundSettingsDialog.btnEdit.Enabled = GetSelectedAndRegisteredSoundSettings().Count > 0;
            else
                soundSettingsDialog.btnEdit.Enabled = true;
        }
        /// <summary>
        /// Moving is blocked while the first row (for Up) or the last row (for Down) is among the
        /// selected rows, so UpDownRow never moves a row past either end.
        /// </summary>
        private void EnableDisableUpDownButton()
        {
            soundSettingsDialog.btnUp.Enabled = !soundSettingsDialog.dgvSoundSettings.Rows[0].Selected;
            soundSettingsDialog.btnDown.Enabled = !soundSettingsDialog.dgvSoundSettings.Rows[soundSettingsDialog.dgvSoundSettings.Rows.Count - 1].Selected;
        }
        /// <summary>
        /// Copies the toolbar states to the matching context-menu items, found by caption. It
        /// relies on the buttons having been refreshed just before, which the right-click handler
        /// does through the selection refresh.
        /// </summary>
        private void EnableDisableMenuItems()
        {
            foreach (ButtonItem item in contextMenu.SubItems)
            {
                if (contextMenuDelete.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnDelete.Enabled;
                }
                else if (contextMenuCopy.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnCopy.Enabled;
                }
                else if (contextMenuPaste.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnPaste.Enabled;
                }
                else if (contextMenuEdit.Equals(item.Name))
                {
                    // Same rule as EnableDisableEditButton: a single row is always editable.
                    if (soundSettingsDialog.dgvSoundSettings.SelectedRows.Count > 1)
                        item.Enabled = soundSettingsDialog.btnEdit.Enabled;
                    else
                        item.Enabled = true;
                }
                else if (contextMenuUp.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnUp.Enabled;
                }
                else if (contextMenuDown.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnDown.Enabled;
                }
                else if (contextMenuImport.Equals(item.Name))
                {
                    // Import works from one starting row, so the menu item needs exactly one
                    // selected row.
                    item.Enabled = soundSettingsDialog.dgvSoundSettings.SelectedRows.Count == 1;
                }
                else if (contextMenuExport.Equals(item.Name))
                {
                    // Export is offered when at least one selected registered file is actually
                    // present in SLIB.
                    bool isExportable = false;
                    foreach (SOUNDSETTINGS_STRUCT soundSetting in GetSelectedAndRegisteredSoundSettings())
                    {
                        if (File.Exists(soundFileSavingPath + soundSetting.FileName))
                        {
                            isExportable = true;
                            break;
                        }
                    }
                    item.Enabled = isExportable;
                }
                else if (contextMenuPlay.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnPlay.Enabled;
                }
                else if (contextMenuStop.Equals(item.Name))
                {
                    item.Enabled = soundSettingsDialog.btnStop.Enabled;
                }
            }
        }
        /// <summary>
        /// Called once from Init after the grid is filled; the handlers assume the grid has rows
        /// and the editor control exists.
        /// </summary>
        private void SubscribeEvents()
        {
            soundSettingsDialog.KeyDown += new KeyEventHandler(SoundSettingsDialog_KeyDown);
            soundSettingsDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            soundSettingsDialog.FormClosing += new FormClosingEventHandler(SoundSettingsDialog_FormClosing);

            soundSettingsDialog.btnCopy.Click += new EventHandler(BtnCopy_Click);
            soundSettingsDialog.btnPaste.Click += new EventHandler(BtnPaste_Click);
            soundSettingsDialog.btnDelete.Click += new EventHandler(BtnDelete_Click);
            soundSettingsDialog.btnPlay.Click += new EventHandler(BtnPlay_Click);
            soundSettingsDialog.btnStop.Click += new EventHandler(BtnStop_Click);
            soundSettingsDialog.btnEdit.Click += new EventHandler(BtnEdit_Click);
            soundSettingsDialog.btnUp.Click += new EventHandler(BtnUp_Click);
            soundSettingsDialog.btnDown.Click += new EventHandler(BtnDown_Click);

            soundSettingsDialog.dgvSoundSettings.SelectionChanged += new EventHandler(DgvSoundSettings_SelectionChanged);
            soundSettingsDialog.dgvSoundSettings.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvSoundSettings_CellMouseClick);
            soundSettingsDialog.dgvSoundSettings.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(DgvSoundSettings_CellMouseDoubleClick);

            soundSettingsDialog.dgvSoundSettings.CellMouseDown += new DataGridViewCellMouseEventHandler(DgvSoundSettings_CellMouseDown);
            soundSettingsDialog.dgvSoundSettings.CellMouseUp += new DataGridViewCellMouseEventHandler(DgvSoundSettings_CellMouseUp);
            soundSettingsDialog.dgvSoundSettings.CellMouseMove += new DataGridViewCellMouseEventHandler(DgvSoundSettings_CellMouseMove);
            soundSettingsDialog.dgvSoundSettings.CellValueChanged += new DataGridViewCellEventHandler(DgvSoundSettings_CellValueChanged);
            soundSettingsDialog.dgvSoundSettings.CurrentCellDirtyStateChanged += new EventHandler(DgvSoundSettings_CurrentCellDirtyStateChanged);
            soundSettingsDialog.dgvSoundSettings.Scroll += new ScrollEventHandler(DgvSoundSettings_Scroll);

            soundSettingsDialog.chkChangeVolumeLevel.CheckedChanged += new EventHandler(ChkChangeVolumeLevel_CheckedChanged);
            soundSettingsDialog.btnChangeVolumeLevel.Click += new EventHandler(BtnChangeVolumeLevel_Click);
            soundSettingsDialog.chkEnableMute.CheckedChanged += new EventHandler(ChkEnableMute_CheckedChanged);
            soundSettingsDialog.btnEnableMute.Click += new EventHandler(BtnEnableMute_Click);

            btnTriggerDeviceAddress.btnOpen.Click += new EventHandler(BtnTriggerDeviceAddress_Click);
            btnTriggerDeviceAddress.Leave += new EventHandler(BtnTriggerDeviceAddress_Leave);
            btnTriggerDeviceAddress.txtInput.PreviewKeyDown += new PreviewKeyDownEventHandler(BtnTriggerDeviceAddress_PreviewKeyDown);
        }
        /// <summary>
        /// Fills consecutive rows starting at the current row with the chosen files, one file per
        /// row. Files that would land past the last row are dropped. For example, with 10 rows,
        /// current row 8 and 5 files, lastRow is 13 and is clamped to 10, so only rows 8 and 9 are
        /// used. Validated files are copied into SLIB, overwriting any file of the same name.
        /// </summary>
        private void ImportSoundFile()
        {
            int index = soundSettingsDialog.dgvSoundSettings.CurrentRow.Index;
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = filter,
                Multiselect = true,
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keyed by each target row's sound ID. registeredFiles runs parallel to it and
                // holds the full SLIB path of the file already in that row, or an empty string for
                // a blank row.
                Dictionary<int, string> importingFilesDic = new Dictionary<int, string>();
                List<string> importFiles;
                List<string> registeredFiles = new List<string>();
                string registeredFile;
                int lastRow = soundSettingsDialog.dgvSoundSettings.CurrentRow.Index + openFileDialog.FileNames.Length;
                if (lastRow > soundSettingsDialog.dgvSoundSettings.Rows.Count)
                {
                    lastRow = soundSettingsDialog.dgvSoundSettings.Rows.Count;
                }
                int fileIndex = 0;
                for (int rowIndex = soundSettingsDialog.dgvSoundSettings.CurrentRow.Index; rowIndex < lastRow; rowIndex++)
                {
                    registeredFile = string.IsNullOrEmpty(soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex].FileName) ? string.Empty : soundFileSavingPath + soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex].FileName;
                    registeredFiles.Add(registeredFile);
                    importingFilesDic.Add(soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex].ID, openFileDialog.FileNames[fileIndex]);
                    fileIndex++;
                }

                // On success importFiles holds one entry per target row from the current row
                // onward, possibly fewer than were chosen. An empty entry means that row is
                // skipped.
                if (ValidateImportFiles(importingFilesDic, registeredFiles, out importFiles))
                {
                    if (!Directory.Exists(soundFileSavingPath))
                    {
                        Directory.CreateDirectory(soundFileSavingPath);
                    }
                    string savingPath = string.Empty;
                    foreach (string file in importFiles)
                    {
                        if (string.IsNullOrEmpty(file))//When overwrite registered file cell was selected as not to overwrite
                        {
                            index++;
                            continue;
                        }
                        // An empty File Name cell marks a previously blank row, which gets the
                        // defaults: internal memory, no trigger, no repeat. A row that already had
                        // a file keeps its settings and only its file name changes.
                        string tempFileName = soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[1].Value.ToString();
                        //Set to CDC
                        SOUNDSETTINGS_STRUCT soundSetting = soundSettingsCDCLocalCopy.SoundSettingsList[index];
                        soundSetting.FileName = Path.GetFileName(file);
                        if (string.IsNullOrEmpty(tempFileName))
                        {//Update all
                            soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[2].Value = saveToInternalMemory;
                            soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[3].Value = triggerConditionNone;
                            soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[4].Value = string.Empty;
                            soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[5].Value = false;
                            soundSetting.SaveTo = SaveTo.InternalMemory;
                            soundSetting.TriggerCondition = TriggerCondition.None;
                            soundSetting.TriggerDeviceAddress = string.Empty;
                            soundSetting.Repeat = eCheckState.E_UNCHECKED;
                        }
                        soundSettingsCDCLocalCopy.SoundSettingsList[index] = soundSetting;

                        // Runs after the new file name is stored in the list, because SetSaveTo
                        // reads it there to decide the storage location.
                        SetSaveTo(index);
                        savingPath = soundFileSavingPath + Path.GetFileName(file);
                        // Overwrites any same-named file already in SLIB; the user was asked about
                        // that in ValidateImportFiles.
                        File.Copy(file, savingPath, true);
                        soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[1].Value = Path.GetFileNameWithoutExtension(file);
                        index++;
                    }
                    SetFileNameColor();
                }
                // Button states are refreshed even when validation failed or nothing was imported.
                EnableDisableCopyPasteDeleteButton();
                EnableDisableEditButton();
                EnableDisablePlayStopButtons();
            }
        }
        /// <summary>
        /// Works in two passes over the chosen files. The first rejects the whole import at the
        /// first file that fails any of these: a 16-bit PCM wave, a sampling rate the current OI
        /// type supports, a channel type other than NONE, FileSize at most 512 * 1024 (524288), a
        /// name of at most 120 characters. The second pass asks about replacing a row's registered
        /// file and overwriting a same-named SLIB file, building importFiles. Also passed as a
        /// delegate to SoundIndividualSettingsDlgHandler, so its signature must stay.
        /// </summary>
        private bool ValidateImportFiles(Dictionary<int, string> importingFilesDic, List<string> registeredFiles, out List<string> importFiles)
        {
            bool isValid = true;
            string projectTempDirectory = WNVManager.Default.TemporaryFolderPath;
            // Same folder as soundFileSavingPath, rebuilt here from the project's temporary
            // folder.
            string temporaryFolderPath = projectTempDirectory + Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar;
            importFiles = new List<string>();
            string message = string.Empty;
            string file = string.Empty;
            WaveInfo waveInfo;
            foreach (var fileInfo in importingFilesDic)
            {
                file = fileInfo.Value;
                waveInfo = new WaveInfo(file);
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSamplingRates(waveInfo.SamlingRate) || !waveInfo.IsWaveFile ||
                    waveInfo.Format != WaveInfo.DataFormat.PCM || waveInfo.BitsPerSample != 16 ||
                    waveInfo.Channels == WaveInfo.AudioType.NONE || waveInfo.FileSize > 512 * 1024 || Path.GetFileName(file).Length > 120)
                {
                    isValid = false;
                    message = string.Format(errorMsgInvalidFormat, Path.GetFileName(file));
                    MessageBox.Show(message, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
            if (isValid)
            {
                // isYesClicked remembers YesToAll for replacing registered files, and
                // isYesForOverwriteClicked remembers YesToAll for overwriting files in SLIB. Once
                // either is set, its question is not asked again during this import.
                bool isYesClicked = false, isYesForOverwriteClicked = false;
                int index = 0;
                ConfirmationMessageBoxHandler messageBox = new ConfirmationMessageBoxHandler(messageTitle);
                messageBox.SetExclamationToIcon();
                foreach (var fileInfo in importingFilesDic)
                {
                    file = fileInfo.Value;
                    // With several files, the three-way confirmation box is used. YesToAll lets
                    // the file through and suppresses that question. NoToAll adds an empty
                    // placeholder so the row is skipped, then moves on. Any other non-None result
                    // ends the loop and keeps the files already accepted. A None result lets the
                    // file through.
                    if (importingFilesDic.Count > 1)
                    {
                        if (!string.IsNullOrEmpty(registeredFiles[index]) && !isYesClicked)
                        {
                            message = string.Format(cfmMsgRemoveRegisteredFiles, fileInfo.Key);
                            messageBox.ShowConformationDialog(message);
                            if (messageBox.Result != ConfirmationDialogBoxResult.None)
                            {
                                if (messageBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                {
                                    isYesClicked = true;
                                }
                                else if (messageBox.Result == ConfirmationDialogBoxResult.NoToAll)
                                {
                                    importFiles.Add(string.Empty);
                                    index++;
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        if (File.Exists(temporaryFolderPath + Path.GetFileName(file)) && !isYesForOverwriteClicked)
                        {
                            message = string.Format(cfmMsgOverwrittenRegisteredFiles, Path.GetFileName(file));
                            messageBox.ShowConformationDialog(message);
                            if (messageBox.Result != ConfirmationDialogBoxResult.None)
                            {
                                if (messageBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                {
                                    isYesForOverwriteClicked = true;
                                }
                                else if (messageBox.Result == ConfirmationDialogBoxResult.NoToAll)
                                {
                                    importFiles.Add(string.Empty);
                                    index++;
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // index follows registeredFiles; rows skipped by the continue statements
                        // above advance it there.
                        index++;
                    }
                    else
                    {
                        // A single file uses plain Yes/No boxes. No to either question ends the
                        // loop with importFiles empty, so the method returns false and nothing is
                        // imported.
                        message = string.Format(cfmMsgRemoveRegisteredFile, fileInfo.Key);
                        if (!string.IsNullOrEmpty(registeredFiles[index])
                            && MessageBox.Show(message, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            break;
                        }
                        message = string.Format(cfmMsgOverwrittenRegisteredFile, Path.GetFileName(file));
                        if (File.Exists(temporaryFolderPath + Path.GetFileName(file))
                            && MessageBox.Show(message, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            break;
                        }
                    }
                    importFiles.Add(file);
                }
                // Stopping partway still imports what was accepted. With three files and a stop at
                // the second, importFiles holds only the first path and true is returned.
                isValid = importFiles.Count > 0;
            }
            return isValid;
        }
        /// <summary>
        /// Decides a row's storage location after its file name changes. A base name that is not
        /// alphanumeric forces internal memory. Otherwise the row takes the Save To of the first
        /// other row that registers the same file name, so one file has one location. With no such
        /// row, the current value stays.
        /// </summary>
        private void SetSaveTo(int rowIndex)
        {
            SOUNDSETTINGS_STRUCT soundSetting = soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex];
            if (!GlobalFunctions.IsAlphaNumericString(Path.GetFileNameWithoutExtension(soundSetting.FileName)))
            {
                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, rowIndex, SoundSettingsColumns.SaveTo, SaveTo.InternalMemory);
                soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[2].Value = saveToInternalMemory;
                return;
            }
            for (int i = 0; i < soundSettingsCDCLocalCopy.SoundSettingsList.Count; i++)
            {
                if (i != rowIndex && !string.IsNullOrEmpty(soundSettingsCDCLocalCopy.SoundSettingsList[i].FileName)
                    && soundSetting.FileName.Equals(soundSettingsCDCLocalCopy.SoundSettingsList[i].FileName))
                {
                    ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, rowIndex, SoundSettingsColumns.SaveTo, soundSettingsCDCLocalCopy.SoundSettingsList[i].SaveTo);
                    soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[2].Value = soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex].SaveTo == SaveTo.InternalMemory ? saveToInternalMemory : saveToExternalMemoryDevice;
                    break;
                }
            }
        }
        /// <summary>
        /// Shows the tag editor limited by filter and replaces deviceAddress with whatever it
        /// returns; callers treat an empty result as no choice made.
        /// </summary>
        private void OpenTagEditor(ref string deviceAddress, string filter)
        {
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, filter);
        }
        //For deep copy
        private void ModifyStructPropertyInList(List<SOUNDSETTINGS_STRUCT> soundSettingsList, int index, SoundSettingsColumns destinationFiled, object value)
        {
            // Reads the entry at index, changes the one field named by destinationFiled and stores
            // the entry back at the same index. value must carry the field's type (int, SaveTo,
            // TriggerCondition or eCheckState). FileName and TriggerDeviceAddress take any object
            // through ToString, and the address is converted to CDC form. Also handed to
            // SoundIndividualSettingsDlgHandler as a delegate.
            SOUNDSETTINGS_STRUCT tempStruct = soundSettingsList[index];
            switch (destinationFiled)
            {
                case SoundSettingsColumns.ID:
                    tempStruct.ID = (int)value;
                    break;
                case SoundSettingsColumns.FileName:
                    tempStruct.FileName = value.ToString();
                    break;
                case SoundSettingsColumns.SaveTo:
                    tempStruct.SaveTo = (SaveTo)value;
                    break;
                case SoundSettingsColumns.TriggerCondition:
                    tempStruct.TriggerCondition = (TriggerCondition)value;
                    break;
                case SoundSettingsColumns.TriggerDeviceAddress:
                    tempStruct.TriggerDeviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(value.ToString());
                    break;
                case SoundSettingsColumns.Repeat:
                    tempStruct.Repeat = (eCheckState)value;
                    break;
                default:
                    break;
            }
            // Written back even for an unhandled column, which leaves the entry unchanged.
            soundSettingsList[index] = tempStruct;
        }
        /// <summary>
        /// Toggles Save To between internal memory and external device for a row with a file, and
        /// also for every other row showing the same file name once the user agrees. Blank rows are
        /// ignored.
        /// </summary>
        private void ChangeSaveTo(int rowIndex)
        {
            SOUNDSETTINGS_STRUCT soundSetting = soundSettingsCDCLocalCopy.SoundSettingsList[rowIndex];
            if (string.IsNullOrEmpty(soundSetting.FileName))
            {
                return;
            }
            List<int> changingRowIndexes;
            if (IsChangingSaveToDone(rowIndex, out changingRowIndexes))
            {
                SaveTo tempSaveTo;
                foreach (int index in changingRowIndexes)
                {
                    // The new value comes from each row's own cell text, so every collected row
                    // flips to the opposite of what it showed.
                    if (saveToInternalMemory.Equals(soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[2].Value.ToString()))
                    {
                        soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[2].Value = saveToExternalMemoryDevice;
                        tempSaveTo = SaveTo.ExternalMemoryDevice;
                    }
                    else
                    {
                        soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[2].Value = saveToInternalMemory;
                        tempSaveTo = SaveTo.InternalMemory;
                    }
                    ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, index, SoundSettingsColumns.SaveTo, tempSaveTo);
                }
            }
        }
        /// <summary>
        /// Collects the rows to toggle: the clicked row plus every row whose File Name cell equals
        /// it. The question is asked only at the first matching row, and No returns false, so
        /// ChangeSaveTo changes nothing. The first check refuses the toggle with an error when the
        /// row's cell shows internal memory and its name is not alphanumeric.
        /// </summary>
        private bool IsChangingSaveToDone(int index, out List<int> changingRowIndexes)
        {
            bool isChangeable = true;
            bool isFirstTimeOnly = true;
            changingRowIndexes = new List<int>();
            //Check whether 'File Name' column is alphanumeric before changing Save To to internal memory
            if (saveToInternalMemory.Equals(soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[2].Value.ToString()) && !GlobalFunctions.IsAlphaNumericString(soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[1].Value.ToString()))
            {
                isChangeable = false;
                MessageBox.Show(errorMsgInvalidCharacters, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (DataGridViewRow row in soundSettingsDialog.dgvSoundSettings.Rows)
                {
                    if (row.Index == index)
                    {
                        changingRowIndexes.Add(row.Index);
                    }
                    else if (row.Cells[1].Value.Equals(soundSettingsDialog.dgvSoundSettings.Rows[index].Cells[1].Value))
                    {
                        if (isFirstTimeOnly && MessageBox.Show(cfmMsgChangeSaveTo, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            isChangeable = false;
                            break;
                        }
                        changingRowIndexes.Add(row.Index);
                        isFirstTimeOnly = false;
                    }
                }
            }
            return isChangeable;
        }
        /// <summary>
        /// Runs from clickTimer once no double click has arrived. It acts only when the clicked
        /// cell is still the current cell, and only for a Trigger Device Address cell on a row
        /// whose trigger is a device address. The editor control is then sized and placed over the
        /// cell, prefilled with the cell text and focused.
        /// </summary>
        private void CellSingleClick(DataGridViewCellMouseEventArgs e)
        {
            if (soundSettingsDialog.dgvSoundSettings.CurrentCell.ColumnIndex != e.ColumnIndex
                    || soundSettingsDialog.dgvSoundSettings.CurrentCell.RowIndex != e.RowIndex)
            {
                return;
            }
            if (e.ColumnIndex == 4)
            {
                if (soundSettingsCDCLocalCopy.SoundSettingsList[e.RowIndex].TriggerCondition == TriggerCondition.DeviceAddress)//Deivce address selected
                {
                    btnTriggerDeviceAddress.Location = soundSettingsDialog.dgvSoundSettings.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                    btnTriggerDeviceAddress.Size = soundSettingsDialog.dgvSoundSettings.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
                    btnTriggerDeviceAddress.txtInput.Text = soundSettingsDialog.dgvSoundSettings.CurrentCell.Value.ToString();
                    btnTriggerDeviceAddress.Visible = true;
                    btnTriggerDeviceAddress.BringToFront();
                    btnTriggerDeviceAddress.txtInput.Focus();
                    soundSettingsDialog.IsFormClosedByEsc = false;
                }
            }
        }
        /// <summary>
        /// Moves every selected row one place up or down, swapping content with its neighbour while
        /// each position keeps its ID. Rows are taken top-down for Up and bottom-up for Down, so a
        /// block of adjacent selected rows shifts without one row overwriting another.
        /// SelectionChanged is detached during the move so the in-between selections do not rerun
        /// the refresh, and EnableDisableControls runs once at the end.
        /// </summary>
        private void UpDownRow(bool isUpClicked)
        {
            soundSettingsDialog.dgvSoundSettings.SelectionChanged -= new EventHandler(DgvSoundSettings_SelectionChanged);
            bool isAscending = isUpClicked ? true : false;
            List<int> rowIndexes = GetSelectedRowIndexes(isAscending);

            // The current cell moves one row in the same direction as the selection.
            int rowIndex = soundSettingsDialog.dgvSoundSettings.CurrentCell.RowIndex;
            int columnIndex = soundSettingsDialog.dgvSoundSettings.CurrentCell.ColumnIndex;
            if (isUpClicked)
            {
                rowIndex--;
            }
            else
            {
                rowIndex++;
            }
            soundSettingsDialog.dgvSoundSettings.CurrentCell = soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[columnIndex];
            foreach (int index in rowIndexes)
            {
                int destinationIndex;
                if (isUpClicked)
                {
                    destinationIndex = index - 1;
                }
                else
                {
                    destinationIndex = index + 1;
                }
                // IDs are swapped first and then the entries, so IDs stay with positions. Moving
                // row 2 (ID 3) up gives row 1 the old row 2 content with ID 2, and row 2 the old
                // row 1 content with ID 3.
                int tempId = soundSettingsCDCLocalCopy.SoundSettingsList[index].ID;
                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, index, SoundSettingsColumns.ID, soundSettingsCDCLocalCopy.SoundSettingsList[destinationIndex].ID);//To revert ID
                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, destinationIndex, SoundSettingsColumns.ID, tempId);
                SetRowData(soundSettingsDialog.dgvSoundSettings.Rows[destinationIndex], soundSettingsCDCLocalCopy.SoundSettingsList[index]);
                SetRowData(soundSettingsDialog.dgvSoundSettings.Rows[index], soundSettingsCDCLocalCopy.SoundSettingsList[destinationIndex]);
                soundSettingsDialog.dgvSoundSettings.Rows[index].Selected = false;
                soundSettingsDialog.dgvSoundSettings.Rows[destinationIndex].Selected = true;
                SOUNDSETTINGS_STRUCT temp = soundSettingsCDCLocalCopy.SoundSettingsList[index];
                soundSettingsCDCLocalCopy.SoundSettingsList[index] = soundSettingsCDCLocalCopy.SoundSettingsList[destinationIndex];
                soundSettingsCDCLocalCopy.SoundSettingsList[destinationIndex] = temp;
            }
            // Keeps the moved block in view. For Up, when the topmost moved row's new position is
            // above the first displayed row, the grid scrolls to that position.
            if (isUpClicked)
            {
                if (soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex > rowIndexes[0] - 1)
                {
                    soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex = rowIndexes[0] - 1;
                }
            }
            else
            {
                // For Down, the grid scrolls by one row once the lowest moved row would pass the
                // bottom. With rows 0 to 9 displayed and row 9 moving to 10, 0 < 9 - 10 + 2 holds,
                // so the first displayed row becomes 1 and row 10 is visible.
                int displayedRowCount = soundSettingsDialog.dgvSoundSettings.DisplayedRowCount(false);
                if (soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex < rowIndexes[0] - displayedRowCount + 2)
                {
                    soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex = soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex + 1;
                }
            }
            EnableDisableControls();
            soundSettingsDialog.dgvSoundSettings.SelectionChanged += new EventHandler(DgvSoundSettings_SelectionChanged);
        }
        /// <summary>
        /// Indexes of the selected rows, sorted ascending by default and descending on request,
        /// because SelectedRows is not read in row order here.
        /// </summary>
        private List<int> GetSelectedRowIndexes(bool isAscending = true)
        {
            List<int> rowIndexes = new List<int>();
            foreach (DataGridViewRow row in soundSettingsDialog.dgvSoundSettings.SelectedRows)
            {
                rowIndexes.Add(row.Index);
            }
            if (isAscending)
            {
                rowIndexes = rowIndexes.OrderBy(rowIndex => rowIndex).ToList();
            }
            else
            {
                rowIndexes = rowIndexes.OrderByDescending(rowIndex => rowIndex).ToList();
            }
            return rowIndexes;
        }
        /// <summary>
        /// Entries of the selected rows that have a file name, in row order, leaving blank rows
        /// out. It drives the Copy, Delete, Edit and Play states and is what Copy puts on the
        /// clipboard.
        /// </summary>
        private List<SOUNDSETTINGS_STRUCT> GetSelectedAndRegisteredSoundSettings()
        {
            List<SOUNDSETTINGS_STRUCT> soundSettings = new List<SOUNDSETTINGS_STRUCT>();
            foreach (int index in GetSelectedRowIndexes())
            {
                if (!string.IsNullOrEmpty(soundSettingsCDCLocalCopy.SoundSettingsList[index].FileName))
                {
                    soundSettings.Add(soundSettingsCDCLocalCopy.SoundSettingsList[index]);
                }
            }
            return soundSettings;
        }
        /// <summary>
        /// File names, with extension, of the selected registered rows in row order; used by
        /// Export.
        /// </summary>
        private List<string> GetSelectedSoundFiles()
        {
            List<string> soundFiles = new List<string>();
            foreach (int index in GetSelectedRowIndexes())
            {
                if (!string.IsNullOrEmpty(soundSettingsCDCLocalCopy.SoundSettingsList[index].FileName))
                {
                    soundFiles.Add(soundSettingsCDCLocalCopy.SoundSettingsList[index].FileName);
                }
            }
            return soundFiles;
        }
        /// <summary>
        /// Puts the selected registered entries on the clipboard under the custom format
        /// SoundSettings. With none selected, the clipboard is left as it was.
        /// </summary>
        private void CopySoundSettingsToClipboard()
        {
            List<SOUNDSETTINGS_STRUCT> soundSettings = GetSelectedAndRegisteredSoundSettings();
            if (soundSettings != null && soundSettings.Count > 0)
            {
                Clipboard.SetData("SoundSettings", soundSettings);
                soundSettingsDialog.btnPaste.Enabled = Clipboard.ContainsData("SoundSettings");
            }
        }
        /// <summary>
        /// Returns an empty list when the clipboard holds no SoundSettings data.
        /// </summary>
        private List<SOUNDSETTINGS_STRUCT> GetSoundSettingsFromClipboard()
        {
            List<SOUNDSETTINGS_STRUCT> soundSettings = new List<SOUNDSETTINGS_STRUCT>();
            if (Clipboard.ContainsData("SoundSettings"))
            {
                soundSettings = (List<SOUNDSETTINGS_STRUCT>)Clipboard.GetData("SoundSettings");
            }
            return soundSettings;
        }
        /// <summary>
        /// Writes the clipboard entries into consecutive rows starting at the last SelectedRows
        /// entry, overwriting those rows and selecting them. Entries that would land past the last
        /// row are dropped. Each pasted entry takes its destination row's ID (index + 1).
        /// </summary>
        private void PasteSoundSettingsToDataGridView()
        {
            bool isYesClicked = false, isConfirmFirstTime = true;
            List<SOUNDSETTINGS_STRUCT> soundSettings = GetSoundSettingsFromClipboard();
            if (soundSettings != null && soundSettings.Count > 0)
            {
                int index = soundSettingsDialog.dgvSoundSettings.SelectedRows[soundSettingsDialog.dgvSoundSettings.SelectedRows.Count - 1].Index;
                soundSettingsDialog.dgvSoundSettings.ClearSelection();
                SOUNDSETTINGS_STRUCT soundSetting, tempSoundSetting;
                for (int i = 0; i < soundSettings.Count; i++)
                {
                    soundSetting = soundSettings[i];
                    if (index >= soundSettingsDialog.dgvSoundSettings.Rows.Count)  //If current row index excess the number of rows, the paste will be stopped.
                        break;
                    // Looks for other rows holding the same file at a different location; the
                    // destination row itself is skipped. The first conflict asks once for the
                    // whole paste. Yes moves those rows to the pasted location. No makes the
                    // pasted entry take the existing row's location and stops the search for that
                    // entry.
                    for (int j = 0; j < soundSettingsCDCLocalCopy.SoundSettingsList.Count; j++)
                    {
                        if (index != j)
                        {
                            tempSoundSetting = soundSettingsCDCLocalCopy.SoundSettingsList[j];
                            if (soundSetting.FileName.Equals(tempSoundSetting.FileName) && soundSetting.SaveTo != tempSoundSetting.SaveTo)
                            {
                                if (isConfirmFirstTime && MessageBox.Show(cfmMsgChangeSaveTo, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    isYesClicked = true;
                                }
                                isConfirmFirstTime = false;
                                if (isYesClicked)
                                {
                                    ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, j, SoundSettingsColumns.SaveTo, soundSetting.SaveTo);
                                    soundSettingsDialog.dgvSoundSettings.Rows[j].Cells[2].Value = soundSetting.SaveTo == SaveTo.InternalMemory ? saveToInternalMemory : saveToExternalMemoryDevice;
                                }
                                else
                                {//To revert soundsettins of DGV to CDC 
                                    soundSetting.SaveTo = tempSoundSetting.SaveTo;
                                    break;
                                }
                            }
                        }
                    }
                    // SetRowData runs with isPaste before the ID is changed, so the row's ID cell
                    // keeps its own value, which matches the ID set next.
                    SetRowData(soundSettingsDialog.dgvSoundSettings.Rows[index], soundSetting, true);
                    soundSetting.ID = index + 1;
                    soundSettingsCDCLocalCopy.SoundSettingsList[index] = soundSetting;
                    soundSettingsDialog.dgvSoundSettings.Rows[index].Selected = true;
                    index++;
                }
            }
        }
        /// <summary>
        /// True when the row's file is in SLIB. A blank row yields the folder path itself, for
        /// which File.Exists reports false.
        /// </summary>
        private bool IsSoundFileExists(int index)
        {
            return File.Exists(soundFileSavingPath + soundSettingsCDCLocalCopy.SoundSettingsList[index].FileName);
        }
        /// <summary>
        /// Closes the address editor if it is open, keeping what was typed. Text that passes
        /// ValidateDeviceAddressInTCE with BIT_R_RW is shown in normalized display form; other text
        /// is shown as typed and left for ValidationForOKButton to reject. The list entry gets the
        /// typed text in CDC form. Runs on Enter, on focus loss, on scroll and on right click,
        /// since the editor sits at fixed coordinates over one cell.
        /// </summary>
        private void InvisibleTriggerDeviceAddressButton()
        {
            if (btnTriggerDeviceAddress.Visible)
            {
                int rowIndex = soundSettingsDialog.dgvSoundSettings.CurrentCell.RowIndex;
                string targetAddress = string.Empty;
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(btnTriggerDeviceAddress.txtInput.Text, "BIT_R_RW", out targetAddress, false, false))
                {
                    targetAddress = btnTriggerDeviceAddress.txtInput.Text;
                }
                else
                {
                    targetAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(NV3HelperFunctions.GetDeviceAddressForCDCValues(targetAddress));
                }
                soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[4].Value = targetAddress;//Trigger Device Address
                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, rowIndex, SoundSettingsColumns.TriggerDeviceAddress, btnTriggerDeviceAddress.txtInput.Text);                                                                                                           
                btnTriggerDeviceAddress.Visible = false;
                soundSettingsDialog.dgvSoundSettings.Select();
            }
        }
        /// <summary>
        /// Selects only the given row and scrolls just enough to show it. With rows 10 to 17
        /// displayed (8 rows) and index 20, the first displayed row becomes 20 - 8 + 1 = 13, making
        /// row 20 the last visible one. Used to point at the row an OK-time error refers to.
        /// </summary>
        private void MoveFocusToSelectedRow(int index)
        {
            soundSettingsDialog.dgvSoundSettings.ClearSelection();
            soundSettingsDialog.dgvSoundSettings.Rows[index].Selected = true;
            int displayedRowCount = soundSettingsDialog.dgvSoundSettings.DisplayedRowCount(false);
            if (index < soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex)
            {
                soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex = index;
            }
            else if (index >= soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex + displayedRowCount)
            {
                soundSettingsDialog.dgvSoundSettings.FirstDisplayedScrollingRowIndex = index - displayedRowCount + 1;
            }
        }
        /// <summary>
        /// Checks, in order, every row's trigger address, then the volume-level address, then the
        /// mute address, then the count of distinct trigger devices. It stops at the first failure
        /// with an error and focus on the offending row or box. Valid trigger addresses are stored
        /// back into the list in CDC form, and valid option addresses replace the box text.
        /// </summary>
        private bool ValidationForOKButton()
        {
            bool isValid = true;
            string deviceAddress;
            SOUNDSETTINGS_STRUCT soundSetting;
            // Reused for every lookup; GetDeviceInfo fills it by ref.
            DEVICE_STRUCT soundSettingDevice = new DEVICE_STRUCT(true);
            // Set of distinct trigger devices other than host devices. Bit is zeroed before the
            // lookup, so different bits of one device count once.
            Dictionary<DEVICE_STRUCT, DEVICE_STRUCT> soundSettingTriggerAddresses = new Dictionary<DEVICE_STRUCT, DEVICE_STRUCT>();
            // Row where the 129th distinct device was added, which is the row to point at when the
            // limit of 128 is exceeded. Later rows that add more devices do not move it.
            int rowIndex128 = 0;
            //Trigger Device Addresses options
            for (int i = 0; i < soundSettingsCDCLocalCopy.SoundSettingsList.Count; i++)
            {
                soundSetting = soundSettingsCDCLocalCopy.SoundSettingsList[i];
                if (soundSetting.TriggerCondition == TriggerCondition.DeviceAddress)
                {
                    //Check whether Device Address is valid, or not
                    if (string.IsNullOrEmpty(soundSetting.TriggerDeviceAddress))
                    {
                        MessageBox.Show(errorMsgEmptyDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MoveFocusToSelectedRow(i);
                        isValid = false;
                        break;
                    }
                    else if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(soundSetting.TriggerDeviceAddress, "BIT_R_RW", out deviceAddress, true, false))
                    {
                        MessageBox.Show(errorMsgInvalidDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MoveFocusToSelectedRow(i);
                        isValid = false;
                        break;
                    }
                    //For counting device classes from 1 to 128
                    else
                    {
                        // The valid address is stored back in CDC form, so the saved settings hold
                        // the normalized value.
                        soundSetting.TriggerDeviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress);
                        soundSettingsCDCLocalCopy.SoundSettingsList[i] = soundSetting;
                        SerializationManager.Default.GetDeviceInfo(soundSetting.TriggerDeviceAddress, ref soundSettingDevice);
                        soundSettingDevice.Bit = 0;
                        // Host devices are left out of the count.
                        if (!NV3HelperFunctions.CheckForHostDevice(deviceAddress) && !soundSettingTriggerAddresses.ContainsKey(soundSettingDevice))
                        {
                            soundSettingTriggerAddresses.Add(soundSettingDevice, soundSettingDevice);
                            if (soundSettingTriggerAddresses.Count == 129)
                            {
                                rowIndex128 = i;
                            }
                        }
                    }
                }
            }
            //Check whether inputting string in ChangeVolumeLevel and EnableMute are valid
            if (isValid && soundSettingsDialog.chkChangeVolumeLevel.Checked)
            {
                // The volume-level box must hold an address accepted with the WORD_R_RW filter;
                // the mute box below is checked the same way against BIT_R_RW. Each is checked
                // only when its box is ticked.
                if (string.IsNullOrEmpty(soundSettingsDialog.txtChangeVolumeLevel.Text))
                {
                    MessageBox.Show(errorMsgEmptyDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isValid = false;
                    soundSettingsDialog.txtChangeVolumeLevel.Focus();
                }
                else if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(soundSettingsDialog.txtChangeVolumeLevel.Text, "WORD_R_RW", out deviceAddress, false, false))
                {
                    MessageBox.Show(errorMsgInvalidDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isValid = false;
                    soundSettingsDialog.txtChangeVolumeLevel.Focus();
                }
                else
                {
                    soundSettingsDialog.txtChangeVolumeLevel.Text = deviceAddress;
                }
            }
            if (isValid && soundSettingsDialog.chkEnableMute.Checked)
            {
                if (string.IsNullOrEmpty(soundSettingsDialog.txtEnableMute.Text))
                {
                    MessageBox.Show(errorMsgEmptyDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isValid = false;
                    soundSettingsDialog.txtEnableMute.Focus();
                }
                else if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(soundSettingsDialog.txtEnableMute.Text, "BIT_R_RW", out deviceAddress, false, false))
                {
                    MessageBox.Show(errorMsgInvalidDeviceAddress, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isValid = false;
                    soundSettingsDialog.txtEnableMute.Focus();
                }
                else
                {
                    soundSettingsDialog.txtEnableMute.Text = deviceAddress;
                }
            }
            //After validating parameters from ChangeVolumeLevel and EnableMute, Trigger Device Addresses
            if (isValid && soundSettingTriggerAddresses.Count > 128)
            {
                // The count is checked last, so an over-limit case is reported only when all
                // addresses are valid.
                MessageBox.Show(errorMsgInvalidDeviceAddressCount, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MoveFocusToSelectedRow(rowIndex128);
                isValid = false;
            }

            return isValid;
        }
        /// <summary>
        /// Cleanup run on every close. Files in SLIB whose names, compared case-insensitively, are
        /// not registered in the project's current sound settings are deleted. After OK those are
        /// the edited settings and after any other close the original ones, so files imported but
        /// not kept are removed unless the project registers that name. The whole clipboard is
        /// cleared.
        /// </summary>
        private void ProcessBeforeCloseDialog()
        {
            if (isPlaying)
            {
                player.Stop();
            }
            if (Directory.Exists(soundFileSavingPath))
            {
                string[] files = Directory.GetFiles(soundFileSavingPath);
                if (files.Length > 0)
                {
                    List<string> filesInDGV = new List<string>();
                    foreach (SOUNDSETTINGS_STRUCT soundSettingsStruct in WNVManager.Default.projectCDC.SoundSettingsCDC.SoundSettingsList)
                    {
                        if (!string.IsNullOrEmpty(soundSettingsStruct.FileName) && !filesInDGV.Contains(soundSettingsStruct.FileName))
                        {
                            filesInDGV.Add(soundSettingsStruct.FileName.ToUpperInvariant());
                        }
                    }
                    foreach (string file in files)
                    {
                        if (!filesInDGV.Contains(Path.GetFileName(file).ToUpperInvariant()))
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            Clipboard.Clear();
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Keyboard shortcuts: Ctrl+C copy, Ctrl+V paste, Ctrl+D delete, Ctrl+P play, Ctrl+S stop.
        /// The handlers are called with null arguments and check their own button's Enabled state,
        /// so a shortcut does nothing while its button is disabled.
        /// </summary>
        private void SoundSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyData)
                {
                    case (Keys.Control | Keys.C):
                        BtnCopy_Click(null, null);
                        break;
                    case (Keys.Control | Keys.V):
                        BtnPaste_Click(null, null);
                        break;
                    case (Keys.Control | Keys.D):
                        BtnDelete_Click(null, null);
                        break;
                    case (Keys.Control | Keys.P):
                        BtnPlay_Click(null, null);
                        break;
                    case (Keys.Control | Keys.S):
                        BtnStop_Click(null, null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Enter commits the typed address and closes the editor.
        /// </summary>
        private void BtnTriggerDeviceAddress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    InvisibleTriggerDeviceAddressButton();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Acts only after validation. The option addresses are converted to CDC form, or emptied
        /// when unticked. The working copy becomes the project's SoundSettingsCDC, is flagged
        /// modified, and device holders are refreshed from it. soundID is taken from the current
        /// row before closing. A failed validation keeps the dialog open.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidationForOKButton())
                {
                    soundSettingsCDCLocalCopy.ChangeVolumeLevel = soundSettingsDialog.chkChangeVolumeLevel.Checked ? NV3HelperFunctions.GetDeviceAddressForCDCValues(soundSettingsDialog.txtChangeVolumeLevel.Text) : string.Empty;
                    soundSettingsCDCLocalCopy.EnableMute = soundSettingsDialog.chkEnableMute.Checked ? NV3HelperFunctions.GetDeviceAddressForCDCValues(soundSettingsDialog.txtEnableMute.Text) : string.Empty;

                    WNVManager.Default.projectCDC.SoundSettingsCDC = soundSettingsCDCLocalCopy;
                    if (isCalledByProjectSettings)
                    {
                        soundID = soundSettingsDialog.dgvSoundSettings.CurrentCell.RowIndex + 1;
                    }
                    WNVManager.Default.projectCDC.SoundSettingsCDC.IsModified = true;
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.SoundSettingsCDC);
                    soundSettingsDialog.DialogResult = DialogResult.OK;
                    soundSettingsDialog.Close();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Runs for OK and for any other close; saves the dialog's position and size for the next
        /// SetDialogInfo.
        /// </summary>
        private void SoundSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ProcessBeforeCloseDialog();
                ConfigurationDataBase.Default.SetDialogPositionAndSize(soundSettingsDialog.Location, soundSettingsDialog.Size, "SOUNDSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// The Enabled guard keeps the menu and Ctrl+C from copying when no registered row is
        /// selected.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.btnCopy.Enabled)
                {
                    CopySoundSettingsToClipboard();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Refreshes every control afterwards, since pasting changes the selection and which rows
        /// have files.
        /// </summary>
        private void BtnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.btnPaste.Enabled)
                {
                    PasteSoundSettingsToDataGridView();
                    EnableDisableControls();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Resets each selected row to a blank entry that keeps the row's ID (index + 1). The sound
        /// file stays in SLIB until the close-time cleanup finds it unregistered.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.btnDelete.Enabled)
                {
                    foreach (DataGridViewRow row in soundSettingsDialog.dgvSoundSettings.SelectedRows)
                    {
                        soundSettingsCDCLocalCopy.SoundSettingsList[row.Index] = new SOUNDSETTINGS_STRUCT(row.Index + 1);
                        SetRowData(soundSettingsDialog.dgvSoundSettings.Rows[row.Index], soundSettingsCDCLocalCopy.SoundSettingsList[row.Index]);
                    }
                    EnableDisableCopyPasteDeleteButton();
                    EnableDisableEditButton();
                    EnableDisablePlayStopButtons();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Plays the file of the last SelectedRows entry without waiting for it to finish.
        /// playTimer starts with the sound's playing time so that Stop turns off when playback
        /// should have ended. A playing time below 1 makes the Interval setter throw, and the catch
        /// logs it before isPlaying is set.
        /// </summary>
        private void BtnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.btnPlay.Enabled)
                {
                    int index = soundSettingsDialog.dgvSoundSettings.SelectedRows[soundSettingsDialog.dgvSoundSettings.SelectedRows.Count - 1].Index;
                    string soundFile = soundFileSavingPath + soundSettingsCDCLocalCopy.SoundSettingsList[index].FileName;
                    WaveInfo waveInfo = new WaveInfo(soundFile);
                    playingTime = waveInfo.PlayingTime;
                    player.SoundLocation = soundFile;
                    player.Play();
                    playTimer.Interval = waveInfo.PlayingTime;
                    playTimer.Start();
                    isPlaying = true;
                    EnableDisablePlayStopButtons();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Stops the player. playTimer is left running, and its later tick only clears the state
        /// again.
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.btnStop.Enabled)
                {
                    player.Stop();
                    isPlaying = false;
                    EnableDisablePlayStopButtons();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Opens the per-row settings dialog on the grid and the working copy, passing
        /// ValidateImportFiles and ModifyStructPropertyInList as delegates; controls are refreshed
        /// after the constructor returns.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (!soundSettingsDialog.btnEdit.Enabled)
                {
                    return;
                }
                new SoundIndividualSettingsDlgHandler(soundSettingsDialog.dgvSoundSettings, soundSettingsCDCLocalCopy, ValidateImportFiles, ModifyStructPropertyInList);
                EnableDisableControls();
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                UpDownRow(true);
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                UpDownRow(false);
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Reached from the context menu and by double-clicking a File Name cell.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                ImportSoundFile();
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Exports the selected registered files to a chosen folder, all or none. If any
        /// destination path is over 260 characters or any source file is absent from SLIB, nothing
        /// is copied and the name colors are refreshed so absent files show in red. Files already
        /// at the destination are overwritten.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string sourcePath = string.Empty, destinationPath = string.Empty;
                    List<string> fileNames = GetSelectedSoundFiles();
                    bool isWritable = true;
                    foreach (string fileName in fileNames)
                    {
                        destinationPath = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + fileName;
                        sourcePath = soundFileSavingPath + fileName;
                        if (destinationPath.Length > 260 || !File.Exists(sourcePath))
                        {
                            isWritable = false;
                            SetFileNameColor();
                            break;
                        }
                    }
                    if (isWritable)
                    {
                        foreach (string fileName in fileNames)
                        {
                            sourcePath = soundFileSavingPath + fileName;
                            destinationPath = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + fileName;
                            File.Copy(sourcePath, destinationPath, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Opens the tag editor with the BIT_R_RW filter, starting from the editor's text. A
        /// non-empty result is written to the cell as returned and into the list in CDC form, and
        /// the editor is hidden and cleared. An empty result changes nothing. Also called directly
        /// from a double click on the address cell.
        /// </summary>
        private void BtnTriggerDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = soundSettingsDialog.dgvSoundSettings.CurrentCell.RowIndex;
                string targetAddress = btnTriggerDeviceAddress.txtInput.Text;
                OpenTagEditor(ref targetAddress, "BIT_R_RW");
                if (!string.IsNullOrEmpty(targetAddress))
                {
                    btnTriggerDeviceAddress.txtInput.Text = targetAddress;
                    soundSettingsDialog.dgvSoundSettings.Rows[rowIndex].Cells[4].Value = targetAddress;//Trigger Device Address
                    ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, rowIndex, SoundSettingsColumns.TriggerDeviceAddress, targetAddress);
                    btnTriggerDeviceAddress.Visible = false;
                    btnTriggerDeviceAddress.txtInput.Text = string.Empty;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Losing focus commits the address the same way Enter does.
        /// </summary>
        private void BtnTriggerDeviceAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                InvisibleTriggerDeviceAddressButton();
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// The playing time has elapsed, so the playing state is reset and both Stop controls are
        /// turned off. The menu item is turned off by name here because the menu is otherwise
        /// refreshed only on right click.
        /// </summary>
        private void PlayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                playTimer.Stop();
                isPlaying = false;
                contextMenu.SubItems[contextMenuStop].Enabled = false;
                EnableDisablePlayStopButtons();
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Runs the single-click action saved in Tag once per click, since the timer stops itself
        /// first.
        /// </summary>
        private void ClickTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                clickTimer.Stop();
                CellSingleClick((DataGridViewCellMouseEventArgs)clickTimer.Tag);
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Refreshes name colors and controls whenever some row is selected. While a selection is
        /// being kept, the saved rows are reselected first with this handler detached, so the
        /// reselection does not re-enter it. A change that leaves no row selected is ignored.
        /// </summary>
        private void DgvSoundSettings_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.dgvSoundSettings.SelectedRows != null && soundSettingsDialog.dgvSoundSettings.SelectedRows.Count > 0)
                {
                    if (isSelectionKept)
                    {
                        soundSettingsDialog.dgvSoundSettings.SelectionChanged -= new EventHandler(DgvSoundSettings_SelectionChanged);
                        soundSettingsDialog.dgvSoundSettings.ClearSelection();
                        for (int i = selectedRows.Length - 1; i >= 0; i--)
                        {
                            soundSettingsDialog.dgvSoundSettings.Rows[selectedRows[i].Index].Selected = true;
                        }
                        soundSettingsDialog.dgvSoundSettings.SelectionChanged += new EventHandler(DgvSoundSettings_SelectionChanged);
                    }
                    SetFileNameColor();
                    EnableDisableControls();
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Header clicks (index -1) are ignored. A left click on an already-selected row starts the
        /// delayed single-click action. A right click commits any open address edit. Clicking
        /// outside the selection selects only that row and makes it current, while clicking inside
        /// keeps the whole selection. The menu items are then refreshed and the menu is attached to
        /// the grid.
        /// </summary>
        private void DgvSoundSettings_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.Button == MouseButtons.Left)
                {
                    if (isRowSelected)
                    {
                        clickTimer.Tag = e;
                        clickTimer.Start();
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    InvisibleTriggerDeviceAddressButton();
                    List<int> selectedRowIndexes = new List<int>();
                    foreach (DataGridViewRow row in soundSettingsDialog.dgvSoundSettings.SelectedRows)
                    {
                        selectedRowIndexes.Add(row.Index);
                    }
                    if (selectedRowIndexes.Where(x => x == e.RowIndex).Count() == 0)
                    {
                        soundSettingsDialog.dgvSoundSettings.ClearSelection();
                        soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Selected = true;
                        soundSettingsDialog.dgvSoundSettings.CurrentCell = soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    else
                    {
                        selectedRows = new DataGridViewRow[selectedRowIndexes.Count];
                        soundSettingsDialog.dgvSoundSettings.SelectedRows.CopyTo(selectedRows, 0);
                        // Refreshes colors and controls for the kept selection, as a selection
                        // change would.
                        DgvSoundSettings_SelectionChanged(null, null);
                    }
                    EnableDisableMenuItems();
                    screenContextMenuBar.SetContextMenuEx(soundSettingsDialog.dgvSoundSettings, contextMenu);
                    isRightClickedWithoutMove = true;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Records whether the pressed row was already selected, which CellMouseClick uses to
        /// decide whether the click may open the editor.
        /// </summary>
        private void DgvSoundSettings_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                    isRowSelected = e.RowIndex >= 0 && soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Selected ? true : false;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// A move with the left button down snapshots the current selection and marks it as kept; a
        /// move without the button clears the mark.
        /// </summary>
        private void DgvSoundSettings_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (isMouseDown)
                {
                    isSelectionKept = true;
                    selectedRows = new DataGridViewRow[soundSettingsDialog.dgvSoundSettings.SelectedRows.Count];
                    soundSettingsDialog.dgvSoundSettings.SelectedRows.CopyTo(selectedRows, 0);
                }
                else
                {
                    isSelectionKept = false;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// A right-button release with the flag unset, as after a right click on a header, detaches
        /// the context menu. Both flags are reset on every release.
        /// </summary>
        private void DgvSoundSettings_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (!isRightClickedWithoutMove && e.Button == MouseButtons.Right)
                {
                    screenContextMenuBar.SetContextMenuEx(soundSettingsDialog.dgvSoundSettings, null);
                }
                isRightClickedWithoutMove = false;
                isMouseDown = false;
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Stops any pending single click first, then acts by column. ID opens the per-row editor,
        /// File Name imports, and Save To toggles the location. Trigger Condition toggles between
        /// None and Device Address for rows with a file. Trigger Device Address opens the tag
        /// editor when the trigger is a device address.
        /// </summary>
        private void DgvSoundSettings_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                clickTimer.Stop();
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Selected = true;
                switch ((SoundSettingsColumns)e.ColumnIndex)
                {
                    case SoundSettingsColumns.ID:
                        BtnEdit_Click(null, null);
                        break;
                    case SoundSettingsColumns.FileName:
                        BtnImport_Click(null, null);
                        break;
                    case SoundSettingsColumns.SaveTo:
                        ChangeSaveTo(e.RowIndex);
                        break;
                    case SoundSettingsColumns.TriggerCondition:
                        if (!string.IsNullOrEmpty(soundSettingsCDCLocalCopy.SoundSettingsList[e.RowIndex].FileName))
                        {
                            // Switching to Device Address shows the address still stored in the
                            // list. Switching to None clears the shown address and Repeat but
                            // keeps the stored address, so toggling back restores it. The cell
                            // change also triggers CellValueChanged, which updates whether Repeat
                            // is editable.
                            if (triggerConditionNone.Equals(soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = triggerConditionDeviceAddress;
                                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[4].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(soundSettingsCDCLocalCopy.SoundSettingsList[e.RowIndex].TriggerDeviceAddress);
                                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, e.RowIndex, SoundSettingsColumns.TriggerCondition, TriggerCondition.DeviceAddress);
                            }
                            else
                            {
                                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = triggerConditionNone;
                                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[4].Value = string.Empty;
                                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, e.RowIndex, SoundSettingsColumns.TriggerCondition, TriggerCondition.None);
                                soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[5].Value = false;
                                ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, e.RowIndex, SoundSettingsColumns.Repeat, eCheckState.E_UNCHECKED);
                            }
                        }
                        break;
                    case SoundSettingsColumns.TriggerDeviceAddress:
                        if (triggerConditionDeviceAddress.Equals(soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[3].Value.ToString()))
                        {
                            btnTriggerDeviceAddress.txtInput.Text = soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[4].Value.ToString();
                            BtnTriggerDeviceAddress_Click(null, null);
                        }
                        break;
                    case SoundSettingsColumns.Repeat:
                        //No event
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// A change to the Trigger Condition cell decides again whether Repeat is editable, and
        /// ticking Repeat writes the new state to the list.
        /// </summary>
        private void DgvSoundSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3)
                {
                    soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[5].ReadOnly = triggerConditionDeviceAddress.Equals(soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[3].Value.ToString()) ? false : true;
                    return;
                }
                if (e.ColumnIndex == 5)
                {
                    eCheckState repeat = (bool)soundSettingsDialog.dgvSoundSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    ModifyStructPropertyInList(soundSettingsCDCLocalCopy.SoundSettingsList, e.RowIndex, SoundSettingsColumns.Repeat, repeat);
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Commits a check-box click at once, so CellValueChanged fires immediately instead of when
        /// the cell loses focus.
        /// </summary>
        private void DgvSoundSettings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (soundSettingsDialog.dgvSoundSettings.IsCurrentCellDirty)
                {
                    soundSettingsDialog.dgvSoundSettings.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// The address editor sits at fixed coordinates, so it is closed before a scroll would
        /// leave it over the wrong cell.
        /// </summary>
        private void DgvSoundSettings_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                InvisibleTriggerDeviceAddressButton();
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Applies the volume-support rule again and keeps the working copy's flag in step with the
        /// box.
        /// </summary>
        private void ChkChangeVolumeLevel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableChangeVolumeLevelControls();
                soundSettingsCDCLocalCopy.IsChangeVolumeLevel = soundSettingsDialog.chkChangeVolumeLevel.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Picks a word address with the tag editor. The copy's value set here is overwritten in
        /// BtnOK_Click from the converted text-box value.
        /// </summary>
        private void BtnChangeVolumeLevel_Click(object sender, EventArgs e)
        {
            try
            {
                string targetAddress = soundSettingsDialog.txtChangeVolumeLevel.Text;
                OpenTagEditor(ref targetAddress, "WORD_R_RW");
                if (!string.IsNullOrEmpty(targetAddress))
                {
                    soundSettingsDialog.txtChangeVolumeLevel.Text = targetAddress;
                    soundSettingsCDCLocalCopy.ChangeVolumeLevel = targetAddress;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        private void ChkEnableMute_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableEnableMuteControls();
                soundSettingsCDCLocalCopy.IsEnableMute = soundSettingsDialog.chkEnableMute.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        /// <summary>
        /// Same as the volume-level button, but with the BIT_R_RW filter.
        /// </summary>
        private void BtnEnableMute_Click(object sender, EventArgs e)
        {
            try
            {
                string targetAddress = soundSettingsDialog.txtEnableMute.Text;
                OpenTagEditor(ref targetAddress, "BIT_R_RW");
                if (!string.IsNullOrEmpty(targetAddress))
                {
                    soundSettingsDialog.txtEnableMute.Text = targetAddress;
                    soundSettingsCDCLocalCopy.EnableMute = targetAddress;
                }
            }
            catch (Exception ex)
            { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null); }
        }
        #endregion
    }
}
