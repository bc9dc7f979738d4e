/*
 * Manages the object list grid. It sets the starting column widths, tracks scrollbar state,
 * handles grid keys and moves the selection forward or backward through the active screen's
 * components, keeping the grid rows and the drawn screen in step. Cell editing works by laying a
 * text box or integer input over the current cell: a left mouse press records in isRowSelected
 * whether the only selected row was hit, the click timer's tick runs SingleClick, and
 * SetControlsForGridView picks the editor for the column. The editor's Leave or key handlers then
 * write the value back to the part data, update the cell and mark the screen modified.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.Serialization;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV4.WNVHelp;
using WindOINV4.TagManager;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        #region Private Methods

        private void GetInitialColumnWidth()
        {
            // Expects 13 widths, one for each column; any other count from the INI falls back to
            // the built-in defaults.
            int[] initialWidth = ConfigurationDataBase.Default.GetIntArrayFromIni("PREFERENCES", "OBJECT_LIST_WIDTHS", "NV4PREFERENCES.INI");
            int arrCount = initialWidth.Count();

            //if another preference files width is set then reset it with default width value
            if (arrCount != 13)
                 {
                       initialWidth = new int[] { 40, 100, 100, 150, 120, 200, 120, 200, 60, 60, 60, 60, 60 };
                  }

            //for Hide column set width == 0;
            for (int index = 0; index < 13; index++)
            {
                //indexing of column array starts from -1
                ObjectListDisplayItem displayItem = (ObjectListDisplayItem)index - 1;
                // Array index i is stored under enum value i - 1, so index 0 goes to item -1 and
                // index 12 to item 11.
                columnWidth.Add(displayItem, initialWidth[index]);
            }
        }

        /// <summary>
        /// Keeps the scrollbar width at 0 and drops the stored scroll position while the bar is
        /// hidden, so nothing uses a stale offset.
        /// </summary>
        void ObjectListVScrollBar_VisibleChanged(object sender, System.EventArgs e)
        {
            try
            {
                VScrollBar vScrollBar = sender as VScrollBar;
                vScrollWidth = vScrollBar.Visible ? vScrollBar.Width : 0;
                vScrollLoction = vScrollBar.Visible ? vScrollLoction : 0;
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        void ObjectListGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Overlay editors sit at a fixed cell rectangle, so an open editor is hidden
                // before the rows move under it.
                this.LeaveFocusFromListView();
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    // Takes the grid's own vertical scrollbar from its child controls; First
                    // throws if there is none, and the catch below logs that.
                    VScrollBar objectListVScrollBar = mainForm.wnvObjectList1.dataGridViewX.Controls.OfType<VScrollBar>().First();
                    vScrollLoction = objectListVScrollBar.Value;
                    // isUsingScroll is set while a scroll is in progress, but not by the closing
                    // EndScroll event.
                    if (e.Type != ScrollEventType.EndScroll)
                    {
                        isUsingScroll = true;
                    }
                }
                mainForm.wnvObjectList1.dataGridViewX.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        /// <summary>
        /// The else-if chain hides at most one editor per call: the first visible one in this
        /// order. Only one overlay editor is expected to be open at a time.
        /// </summary>
        public void LeaveFocusFromListView()
        {
            if (mainForm.wnvObjectList1.txtPartName.Visible)
            {
                mainForm.wnvObjectList1.txtPartName.Visible = false;
            }
            else if (mainForm.wnvObjectList1.txtDevice.Visible)
            {
                mainForm.wnvObjectList1.txtDevice.Visible = false;
            }
            else if (mainForm.wnvObjectList1.nudDevice.Visible)
            {
                mainForm.wnvObjectList1.nudDevice.Visible = false;
            }
            else if (mainForm.wnvObjectList1.txtTrigger.Visible)
            {
                mainForm.wnvObjectList1.txtTrigger.Visible = false;
            }
            else if (mainForm.wnvObjectList1.txtTriggerVisible.Visible)
            {
                mainForm.wnvObjectList1.txtTriggerVisible.Visible = false;
            }
            else if (mainForm.wnvObjectList1.nudTrigger.Visible)
            {
                mainForm.wnvObjectList1.nudTrigger.Visible = false;
            }
            else if (mainForm.wnvObjectList1.txtText.Visible)
            {
                mainForm.wnvObjectList1.txtText.Visible = false;
            }
            else if (mainForm.wnvObjectList1.cblSecurityDisplay.Visible)
            {
                mainForm.wnvObjectList1.cblSecurityDisplay.Visible = false;
            }
            else if (mainForm.wnvObjectList1.cblSecurityInput.Visible)
            {
                mainForm.wnvObjectList1.cblSecurityInput.Visible = false;
            }
            else if (mainForm.wnvObjectList1.nudTextId.Visible)
            {
                mainForm.wnvObjectList1.nudTextId.Visible = false;
            }
        }

        void ObjectListGridView_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // A resize is flagged the same way as an active scroll.
                isUsingScroll = true;
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        void ObjectListGridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                switch (e.KeyData)
                {
                    case Keys.Delete:
                        // After the selected components are deleted, the list drops its focus
                        // state without clearing the screen.
                        WNVScreenEntityManager.Default.DeleteComponent();
                        this.LostFocus(clearScreen: false, isUsedByScreen: true);
                        break;
                    case Keys.F2:
                        // F2 opens the cell editor only when exactly one row is selected, matching
                        // the single-click edit rule.
                        if (mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count == 1)
                        {
                            this.SetControlsForGridView();
                        }
                        break;
                    // By the Keys flag values these combinations are Ctrl+Left, Ctrl+Up,
                    // Ctrl+Right and Ctrl+Down, for example LButton 0x01 | MButton 0x04 | Space
                    // 0x20 = 0x25, the Left key. The key press is suppressed so the grid doesn't
                    // move, and the screen handles the key instead.
                    case Keys.Control | Keys.LButton | Keys.MButton | Keys.Space:
                    case Keys.Control | Keys.RButton | Keys.MButton | Keys.Space:
                    case Keys.Control | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space:
                    case Keys.Control | Keys.Back | Keys.Space:
                        e.SuppressKeyPress = true;
                        WNVManager.Default.ActiveScreen.OnKeyBoardKeyDown(sender, e);
                        break;
                    // This is Ctrl+Shift+Right (0x27 plus Control and Shift). The current cell
                    // moves to the last displayed column of the current row.
                    case Keys.Control | Keys.Shift | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space:
                        {
                            mainForm.wnvObjectList1.dataGridViewX.Focus();
                            // The selection is read before CurrentCell is set, because moving the
                            // current cell changes the selection. The loop then selects those rows
                            // again.
                            var selectedRows = mainForm.wnvObjectList1.dataGridViewX.SelectedRows;
                            mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX[mainForm.wnvObjectList1.dataGridViewX.Columns.GetLastColumn(DataGridViewElementStates.Displayed, DataGridViewElementStates.None).Index, mainForm.wnvObjectList1.dataGridViewX.CurrentRow.Index];
                            for (int index = 0; index < selectedRows.Count; index++)
                            {
                                mainForm.wnvObjectList1.dataGridViewX.Rows[selectedRows[index].Index].Selected = true;
                            }
                        }
                        break;
                    // This is Ctrl+End (LButton | RButton | Space = 0x23). The current cell moves
                    // to the last displayed column of the last row.
                    case Keys.Control | Keys.LButton | Keys.RButton | Keys.Space:
                        mainForm.wnvObjectList1.dataGridViewX.Focus();
                        mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX[mainForm.wnvObjectList1.dataGridViewX.Columns.GetLastColumn(DataGridViewElementStates.Displayed, DataGridViewElementStates.None).Index, mainForm.wnvObjectList1.dataGridViewX.RowCount - 1];
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        /// <summary>
        /// Tab order on the drawing: when going forward it starts from the most recently selected
        /// component, and when going backward from the first one. It steps through the screen's
        /// component list with wraparound and skips components that aren't visible.
        /// </summary>
        public void ObjectListTabOrderForScreen(bool isAscend)
        {
            if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
            {
                IDrawComponent drawComp;
                if (isAscend)
                {
                    drawComp = WNVManager.Default.ActiveScreen.SelectedComponents[WNVManager.Default.ActiveScreen.SelectedComponents.Count - 1];
                }
                else
                {
                    drawComp = WNVManager.Default.ActiveScreen.SelectedComponents[0];
                }
                List<int> indexOfSelectedComp;
                var selectedIndex = WNVManager.Default.ActiveScreen.Components.List.FindIndex(com => com == drawComp);
                if (selectedIndex >= 0)
                {
                    // Clears the current selection on both the list and the screen before the next
                    // component is selected.
                    this.LostFocus(clearScreen: true, isUsedByScreen: true);
                    var index = 0;
                    int chkTimesForVisibleComp = 0;
                    do
                    {
                        if (isAscend)
                        {
                            // Wraps around the list: with 5 components, forward from index 4 gives
                            // 0, and backward from 0 gives 4.
                            index = (selectedIndex + 1) < WNVManager.Default.ActiveScreen.Components.Count ? selectedIndex + 1 : 0;
                        }
                        else
                        {
                            index = selectedIndex == 0 ? WNVManager.Default.ActiveScreen.Components.Count - 1 : selectedIndex - 1;
                        }
                        var comp = WNVManager.Default.ActiveScreen.Components.List[index];
                        // chkTimesForVisibleComp caps the search. Once it reaches the component
                        // count, the component at hand is taken even if it isn't visible, so a
                        // screen with no visible components can't loop forever.
                        if (WNVManager.Default.ActiveScreen.IsComponentVisible(comp.GetComponent()) || (chkTimesForVisibleComp == WNVManager.Default.ActiveScreen.Components.Count))
                        {
                            comp.SetSelected(true);
                            indexOfSelectedComp = GetIndexOfComponent(comp.GetComponent());
                            break;
                        }
                        else
                        {
                            selectedIndex = index;
                            chkTimesForVisibleComp++;
                        }

                    } while (true);
                    // One component can span several grid rows, for example a group with its
                    // children. All of them are selected.
                    for (int iterator = indexOfSelectedComp.Count - 1; iterator >= 0; iterator--)
                    {
                        mainForm.wnvObjectList1.dataGridViewX.Rows[indexOfSelectedComp[iterator]].Selected = true;
                    }
                    // Ribbon format controls and the drawing are refreshed so they reflect the new
                    // selection.
                    WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
        }

        private bool IsCommandComponet(IComponent component)
        {
            // True only for the seven command and timer component type strings listed; the
            // comparison is case-sensitive.
            bool isCommandComponent = false;
            if (component.ComponentType == "BITCOMMAND" ||
                      component.ComponentType == "WORDCOMMAND" ||
                      component.ComponentType == "GOTOSCREENCOMMAND" ||
                      component.ComponentType == "PRINTCOMMAND" ||
                      component.ComponentType == "SCRIPTCOMMAND" ||
                      component.ComponentType == "MULTICOMMAND" ||
                      component.ComponentType == "TIMER")
            {
                isCommandComponent = true;
            }

            return isCommandComponent;
        }

        /// <summary>
        /// Tab order inside the list: the step starts from the lowest or highest visible selected
        /// row. The next component must have at least one visible grid row, so collapsed group
        /// members are skipped.
        /// </summary>
        public void ObjectListTabOrderForObjectList(bool isAscend)
        {
            int rowIndex = -1;
            List<int> indexOfSelectedComp;
            List<int> listOfSelectedRow = new List<int>();
            for (int rowindex = 0; rowindex < mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count; rowindex++)
            {
                if (mainForm.wnvObjectList1.dataGridViewX.SelectedRows[rowindex].Visible)
                {
                    // Only visible selected rows count. At least one is required, because Max and
                    // Min throw on an empty list.
                    listOfSelectedRow.Add(mainForm.wnvObjectList1.dataGridViewX.SelectedRows[rowindex].Index);
                }
            }
            //find the max row index while pressing tab
            if (isAscend)
            {
                rowIndex = listOfSelectedRow.Max();
            }
            else
            {
                rowIndex = listOfSelectedRow.Min();
            }

            // The row is resolved to its component, then to the owning special component where the
            // row is a child, so the step starts from the top-level entry in the screen's
            // component list.
            var comp = GetSpecialComponentByChild(GetComponentByIndex(rowIndex, true, false));
            var selectedIndex = WNVManager.Default.ActiveScreen.Components.List.FindIndex(com => com.GetComponent() == comp);
            if (selectedIndex >= 0)
            {
                // The current column is remembered so that tabbing keeps the cursor in the same
                // column on the new row.
                int colIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell == null ? 0 : mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;
                this.LostFocus(clearScreen: true, isUsedByScreen: true);
                var index1 = 0;
                int chkTimesForVisibleComp = 0;
                do
                {
                    if (isAscend)
                    {
                        index1 = (selectedIndex + 1) < WNVManager.Default.ActiveScreen.Components.Count ? selectedIndex + 1 : 0;
                    }
                    else
                    {
                        index1 = selectedIndex == 0 ? WNVManager.Default.ActiveScreen.Components.Count - 1 : selectedIndex - 1;
                    }
                    var com = WNVManager.Default.ActiveScreen.Components.List[index1];
                    indexOfSelectedComp = GetIndexOfComponent(com.GetComponent());
                    // Hidden rows are removed in place. The index only advances when nothing was
                    // removed, so no row is skipped.
                    for (int ind = 0; ind < indexOfSelectedComp.Count; )
                    {
                        if (!mainForm.wnvObjectList1.dataGridViewX.Rows[indexOfSelectedComp[ind]].Visible)
                        {
                            indexOfSelectedComp.RemoveAt(ind);
                        }
                        else
                        {
                            ind++;
                        }
                    }
                    // Here the search cap is the grid's row count, not the component count.
                    if ((indexOfSelectedComp.Count > 0) || (chkTimesForVisibleComp == mainForm.wnvObjectList1.dataGridViewX.RowCount))
                    {
                        com.SetSelected(true);
                        break;
                    }
                    else
                    {
                        selectedIndex = index1;
                        chkTimesForVisibleComp++;
                    }

                } while (true);
                // The current cell is set before the rows are selected, because setting
                // CurrentCell changes the selection.
                mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.Rows[indexOfSelectedComp[0]].Cells[colIndex];
                for (int iterator = indexOfSelectedComp.Count - 1; iterator >= 0; iterator--)
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[indexOfSelectedComp[iterator]].Selected = true;
                }
                WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
            }
        }

        void ObjectListGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Records whether the press landed on the row that was already the sole
                    // selection. SingleClick opens an editor only in that case, so the first click
                    // selects a row and a later click edits it.
                    isRowSelected = (e.RowIndex >= 0 && mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Selected && mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count == 1);
                }
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        private void SingleClick(DataGridViewCellMouseEventArgs e)
        {
            bool mayTriggerCellEntry = true;
            if (e.RowIndex >= 0 && e.RowIndex <= mainForm.wnvObjectList1.dataGridViewX.RowCount - 1)
            {
                // A click on a group row's name cell collapses or expands the group instead of
                // editing. A click in any other column of a group row does nothing.
                if (displayList[e.ColumnIndex] == ObjectListDisplayItem.ITEM_NAME)
                {
                    // The type is matched case-insensitively here, but the branch below compares
                    // it exactly with "GROUP".
                    var compType = mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString();
                    var hidden = Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value);
                    if (compType.ToUpperInvariant().Equals("GROUP"))
                    {
                        this.CollapseGroup(e.RowIndex);
                        mayTriggerCellEntry = false;
                    }
                }
                else if ("GROUP".Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString()))
                {
                    mayTriggerCellEntry = false;
                }

                // The editor opens only when the row was already the sole selection at mouse-down,
                // and the clicked cell becomes current so that SetControlsForGridView reads the
                // right cell.
                if (mayTriggerCellEntry && this.isRowSelected)
                {
                    mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.SetControlsForGridView();
                }
            }
        }

        private void MyTime_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first, so each tick handles exactly one pending click. Its
                // Tag holds the mouse arguments of that click.
                myClick.Stop();
                var singleClickArg = (DataGridViewCellMouseEventArgs)myClick.Tag;
                this.SingleClick(singleClickArg);
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        void SetControlsForGridView()
        {
            // Works on the grid's current cell, so a current cell must be set before this is
            // called.
            int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            int columnIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;

            IComponent component = GetComponentByIndex(rowIndex, false, false);
            // displayList maps grid column positions to display items. SelectedCol keeps the
            // column being edited.
            this.SelectedCol = this.displayList[columnIndex];
            switch (this.SelectedCol)
            {
                case ObjectListDisplayItem.ITEM_NAME:
                    this.SetPartNameToCell(rowIndex, columnIndex);
                    break;
                case ObjectListDisplayItem.ITEM_DEVICE:
                    this.SetDeviceToCell(component, rowIndex, columnIndex);
                    break;
                case ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE:
                    this.SetTriggerConditionToCell(component, rowIndex, columnIndex, false);
                    break;
                case ObjectListDisplayItem.TriggerInput:
                    this.SetTriggerConditionToCell(component, rowIndex, columnIndex, true);
                    break;
                case ObjectListDisplayItem.ITEM_TEXTID:
                    this.SetTextIdToCell(rowIndex, columnIndex);
                    break;
                case ObjectListDisplayItem.ITEM_TEXT:
                    this.SetTextToCell(component, rowIndex, columnIndex);
                    break;
                case ObjectListDisplayItem.ITEM_SG_DISPLAY:
                    this.SetSecurityGroupToCell(rowIndex, columnIndex, true, component);
                    break;
                // The security input editor opens only when the help file says the part shows an
                // input column. The component is cast to a part, so this column is only reached
                // for part rows.
                case ObjectListDisplayItem.ITEM_SG_INPUT:
                    //SetSecurityGroupToCell third param(showDisplaySecurity) false for security input
                    var part = (ShapeComponent)(PartObjectComponent)component;
                    if (WindOINV4.WNVHelp.WNVHelpFile.IsShowInputColumn((PartLabelCDC)part.partDataCDC))
                    {
                        this.SetSecurityGroupToCell(rowIndex, columnIndex, false, component);
                    }
                    break;
            }
        }

        private void SetPartNameToCell(int rowIndex, int columnIndex)
        {
            // Rows before shapeCount can't be renamed, and nothing opens for them.
            if (rowIndex < this.shapeCount)
            {
                return;
            }

            string globalCellValue = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
            string partName = string.Empty;
            int groupLevel = Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value);
            // The name cell is indented by 2 × (group level + 1) characters. At group level 1 the
            // first 4 characters are removed, so "    Lamp" gives "Lamp".
            partName = globalCellValue.Substring((groupLevel * 2) + 2);
            // The group label row is not renamed; its text is compared with the localized group
            // name.
            if (!partName.Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_GOURP_50")))/// "Group"
            {
                //make textboxbox visible and set its properties
                Global.WNVTextBoxControl partName_TxtBx = mainForm.wnvObjectList1.txtPartName;
                partName_TxtBx.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
                partName_TxtBx.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(columnIndex, rowIndex, true).Size;
                partName_TxtBx.Text = partName;
                // The name is limited to 20 characters and also to 20 bytes, so multibyte text can
                // hold fewer characters.
                partName_TxtBx.MaxLength = 20;
                partName_TxtBx.MaxByteLength = 20;
                partName_TxtBx.Visible = true;
                partName_TxtBx.BringToFront();
                partName_TxtBx.Focus();
            }
        }

        /// <summary>
        /// Leaving the name box commits the edit. TxtPartName_KeyDown detaches this handler while
        /// it runs.
        /// </summary>
        private void TxtPartName_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdatePartName();

            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        private void UpdatePartName()
        {
            string partName = mainForm.wnvObjectList1.txtPartName.Text;
            int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;

            IComponent component = GetComponentByIndex(rowIndex, false, false);
            int groupLevel = Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value);
            ((PartDataCDC)((PartLabelCDC)((ShapeComponent)(PartObjectComponent)component).partDataCDC)).PartName = partName;
            // The indent is added back with PadLeft: "Lamp" at group level 0 becomes "  Lamp" (4 +
            // 2 characters), which SetPartNameToCell strips again.
            this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_NAME.ToString(), rowIndex, partName.PadLeft(partName.Length + (2 * (groupLevel + 1))));
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            mainForm.wnvObjectList1.txtPartName.Visible = false;
            // A redraw is needed only when the screen shows part names on the drawing.
            if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowPartName)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(clearPreviousView: true);
            }
        }

        private void TxtPartName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Leave handler is detached while Return or Escape moves focus to the grid.
                // Otherwise the focus change would run UpdatePartName again after Return, or
                // commit the cleared text after Escape.
                mainForm.wnvObjectList1.txtPartName.Leave -= new EventHandler(this.TxtPartName_Leave);
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdatePartName();
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape discards the edit: the text is cleared and the box hidden without
                    // writing back.
                    mainForm.wnvObjectList1.txtPartName.Text = string.Empty;
                    mainForm.wnvObjectList1.txtPartName.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                // The handler is attached again after every key, so each key press removes it and
                // adds it back once.
                mainForm.wnvObjectList1.txtPartName.Leave += new EventHandler(this.TxtPartName_Leave);
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        private void SetDeviceToCell(IComponent comp, int rowIndex, int columnIndex)
        {
            // ShowControlsOnDeviceCol returns 0 for a group row (no editor), a positive value for
            // a text address editor, or a negative value when only a numeric editor may apply.
            int ret = this.ShowControlsOnDeviceCol(comp, rowIndex, columnIndex);
            if (ret < 0)/* ret < 0 means no string box nor numeric */
            {
                int _Dummy = 0;
                int Max_Value = 0;
                // The numeric editor is used only for non-shape components whose device field
                // takes a number. IsNumericUpDownForDevice returns the range through the refs, and
                // _Dummy becomes the minimum.
                if (!this.IsShapeComponent(comp) && this.IsNumericUpDownForDevice(((ShapeComponent)(PartObjectComponent)comp).partDataCDC, comp.ComponentType.ToUpperInvariant(), ref _Dummy, ref Max_Value))
                {
                    this.ShowDeviceNumericUpDown(rowIndex, columnIndex, _Dummy, Max_Value);
                }
            }
            else if (ret > 0)/* ret > 0 means string */
            {
                this.ShowDeviceTextBox(rowIndex, columnIndex);
            }

        }

        private int ShowControlsOnDeviceCol(IComponent comp, int rowIndex, int columnIndex)
        {
            int ret = 0;
            // Group rows have no device, so 0 is returned at once.
            if (string.Equals("GROUP", mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString()))
            {
                return ret;
            }
            string errorMessage = string.Empty;
            // Bar charts, pie charts and message displays never take the text editor through
            // address validation. Any other type does when the current cell text passes the device
            // address check for "ALL". IsDefaultTCE is the second way to get the text editor.
            if (comp.ComponentType != "BARCHART" &&
                                comp.ComponentType != "PIECHART" &&
                                comp.ComponentType != "MESSAGEDISPLAY" &&
                                NV3HelperFunctions.ValidateDeviceAddressInTCE(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString(), "ALL", out errorMessage, false, false))
            {
                ret = 1;
            }
            else if (this.IsDefaultTCE(comp))
            {
                ret = 1;
            }
            else
            {
                ret = -1;
            }
            return ret;
        }

        private void ShowDeviceNumericUpDown(int rowIndex, int colIndex, int minValue, int maxValue)
        {
            DevComponents.Editors.IntegerInput numDevice = mainForm.wnvObjectList1.nudDevice;
            // The integer input is laid over the cell's display rectangle and starts with the
            // cell's current text.
            numDevice.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            numDevice.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            numDevice.Text = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
            // The range from IsNumericUpDownForDevice limits what the user can enter.
            numDevice.MinValue = minValue;
            numDevice.MaxValue = maxValue;
            numDevice.Visible = true;
            numDevice.BringToFront();
            numDevice.Focus();
        }

        /// <summary>
        /// Leaving the numeric device editor commits the value.
        /// </summary>
        private void NudDevice_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateNumericForDevice();
            }
            catch (Exception ex)
            {
                ErrorLog errorObject = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorObject);
            }
        }

        void UpdateNumericForDevice()
        {
            int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            IComponent comp = GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex, false, false);

            if (!string.IsNullOrEmpty(mainForm.wnvObjectList1.nudDevice.Value.ToString()))
            {
                // The cell is updated only if the component accepted the new device value. The
                // screen is marked modified and the editor hidden either way.
                if (this.UpdateComponentForDevice(((ShapeComponent)(PartObjectComponent)comp).partDataCDC, comp.ComponentType, mainForm.wnvObjectList1.nudDevice.Value.ToString()))
                {
                    this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), rowIndex, mainForm.wnvObjectList1.nudDevice.Value.ToString());
                }
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
                mainForm.wnvObjectList1.nudDevice.Visible = false;
                // The monitored device list is refreshed after the change. The drawing is redrawn
                // only when device names are shown on it.
                this.RefreshDeviceListForMonitor(true);
                if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowDeviceName)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(clearPreviousView: true);
                }
            }
        }

        #endregion Private Methods
    }
}
