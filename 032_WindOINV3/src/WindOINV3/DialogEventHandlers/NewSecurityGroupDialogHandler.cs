/*
 * Runs a modal editor for security groups. It clones the caller's groups into a sorted working
 * list bound to the group grid. For the selected groups it shows a 17-row operations grid, and it
 * shows per-group web page permissions in a file grid. Adding, renaming, deleting and permission
 * toggles change only the working list and the grids. OK copies the working list into the caller's
 * list, sets ProjectModified, passes deleted groups to the screens and rebuilds the web page list
 * from the file grid, while Cancel only closes. Adding a group opens a second modal dialog whose
 * operations grid shares the same OperationCDC objects as the main one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserAccount;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Constructing an instance shows the dialog modally. Results reach the caller through the list
    /// passed in, which OK clears and refills, and through tempMember.GroupID.
    /// </summary>
    public class NewSecurityGroupDialogHandler
    {
        #region Constructors

        private int selectedindexchanged;

        /// <summary>
        /// Working copy of the groups, holding one clone per caller entry, kept sorted by GroupID
        /// and bound to dgvSecurityGroup. Sorting replaces the list object, so the grid must be
        /// rebound afterwards through RefreshSecurityGroup. Groups added by the new-group dialog go
        /// in without cloning.
        /// </summary>
        private List<GroupPasswordCDC> locallyAddedGroups = new List<GroupPasswordCDC>();
        /// <summary>
        /// This is the caller's own list object, not a copy. btnOK_Click clears and refills it from
        /// the working list, which is how the edited groups reach the caller.
        /// </summary>
        public List<GroupPasswordCDC> allGroups = new List<GroupPasswordCDC>(); 
        /// <summary>
        /// Holds one OperationCDC per operation row, 17 in all, created once by InitOperations.
        /// Both the main grid and the new-group grid reuse these objects, and every refresh
        /// overwrites IsPermitted on them, so row i reflects authority bit i.
        /// </summary>
        private readonly List<OperationCDC> operations = new List<OperationCDC>();

        public int Selectindexchanged
        {
            get { return selectedindexchanged; }
            set { selectedindexchanged = value; }
        }

        public SecurityGroupDlg securityGroupDlg;
        public NewSecurityGroupDlg newSecurityGroupDlg;

        /// <summary>
        /// Localized cell texts for the file grid and the new-group OK. Several checks compare
        /// cells to these with == on object, which is reference equality, so cells must be assigned
        /// from these exact fields.
        /// </summary>
        string premitted = string.Empty;

        string prohibited = string.Empty;

        /// <summary>
        /// isFromScreenProperties or isFromProjectWindow makes the Rename button visible.
        /// isFromSecurity chooses where the file grid gets its group columns and skips the user and
        /// object-list updates on OK.
        /// </summary>
        private bool isFromScreenProperties;
        private bool isFromProjectWindow;
        private bool isFromSecurity;


        /// <summary>
        /// Set by the new-group OK handler, then read and cleared by btnAddGroup_Click. A null
        /// value after the nested dialog closes means nothing was added.
        /// </summary>
        private GroupPasswordCDC addedGroupPasswordCDC;
        private int SelectedIndex;
        private int UndeletedIndex;
        /// <summary>
        /// Object supplied by the caller. When exactly one row is selected, OK writes that row's
        /// index into its GroupID.
        /// </summary>
        private GroupPasswordCDC TempMember;

        /// <summary>
        /// Column 0 of the file grid holds the page file name, and columns 1..N hold one group
        /// each. Column j maps to bit j of WebPageCDC.Permission.
        /// </summary>
        private const int COLUMN_OF_FILE_NAME = 0;
        /// <summary>
        /// Bitmask indexed by GroupID of the groups that screens reference, computed once in Init
        /// and not recomputed after edits. Deleting a group whose bit is set asks for confirmation
        /// first.
        /// </summary>
        int usedSecurityGroup = 0;
        /// <summary>
        /// Clones every group so that edits stay local until OK. Ends in Init, which shows the
        /// dialog modally, so the constructor returns only after the dialog closes. This overload
        /// sets isFromSecurity, so the file grid takes its columns from the working list and OK
        /// skips the user and object-list refresh.
        /// </summary>
        public NewSecurityGroupDialogHandler(int undeletedIndex, bool isFromSecurity, List<GroupPasswordCDC> p_allGroupPass, bool isFromScreenProperties, GroupPasswordCDC tempMember)
        {
            allGroups = p_allGroupPass;
            foreach (var sg in p_allGroupPass)
            {
                locallyAddedGroups.Add((GroupPasswordCDC) sg.Clone());
            }
            SelectedIndex = tempMember.GroupID;
            TempMember = tempMember;
            this.isFromScreenProperties = isFromScreenProperties;
            this.isFromSecurity = isFromSecurity;
            UndeletedIndex = undeletedIndex;

            selectedindexchanged = 0;
            Init();
        }

        /// <summary>
        /// Same as the other overload, but it sets isFromProjectWindow and leaves isFromSecurity
        /// false. The file grid therefore takes its columns from
        /// UserManagerCDC.Instance.AllSecurityGroupsArry, and OK refreshes the user group info and
        /// the object list.
        /// </summary>
        public NewSecurityGroupDialogHandler(int undeletedIndex, List<GroupPasswordCDC> p_allGroupPass, bool isFromScreenProperties, GroupPasswordCDC tempMember, bool isFromProjectWindow)
        {
            allGroups = p_allGroupPass;
            foreach (var sg in p_allGroupPass)
            {
                locallyAddedGroups.Add((GroupPasswordCDC)sg.Clone());
            }
            SelectedIndex = tempMember.GroupID;
            TempMember = tempMember;
            this.isFromScreenProperties = isFromScreenProperties;
            this.isFromProjectWindow = isFromProjectWindow;
            UndeletedIndex = undeletedIndex;

            selectedindexchanged = 0;
            Init();
        }
        #endregion

        #region Dialog event handlers

        /// <summary>
        /// Order matters here. The working list is sorted before InitSecurityGroup binds it, and
        /// InitOperations fills operations before any refresh indexes into it. Events are attached
        /// only after the grids are filled, so setup does not run the handlers.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.SecurityGroupDlg;
            // The factory builds whichever DialogType was assigned just before, so the type has to
            // be set first.
            securityGroupDlg = (SecurityGroupDlg) DialogFactory.Default.CreateDialog();

            Size size;
            Point location;
            // Restores the saved position and size only when the INI entry exists; otherwise the
            // form keeps its default start position. securityDialog_FormClosing writes this same
            // key.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size,
                                                                       "SECURITY_GROUP_SETTINGS_DIALOG_STATE",
                                                                       "NV4PREFERENCES.INI"))
            {
                securityGroupDlg.StartPosition = FormStartPosition.Manual;
                securityGroupDlg.Location = location;
                securityGroupDlg.Size = size;
            }
            MultiLanguage.Default.UpdateStrings(securityGroupDlg);
            premitted = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PERMITTED_50");

            prohibited = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PROHIBITED_50");

            // OrderBy returns a new list. Sorting before binding keeps the grid row order equal to
            // the list order, so a row index can be used as a list index.
            locallyAddedGroups = locallyAddedGroups.OrderBy(item => item.GroupID).ToList();
            usedSecurityGroup = WNVHelpFile.GetUsedSecurityGroupFromScreens(WNVScreenEntityManager.Default.ScreenList);

            securityGroupDlg.btnDeleteGroup.Enabled = false;
            // The dialog allows at most 15 groups. RefreshSecurityGroup reapplies this limit after
            // every change.
            securityGroupDlg.btnAddGroup.Enabled = locallyAddedGroups.Count < 15;

            if (isFromScreenProperties)
            {
                securityGroupDlg.btnRenameGroup.Visible = true;
            }
            else
            {
                securityGroupDlg.btnRenameGroup.Visible = isFromProjectWindow;
            }

            securityGroupDlg.tabPageGroup.Text = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_TAB_GROUP_50");
            InitSecurityGroup();
            InitOperations(securityGroupDlg.dgvOperations);
            // The web page tab is kept only when the project has pages; otherwise it is removed.
            // The delete handler checks the tab count before touching file-grid columns.
            if (WNVManager.Default.projectCDC.WebPageCDCList.Count > 0)
            {
                InitWebPageTab();
            }
            else
            {
                securityGroupDlg.tabSecurityGroup.Tabs.Remove(securityGroupDlg.tabPageWebPage);
            }

            SubscribeEvents();
            securityGroupDlg.ShowDialog();
        }

        /// <summary>
        /// On a right-click over a group cell, outside the file-name column and header row, a
        /// single selection moves to the clicked cell so the menu acts on it. A multi-cell
        /// selection is kept. Any other mouse-down detaches the menu.
        /// </summary>
        private void dgvFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex > 0 && e.Button == MouseButtons.Right)
                {
                    if (securityGroupDlg.dgvFileList.SelectedCells.Count == 1)
                    {
                        securityGroupDlg.dgvFileList.ClearSelection();
                        securityGroupDlg.dgvFileList[e.ColumnIndex, e.RowIndex].Selected = true;
                    }
                    securityGroupDlg.contextMenu.SetContextMenuEx(securityGroupDlg.dgvFileList, securityGroupDlg.btnContextMenuOnDgv);
                }
                else
                {
                    securityGroupDlg.contextMenu.SetContextMenuEx(securityGroupDlg.dgvFileList, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Builds a read-only, unsortable text column whose Name is the given text. File-grid
        /// columns are later found, renamed and removed by that Name, so it must equal the group
        /// name.
        /// </summary>
        private DataGridViewTextBoxColumn CreateDataGridViewColumn(string columnName,
                                                                   DataGridViewCellStyle dataGridViewCellStyle)
        {
            var newColumn = new DataGridViewTextBoxColumn
                                {
                                    Name = columnName,
                                    HeaderCell = {Style = dataGridViewCellStyle},
                                    SortMode = DataGridViewColumnSortMode.NotSortable,
                                    ReadOnly = true,
                                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
                                };
            return newColumn;
        }

        /// <summary>
        /// Builds the file grid with column 0 for the file name, then one column per group in list
        /// order, then one row per page. The column position, not GroupID, decides which Permission
        /// bit a cell reads and writes. Which group list supplies the columns depends on
        /// isFromSecurity.
        /// </summary>
        private void InitWebPageTab()
        {
            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
            dgvStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            securityGroupDlg.dgvFileList.Columns.Clear();

            DataGridViewTextBoxColumn newColumn = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_FILE_NAME_50"), dgvStyle);

            securityGroupDlg.dgvFileList.Columns.Add(newColumn);

            List<GroupPasswordCDC> securityGroups = new List<GroupPasswordCDC>();
            if (!isFromSecurity)
            {
                securityGroups = UserManagerCDC.Instance.AllSecurityGroupsArry;
            }
            else
            {
                securityGroups = this.locallyAddedGroups;
            }

            for (int i = 0; i < securityGroups.Count; i++)
            {
                GroupPasswordCDC item = securityGroups[i];
                newColumn = CreateDataGridViewColumn(item.GroupName, dgvStyle);
                securityGroupDlg.dgvFileList.Columns.Add(newColumn);
            }

            // Pages are listed by FileName, and OK rebuilds WebPageCDCList in this row order.
            List<WebPageCDC> webPageCDCs =
                 WNVManager.Default.projectCDC.WebPageCDCList.OrderBy(item => item.FileName).ToList();

            foreach (var webPageCDC in webPageCDCs)
            {
                securityGroupDlg.dgvFileList.Rows.Add();
                AddRowToDgvFileList(securityGroupDlg.dgvFileList.RowCount - 1, webPageCDC);
            }
            securityGroupDlg.tabPageWebPage.Text = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_TAB_WEB_PAGE_50");

        }

        /// <summary>
        /// Toggles a group cell between permitted on white and prohibited on gray. Any value other
        /// than the permitted text becomes permitted. The file-name column and header row are
        /// ignored.
        /// </summary>
        private void dgvFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 && e.RowIndex != -1)
            {
                if (securityGroupDlg.dgvFileList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == premitted)
                {
                    securityGroupDlg.dgvFileList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = prohibited;
                    securityGroupDlg.dgvFileList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Gray;
                }
                else
                {
                    securityGroupDlg.dgvFileList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = premitted;
                    securityGroupDlg.dgvFileList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Decodes Permission so that column i shows bit i. The first shift drops bit 0 because
        /// column 0 is the file name. For example, Permission 6 (binary 110) becomes 3: column 1
        /// sees a low bit of 1 and is permitted, column 2 sees 1 and is permitted, and column 3
        /// sees 0 and is prohibited.
        /// </summary>
        private void AddRowToDgvFileList(int rowIndex, WebPageCDC webPageCDC)
        {
            var isPermitted = webPageCDC.Permission >> 1;

            securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[0].Value = webPageCDC.FileName;
            securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            for (int i = 1; i < securityGroupDlg.dgvFileList.Columns.Count; i++)
            {
                securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Shifting right and then left clears the low bit, so the value is unchanged only
                // when that bit was already 0, and such a cell shows prohibited.
                if (isPermitted == ((isPermitted >> 1) << 1))
                {
                    securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[i].Value = prohibited;
                    securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[i].Style.BackColor = Color.Gray;
                }
                else
                {
                    securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[i].Value = premitted;
                    securityGroupDlg.dgvFileList.Rows[rowIndex].Cells[i].Style.BackColor = Color.White;
                }
                // Brings the next group's bit into the low position for the following column.
                isPermitted >>= 1;
            }
        }

        /// <summary>
        /// Each handler is attached once per dialog instance. dgvOperations_CellMouseDown is also
        /// attached to the new-group dialog's grid in SubscribeEventsOfNewSecurityGroupDlg.
        /// </summary>
        private void SubscribeEvents()
        {
            //SecurityGroup
            securityGroupDlg.btnCancel.Click += btnCancel_Click;
            securityGroupDlg.btnOK.Click += btnOK_Click;
            securityGroupDlg.btnAddGroup.Click += btnAddGroup_Click;
            securityGroupDlg.btnRenameGroup.Click += btnRenameGroup_Click;
            securityGroupDlg.btnDeleteGroup.Click += btnDeleteGroup_Click;

            //SecurityDlg

            securityGroupDlg.FormClosing += securityDialog_FormClosing;
            securityGroupDlg.dgvFileList.CellDoubleClick += dgvFileList_CellDoubleClick;
            securityGroupDlg.dgvFileList.CellMouseDown += dgvFileList_CellMouseDown;
            securityGroupDlg.btnPermittedOnGrid.Click += btnPermittedOnGrid_Click;
            securityGroupDlg.btnProhibitedOnGrid.Click += btnProhibitedOnGroup_Click;

            securityGroupDlg.dgvSecurityGroup.CellDoubleClick += dgvSecurityGroup_CellDoubleClick;
            securityGroupDlg.dgvSecurityGroup.SelectionChanged += dgvUserAssingSecuritygrp_SelectionChanged;
            securityGroupDlg.dgvOperations.CellDoubleClick += dgvOperations_CellDoubleClick;
            securityGroupDlg.dgvOperations.CellMouseDown += dgvOperations_CellMouseDown;
        }

        /// <summary>
        /// Only groups with GroupID 4 or above open the rename dialog; IDs 1–3 are the fixed groups
        /// that the selection handler shows read-only. The group comes from the first selected row,
        /// not from the clicked row.
        /// </summary>
        void dgvSecurityGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GroupPasswordCDC groupPasswordCDC = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.SelectedRows[0].DataBoundItem;
                // User click row
                if (e.RowIndex >= 0)
                {
                    if (groupPasswordCDC.GroupID >= 4)
                    {
                        // run rename group method
                        ShowRenameGroupDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Serves both operation grids, which is why sender is cast. The menu is attached when
        /// IsShowContextMenu allows it and detached otherwise.
        /// </summary>
        void dgvOperations_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewX dgvOperations = (DataGridViewX)sender;
            try
            {
                if (IsShowContextMenu(dgvOperations, e))
                {
                    WNVHelpFile.DisplayContextMenu(dgvOperations, e, 1, securityGroupDlg.contextMenu, securityGroupDlg.btnContextMenuOnDgv);
                }
                else
                {
                    securityGroupDlg.contextMenu.SetContextMenuEx(dgvOperations, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// A row counts as editable when its column 0 cell is white, as RowSettingsOfOperation sets
        /// it. With several cells selected, the clicked cell must also be in the selection;
        /// otherwise the editable row alone decides.
        /// </summary>
        private bool IsShowContextMenu(DataGridViewX dgvOperations, DataGridViewCellMouseEventArgs e)
        {
            bool isShowContextMenu = false;
            if (dgvOperations.SelectedCells.Count > 1)
            {
                if (dgvOperations[e.ColumnIndex, e.RowIndex].Selected &&
                                    dgvOperations[0, e.RowIndex].Style.BackColor == Color.White)
                {
                    isShowContextMenu = true;
                }
            }
            else if (dgvOperations[0, e.RowIndex].Style.BackColor == Color.White)
            {
                isShowContextMenu = true;
            }
            return isShowContextMenu;
        }

        /// <summary>
        /// Toggles the cell in the new-group dialog only. No group exists yet, so the authority is
        /// built from the grid when that dialog's OK is pressed.
        /// </summary>
        private void dgvOperationsForNewSecurityGroupDlg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX dgvOperations = (DataGridViewX)sender;
            try
            {
                UpdateOperationsDataGridView(dgvOperations, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Toggles the cell in the main dialog, then writes the grid back into the GroupAuthority
        /// of every selected group.
        /// </summary>
        private void dgvOperations_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX dgvOperations = (DataGridViewX)sender;
            try
            {
                UpdateOperationsDataGridView(dgvOperations, e);
                UpdateGroupPasswordCDC(dgvOperations);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Only the permitted column (2) of rows 0–2 can toggle, and only on an editable row. Rows
        /// 3–16 are always shown gray by the refresh methods. Any value other than
        /// SecuritySettings.Permitted becomes permitted.
        /// </summary>
        private void UpdateOperationsDataGridView(DataGridViewX dgvOperations, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2 && e.RowIndex >= 0 && e.RowIndex < 3 && dgvOperations.Rows[e.RowIndex].Cells[0].Style.BackColor == Color.White)
                {
                    if (dgvOperations.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == SecuritySettings.Permitted)
                    {
                        dgvOperations.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = SecuritySettings.Prohibited;
                        dgvOperations.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Gray;
                    }
                    else
                    {
                        dgvOperations.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = SecuritySettings.Permitted;
                        dgvOperations.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Rebuilds each selected group's authority from column 2 of the given grid, one bit per
        /// row index. Prohibited clears the bit, permitted sets it, and an empty string keeps that
        /// group's own bit, with all three matched by reference. authority is not reset between
        /// groups, so a bit whose cell matches none of them keeps the value left from before.
        /// </summary>
        private void UpdateGroupPasswordCDC(DataGridViewX dgvOperations)
        {
            // 0x1FFFF sets bits 0–16, one for each of the 17 operation rows.
            int authority = 0x1FFFF;
            for (int securityGroupIndex = 0; securityGroupIndex < securityGroupDlg.dgvSecurityGroup.SelectedRows.Count; securityGroupIndex++)
            {
                GroupPasswordCDC selectedGroup = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.SelectedRows[securityGroupIndex].DataBoundItem;
                for (int operationIndex = 0; operationIndex < securityGroupDlg.dgvOperations.Rows.Count; operationIndex++)
                {
                    if (dgvOperations[2, operationIndex].Value == (object)SecuritySettings.Prohibited)
                    {
                        BitOperations.SetBitAtPosition(ref authority, operationIndex, false);
                    }
                    else if (dgvOperations[2, operationIndex].Value == (object)SecuritySettings.Permitted)
                    {
                        BitOperations.SetBitAtPosition(ref authority, operationIndex, true);
                    }
                    else if (dgvOperations[2, operationIndex].Value == (object)string.Empty)
                    {
                        BitOperations.SetBitAtPosition(ref authority, operationIndex, selectedGroup.GroupAuthority.GetBitAtPosition(operationIndex));
                    }
                }
                selectedGroup.GroupAuthority = authority;
            }
        }

        #endregion

        #region Declaration

        /// <summary>
        /// Saves the position and size under the key Init reads, so the next opening restores them.
        /// </summary>
        private void securityDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationDataBase.Default.SetDialogPositionAndSize(securityGroupDlg.Location,
                                                                   securityGroupDlg.Size,
                                                                   "SECURITY_GROUP_SETTINGS_DIALOG_STATE",
                                                                   "NV4PREFERENCES.INI");
        }

        /// <summary>
        /// Merges several selected groups. The first group's authority is the reference, and mask
        /// loses bit j whenever any other selected group differs at j. Rows still in the mask show
        /// the shared value (1 permitted, 2 prohibited), and the others get 0. For example,
        /// authorities 101 and 100 give row 0 = 0, row 1 = 2 and row 2 = 1.
        /// </summary>
        private void RefreshOperationsForMultiSelect()
        {
            OperationCDC operationCDC = null;
            int authority = 0;
            int mask = 0x1FFFF;
            for (int i = 0; i < securityGroupDlg.dgvSecurityGroup.SelectedRows.Count; i++)
            {
                GroupPasswordCDC groupPasswordCDC = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.SelectedRows[i].DataBoundItem;
                if (i == 0)
                {
                    authority = groupPasswordCDC.GroupAuthority;
                    continue;
                }
                for (int j = 0; j < 17; j++)
                {
                    if (authority.GetBitAtPosition(j) != groupPasswordCDC.GroupAuthority.GetBitAtPosition(j) && mask.GetBitAtPosition(j))
                    {
                        BitOperations.SetBitAtPosition(ref mask, j, false);
                    }
                }
            }
            // Rows 0–2 stay editable and rows 3–16 are shown gray. The selection handler may gray
            // everything afterwards when a fixed group is among the selection.
            for (var i = 0; i < 3; i++)
            {
                operationCDC = operations[i];
                if (mask.GetBitAtPosition(i))
                {
                    operationCDC.IsPermitted = (authority.GetBitAtPosition(i)) ? 1 : 2;
                }
                else
                {
                    operationCDC.IsPermitted = 0;
                }
                RowSettingsOfOperation(operationCDC, i, true, securityGroupDlg.dgvOperations);
            }

            for (var i = 3; i < 17; i++)
            {
                operationCDC = operations[i];
                if (mask.GetBitAtPosition(i))
                {
                    operationCDC.IsPermitted = (authority.GetBitAtPosition(i)) ? 1 : 2;
                }
                else
                {
                    operationCDC.IsPermitted = 0;
                }
                RowSettingsOfOperation(operationCDC, i, false, securityGroupDlg.dgvOperations);
            }
        }

        /// <summary>
        /// Shows one authority value: row i gets IsPermitted 1 when bit i is set and 2 otherwise.
        /// isUserAuthority decides whether rows 0–2 are editable, while rows 3–16 are always gray.
        /// The external-memory-format row is hidden when the current OI type does not support it.
        /// </summary>
        private void RefreshOperations(int authority, bool isUserAuthority, DataGridViewX dgvOperations)
        {
            OperationCDC operationCDC = null;
            for (var i = 0; i < 3; i++)
            {
                operationCDC = operations[i];
                operationCDC.IsPermitted = (authority.GetBitAtPosition(i)) ? 1 : 2;
                RowSettingsOfOperation(operationCDC, i, isUserAuthority, dgvOperations);
            }

            for (var i = 3; i < 17; i++)
            {
                operationCDC = operations[i];
                operationCDC.IsPermitted = (authority.GetBitAtPosition(i)) ? 1 : 2;
                RowSettingsOfOperation(operationCDC, i, false, dgvOperations);
            }
            dgvOperations.Rows[(int) ScreenSecurityEntityItem.ExternalMemoryFormat].Visible =
                CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFormatExternalMemory();
        }

        /// <summary>
        /// Column 2 shows operationCDC.CellValue. On an editable row it is white for IsPermitted 0
        /// or 1 and gray for any other value. On read-only rows all three columns are gray, and the
        /// editability checks read that back through column 0's color.
        /// </summary>
        private void RowSettingsOfOperation(OperationCDC operationCDC, int rowIndex, bool isChangable, DataGridViewX dgvOperations)
        {
            dgvOperations.Rows[rowIndex].Cells[0].Value = operationCDC.No;
            dgvOperations.Rows[rowIndex].Cells[0].Style.BackColor = (isChangable) ? Color.White : Color.Gray;
            dgvOperations.Rows[rowIndex].Cells[1].Value = operationCDC.Operation;
            dgvOperations.Rows[rowIndex].Cells[1].Style.BackColor = (isChangable) ? Color.White : Color.Gray;
            dgvOperations.Rows[rowIndex].Cells[2].Value = operationCDC.CellValue;
            if (isChangable)
            {
                if (operationCDC.IsPermitted == 0)      // none
                {
                    dgvOperations.Rows[rowIndex].Cells[2].Style.BackColor = Color.White;
                }
                else
                {
                    dgvOperations.Rows[rowIndex].Cells[2].Style.BackColor = (operationCDC.IsPermitted == 1) ? Color.White : Color.Gray;
                }
            }
            else
            {
                dgvOperations.Rows[rowIndex].Cells[2].Style.BackColor = Color.Gray;
            }
            //Style
            dgvOperations.Rows[rowIndex].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvOperations.Rows[rowIndex].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Grays all three columns of every row, which makes every row fail the white-column-0
        /// checks. Cell values are left as they are.
        /// </summary>
        private void DisableOperationsDataGridView()
        {
            for (int index = 0; index < securityGroupDlg.dgvOperations.Rows.Count; index++)
            {
                securityGroupDlg.dgvOperations.Rows[index].Cells[0].Style.BackColor = Color.Gray;
                securityGroupDlg.dgvOperations.Rows[index].Cells[1].Style.BackColor = Color.Gray;
                securityGroupDlg.dgvOperations.Rows[index].Cells[2].Style.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Two columns are bound by property name to GroupID and GroupName. AutoGenerateColumns is
        /// off so that no other properties of the group type get columns. Binding to the working
        /// list keeps row index equal to list index.
        /// </summary>
        private void InitSecurityGroup()
        {
            var dgvStyle = new DataGridViewCellStyle();
            dgvStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            securityGroupDlg.dgvSecurityGroup.Columns.Clear();
            securityGroupDlg.dgvSecurityGroup.AutoGenerateColumns = false;

            var noCol = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NO_COLUMN_50"), dgvStyle);
            noCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            noCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            noCol.Width = 50;
            noCol.DataPropertyName = "GroupID";
            securityGroupDlg.dgvSecurityGroup.Columns.Add(noCol);

            var nameCol = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NAME_COLUMN_50"), dgvStyle);
            nameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameCol.Width = 120;
            nameCol.DataPropertyName = "GroupName";
            securityGroupDlg.dgvSecurityGroup.Columns.Add(nameCol);

            securityGroupDlg.dgvSecurityGroup.DataSource = locallyAddedGroups;
        }

        /// <summary>
        /// Creates three columns (No, operation, permitted) and 17 rows, plus one OperationCDC per
        /// row numbered 1–17 and named by the current OI type. Rows are added directly, not bound,
        /// and RefreshOperations fills their cells later. ShowNewSecurityGroupDlg copies exactly
        /// these three columns.
        /// </summary>
        private void InitOperations(DataGridViewX dgvOperations)
        {
            var dgvStyle = new DataGridViewCellStyle();
            dgvStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvOperations.Columns.Clear();
            dgvOperations.AutoGenerateColumns = false;
            var noCol = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_OPERATOR_NO_COLUMN_50"), dgvStyle);
            noCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            noCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            noCol.Width = 50;
            noCol.DataPropertyName = "No";
            dgvOperations.Columns.Add(noCol);

            var operationCol = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_OPERATOR_OPERATION_COLUMN_50"), dgvStyle);
            operationCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            operationCol.DataPropertyName = "Operation";
            dgvOperations.Columns.Add(operationCol);

            var permittedCol = CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_OPERATOR_PERMITTED_COLUMN_50"), dgvStyle);
            permittedCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            permittedCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            permittedCol.Width = 70;
            permittedCol.DataPropertyName = "Permitted";
            dgvOperations.Columns.Add(permittedCol);

            for (int i = 1; i <= 17; i++)
            {
                OperationCDC operationCDC = new OperationCDC();
                operationCDC.No = i;
                operationCDC.Operation = CurrentOITypeHelper.Instance.CurrentOIType.GetSecurityName(i);
                operations.Add(operationCDC);

                dgvOperations.Rows.Add();
            }
            // The row index is the enum value cast to int, so that value must match the order of
            // the rows added above.
            dgvOperations.Rows[(int)ScreenSecurityEntityItem.ExternalMemoryFormat].Visible =
                CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFormatExternalMemory();
        }

        /// <summary>
        /// The grid is rebound after the nested dialog because its OK replaces the working list
        /// with a sorted copy. When a group was added, its row is selected by GroupID and a
        /// file-grid column is inserted. The field is then cleared so that a later cancelled dialog
        /// does not count as an addition.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ShowNewSecurityGroupDlg();
                RefreshSecurityGroup();
                if (addedGroupPasswordCDC != null)
                {
                    securityGroupDlg.dgvSecurityGroup.ClearSelection();
                    for (int i = 0; i < securityGroupDlg.dgvSecurityGroup.Rows.Count; i++)
                    {
                        if (((GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.Rows[i].DataBoundItem).GroupID == addedGroupPasswordCDC.GroupID)
                        {
                            securityGroupDlg.dgvSecurityGroup.Rows[i].Selected = true;
                        }
                    }

                    // The new column is inserted at the group's position in the sorted group
                    // order.
                    CreateColumnForNewSecurityGroup(addedGroupPasswordCDC.GroupName);
                    addedGroupPasswordCDC = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The column index is the group's position in the sorted working list plus one, because
        /// column 0 holds the file name, capped at the current column count. For example, with
        /// groups 1, 2, 3 and 5, new group 4 sorts to position 3 and goes to column 4. Every page
        /// starts permitted for the new group.
        /// </summary>
        private void CreateColumnForNewSecurityGroup(string gourpName)
        {
            var dgvStyle = new DataGridViewCellStyle();
            dgvStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn newColumn = CreateDataGridViewColumn(gourpName, dgvStyle);
            int columnIndex = Math.Min(locallyAddedGroups.FindIndex(item => item.GroupName == gourpName) + 1, securityGroupDlg.dgvFileList.Columns.Count);
            securityGroupDlg.dgvFileList.Columns.Insert(columnIndex, newColumn);
            for (int i = 0; i < securityGroupDlg.dgvFileList.RowCount; i++)
            {
                securityGroupDlg.dgvFileList.Rows[i].Cells[columnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                securityGroupDlg.dgvFileList.Rows[i].Cells[columnIndex].Value = premitted;
                securityGroupDlg.dgvFileList.Rows[i].Cells[columnIndex].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Prepares the nested add dialog. It proposes the next group number from the working list,
        /// clones the main grid's column definitions, creates 17 rows and shows authority 0, so
        /// rows 0–2 start editable with IsPermitted 2. RefreshOperations also overwrites the shared
        /// OperationCDC objects here. The dialog is disposed once it closes, but the field keeps
        /// the reference.
        /// </summary>
        private void ShowNewSecurityGroupDlg()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.NewSecurityGroupDlg;
            newSecurityGroupDlg = (NewSecurityGroupDlg)DialogFactory.Default.CreateDialog();

            Size size;
            Point location;
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size,
                                                                       "NEW_SECURITY_GROUP_DIALOG_STATE",
                                                                       "NV4PREFERENCES.INI"))
            {
                newSecurityGroupDlg.StartPosition = FormStartPosition.Manual;
                newSecurityGroupDlg.Location = location;
                newSecurityGroupDlg.Size = size;
            }
            MultiLanguage.Default.UpdateStrings(newSecurityGroupDlg);
            newSecurityGroupDlg.ipGroupNo.Value = Helper.GetNextGroupNo(locallyAddedGroups);

            newSecurityGroupDlg.dgvOperations.Columns.Clear();
            // The array size of 3 matches the three columns InitOperations creates; CopyTo needs
            // room for every column.
            DataGridViewColumn[] columns = new DataGridViewColumn[3];
            securityGroupDlg.dgvOperations.Columns.CopyTo(columns, 0);
            foreach (var column in columns)
            {
                newSecurityGroupDlg.dgvOperations.Columns.Add((DataGridViewColumn)column.Clone());

            }
            newSecurityGroupDlg.dgvOperations.RowCount = 17;
            RefreshOperations(0, true, newSecurityGroupDlg.dgvOperations);

            SubscribeEventsOfNewSecurityGroupDlg();

            newSecurityGroupDlg.ShowDialog();
            newSecurityGroupDlg.Dispose();
        }

        private void SubscribeEventsOfNewSecurityGroupDlg()
        {
            newSecurityGroupDlg.btnOK.Click += btnOKOfNewSecurity_Click;
            newSecurityGroupDlg.dgvOperations.CellDoubleClick += dgvOperationsForNewSecurityGroupDlg_CellDoubleClick;
            newSecurityGroupDlg.dgvOperations.CellMouseDown += dgvOperations_CellMouseDown;
            newSecurityGroupDlg.FormClosing += newSecurityGroupDlg_FormClosing;
        }

        private void newSecurityGroupDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationDataBase.Default.SetDialogPositionAndSize(newSecurityGroupDlg.Location,
                                                                       newSecurityGroupDlg.Size,
                                                                       "NEW_SECURITY_GROUP_DIALOG_STATE",
                                                                       "NV4PREFERENCES.INI");
        }

        /// <summary>
        /// When the input is valid, builds the new group. Bit i is set for each of rows 0–2 whose
        /// cell is the same string object as premitted, and bits 3–16 stay 0. The group joins the
        /// working list without cloning, the list is replaced by a sorted copy and the dialog
        /// closes with OK. When the input is invalid, the dialog stays open.
        /// </summary>
        private void btnOKOfNewSecurity_Click(object sender, EventArgs e)
        {
            int authority = 0;
            if (IsVaildGroup())
            {
                addedGroupPasswordCDC = new GroupPasswordCDC();
                addedGroupPasswordCDC.GroupID = newSecurityGroupDlg.ipGroupNo.Value;
                addedGroupPasswordCDC.GroupName = newSecurityGroupDlg.txtGroupName.Text;
                for (int i = 0; i < 3; i++)
                {
                    if (newSecurityGroupDlg.dgvOperations.Rows[i].Cells[2].Value == (object)premitted)
                    {
                        BitOperations.SetBitAtPosition(ref authority, i, true);
                    }
                }
                addedGroupPasswordCDC.GroupAuthority = authority;

                locallyAddedGroups.Add(addedGroupPasswordCDC);

                locallyAddedGroups = locallyAddedGroups.OrderBy(item => item.GroupID).ToList();

                newSecurityGroupDlg.DialogResult = DialogResult.OK;
                newSecurityGroupDlg.Close();
            }
        }

        /// <summary>
        /// The ID is checked only after the name passes, and focus returns to the name box in both
        /// failure cases.
        /// </summary>
        private bool IsVaildGroup()
        {
            bool isVaild = true;

            if (!IsVaildGroupName(newSecurityGroupDlg.txtGroupName.Text))
            {
                isVaild = false;
                newSecurityGroupDlg.txtGroupName.Focus();
            }
            if (isVaild && !IsVaildGroupID(newSecurityGroupDlg.ipGroupNo.Value))
            {
                isVaild = false;
                newSecurityGroupDlg.txtGroupName.Focus();
            }
            return isVaild;
        }

        /// <summary>
        /// Rejects null or empty names, and names equal to an existing group name after trimming
        /// the existing one. The input itself is not trimmed, and Equals compares ordinally and
        /// case-sensitively.
        /// </summary>
        private bool IsVaildGroupName(string groupName)
        {
            bool isVaild = true;

            if (string.IsNullOrEmpty(groupName))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ADD_NEW_SECURITY_GROUP_NAME_NOT_ENTER_50"),
                                "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isVaild = false;
            }
            else
            {
                foreach (var groupPasswordCDC in locallyAddedGroups)
                {
                    if (groupPasswordCDC.GroupName.Trim().Equals(groupName))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ERROR_EXISTED_NAME_50"),
                                        "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isVaild = false;
                        break;
                    }
                }
            }
            return isVaild;
        }

        /// <summary>
        /// An ID already in use is not a hard error. On OK, the existing group is removed from the
        /// working list together with its file-grid column (found by name), so the new group
        /// replaces it. Cancel rejects the ID. The loop stops at the first match.
        /// </summary>
        private bool IsVaildGroupID(int groupID)
        {
            bool isVaild = true;
            foreach (var groupPasswordCDC in locallyAddedGroups)
            {
                if (groupPasswordCDC.GroupID.Equals(groupID))
                {
                    DialogResult dialogResult = MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_NEW_SECURITY_GROUP_ID_EXISTS_50"), groupID), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.OK)
                    {
                        locallyAddedGroups.Remove(groupPasswordCDC);
                        if (securityGroupDlg.dgvFileList.Columns.Contains(groupPasswordCDC.GroupName))
                        {
                            securityGroupDlg.dgvFileList.Columns.Remove(groupPasswordCDC.GroupName);
                        }
                        isVaild = true;
                    }
                    else
                    {
                        isVaild = false;
                    }
                    break;
                }
            }
            return isVaild;
        }

        private void btnRenameGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRenameGroupDialog();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Renames the first selected group through ChangeSecurityGroupNameDialog, which gets the
        /// working list and the row index; these agree because the grid is bound to that list. A
        /// changed name sets ProjectModified immediately. The matching file-grid column's Name is
        /// updated, then the list is rebound and the same row reselected.
        /// </summary>
        private void ShowRenameGroupDialog()
        {
            DataGridViewRow selectedRow = securityGroupDlg.dgvSecurityGroup.SelectedRows[0];
            GroupPasswordCDC groupPasswordCDC = (GroupPasswordCDC)selectedRow.DataBoundItem;
            int index = selectedRow.Index;
            string oldName = groupPasswordCDC.GroupName;
            ChangeSecurityGroupNameDialog changeSecurityGroupName = new ChangeSecurityGroupNameDialog(selectedRow.Index, locallyAddedGroups);
            changeSecurityGroupName.ShowDialog();

            if (!string.Equals(locallyAddedGroups[index].GroupName, oldName)) { WNVManager.Default.ProjectModified = true; }

            for (int i = 0; i < securityGroupDlg.dgvFileList.Columns.Count; i++)
            {
                if (securityGroupDlg.dgvFileList.Columns[i].Name == oldName)
                {
                    securityGroupDlg.dgvFileList.Columns[i].Name = locallyAddedGroups[index].GroupName;
                    break;
                }
            }

            RefreshSecurityGroup();
            securityGroupDlg.dgvSecurityGroup.ClearSelection();
            securityGroupDlg.dgvSecurityGroup.Rows[index].Selected = true;
        }

        /// <summary>
        /// Commits the edits and compares the working list with
        /// UserManagerCDC.Instance.AllSecurityGroupsArry to decide ProjectModified. Removed
        /// GroupIDs are collected as bits in isDelete and passed to the screens. For example, if
        /// groups 5 and 7 are gone, isDelete is (1&lt;&lt;5)|(1&lt;&lt;7) = 160. It then rebuilds
        /// WebPageCDCList from the file grid and records the selected row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int isDelete = 0;
            int isFilePermitted = 0;
            int isPermitted = 1;
            WebPageCDC webPageCDC = null;
            // allGroups is the caller's list object, so clearing and refilling it publishes the
            // result. The objects added are the working clones and new groups, not the caller's
            // originals.
            allGroups.Clear();
            for (int i = 0; i < locallyAddedGroups.Count; i++)
            {
                allGroups.Add(locallyAddedGroups[i]);
            }
            // A different count means groups were added or removed.
            if (locallyAddedGroups.Count != UserManagerCDC.Instance.AllSecurityGroupsArry.Count)
            {
                WNVManager.Default.ProjectModified = true;
            }
            for (int i = 0; i < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; i++)
            {
                GroupPasswordCDC groupPasswordCDC =
                    locallyAddedGroups.Find(group => group.GroupID == UserManagerCDC.Instance.AllSecurityGroupsArry[i].GroupID);
                if (groupPasswordCDC == null)
                {
                    WNVManager.Default.ProjectModified = true;
                    // The bit position is the GroupID of a group that no longer appears in the
                    // working list.
                    BitOperations.SetBitAtPosition(ref isDelete, UserManagerCDC.Instance.AllSecurityGroupsArry[i].GroupID, true);
                }
                else if (groupPasswordCDC.GroupName != UserManagerCDC.Instance.AllSecurityGroupsArry[i].GroupName)
                {
                    WNVManager.Default.ProjectModified = true;
                }
            }
            WNVHelpFile.UpdateAllSecurityGroupInScreens(isDelete, WNVScreenEntityManager.Default.ScreenList);
            // Only when not opened with isFromSecurity: refreshes the group info used by users and
            // re-initializes the object list.
            if (!isFromSecurity)
            {
                WNVManager.Default.UpdateGroupInfoUsedByUser(UserManagerCDC.Instance.AllSecurityGroupsArry,
                                                             UserManagerCDC.Instance.UserPasswordCDCArry);
                ObjectListManager.Default.Initialize(true);
            }

            // Rebuilds the page list from the grid rows. A column j holding the premitted string
            // object adds 1 << j, so bit 0 is never set and each column maps back to the bit
            // AddRowToDgvFileList read. For example, permitted in columns 1 and 3 gives 2 + 8 =
            // 10.
            WNVManager.Default.projectCDC.WebPageCDCList.Clear();
            for (int i = 0; i < securityGroupDlg.dgvFileList.Rows.Count; i++)
            {
                isFilePermitted = 0;
                webPageCDC = new WebPageCDC();
                for (int j = 0; j < securityGroupDlg.dgvFileList.Columns.Count; j++)
                {
                    if (j == COLUMN_OF_FILE_NAME)
                    {
                        webPageCDC.FileName = securityGroupDlg.dgvFileList.Rows[i].Cells[j].Value.ToString();
                    }
                    else if (securityGroupDlg.dgvFileList.Rows[i].Cells[j].Value == (object)premitted)
                    {
                        isFilePermitted += isPermitted << j;
                    }
                }
                webPageCDC.Permission = isFilePermitted;
                WNVManager.Default.projectCDC.WebPageCDCList.Add(webPageCDC);
            }
            // With exactly one row selected, TempMember.GroupID receives that row's index in the
            // grid.
            if (securityGroupDlg.dgvSecurityGroup.SelectedRows.Count == 1)
            {
                TempMember.GroupID = securityGroupDlg.dgvSecurityGroup.SelectedRows[0].Index;
            }

            securityGroupDlg.DialogResult = DialogResult.OK;
            securityGroupDlg.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            securityGroupDlg.DialogResult = DialogResult.Cancel;
            securityGroupDlg.Close();
        }

        /// <summary>
        /// Enables Delete and Rename, then narrows them. A multi-selection disables Rename and
        /// shows the merged view. A single selection shows fixed masks read-only for GroupIDs 1–3,
        /// or the group's own authority as editable. Any selected group with GroupID below 4
        /// disables both buttons and grays the whole operations grid.
        /// </summary>
        private void dgvUserAssingSecuritygrp_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewX dgvSecurityGroup = (DataGridViewX)sender;
            try
            {
                securityGroupDlg.btnDeleteGroup.Enabled = true;
                securityGroupDlg.btnRenameGroup.Enabled = true;

                if (dgvSecurityGroup.SelectedRows.Count > 1)
                {
                    securityGroupDlg.btnRenameGroup.Enabled = false;
                    RefreshOperationsForMultiSelect();
                }
                else if (dgvSecurityGroup.SelectedRows.Count == 1)
                {
                    GroupPasswordCDC groupPasswordCDC = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.SelectedRows[0].DataBoundItem;
                    switch (groupPasswordCDC.GroupID)
                    {
                        // GroupIDs 1–3 show constant masks instead of their stored GroupAuthority;
                        // 0x1FFFF sets all 17 operation bits.
                        case 1:
                            RefreshOperations(0x1FFFF, false, securityGroupDlg.dgvOperations);
                            break;
                        case 2:
                            RefreshOperations(0x1D860, false, securityGroupDlg.dgvOperations);
                            break;
                        case 3:
                            RefreshOperations(0x9020, false, securityGroupDlg.dgvOperations);
                            break;
                        default:
                            RefreshOperations(groupPasswordCDC.GroupAuthority, true, securityGroupDlg.dgvOperations);
                            break;
                    }
                }
                foreach (DataGridViewRow row in securityGroupDlg.dgvSecurityGroup.SelectedRows)
                {
                    if (((GroupPasswordCDC)row.DataBoundItem).GroupID < 4)
                    {
                        securityGroupDlg.btnDeleteGroup.Enabled = false;
                        securityGroupDlg.btnRenameGroup.Enabled = false;
                        DisableOperationsDataGridView();
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// rowSelection holds selection flags in reverse row order: rows Count-1 down to 3, then
        /// three false entries for rows 2, 1 and 0, so rows 0–2 are never deleted. Walking the list
        /// from its end visits rows from 0 upward while index tracks the current row.
        /// lastSelectedItem ends as the lowest selected row at 3 or above.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                bool deleted = false;
                bool checkUsedGroups = true;
                List<bool> rowSelection = new List<bool>();
                int lastSelectedItem = -1;

                ConfirmationMessageBoxHandler warningMessage = new ConfirmationMessageBoxHandler("WindO/I-NV4", false, true);

                // For example, with six rows and rows 3 and 5 selected, rowSelection is
                // [T,F,T,F,F,F] for rows 5, 4, 3, 2, 1, 0, and lastSelectedItem is 3.
                for (int i = securityGroupDlg.dgvSecurityGroup.Rows.Count - 1; i >= 3; i--)
                {
                    rowSelection.Add(securityGroupDlg.dgvSecurityGroup.Rows[i].Selected);
                    if (securityGroupDlg.dgvSecurityGroup.Rows[i].Selected)
                    {
                        lastSelectedItem = i;
                    }
                }
                rowSelection.Add(false);
                rowSelection.Add(false);
                rowSelection.Add(false);
                int index = 0;
                // With several rows selected, each deletion removes its flag and rebinds, so the
                // rows below move up into the same index and index is not advanced. Continuing the
                // example, row 3 is deleted, old row 5 becomes row 4, and it is reached with index
                // 4.
                if (rowSelection.FindAll(item => item).ToList().Count > 1)
                {
                    for (int i = rowSelection.Count - 1; i >= 0; i--)
                    {
                        if (rowSelection[i])
                        {
                            GroupPasswordCDC groupToBeDeleted = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.Rows[index].DataBoundItem;
                            // A group used on screens needs confirmation. YesToAll stops further
                            // prompts, No keeps this group and moves on, and Cancel keeps it and
                            // ends the loop.
                            if (usedSecurityGroup.GetBitAtPosition(groupToBeDeleted.GroupID) && checkUsedGroups)
                            {
                                warningMessage.ShowConformationDialog("WindO/I-NV4", string.Format(XMLResourceManager.Default.GetMLString("WNV_DELETE_SELECTED_GROUP_50"), groupToBeDeleted.GroupID), false);
                                if (warningMessage.Result == ConfirmationDialogBoxResult.YesToAll || warningMessage.Result == ConfirmationDialogBoxResult.Yes)
                                {
                                    if (warningMessage.Result == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        checkUsedGroups = false;
                                    }
                                }
                                else if (warningMessage.Result == ConfirmationDialogBoxResult.No)
                                {
                                    index++;
                                    continue;
                                }
                                else if (warningMessage.Result == ConfirmationDialogBoxResult.Cancel)
                                {
                                    index++;
                                    break;
                                }
                            }
                            rowSelection.RemoveAt(i);

                            locallyAddedGroups.Remove(groupToBeDeleted);

                            RefreshSecurityGroup();
                            // Reapplies the remaining flags to the rebound rows in the same
                            // reversed order, so the pending selections stay visible.
                            ResetSelectedItemOfSecurityGroup(rowSelection);

                            if (securityGroupDlg.tabSecurityGroup.Tabs.Count > 1 && securityGroupDlg.dgvFileList.Columns.Count > 0)
                            {
                                // The group's column is removed by name only when the web page tab
                                // exists and the file grid has columns.
                                securityGroupDlg.dgvFileList.Columns.Remove(groupToBeDeleted.GroupName);
                            }
                        }
                        else
                        {
                            index++;
                        }
                    }
                }
                else
                {
                    // With one row or none selected, index stops at the first selected row
                    // counting from row 0. A group used on screens asks OK/Cancel before it is
                    // deleted.
                    for (int i = rowSelection.Count - 1; i >= 0; i--)
                    {
                        if (rowSelection[i])
                        {
                            break;
                        }
                        index++;
                    }
                    GroupPasswordCDC groupToBeDeleted = (GroupPasswordCDC)securityGroupDlg.dgvSecurityGroup.Rows[index].DataBoundItem;

                    if (usedSecurityGroup.GetBitAtPosition(groupToBeDeleted.GroupID))
                    {
                        DialogResult dialogResult = MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_DELETE_SELECTED_GROUP_50"), groupToBeDeleted.GroupID), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.OK)
                        {
                            deleted = true;
                        }
                    }
                    else
                    {
                        deleted = true;
                    }

                    if (deleted)
                    {
                        locallyAddedGroups.Remove(groupToBeDeleted);
                        if (securityGroupDlg.tabSecurityGroup.Tabs.Count > 1 && securityGroupDlg.dgvFileList.Columns.Count > 0)
                        {
                            securityGroupDlg.dgvFileList.Columns.Remove(groupToBeDeleted.GroupName);
                        }
                    }

                }

                // The non-short-circuit | evaluates both sides. The multi-selection path never
                // sets deleted, so it rebinds and reselects only when every flag was consumed. A
                // No or Cancel leaves flags set and keeps the selection
                // ResetSelectedItemOfSecurityGroup applied. The single path reselects when deleted
                // is true.
                if (rowSelection.FindAll(item => item).ToList().Count == 0 | deleted)
                {
                    RefreshSecurityGroup();

                    securityGroupDlg.dgvSecurityGroup.ClearSelection();
                    // Reselects lastSelectedItem, clamped to the last row. For example, deleting
                    // row 5 of six leaves five rows, so 5 is clamped to row 4.
                    if (lastSelectedItem >= securityGroupDlg.dgvSecurityGroup.Rows.Count)
                    {
                        securityGroupDlg.dgvSecurityGroup.Rows[securityGroupDlg.dgvSecurityGroup.Rows.Count - 1].Selected = true;
                    }
                    else
                    {
                        securityGroupDlg.dgvSecurityGroup.Rows[lastSelectedItem].Selected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Reads the flags from the end so that the last entry selects row 0. The list must not be
        /// longer than the row count.
        /// </summary>
        private void ResetSelectedItemOfSecurityGroup(List<bool> isSelectedList)
        {
            int index = 0;
            for (int i = isSelectedList.Count - 1; i >= 0; i--)
             {
                securityGroupDlg.dgvSecurityGroup.Rows[index++].Selected = isSelectedList[i];
            }
        }

        /// <summary>
        /// Clearing DataSource first makes the grid rebuild its rows from the list's current
        /// contents; a List&lt;T&gt; raises no change notifications of its own. Add stays enabled
        /// below 15 groups.
        /// </summary>
        private void RefreshSecurityGroup()
        {
            securityGroupDlg.dgvSecurityGroup.DataSource = null;
            securityGroupDlg.dgvSecurityGroup.DataSource = locallyAddedGroups;
            securityGroupDlg.btnAddGroup.Enabled = locallyAddedGroups.Count < 15;
        }

        /// <summary>
        /// Focus() both moves focus and reports success, so the file grid is tried first, then the
        /// main operations grid, then the nested dialog's grid. File-grid cells outside the name
        /// column become permitted. Operation cells also need a column above 1 and an editable row.
        /// </summary>
        private void btnPermittedOnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (securityGroupDlg.dgvFileList.Focus())
                {
                    for (var i = 0; i < securityGroupDlg.dgvFileList.SelectedCells.Count; i++)
                    {
                        if (securityGroupDlg.dgvFileList.SelectedCells[i].ColumnIndex != COLUMN_OF_FILE_NAME)
                        {
                            securityGroupDlg.dgvFileList.SelectedCells[i].Value = premitted;
                            securityGroupDlg.dgvFileList.SelectedCells[i].Style.BackColor = Color.White;
                        }
                    }
                }
                else
                {
                    DataGridViewX dgvOperations = null;
                    if (securityGroupDlg.dgvOperations.Focus())
                    {
                        dgvOperations = securityGroupDlg.dgvOperations;
                    }
                    else if (newSecurityGroupDlg.dgvOperations.Focus())
                    {
                        dgvOperations = newSecurityGroupDlg.dgvOperations;
                    }
                    for (var i = 0; i < dgvOperations.SelectedCells.Count; i++)
                    {
                        if (dgvOperations[0, dgvOperations.SelectedCells[i].RowIndex].Style.BackColor ==
                                Color.White && dgvOperations.SelectedCells[i].ColumnIndex > 1)
                        {
                            dgvOperations.SelectedCells[i].Value =
                                premitted;
                            dgvOperations.SelectedCells[i].Style.BackColor = Color.White;
                        }
                    }
                    // Writes the main dialog's grid back into the selected groups, even when the
                    // cells changed above belong to the nested dialog's grid.
                    UpdateGroupPasswordCDC(securityGroupDlg.dgvOperations);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Same flow as btnPermittedOnGrid_Click, but it sets the prohibited text on gray.
        /// </summary>
        private void btnProhibitedOnGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (securityGroupDlg.dgvFileList.Focus())
                {
                    for (var i = 0; i < securityGroupDlg.dgvFileList.SelectedCells.Count; i++)
                    {
                        if (securityGroupDlg.dgvFileList.SelectedCells[i].ColumnIndex != COLUMN_OF_FILE_NAME)
                        {
                            securityGroupDlg.dgvFileList.SelectedCells[i].Value = prohibited;
                            securityGroupDlg.dgvFileList.SelectedCells[i].Style.BackColor = Color.Gray;
                        }
                    }
                }
                else
                {
                    DataGridViewX dgvOperations = null;
                    if (securityGroupDlg.dgvOperations.Focus())
                    {
                        dgvOperations = securityGroupDlg.dgvOperations;
                    }
                    else if (newSecurityGroupDlg.dgvOperations.Focus())
                    {
                        dgvOperations = newSecurityGroupDlg.dgvOperations;
                    }
                    for (var i = 0; i < dgvOperations.SelectedCells.Count; i++)
                    {
                        if (dgvOperations[0, dgvOperations.SelectedCells[i].RowIndex].Style.BackColor ==
                                Color.White && dgvOperations.SelectedCells[i].ColumnIndex > 1)
                        {
                            dgvOperations.SelectedCells[i].Value =
                                prohibited;
                            dgvOperations.SelectedCells[i].Style.BackColor = Color.Gray;
                        }
                    }
                    UpdateGroupPasswordCDC(securityGroupDlg.dgvOperations);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
    }
}
