/*
 * Runs the modal text manager dialog, a grid in which each row is a text ID (row index plus one)
 * and each column is a text group. The grid is backed by a cloned MessageBrowserCDC whose
 * MessageRefDic is keyed by (column index, row index). The constructors call Init, which builds
 * the dialog, fills the grid, subscribes every handler and then blocks in ShowDialog, so all later
 * work runs in event handlers. Editing, pasting, importing and font or colour changes write both
 * the visible cell and the dictionary entry. Only the OK handler publishes the clone back to
 * WNVManager.Default, while rows beyond tempminRows are added on demand and trimmed again as the
 * user scrolls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using GartaVan;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindOINV3.Common.Enums;
using UserControls;
using Common.Utility;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Owns one text manager dialog and its export dialog for as long as the dialog is shown; the
    /// class holds no reference to them after the constructor returns.
    /// </summary>
    public class TextBrowserDialogHandler
    {
        #region Members

        /// <summary>
        /// Dialog created by DialogFactory in Init; every handler in this class reads or writes its
        /// controls, so it must exist before SubscribeEvents runs.
        /// </summary>
        private TextManagerDialog textManagerDlg;

        /// <summary>
        /// Working copy cloned in the constructor. Edits, imports and deletions change only this
        /// copy until btnOK_Click assigns it to WNVManager.Default.MessageBrowserCDC; closing with
        /// Cancel drops it.
        /// </summary>
        private MessageBrowserCDC messageBrowserCDC;

        /// <summary>
        /// Export dialog created once in Init before the main dialog, so its button and key
        /// handlers can be subscribed; Export shows the same instance each time.
        /// </summary>
        private TextManagerExportDialog exportdiaog;

        /// <summary>
        /// Set each time FindText or ReplaceText opens a find/replace handler;
        /// textManagerDlg_FormClosing closes that handler's dialog when it is non-null.
        /// </summary>
        private FindReplaceDialogHandler findReplaceDialogHandler;

        /// <summary>
        /// Symbol table taken from WNVManager; Init creates one with ID -1 and registers it when
        /// none exists yet.
        /// </summary>
        private ISymbolTable symbolTable;

        /// <summary>
        /// Set by dataGridTextManager_Scroll when a downward scroll comes near the last kept row
        /// and cleared on upward scroll; a downward mouse wheel adds a row only while it is true.
        /// </summary>
        private bool rowNeeded;

        /// <summary>
        /// Horizontal scroll bar found among the grid's child controls in Init; First throws when
        /// the grid has none.
        /// </summary>
        private HScrollBar hScrollbar;

        /// <summary>
        /// Vertical scroll bar of the grid; its MouseCaptureChanged event is used to trim rows once
        /// the user lets go of the thumb.
        /// </summary>
        private VScrollBar vScrollbar;

        /// <summary>
        /// Set when an upward scroll reaches the top row (NewValue 0);
        /// vScrollbar_MouseCaptureChanged then trims surplus rows once and clears it.
        /// </summary>
        private bool adjustScrollBar;


        /// <summary>
        /// Exposed through Find; FindText sets it true and ReplaceText false before creating the
        /// find/replace handler with this instance, so the handler is created with the mode already
        /// set.
        /// </summary>
        private bool find;

        /// <summary>
        /// Height of the block recorded by copy, or the row count of clipboard text in PasteTSV.
        /// Zero, together with copiedCols, means there is nothing to paste from an internal copy.
        /// </summary>
        private int copiedRows;

        /// <summary>
        /// Width of the copied block; copy resets it to zero when the selection is not a full
        /// rectangle.
        /// </summary>
        private int copiedCols;

        /// <summary>
        /// Top row of the block recorded by copy. Paste reads source entries starting here, so it
        /// reads the cells' current contents at paste time, not at copy time.
        /// </summary>
        private int startcellRow;

        /// <summary>
        /// Leftmost column of the block recorded by copy, paired with startcellRow as the source
        /// origin for Paste.
        /// </summary>
        private int startcellcol;

        /// <summary>
        /// Face names collected by the FindAllFonts callback during Init; isValidFaceName accepts
        /// an imported face name only if it appears here, compared case-sensitively.
        /// </summary>
        private List<string> installedFontsList = new List<string>();

        /// <summary>
        /// Grid column index (not display position) of the default text group. CellPainting draws
        /// the check icon on this column's header and InvokeTextGroupSettngDialog compares against
        /// it.
        /// </summary>
        private int defaultColumnIndex;

        /// <summary>
        /// Row index of the header cell last right-clicked, kept so the header context menu
        /// handlers know which header they apply to.
        /// </summary>
        private int row;

        /// <summary>
        /// Column index of the header cell last right-clicked; menuItm_Mark_Default_Group_Click and
        /// menuItm_Text_Group_Settings_Click act on this column.
        /// </summary>
        private int column;

        /// <summary>
        /// Highest row index that must stay in the grid, never below 49; the grid keeps tempminRows
        /// + 1 rows, so 50 rows by default. UpdateTempMinRows recomputes it after every change to
        /// MessageRefDic.
        /// </summary>
        private int tempminRows = 49;

        /// <summary>
        /// True only when the constructor with selectedTextID was used. It makes Init start on that
        /// text, SetFocusOnGrid scroll to it, OK disable for multi-cell selections and OK store the
        /// final row in SelectedTextID.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Text ID (row index plus one) chosen in screen reuse or copy-paste mode, set by
        /// btnOK_Click and read through CurrentTextID.
        /// </summary>
        private int currentTextID;

        /// <summary>
        /// Set by EditingTextBox_KeyDown to true only for exactly Ctrl+V; the following KeyPress of
        /// the same keystroke reads it to choose the paste path.
        /// </summary>
        private bool isPaste;

        /// <summary>
        /// Gate for FindText; FindText and ReplaceText both clear it, so no further find dialog
        /// opens until FindTemp is set true again through the property.
        /// </summary>
        private bool findTemp = true;

        /// <summary>
        /// Gate for ReplaceText, cleared together with findTemp whenever a find or replace dialog
        /// is opened.
        /// </summary>
        private bool replaceTemp = true;

        /// <summary>
        /// One-based group numbers whose columns were removed by lowering the number of text
        /// groups. Their texts are removed from the CDC only when DeleteGroups is confirmed on OK.
        /// </summary>
        private List<int> GroupsToBeDeleted = new List<int>();

        /// <summary>
        /// Cleared when the user cancels the group deletion prompt in DeleteGroups; while false,
        /// growing the group count removes that count from GroupsToBeDeleted.
        /// </summary>
        private bool isGroupDelete = true;

        /// <summary>
        /// Highest selected row index, computed by DataGridTextManagerMaxCellNotDeleted; an upward
        /// mouse wheel never removes the last grid row when it is this row.
        /// </summary>
        private int selectedMaxRows;

        /// <summary>
        /// Encoding of the cell being edited, set in dataGridTextManager_EditingControlShowing from
        /// its font and code page. The byte limits while typing and the display text in
        /// UpdateInformationInCDC both use it.
        /// </summary>
        private Encoding textEncoding = Encoding.Default;

        /// <summary>
        /// For each grid column index, that column's display position. A group number is the entry
        /// plus one; it starts as 0, 1, 2 and so on, and ColumnDisplayIndexChanged updates it when
        /// the user drags columns.
        /// </summary>
        private List<int> colIndexList = new List<int>();

        #endregion Members
        #region Constructor

        /// <summary>
        /// Callback delegate for the native font enumeration. Keeping it in a field keeps a managed
        /// reference alive while native code calls back into FindAllFonts.
        /// </summary>
        public Win32.EnumFontFamexProcDel EnumFontCallBak;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objMessageBrowserCDC"></param>
        public TextBrowserDialogHandler(MessageBrowserCDC objMessageBrowserCDC)
        {
            // Clones the shared CDC so nothing outside this dialog sees edits until OK. Init ends
            // in ShowDialog, so this constructor returns only after the dialog has closed.
            this.messageBrowserCDC = (MessageBrowserCDC)objMessageBrowserCDC.Clone();
            this.isSelected = false;
            this.Init();
        }

        /// <summary>
        /// Opens the dialog positioned on a given text; selectedTextID is one-based and any value
        /// of zero or below falls back to text 1.
        /// </summary>
        public TextBrowserDialogHandler(MessageBrowserCDC objMessageBrowserCDC, int selectedTextID)
        {
            // Clones first, so that setting SelectedTextID below changes only the working copy.
            this.messageBrowserCDC = (MessageBrowserCDC)objMessageBrowserCDC.Clone();

            if (selectedTextID > 0)
            {
                this.messageBrowserCDC.SelectedTextID = selectedTextID;
            }
            else
            {
                this.messageBrowserCDC.SelectedTextID = 1;
            }

            // Marks the selected-text mode before Init, because Init reads isSelected to pick the
            // starting cell.
            this.isSelected = true;
            this.Init();
        }

        /// <summary>
        /// Creates ISymbolTable
        /// </summary>
        /// <returns></returns>
        public ISymbolTable CreateSymbolTable(int symbolTableID)
        {
            // Builds a new SymbolTable for the given ID; Init passes -1 when WNVManager has no
            // table yet.
            return new SymbolTable(symbolTableID);
        }

        #endregion Constructor

        #region Properties
        /// <summary>
        /// TextManagerDlg object
        /// </summary>
        public TextManagerDialog TextManagerDlg
        {
            get { return this.textManagerDlg; }
            set { this.textManagerDlg = value; }
        }

        /// <summary>
        /// Message Browser CDC object
        /// </summary>
        public MessageBrowserCDC MessageBrowserCDC
        {
            get
            {
                return this.messageBrowserCDC;
            }
            set
            {
                this.messageBrowserCDC = value;
            }
        }

        /// <summary>
        /// Property used to decide whether find event is to be fired
        /// </summary>
        public bool FindTemp
        {
            get { return findTemp; }
            set { findTemp = value; }
        }
        /// <summary>
        /// Property used to decide whether replace event is to be fired
        /// </summary>
        public bool ReplaceTemp
        {
            get { return replaceTemp; }
            set { replaceTemp = value; }
        }

        /// <summary>
        /// Property used to find text
        /// </summary>
        public bool Find
        {
            get { return find; }
            set { find = value; }
        }

        /// <summary>
        /// Current Text(id) selected in the 1st column of the grid
        /// used for Reuse Screen,Copy Paste
        /// </summary>
        public int CurrentTextID
        {
            get { return currentTextID; }
            set { currentTextID = value; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Initialize 
        /// </summary>
        private void Init()
        {
            //Modeless form must be created first in order to pass same object references
            this.exportdiaog = new TextManagerExportDialog();

            // The factory reads DialogType when CreateDialog is called, so the type must be set
            // first; the result is cast with as and would be null for any other dialog type.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TextManagerDialog;
            this.textManagerDlg = DialogFactory.Default.CreateDialog() as TextManagerDialog;
            // Loads the localised strings into both dialogs before any text is read back from
            // their controls.
            MultiLanguage.Default.UpdateStrings(this.textManagerDlg);
            MultiLanguage.Default.UpdateStrings(this.exportdiaog);


            //To create SymtanTable if not created already.
            symbolTable = WNVManager.Default.NV3SymbolTable;
            // Creates and registers a symbol table only when WNVManager has none, then reads it
            // back from WNVManager rather than keeping the new instance.
            if (symbolTable == null)
            {
                WNVManager.Default.WNV3TagManager.AddSymbolTable(CreateSymbolTable(-1));
                symbolTable = WNVManager.Default.NV3SymbolTable;
            }

            rowNeeded = false;
            // First throws InvalidOperationException when the grid has no scroll bar child; the
            // scroll bar handlers rely on this reference.
            this.vScrollbar = this.textManagerDlg.dataGridTextManager.Controls.OfType<VScrollBar>().First();
            this.hScrollbar = this.textManagerDlg.dataGridTextManager.Controls.OfType<HScrollBar>().First();
            adjustScrollBar = false;
            Size size;
            Point location;

            // Restores the saved location and size only when a setting exists; otherwise the form
            // keeps its designer start position.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size, "TEXTMANAGERDIALOGSTATE", Constants.SettingFile))
            {
                this.textManagerDlg.StartPosition = FormStartPosition.Manual;
                this.textManagerDlg.Location = location;
                this.textManagerDlg.Size = size;
            }

            // The background colour is filled in by reference from the settings before it is
            // applied to the grid.
            Color color = new Color();
            ConfigurationDataBase.Default.GetTextManagerBackGroundColor(ref color);
            this.textManagerDlg.dataGridTextManager.BackgroundColor = color;

            /// Update temporary max no of rows
            this.UpdateTempMinRows();
            // UpdateTempMinRows must run first because PopulateGridData adds tempminRows + 1 rows
            // and writes every dictionary entry into a row that must already exist.
            this.PopulateGridData();
            NV3HelperFunctions.UpdateTextBoxValues(textManagerDlg.txtBoxTxtGrpValueOfDevice, messageBrowserCDC.SwitchTextGroup);
            // Handlers are attached only after the grid is filled, so filling the columns and
            // cells does not run the selection, cell and value-change handlers.
            this.SubscribeEvents();
            this.SetToolTipText();
            // Fills installedFontsList before any import can validate face names against it.
            this.GetListOfWindowsFonts();
            // Fills the font combo in FontInformations order, leaving out the two entries whose
            // keys are WNV_Stroke_50 and FONT_7SEGMENT_NAME_KEY. Later code uses a message's
            // FontIndex as the combo's SelectedIndex and looks up items by combo index.
            for (int index = 0; index < ConfigurationDataBase.FontInformations.Count; index++)
            {
                string fontkey = ConfigurationDataBase.FontInformations.ElementAt(index).Value.MultiLanguageNameKey;

                if (!string.Equals(fontkey, "WNV_Stroke_50") && !string.Equals(fontkey, FontInformationConstants.FONT_7SEGMENT_NAME_KEY))
                {
                    string fontText = XMLResourceManager.Default.GetMLString(fontkey);
                    this.textManagerDlg.cmbBoxFontName.Items.Add(fontText);
                }
            }

            int iRow;
            int iCol;

            // Without a selected text, the dialog starts on row 0, column 0; with one, it starts
            // on row SelectedTextID - 1 in the column of the displayed text group.
            if (!isSelected)
            {
                iRow = 0;
                iCol = 0;
            }
            else
            {
                iRow = this.messageBrowserCDC.SelectedTextID - 1;
                iCol = this.messageBrowserCDC.DisplayTextGroupIndex;
            }

            // Grows the grid when the requested text lies beyond the rows created by
            // PopulateGridData, so the CurrentCell assignment below has a row to point at.
            if (this.textManagerDlg.dataGridTextManager.Rows.Count <= iRow)
            {
                this.AddNewRowsInGrid(iRow);
            }

            this.textManagerDlg.dataGridTextManager.Focus();
            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[iRow].Cells[iCol];

            // Reads the start cell's message to initialise the font combo, colour picker and
            // Windows font panel.
            MessageCDC cdc = this.messageBrowserCDC.GetMessageCDC(iCol, iRow);

            // Setting SelectedIndex fires cmbBoxFontName_SelectedIndexChanged; because the combo
            // is not focused, that handler only enables or disables the Windows font controls.
            this.textManagerDlg.cmbBoxFontName.SelectedIndex = cdc.FontIndex;
            this.textManagerDlg.clrPickerTextColor.SelectedColor = cdc.MessageColor;

            // Fires intInputNoOfTextGroups_ValueChanged, which returns at once because the value
            // equals the column count PopulateGridData just created.
            this.textManagerDlg.intInputNoOfTextGroups.Value = this.messageBrowserCDC.NumberOfTextGroups;

            // Sorting is turned off because a row's index is its text ID; sorting would move texts
            // away from their IDs and from their MessageRefDic keys.
            for (int i = 0; i < textManagerDlg.dataGridTextManager.Columns.Count; i++)
            {
                textManagerDlg.dataGridTextManager.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The Windows font panel shows the start cell's face, style, size, character set,
            // pitch and line spacing only when that cell uses the Windows font; otherwise the
            // panel is cleared.
            if ((int)FontNameTypes.Windows == cdc.FontIndex)
            {
                this.textManagerDlg.lblFaceName.Text = cdc.WinFontCDC.FaceName;
                this.textManagerDlg.lblStyle.Text = cdc.WinFontCDC.StyleName;
                this.textManagerDlg.lblSize.Text = cdc.WinFontCDC.Size;
                this.textManagerDlg.lblCharacterSet.Text = CDC.Helper.GetCharactersetString(cdc.WinFontCDC.CodePage);

                this.textManagerDlg.intInputCharacterPitch.Value = (int)cdc.WinFontCDC.CharacterPitch;
                this.textManagerDlg.intInputSpaceBetween.Value = (int)cdc.WinFontCDC.SpaceBetweenLines;
            }
            else
            {
                this.textManagerDlg.lblFaceName.Text = string.Empty;
                this.textManagerDlg.lblStyle.Text = string.Empty;
                this.textManagerDlg.lblSize.Text = string.Empty;
                this.textManagerDlg.lblCharacterSet.Text = string.Empty;

                // IsEmpty blanks the numeric inputs instead of showing zero, so the non-Windows
                // case shows no value.
                this.textManagerDlg.intInputCharacterPitch.IsEmpty = true;
                this.textManagerDlg.intInputSpaceBetween.IsEmpty = true;
            }

            this.EnableDisableDeviceControls();
            this.EnableDisableWindowsControls();
            this.ButtonControlEnableDisable();
            SetDeviceImeModeFromAutoChangeIME();

            // In screen reuse or copy-paste mode the dialog only picks a text, so most controls
            // are locked after the normal enable rules have run.
            if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsCopyPaste)
            {
                this.EnableDisableControlsForScreenReuse();
            }

            // DefaultTextGroup is one-based and turned into a zero-based column; values below 1
            // map to column 0, so 3 gives 2 and 0 gives 0.
            defaultColumnIndex = this.messageBrowserCDC.DefaultTextGroup < 1 ? 0 : this.messageBrowserCDC.DefaultTextGroup - 1;
            this.SetFocusOnGrid();
            TextManagerDlg.btnOptions.Visible = false;
            // Blocks until the dialog closes; everything after this point happens in the event
            // handlers subscribed above.
            this.textManagerDlg.ShowDialog();
        }

        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // Copies the automatic IME mode setting onto the device text box so typing a device
            // address uses the configured input mode.
            var currentImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            TextManagerDlg.txtBoxTxtGrpValueOfDevice.ImeMode = currentImeMode;
        }

        /// <summary>
        /// EnableControlsForScreenReuse
        /// </summary>
        private void EnableDisableControlsForScreenReuse()
        {
            // Disables every top-level control of the dialog, then turns back on only the jump
            // controls, the grid, OK and Cancel.
            foreach (Control cntl in textManagerDlg.Controls)
            {
                cntl.Enabled = false;
            }

            textManagerDlg.intInputJump.Enabled = true;
            textManagerDlg.btnJump.Enabled = true;
            textManagerDlg.dataGridTextManager.Enabled = true;
            textManagerDlg.btnOK.Enabled = true;
            textManagerDlg.btnCancel.Enabled = true;
            // The grid becomes read-only and switches to whole-row selection, so the user chooses
            // a text ID rather than editing texts.
            this.textManagerDlg.dataGridTextManager.ReadOnly = true;
            // Reads the row of the first selected cell, which Init has already set as current;
            // with no selected cell this index access throws.
            int idx = textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex;
            textManagerDlg.dataGridTextManager.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            textManagerDlg.dataGridTextManager.Rows[idx].Selected = true;
            textManagerDlg.dataGridTextManager.AllowUserToOrderColumns = false;

        }



        /// <summary>
        /// Adds new rows in grid
        /// </summary>
        /// <param name="iRow"></param>
        private void AddNewRowsInGrid(int iRow)
        {
            int count = this.textManagerDlg.dataGridTextManager.Rows.Count;

            // Adds just enough rows for index iRow to exist. With 50 rows and iRow 99 it adds 99 -
            // 50 + 1 = 50 rows, giving 100 rows whose last index is 99.
            this.textManagerDlg.dataGridTextManager.Rows.Add(iRow - count + 1);
        }

        /// <summary>
        /// Set focus on grid
        /// </summary>
        private void SetFocusOnGrid()
        {
            // Only acts when opened on a selected text; otherwise Init's start cell stays as it
            // is.
            if (this.isSelected)
            {
                // Reads the displayed group index from the shared WNVManager CDC, which at this
                // point holds the same value as the clone used by Init.
                int cellIndex = WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex;
                // Clears any selection left by Init so that only the selected text's cell stays
                // highlighted.
                this.textManagerDlg.dataGridTextManager.ClearSelection();
                this.textManagerDlg.dataGridTextManager.Focus();
                this.textManagerDlg.dataGridTextManager.Rows[this.messageBrowserCDC.SelectedTextID - 1].Cells[cellIndex].Selected = true;
                this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[this.messageBrowserCDC.SelectedTextID - 1].Cells[cellIndex];

                // Texts 1 to 10 are left at their normal scroll position; from text 11 on, the
                // grid scrolls so the selected row is the first one shown.
                if (this.messageBrowserCDC.SelectedTextID > 10)
                {
                    this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex = this.messageBrowserCDC.SelectedTextID - 1;
                }
            }
        }

        /// <summary>
        /// Create Color Item for toolstrip color picker
        /// </summary>
        /// <param name="col"></param>
        /// <param name="colorID"></param>
        /// <returns></returns>
        public ColorItem CreateColorItem(Color col, string colorID)
        {
            // Builds a colour item with empty name strings whose tooltip carries the colour ID and
            // whose size is fixed at 20 by 20 pixels.
            ColorItem item = new ColorItem("", "", col);

            item.Tooltip = colorID;
            item.DesiredSize = new Size(20, 20);

            return item;
        }

        /// <summary>
        /// Update MinRows temporarily
        /// </summary>
        private void UpdateTempMinRows()
        {
            // Starts at the minimum of 49 so that an empty dictionary still gives a 50-row grid.
            int maxRow = 49;
            if (this.messageBrowserCDC.MessageRefDic.Keys.Count > 0)
            {
                // Item2 of each key is the row index, so this is the highest row holding any
                // message entry.
                maxRow = this.messageBrowserCDC.MessageRefDic.Keys.Max(key => key.Item2);
            }

            // A highest row of 50 or more becomes the new limit. With data on row 120 the limit is
            // 120 and the grid keeps 121 rows; data only up to row 30 leaves it at 49.
            if (maxRow >= 50)
            {
                tempminRows = maxRow;
                return;
            }

            tempminRows = 49;
        }

        /// <summary>
        /// To set tool tip text
        /// </summary>
        private void SetToolTipText()
        {
            // Each button tooltip comes from the localised resource strings, so it follows the
            // user's language.
            this.textManagerDlg.btnCopy.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrCopyLabel);
            this.textManagerDlg.btnPaste.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrPasteLabel);
            this.textManagerDlg.btnFind.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrFindLabel);
            this.textManagerDlg.btnReplace.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrReplaceLabel);
            this.textManagerDlg.btnImport.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportLabel);
            this.textManagerDlg.btnExport.Tooltip = XMLResourceManager.Default.GetMLString(Constants.TxtMgrExportLabel);
            this.textManagerDlg.btnDelete.Tooltip = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_DEL_UNUSED_TEXT_CTRL_D_50");
        }

        /// <summary>
        /// Populates data in grid
        /// </summary>
        private void PopulateGridData()
        {
            // Clears existing columns so the grid is rebuilt from GroupNameDic alone.
            this.textManagerDlg.dataGridTextManager.Columns.Clear();

            // Adding columns based on number of text groups
            for (int i = 0; i < this.messageBrowserCDC.NumberOfTextGroups; i++)
            {
                // GroupNameDic is indexed by zero-based group, and the stored name doubles as
                // column name and header text; a group number missing from the dictionary throws
                // here.
                string key = this.messageBrowserCDC.GroupNameDic[i];
                this.textManagerDlg.dataGridTextManager.Columns.Add(key, key);
                // Column widths come from the settings by column index; textManagerDlg_FormClosing
                // writes them back under the same index.
                this.textManagerDlg.dataGridTextManager.Columns[i].Width = ConfigurationDataBase.Default.GetTextManagerColumnHeaderWidth(i);
                // Starts colIndexList as the identity mapping, since no column has been moved yet.
                this.colIndexList.Add(i);
            }

            // One row more than tempminRows, so row index tempminRows exists; for the default of
            // 49 this adds 50 rows.
            int initialRow = this.tempminRows + 1; //for last editable cell
            this.textManagerDlg.dataGridTextManager.Rows.Add(initialRow);

            // Enumeration is performed before assigning the value to grid so that whenever a new cell value is set
            // CellValueChanged event calls UpdateInformationToCDC() method in which it checks if key and 
            // value pair is already present in the CDC, if not, adds key and value pair to CDC with 
            // attribute initialization and it leads to update default text attributes in CDC
            foreach (Tuple<int, int> tuple in this.messageBrowserCDC.MessageRefDic.Keys)
            {
                // The Windows font labels are overwritten for every Windows-font entry, so they
                // end up showing the last one enumerated; Init then sets them from the start cell.
                if ((int)FontNameTypes.Windows == this.messageBrowserCDC.MessageRefDic[tuple].FontIndex)
                {
                    this.textManagerDlg.lblFaceName.Text = this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.FaceName;
                    this.textManagerDlg.lblStyle.Text = this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.StyleName;
                    this.textManagerDlg.lblSize.Text = this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.Size;
                    this.textManagerDlg.lblCharacterSet.Text = CDC.Helper.GetCharactersetString(this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.CodePage);

                    this.textManagerDlg.intInputCharacterPitch.Value = (int)this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.CharacterPitch;
                    this.textManagerDlg.intInputSpaceBetween.Value = (int)this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.SpaceBetweenLines;
                }

                // The grid shows the text returned by GetEncodingText for the message's font and
                // code page, while MessageRefDic keeps the raw message; the editor later reloads
                // the raw text.
                this.textManagerDlg.dataGridTextManager.Rows[tuple.Item2].Cells[tuple.Item1].Value =
                    Global.WNVTextBoxControl.GetEncodingText(
                    this.messageBrowserCDC.MessageRefDic[tuple].Message,
                    CDC.Helper.GetEncoding(
                    this.messageBrowserCDC.MessageRefDic[tuple].FontIndex,
                    eEntityType.E_TEXT,
                    this.messageBrowserCDC.MessageRefDic[tuple].WinFontCDC.CodePage),
                    true,
                    this.messageBrowserCDC.MessageRefDic[tuple].FontIndex);
            }
        }

        /// <summary>
        /// Subscribing to events
        /// </summary>
        private void SubscribeEvents()
        {
            //Subscribe btnOK click event
            this.textManagerDlg.btnOK.Click += new EventHandler(this.btnOK_Click);
            //Subscribe btnCancel click event
            this.textManagerDlg.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //Subscribe intInputNoOfTextGroups.ValueChanged click event
            this.textManagerDlg.intInputNoOfTextGroups.ValueChanged += new EventHandler(this.intInputNoOfTextGroups_ValueChanged);
            //Subscribe btnJump click event
            this.textManagerDlg.btnJump.Click += new EventHandler(this.btnJump_Click);
            //Subscribe btnTxtGrpValueOfDevice click event
            this.textManagerDlg.btnTxtGrpValueOfDevice.Click += new EventHandler(this.btnTxtGrpValueOfDevice_Click);
            //Subscribe btnImport click event
            this.textManagerDlg.btnImport.Click += new EventHandler(this.btnImport_Click);
            //Subscribe btnExport click event
            this.textManagerDlg.btnExport.Click += new EventHandler(this.btnExport_Click);
            //Subscribe btnFind click event
            this.textManagerDlg.btnFind.Click += new EventHandler(this.btnFind_Click);
            //Subscribe btnReplace click event
            this.textManagerDlg.btnReplace.Click += new EventHandler(this.btnReplace_Click);
            //Subscribe btnCopy click event
            this.textManagerDlg.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            //Subscribe btnPaste click event
            this.textManagerDlg.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            //Subscribe btnDelete click event
            this.textManagerDlg.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //Subscribe TextManagerDialog KeyDown click event  
            this.textManagerDlg.KeyDown += new KeyEventHandler(this.textManagerDlg_KeyDown);
            //Subscribe cmbBoxFontName SelectedIndexChanged click event
            this.textManagerDlg.cmbBoxFontName.SelectedIndexChanged += new EventHandler(this.cmbBoxFontName_SelectedIndexChanged);
            //Subscribe clrPickerTextColor SelectedColorChanged event
            this.textManagerDlg.clrPickerTextColor.SelectedColorChanged += new EventHandler(this.clrPickerTextColor_SelectedColorChanged);

            //Subscribe btnChange click event
            this.textManagerDlg.btnChange.Click += new EventHandler(this.btnChange_Click);

            //To subscribe ValueChanged event of Numerical input of Character Pitch
            this.textManagerDlg.intInputCharacterPitch.ValueChanged += new EventHandler(this.intInputCharacterPitch_ValueChanged);
            //To subscribe ValueChanged event of Numerical input of Space between lines
            this.textManagerDlg.intInputSpaceBetween.ValueChanged += new EventHandler(this.intInputSpaceBetween_ValueChanged);

            //To subscribe CellEndEdit event of grid TextManager
            this.textManagerDlg.dataGridTextManager.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridTextManager_CellEndEdit);
            // A right click on a column header opens the default-group and group-settings menu.
            this.textManagerDlg.dataGridTextManager.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridTextManager_ColumnHeaderMouseClick);
            // Custom painting draws one-based row numbers, the ID label in the corner and the
            // check icon on the default group's header.
            this.textManagerDlg.dataGridTextManager.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridTextManager_CellPainting);
            // Wheel movement adds or removes single rows at the bottom, depending on rowNeeded,
            // tempminRows and selectedMaxRows.
            this.textManagerDlg.dataGridTextManager.MouseWheel += new MouseEventHandler(this.dataGridTextManager_MouseWheel);
            // Scrolling updates rowNeeded and adjustScrollBar and fills in visible cells that have
            // dictionary entries but no value yet.
            this.textManagerDlg.dataGridTextManager.Scroll += new ScrollEventHandler(dataGridTextManager_Scroll);
            this.textManagerDlg.dataGridTextManager.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridTextManager_CellDoubleClick);
            this.textManagerDlg.dataGridTextManager.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridTextManager_CellMouseClick);
            this.textManagerDlg.dataGridTextManager.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dataGridTextManager_ColumnDisplayIndexChanged);
            textManagerDlg.dataGridTextManager.KeyDown += new KeyEventHandler(dataGridTextManager_KeyDown);
            // Trims surplus rows when the user releases the vertical scroll bar after scrolling
            // back to the top.
            this.vScrollbar.MouseCaptureChanged += new EventHandler(vScrollbar_MouseCaptureChanged);

            // Saves position, size, background colour and column widths however the dialog is
            // closed.
            this.textManagerDlg.FormClosing += new FormClosingEventHandler(textManagerDlg_FormClosing);
            this.textManagerDlg.intInputJump.Leave += new EventHandler(this.intInputJump_Leave);
            this.textManagerDlg.intInputNoOfTextGroups.Leave += new EventHandler(this.intInputNoOfTextGroups_Leave);
            this.textManagerDlg.intInputSpaceBetween.Leave += new EventHandler(this.intInputSpaceBetween_Leave);
            this.textManagerDlg.intInputCharacterPitch.Leave += new EventHandler(this.intInputCharacterPitch_Leave);
            // Gives the cell editor the raw message text and the byte-limited key handlers.
            this.textManagerDlg.dataGridTextManager.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridTextManager_EditingControlShowing);
            this.textManagerDlg.dataGridTextManager.VisibleChanged += new EventHandler(DataGridTextManager_VisibleChanged);
            // The export dialog's buttons and keys are wired here because that dialog is created
            // and reused by this class.
            this.exportdiaog.btnCancel.Click += new EventHandler(this.btnExportCancel_Click);
            this.exportdiaog.btnOK.Click += new EventHandler(this.btnExportOK_Click);
            this.exportdiaog.btnFolderSelect.Click += new EventHandler(this.btnExportFolderSelect_Click);
            this.exportdiaog.KeyDown += new KeyEventHandler(exportdiaog_KeyDown);
            // Current cell and selection changes refresh the font panel and buttons and trim the
            // grid's rows.
            this.textManagerDlg.dataGridTextManager.CurrentCellChanged += new EventHandler(dataGridTextManager_CurrentCellChanged);
            this.textManagerDlg.dataGridTextManager.SelectionChanged += new EventHandler(dataGridTextManager_SelectionChanged);
            this.textManagerDlg.dataGridTextManager.CellBeginEdit += new DataGridViewCellCancelEventHandler(dataGridTextManager_CellBeginEdit);
            // Each numeric input takes focus when clicked, which the value-change handlers require
            // before they write to the CDC.
            this.textManagerDlg.intInputSpaceBetween.Click += new EventHandler(Numerical_Click);
            this.textManagerDlg.intInputCharacterPitch.Click += new EventHandler(Numerical_Click);
            this.textManagerDlg.intInputNoOfTextGroups.Click += new EventHandler(Numerical_Click);
            this.textManagerDlg.intInputJump.Click += new EventHandler(Numerical_Click);
        }

        private void dataGridTextManager_CellBeginEdit(object sender, EventArgs e)
        {
            try
            {
                // Makes sure the cell being edited is part of SelectedCells, since the font and
                // colour handlers act on SelectedCells.
                this.textManagerDlg.dataGridTextManager.CurrentCell.Selected = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Set focus to IntInputer when user click on it, it will work when IntInputer have not focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numerical_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus is only moved to an enabled IntegerInput; other senders are ignored.
                if (sender is IntegerInput && (sender as IntegerInput).Enabled)
                {
                    (sender as IntegerInput).Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void DataGridTextManager_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizes row heights so multi-line texts fit once the grid becomes visible, using
                // the fixed size arguments passed here.
                Helper.ResizeRowHeightForMultiLines(this.textManagerDlg.dataGridTextManager, 32, 23, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event hander for DataGrid TextBox Editing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Replaces the text box's own context menu with an empty one, so right-clicking
                // the editor shows no cut, copy or paste menu.
                e.Control.ContextMenu = new ContextMenu();

                //TextBox Validation
                if (e.Control is TextBox)
                {
                    // The byte-limit handlers below are attached only to a text box editor.
                    TextBox theTextBx = e.Control as TextBox;
                    DataGridViewCell currCell = this.textManagerDlg.dataGridTextManager.CurrentCell;
                    MessageCDC mDC = this.messageBrowserCDC.GetMessageCDC(currCell.ColumnIndex, currCell.RowIndex);
                    // The editor starts from the stored raw message rather than the cell's display
                    // text, so the user edits the real message.
                    theTextBx.Text = mDC.Message;
                    // Code page 0 is used when the message has no Windows font data;
                    // EditingTextBox_KeyPress and UpdateInformationInCDC both use this encoding.
                    textEncoding = Helper.GetEncoding(mDC.FontIndex, eEntityType.E_TEXT, mDC.WinFontCDC == null ? 0 : mDC.WinFontCDC.CodePage);
                    // The grid reuses its editing control, so each handler is detached before
                    // being attached again to keep exactly one subscription.
                    theTextBx.KeyDown -= new KeyEventHandler(EditingTextBox_KeyDown);
                    theTextBx.KeyDown += new KeyEventHandler(EditingTextBox_KeyDown);
                    theTextBx.KeyPress -= new KeyPressEventHandler(this.EditingTextBox_KeyPress);
                    theTextBx.KeyPress += new KeyPressEventHandler(this.EditingTextBox_KeyPress);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Editing Text box KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Records whether this keystroke is exactly Ctrl+V; any other key, including
            // Ctrl+Shift+V, sets it back to false.
            isPaste = (e.KeyData == (Keys.V | Keys.Control));
        }


        /// <summary>
        /// Editing Text box KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = sender as TextBox;

            // Ctrl+V also raises a KeyPress after KeyDown, and this branch turns that KeyPress
            // into a byte-limited paste.
            if (isPaste)
            {
                string[] rows = { Environment.NewLine };
                string strClipOld = string.Empty;
                string[] strMultiLine = null;
                strClipOld = Clipboard.GetText();
                if (!string.IsNullOrEmpty(strClipOld))
                {
                    // Splits clipboard text into lines, dropping empty ones; a line both starting
                    // and ending with a double quote has every double quote in it removed.
                    strMultiLine = strClipOld.Split(rows, StringSplitOptions.RemoveEmptyEntries);
                    bool hasQuotedLine = false;
                    for (int index = 0; index < strMultiLine.Length; index++)
                    {
                        if (strMultiLine[index].StartsWith("\"") && strMultiLine[index].EndsWith("\""))
                        {
                            strMultiLine[index] = strMultiLine[index].Replace("\"", "");
                            hasQuotedLine = true;
                        }
                    }
                    // Rewrites the clipboard only when a quoted line was found. For example
                    // "\"abc\"" on one line and "\"d\"" on the next become abc and d joined by a
                    // newline, with empty lines gone.
                    if (hasQuotedLine)
                    {
                        Clipboard.SetText(string.Join(Environment.NewLine, strMultiLine));
                    }
                }
                // The paste goes through LimitPasteByteLength with the per-cell byte cap under the
                // cell's encoding.
                WNVTextBoxControl.LimitPasteByteLength(txtBox, textEncoding, Constants.MaxGridIndividualTextSize, false);
                // Marking the key press handled stops the text box from processing the Ctrl+V
                // character itself.
                e.Handled = true;
                return;
            }

            // Every other key press goes through the byte limit for the same encoding and cap.
            WNVTextBoxControl.LimitKeyPressByteLength(txtBox, textEncoding, Constants.MaxGridIndividualTextSize, e, false);
        }

        private void intInputJump_Leave(object sender, EventArgs e)
        {
            try
            {
                // An emptied jump box falls back to row 1 when focus leaves it.
                if (this.textManagerDlg.intInputJump.IsEmpty)
                {
                    this.textManagerDlg.intInputJump.Value = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void intInputNoOfTextGroups_Leave(object sender, EventArgs e)
        {
            try
            {
                // An emptied group count falls back to 1 group when focus leaves it.
                if (this.textManagerDlg.intInputNoOfTextGroups.IsEmpty)
                {
                    this.textManagerDlg.intInputNoOfTextGroups.Value = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void intInputSpaceBetween_Leave(object sender, EventArgs e)
        {
            try
            {

                // An emptied line spacing box falls back to 0 when focus leaves it.
                if (this.textManagerDlg.intInputSpaceBetween.IsEmpty)
                {
                    this.textManagerDlg.intInputSpaceBetween.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void intInputCharacterPitch_Leave(object sender, EventArgs e)
        {
            try
            {
                // An emptied character pitch box falls back to 0 when focus leaves it.
                if (this.textManagerDlg.intInputCharacterPitch.IsEmpty)
                {
                    this.textManagerDlg.intInputCharacterPitch.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void textManagerDlg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form-level keys share KeyDownTextManager with the grid's own key handler.
                KeyDownTextManager(e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void KeyDownTextManager(KeyEventArgs e)
        {
            // Each shortcut runs only while its button is enabled, so ButtonControlEnableDisable
            // also governs the keyboard path.
            if (e.KeyData == (Keys.L | Keys.Control) && this.textManagerDlg.btnDelete.Enabled)
            {
                this.DeleteUnusedText();
            }

            if (e.KeyData == (Keys.F | Keys.Control) && this.textManagerDlg.btnFind.Enabled)
            {
                this.FindText();
            }

            if (e.KeyData == (Keys.R | Keys.Control) && this.textManagerDlg.btnReplace.Enabled)
            {
                this.ReplaceText();
            }
        }

        /// <summary>
        /// Event handler for Delete unused text button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Shares DeleteUnusedText with Ctrl+L and the grid context menu.
                this.DeleteUnusedText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Method to delete unused text from the grid
        /// </summary>
        public void DeleteUnusedText()
        {
            // Nothing is deleted unless the user confirms with OK.
            if (
                MessageBox.Show(
                XMLResourceManager.Default.GetMLString(Constants.TxtMgrDeleteMsgLabel),
                XMLResourceManager.Default.GetMLString(Constants.TxtMgrDeleteUnusedTextLabel),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Scans rows 0 to tempminRows inclusive; the grid always has at least tempminRows
                // + 1 rows, so Rows[row] exists for each of them.
                for (int row = 0; row <= this.tempminRows; row++)
                {
                    bool isUnused = false;
                    // TextIDUsedCountDic is keyed by zero-based row. A row counts as unused when
                    // it has no entry or a count of zero or less.
                    if (!this.messageBrowserCDC.TextIDUsedCountDic.ContainsKey(row))
                    {
                        isUnused = true;
                    }
                    else if (this.messageBrowserCDC.TextIDUsedCountDic[row] <= 0)
                    {
                        isUnused = true;
                    }

                    if (isUnused)
                    {
                        // Every non-empty cell of an unused row is cleared in both the dictionary
                        // and the grid, across all groups.
                        foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.Rows[row].Cells)
                        {
                            if (cell.Value != null)
                            {
                                this.messageBrowserCDC.MessageRefDic.Remove(Tuple.Create(cell.ColumnIndex, cell.RowIndex));
                                cell.Value = null;
                            }
                        }
                    }
                }

                //Updating Actual no. of Rows to be displayed in grid
                this.UpdateTempMinRows();

                // With the smaller limit from UpdateTempMinRows, rebuilds the grid to keep only
                // rows 0 to tempminRows.
                this.DeleteRows(tempminRows, true);

                this.textManagerDlg.dataGridTextManager.Refresh();
            }
            // Runs whether or not the user confirmed, so the buttons always reflect the grid's
            // contents.
            this.ButtonControlEnableDisable();
        }

        /// <summary>
        /// Method to delete the selected cell from the grid
        /// </summary>
        private void DeleteSelectedCells()
        {
            // Used as a per-row state map: 0 means the user has not been asked yet, 1 means they
            // agreed to delete, 2 means they declined.
            var selectedRows = new Dictionary<int, int>(); // rowNum, flag
            foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
            {
                if (!selectedRows.ContainsKey(cell.RowIndex))
                {
                    selectedRows.Add(cell.RowIndex, 0);
                }
            }

            var selectedRowsKeys = selectedRows.Keys.ToList();
            // Rows are handled top to bottom, so confirmation prompts appear in text ID order.
            selectedRowsKeys.Sort();
            foreach (var row in selectedRowsKeys)
            {
                // The prompt names the one-based text ID of the row.
                var deleteMsg = XMLResourceManager.Default.GetMLString(Constants.TxtMgrErrMsgDeleteLabel).Replace(Constants.refTagRow, (row + 1).ToString());

                var dr = DialogResult.None;
                foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.Rows[row].Cells)
                {
                    if (cell.Selected)
                    {
                        // Only rows that TextIDUsedCountDic marks as used need confirmation; other
                        // selected cells are deleted at once.
                        if (this.messageBrowserCDC.TextIDUsedCountDic.ContainsKey(row) && this.messageBrowserCDC.TextIDUsedCountDic[row] > 0)
                        {
                            // The first selected cell of a used row asks once; the answer then
                            // applies to all remaining selected cells in that row.
                            if (selectedRows[row] == 0)
                            {
                                dr = MessageBox.Show(deleteMsg, XMLResourceManager.Default.GetMLString(Constants.TxtMgrDeleteLabel), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    this.DeleteOneCell(cell);
                                    selectedRows[row] = 1;
                                }
                                else if (dr == DialogResult.No)
                                {
                                    selectedRows[row] = 2;
                                }
                                else if (dr == DialogResult.Cancel)
                                {
                                    // Cancel abandons the remaining rows and also skips the row
                                    // limit, refresh and button updates below.
                                    return;
                                }
                            }
                            else if (selectedRows[row] == 1)
                            {
                                this.DeleteOneCell(cell);
                            }
                            // selectedRows[row] == 2, do nothing
                        }
                        else // safe to delete
                        {
                            this.DeleteOneCell(cell);
                        }
                    }
                }
            }

            //Updating temporay minrows
            this.UpdateTempMinRows();
            this.textManagerDlg.dataGridTextManager.Refresh();
            this.ButtonControlEnableDisable();
        }

        private void DeleteOneCell(DataGridViewCell cell)
        {
            // Keys are (column index, row index), matching the rest of MessageRefDic.
            Tuple<int, int> key = Tuple.Create(cell.ColumnIndex, cell.RowIndex);
            this.messageBrowserCDC.MessageRefDic.Remove(key);
            cell.Value = null;
        }

        /// <summary>
        /// Deletes required rows
        /// </summary>
        /// <param name="minRows"></param>
        private void DeleteRows(int minRows, bool isDeleteBtnClick)
        {
            // Both branches leave minRows + 1 rows. The delete-button path rebuilds the rows and
            // resets scrolling; the other path removes rows from the bottom one by one.
            if (isDeleteBtnClick)
            {
                // Acts only when there are rows past minRows; with RowCount 200 and minRows 49 the
                // result keeps rows 0 to 49.
                if (this.textManagerDlg.dataGridTextManager.RowCount - 1 > minRows)
                {
                    DataGridViewRow[] rows = new DataGridViewRow[this.textManagerDlg.dataGridTextManager.RowCount];
                    this.textManagerDlg.dataGridTextManager.Rows.CopyTo(rows, 0);
                    // Keeps rows with index up to minRows and skips any row whose index is -1.
                    rows = rows.Where(item => item.Index <= minRows && item.Index != -1).ToArray();
                    int colIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                    int rowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    // A current cell in a removed row moves to row 0 in the same column.
                    rowIndex = rowIndex > minRows ? 0 : rowIndex;
                    this.textManagerDlg.dataGridTextManager.Rows.Clear();
                    this.textManagerDlg.dataGridTextManager.Rows.AddRange(rows);
                    // Restores the current cell after Rows.Clear has reset it.
                    this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[rowIndex].Cells[colIndex];
                    this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            else
            {
                if (this.textManagerDlg.dataGridTextManager.RowCount - 1 > minRows)
                {
                    // Walks from the last row down so each removal leaves the remaining lower
                    // indices unchanged.
                    for (int i = this.textManagerDlg.dataGridTextManager.RowCount - 1; i > minRows; i--)
                    {
                        this.textManagerDlg.dataGridTextManager.Rows.Remove(this.textManagerDlg.dataGridTextManager.Rows[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for spacebetween lines value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intInputSpaceBetween_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Focused is required so that values set by code in MultiSelection or
                // UpdateFontAndColor are not written to the cells; an emptied box writes nothing.
                if (this.textManagerDlg.intInputSpaceBetween.Focused && !this.textManagerDlg.intInputSpaceBetween.IsEmpty)
                {
                    foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                    {
                        // Line spacing is stored only for cells while the font combo shows the
                        // Windows font.
                        if (this.textManagerDlg.cmbBoxFontName.Text.Equals(Constants.FontNameWindows))
                        {
                            this.messageBrowserCDC.MessageRefDic[Tuple.Create(cell.ColumnIndex, cell.RowIndex)].WinFontCDC.SpaceBetweenLines =
                            (uint)((IntegerInput)sender).Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event handler for characterpitchs value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intInputCharacterPitch_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same focus and empty-input rule as line spacing, so only user input changes the
                // stored pitch.
                if (this.textManagerDlg.intInputCharacterPitch.Focused && !this.textManagerDlg.intInputCharacterPitch.IsEmpty)
                {
                    int value = ((IntegerInput)sender).Value;
                    foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                    {
                        if (this.textManagerDlg.cmbBoxFontName.Text.Equals(Constants.FontNameWindows))
                        {
                            this.messageBrowserCDC.MessageRefDic[Tuple.Create(cell.ColumnIndex, cell.RowIndex)].WinFontCDC.CharacterPitch = (uint)((IntegerInput)sender).Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Method to enable disable the buttons as the cells or columns are modified
        /// </summary>
        private void ButtonControlEnableDisable()
        {
            // In reuse or copy-paste mode the locked layout from
            // EnableDisableControlsForScreenReuse is left unchanged.
            if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsCopyPaste) return;

            // Copy, Paste control enable disable
            if (this.textManagerDlg.dataGridTextManager.SelectedCells.Count == 0)
            {
                this.textManagerDlg.btnCopy.Enabled = false;
                this.textManagerDlg.btnPaste.Enabled = false;
            }
            else
            {
                this.textManagerDlg.btnCopy.Enabled = true;
                this.textManagerDlg.btnPaste.Enabled = true;
            }

            //Find , Replace and Delete control enable disable
            int isValueFound = 0;
            // Find, Replace and Delete are enabled as soon as any cell in the grid holds non-empty
            // text; the flag lets both loops stop at the first such cell.
            foreach (DataGridViewRow row in this.textManagerDlg.dataGridTextManager.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (null != cell.Value && cell.Value.ToString() != string.Empty)
                    {
                        isValueFound = 1;
                        break;
                    }
                }
                if (isValueFound == 1)
                {
                    break;
                }
            }

            if (isValueFound == 0)
            {
                this.textManagerDlg.btnFind.Enabled = false;
                this.textManagerDlg.btnReplace.Enabled = false;
                this.textManagerDlg.btnDelete.Enabled = false;
            }
            else
            {
                this.textManagerDlg.btnFind.Enabled = true;
                this.textManagerDlg.btnReplace.Enabled = true;
                this.textManagerDlg.btnDelete.Enabled = true;
            }


            // Export
            var selectCols = (this.textManagerDlg.dataGridTextManager.SelectedCells.Cast<DataGridViewCell>()).Select(cell => cell.ColumnIndex).Distinct().ToList();
            // check empty column
            bool isEmptyColumn = true;
            for (int i = 0; i < selectCols.Count; i++)
            {
                int columnIndex = selectCols[i];
                for (int j = 0; j < this.textManagerDlg.dataGridTextManager.Rows.Count; j++)
                {
                    if (this.textManagerDlg.dataGridTextManager.Rows[j].Cells[columnIndex].Value != null && this.textManagerDlg.dataGridTextManager.Rows[j].Cells[columnIndex].Value.ToString() != string.Empty)
                    {
                        break;
                    }
                    // Reaching the last row without finding text marks the selected column as
                    // empty.
                    if (j == this.textManagerDlg.dataGridTextManager.Rows.Count - 1)
                    {
                        isEmptyColumn = false;
                    }
                }
                if (!isEmptyColumn)
                {
                    break;
                }
            }
            // Export is enabled only when each selected column has some text; with no selection,
            // or with no rows, it stays enabled.
            this.textManagerDlg.btnExport.Enabled = isEmptyColumn;
        }

        /// <summary>
        /// Event handler for copy button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Shares copy with Ctrl+C and the grid context menu.
                copy();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void copy()
        {
            int maxRowIdx = 0;
            int maxColIdx = 0;
            int minRowIdx = 0;
            int minColIdx = 0;

            // Finds the bounding box of the selection, for example rows 2 to 3 and columns 0 to 1.
            this.GetMinimumAndMaximumRowColumnIndex(out maxRowIdx, out maxColIdx, out minRowIdx, out minColIdx);

            // Records the box's top-left cell as the source origin that Paste reads from.
            this.startcellRow = minRowIdx;
            this.startcellcol = minColIdx;

            // With the box above, copiedRows = 3 - 2 + 1 = 2 and copiedCols = 1 - 0 + 1 = 2.
            this.copiedRows = (maxRowIdx - minRowIdx) + 1;
            this.copiedCols = (maxColIdx - minColIdx) + 1;

            // Only a fully selected rectangle is copied; leaving out one cell of the box rejects
            // the copy.
            if (this.RangeSelectionOrMultiSelection(maxRowIdx, maxColIdx, minRowIdx, minColIdx))
            {
                // Only the position and size are kept; the system clipboard is cleared so that
                // PasteTSV takes the internal-copy path instead of pasting clipboard text.
                Clipboard.Clear();
                Int32 processID = Process.GetCurrentProcess().Id;
                // Writes a marker file holding this process's ID, which PasteTSV reads to tell an
                // internal copy from one made by another running instance.
                Helper.BinarySerializer(new DataForClipboard { ProcessID = processID }, Helper.GetCopyPasteFullPathWithoutCDC());
            }
            else
            {
                // Zeroing the size makes a later paste with an empty clipboard do nothing.
                this.copiedRows = 0;
                this.copiedCols = 0;
                System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString(Constants.CannotCopyTextManagerMessage), HGDefines.CON_MESSAGE_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// To get the range selection or multiple selection
        /// </summary>
        /// <returns></returns>
        private bool RangeSelectionOrMultiSelection(int maxRowIdx, int maxColIdx, int minRowIdx, int minColIdx)
        {
            bool retVal = true;

            // Checks each cell of the box and stops at the first one that is not selected.
            for (int rIdx = minRowIdx; rIdx <= maxRowIdx; rIdx++)
            {
                for (int cIdx = minColIdx; cIdx <= maxColIdx; cIdx++)
                {
                    if (!this.textManagerDlg.dataGridTextManager.Rows[rIdx].Cells[cIdx].Selected)
                    {
                        retVal = false;
                        break;
                    }
                }
                if (!retVal)
                {
                    break;
                }
            }

            return retVal;
        }

        private void GetMinimumAndMaximumRowColumnIndex(out int maxRowIdx, out int maxColIdx, out int minRowIdx, out int minColIdx)
        {
            maxRowIdx = 0;
            maxColIdx = 0;
            // Minimums start at MaxTextGroupRowCount and MaxTextGroupCount so any real cell lowers
            // them; with no selected cells the maximums stay 0 and the minimums keep these
            // starting values.
            minRowIdx = Constants.MaxTextGroupRowCount;
            minColIdx = Constants.MaxTextGroupCount;

            foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
            {
                if (maxColIdx < cell.ColumnIndex)
                    maxColIdx = cell.ColumnIndex;

                if (maxRowIdx < cell.RowIndex)
                    maxRowIdx = cell.RowIndex;

                if (minColIdx > cell.ColumnIndex)
                    minColIdx = cell.ColumnIndex;

                if (minRowIdx > cell.RowIndex)
                    minRowIdx = cell.RowIndex;
            }
        }

        /// <summary>
        /// Event handler for paste button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Shares PasteTSV with Ctrl+V and the grid context menu.
                PasteTSV();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void textManagerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closes any find/replace dialog this handler opened so it does not outlive the
                // grid it searches.
                if (findReplaceDialogHandler != null)
                {
                    findReplaceDialogHandler.FindReplaceDialog.Close();
                }

                // Position, size, colour and widths are saved on every close, including Cancel.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(this.textManagerDlg.Location, this.textManagerDlg.Size, "TEXTMANAGERDIALOGSTATE", Constants.SettingFile);

                ConfigurationDataBase.Default.SetTextManagerBackGroundColor(this.textManagerDlg.dataGridTextManager.BackgroundColor);

                // Each column's width is saved by column index, the same index PopulateGridData
                // uses to read it back.
                for (int i = 0; i < this.textManagerDlg.dataGridTextManager.ColumnCount; i++)
                {
                    ConfigurationDataBase.Default.SetTextManagerColumnHeaderWidth(this.textManagerDlg.dataGridTextManager.Columns[i].Width, i);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Event hander for Replace Texts within the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                this.ReplaceText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ReplaceText()
        {
            // Opens the handler only while ReplaceTemp allows it; the handler gets this instance,
            // so Find is set to false first.
            if (this.ReplaceTemp)
            {
                this.Find = false;
                this.findReplaceDialogHandler = new FindReplaceDialogHandler(this);
                // Both gates are cleared so neither a second find nor a second replace dialog can
                // open.
                this.FindTemp = false;
                this.ReplaceTemp = false;
            }

        }

        /// <summary>
        /// Event hander for Find Texts within the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.FindText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void FindText()
        {
            // Same gate as ReplaceText, but sets Find to true before creating the handler.
            if (this.FindTemp)
            {
                this.Find = true;
                this.findReplaceDialogHandler = new FindReplaceDialogHandler(this);
                this.FindTemp = false;
                this.ReplaceTemp = false;
            }

        }

        /// <summary>
        /// Enables or Disables font settings controls 
        /// based on the current grid cell(s) selection
        /// </summary>
        private void MultiSelection()
        {
            // Starts at 0 and ends as the font index shared by all selected cells, or -1.
            int commonFontIndex = 0;
            Color color = new Color();

            // Each placeholder marks a value that no Windows font comparison has replaced; the
            // charPitch and spaceBetLines placeholders are checked for below.
            String fontFaceName = "facename";
            String size = "size";
            String style = "style";
            String characterSet = "charset";
            String charPitch = "CharPitch";
            String spaceBetLines = "SpaceBetLines";


            // With no selected cells the panel is cleared and the colour picker shows the
            // multi-colour value.
            if (this.textManagerDlg.dataGridTextManager.SelectedCells.Count != 0)
            {
                int rowIndex = this.textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex;
                int columnIndex = this.textManagerDlg.dataGridTextManager.SelectedCells[0].ColumnIndex;
                // Every selected cell is compared with the first selected cell.
                MessageCDC firstMDC = this.messageBrowserCDC.GetMessageCDC(columnIndex, rowIndex);
                MessageCDC mDC;
                foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                {
                    if (cell.RowIndex == this.textManagerDlg.dataGridTextManager.Rows.Count)
                    {
                        cell.Selected = false;
                        continue;
                    }
                    mDC = this.messageBrowserCDC.GetMessageCDC(cell.ColumnIndex, cell.RowIndex);
                    // commonFontIndex ends as the common font index, or -1 when the fonts differ. Index -1
                    // clears the font box.
                    if (firstMDC.FontIndex == mDC.FontIndex)
                    {
                        commonFontIndex = mDC.FontIndex;

                        // Windows font attributes are compared only when both cells use the
                        // Windows font; each attribute keeps the first cell's value when equal and
                        // is blanked otherwise.
                        if ((int)FontNameTypes.Windows == commonFontIndex)
                        {
                            if (string.Equals(firstMDC.WinFontCDC.FaceName, mDC.WinFontCDC.FaceName))
                            {
                                fontFaceName = firstMDC.WinFontCDC.FaceName;
                            }
                            else
                            {
                                fontFaceName = string.Empty;
                            }

                            if (string.Equals(firstMDC.WinFontCDC.Size, mDC.WinFontCDC.Size))
                            {
                                size = firstMDC.WinFontCDC.Size;
                            }
                            else
                            {
                                size = string.Empty;
                            }

                            if (firstMDC.WinFontCDC.StyleName == mDC.WinFontCDC.StyleName)
                            {
                                style = firstMDC.WinFontCDC.StyleName;
                            }
                            else
                            {
                                style = string.Empty;
                            }
                            if (firstMDC.WinFontCDC.CodePage == mDC.WinFontCDC.CodePage)
                            {
                                characterSet = Helper.GetCharactersetString(firstMDC.WinFontCDC.CodePage);
                            }
                            else
                            {
                                characterSet = string.Empty;
                            }
                            if (firstMDC.WinFontCDC.CharacterPitch == mDC.WinFontCDC.CharacterPitch)
                            {
                                charPitch = (firstMDC.WinFontCDC.CharacterPitch).ToString();
                            }
                            else
                            {
                                charPitch = string.Empty;
                            }
                            if (firstMDC.WinFontCDC.SpaceBetweenLines == mDC.WinFontCDC.SpaceBetweenLines)
                            {
                                spaceBetLines = (firstMDC.WinFontCDC.SpaceBetweenLines).ToString();
                            }
                            else
                            {
                                spaceBetLines = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        commonFontIndex = -1;
                        fontFaceName = string.Empty;
                        size = string.Empty;
                        style = string.Empty;
                        characterSet = string.Empty;
                        // Stops at the first cell with a different font, leaving all labels blank.
                        break;
                    }
                }

                // Colours are compared separately from fonts, so a selection with mixed fonts but
                // one colour still shows that colour.
                foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                {
                    mDC = this.messageBrowserCDC.GetMessageCDC(cell.ColumnIndex, cell.RowIndex);
                    if (firstMDC.MessageColor == mDC.MessageColor)
                    {
                        color = mDC.MessageColor;
                    }
                    else
                    {
                        // A mixed selection shows MultiColor, which
                        // clrPickerTextColor_SelectedColorChanged ignores, so showing it does not
                        // recolour the cells.
                        color = CustomColorPicker.MultiColor;
                        break;
                    }
                }
                // The Windows labels are shown only when the common font is the Windows font; a
                // shared non-Windows font or mixed fonts clear them.
                if ((int)FontNameTypes.Windows != commonFontIndex)
                {
                    fontFaceName = string.Empty;
                    size = string.Empty;
                    style = string.Empty;
                    characterSet = string.Empty;
                }
            }
            else
            {
                fontFaceName = string.Empty;
                size = string.Empty;
                style = string.Empty;
                characterSet = string.Empty;
                color = CustomColorPicker.MultiColor;
            }

            this.textManagerDlg.lblFaceName.Text = fontFaceName;
            this.textManagerDlg.lblSize.Text = size;
            this.textManagerDlg.lblStyle.Text = style;
            this.textManagerDlg.lblCharacterSet.Text = characterSet;
            // SelectedIndex -1 leaves the combo with no item; its change handler only enables or
            // disables controls because the combo is not focused.
            this.textManagerDlg.cmbBoxFontName.SelectedIndex = commonFontIndex;
            // Setting the colour fires the colour-changed handler. A single shared colour is
            // written back to the selected cells unchanged, and MultiColor is skipped.
            this.textManagerDlg.clrPickerTextColor.SelectedColor = color;
            // A value that stayed at its placeholder or was blanked shows as an empty input
            // instead of a number.
            if (charPitch != string.Empty && charPitch != "CharPitch")
            {
                this.textManagerDlg.intInputCharacterPitch.Value = Int32.Parse(charPitch);
            }
            else
            {
                this.textManagerDlg.intInputCharacterPitch.IsEmpty = true;
            }
            if (spaceBetLines != string.Empty && spaceBetLines != "SpaceBetLines")
            {
                this.textManagerDlg.intInputSpaceBetween.Value = Int32.Parse(spaceBetLines);
            }
            else
            {
                this.textManagerDlg.intInputSpaceBetween.IsEmpty = true;
            }
        }

        private void dataGridTextManager_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                //for re-ordered columns, group should be re-numbered.
                int index = e.Column.DisplayIndex + 1;
                // Keeps the header text after the first '-' and replaces the number before it with
                // the new display position plus one.
                string[] temp = e.Column.HeaderText.Split(new char[] { '-' }, 2);
                // For example "3-Group 3" dragged to the first position becomes "1-Group 3"; a
                // header without '-' becomes "1-".
                string headerText = index.ToString() + "-" + (temp.Length > 1 ? temp[1] : string.Empty);

                e.Column.HeaderText = headerText;

                // The column name and GroupNameDic entry for this column index take the renumbered
                // header, so they match what is shown.
                this.textManagerDlg.dataGridTextManager.Columns[e.Column.Index].Name = e.Column.HeaderText;
                this.messageBrowserCDC.GroupNameDic[e.Column.Index] = e.Column.HeaderText;
                // Keeps the column-to-display-position mapping current; IsSwappedColumn checks it
                // on OK.
                colIndexList[e.Column.Index] = e.Column.DisplayIndex;

                // When the default group's column moves, DefaultTextGroup follows its new
                // one-based position.
                if (defaultColumnIndex == e.Column.Index)
                {
                    this.messageBrowserCDC.DefaultTextGroup = e.Column.DisplayIndex + 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Handles Change Font Settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                int colIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;

                // The font dialog opens with the current cell's stored LOGFONT, adjusted by
                // GetCurrentSelectedFontSettings.
                LOGFONT logFont = new LOGFONT(this.messageBrowserCDC.GetMessageCDC(colIndex, rowIndex).WinFontCDC.WinLogFont);
                logFont = Helper.GetCurrentSelectedFontSettings(logFont);
                bool isOk = Helper.ShowFontDialog(ref logFont);

                // Nothing changes unless the user confirms the font dialog.
                if (isOk)
                {
                    // The labels are updated first because each cell's new Windows font data is
                    // built from these labels.
                    this.UpdateWindowsFontInformation(logFont);
                    bool hasTextOverMaxByte = false;
                    string fontName;
                    Encoding encoding;

                    // The chosen font is applied to every selected cell, not just the current one.
                    foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                    {
                        Tuple<int, int> key = Tuple.Create(cell.ColumnIndex, cell.RowIndex);
                        // Each selected cell must already have a MessageRefDic entry, since the
                        // indexer reads it directly.
                        this.messageBrowserCDC.MessageRefDic[key].FontIndex = this.textManagerDlg.cmbBoxFontName.SelectedIndex;
                        this.messageBrowserCDC.MessageRefDic[key].FontType = Helper.GetFontTypeByFontIndexInTextManager(this.messageBrowserCDC.MessageRefDic[key].FontIndex);
                        this.messageBrowserCDC.MessageRefDic[key].FontName = this.textManagerDlg.cmbBoxFontName.Text;

                        // A new WindowsFontCDC is built for each cell from the labels, numeric
                        // inputs and the chosen LOGFONT.
                        WindowsFontCDC wFont = new WindowsFontCDC();
                        wFont.FaceName = this.textManagerDlg.lblFaceName.Text;
                        wFont.StyleName = this.textManagerDlg.lblStyle.Text;
                        wFont.Size = this.textManagerDlg.lblSize.Text;
                        // Converts the LOGFONT character set to its name and back, keeping the
                        // code page in the form the rest of the code stores.
                        wFont.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString(logFont.lfCharSet));
                        wFont.CharacterPitch = (uint)this.textManagerDlg.intInputCharacterPitch.Value;
                        wFont.SpaceBetweenLines = (uint)this.textManagerDlg.intInputSpaceBetween.Value;
                        wFont.WinLogFont = logFont;

                        this.messageBrowserCDC.MessageRefDic[key].WinFontCDC = new WindowsFontCDC(wFont);
                        // The encoding follows the new font and code page; it decides how many
                        // bytes the existing text needs.
                        encoding = CDC.Helper.GetEncoding(this.textManagerDlg.cmbBoxFontName.SelectedIndex, eEntityType.E_TEXT, wFont == null ? 0 : wFont.CodePage);
                        fontName = this.messageBrowserCDC.MessageRefDic[key].Message;
                        // LimitMaxByteLength shortens the text when it exceeds the per-cell byte
                        // cap under the new encoding, and only then is the shortened text stored.
                        if (WNVTextBoxControl.LimitMaxByteLength(ref fontName, encoding, Constants.MaxGridIndividualTextSize))
                        {
                            hasTextOverMaxByte = true;
                            this.messageBrowserCDC.MessageRefDic[key].Message = fontName;
                        }
                        // The cell shows the message through GetEncodingText for the new encoding.
                        this.textManagerDlg.dataGridTextManager[cell.ColumnIndex, cell.RowIndex].Value =
                        WNVTextBoxControl.GetEncodingText(fontName, encoding,
                        true, this.textManagerDlg.cmbBoxFontName.SelectedIndex);
                    }

                    // One warning covers all cells whose text was shortened.
                    if (hasTextOverMaxByte)
                    {
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_TEXT_ENCODING_OVER_MAX_BYTES_LIMIT_50"), Constants.MaxGridIndividualTextSize.ToString()),
                            XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextManagerLabel),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle MouseCaptureChanged event of dataGridViewTextManager's Vscrollbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollbar_MouseCaptureChanged(object sender, EventArgs e)
        {
            try
            {
                Control ctrl = ((Control)sender);

                // Capture becomes false when the user releases the scroll bar thumb or arrows.
                if (!ctrl.Capture)
                {
                    // Trims rows only when the scroll went back to the top, then clears the flag
                    // so it runs once.
                    if (this.adjustScrollBar)
                    {
                        this.DataGridTextManagerMaxCellNotDeleted();
                        this.adjustScrollBar = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle scroll event of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                int maxCount = 0;

                // Moving down near the end of the kept rows sets rowNeeded. With tempminRows 49
                // and 20 rows shown, NewValue + 1 > 29 holds from NewValue 29 on.
                if (e.NewValue > e.OldValue)
                {
                    if (e.NewValue > this.tempminRows || e.NewValue + 1 > (this.tempminRows - this.textManagerDlg.dataGridTextManager.DisplayedRowCount(false)))
                    {
                        this.rowNeeded = true;
                    }

                    // Any downward scroll cancels a pending trim from an earlier scroll to the
                    // top.
                    if (adjustScrollBar)
                    {
                        adjustScrollBar = false;
                    }
                }
                else if (e.NewValue < e.OldValue)
                {
                    // maxCount is the last row index only when the grid has grown past tempminRows
                    // + 1 rows, and 0 otherwise.
                    if (this.textManagerDlg.dataGridTextManager.RowCount > this.tempminRows + 1)
                    {
                        maxCount = this.textManagerDlg.dataGridTextManager.RowCount - 1;
                    }

                    // rowNeeded is cleared once the grid holds no more rows than the kept minimum
                    // minus one screen.
                    if (maxCount <= this.tempminRows - this.textManagerDlg.dataGridTextManager.DisplayedRowCount(false))
                    {
                        this.rowNeeded = false;
                    }

                    // Scrolling back to the very top arms the trim that runs when the scroll bar
                    // is released.
                    if (e.NewValue == 0)
                    {
                        adjustScrollBar = true;
                    }
                }

                int displayedRowCount = this.textManagerDlg.dataGridTextManager.DisplayedRowCount(false);

                // Rows added later hold no values, so visible cells that have a dictionary entry
                // but no value are filled here; the loop stops at row 32000.
                for (int index = this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex; index < this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex + displayedRowCount; index++)
                {
                    if (index >= 32000) { break; }
                    // Only the first intInputNoOfTextGroups.Value columns are filled.
                    for (int innerIndex = 0; innerIndex < this.textManagerDlg.intInputNoOfTextGroups.Value; innerIndex++)
                    {
                        if (this.textManagerDlg.dataGridTextManager.Rows[index].Cells[innerIndex].Value == null && this.messageBrowserCDC.MessageRefDic.ContainsKey(Tuple.Create(innerIndex, index)))
                        {
                            MessageCDC mCDC = this.messageBrowserCDC.GetMessageCDC(innerIndex, index);
                            this.textManagerDlg.dataGridTextManager.Rows[index].Cells[innerIndex].Value =
                                Global.WNVTextBoxControl.GetEncodingText(
                                mCDC.Message,
                                CDC.Helper.GetEncoding(mCDC.FontIndex,
                                eEntityType.E_TEXT,
                                mCDC.WinFontCDC == null ? 0 : mCDC.WinFontCDC.CodePage), true, mCDC.FontIndex);
                        }
                    }
                }
                this.textManagerDlg.dataGridTextManager.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle mouse wheel event for V- scroll bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // A negative delta is a downward wheel move; it adds one row at the bottom while
                // rowNeeded is set and the grid is below MaxTextGroupRowCount rows.
                if (e.Delta < 0)
                {
                    if (this.rowNeeded && this.textManagerDlg.dataGridTextManager.RowCount < Constants.MaxTextGroupRowCount)
                    {
                        this.textManagerDlg.dataGridTextManager.Rows.Add();
                    }
                }
                else
                {
                    // An upward move removes the last row only while more than tempminRows + 1
                    // rows exist and that row is not the highest selected row.
                    if (this.textManagerDlg.dataGridTextManager.RowCount - 1 > this.tempminRows && selectedMaxRows != this.textManagerDlg.dataGridTextManager.RowCount - 1)
                    {
                        this.textManagerDlg.dataGridTextManager.Rows.RemoveAt(this.textManagerDlg.dataGridTextManager.RowCount - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle Right click context menu for grid 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right clicks on data cells open this menu; row index -1 is the header row
                // and column index -1 is the row header.
                if ((e.Button == MouseButtons.Right) && (e.RowIndex != -1 && e.ColumnIndex != -1))
                {
                    DataGridViewSelectedCellCollection gridViewTextManagerSelectCells = this.textManagerDlg.dataGridTextManager.SelectedCells;

                    // A right click outside the current selection moves the current cell there; a
                    // click inside the selection keeps a multi-cell selection for copy or delete.
                    if (gridViewTextManagerSelectCells.Count <= 0 || !gridViewTextManagerSelectCells.Contains(this.textManagerDlg.dataGridTextManager.Rows[e.RowIndex].Cells[e.ColumnIndex]))
                    {
                        this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }

                    // No menu is shown while the cell is being edited.
                    if (!this.textManagerDlg.dataGridTextManager.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode)
                    {
                        ContextMenu contMenu = new ContextMenu();
                        MenuItem menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrContextMenuCopyLabel);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Mark_Copy_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrContextMenuPasteLabel);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Text_Paste_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrDeleteUnusedTextLabel);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Delete_Unused_Text_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        // A menu item whose text is "-" is drawn as a separator, at positions 3
                        // and 6.
                        menuItemMarkAsUnused.Text = "-";
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrFindDlgTitle);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Find_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrReplaceDlgTitle);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Replace_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = "-";
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportLabel);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Import_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        menuItemMarkAsUnused = new MenuItem();
                        menuItemMarkAsUnused.Text = XMLResourceManager.Default.GetMLString(Constants.TxtMgrExportLabel);
                        menuItemMarkAsUnused.Click += new EventHandler(this.menuItm_Export_Click);
                        contMenu.MenuItems.Add(menuItemMarkAsUnused);

                        // Each item mirrors its toolbar button, addressed by position: 0 copy, 1
                        // paste, 2 delete, 4 find, 5 replace, 7 import, 8 export; reordering the
                        // items changes these positions.
                        if (this.textManagerDlg.btnCopy.Enabled == false)
                            contMenu.MenuItems[0].Enabled = false;

                        if (this.textManagerDlg.btnPaste.Enabled == false)
                            contMenu.MenuItems[1].Enabled = false;

                        if (this.textManagerDlg.btnDelete.Enabled == false)
                            contMenu.MenuItems[2].Enabled = false;

                        if (this.textManagerDlg.btnFind.Enabled == false)
                            contMenu.MenuItems[4].Enabled = false;

                        if (this.textManagerDlg.btnReplace.Enabled == false)
                            contMenu.MenuItems[5].Enabled = false;

                        if (this.textManagerDlg.btnImport.Enabled == false)
                            contMenu.MenuItems[7].Enabled = false;

                        if (this.textManagerDlg.btnExport.Enabled == false)
                            contMenu.MenuItems[8].Enabled = false;

                        // The click position is relative to the cell, so the cell rectangle's
                        // origin is added to place the menu under the mouse.
                        contMenu.Show(this.textManagerDlg.dataGridTextManager,
                        new System.Drawing.Point(this.textManagerDlg.dataGridTextManager.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X + e.X,
                        this.textManagerDlg.dataGridTextManager.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y + e.Y));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Mark_Copy_Click(object sender, EventArgs e)
        {
            try
            {
                // Same copy as the toolbar button and Ctrl+C.
                copy();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Text_Paste_Click(object sender, EventArgs e)
        {
            try
            {
                // Same paste as the toolbar button and Ctrl+V.
                PasteTSV();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Delete_Unused_Text_Click(object sender, EventArgs e)
        {
            try
            {
                // Same deletion as the toolbar button and Ctrl+L, including the confirmation
                // prompt.
                this.DeleteUnusedText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Find_Click(object sender, EventArgs e)
        {
            try
            {
                // Subject to the same FindTemp gate as the toolbar button.
                this.FindText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Replace_Click(object sender, EventArgs e)
        {
            try
            {
                // Subject to the same ReplaceTemp gate as the toolbar button.
                this.ReplaceText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // Same import as the toolbar button.
                this.Import();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the same export dialog as the toolbar button.
                this.Export();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void dataGridTextManager_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 means the double click hit a column header, which opens that
                // group's settings.
                if (e.RowIndex == -1)
                {
                    this.InvokeTextGroupSettngDialog(e.RowIndex, e.ColumnIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void InvokeTextGroupSettngDialog(int row, int column)
        {
            MessageCDC cdc = new MessageCDC();
            // The group's current name is passed to the settings handler to start from.
            string oldGroupName = this.messageBrowserCDC.GroupNameDic[column];
            // The settings handler gets the group's display position, not its grid column index.
            int colIndex = this.colIndexList[column];
            bool isDefaultGroup = true;

            if (column == defaultColumnIndex)
            {
                isDefaultGroup = true;
            }
            else
            {
                isDefaultGroup = false;
            }

            // The settings dialog's result is read right after construction, so the handler is
            // expected to have shown and closed its dialog by then.
            TextGroupSettingDialogHandler textGroupSettngDialogHandler = new TextGroupSettingDialogHandler((uint)colIndex, oldGroupName, isDefaultGroup);

            if (textGroupSettngDialogHandler.textGroupSettingDlg.DialogResult == DialogResult.OK)
            {
                // On OK the new name becomes the dictionary entry, header text and column name all
                // at once.
                this.messageBrowserCDC.GroupNameDic[column] = textGroupSettngDialogHandler.groupName;
                this.textManagerDlg.dataGridTextManager.Columns[column].HeaderText = textGroupSettngDialogHandler.groupName;
                this.textManagerDlg.dataGridTextManager.Columns[column].Name = textGroupSettngDialogHandler.groupName;

                // The dialog can make this group the default; DefaultTextGroup is stored as the
                // one-based display position.
                if (textGroupSettngDialogHandler.isDefaultGroup)
                {
                    this.defaultColumnIndex = column;
                    this.messageBrowserCDC.DefaultTextGroup = this.colIndexList[column] + 1;
                }

                this.textManagerDlg.dataGridTextManager.Refresh();
            }
        }

        /// <summary>
        /// Updates text color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clrPickerTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // MultiColor only marks a mixed selection and is never stored as a text colour.
                if (this.textManagerDlg.clrPickerTextColor.SelectedColor != CustomColorPicker.MultiColor)
                {
                    foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                    {
                        Tuple<int, int> key = Tuple.Create(cell.ColumnIndex, cell.RowIndex);

                        // Cells without an entry get a new MessageCDC so that empty cells can
                        // carry a colour too.
                        if (!this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                        {
                            this.messageBrowserCDC.MessageRefDic.Add(key, new MessageCDC());
                        }

                        this.messageBrowserCDC.MessageRefDic[key].MessageColor = this.textManagerDlg.clrPickerTextColor.SelectedColor;

                        // An entry that IsEmptyMessageCDC reports as empty after the change is
                        // removed, so the dictionary holds only entries that carry data.
                        if (this.messageBrowserCDC.MessageRefDic[key].IsEmptyMessageCDC())
                        {
                            this.messageBrowserCDC.MessageRefDic.Remove(key);
                        }
                    }

                    // To update MinRows temporarily
                    this.UpdateTempMinRows();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Grid Events handling when Key press having following key combination
        /// Enter - navigate to next row
        /// Control+C - Copy
        /// Control+V - Paste
        /// Control+L - Delete unused text
        /// Control+F - Displays Find Dialog
        /// Control+R - Displays Replace Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Enter
                // Down and Enter move the selection one row down unless the current row is already
                // the last allowed text ID.
                if (e.KeyData == Keys.Down
                    || e.KeyData == Keys.Return)
                {
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;

                    if (curRowIndex + 1 == Constants.MaxTextGroupRowCount)
                    {
                        return;
                    }

                    // On the last existing row, one row is added so the cell below exists.
                    if (this.textManagerDlg.dataGridTextManager.Rows.Count == curRowIndex + 1 && curRowIndex + 1 < Constants.MaxTextGroupRowCount)
                    {
                        this.textManagerDlg.dataGridTextManager.Rows.Add();
                    }

                    // The current row is deselected first so only the cell below stays selected.
                    this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Selected = false;
                    this.textManagerDlg.dataGridTextManager.Rows[curRowIndex + 1].Cells[curColIndex].Selected = true;

                }
                #endregion Enter

                #region Copy
                // Ctrl+C always suppresses the key press, so the grid's own clipboard copy never
                // runs, even when the copy button is disabled.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    if (this.textManagerDlg.btnCopy.Enabled)
                    {
                        this.copy();
                    }
                    e.SuppressKeyPress = true;
                }
                #endregion Copy

                #region Paste
                // Ctrl+V pastes only while the paste button is enabled.
                if (e.KeyData == (Keys.V | Keys.Control) && this.textManagerDlg.btnPaste.Enabled)
                {
                    PasteTSV();
                }
                #endregion Paste

                // Ctrl+L, Ctrl+F and Ctrl+R from the grid go through the same shortcuts as the
                // form.
                KeyDownTextManager(e);

                #region Delete
                // The Delete key removes only the selected cells, asking first for texts in use.
                if (e.KeyData == (Keys.Delete))
                {
                    DeleteSelectedCells();
                }
                #endregion Delete

                #region Jump to the end = ctrl + down
                // Ctrl+Down jumps to the next non-empty cell below in the same column; if none
                // exists it jumps to the last allowed row.
                if (e.KeyData == (Keys.Down | Keys.Control))
                {
                    bool foundData = false;
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                    // On the last allowed row there is nowhere to go, so only the key press is
                    // suppressed.
                    if (curRowIndex == Constants.MaxTextGroupRowCount - 1)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    int iMax = this.textManagerDlg.dataGridTextManager.Rows.Count;
                    for (int i = curRowIndex + 1; i < iMax; ++i)
                    {
                        if (this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex].Value != null && this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex].Value.ToString() != string.Empty)
                        {
                            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex];
                            foundData = true;
                            curRowIndex = i;
                            break;
                        }
                    }

                    if (foundData)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    // Before jumping to the last allowed row, the grid is grown to
                    // MaxTextGroupRowCount rows so that row exists.
                    int count = this.textManagerDlg.dataGridTextManager.Rows.Count;
                    if (count < Constants.MaxTextGroupRowCount)
                    {
                        this.textManagerDlg.dataGridTextManager.Rows.Add(Constants.MaxTextGroupRowCount - count);
                    }
                    this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[Constants.MaxTextGroupRowCount - 1].Cells[curColIndex];
                    curRowIndex = Constants.MaxTextGroupRowCount - 1;
                    e.SuppressKeyPress = true;
                    return;
                }
                #endregion Jump to the end = ctrl + down

                #region Jump to the home = ctrl + up
                // Ctrl+Up jumps to the nearest non-empty cell above in the same column, or to row
                // 0 when there is none.
                if (e.KeyData == (Keys.Up | Keys.Control))
                {
                    bool foundData = false;
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                    if (curRowIndex == 0)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    int iMax = this.textManagerDlg.dataGridTextManager.Rows.Count;
                    for (int i = curRowIndex - 1; i >= 0; --i)
                    {
                        if (this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex].Value != null && this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex].Value.ToString() != string.Empty)
                        {
                            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[i].Cells[curColIndex];
                            foundData = true;
                            curRowIndex = i;
                            break;
                        }
                    }

                    if (!foundData)
                    {
                        this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[0].Cells[curColIndex];
                        curRowIndex = 0;
                    }

                    e.SuppressKeyPress = true;
                }
                #endregion Jump to the home = ctrl + up

                #region Jump to the right end = ctrl + ->
                else if (e.KeyData == (Keys.Right | Keys.Control))
                {
                    bool foundData = false;
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                    int columnCount = this.textManagerDlg.dataGridTextManager.ColumnCount;

                    if (curColIndex == columnCount - 1)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    // search right
                    for (int j = curColIndex + 1; j < columnCount; ++j)
                    {
                        if (this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j].Value != null
                            && this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j].Value.ToString() != string.Empty)
                        {
                            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j];
                            curColIndex = j;
                            foundData = true;
                            break;
                        }
                    }

                    if (foundData)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[columnCount - 1];
                    curColIndex = columnCount - 1;
                    e.SuppressKeyPress = true;
                    return;
                }
                #endregion Jump to the right end = ctrl + ->

                #region Jump to the left end = ctrl + <-
                else if (e.KeyData == (Keys.Left | Keys.Control))
                {
                    bool foundData = false;
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;

                    if (curColIndex == 0)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    // search left
                    for (int j = curColIndex - 1; j >= 0; --j)
                    {
                        if (this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j].Value != null
                            && this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j].Value.ToString() != string.Empty)
                        {
                            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[j];
                            curColIndex = j;
                            foundData = true;
                            break;
                        }
                    }

                    if (foundData)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[curRowIndex].Cells[0];
                    curColIndex = 0;
                    e.SuppressKeyPress = true;
                }
                #endregion Jump to the left end = ctrl + <-

                #region Select all = ctrl + a
                else if (e.KeyData == (Keys.A | Keys.Control))
                {
                    // Select all goes through SelectionChanged, which refreshes the font panel and
                    // buttons for every cell.
                    this.textManagerDlg.dataGridTextManager.SelectAll();
                    e.SuppressKeyPress = true;
                }
                #endregion Select all = ctrl + a

                else if (e.KeyData == Keys.Tab)
                {
                    int curRowIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                    int curColIndex = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// TextManager CurrentCellChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentCell is null while the grid has no cells or is being rebuilt.
                if (this.textManagerDlg.dataGridTextManager.CurrentCell != null)
                {
                    // With nothing selected, the current cell is selected so SelectedCells-based
                    // handlers have a target.
                    if (this.textManagerDlg.dataGridTextManager.SelectedCells.Count == 0)
                    {
                        this.textManagerDlg.dataGridTextManager.CurrentCell.Selected = true;
                    }

                    // The row trim reads FirstDisplayedCell, so it runs only while some cell is
                    // shown.
                    if (this.textManagerDlg.dataGridTextManager.FirstDisplayedCell != null)
                    {
                        int rowidx = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex;
                        int colidx = this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex;
                        this.DataGridTextManagerMaxCellNotDeleted();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Grid's Selection changed evnet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while the grid has no current cell. PasteTSV detaches this handler so these
            // three methods run once after the paste instead of once per cell.
            if (this.textManagerDlg.dataGridTextManager.CurrentCell != null)
            {
                this.MultiSelection();
                this.ButtonControlEnableDisable();
                this.CheckForMultiSelectionByKey();
            }
        }

        /// <summary>
        /// Handling OK button for multi cell selection by keyBoard in reuse which return "Cell is empty, Please try again".
        /// </summary>
        private void CheckForMultiSelectionByKey()
        {
            // Applies only when the dialog was opened on a selected text.
            if (this.isSelected)
            {
                // With more than one selected cell OK is disabled, so OK always picks a single
                // text.
                if (this.textManagerDlg.dataGridTextManager.SelectedCells.Count > 1)
                {
                    this.textManagerDlg.btnOK.Enabled = false;
                }
                else
                {
                    this.textManagerDlg.btnOK.Enabled = true;
                }
            }
        }

        /// <summary>
        /// To perform Paste actions
        /// </summary>
        private void PasteTSV()
        {
            int selectedRows = 0;
            int selectedColumns = 0;
            List<List<string>> rowColumnStringList = null;

            // Clipboard text takes priority; the internal copy is used only when the clipboard
            // holds no text.
            string strClipOld = Clipboard.GetText();
            DataForClipboard data = null;
            try
            {
                // Reads the copy marker written by copy to learn which process made the last
                // internal copy.
                data = Helper.BinaryDeserializer<DataForClipboard>(Helper.GetCopyPasteFullPathWithoutCDC());
            }
            catch (SerializationException)
            {
                //If the application was forcibly quit during a Copy Cell(s) action (no serialized file saved locally), 
                //clicking Paste throws a SerializationException; it is ignored here.
                return;
            }
            // The copy marker file holds the ID of the process that wrote it. A marker written by
            // another running instance makes a cell paste do nothing, so its cell coordinates are
            // never applied here.
            if (data != null && data.ProcessID != Process.GetCurrentProcess().Id && string.IsNullOrEmpty(strClipOld))
            {
                return;
            }

            // Text on the clipboard is split on tabs into rows of columns; its row count and first
            // row's column count set the block size.
            if (!string.IsNullOrEmpty(strClipOld))
            {
                rowColumnStringList = CommonHelper.AnalyzePasteText(strClipOld, "\t");

                this.copiedRows = rowColumnStringList.Count; // row count
                selectedRows	= this.copiedRows;

                if (rowColumnStringList.Count > 0)
                {
                    this.copiedCols = rowColumnStringList[0].Count; // col count
                }
                else
                {
                    this.copiedCols = 0;
                }
                selectedColumns = this.copiedCols;
            }
            else
            {
                // With no clipboard text and no recorded internal copy there is nothing to paste.
                if (this.copiedRows == 0 || this.copiedCols == 0)
                {
                    return;
                }
                else
                {
                    selectedRows = copiedRows;
                    selectedColumns = copiedCols;
                }
            }

            int rowCount = 0;

            int maxRowIdx;
            int maxColIdx;
            int minRowIdx;
            int minColIdx;

            // The selection's bounding box is the paste target.
            this.GetMinimumAndMaximumRowColumnIndex(out maxRowIdx, out maxColIdx, out minRowIdx, out minColIdx);

            rowCount = (maxRowIdx - minRowIdx) + 1;
            int selectedCellsColCount = (maxColIdx - minColIdx) + 1;

            // Integer division gives how many whole blocks fit in the selection. A 6-row selection
            // with a 2-row block repeats 3 times, a 5-row one twice, and a 1-row selection gives
            // 0, which is handled as a single paste.
            int rowRepeatCount = rowCount / selectedRows;
            int colRepeatCount = selectedCellsColCount / selectedColumns;

            int currentRowIdx = minRowIdx;
            int currentColIdx = minColIdx;

            // SelectionChanged is detached while cells are written and attached again at the end
            // of this method.
            this.textManagerDlg.dataGridTextManager.SelectionChanged -= this.dataGridTextManager_SelectionChanged;
            // Blocks are pasted only into a fully selected rectangle; any other selection shows
            // the same error as copy.
            if (this.RangeSelectionOrMultiSelection(maxRowIdx, maxColIdx, minRowIdx, minColIdx))
            {
                if (rowRepeatCount <= 1)
                {
                    this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);

                    if (colRepeatCount <= 1)
                    {
                        this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);
                    }
                    else
                    {
                        for (int colIdx = 0; colIdx < colRepeatCount; colIdx++)
                        {
                            this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);
                            currentColIdx = currentColIdx + selectedColumns;
                        }
                    }
                }
                else
                {
                    // Tiles the block down the selection: each pass pastes at currentRowIdx, moves
                    // right by the block width for every column repeat, then moves down by the
                    // block height and back to minColIdx.
                    for (int repeatIdx = 0; repeatIdx < rowRepeatCount; repeatIdx++)
                    {
                        this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);
                        if (colRepeatCount <= 1)
                        {
                            this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);
                        }
                        else
                        {
                            for (int colIdx = 0; colIdx < colRepeatCount; colIdx++)
                            {
                                this.Paste(currentRowIdx, currentColIdx, rowColumnStringList);
                                currentColIdx = currentColIdx + selectedColumns;
                            }
                        }
                        currentRowIdx = currentRowIdx + selectedRows;
                        currentColIdx = minColIdx;
                    }
                }
                // After pasting, only the top-left target cell stays selected.
                this.textManagerDlg.dataGridTextManager.ClearSelection();
                this.textManagerDlg.dataGridTextManager.Rows[minRowIdx].Cells[minColIdx].Selected = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString(Constants.CannotCopyTextManagerMessage), HGDefines.CON_MESSAGE_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            //Updating Minrows temporarily
            this.UpdateTempMinRows();

            // Updating Font and Color
            this.UpdateFontAndColor(currentRowIdx, currentColIdx);

            // button control enable/disable
            this.ButtonControlEnableDisable();
            // The font panel is refreshed once here for the final selection.
            this.MultiSelection();

            this.textManagerDlg.dataGridTextManager.SelectionChanged += this.dataGridTextManager_SelectionChanged;
        }

        /// <summary>
        /// To paste in the required cell
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void Paste(int rowIndex, int columnIndex, List<List<string>> rowColumnStringList)
        {
            string clipboardData;
            DataGridView gridViewTextManager = this.textManagerDlg.dataGridTextManager;
            int counter = 0;
            // In internal-copy mode the source rows start at startcellRow and move in step with
            // the target rows.
            int rowCounter = this.startcellRow;
            // Stops after copiedRows rows or at row 32000, whichever comes first.
            while (counter < this.copiedRows && rowIndex + counter < 32000)
            {
                int innerCounter = 0;
                int colCounter = this.startcellcol;
                while (innerCounter < copiedCols)
                {
                    // Target columns past the last grid column are skipped; pasting never adds
                    // columns.
                    if (gridViewTextManager.ColumnCount - 1 >= columnIndex + innerCounter)
                    {
                        // The grid is kept at least one row longer than the target row. With 50
                        // rows and target row 49, one row is added, giving 51.
                        if (gridViewTextManager.RowCount - 2 < rowIndex + counter)
                        {
                            if (gridViewTextManager.RowCount < Constants.MaxTextGroupRowCount)
                            {
                                gridViewTextManager.Rows.Add();
                            }
                        }
                        Tuple<int, int> key = Tuple.Create(columnIndex + innerCounter, rowIndex + counter);
                        Tuple<int, int> key2 = Tuple.Create(colCounter, rowCounter);
                        // A null list means an internal copy: each target cell copies its source
                        // cell's entry, or is cleared when the source has none.
                        if (rowColumnStringList == null)
                        {
                            if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key2))
                            {
                                // A new MessageCDC is built from the source entry, so target and
                                // source are separate entries.
                                this.messageBrowserCDC.MessageRefDic[key] = new MessageCDC(this.messageBrowserCDC.MessageRefDic[key2]);
                                gridViewTextManager.Rows[rowIndex + counter].Cells[columnIndex + innerCounter].Value =
                                Global.WNVTextBoxControl.GetEncodingText(this.messageBrowserCDC.MessageRefDic[key].Message,
                                Helper.GetEncoding(
                                this.messageBrowserCDC.MessageRefDic[key].FontIndex,
                                eEntityType.E_TEXT,
                                this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.CodePage),
                                    true,
                                this.messageBrowserCDC.MessageRefDic[key].FontIndex);
                            }
                            else
                            {
                                gridViewTextManager.Rows[rowIndex + counter].Cells[columnIndex + innerCounter].Value = null;

                                if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                                {
                                    this.messageBrowserCDC.MessageRefDic.Remove(key);
                                }
                            }
                        }
                        else
                        {
                            // Clipboard text mode: the field at this block position becomes the
                            // message, with LF line ends turned into CRLF.
                            clipboardData = rowColumnStringList[counter][innerCounter];
                            clipboardData = Helper.ReplaceLFToCRLF(clipboardData);

                            if (!string.IsNullOrEmpty(clipboardData))
                            {
                                // A pasted text keeps an existing entry's font and colour and
                                // replaces only its message; cells without an entry get a new
                                // MessageCDC.
                                if (!this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                                {
                                    this.messageBrowserCDC.MessageRefDic.Add(key, new MessageCDC());
                                }

                                this.messageBrowserCDC.MessageRefDic[key].Message = clipboardData;
                                gridViewTextManager.Rows[rowIndex + counter].Cells[columnIndex + innerCounter].Value =
                                Global.WNVTextBoxControl.GetEncodingText(this.messageBrowserCDC.MessageRefDic[key].Message,
                                Helper.GetEncoding(
                                this.messageBrowserCDC.MessageRefDic[key].FontIndex,
                                eEntityType.E_TEXT,
                                this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.CodePage),
                                    true,
                                this.messageBrowserCDC.MessageRefDic[key].FontIndex);
                            }
                            else
                            {
                                // An empty clipboard field clears the target cell and its entry.
                                gridViewTextManager.Rows[rowIndex + counter].Cells[columnIndex + innerCounter].Value = null;

                                if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                                {
                                    this.messageBrowserCDC.MessageRefDic.Remove(key);
                                }
                            }
                        }
                    }
                    innerCounter++;
                    colCounter++;
                }
                counter++;
                rowCounter++;
            }
        }

        /// <summary>
        /// To update font and color
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void UpdateFontAndColor(int rowIndex, int columnIndex)
        {
            // -1 means no row or column, so the panel is left as it is.
            if (rowIndex == -1 || columnIndex == -1)
            {
                return;
            }

            MessageCDC mCDC = this.messageBrowserCDC.GetMessageCDC(columnIndex, rowIndex);
            // Setting the combo index from code fires its change handler, which only updates which
            // Windows font controls are enabled.
            this.textManagerDlg.cmbBoxFontName.SelectedIndex = mCDC.FontIndex;
            // Setting the colour fires the colour-changed handler, which applies this colour to
            // the selected cells.
            this.textManagerDlg.clrPickerTextColor.SelectedColor = mCDC.MessageColor;

            // The Windows font panel is filled only while the combo shows the Windows font;
            // otherwise it is cleared.
            if (this.textManagerDlg.cmbBoxFontName.Text.Equals(Constants.FontNameWindows))
            {
                this.textManagerDlg.intInputCharacterPitch.Value = (int)mCDC.WinFontCDC.CharacterPitch;
                this.textManagerDlg.intInputSpaceBetween.Value = (int)mCDC.WinFontCDC.SpaceBetweenLines;
                this.UpdateWindowsFontInformation(mCDC.WinFontCDC.WinLogFont);
                this.EnableDisableWindowsControls();
            }
            else
            {
                this.textManagerDlg.lblFaceName.Text = string.Empty;
                this.textManagerDlg.lblSize.Text = string.Empty;
                this.textManagerDlg.lblStyle.Text = string.Empty;
                this.textManagerDlg.lblCharacterSet.Text = string.Empty;

                this.textManagerDlg.intInputCharacterPitch.IsEmpty = true;
                this.textManagerDlg.intInputSpaceBetween.IsEmpty = true;
            }
        }

        /// <summary>
        /// Font index changed event on the combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index change made by code, without focus, only enables or disables the
                // Windows font controls; only a user change is written to the cells.
                if (!this.textManagerDlg.cmbBoxFontName.Focused)
                {
                    // to enable or disable controlls
                    this.EnableDisableWindowsControls();
                    return;
                }

                int fontIndex = ((DevComponents.DotNetBar.Controls.ComboBoxEx)sender).SelectedIndex;
                string fontText = ((DevComponents.DotNetBar.Controls.ComboBoxEx)sender).Text;

                this.SetFontInfoForSelectedCells(fontIndex, fontText);
                this.EnableDisableWindowsControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void SetFontInfoForSelectedCells(int fontIndex, string fontText)
        {
            // Index -1 means no common font, for example after MultiSelection, and changes
            // nothing.
            if (-1 != fontIndex)
            {
                bool hasTextOverMaxByte = false;
                string theFontText;
                Encoding encoding;

                foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
                {
                    WindowsFontCDC winFontCDC = null;
                    Tuple<int, int> key = Tuple.Create(cell.ColumnIndex, cell.RowIndex);
                    // Cells without an entry get one so that a font can be chosen for an empty
                    // cell.
                    if (!this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                    {
                        this.messageBrowserCDC.MessageRefDic.Add(key, new MessageCDC());
                    }

                    /// Set messageData font index and name
                    this.messageBrowserCDC.MessageRefDic[key].FontIndex = fontIndex;
                    this.messageBrowserCDC.MessageRefDic[key].FontName = fontText;
                    this.messageBrowserCDC.MessageRefDic[key].FontType = Helper.GetFontTypeByFontIndexInTextManager(this.messageBrowserCDC.MessageRefDic[key].FontIndex);

                    /// Set Windows Font Information if necessary
                    this.SetWindowsFontInfo(cell.RowIndex, cell.ColumnIndex, ref winFontCDC);

                    // A null winFontCDC means code page 0 for the encoding.
                    encoding = Helper.GetEncoding(fontIndex, eEntityType.E_TEXT, winFontCDC == null ? 0 : winFontCDC.CodePage);
                    theFontText = this.messageBrowserCDC.MessageRefDic[key].Message;
                    // Text longer than the per-cell byte cap under the new encoding is shortened
                    // and stored back.
                    if (WNVTextBoxControl.LimitMaxByteLength(ref theFontText, encoding, Constants.MaxGridIndividualTextSize))
                    {
                        hasTextOverMaxByte = true;
                        this.messageBrowserCDC.MessageRefDic[key].Message = theFontText;
                    }
                    this.textManagerDlg.dataGridTextManager[cell.ColumnIndex, cell.RowIndex].Value =
                    WNVTextBoxControl.GetEncodingText(theFontText, encoding,
                    true, fontIndex);

                    /// Remove empty message data from the CDC
                    if (this.messageBrowserCDC.MessageRefDic[key].IsEmptyMessageCDC())
                    {
                        this.messageBrowserCDC.MessageRefDic.Remove(key);
                    }
                }

                // Update actual row count
                this.UpdateTempMinRows();

                // One warning covers all shortened cells.
                if (hasTextOverMaxByte)
                {
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_TEXT_ENCODING_OVER_MAX_BYTES_LIMIT_50"), Constants.MaxGridIndividualTextSize.ToString()),
                        XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextManagerLabel),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sets Windows font information to the CDC
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="winFontCDC"></param>
        private void SetWindowsFontInfo(int rowIndex, int columnIndex, ref WindowsFontCDC winFontCDC)
        {
            if (this.textManagerDlg.cmbBoxFontName.Text.Equals(Constants.FontNameWindows))
            {
                Tuple<int, int> key = Tuple.Create(columnIndex, rowIndex);
                // Builds a new WindowsFontCDC from the cell's current one and stores it in the
                // cell.
                winFontCDC = new WindowsFontCDC(this.messageBrowserCDC.MessageRefDic[key].WinFontCDC);
                this.messageBrowserCDC.MessageRefDic[key].WinFontCDC = winFontCDC;

                // The panel shows each processed cell's font, so after a loop over a selection it
                // shows the last cell's values.
                this.UpdateWindowsFontInformation(winFontCDC.WinLogFont);
                this.textManagerDlg.intInputCharacterPitch.Text = winFontCDC.CharacterPitch.ToString();
                this.textManagerDlg.intInputSpaceBetween.Text = winFontCDC.SpaceBetweenLines.ToString();
            }
            else
            {
                this.textManagerDlg.lblFaceName.Text = string.Empty;
                this.textManagerDlg.lblSize.Text = string.Empty;
                this.textManagerDlg.lblStyle.Text = string.Empty;
                this.textManagerDlg.lblCharacterSet.Text = string.Empty;

                this.textManagerDlg.intInputCharacterPitch.IsEmpty = true;
                this.textManagerDlg.intInputSpaceBetween.IsEmpty = true;
            }
        }

        /// <summary>
        /// To update windows font information
        /// </summary>
        /// <param name="logfont"></param>
        private void UpdateWindowsFontInformation(LOGFONT logfont)
        {
            this.textManagerDlg.lblFaceName.Text = logfont.lfFaceName;
            // The size label is computed from the LOGFONT height rather than stored text.
            this.textManagerDlg.lblSize.Text = WNVHelperFunction.GetWindowsLogFontSizeByHeight(logfont.lfHeight).ToString();
            this.textManagerDlg.lblStyle.Text = Helper.GetFontStyleName(logfont);
            // The character set byte goes through a name-to-value-to-name round trip so the label
            // uses the same name as the rest of the panel.
            this.textManagerDlg.lblCharacterSet.Text = Helper.GetCharactersetString((int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)logfont.lfCharSet)));
        }

        /// <summary>
        /// To show export dialog
        /// </summary>
        private void Export()
        {
            // Starts the save type on the last file type used for import or export.
            this.exportdiaog.cmbSaveType.SelectedIndex = GetImportExoprtFileType();
            // Modal; the export itself runs from the dialog's OK button or Enter key.
            this.exportdiaog.ShowDialog();
        }

        /// <summary>
        /// Event hander for Export button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                this.Export();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Export Folder Select button code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportFolderSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The export folder is picked with a folder browser rather than a file dialog,
                // because one file is written per group.
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                // Set so that it opens on My Documents rather than Desktop
                folderDlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    this.exportdiaog.textFolderLocation.Text = folderDlg.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Export Dialog Key Down code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportdiaog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the export, as OK does; Escape closes without exporting.
                if (e.KeyCode == Keys.Return)
                {
                    this.btnExportOK();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.exportdiaog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Export Cancel button code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without exporting; the dialog instance stays for the next Export.
                this.exportdiaog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnExportOK()
        {
            string delimiter = string.Empty;
            string extension = string.Empty;
            Dictionary<int, int> columnIndexDic = new Dictionary<int, int>();
            bool bCancel = false;

            // Export-specific TextManger's grid's column index
            this.SetcolumnIndexDic(ref columnIndexDic);

            // Set Delimiter and Extension
            this.SetDelimiterAndExtension(ref delimiter, ref extension);

            // Go through all columns to export
            try
            {
                string filename = string.Empty;
                // One file is written per exported column.
                foreach (var index in columnIndexDic.Keys)
                {
                    // The file number is the group's display position plus one, padded to two
                    // digits, so the column shown third exports as TextGroup03 with the chosen
                    // extension.
                    filename = "TextGroup" +
                        string.Format("{0:D2}", this.colIndexList[index] + 1) +
                        extension;

                    // if file already exist, ask user if he wants to override it
                    DialogResult dlgResult = DialogResult.Yes;
                    string fullfilename = this.exportdiaog.textFolderLocation.Text + "\\" + filename;
                    // Overwriting an existing file needs the user's consent.
                    if (File.Exists(System.IO.Path.GetFullPath(fullfilename)))
                    {
                        dlgResult = MessageBox.Show(
                            fullfilename + XMLResourceManager.Default.GetMLString(Constants.TxtMgrFileExistMessage),
                            XMLResourceManager.Default.GetMLString(Constants.TxtMgrExportLabel),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);
                    }

                    if (dlgResult == DialogResult.Yes ||
                        !File.Exists(System.IO.Path.GetFullPath(fullfilename)))
                    {
                        this.CreateCsvOrTxtFile(index, fullfilename, delimiter);
                    }
                    else
                    {
                        // Declining one overwrite stops the remaining columns and keeps the export
                        // dialog open.
                        bCancel = true;
                        break;
                    }
                }

                // The dialog closes only when every column was written.
                if (!bCancel)
                {
                    this.exportdiaog.Close();
                }
            }
            catch (Exception enccsvEx)
            {
                // Any error while writing is shown to the user and the export dialog stays open.
                MessageBox.Show(enccsvEx.Message);
            }
        }

        /// <summary>
        /// Export OK button code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportOK_Click(object sender, EventArgs e)
        {
            try
            {
                btnExportOK();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void SetcolumnIndexDic(ref Dictionary<int, int> columnIndexDic)
        {
            foreach (DataGridViewCell cell in this.textManagerDlg.dataGridTextManager.SelectedCells)
            {
                // The dictionary is used as a set of column indices, with key and value equal.
                if (!columnIndexDic.ContainsKey(cell.ColumnIndex))
                {
                    columnIndexDic.Add(cell.ColumnIndex, cell.ColumnIndex);
                }
            }

            // While the current cell is being edited its column is not added on its own; it is
            // exported only if one of its cells is selected.
            if (!this.textManagerDlg.dataGridTextManager.CurrentCell.IsInEditMode && !columnIndexDic.ContainsKey(this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex))
            {
                columnIndexDic.Add(this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex, this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex);
            }
        }

        private void SetDelimiterAndExtension(ref string delimiter, ref string extension)
        {
            int index = this.exportdiaog.cmbSaveType.SelectedIndex;
            // The save type index is stored before mapping, so import and export share the last
            // choice.
            SetImportExoprtFileType(index);
            switch (index)
            {
                // 0 is tab-separated .txt, 1 is comma-separated .csv, 2 is semicolon-separated
                // .csv; any other index falls back to tab and .txt.
                case 0:
                    delimiter = "\t";
                    extension = ".txt";
                    break;
                case 1:
                    delimiter = ",";
                    extension = ".csv";
                    break;
                case 2:
                    delimiter = ";";
                    extension = ".csv";
                    break;
                default:
                    delimiter = "\t";
                    extension = ".txt";
                    break;
            }
        }

        private void CreateCsvOrTxtFile(int columnIndex, string TextFileName, string delimiter)
        {
            Encoding encoding = null;
            // CSV files use the system ANSI code page from Helper.GetACP; tab-separated text uses
            // UTF-16 little endian, which Import reads back the same way.
            if (delimiter.Equals(",") || delimiter.Equals(";"))
            {
                encoding = Encoding.GetEncoding(Helper.GetACP());
            }
            else
            {
                encoding = Encoding.GetEncoding("utf-16LE");
            }

            // false means an existing file is overwritten rather than appended to.
            StreamWriter csvFile = new StreamWriter(TextFileName, false, encoding);
            string strLine = string.Empty;
            string groupName = this.messageBrowserCDC.GroupNameDic[columnIndex];
            // The header's group name drops everything up to and including the first '-', so
            // "2-Group 2" becomes "Group 2".
            string[] groupNames = groupName.Split(new char[] { '-' }, 2);
            if (groupNames.Length > 1)
            {
                groupName = groupNames[1];
            }
            groupName = CommonHelper.ReplaceForCSVFormat(groupName, delimiter);
            // The header line is the one-based group number, the delimiter and the group name, for
            // example 2, a comma and Group 2.
            strLine = (this.colIndexList[columnIndex] + 1).ToString() + delimiter + groupName;
            csvFile.Write(strLine + "\r\n");

            for (int r = 0; r < this.textManagerDlg.dataGridTextManager.RowCount; r++)
            {
                // Rows with no text in any group are skipped.
                if (CheckEmptyRow(r))
                {
                    continue;
                }
                string rowstr = string.Empty;

                DataGridViewRow gridRow = this.textManagerDlg.dataGridTextManager.Rows[r];
                // A row skipped by nothing above can still have no entry in this column; its line
                // is written from whatever GetMessageCDC returns.
                MessageCDC messageDC = this.messageBrowserCDC.GetMessageCDC(columnIndex, gridRow.Index);
                // The font type written is the FontInformations key at the message's FontIndex
                // position, renamed for export.
                string fontType = ConfigurationDataBase.FontInformations.ElementAt(messageDC.FontIndex).Key;
                fontType = ChangeFontNameForExport(fontType);

                // The colour is written as its colour label, trimmed of spaces.
                string strFontColour = ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(messageDC.MessageColor);
                strFontColour = strFontColour.Trim();
                string strMessage = messageDC.Message;

                string windowsFont = string.Empty;
                if (messageDC.FontIndex == ((int)FontNameTypes.Windows))
                {
                    // The Windows fields are written in the order face name, character set, size,
                    // style, pitch, line spacing, which is the order isValidRecord and Import read
                    // as fields 4 to 9.
                    string facename = messageDC.WinFontCDC.WinLogFont.lfFaceName;
                    string size = messageDC.WinFontCDC.Size;
                    string styleStr = messageDC.WinFontCDC.StyleName;
                    string charset = CDC.Helper.GetCharactersetString(messageDC.WinFontCDC.CodePage);
                    uint charPitch = messageDC.WinFontCDC.CharacterPitch;
                    uint spaceBetLines = messageDC.WinFontCDC.SpaceBetweenLines;

                    windowsFont = facename + delimiter + charset + delimiter + size + delimiter + styleStr + delimiter + charPitch.ToString() + delimiter + spaceBetLines.ToString();
                }

                if (strMessage != null)
                {
                    // CRLF becomes LF so a line break inside a message is stored as one character.
                    strMessage = strMessage.Replace("\r\n", "\n");//remove extra \r character after reading from grid for CRLF
                    // Text containing double quotes follows the CSV rule: each quote is doubled
                    // and the whole field is wrapped in quotes. For example a message a"b is
                    // written as "a""b".
                    if (strMessage.Contains(Constants.DoubleQuotes))
                    {
                        strMessage = strMessage.Replace(Constants.DoubleQuotes, Constants.DoubleDoubleQuotes);
                        strMessage = "\"" + strMessage + "\"";
                    }
                    else
                    {
                        strMessage = CommonHelper.ReplaceForCSVFormat(strMessage, delimiter);
                    }

                    // A data line is the one-based text ID, font type, message and colour, with
                    // the six Windows fields appended for Windows-font texts.
                    rowstr = (gridRow.Index + 1).ToString() + delimiter + fontType + delimiter + strMessage + delimiter + strFontColour;
                    if (messageDC.FontIndex == ((int)FontNameTypes.Windows))
                    {
                        rowstr = rowstr + delimiter + windowsFont;
                    }
                    csvFile.Write(rowstr + "\r\n");
                }
            }

            csvFile.Close();
        }

        private string ChangeFontNameForExport(string oriFontName)
        {
            // Maps the internal names of four fonts to the names used in exported files;
            // ChangeFontNameFromImport maps them back, and other names pass through.
            string fontName = oriFontName;
            if (oriFontName == FontNameTypes.Western.ToString())
            {
                fontName = Constants.FontNameEuropean;
            }
            else if (oriFontName == "Simplified Chinese")
            {
                fontName = Constants.FontNameChinese;
            }
            else if (oriFontName == "Traditional Chinese")
            {
                fontName = Constants.FontNameTaiwanese;
            }
            else if (oriFontName == FontNameTypes.Hangul.ToString())
            {
                fontName = Constants.FontNameKorean;
            }
            return fontName;
        }

        /// <summary>
        /// Check whether current row is valid to export or not
        /// </summary>
        /// <param name="rowNum"></param>
        /// <returns></returns>
        private bool CheckEmptyRow(int rowNum)
        {
            bool isRowEmpty = true;

            // A row counts as non-empty when any column's entry has a non-empty message.
            for (int cellNum = 0; cellNum < this.textManagerDlg.dataGridTextManager.ColumnCount; cellNum++)
            {
                Tuple<int, int> key = Tuple.Create(cellNum, rowNum);

                if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                {
                    if (!string.IsNullOrEmpty(this.messageBrowserCDC.MessageRefDic[key].Message))
                    {
                        isRowEmpty = false;
                        break;
                    }
                }
            }
            return isRowEmpty;
        }

        /// <summary>
        /// Check whether the first line of import data is valid or not
        /// </summary>
        /// <param name="firstLine"></param>
        /// <param name="delimiter"></param>
        /// <returns></returns>
        public bool isValidGroupNumber(List<string> firstLine, char delimiter, int lineNo, ref int GroupNo)
        {
            // Checks the file's header line and on success writes the group number into GroupNo;
            // each failure shows a message naming the line and the column at fault.
            string[] tmpr;
            int GroupNumber;
            String ErrMsg;
            string strErrorTextLine = string.Empty;
            strErrorTextLine = XMLResourceManager.Default.GetMLString(Constants.TxtMgrErrMsgImportFileLabel);
            // The line number is filled in here; ShowMessage fills in the column and the error
            // text.
            ErrMsg = strErrorTextLine.Replace(Constants.refNVTagLabelLinenumber, lineNo.ToString());

            string errInvalidTextLine = XMLResourceManager.Default.GetMLString(Constants.ImportInvalidFormatErrorMessage);
            string errInvalidTextGroup = XMLResourceManager.Default.GetMLString(Constants.ImportGroupNumberErrorMessage);

            bool bValidTextLine = true;
            // An empty header line is reported as an invalid line.
            if (firstLine.Count == 0) // if file is empty - no lines
            {

                ShowMessage(1, errInvalidTextLine, ErrMsg);
                bValidTextLine = false;
            }
            else if (firstLine.Count != Constants.ImportHeadTextGroupParam) // if the first line doesn't contains 2 items 
            {
                // Extra header fields are accepted only when they are empty.
                for (int i = Constants.ImportHeadTextGroupParam; i < firstLine.Count; i++)
                {
                    if (!string.IsNullOrEmpty(firstLine[i]))
                    {
                        ShowMessage(1, errInvalidTextLine, ErrMsg);
                        bValidTextLine = false;
                    }
                }
            }
            else if (int.TryParse(firstLine[0], out GroupNumber)) // First item must be the group number
            {
                // Group numbers must lie from 1 to MaxTextGroupCount.
                if (GroupNumber > 0 && GroupNumber <= Constants.MaxTextGroupCount)
                {
                    GroupNo = GroupNumber;
                }
                else
                {
                    ShowMessage(1, errInvalidTextGroup.Replace(Constants.ReplaceStrForRuntimeValue, firstLine[0]), ErrMsg);
                    bValidTextLine = false;
                }
            }
            else if (firstLine[0] == @"Text Group")// "Text Group" header format
            {
                if (firstLine[1].Contains("-")) // "Text Group#-Text group name"
                {
                    tmpr = firstLine[1].Split(new char[] { '-' });
                    if (int.TryParse(tmpr[0], out GroupNumber))
                    {
                        if (GroupNumber > 0 && GroupNumber <= Constants.MaxTextGroupCount)
                        {
                            GroupNo = GroupNumber;
                        }
                        else
                        {
                            ShowMessage(2, errInvalidTextGroup.Replace(Constants.ReplaceStrForRuntimeValue, tmpr[0]), ErrMsg);
                            bValidTextLine = false;
                        }
                    }
                    else
                    {
                        ShowMessage(2, errInvalidTextGroup.Replace(Constants.ReplaceStrForRuntimeValue, tmpr[0]), ErrMsg);
                        bValidTextLine = false;
                    }
                }
                else
                {
                    ShowMessage(2, errInvalidTextGroup.Replace(Constants.ReplaceStrForRuntimeValue, firstLine[1]), ErrMsg);
                    bValidTextLine = false;
                }
            }
            else
            {
                ShowMessage(1, errInvalidTextGroup.Replace(Constants.ReplaceStrForRuntimeValue, firstLine[0]), ErrMsg);
                bValidTextLine = false;
            }
            return bValidTextLine;
        }

        /// <summary>
        /// Fills the column number and error text into the message that already holds the line
        /// number, then shows it as an error box titled for import.
        /// </summary>
        private void ShowMessage(int colNumber, String ContentOfError, String ErrorMessage)
        {

            ErrorMessage = ErrorMessage.Replace(Constants.refNVTagLabelCoulmnNumber, colNumber.ToString());
            ErrorMessage = ErrorMessage.Replace(Constants.refNVTagLabelContentOfErr, ContentOfError);
            System.Windows.Forms.MessageBox.Show(ErrorMessage, XMLResourceManager.Default.GetMLString(Constants.TXT_MGR_IMPORT_50), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Check whether each record is valid or not
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private bool isValidRecord(string[] record)
        {
            // Fields are 0 ID, 1 font name, 2 message, 3 colour, and for the Windows font 4 face
            // name, 5 character set, 6 size, 7 style, 8 pitch and 9 line spacing.
            bool bIsTextLineValid = true;

            // Fewer than four fields cannot hold an ID, font, message and colour.
            if (record.Length < 4)
            {
                bIsTextLineValid = false;
            }
            else if (!isValidFontname(record[1]))
            {
                bIsTextLineValid = false;
            }
            //the extra para only for Window type font.
            else if (record.Length < Constants.ImportHeadBasicTextParam || record.Length > Constants.ImportHeadBasicTextParam)
            {
                if (record[1] != FontNameTypes.Windows.ToString())
                {
                    for (int i = Constants.ImportHeadBasicTextParam; i < record.Length; i++)
                    {
                        if (record[i] != "")
                        {
                            bIsTextLineValid = false;
                        }
                    }
                }
            }
            //if Window Font MessgeBox,extra params for windows type font must be available
            if (record[1] == FontNameTypes.Windows.ToString())
            {
                // A Windows record whose field count lies outside ImportWinFontTextParam to
                // ImportMaxWinFontTextParam returns at once: too short is invalid, too long is
                // valid only when the extra fields are empty.
                if (record.Length < Constants.ImportWinFontTextParam || record.Length > Constants.ImportMaxWinFontTextParam)
                {
                    if (record.Length > Constants.ImportMaxWinFontTextParam)
                    {
                        for (int i = Constants.ImportMaxWinFontTextParam; i < record.Length; i++)
                        {
                            if (record[i] != "")
                            {
                                bIsTextLineValid = false;
                            }
                        }
                    }
                    else
                        bIsTextLineValid = false;

                    return bIsTextLineValid;
                }
            }
            if (bIsTextLineValid)
            {
                // Non-Windows records need a valid ID, font and colour.
                if (isValidID(record[0])
                    && isValidFontname(record[1])
                    && isValidColor(record[3])
                    && record[1] != FontNameTypes.Windows.ToString())
                {
                    bIsTextLineValid = true;
                }
                else if (isValidID(record[0])
                    && isValidFontname(record[1])
                    && isValidColor(record[3])
                    && isValidFaceName(record[4])
                    && isValidFontSize(record[6])
                    && isValidCharSet(record[5])
                    && isValidFontStyle(record[7])
                    && record[1] == FontNameTypes.Windows.ToString())
                {
                    bIsTextLineValid = true;
                }
                else
                {
                    bIsTextLineValid = false;
                }
            }
            return bIsTextLineValid;
        }

        /// <summary>
        /// Check whether ID is valid or not
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool isValidID(string id)
        {
            int thetestID;
            // The ID must be an integer from 1 to MaxTextGroupRowCount.
            if (int.TryParse(id, out thetestID))// id must be an integer
            {
                if (thetestID >= 1 && thetestID <= Constants.MaxTextGroupRowCount)// id must be between 1 and 32000
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check whether fontname is valid or not
        /// </summary>
        /// <param name="fontname"></param>
        /// <returns></returns>
        private bool isValidFontname(string fontname)
        {
            // Font names are compared with the localised combo items, which is why Import converts
            // known font keys to their display names first.
            if (this.textManagerDlg.cmbBoxFontName.Items.Contains(fontname))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether color is valid or not
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private bool isValidColor(string color)
        {
            byte colorIndex;
            bool isValid = false;

            // The colour must parse as a byte, 0 to 255, before it is compared with the labels.
            if (byte.TryParse(color, out colorIndex))
            {
                foreach (ColorInfoCDC cInfo in ConfigurationDataBase.Default.OItypeData.GetColorInfoList())
                {

                    // Leading zeros and the label's surrounding spaces are ignored, so "007"
                    // matches a label "7"; "0" and "00" both trim to an empty string and match
                    // each other.
                    if (cInfo.LabelString.Trim().TrimStart('0').Equals(color.TrimStart('0'))) // flag trimming zeroes
                    {
                        isValid = true;
                        break;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Check whether facename is valid or not
        /// </summary>
        /// <param name="facename"></param>
        /// <returns></returns>
        private bool isValidFaceName(string facename)
        {
            // Face names are matched exactly against the fonts installed on this machine.
            if (installedFontsList.Contains(facename))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether charset is valid or not
        /// </summary>
        /// <param name="charSet"></param>
        /// <returns></returns>
        private bool isValidCharSet(String charSet)
        {
            bool charSetFlag;
            switch (charSet)
            {
                // Only the character set names listed here are accepted; the comparison is exact
                // and case-sensitive.
                case Constants.CharSetAnsi:
                case Constants.CharSetThai:
                case Constants.CharSetShiftJis:
                case Constants.CharSetHangul:
                case Constants.CharSetGB2312:
                case Constants.CharSetHebrew:
                case Constants.CharSetArabic:
                case Constants.CharSetBaltic:
                case Constants.CharSetBig5Chinese:
                case Constants.CharSetGreek:
                case Constants.CharSetTurkish:
                case Constants.CharSetRussian:
                case Constants.CharSetEasteurope:
                case Constants.CharSetVietnamese:
                    {
                        charSetFlag = true;
                        break;
                    }
                default:
                    {
                        charSetFlag = false;
                        break;
                    }
            }
            return charSetFlag;


        }

        /// <summary>
        /// Check whether size is valid or not
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        private bool isValidFontSize(string size)
        {
            double theFontSize;
            // Invariant culture means "10.5" is read the same on any system locale;
            // NumberStyles.Any also accepts signs, thousands separators and currency symbols.
            if (!double.TryParse(size, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out theFontSize))
            {
                return false;
            }
            // The size must lie from ImportFontSizeMin to ImportFontSizeMax inclusive.
            if (theFontSize >= Constants.ImportFontSizeMin && theFontSize <= Constants.ImportFontSizeMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether style is valid or not
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private bool isValidFontStyle(string style)
        {
            bool isValidStyle;
            switch (style)
            {
                // Only the four style names are accepted, with exact matching.
                case Constants.FontStyleRegular:
                case Constants.FontStyleBold:
                case Constants.FontStyleItalic:
                case Constants.FontStyleBoldItalic:
                    {
                        isValidStyle = true;
                        break;
                    }
                default:
                    {
                        isValidStyle = false;
                        break;
                    }
            }

            return isValidStyle;
        }

        /// <summary>
        /// Check whether character pitch is valid or not
        /// </summary>
        /// <param name="charPitch"></param>
        /// <returns></returns>
        private bool isValidCharPitch(string charPitch)
        {
            int thetestCharacterPitch;
            if (!int.TryParse(charPitch, out thetestCharacterPitch))// must be an integer
            {
                return false;
            }
            // The pitch must be an integer from ImportCharacterPitchMin to
            // ImportCharacterPitchMax.
            if (thetestCharacterPitch >= Constants.ImportCharacterPitchMin && thetestCharacterPitch <= Constants.ImportCharacterPitchMax)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether space between lines is valid or not
        /// </summary>
        /// <param name="spaceBetLines"></param>
        /// <returns></returns>
        private bool isValidSpaceBetweenLines(string spaceBetLines)
        {
            int thetestspaceBetLines;
            if (!int.TryParse(spaceBetLines, out thetestspaceBetLines))// must be an integer
            {
                return false;
            }
            // The line spacing must be an integer from ImportSpaceBetweenLinesMin to
            // ImportSpaceBetweenLinesMax.
            if (thetestspaceBetLines >= Constants.ImportSpaceBetweenLinesMin && thetestspaceBetLines <= Constants.ImportSpaceBetweenLinesMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method for Import functionality
        /// </summary>
        private void Import()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = string.Empty;
            fileDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_CSV_FILTER_50");

            // FilterIndex is one-based while the stored file type is zero-based, so stored type 0
            // selects the first filter.
            fileDialog.FilterIndex = GetImportExoprtFileType() + 1;
            fileDialog.FileName = string.Empty;
            fileDialog.Title = XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportOpenTitle);
            // Several files can be imported at once, each naming its own group in its header.
            fileDialog.Multiselect = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                int index = fileDialog.FilterIndex;
                SetImportExoprtFileType(index - 1);
                char delimiter;
                // Filter 1 is tab-separated, 2 comma-separated and 3 semicolon-separated; the
                // stored type becomes index - 1.
                switch (index)
                {
                    case 1:
                        delimiter = '\t';
                        break;
                    case 2:
                        delimiter = ',';
                        break;
                    case 3:
                        delimiter = ';';
                        break;
                    default:
                        delimiter = '\t';
                        break;
                }
                StreamReader inputfile = null;
                bool isRecordValid = true;
                int workingCellIndex = 1;
                int lineNO = 0;
                try
                {
                    foreach (string file in fileDialog.FileNames)
                    {
                        // Line numbers and the error state restart for each file, so each file can
                        // report its own first error.
                        lineNO = 0;
                        int temp = 0;
                        Encoding eccsv = null;
                        isRecordValid = true;

                        // Tab files are read as UTF-16 little endian and the others with the ANSI
                        // code page, the same encodings CreateCsvOrTxtFile writes.
                        if (index == 1)
                        {
                            eccsv = Encoding.GetEncoding("utf-16LE");
                        }
                        else
                        {
                            eccsv = Encoding.GetEncoding(Helper.GetACP());
                        }

                        inputfile = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read), eccsv, false);
                        // The whole file is parsed into records of fields at once and the reader
                        // is closed before any grid change.
                        List<List<string>> RecordsFromFile = CommonHelper.AnalyzePasteText(inputfile.ReadToEnd(), delimiter.ToString());
                        inputfile.Close();
                        lineNO++;
                        if (RecordsFromFile.Count > 0)
                        {
                            // Only the header's first fields are kept before it is checked, so
                            // trailing empty or extra fields do not affect it.
                            List<string> valueToChk = IgnoreImportDummyData(RecordsFromFile[0], true);

                            if (this.isValidGroupNumber(valueToChk, delimiter, lineNO, ref temp))
                            {

                                RecordsFromFile.RemoveAt(0);
                                string[] record;
                                // The target column is the grid column currently shown at the
                                // group's position; when no column holds that position, the group
                                // number minus one is used directly.
                                int colIndex = colIndexList.IndexOf(temp - 1);
                                colIndex = colIndex >= 0 ? colIndex : (temp - 1);
                                bool useActionForAll = false;
                                int colCount = this.textManagerDlg.dataGridTextManager.Columns.Count;
                                // A file for a group beyond the current columns raises the group
                                // count one step at a time; each step runs
                                // intInputNoOfTextGroups_ValueChanged, which adds a column.
                                if (temp > colCount)
                                {
                                    for (int i = colCount + 1; i <= temp; i++)
                                    {
                                        this.textManagerDlg.intInputNoOfTextGroups.Value = i;
                                    }
                                }
                                int index1 = 0;
                                // Grows the grid to at least as many rows as the file has records.
                                this.AddRowCount(RecordsFromFile.Count);
                                while (index1 != RecordsFromFile.Count)
                                {
                                    lineNO++;
                                    // Fields past those the record's font type uses are dropped
                                    // before validation.
                                    record = IgnoreImportDummyData(RecordsFromFile[index1], false).ToArray();
                                    // Converts exported font names back to internal names, then
                                    // known FontInformations keys to the localised names shown in
                                    // the combo.
                                    record[1] = ChangeFontNameFromImport(record[1]);
                                    if (ConfigurationDataBase.FontInformations.ContainsKey(record[1]))
                                    {
                                        record[1] = XMLResourceManager.Default.GetMLString(ConfigurationDataBase.FontInformations[record[1]].MultiLanguageNameKey);
                                    }

                                    if (this.isValidRecord(record))
                                    {
                                        int textId = int.Parse(record[0]);
                                        uint importWindowCharPitch = 0;
                                        uint importWindowSpaceBetLines = 0;
                                        // Line breaks inside the message are turned back into
                                        // CRLF, the inverse of the export.
                                        record[2] = Helper.ReplaceLFToCRLF(record[2]);

                                        if (record[1] == FontNameTypes.Windows.ToString())
                                        {
                                            // A full Windows record supplies pitch and spacing; a
                                            // value that fails its range check falls back to 0.
                                            if (record.Length >= Constants.ImportMaxWinFontTextParam)
                                            {
                                                if (isValidCharPitch(record[8]))
                                                {
                                                    importWindowCharPitch = uint.Parse(record[8]);
                                                }
                                                else
                                                {
                                                    importWindowCharPitch = 0;
                                                }
                                                if (isValidSpaceBetweenLines(record[9]))
                                                {
                                                    importWindowSpaceBetLines = uint.Parse(record[9]);
                                                }
                                                else
                                                {
                                                    importWindowSpaceBetLines = 0;
                                                }

                                            }
                                            else if (record.Length == Constants.ImportMaxWinFontTextParam - 1)// for backward compatibility of the other wanted to import files which are saved using the previouse versions without spacebetline params
                                            {
                                                if (isValidCharPitch(record[8]))
                                                {
                                                    importWindowCharPitch = uint.Parse(record[8]);
                                                }
                                                else
                                                {
                                                    importWindowCharPitch = 0;
                                                }
                                                importWindowSpaceBetLines = 0;
                                            }
                                            else // for backward compatibility if the other wanted to import files which are saved using the previouse versions without extra paarams
                                            {
                                                importWindowCharPitch = 0;
                                                importWindowSpaceBetLines = 0;
                                            }

                                            // The Windows record is rebuilt to exactly
                                            // ImportMaxWinFontTextParam fields, with fields 8 and
                                            // 9 holding the checked pitch and spacing, so the
                                            // comparisons below can read every field.
                                            string[] newRecord = new string[Constants.ImportMaxWinFontTextParam];
                                            for (int ii = 0; ii < Constants.ImportMaxWinFontTextParam; ii++)
                                            {
                                                if (ii != 8 && ii != 9) { newRecord[ii] = record[ii]; }
                                                else if (ii == 8) { newRecord[ii] = importWindowCharPitch.ToString(); }
                                                else if (ii == 9) { newRecord[ii] = importWindowSpaceBetLines.ToString(); }
                                            }

                                            record = new string[Constants.ImportMaxWinFontTextParam];
                                            record = newRecord;
                                        }

                                        // Text IDs are one-based, so the row index is textId - 1.
                                        int quotient = textId - 1; //gets lower bound 

                                        //Add New Row in the Grid if Row Index does not Exist
                                        if (this.textManagerDlg.dataGridTextManager.Rows.Count < textId)
                                        {
                                            AddRowCount(textId);
                                        }

                                        DataGridViewRow gridTextManagerRow = this.textManagerDlg.dataGridTextManager.Rows[quotient];

                                        // An empty target cell takes the imported text without
                                        // asking.
                                        if (this.textManagerDlg.dataGridTextManager.Rows[quotient].Cells[colIndex].Value == null || this.textManagerDlg.dataGridTextManager.Rows[quotient].Cells[colIndex].Value.ToString() == string.Empty)
                                        {
                                            /* For the messageCDC which has the same row index and the same col index as the one from importing, 
                                             * we insert the messageCDC from importing into the table directly.
                                             */
                                            MessageCDC message = new MessageCDC();
                                            message.Message = record[2];
                                            // The font index is the record's display name's
                                            // position in the combo.
                                            message.FontIndex = this.textManagerDlg.cmbBoxFontName.Items.IndexOf(record[1]);
                                            message.FontType = CDC.Helper.GetFontTypeByFontIndexInTextManager(message.FontIndex);
                                            message.FontName = this.textManagerDlg.cmbBoxFontName.Items[message.FontIndex].ToString();
                                            message.MessageColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(record[3]);
                                            if (record[1] == FontNameTypes.Windows.ToString())
                                            {
                                                WindowsFontCDC windowsFontCDC = new WindowsFontCDC();
                                                windowsFontCDC.FaceName = record[4];
                                                windowsFontCDC.CodePage = (int)CDC.Helper.GetWindowsFontCharacterSetFromString(record[5]);
                                                // Sizes are rounded to whole points with
                                                // Convert.ToInt32, which rounds halves to even: 10.5
                                                // becomes 10 and 11.5 becomes 12.
                                                windowsFontCDC.Size = Convert.ToInt32(double.Parse(record[6], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture)).ToString();
                                                windowsFontCDC.StyleName = record[7];
                                                windowsFontCDC.CharacterPitch = importWindowCharPitch;
                                                windowsFontCDC.SpaceBetweenLines = importWindowSpaceBetLines;
                                                windowsFontCDC.WinLogFont.lfFaceName = windowsFontCDC.FaceName;
                                                windowsFontCDC.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(Convert.ToInt32(windowsFontCDC.Size));
                                                windowsFontCDC.WinLogFont.lfCharSet = (byte)windowsFontCDC.CodePage;
                                                char italic = '0';
                                                int lfweight = 0;
                                                // The style name sets the LOGFONT weight and italic
                                                // flag.
                                                Helper.GetFontWeightAndItalic(windowsFontCDC.StyleName, ref lfweight, ref italic);
                                                windowsFontCDC.WinLogFont.lfItalic = (byte)italic;
                                                windowsFontCDC.WinLogFont.lfWeight = lfweight;
                                                windowsFontCDC.WinLogFont = Helper.GetCurrentSelectedFontSettings(windowsFontCDC.WinLogFont);
                                                message.WinFontCDC = windowsFontCDC;
                                            }
                                            // The new entry replaces any existing one at (column,
                                            // row).
                                            this.messageBrowserCDC.MessageRefDic[Tuple.Create(colIndex, textId - 1)] = message;
                                            this.textManagerDlg.dataGridTextManager.Rows[textId - 1].Cells[colIndex].Value =
                                            WNVTextBoxControl.GetEncodingText(message.Message,
                                            Helper.GetEncoding(
                                            message.FontIndex,
                                            eEntityType.E_TEXT,
                                            message.WinFontCDC == null ? 0 : message.WinFontCDC.CodePage),
                                                true, message.FontIndex);
                                        }
                                        else
                                        {
                                            Tuple<int, int> key = Tuple.Create(colIndex, gridTextManagerRow.Index);
                                            /*
                                             * For the messageCDC which has the same row index and the same col index as the one from importing:
                                             * 1. if the table message and the importing one are identical, nothing is done.
                                             * 2. otherwise the user is asked whether the importing one overwrites the old one.
                                             */
                                            string gridContent = this.messageBrowserCDC.MessageRefDic[key].Message;
                                            int gridFont = this.messageBrowserCDC.MessageRefDic[key].FontIndex;
                                            string gridFontName = this.textManagerDlg.cmbBoxFontName.Items[gridFont].ToString();
                                            System.Drawing.Color gridColour = this.messageBrowserCDC.MessageRefDic[key].MessageColor;
                                            string strColourLabel = ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(gridColour);
                                            string strColourWithoutSpace = strColourLabel.Trim();
                                            uint gridcharPitch = 0;
                                            string gridCharacterSet = string.Empty;
                                            string gridFaceName = string.Empty;
                                            string gridSize = string.Empty;
                                            uint gridSpaceBetLines = 0;
                                            string gridStyle = string.Empty;

                                            if (gridFontName == Constants.FontNameWindows)
                                            {
                                                gridcharPitch = this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.CharacterPitch;
                                                gridCharacterSet = Helper.GetCharactersetString(this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.CodePage);
                                                gridFaceName = this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.WinLogFont.lfFaceName;
                                                gridSize = this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.Size;
                                                gridSpaceBetLines = this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.SpaceBetweenLines;
                                                gridStyle = this.messageBrowserCDC.MessageRefDic[key].WinFontCDC.StyleName;
                                            }

                                            // A non-Windows cell identical to the record, or a
                                            // Windows cell identical in every field, is left
                                            // untouched without any prompt.
                                            if (!(gridFontName != FontNameTypes.Windows.ToString()
                                                && record[1] == gridFontName
                                                && record[2] == gridContent
                                                && strColourWithoutSpace.TrimStart('0') == record[3].TrimStart('0')))
                                            {
                                                if (!(gridFontName == FontNameTypes.Windows.ToString()
                                                    && record[1] == gridFontName
                                                    && record[2] == gridContent
                                                    && strColourWithoutSpace.TrimStart('0') == record[3].TrimStart('0')
                                                    && gridFaceName == record[4]
                                                    && gridCharacterSet == record[5]
                                                    && gridSize == record[6]
                                                    && gridStyle == record[7]
                                                    && gridcharPitch.ToString() == record[8]
                                                    && gridSpaceBetLines.ToString() == record[9]))
                                                {
                                                    int paramCount;
                                                    if (gridFontName == FontNameTypes.Windows.ToString())
                                                    {
                                                        paramCount = Constants.ImportMaxWinFontTextParam;
                                                    }
                                                    else
                                                    {
                                                        paramCount = Constants.ImportHeadBasicTextParam;
                                                    }
                                                    // switchedRecords holds the cell's current values in
                                                    // record layout, so the confirmation dialog can show
                                                    // old and new side by side.
                                                    string[] switchedRecords = new string[paramCount];
                                                    switchedRecords[0] = textId.ToString();
                                                    switchedRecords[1] = gridFontName;
                                                    switchedRecords[2] = gridContent;
                                                    switchedRecords[3] = strColourWithoutSpace.ToString();

                                                    if (gridFontName == FontNameTypes.Windows.ToString())
                                                    {
                                                        switchedRecords[4] = gridFaceName;
                                                        switchedRecords[5] = gridCharacterSet;
                                                        switchedRecords[6] = gridSize;
                                                        switchedRecords[7] = gridStyle;
                                                        switchedRecords[8] = gridcharPitch.ToString();
                                                        switchedRecords[9] = gridSpaceBetLines.ToString();
                                                    }
                                                    /* show the confirmation dialog to user to overwrite the default text attributes. */
                                                    if (useActionForAll)
                                                    {
                                                        /* if use action for all, we don't need to show dialog again and again */
                                                        this.InsertDataIntoCDC(temp, record, colIndex, textId, importWindowCharPitch, importWindowSpaceBetLines);
                                                    }
                                                    else
                                                    {
                                                        // A cell whose stored message is empty is
                                                        // overwritten without a prompt.
                                                        if (switchedRecords[2] != string.Empty)
                                                        {
                                                            ImportConfirmationDialogHandler confirmImport = new ImportConfirmationDialogHandler(switchedRecords, record);
                                                            if (
                                                                DialogResult.Yes == confirmImport.importConfirmationDlg.DialogResult ||
                                                                confirmImport.importConfirmationDlg.DialogResult == DialogResult.OK
                                                                )
                                                            {
                                                                this.InsertDataIntoCDC(temp, record, colIndex, textId, importWindowCharPitch, importWindowSpaceBetLines);
                                                                /* if user choose "Yes to all", we will not show the confirm dialog later */
                                                                if (confirmImport.importConfirmationDlg.DialogResult == DialogResult.OK)
                                                                {
                                                                    useActionForAll = true;
                                                                }
                                                            }
                                                            else if (confirmImport.importConfirmationDlg.DialogResult == DialogResult.No)
                                                            {
                                                                /* if user click "no", we will go to next line. */
                                                                index1++;
                                                                continue;
                                                            }
                                                            else if (confirmImport.importConfirmationDlg.DialogResult == DialogResult.Cancel)
                                                            {
                                                                /* if user click "cancel", we will quit from current importing. */
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.InsertDataIntoCDC(temp, record, colIndex, textId, importWindowCharPitch, importWindowSpaceBetLines);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string title = XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportLabel);
                                        string errMsg = XMLResourceManager.Default.GetMLString(Constants.TxtMgrErrMsgImportFileLabel);
                                        errMsg = errMsg.Replace(Constants.refNVTagLabelLinenumber, lineNO.ToString());
                                        string tempContent = string.Empty;
                                        try
                                        {
                                            // Each check runs only while no error has been shown
                                            // yet, so the user sees just the first problem in the
                                            // record; workingCellIndex names the column being
                                            // checked.
                                            workingCellIndex = 1;
                                            if (!this.isValidID(record[0]) && isRecordValid)
                                            {
                                                string firShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportTextIDErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[0]);
                                                MessageBox.Show(firShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                isRecordValid = false;
                                            }
                                            workingCellIndex = 2;
                                            if (!this.isValidFontname(record[1]) && isRecordValid)
                                            {
                                                string secShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportFontNameErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[1]);

                                                MessageBox.Show(secShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                isRecordValid = false;
                                            }
                                            // Wrong field counts are reported for the whole
                                            // record, so the column part of the message is
                                            // replaced with a space.
                                            if (((((record.Length > Constants.ImportHeadBasicTextParam) && (record[1] != FontNameTypes.Windows.ToString())) || ((record.Length < Constants.ImportWinFontTextParam || record.Length > Constants.ImportMaxWinFontTextParam) && (record[1] == FontNameTypes.Windows.ToString()))) && isRecordValid))
                                            {
                                                if ((record.Length > Constants.ImportHeadBasicTextParam) && (record[1] != FontNameTypes.Windows.ToString()))
                                                {
                                                    //the extra para only for Window type font.
                                                    for (int i = Constants.ImportHeadBasicTextParam; i < record.Length; i++)
                                                    {
                                                        if (record[i] != string.Empty)
                                                        {
                                                            MessageBox.Show(errMsg.Replace(", Column: {Column number}", " ").Replace(Constants.refNVTagLabelContentOfErr, XMLResourceManager.Default.GetMLString(Constants.TxtMgrInvalidRecordMessage)), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            isRecordValid = false; break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show(errMsg.Replace(", Column: {Column number}", " ").Replace(Constants.refNVTagLabelContentOfErr, XMLResourceManager.Default.GetMLString(Constants.TxtMgrInvalidRecordMessage)), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    isRecordValid = false;
                                                }
                                            }
                                            workingCellIndex = Constants.ImportColIndexIndexOfColorWindowFontType;
                                            if (!this.isValidColor(record[3]) && isRecordValid)
                                            {
                                                string fouthShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportTextColorErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[3]);
                                                MessageBox.Show(fouthShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                isRecordValid = false;
                                            }
                                            //the verification for the windows type font.
                                            if ((record[1] == FontNameTypes.Windows.ToString()) && isRecordValid)
                                            {
                                                workingCellIndex = Constants.ImportColIndexIndexOfFaceNameWindowsFontType;
                                                if (!this.isValidFaceName(record[4]) && isRecordValid)
                                                {
                                                    string fifthShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                    tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportFaceNameErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[4]);
                                                    MessageBox.Show(fifthShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                    isRecordValid = false;
                                                }
                                                workingCellIndex = Constants.ImportColIndexIndexOfCharSetWindowsFontType;
                                                if (!this.isValidCharSet(record[5]) && isRecordValid)
                                                {
                                                    string chrsetShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                    tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportCharSetErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[5]);
                                                    MessageBox.Show(chrsetShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                    isRecordValid = false;
                                                }
                                                workingCellIndex = Constants.ImportColIndexIndexOfSizeWindowsFontType;
                                                if (!this.isValidFontSize(record[6]) && isRecordValid)
                                                {
                                                    string sizeShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                    tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportFontSizeErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[6]);

                                                    MessageBox.Show(sizeShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                    isRecordValid = false;
                                                }
                                                workingCellIndex = Constants.ImportColIndexIndexOfStyleWindowsFontType;
                                                if (!this.isValidFontStyle(record[7]) && isRecordValid)
                                                {
                                                    string styleShowError = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                    tempContent = XMLResourceManager.Default.GetMLString(Constants.ImportFontStyleErrorMessage).Replace(Constants.ReplaceStrForRuntimeValue, record[7]);
                                                    MessageBox.Show(styleShowError.Replace(Constants.refNVTagLabelContentOfErr, tempContent), title, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    isRecordValid = false;
                                                }
                                            }

                                            // The first invalid record ends this file's import;
                                            // records already imported stay, and the next selected
                                            // file is still processed.
                                            break;
                                        }
                                        catch (Exception ex)
                                        {
                                            // A check that throws, for example on a missing field,
                                            // is reported as a format error at the column being
                                            // checked, unless an error was already shown.
                                            if (isRecordValid)
                                            {
                                                errMsg = XMLResourceManager.Default.GetMLString(Constants.TxtMgrErrMsgImportFileLabel);
                                                errMsg = errMsg.Replace(Constants.refNVTagLabelLinenumber, lineNO.ToString());
                                                errMsg = errMsg.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                                                errMsg = errMsg.Replace(Constants.refNVTagLabelContentOfErr, XMLResourceManager.Default.GetMLString(Constants.ImportFormatErrorMessage));
                                                MessageBox.Show(errMsg, XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportLabel), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(errMsg, ex.StackTrace, ErrorType.Exception), null);
                                            break;
                                        }
                                    }

                                    index1++;
                                }
                            }
                        }
                    }
                    // Update Temp Rows
                    this.UpdateTempMinRows();

                    // Update font and color for current cell
                    this.UpdateFontAndColor(this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex, this.textManagerDlg.dataGridTextManager.CurrentCell.ColumnIndex);

                    // Resizing the Row height for New lines
                    Helper.ResizeRowHeightForMultiLines(this.textManagerDlg.dataGridTextManager, 32, Constants.FontGridTextMaxHeightLessOne, false);

                    // Button control Enable/Disable
                    this.ButtonControlEnableDisable();
                }
                catch (Exception ex)
                {
                    string exMessage;
                    // File access errors such as a locked file show the system's own message.
                    if (ex is IOException)
                    {
                        exMessage = ex.Message;
                        MessageBox.Show(exMessage);
                    }
                    else
                    {
                        exMessage = XMLResourceManager.Default.GetMLString(Constants.TxtMgrErrMsgImportFileLabel);
                        // Other failures are reported as a format error with line and column,
                        // unless a record error was already shown for this file.
                        if (isRecordValid)
                        {
                            //Add Line number and column number and content of error for invalid format.
                            exMessage = exMessage.Replace(Constants.refNVTagLabelLinenumber, lineNO.ToString());
                            exMessage = exMessage.Replace(Constants.refNVTagLabelCoulmnNumber, workingCellIndex.ToString());
                            exMessage = exMessage.Replace(Constants.refNVTagLabelContentOfErr, XMLResourceManager.Default.GetMLString(Constants.ImportFormatErrorMessage));
                            MessageBox.Show(exMessage, XMLResourceManager.Default.GetMLString(Constants.TxtMgrImportLabel), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage, ex.StackTrace, ErrorType.Exception), null);
                }
                finally
                {
                    // Closes the reader when an error happened between opening and closing it;
                    // closing it again after a normal close has no further effect.
                    if (inputfile != null)
                    {
                        inputfile.Close();
                    }
                }
            }
        }

        private string ChangeFontNameFromImport(string oriFontName)
        {
            // Inverse of ChangeFontNameForExport; names it does not know pass through unchanged.
            string fontName = oriFontName;
            if (oriFontName == Constants.FontNameEuropean)
            {
                fontName = FontNameTypes.Western.ToString();
            }
            else if (oriFontName == Constants.FontNameChinese)
            {
                fontName = "Simplified Chinese";
            }
            else if (oriFontName == Constants.FontNameTaiwanese)
            {
                fontName = "Traditional Chinese";
            }
            else if (oriFontName == Constants.FontNameKorean)
            {
                fontName = FontNameTypes.Hangul.ToString();
            }
            return fontName;
        }

        private List<string> IgnoreImportDummyData(List<string> lineArray, bool isGroupHeader)
        {
            List<string> result = lineArray;
            // Header lines keep only their first ImportHeadTextGroupParam fields.
            if (isGroupHeader)
            {
                //TextGroup header have 2 params, ignore other dummy data
                if (lineArray.Count > Constants.ImportHeadTextGroupParam)
                {
                    result = CreateListArray<string>(lineArray, Constants.ImportHeadTextGroupParam);
                }
            }
            else
            {
                // Field 1 is compared with the Windows font name before any import name
                // conversion.
                bool isFontTypeWindows = lineArray.Count >= 1 ? lineArray[1] == Constants.FontNameWindows : false;
                // Non-Windows records are cut to ImportHeadBasicTextParam fields and Windows
                // records to ImportMaxWinFontTextParam fields; shorter lists are returned as they
                // are.
                if (lineArray.Count > Constants.ImportHeadBasicTextParam && !isFontTypeWindows)
                {
                    result = CreateListArray<string>(lineArray, Constants.ImportHeadBasicTextParam);
                }
                else if (lineArray.Count > Constants.ImportMaxWinFontTextParam && isFontTypeWindows)
                {
                    result = CreateListArray<string>(lineArray, Constants.ImportMaxWinFontTextParam);
                }
            }
            return result;
        }

        private List<T> CreateListArray<T>(List<T> originList, int count)
        {
            // Copies the first count items into a new list; callers pass a count no larger than
            // the list's length.
            List<T> result = new List<T>();

            for (int index = 0; index < count; index++)
            {
                result.Add(originList[index]);
            }

            return result;
        }

        private void AddRowCount(int rowNumber)
        {

            //Restrict the number of Rows to 32000 which is the Maximum
            if (rowNumber > Constants.MaxTextGroupRowCount)
            {
                rowNumber = Constants.MaxTextGroupRowCount;
            }
            int currentCount = this.textManagerDlg.dataGridTextManager.Rows.Count;
            // Adds only the missing rows and never removes any.
            if (rowNumber > currentCount)
            {
                this.textManagerDlg.dataGridTextManager.Rows.Add(rowNumber - currentCount);
            }
        }

        private void InsertDataIntoCDC(int GroupNo, string[] data, int columnindex, int TextId, uint charpitch, uint LineSpacing)
        {
            // Builds a fresh entry from an import record and replaces the cell's entry and display
            // text, like the empty-cell path in Import.
            MessageCDC message = new MessageCDC();
            message.Message = data[2];
            // The font index is the record's display name's position in the combo.
            message.FontIndex = this.textManagerDlg.cmbBoxFontName.Items.IndexOf(data[1]);
            message.FontType = CDC.Helper.GetFontTypeByFontIndexInTextManager(message.FontIndex);
            message.FontName = this.textManagerDlg.cmbBoxFontName.Items[message.FontIndex].ToString();

            System.Drawing.Color messageColour = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(data[3]);
            message.MessageColor = messageColour;
            if (data[1] == FontNameTypes.Windows.ToString())
            {
                WindowsFontCDC windowsFontCDC = new WindowsFontCDC();
                windowsFontCDC.CharacterPitch = charpitch;
                windowsFontCDC.CodePage = (int)CDC.Helper.GetWindowsFontCharacterSetFromString(data[5]);
                windowsFontCDC.FaceName = data[4];
                // Sizes are rounded to whole points the same way as in Import.
                windowsFontCDC.Size = Convert.ToInt32(double.Parse(data[6], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture)).ToString();
                windowsFontCDC.SpaceBetweenLines = LineSpacing;
                windowsFontCDC.StyleName = data[7];
                // The LOGFONT is built from scratch from the face name, size, style and character
                // set.
                LOGFONT nLFont = new LOGFONT();
                nLFont.lfFaceName = windowsFontCDC.FaceName;
                nLFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(Convert.ToInt32(windowsFontCDC.Size));
                char italic = '0';
                int lfweight = 0;
                Helper.GetFontWeightAndItalic(windowsFontCDC.StyleName, ref lfweight, ref italic);
                nLFont.lfWeight = lfweight;

                nLFont.lfItalic = (byte)italic;
                nLFont.lfCharSet = (byte)windowsFontCDC.CodePage;

                windowsFontCDC.WinLogFont = nLFont;

                message.WinFontCDC = windowsFontCDC;
            }
            // The one-based text ID becomes the zero-based row of the key.
            Tuple<int, int> key = Tuple.Create(columnindex, TextId - 1);
            this.messageBrowserCDC.MessageRefDic[key] = message;
            this.textManagerDlg.dataGridTextManager.Rows[TextId - 1].Cells[columnindex].Value =
            WNVTextBoxControl.GetEncodingText(message.Message,
            Helper.GetEncoding(
            message.FontIndex,
            eEntityType.E_TEXT,
            message.WinFontCDC == null ? 0 : message.WinFontCDC.CodePage),
                true, message.FontIndex);
        }

        /// <summary>
        /// Import button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.Import();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Get lists of all windows fonts
        /// </summary>
        private void GetListOfWindowsFonts()
        {
            // The screen device context is released in finally whether enumeration succeeds or
            // throws.
            IntPtr dc = IntPtr.Zero;
            try
            {
                // The delegate is stored in a field first, so it stays referenced while the native
                // enumeration calls it.
                EnumFontCallBak = new Win32.EnumFontFamexProcDel(FindAllFonts);
                // A null window handle gives the device context of the whole screen.
                dc = Win32.GetDC(IntPtr.Zero);
                Win32.EnumFonts(dc, null, EnumFontCallBak, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                Win32.ReleaseDC(IntPtr.Zero, dc);
            }
        }

        /// <summary>
        /// To add windows fonts
        /// </summary>
        /// <param name="lpelfe"></param>
        /// <param name="lpntme"></param>
        /// <param name="FontType"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public int FindAllFonts(IntPtr lpelfe, IntPtr lpntme, int FontType, int lParam)
        {
            /* Note: the lpelfe parameter contains information about the font whereas lpntme 
             * contains additional information if the ENUMFONTFAMILIESEX structures (ordinary 
             * font packages will have this set to null)*/

            /* We are only interested in the lpelfe structure */
            LOGFONT lf = (LOGFONT)Marshal.PtrToStructure(lpelfe, typeof(LOGFONT));

            // Each face name is kept once even when enumeration reports it several times.
            if (!installedFontsList.Contains(lf.lfFaceName))
            {
                installedFontsList.Add(lf.lfFaceName);
            }

            // This return value tells the enumeration to carry on to the next font.
            return (int)Win32.DialogReturn.F_CONTINUE;
        }

        private void dataGridTextManager_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                String strValue = string.Empty;
                //Row Header Painting. row header columnindex is -1
                if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                {
                    // The default parts are painted first so only the number is drawn on top.
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                    Rectangle rect = e.CellBounds;
                    rect.Inflate(-2, -2);
                    TextRenderer.DrawText(e.Graphics, ("   " + (e.RowIndex + 1).ToString()).ToString(), e.CellStyle.Font,
                        rect, e.CellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter);
                    // Handled stops the grid from painting the cell again over the custom drawing.
                    e.Handled = true;
                }

                // The default group's header shows a 20 by 20 check icon on its left, with the
                // header text moved 20 pixels to the right.
                if (e.ColumnIndex == defaultColumnIndex && e.RowIndex == -1)
                {
                    strValue = this.textManagerDlg.dataGridTextManager.Columns[e.ColumnIndex].HeaderText;

                    Rectangle rect = e.CellBounds;
                    Rectangle imgRect = rect;

                    imgRect.Width = 20;
                    imgRect.Height = 20;

                    rect.X = rect.X + 20;
                    rect.Width = rect.Width - 20;
                    rect.Inflate(-2, -2);
                    // This header's own fore colour is set transparent while its text is drawn
                    // here in black.
                    this.textManagerDlg.dataGridTextManager.Columns[e.ColumnIndex].HeaderCell.Style.ForeColor = Color.Transparent;
                    e.CellStyle.ForeColor = Color.Black;

                    using (SolidBrush textBrush = new SolidBrush(e.CellStyle.ForeColor))
                    {
                        e.Graphics.DrawString(strValue, e.CellStyle.Font, textBrush, rect.X, rect.Y + 1, StringFormat.GenericTypographic);
                    }
                    // The icon bitmap is disposed once it has been drawn.
                    Bitmap orgImg = WindOINV3.DialogManager.Properties.Resources.Check_icon;
                    e.Graphics.DrawImage(orgImg, imgRect);
                    orgImg.Dispose();
                    e.Handled = true;

                    // All other headers are reset to black, so moving the default group to another
                    // column restores the previous header's text colour.
                    foreach (DataGridViewColumn col in this.textManagerDlg.dataGridTextManager.Columns)
                    {
                        if (col.Index != e.ColumnIndex)
                        {
                            this.textManagerDlg.dataGridTextManager.Columns[col.Index].HeaderCell.Style.ForeColor = Color.Black;
                        }
                    }
                }

                // The top-left corner cell shows the ID label, centred.
                if (e.ColumnIndex == -1 && e.RowIndex == -1)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                    Rectangle rect = e.CellBounds;
                    rect.Inflate(-2, -2);
                    TextRenderer.DrawText(e.Graphics, Constants.IDLabel, e.CellStyle.Font,
                        rect, e.CellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event hander for DataGridTextManager ColumnHeaderMouseClick 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right clicks open the header menu.
                if (e.Button == MouseButtons.Right)
                {
                    AdvanceContextMenu advCntMenu = new AdvanceContextMenu();
                    ToolStripMenuItem item = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString(Constants.TxtMgrMarkAsDefaultGroup));
                    item.Click += new EventHandler(this.menuItm_Mark_Default_Group_Click);
                    advCntMenu.Items.Add(item);

                    item = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextGroupSettings));
                    item.Click += new EventHandler(this.menuItm_Text_Group_Settings_Click);
                    advCntMenu.Items.Add(item);

                    // Marking the current default group again is disabled.
                    if (e.ColumnIndex == defaultColumnIndex)
                    {
                        advCntMenu.Items[0].Enabled = false;
                    }
                    // The header position is stored for the menu handlers, which run after this
                    // method returns.
                    this.row = e.RowIndex;
                    this.column = e.ColumnIndex;
                    advCntMenu.Show(this.textManagerDlg.dataGridTextManager, new System.Drawing.Point(this.textManagerDlg.dataGridTextManager.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X + e.X, this.textManagerDlg.dataGridTextManager.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y + e.Y));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void menuItm_Mark_Default_Group_Click(object sender, EventArgs e)
        {
            try
            {
                // DefaultTextGroup is the one-based display position, not the grid column index.
                this.defaultColumnIndex = this.column;
                int colIndex = colIndexList[this.column];
                this.messageBrowserCDC.DefaultTextGroup = colIndex + 1;
                // Repaint moves the check icon to the new default header.
                this.textManagerDlg.dataGridTextManager.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle Text group settings event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItm_Text_Group_Settings_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the same group settings as double-clicking the header.
                this.InvokeTextGroupSettngDialog(this.row, this.column);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// CellEndEdit event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridTextManager_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Writes the edited text into MessageRefDic first, so the row limit and button
                // states below see the new text.
                this.UpdateInformationInCDC(e.RowIndex, e.ColumnIndex);

                // Update MinRows temporarily
                this.UpdateTempMinRows();

                // Only a non-null value is measured to adjust the row height for multi-line text.
                if (this.textManagerDlg.dataGridTextManager[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    // Resizing the Row height for New lines
                    Helper.ResizeHeightByCell(this.textManagerDlg.dataGridTextManager, this.textManagerDlg.dataGridTextManager[e.ColumnIndex, e.RowIndex].Value.ToString(), e.RowIndex, 32, Constants.FontGridTextMaxHeightLessOne, false);
                }

                // button control enable/disable
                this.ButtonControlEnableDisable();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// DataGridTextManagerMaxCellNotDeleted
        /// </summary>
        private void DataGridTextManagerMaxCellNotDeleted()
        {
            // Finds the lowest row that must survive: the kept minimum, the edited row, the
            // highest selected row and the last visible row, whichever is largest.
            int minIdx = this.tempminRows;
            bool wasEditing = false;

            // While a cell is being edited its row is kept too.
            if (this.textManagerDlg.dataGridTextManager.EditingControl != null)
            {
                wasEditing = true;
                int rowIdx = this.textManagerDlg.dataGridTextManager.CurrentRow.Index;
                if (minIdx < rowIdx)
                {
                    minIdx = rowIdx;
                }
            }

            this.selectedMaxRows = 0;
            foreach (DataGridViewCell cell in textManagerDlg.dataGridTextManager.SelectedCells)
            {
                if (this.selectedMaxRows < cell.RowIndex)
                {
                    this.selectedMaxRows = cell.RowIndex;
                }
            }

            if (this.selectedMaxRows > minIdx)
            {
                minIdx = this.selectedMaxRows;
            }

            // The rows currently on screen are kept. With tempminRows 49, highest selected row 120
            // and rows 300 to 319 shown, minIdx becomes 320 and rows past 320 are removed.
            int displayedCount = this.textManagerDlg.dataGridTextManager.DisplayedRowCount(false);
            int firstDisplayedRow = this.textManagerDlg.dataGridTextManager.FirstDisplayedCell.RowIndex;
            if (firstDisplayedRow + displayedCount > minIdx)
            {
                minIdx = firstDisplayedRow + displayedCount;
            }

            // Edit mode is entered again, selecting all text, for a cell that was being edited.
            if (wasEditing)
            {
                this.textManagerDlg.dataGridTextManager.BeginEdit(true);
            }
            this.DeleteRows(minIdx, false);
        }


        /// <summary>
        /// To update information in CDC
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void UpdateInformationInCDC(int rowIndex, int columnIndex)
        {
            // Starts from the cell's stored message data or from what GetMessageCDC returns for an
            // empty cell.
            MessageCDC cdc = this.messageBrowserCDC.GetMessageCDC(columnIndex, rowIndex);
            Tuple<int, int> key = Tuple.Create(columnIndex, rowIndex);

            if (this.textManagerDlg.dataGridTextManager.Rows[rowIndex].Cells[columnIndex].Value != null)
            {
                // The typed text becomes the message, and the cell then shows it through
                // GetEncodingText with the encoding recorded when editing began.
                cdc.Message = this.textManagerDlg.dataGridTextManager.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                this.textManagerDlg.dataGridTextManager.Rows[rowIndex].Cells[columnIndex].Value =
                WNVTextBoxControl.GetEncodingText(cdc.Message, textEncoding, true, cdc.FontIndex);
            }
            else
            {
                // A cleared cell keeps its font and colour data with an empty message.
                cdc.Message = string.Empty;
            }

            // An entry that IsEmptyMessageCDC reports as empty is removed; any other entry is
            // added or replaced.
            if (cdc.IsEmptyMessageCDC())
            {
                if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                {
                    this.messageBrowserCDC.MessageRefDic.Remove(key);
                }
            }
            else
            {
                if (this.messageBrowserCDC.MessageRefDic.ContainsKey(key))
                {
                    this.messageBrowserCDC.MessageRefDic[key] = cdc;
                }
                else
                {
                    this.messageBrowserCDC.MessageRefDic.Add(key, cdc);
                }
            }
        }

        /// <summary>
        /// To Show tag browserdialog for  device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTxtGrpValueOfDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device browser limited to word devices with the "WORD_R_RW" access
                // type.
                NV3HelperFunctions.ShowTCEDialogForAll(textManagerDlg.txtBoxTxtGrpValueOfDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event handler for jump button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnJump_Click(object sender, EventArgs e)
        {
            try
            {
                this.Jump();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle jump button click event
        /// </summary>
        public void Jump()
        {
            // The jump value is a one-based text ID.
            int jumpIndex = this.textManagerDlg.intInputJump.Value;
            int count = this.textManagerDlg.dataGridTextManager.Rows.Count;

            // Rows are added when the target ID lies past the grid's last row.
            if (jumpIndex > count)
            {
                this.textManagerDlg.dataGridTextManager.Rows.Add(jumpIndex - count);
            }

            this.textManagerDlg.dataGridTextManager.ClearSelection();
            // The first column of the target row becomes selected, displayed first and current.
            this.textManagerDlg.dataGridTextManager.Rows[jumpIndex - 1].Cells[0].Selected = true;
            this.textManagerDlg.dataGridTextManager.FirstDisplayedCell = this.textManagerDlg.dataGridTextManager.Rows[jumpIndex - 1].Cells[0];
            this.textManagerDlg.dataGridTextManager.Refresh();
            this.textManagerDlg.dataGridTextManager.Focus();
            this.textManagerDlg.dataGridTextManager.CurrentCell = this.textManagerDlg.dataGridTextManager.Rows[jumpIndex - 1].Cells[0];

            // When the grid holds exactly one row more than MaxTextGroupRowCount, that last row is
            // made read-only and grey.
            if (this.textManagerDlg.dataGridTextManager.RowCount == Constants.MaxTextGroupRowCount + 1)
            {
                this.textManagerDlg.dataGridTextManager.Rows[Constants.MaxTextGroupRowCount].ReadOnly = true;
                this.textManagerDlg.dataGridTextManager.Rows[Constants.MaxTextGroupRowCount].DefaultCellStyle.BackColor = Color.Gray;
                this.textManagerDlg.dataGridTextManager.Rows[Constants.MaxTextGroupRowCount].DefaultCellStyle.SelectionBackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Number of Grid Groups value changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intInputNoOfTextGroups_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Equal values mean nothing to do; this also covers the value set by Init.
                if (((IntegerInput)sender).Value == this.textManagerDlg.dataGridTextManager.ColumnCount)
                {
                    return;
                }
                int groupCount = ((IntegerInput)sender).Value;
                int colCount = this.textManagerDlg.dataGridTextManager.ColumnCount;
                if (groupCount > colCount)
                {
                    // New columns are added one at a time with headers of the form "4-<label> 4"
                    // and registered in GroupNameDic.
                    for (int i = colCount + 1; i <= groupCount; i++)
                    {
                        string langstring = XMLResourceManager.Default.GetMLString(Constants.TxtMgrGroupLabel);
                        string key = i.ToString() + "-" + langstring + " " + i.ToString();
                        this.textManagerDlg.dataGridTextManager.Columns.Add(key, key);
                        this.messageBrowserCDC.GroupNameDic[i - 1] = key;

                        int displayedRowCount = this.textManagerDlg.dataGridTextManager.DisplayedRowCount(false);

                        // Visible rows of the new column show any existing entry's raw message.
                        for (int index = this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex; index < this.textManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex + displayedRowCount; index++)
                        {
                            if (this.messageBrowserCDC.MessageRefDic.ContainsKey(Tuple.Create(i - 1, index)))
                            {
                                this.textManagerDlg.dataGridTextManager[i - 1, index].Value = this.messageBrowserCDC.MessageRefDic[Tuple.Create(i - 1, index)].Message;
                            }
                        }
                        // Every new column takes the saved width for index groupCount - 1, the
                        // last of the new groups.
                        this.textManagerDlg.dataGridTextManager.Columns[i - 1].Width = ConfigurationDataBase.Default.GetTextManagerColumnHeaderWidth(groupCount - 1);
                        this.textManagerDlg.dataGridTextManager.Columns[i - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        if (!this.colIndexList.Contains(i - 1))
                        {
                            this.colIndexList.Add(i - 1);
                        }
                    }

                    // Groups shown again are taken off the pending deletion list.
                    for (int i = 0; i < this.GroupsToBeDeleted.Count; i++)
                    {
                        for (int j = 0; j < this.textManagerDlg.dataGridTextManager.Columns.Count; j++)
                        {
                            if (this.textManagerDlg.dataGridTextManager.Columns[j].Visible)
                            {
                                if (this.GroupsToBeDeleted.Contains(j + 1))
                                {
                                    this.GroupsToBeDeleted.Remove(j + 1);
                                }
                            }
                        }
                    }

                    // After a cancelled deletion, the group that is back is no longer pending.
                    if (!this.isGroupDelete)
                    {
                        this.GroupsToBeDeleted.Remove(groupCount);
                    }
                }
                else
                {
                    // indexMoveDic records, for each remaining position, which old column's data
                    // belongs there; it stays the identity unless a removed column sat left of its
                    // display position.
                    bool swapIndex = false;
                    List<int> indexMoveDic = new List<int>();

                    for (int i = 0; i < this.colIndexList.Count; i++)
                    {
                        indexMoveDic.Add(i);
                    }

                    List<int> originalIndexMoveDic = null;
                    // Removes groups from the highest display position down to groupCount + 1.
                    for (int i = colCount; i > groupCount; i--)
                    {
                        // Finds the grid column shown at display position i - 1.
                        int index = this.colIndexList.IndexOf(i - 1);
                        // A column shown at position i - 1 but stored at a lower index means the
                        // columns after it move left by one, so their data must move in the CDC.
                        if (index < i - 1)
                        {
                            swapIndex = true;
                            originalIndexMoveDic = new List<int>(indexMoveDic);

                            for (int j = index; j < i - 1; j++)
                            {
                                indexMoveDic[j] = originalIndexMoveDic[j + 1];
                            }

                            indexMoveDic[i - 1] = originalIndexMoveDic[index];
                        }

                        string key = this.textManagerDlg.dataGridTextManager.Columns[index].Name;
                        this.textManagerDlg.dataGridTextManager.Columns.Remove(key);
                        this.colIndexList.RemoveAt(index);
                        // The removed group's number is added once to the pending deletion list,
                        // which DeleteGroups applies on OK.
                        if (!this.GroupsToBeDeleted.Contains(i))
                        {
                            GroupsToBeDeleted.Add(i);
                        }

                        // Removing the default group makes the column at display position 0 the
                        // default, so DefaultTextGroup becomes 1.
                        if (this.defaultColumnIndex == index)
                        {
                            this.defaultColumnIndex = this.colIndexList.IndexOf(0);
                            this.messageBrowserCDC.DefaultTextGroup = 1;
                            this.textManagerDlg.dataGridTextManager.Refresh();
                        }
                        else if (this.defaultColumnIndex > index)
                        {
                            this.defaultColumnIndex = this.defaultColumnIndex - 1;
                        }
                    }

                    // The CDC keys are remapped only when columns actually shifted.
                    if (swapIndex)
                    {
                        this.ArrangeCDCforSwappedColumns(indexMoveDic);
                    }
                }

                // The switch device controls depend on whether more than one group exists.
                this.EnableDisableDeviceControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To enable or disable device controls
        /// </summary>
        public void EnableDisableDeviceControls()
        {
            // In reuse or copy-paste mode the locked layout is left unchanged.
            if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsCopyPaste) return;

            // With a single group there is nothing to switch, so the device controls are disabled
            // and the device text is cleared.
            if (this.textManagerDlg.intInputNoOfTextGroups.Value == 1)
            {
                this.textManagerDlg.lblSwitchTextGroup.Enabled = false;
                this.textManagerDlg.txtBoxTxtGrpValueOfDevice.Enabled = false;
                this.textManagerDlg.txtBoxTxtGrpValueOfDevice.Text = string.Empty;
                this.textManagerDlg.btnTxtGrpValueOfDevice.Enabled = false;

            }
            else
            {
                this.textManagerDlg.lblSwitchTextGroup.Enabled = true;
                this.textManagerDlg.txtBoxTxtGrpValueOfDevice.Enabled = true;
                this.textManagerDlg.btnTxtGrpValueOfDevice.Enabled = true;
            }
        }

        /// <summary>
        /// To enable or disable windows font controls
        /// </summary>
        public void EnableDisableWindowsControls()
        {
            // In reuse or copy-paste mode the locked layout is left unchanged.
            if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsCopyPaste) return;

            bool isEnable = false;
            // The Windows font controls are enabled only while the combo shows the Windows font
            // name.
            if (this.textManagerDlg.cmbBoxFontName.Text.Equals(Constants.FontNameWindows))
            {
                isEnable = true;
            }

            this.textManagerDlg.btnChange.Enabled = isEnable;
            this.textManagerDlg.labelFont.Enabled = isEnable;
            this.textManagerDlg.lblFaceName.Enabled = isEnable;
            this.textManagerDlg.labelSize.Enabled = isEnable;
            this.textManagerDlg.lblSize.Enabled = isEnable;
            this.textManagerDlg.labelStyle.Enabled = isEnable;
            this.textManagerDlg.lblStyle.Enabled = isEnable;
            this.textManagerDlg.labelCharacterSet.Enabled = isEnable;
            this.textManagerDlg.lblCharacterSet.Enabled = isEnable;
            this.textManagerDlg.labelCharacterPitch.Enabled = isEnable;
            this.textManagerDlg.labelSpaceBetweenLines.Enabled = isEnable;
            this.textManagerDlg.intInputCharacterPitch.Enabled = isEnable;
            this.textManagerDlg.intInputSpaceBetween.Enabled = isEnable;
        }

        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing without OK drops the working copy; textManagerDlg_FormClosing still
                // saves the layout.
                this.textManagerDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// OK Button Click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In reuse or copy-paste mode the selected row's text in the displayed group
                // decides the result.
                if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsCopyPaste)
                {
                    // An empty cell in the displayed group is accepted at once as the chosen text
                    // ID.
                    if (textManagerDlg.dataGridTextManager.Rows[textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex].Cells[WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex].Value == null ||
                        string.IsNullOrEmpty(textManagerDlg.dataGridTextManager.Rows[textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex].Cells[WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex].Value.ToString()))
                    {
                        this.currentTextID = textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex + 1;
                    }
                    else
                    {
                        // An occupied cell needs confirmation; No returns and keeps the dialog
                        // open.
                        if (MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString(Constants.REUSE_SCREEN_SCREEN_NAME_TEXT_MANAGER_ERROR_50),
                        (textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex + 1)),
                        XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextManagerLabel),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.currentTextID = textManagerDlg.dataGridTextManager.SelectedCells[0].RowIndex + 1;
                        }
                        else return;
                    }
                }

                // Device checks apply only in normal editing mode.
                if (!GlobalFunctions.IsReuseScreen && !GlobalFunctions.IsCopyPaste)
                {
                    if (!this.ValidateDevice(this.textManagerDlg.txtBoxTxtGrpValueOfDevice)) return;
                }

                // A cancelled group deletion stops OK and keeps the dialog open.
                if (!this.DeleteGroups())
                {
                    return;
                }

                // The group count is taken from the input, after DeleteGroups has set it from
                // GroupNameDic.
                this.messageBrowserCDC.NumberOfTextGroups = this.textManagerDlg.intInputNoOfTextGroups.Value;

                //To add new Symbol, else it will show empty string in tcedialog
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(textManagerDlg.txtBoxTxtGrpValueOfDevice.Text);

                // The switch device is stored in CDC form from the validated text.
                this.messageBrowserCDC.SwitchTextGroup = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.textManagerDlg.txtBoxTxtGrpValueOfDevice.Text);

                // Dragged columns reorder GroupNameDic and MessageRefDic so the stored group order
                // matches what the user sees.
                if (this.IsSwappedColumn())
                {
                    this.ToSetSwappedColumns(); //update MessageCDC if textgroup order has changed
                }
                // Each font index used by any text is passed once to set the default font
                // settings.
                List<int> fonts = this.messageBrowserCDC.MessageRefDic.ToList().Select(cdc => cdc.Value.FontIndex).ToList().Distinct().ToList();

                WNVScreenEntityManager.Default.SetFontSettingsDafaultValueForTextManager(fonts, WNVManager.Default.CommunicationCDC);

                // In selected-text mode the final current row becomes the selected text ID.
                if (isSelected && this.textManagerDlg.dataGridTextManager.CurrentCell != null)
                {
                    this.messageBrowserCDC.SelectedTextID = this.textManagerDlg.dataGridTextManager.CurrentCell.RowIndex + 1;
                }

                // The working copy replaces the shared CDC only now, so Cancel leaves the shared
                // data untouched.
                WNVManager.Default.MessageBrowserCDC = this.messageBrowserCDC;
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.MessageBrowserCDC);

                // Text group names are reloaded from group 0 when only one group remains or the
                // displayed group lies beyond the new count.
                if (WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups == 1 || WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups - 1 < WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex)
                {
                    WNVScreenEntityManager.Default.MainForm.LoadTextGroupNames(0, true);
                }

                WNVScreenEntityManager.Default.MainForm.LoadTextGroupNames(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, true);

                WNVScreenEntityManager.Default.UpdateComponentTextForTextId();

                // Marks the shared CDC as modified and closes the dialog with OK.
                WNVManager.Default.MessageBrowserCDC.IsModified = true;
                this.textManagerDlg.DialogResult = DialogResult.OK;
                this.textManagerDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To check if swaped columns
        /// </summary>
        /// <returns></returns>
        private bool IsSwappedColumn()
        {
            bool retVal = false;

            // True as soon as any column's display position differs from its index.
            for (int idx = 0; idx < this.colIndexList.Count; idx++)
            {
                if (this.colIndexList[idx] != idx)
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// To set swapped columns
        /// </summary>
        private void ToSetSwappedColumns()
        {
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();

            // Copies the columns out so they can be sorted by display order.
            foreach (DataGridViewColumn col in this.textManagerDlg.dataGridTextManager.Columns)
            {
                cols.Add(col);
            }

            List<DataGridViewColumn> sortedCols = cols.OrderBy(a => a.DisplayIndex).ToList();

            // colIndexList is rebuilt so entry k holds the index of the column shown k-th. With
            // three columns and column 2 dragged to the front, it becomes [2, 0, 1].
            this.colIndexList.Clear();
            for (int i = 0; i < sortedCols.Count; i++)
            {
                this.colIndexList.Add(sortedCols[i].Index);
            }

            this.ArrangeCDCforSwappedColumns(this.colIndexList);
        }

        /// <summary>
        /// To arrange CDC for swapped columns
        /// </summary>
        /// <param name="arrangeList"></param>
        private void ArrangeCDCforSwappedColumns(List<int> arrangeList)
        {
            // Snapshot of the old names, because entries are overwritten while reading from it.
            Dictionary<int, string> groupNameDic = new Dictionary<int, string>(this.messageBrowserCDC.GroupNameDic);

            // Rearrange messageBrowserCDC.GroupNameDic as the new column order
            for (int idx = 0; idx < arrangeList.Count; idx++)
            {
                if (arrangeList[idx] != idx)
                {
                    this.messageBrowserCDC.GroupNameDic[idx] = groupNameDic[arrangeList[idx]];
                }
            }


            // Rearrange messageBrowserCDC.MessageRefDic as the new column order
            List<int> invertArrangeList = new List<int>();
            // Inverse mapping from old column to new position; for [2, 0, 1] it is [1, 2, 0].
            for (int idx = 0; idx < arrangeList.Count; idx++)
            {
                invertArrangeList.Add(arrangeList.IndexOf(idx));
            }

            Dictionary<Tuple<int, int>, MessageCDC> MessageRefDic = new Dictionary<Tuple<int, int>, MessageCDC>();

            // Every key moves to its new column and keeps its row, so with [1, 2, 0] a text at (2,
            // 5) moves to (0, 5); columns outside the mapping keep their keys.
            foreach (Tuple<int, int> tuple in this.messageBrowserCDC.MessageRefDic.Keys)
            {
                if (invertArrangeList.Contains(tuple.Item1) && invertArrangeList[tuple.Item1] != tuple.Item1)
                {
                    Tuple<int, int> newTuple = Tuple.Create(invertArrangeList[tuple.Item1], tuple.Item2);
                    MessageRefDic.Add(newTuple, this.messageBrowserCDC.MessageRefDic[tuple]);
                }
                else
                {
                    MessageRefDic.Add(tuple, this.messageBrowserCDC.MessageRefDic[tuple]);
                }
            }

            // The rebuilt dictionary replaces the old one only after every key has been moved.
            this.messageBrowserCDC.MessageRefDic = MessageRefDic;
        }

        private bool ValidateDevice(TextBox txtBox)
        {
            bool ret = false;
            string returnVal = string.Empty;
            string noneMsg = XMLResourceManager.Default.GetMLString(Constants.SwitchTextGroupDeviceErrorMessage);
            string testManagerStr = XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextManagerLabel);
            string deviceInvStr = XMLResourceManager.Default.GetMLString(Constants.DeviceIsInvalid);
            // A device is needed only when more than one group exists; with one group validation
            // always passes.
            if (this.textManagerDlg.intInputNoOfTextGroups.Value != 1)
            {
                // An empty device shows a notice; OK accepts the empty device and Cancel stops OK.
                if (string.IsNullOrEmpty(txtBox.Text))
                {
                    ret = (System.Windows.Forms.DialogResult.Cancel != System.Windows.Forms.MessageBox.Show(noneMsg, testManagerStr, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information));
                }
                else if (NV3HelperFunctions.ValidateDeviceAddressInTCE(txtBox.Text, "WORD_R_RW", out returnVal, false, false))
                {
                    txtBox.Text = returnVal;
                    ret = true;
                }
                else
                {
                    // An invalid device keeps any partial text the validator returned, gets focus
                    // and shows an error.
                    if (!string.IsNullOrEmpty(returnVal))
                    {
                        txtBox.Text = returnVal;
                    }
                    txtBox.Focus();
                    System.Windows.Forms.MessageBox.Show(deviceInvStr, testManagerStr, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        private bool DeleteGroups()
        {
            string message = string.Empty;
            // Sorted so the prompt lists group numbers in order, for example "2, 4".
            this.GroupsToBeDeleted.Sort();
            for (int index = 0; index < this.GroupsToBeDeleted.Count; index++)
            {
                if (index != this.GroupsToBeDeleted.Count - 1)
                {
                    message += this.GroupsToBeDeleted[index].ToString() + ", ";
                }
                else
                {
                    message += this.GroupsToBeDeleted[index].ToString();
                }
            }
            // An empty list means no group was removed, so nothing needs confirming.
            if (!string.IsNullOrEmpty(message))
            {
                if (MessageBox.Show(
                    XMLResourceManager.Default.GetMLString(Constants.TxtMgrGroupErrMsgDeleteLabel).Replace(Constants.refTagRow, message),
                    XMLResourceManager.Default.GetMLString(Constants.TxtMgrTextManagerLabel),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    // Group names are first reset from the current column names by column index.
                    for (int index = 0; index < this.textManagerDlg.dataGridTextManager.ColumnCount; index++)
                    {
                        this.messageBrowserCDC.GroupNameDic[index] = this.textManagerDlg.dataGridTextManager.Columns[index].Name;
                    }
                    for (int index = 0; index < this.GroupsToBeDeleted.Count; index++)
                    {
                        // Removes every text of each pending group, along with that group's name
                        // at its zero-based key.
                        List<Tuple<int, int>> deletedKeys = Helper.GetKeysByGroupID(this.messageBrowserCDC.MessageRefDic.Keys.ToList(), GroupsToBeDeleted[index]);
                        foreach (Tuple<int, int> deletedKey in deletedKeys)
                        {
                            this.messageBrowserCDC.MessageRefDic.Remove(deletedKey);
                        }
                        this.messageBrowserCDC.GroupNameDic.Remove(GroupsToBeDeleted[index] - 1);
                    }
                    // The group count becomes the number of remaining names.
                    this.messageBrowserCDC.NumberOfTextGroups = this.messageBrowserCDC.GroupNameDic.Count;
                    return true;
                }
                else
                {
                    this.messageBrowserCDC.NumberOfTextGroups = this.messageBrowserCDC.GroupNameDic.Count;
                    // Cancelling leaves the texts in place and clears isGroupDelete, so OK stops
                    // and groups added back later leave the pending list.
                    this.isGroupDelete = false;
                    return false;
                }
            }

            return true;
        }
        private void SetImportExoprtFileType(int fileTypeIndex)
        {
            // The zero-based file type is saved in the user settings, shared by import and export.
            ConfigurationDataBase.Default.SetValueForIniFile(Constants.SettingFile, Constants.UserSettings, "TextManagerImportExportFileType", fileTypeIndex);
        }

        private int GetImportExoprtFileType()
        {
            // Reads the last file type used, 0 (tab-separated text) when none is saved.
            return ConfigurationDataBase.Default.GetValueForIniFile(Constants.SettingFile, Constants.UserSettings, "TextManagerImportExportFileType", 0);
        }
        #endregion Methods

    }
}
