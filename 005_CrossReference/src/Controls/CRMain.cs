/*
 * Shows two read-only cross-reference grids: one bound to the active document's LDR_CROSSREFERENCE
 * table and one to its WNV_CROSSREFERENCE table. It lays out their panels by the program file's
 * type. Loading the control hooks the grids' binding events. Each time a grid finishes binding,
 * its columns get non-filtering auto-filter header cells and internal columns are hidden; the LDR
 * grid also takes the ladder or FBD column set, with visibility and widths read from
 * ConfigManager's display settings. Context-menu check items and column resizes write back into
 * those same settings, so that settings object is state shared by the grids and the menus. Clicks,
 * double-clicks and row entry on the LDR grid are passed on through public events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;


using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Common;
using Data;
using TCE.ICore;
using TCE.ICore.EvtArgs;
using Common.DataGridViewAutoFilter;
using Config;
using DevComponents.DotNetBar;
using Common.Multilang;
namespace CrossReference.Controls
{
    public partial class CRMain : UserControl
    {
        /// <summary>
        /// Raised from the LDR grid's CellMouseClick with that grid as sender and the original
        /// arguments; the WNV grid raises none of these events.
        /// </summary>
        public event EventHandler<DataGridViewCellMouseEventArgs> CRWGridCellClick;
        /// <summary>
        /// Raised on a double-click of the LDR grid only while a row is selected, and always with
        /// null arguments, so subscribers must read the selected row from the sender grid.
        /// </summary>
        public event EventHandler<DataGridViewCellMouseEventArgs> CRWGridCellDoubleClick;
        /// <summary>
        /// Raised on the LDR grid's RowEnter only while it has a selected row; with FullRowSelect
        /// on and MultiSelect off, that is at most one row.
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> CRWGridRowChanged;

        #region Variables


        /// <summary>
        /// Copied from CrossRefManager's singleton in the constructor and used by
        /// RefreshCrossReference to reach the active document; both clear methods set it to null,
        /// and only the constructor assigns it.
        /// </summary>
        private DocumentManager docMgr = null;
        /// <summary>
        /// Holds the table last fetched for the LDR grid; the grid itself is bound through a
        /// BindingSource, so replacing or nulling this field does not rebind the grid.
        /// </summary>
        private DataTable dtLDRCref = null;
        private DataTable dtWNVCRef = null;
        private bool isEditorControl = false;
        /// <summary>
        /// While true, ClearEditorData and ClearData return at once, so the tables, bindings and
        /// event subscribers all stay in place.
        /// </summary>
        private bool isLocked = false;
        private string columnBlockType = string.Empty;
        private string columnParemeter = string.Empty;
        private string columnProgramName = string.Empty;
        private string columnDataType = string.Empty;
        /// <summary>
        /// Tells BindingCtxtChanged which grid's columns to reformat; BOTH formats the WNV grid
        /// first and then the LDR grid.
        /// </summary>
        private enum GridName
        {
            LDR,
            WNV,
            BOTH
        }
        #endregion
        
        #region Construction

        public CRMain()
        {
            // Must run first, since the following lines reach into the panels that
            // InitializeComponent creates.
            InitializeComponent();
            // Hides both panels' title bars so each grid fills its panel below the splitter
            // layout; the titles set in InitializeComponent stay unseen.
            LDRPanel.TitlePanel.Visible = false;
            WNVPanel.TitlePanel.Visible = false;
            // The manager reference is read once here; if CrossRefManager later holds a different
            // one, this control keeps the old one.
            DocMgr = CrossRefManager.Instance.DocMgr;
            // Grid hooks and string localisation wait for Load instead of running in the
            // constructor.
            this.Load += new EventHandler(CRMain_Load);
        }

        #endregion
        #region Properties

        private DocumentManager DocMgr
        {
            get { return docMgr; }
            set { docMgr = value; }
        }

        /// <summary>
        /// The public setter only swaps the stored table; the grid stays bound to the BindingSource
        /// made by RefreshCrossReference.
        /// </summary>
        public DataTable LDRCRefTable
        {
            get { return dtLDRCref; }
            set { dtLDRCref = value; }
        }

        public DataTable WNVCRefTable
        {
            get { return dtWNVCRef; }
            set { dtWNVCRef = value; }
        }

        public bool IsEditorControl
        {
            get { return isEditorControl; }
            set { isEditorControl = value; }
        }

        /// <summary>
        /// Set by the host to freeze the control against ClearEditorData and ClearData.
        /// </summary>
        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Called once from CRMain_Load; calling it again would attach every handler a second time,
        /// so each binding would format its grid twice.
        /// </summary>
        private void InitializeGrid()
        {
            this.LDRCRefGrid.BindingContextChanged += new System.EventHandler(this.LDRCRefGrid_BindingContextChanged);
            this.WNVCRefGrid.BindingContextChanged += new System.EventHandler(this.WNVCRefGrid_BindingContextChanged);
            this.LDRCRefGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.LDRCRefGrid_DataBindingComplete);
            this.WNVCRefGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.WNVCRefGrid_DataBindingComplete);
        }

        /// <summary>
        /// Wraps each column's current header cell in an auto-filter header cell and then turns
        /// filtering and sorting off, so rows are never reordered or filtered from the headers.
        /// Because it runs on both BindingContextChanged and DataBindingComplete, it may run
        /// several times over the same columns.
        /// </summary>
        private void BindingCtxtChanged(GridName gridName)
        {
            //if all the grids are to be formatted
            if (gridName == GridName.BOTH || gridName == GridName.WNV)
            {
                foreach (DataGridViewColumn column in this.WNVCRefGrid.Columns)
                {
                    column.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(column.HeaderCell);
                    ((DataGridViewAutoFilterColumnHeaderCell)column.HeaderCell).FilteringEnabled = false;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            if (gridName == GridName.BOTH || gridName == GridName.LDR)
            {
                foreach (DataGridViewColumn column in this.LDRCRefGrid.Columns)
                {
                    // POINT is the column SelectCrossReferenceRow matches element coordinates
                    // against; it stays in the data for that lookup but is kept out of view
                    // together with PROGRAMID.
                    if (column.Name == Common.Defines.LDRCROSSSECTION.POINT || column.Name == Common.Defines.LDRCROSSSECTION.PROGRAMID)
                        column.Visible = false;
                    column.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(column.HeaderCell);
                    ((DataGridViewAutoFilterColumnHeaderCell)column.HeaderCell).FilteringEnabled = false;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            // This hiding runs whichever grid was asked for; Contains guards it because the bound
            // WNV table need not have columns with these localized names.
            if (this.WNVCRefGrid.Columns.Contains(ResourceManager.Instance.GetString("SETTING_NAME_0")))
                this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SETTING_NAME_0")].Visible = false;
            if (this.WNVCRefGrid.Columns.Contains(ResourceManager.Instance.GetString("OBJECT_NO_0")))
                this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("OBJECT_NO_0")].Visible = false; ;
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Sets Enabled only on the direct children (the two panels and the splitter); a disabled
        /// panel also disables the grid inside it.
        /// </summary>
        public void EnableControls(bool state)
        {
            foreach (Control control in this.Controls)
                control.Enabled = state;
        }

        public void TCEHeaderInfo_ProgramFileChanged(Object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Finds the first LDR row whose program id, rung and point cells equal the arguments when
        /// compared as strings. The point is formatted as "X,Y" with no space, so program 2, rung
        /// 14 and Point(3, 1) match a row holding "2", "14" and "3,1".
        /// </summary>
        public void SelectCrossReferenceRow(int programID,int RungNo,Point elementPoint)
        {
            foreach (DataGridViewRow cell in LDRCRefGrid.Rows)
            {
                // Every compared cell must hold a value, as ToString is called on it directly. The
                // program id and rung columns are found by localized resource names, so the
                // table's column names must match those strings.
                if ((cell.Cells[ResourceManager.Instance.GetString("PROGRAM_ID")].Value.ToString() == programID.ToString())
                   && (cell.Cells[ResourceManager.Instance.GetString("RUNG_0")].Value.ToString() == RungNo.ToString())
                    && (cell.Cells[Common.Defines.LDRCROSSSECTION.POINT].Value.ToString() == string.Format("{0},{1}", elementPoint.X, elementPoint.Y)))
                {
                    // Scrolls the matching row to the top of the visible area before selecting it.
                    LDRCRefGrid.FirstDisplayedScrollingRowIndex = cell.Index;
                    LDRCRefGrid.Rows[cell.Index].Selected = true;
                    // Stops at the first match, so later rows with the same key are never
                    // selected.
                    break;
                }
            }
        }
        public void RefreshCrossReference()
        {
            // Both tables are fetched from the active document by key on every call, so a refresh
            // always shows the document's current cross-reference data.
            LDRCRefTable = DocMgr.ActiveDocument.AssociatedDataTables("LDR_CROSSREFERENCE");
            this.WNVCRefTable = DocMgr.ActiveDocument.AssociatedDataTables("WNV_CROSSREFERENCE");

            // A new BindingSource is made on each call, with an empty filter so every row shows.
            // Assigning DataSource raises DataBindingComplete, whose handler formats the columns
            // and applies the stored settings.
            BindingSource ldrBS = new BindingSource(LDRCRefTable, null);
            ldrBS.Filter = "";
            LDRCRefGrid.DataSource = ldrBS;
            BindingSource wnvBS = new BindingSource(this.WNVCRefTable, null);
            wnvBS.Filter = "";
            WNVCRefGrid.DataSource = wnvBS;

            // The WNV side starts visible. For program types other than 1 and 2, the docking left
            // from the previous call is kept.
            WNVPanel.Visible = true;
            WNVCRefGrid.Visible = true;
            // Type 2 shows the LDR panel, and the WNV panel only if it has rows.
            if (DocMgr.ActiveDocument.PrgFile.Type == 2)
            {
                LDRCRefGrid.Visible = true;
                LDRPanel.Visible = true;
                SplitterOne.Dock = DockStyle.Bottom;
                SplitterOne.Visible = true;
                WNVPanel.Dock = DockStyle.Fill;
                // RowCount here reflects the source just bound above. With 4 WNV rows, the LDR
                // panel keeps its top slot, the splitter sits under it and the WNV panel fills the
                // rest. With 0 rows, the WNV panel and splitter are hidden and the LDR panel fills
                // the whole control.
                if (WNVCRefGrid.RowCount > 0)
                {
                    WNVCRefGrid.Visible = true;
                    WNVPanel.Visible = true;
                    SplitterOne.Dock = DockStyle.Top;
                    SplitterOne.Visible = true;
                    LDRPanel.Dock = DockStyle.Top;
                }
                else
                {
                    WNVCRefGrid.Visible = false;
                    WNVPanel.Visible = false;
                    SplitterOne.Dock = DockStyle.Bottom;
                    SplitterOne.Visible = false;
                    LDRPanel.Dock = DockStyle.Fill;
                }
              
             }
            // For type 1 the statements run in order and later ones override earlier ones. The net
            // result is that the LDR panel and the splitter are hidden, the splitter is docked at
            // the bottom, and the WNV panel fills the control.
            if (DocMgr.ActiveDocument.PrgFile.Type == 1)
            {
                 WNVCRefGrid.Visible = true;
                WNVPanel.Visible = true;
                SplitterOne.Dock = DockStyle.Top;
                SplitterOne.Visible = true;
                LDRPanel.Dock = DockStyle.Top;
                LDRCRefGrid.Visible = false;
                LDRPanel.Visible = false;
                SplitterOne.Dock = DockStyle.Bottom;
                SplitterOne.Visible = false;
                WNVPanel.Dock = DockStyle.Fill;
            }
        }

        private void WNVCRefGrid_BindingContextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the grid has no data source, since there are then no bound columns
                // to format.
                if (this.WNVCRefGrid.DataSource == null)
                    return;
                BindingCtxtChanged(GridName.WNV);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so formatting that fails part way leaves the
                // grid as far as it got.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void LDRCRefGrid_BindingContextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.LDRCRefGrid.DataSource == null)
                    return;
                BindingCtxtChanged(GridName.LDR);
                
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Under Mono the grid binds anew after BindingContextChanged is raised (and when its handle
        /// is made: the window docked, shown), making its columns anew; the LDR grid is formatted and
        /// given the columns of the program's kind, ladder or FBD, once its binding is complete.
        /// </summary>
        private void LDRCRefGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Reformats every LDR column on each completed binding before SetGridSettings
                // runs. SetGridSettings indexes columns by name without checks, so a missing
                // column throws, is logged below, and the rest of its settings are skipped.
                BindingCtxtChanged(GridName.LDR);
                SetGridSettings();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// The screens' grid likewise: formatted once its binding is complete, so its setting name
        /// and object number columns stay hidden.
        /// </summary>
        private void WNVCRefGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Only the header and hiding rules apply here; WNV widths and menu states are set
                // by SetGridSettings, which runs from the LDR grid's binding.
                BindingCtxtChanged(GridName.WNV);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void CRMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the stored header height to the manager's shared header control before
                // the grids are hooked.
                CrossRefManager.Instance.CrossRefHeader.Height = ConfigManager.Instance.CRWDispSettting.CRWHeaderHeight;
                LDRPanel.TitlePanel.ThemeAware = true;
                WNVPanel.TitlePanel.ThemeAware = true;
                // Must run before any binding completes, or the first binding would go
                // unformatted.
                InitializeGrid();
                Instance_RefreshUI();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void Instance_RefreshUI()
        {
            ResourceManager.Instance.UpdateStrings(this);
        }

        /// <summary>
        /// Shows or hides the WNV grid's first column by e.Type: 0 hides it, and any other value
        /// shows it. While no columns are bound, nothing changes.
        /// </summary>
        public void DocMgr_FormatCrossRefDataGrid(System.Object sender, PrgFileEventArgs e)
        {
            try
            {
                if (this.WNVCRefGrid.Columns.Count > 0)
                {
                    if (e.Type == 0)
                        this.WNVCRefGrid.Columns[0].Visible = false;
                    else this.WNVCRefGrid.Columns[0].Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void LDRCRefGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Skipped when no handler is attached; the sender passed on is the LDR grid, not
                // this control.
                if (CRWGridCellClick != null)
                    CRWGridCellClick(this.LDRCRefGrid, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void LDRCRefGrid_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void LDRCRefGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (CRWGridRowChanged != null)
                {
                    // RowEnter can fire when no row is selected, and subscribers are spared that
                    // case.
                    if (this.LDRCRefGrid.SelectedRows.Count > 0)
                    {
                        CRWGridRowChanged(this.LDRCRefGrid, e);
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void LDRCRefGrid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (CRWGridCellDoubleClick != null)
                    if (this.LDRCRefGrid.SelectedRows.Count > 0)
                    {
                        // Subscribers get null arguments and must use the sender's SelectedRows.
                        CRWGridCellDoubleClick(this.LDRCRefGrid, null);
                    }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        public void ConstructContextMenu()
        {
            // Any failure below is swallowed without logging, and captions not yet set keep their
            // old text.
            try
            {
                // In FBD mode, right-clicks on the LDR grid open the FBD column menu; the WNV grid
                // keeps the menu assigned in InitializeComponent.
                if (CrossRefManager.Instance.IsApplicationInFBDMode)
                {
                    LDRCRefGrid.ContextMenuStrip = this.mnuFBDCref;
                }
                else
                {
                    LDRCRefGrid.ContextMenuStrip = this.mnuLDRCref;
                }

                // Each caption uses the same resource key as the column it toggles, so the menu
                // text matches that column's header.
                mnuFBDProgramName.Text = ResourceManager.Instance.GetString("FBD_PROGRAM_NAME");
                mnuFBDProgramName.AccessibleDescription = ResourceManager.Instance.GetDescription("FBD_PROGRAM_NAME");

                mnuFBDBlockType.Text = ResourceManager.Instance.GetString("BLOCKTYPE_0");
                mnuFBDBlockType.AccessibleDescription = ResourceManager.Instance.GetString("BLOCKTYPE_0");

                mnuFBDDeviceAddress.Text = ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0");
                mnuFBDDeviceAddress.AccessibleDescription = ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0");

                mnuFBDDataTYpe.Text = ResourceManager.Instance.GetString("FBD_DATA_TYPE_0");
                mnuFBDDataTYpe.AccessibleDescription = ResourceManager.Instance.GetString("DATA_TYPE_0");

                mnuFBDParameter.Text = ResourceManager.Instance.GetString("PARAMETER_0");
                mnuFBDParameter.AccessibleDescription = ResourceManager.Instance.GetString("PARAMETER_0");

                mnuProgramName.Text = ResourceManager.Instance.GetString("PROGRAM_NAME");
                mnuProgramName.AccessibleDescription = ResourceManager.Instance.GetDescription("PROGRAM_NAME");

                mnuRung.Text = ResourceManager.Instance.GetString("RUNG_0");
                mnuRung.AccessibleDescription = ResourceManager.Instance.GetDescription("RUNG_0");

                mnuLine.Text = ResourceManager.Instance.GetString("LINE_0");
                mnuLine.AccessibleDescription = ResourceManager.Instance.GetDescription("LINE_0");

                mnuSymbol.Text = ResourceManager.Instance.GetString("SYMBOL_0");
                mnuSymbol.AccessibleDescription = ResourceManager.Instance.GetDescription("SYMBOL_0");

                mnuTag.Text = ResourceManager.Instance.GetString("OPERAND_0");
                mnuTag.AccessibleDescription = ResourceManager.Instance.GetDescription("OPERAND_0");

                mnuDataType.Text = ResourceManager.Instance.GetString("DATA_TYPE_0");
                mnuDataType.AccessibleDescription = ResourceManager.Instance.GetDescription("DATA_TYPE_0");

                mnuRepeat.Text = ResourceManager.Instance.GetString("REPEAT_0");
                mnuRepeat.AccessibleDescription = ResourceManager.Instance.GetDescription("REPEAT_0");


                mnuComment.Text = ResourceManager.Instance.GetString("COMMENTED_0");
                mnuComment.AccessibleDescription = ResourceManager.Instance.GetDescription("COMMENTED_0");


                mnuScreenType.Text = ResourceManager.Instance.GetString("SCREEN_TYPE_0");
                mnuScreenType.AccessibleDescription = ResourceManager.Instance.GetDescription("SCREEN_TYPE_0");

                mnuScreenNo.Text = ResourceManager.Instance.GetString("SCREEN_NO_0");
                mnuScreenNo.AccessibleDescription = ResourceManager.Instance.GetDescription("SCREEN_NO_0");

                mnuPartName.Text = ResourceManager.Instance.GetString("PART_NAME_0");
                mnuPartName.AccessibleDescription = ResourceManager.Instance.GetDescription("PART_NAME_0");

            }
            catch (Exception)
            { }
        }

        public void SetGridSettings()
        {
            // In FBD mode the ladder columns are hidden and the FBD columns follow their stored
            // flags; in ladder mode it is the reverse.
            if (CrossRefManager.Instance.IsApplicationInFBDMode)
            {
                HideLadderColumns(false);
                UpdateFBDColumnVisibility();
                // Setting Checked raises CheckedChanged only when the value differs. Those
                // handlers write the same flag back and set the column's visibility, so the direct
                // visibility call just above covers the case where nothing is raised.
                mnuFBDProgramName.Checked = ConfigManager.Instance.CRWDispSettting.FbdShowProgramNameColumn;
                mnuFBDBlockType.Checked =  ConfigManager.Instance.CRWDispSettting.FbdShowBlockTypeCoulmn;
                mnuFBDDataTYpe.Checked = ConfigManager.Instance.CRWDispSettting.FbdShowDataTypeCoulmn;
                mnuFBDParameter.Checked =ConfigManager.Instance.CRWDispSettting.FbdShowParameterCoulmn;
                mnuFBDDeviceAddress.Checked = ConfigManager.Instance.CRWDispSettting.FbdShowDeviceAddrColumn;
             
            }
            else
            {
                HideFBDColumns(false);
                UpdateLadderColumnVisbibility();

                // Same syncing for the eight ladder menu items; each one that changes state also
                // reaches its column through its CheckedChanged handler.
                mnuProgramName.Checked = ConfigManager.Instance.CRWDispSettting.ShowProgramNameColumn;
                mnuRung.Checked = ConfigManager.Instance.CRWDispSettting.ShowRungCoulmn;
                mnuLine.Checked = ConfigManager.Instance.CRWDispSettting.ShowLineCoulmn;
                mnuSymbol.Checked = ConfigManager.Instance.CRWDispSettting.ShowSymbolCoulmn;
                mnuTag.Checked = ConfigManager.Instance.CRWDispSettting.ShowTagNameCoulmn;
                mnuDataType.Checked = ConfigManager.Instance.CRWDispSettting.ShowDataTypeCoulmn;
                mnuRepeat.Checked = ConfigManager.Instance.CRWDispSettting.ShowRepeatCoulmn;
                mnuComment.Checked = ConfigManager.Instance.CRWDispSettting.ShowCommentCoulmn;
            }
           
            // Widths are applied to both the ladder and FBD columns whatever the mode, so both
            // sets must exist in the LDR table; every lookup is by localized name with no check. A
            // changed width raises ColumnWidthChanged, which stores the same value back.
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_ID")].Visible = false;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")].Width = ConfigManager.Instance.CRWDispSettting.ProgramNameWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")].Width = ConfigManager.Instance.CRWDispSettting.RungWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")].Width = ConfigManager.Instance.CRWDispSettting.LineWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")].Width = ConfigManager.Instance.CRWDispSettting.SymbolWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")].Width = ConfigManager.Instance.CRWDispSettting.TagNameWidth;

            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")].Width = ConfigManager.Instance.CRWDispSettting.DataTypeWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")].Width = ConfigManager.Instance.CRWDispSettting.RepeatWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")].Width = ConfigManager.Instance.CRWDispSettting.CommentWidth;

            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")].Width = ConfigManager.Instance.CRWDispSettting.FbdProgramNameWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")].Width = ConfigManager.Instance.CRWDispSettting.FbdDeviceAddressWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")].Width = ConfigManager.Instance.CRWDispSettting.FbdDataTypeWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")].Width = ConfigManager.Instance.CRWDispSettting.FbdBlockTypeWidth;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")].Width = ConfigManager.Instance.CRWDispSettting.FbdParameterWidth;

            // The WNV menus are synced in both modes. There is no direct visibility call for them,
            // so WNV column visibility changes here only through CheckedChanged, when the stored
            // flag differs from the current check state.
            mnuScreenType.Checked = ConfigManager.Instance.CRWDispSettting.ShowScreenTypeColumn;
            mnuScreenNo.Checked = ConfigManager.Instance.CRWDispSettting.ShowScreenNoColumn;
            mnuPartName.Checked = ConfigManager.Instance.CRWDispSettting.ShowPartNameCoulmn;

            this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_TYPE_0")].Width = ConfigManager.Instance.CRWDispSettting.ScreenTypeWidth;
            this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_NO_0")].Width = ConfigManager.Instance.CRWDispSettting.ScreenNoWidth;
            this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("PART_NAME_0")].Width = ConfigManager.Instance.CRWDispSettting.PartNameWidth;

            // Repeats the hiding done in BindingCtxtChanged, guarded the same way since these
            // columns may be absent.
            if (this.WNVCRefGrid.Columns.Contains(ResourceManager.Instance.GetString("SETTING_NAME_0")))
                this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SETTING_NAME_0")].Visible = false; 
            if (this.WNVCRefGrid.Columns.Contains(ResourceManager.Instance.GetString("OBJECT_NO_0")))
                this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("OBJECT_NO_0")].Visible = false; ;

        }

        /// <summary>
        /// Widens the column by one pixel and then restores it, raising ColumnWidthChanged twice
        /// with no net change. For example, 80 becomes 81 and then 80, and the width handler stores
        /// 81 and then 80 in the settings.
        /// </summary>
        private void UpdateLDRColumnWidth(string columnName)
        {
            LDRCRefGrid.Columns[columnName].Width += 1;
            LDRCRefGrid.Columns[columnName].Width -= 1;
        }

        /// <summary>
        /// Same one-pixel nudge on the WNV grid, so WNVCRefGrid_ColumnWidthChanged stores the
        /// column's current width again.
        /// </summary>
        private void UpdateWNVColumnWidth(string columnName)
        {
            WNVCRefGrid.Columns[columnName].Width += 1;
            WNVCRefGrid.Columns[columnName].Width -= 1;

        }

        private void mnuProgramName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The collection's string indexer returns null for an unknown name, so this guard
                // skips the handler when the bound table has no such column, as before the first
                // binding.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")].Visible = mnuProgramName.Checked;
                    // Stores the check state as the display preference; SetGridSettings reads it
                    // back on each later binding.
                    ConfigManager.Instance.CRWDispSettting.ShowProgramNameColumn = mnuProgramName.Checked;
                    // Nudges the width so the width handler saves the column's current width
                    // again.
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("PROGRAM_NAME"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuRung_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the program-name item: nothing happens until a column named by
                // RUNG_0 is bound.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")].Visible = mnuRung.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowRungCoulmn = mnuRung.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("RUNG_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The line column follows the same pattern: visibility, stored flag, then a width
                // nudge.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")].Visible = mnuLine.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowLineCoulmn = mnuLine.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("LINE_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuSymbol_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The guard also covers FBD mode, where this column still exists but is hidden by
                // SetGridSettings.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")].Visible = mnuSymbol.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowSymbolCoulmn = mnuSymbol.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("SYMBOL_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuTag_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The tag item toggles the column named by OPERAND_0, whose stored flag is
                // ShowTagNameCoulmn.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")].Visible = mnuTag.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowTagNameCoulmn = mnuTag.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("OPERAND_0"));

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuDataType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The ladder data-type column is separate from the FBD one named by
                // FBD_DATA_TYPE_0, and each has its own flag.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")].Visible = mnuDataType.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowDataTypeCoulmn = mnuDataType.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("DATA_TYPE_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuRepeat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The repeat column follows the same pattern.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")].Visible = mnuRepeat.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowRepeatCoulmn = mnuRepeat.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("REPEAT_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuComment_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The comment item toggles the column named by COMMENTED_0.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")].Visible = mnuComment.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowCommentCoulmn = mnuComment.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("COMMENTED_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Saves the new width into the setting that matches the resized column's localized name.
        /// The ladder checks are independent ifs and the FBD checks an else-if chain; a column with
        /// no matching name, such as the hidden ones, is ignored. It also runs when SetGridSettings
        /// or a nudge changes a width.
        /// </summary>
        private void LDRCRefGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if(e.Column.Name == ResourceManager.Instance.GetString("PROGRAM_NAME"))
                    ConfigManager.Instance.CRWDispSettting.ProgramNameWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("RUNG_0"))
                    ConfigManager.Instance.CRWDispSettting.RungWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("LINE_0"))
                    ConfigManager.Instance.CRWDispSettting.LineWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("SYMBOL_0"))
                    ConfigManager.Instance.CRWDispSettting.SymbolWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("OPERAND_0"))
                    ConfigManager.Instance.CRWDispSettting.TagNameWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("DATA_TYPE_0"))
                    ConfigManager.Instance.CRWDispSettting.DataTypeWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("REPEAT_0"))
                    ConfigManager.Instance.CRWDispSettting.RepeatWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("COMMENTED_0"))
                    ConfigManager.Instance.CRWDispSettting.CommentWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")].Width;
                if (e.Column.Name == ResourceManager.Instance.GetString("FBD_PROGRAM_NAME"))
                    ConfigManager.Instance.CRWDispSettting.FbdProgramNameWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")].Width;
                else if (e.Column.Name == ResourceManager.Instance.GetString("BLOCKTYPE_0"))
                    ConfigManager.Instance.CRWDispSettting.FbdBlockTypeWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")].Width;
                else if (e.Column.Name == ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0"))
                    ConfigManager.Instance.CRWDispSettting.FbdDeviceAddressWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")].Width;
                else if (e.Column.Name == ResourceManager.Instance.GetString("FBD_DATA_TYPE_0"))
                    ConfigManager.Instance.CRWDispSettting.FbdDataTypeWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")].Width;
                else if (e.Column.Name == ResourceManager.Instance.GetString("PARAMETER_0"))
                    ConfigManager.Instance.CRWDispSettting.FbdParameterWidth = this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")].Width;
                 
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuScreenType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The WNV items guard and store the same way as the ladder items, but against
                // WNVCRefGrid.
                if (WNVCRefGrid != null && WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_TYPE_0")] != null)
                {
                    WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_TYPE_0")].Visible = mnuScreenType.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowScreenTypeColumn = mnuScreenType.Checked;
                    UpdateWNVColumnWidth(ResourceManager.Instance.GetString("SCREEN_TYPE_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuScreenNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The screen-number column follows the same pattern on the WNV grid.
                if (WNVCRefGrid != null && WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_NO_0")] != null)
                {
                    WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_NO_0")].Visible = mnuScreenNo.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowScreenNoColumn = mnuScreenNo.Checked;
                    UpdateWNVColumnWidth(ResourceManager.Instance.GetString("SCREEN_NO_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuPartName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The part-name column follows the same pattern on the WNV grid.
                if (WNVCRefGrid != null && WNVCRefGrid.Columns[ResourceManager.Instance.GetString("PART_NAME_0")] != null)
                {
                    WNVCRefGrid.Columns[ResourceManager.Instance.GetString("PART_NAME_0")].Visible = mnuPartName.Checked;
                    ConfigManager.Instance.CRWDispSettting.ShowPartNameCoulmn = mnuPartName.Checked;
                    UpdateWNVColumnWidth(ResourceManager.Instance.GetString("PART_NAME_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void WNVCRefGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Only the three toggleable WNV columns have stored widths; resizing any other WNV
                // column is not saved.
                if (e.Column.Name == ResourceManager.Instance.GetString("SCREEN_TYPE_0"))
                    ConfigManager.Instance.CRWDispSettting.ScreenTypeWidth = this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_TYPE_0")].Width;
                if (e.Column.Name == ResourceManager.Instance.GetString("SCREEN_NO_0"))
                    ConfigManager.Instance.CRWDispSettting.ScreenNoWidth = this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("SCREEN_NO_0")].Width;
                if(e.Column.Name == ResourceManager.Instance.GetString("PART_NAME_0"))
                    ConfigManager.Instance.CRWDispSettting.PartNameWidth =this.WNVCRefGrid.Columns[ResourceManager.Instance.GetString("PART_NAME_0")].Width;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuFBDProgramName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The item for this column is created hidden in InitializeComponent. Setting its
                // Checked in SetGridSettings still raises this handler when the state changes.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")].Visible = mnuFBDProgramName.Checked;
                    ConfigManager.Instance.CRWDispSettting.FbdShowProgramNameColumn = mnuFBDProgramName.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("FBD_PROGRAM_NAME"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuFBDBlockType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The FBD items act on the LDR grid too, since both column sets live in the same
                // table.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")].Visible = mnuFBDBlockType.Checked;
                    ConfigManager.Instance.CRWDispSettting.FbdShowBlockTypeCoulmn = mnuFBDBlockType.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("BLOCKTYPE_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuFBDDataTYpe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores FbdShowDataTypeCoulmn, which is separate from the ladder
                // ShowDataTypeCoulmn flag.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")].Visible = mnuFBDDataTYpe.Checked;
                    ConfigManager.Instance.CRWDispSettting.FbdShowDataTypeCoulmn = mnuFBDDataTYpe.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("FBD_DATA_TYPE_0"));
                   
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuFBDParameter_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // The parameter column follows the same pattern in FBD mode.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")].Visible = mnuFBDParameter.Checked;
                    ConfigManager.Instance.CRWDispSettting.FbdShowParameterCoulmn = mnuFBDParameter.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("PARAMETER_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void mnuFBDDeviceAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The device-address column follows the same pattern in FBD mode.
                if (LDRCRefGrid != null && LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")] != null)
                {
                    LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")].Visible = mnuFBDDeviceAddress.Checked;
                    ConfigManager.Instance.CRWDispSettting.FbdShowDeviceAddrColumn = mnuFBDDeviceAddress.Checked;
                    UpdateLDRColumnWidth(ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Despite its name, sets the visibility of the five FBD columns to the argument;
        /// SetGridSettings passes false to hide them in ladder mode. A missing column throws.
        /// </summary>
        private void HideFBDColumns(bool visible)
        {
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")].Visible = visible;
        }
        private void HideLadderColumns(bool visible)
        {
            // PROGRAM_ID stays hidden whatever the argument; the eight columns below take it.
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_ID")].Visible = false;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")].Visible = visible;

            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")].Visible = visible;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")].Visible = visible;                            
        }

        /// <summary>
        /// Applies the stored flags to the eight ladder columns; the matching menu checks are
        /// synced separately in SetGridSettings.
        /// </summary>
        private void UpdateLadderColumnVisbibility()
        {
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PROGRAM_NAME")].Visible = ConfigManager.Instance.CRWDispSettting.ShowProgramNameColumn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("RUNG_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowRungCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("LINE_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowLineCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("SYMBOL_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowSymbolCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("OPERAND_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowTagNameCoulmn;

            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("DATA_TYPE_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowDataTypeCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("REPEAT_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowRepeatCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("COMMENTED_0")].Visible = ConfigManager.Instance.CRWDispSettting.ShowCommentCoulmn;                                  
        }
        /// <summary>
        /// Applies the stored flags to the five FBD columns, in the same order as HideFBDColumns.
        /// </summary>
        private void UpdateFBDColumnVisibility()
        {
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_PROGRAM_NAME")].Visible = ConfigManager.Instance.CRWDispSettting.FbdShowProgramNameColumn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DATA_TYPE_0")].Visible = ConfigManager.Instance.CRWDispSettting.FbdShowDataTypeCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("BLOCKTYPE_0")].Visible = ConfigManager.Instance.CRWDispSettting.FbdShowBlockTypeCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("PARAMETER_0")].Visible = ConfigManager.Instance.CRWDispSettting.FbdShowParameterCoulmn;
            this.LDRCRefGrid.Columns[ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0")].Visible = ConfigManager.Instance.CRWDispSettting.FbdShowDeviceAddrColumn;
        }
        #endregion

        #region Clearing Data
        public void ClearEditorData()
        {
            if (!isLocked)
            {
                // The document manager's editor is cleared first, while docMgr is still set.
                docMgr.ClearEditor();
                this.LDRCRefTable = null;
                this.WNVCRefTable = null;
                // DataBindings holds the grid control's property bindings, not its DataSource, so
                // the grids stay bound to their last BindingSource.
                LDRCRefGrid.DataBindings.Clear();
                WNVCRefGrid.DataBindings.Clear();
                // Setting the events to null drops every subscriber at once, so hosts must
                // subscribe again to get grid notifications.
                CRWGridCellClick = null;
                CRWGridCellDoubleClick = null;
                CRWGridRowChanged = null;
                // Nulled last. RefreshCrossReference reads DocMgr, and only the constructor
                // assigns it.
                this.docMgr = null;
            }
        }

        /// <summary>
        /// With clearAll false, only the property bindings are cleared, and the tables, subscribers
        /// and document manager are kept. Unlike ClearEditorData, it never calls ClearEditor.
        /// </summary>
        public void ClearData(bool clearAll = true)
        {
            if (!isLocked)
            {
                LDRCRefGrid.DataBindings.Clear();
                WNVCRefGrid.DataBindings.Clear();
                if (clearAll)
                {
                    this.LDRCRefTable = null;
                    this.WNVCRefTable = null;
                    CRWGridCellClick = null;
                    CRWGridCellDoubleClick = null;
                    CRWGridRowChanged = null;
                    this.docMgr = null;
                }
            }
        }
        #endregion




    }
}
