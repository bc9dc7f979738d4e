/*
 * Builds the object list grid's right-click menu and handles the grid's mouse and paint events. A
 * right click on a row sets each menu button's enabled state from the current selection, wires
 * every button to a handler and attaches the menu; each handler forwards to the screen entity
 * manager or to the local reorder routine. Rows map to components through GetComponentByIndex,
 * with the shape rows (the first shapeCount rows) ahead of the part rows. The same layout drives
 * the divider line drawn between the two groups during header painting, the per-row refresh of
 * device and condition text, and the up/down reorder, which edits the screen's component list,
 * records an undo command and rebuilds the grid. Every event handler here catches exceptions and
 * writes them to the error log instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.UserControls;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Windows
{
	// Ref: NV3 object list functionalities
    /// <summary>
    /// This class gives access to all the methods required to operate on object list windfrom
    /// </summary>
    public partial class ObjectListManager
    {        
        #region Public Methods

        #region RefreshDevice

        /// <summary>
        /// Re-load device and Trigger/Visible Contidion on ObjectList
        /// </summary>
        public void RefreshDevice(string cdcStoreDeviceAddress)
        {
            // Nothing is refreshed when the call stack contains either named method, as reported
            // by Helper.IsCalledByMethodName; only other callers rewrite the rows, redraw the
            // screen and refresh the monitor list.
            if (!Helper.IsCalledByMethodName("GetMonitorDeviceDataList", "ValidateTriggerConditionOnOKClickForObjectList"))
            {
                // The loop is bounded by RowCount, not by visibility, so hidden rows are refreshed
                // as well.
                for (int index = 0; index < mainForm.wnvObjectList1.dataGridViewX.RowCount; index++)
                {
                    // Each flag is true only when the row has that column with non-empty text, so
                    // a row whose device and both condition cells are empty is skipped entirely.
                    bool isDeviceExisted = IsColumnExistNotEmpty(ObjectListDisplayItem.ITEM_DEVICE.ToString(), index);
                    bool isTriggerConditionExisted = IsColumnExistNotEmpty(ObjectListDisplayItem.TriggerOrCondition.ToString(), index);
                    bool isVisibleTriggerConditionExisted = IsColumnExistNotEmpty(ObjectListDisplayItem.VisibleCondition.ToString(), index);
                    if (isDeviceExisted || isTriggerConditionExisted || isVisibleTriggerConditionExisted)
                    {
                        // The component is cast straight to PartObjectComponent, so every row that
                        // reaches this point must hold a part object; any other component type
                        // raises InvalidCastException here.
                        IComponent compo = GetComponentByIndex(index, false);
                        PartObjectComponent partComp = (PartObjectComponent)compo;

                        //5.0.0.31 Handle the case where isDeviceExisted == false, which means the device name will be empty "".
                        PartDataCDC cdc = partComp.partDataCDC;
                        // The device cell is rewritten only if it already held text, so an empty
                        // device cell stays empty while the condition cells below are still
                        // refreshed.
                        if (isDeviceExisted)
                        {
                            // GetDeviceName leaves its result in the shared device field rather
                            // than returning it, and the next line reads that field, so these two
                            // calls must stay together and in this order.
                            GetDeviceName(cdc, compo.ComponentType.ToUpperInvariant());
                            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), index, device);
                        }

                        // Both condition cells are rebuilt from the trigger condition ID held on
                        // this part's CDC.
                        RefreshDeviceInTriggerCondition(index, cdc, isTriggerConditionExisted, isVisibleTriggerConditionExisted);
                    }
                }

                //V3.1 : update canvas for device refresh for text part.
                if (WNVManager.Default.ActiveScreen != null)
                {
                    // The redraw runs once after all rows are rewritten, and only when a screen is
                    // active.
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
                //5.0.0.31 : Update the monitor device list for Trigger/Visible condition
                RefreshDeviceListForMonitor(true);
            }
        }

        #endregion

        #region RefreshDeviceInTriggerCondition

        /// <summary>
        /// Re-load device and Trigger/Visible Contidion on ObjectList
        /// </summary>
        private void RefreshDeviceInTriggerCondition(int rowIndex, PartDataCDC cdc, bool isTriggerConditionExisted, bool isVisibleTriggerConditionExisted)
        {
            //If there is a trigger condition string
            string triggerCondtn = string.Empty;

            // The setting is looked up before either flag is checked, so it is fetched even when
            // neither condition cell has text.
            TriggerConditionSettingCDC tcTriggerSetting = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if (isTriggerConditionExisted)
            {
                // A momentary input trigger leaves the trigger cell as it is; every other trigger
                // type has its script text regenerated.
                if (tcTriggerSetting.InputTriggerType != eTriggerType.Momentary )
                {
                    triggerCondtn = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID,true);
                    SetValueToCellByColumnName(ObjectListDisplayItem.TriggerOrCondition.ToString(), rowIndex, triggerCondtn);
                }
            }


            //If there is a visible condition string
            if (isVisibleTriggerConditionExisted)
            {
                // The visible condition is handled independently of the trigger branch above; the
                // triggerCondtn variable is simply reused for its text.
                triggerCondtn = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID, true);

                SetValueToCellByColumnName(ObjectListDisplayItem.VisibleCondition.ToString(), rowIndex, triggerCondtn);
            }
        }

        #endregion
        #region ObjectListGridView_CellPainting

        /// <summary>
        /// Runs for every cell paint, but acts only for the column header cell of the first
        /// displayed scrolling column, so the divider line between shape rows and part rows is
        /// repositioned once per header repaint instead of once per cell.
        /// </summary>
        private void ObjectListGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == NVPropertyViewerConstants.NEGATIVE_ONE && e.ColumnIndex == mainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingColumnIndex)
                {
                    // Visible shape rows and visible part rows are counted separately, because the
                    // line marks the boundary between the two groups.
                    int shapeVisibleCount = VisibleCount(true);
                    int partVisibleCount = VisibleCount(false);

                    // If either group has no visible row there is no boundary to mark, so the line
                    // is pushed back and hidden.
                    if (shapeVisibleCount == NVPropertyViewerConstants.INT_ZERO || partVisibleCount == NVPropertyViewerConstants.INT_ZERO)
                    {
                        mainForm.wnvObjectList1.line.SendToBack();
                        mainForm.wnvObjectList1.line.Visible = false;
                    }
                    else
                    {
                        // h is the y position of the boundary: the row 0 height times the visible
                        // shape count, plus the header height, minus the vertical scroll value and
                        // vScrollLoction. For example, a row height of 22, 3 visible shapes, a
                        // header of 25 and no scrolling give 66 + 25 = 91. Because the row 0
                        // height is used for every row, the result is exact only when all rows
                        // share that height.
                        int h = (mainForm.wnvObjectList1.dataGridViewX.Rows[0].Height * shapeVisibleCount)
                            + (mainForm.wnvObjectList1.dataGridViewX.Columns[0].HeaderCell.Size.Height
                            - mainForm.wnvObjectList1.VerticalScroll.Value - vScrollLoction);
                        // The line is hidden when the boundary falls on or above the header
                        // bottom, or at or below the grid height less the scroll value and
                        // vScrollWidth. This keeps it off the header and off the bottom scrollbar
                        // area. For example, with a header of 25 and h = 25, the line is hidden.
                        if (h <= mainForm.wnvObjectList1.dataGridViewX.Columns[0].HeaderCell.Size.Height ||
                            h >= mainForm.wnvObjectList1.dataGridViewX.Height - mainForm.wnvObjectList1.VerticalScroll.Value - vScrollWidth)
                        {
                            mainForm.wnvObjectList1.line.SendToBack();
                            mainForm.wnvObjectList1.line.Visible = false;
                        }
                        else
                        {
                            mainForm.wnvObjectList1.line.Location = new Point(mainForm.wnvObjectList1.dataGridViewX.Location.X, h);
                            // When vScrollWidth is positive it already accounts for the scrollbar,
                            // so the default is zero. Otherwise the default is the difference
                            // between the control's outer width and its client width.
                            int defaultVerticalScrollDirection = vScrollWidth > NVPropertyViewerConstants.INT_ZERO ? NVPropertyViewerConstants.INT_ZERO : mainForm.wnvObjectList1.Width - mainForm.wnvObjectList1.ClientSize.Width;
                            // When the view is scrolled horizontally only vScrollWidth is
                            // subtracted; otherwise the default plus vScrollWidth is subtracted.
                            int verticalScrollDirection = mainForm.wnvObjectList1.HorizontalScroll.Value > NVPropertyViewerConstants.INT_ZERO ? vScrollWidth : defaultVerticalScrollDirection + vScrollWidth;
                            // For example, a grid width of 500, no horizontal scroll, a
                            // vScrollWidth of 0 and an outer-minus-client width of 17 give a line
                            // width of 500 - 0 - 17 = 483.
                            mainForm.wnvObjectList1.line.Width = mainForm.wnvObjectList1.dataGridViewX.Width - mainForm.wnvObjectList1.HorizontalScroll.Value - verticalScrollDirection;
                            mainForm.wnvObjectList1.line.BackColor = Color.Black;
                            // The line is brought to the front so it draws over the grid rows
                            // rather than behind them.
                            mainForm.wnvObjectList1.line.BringToFront();
                            mainForm.wnvObjectList1.line.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ObjectListGridView_RowHeaderWidthChanged

        /// <summary>
        /// This only repaints the line at its current position; its position and width are
        /// recomputed the next time the header cell paints.
        /// </summary>
        private void ObjectListGridView_RowHeaderWidthChanged(object sender, EventArgs e)
        {
            try
            {
                mainForm.wnvObjectList1.line.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region VisibleCount

        /// <summary>
        /// Counts visible rows in one group: shape rows run from index 0 to shapeCount - 1, and
        /// part rows from shapeCount to the last row. The RowCount check in the loop condition
        /// keeps a shapeCount larger than the grid from indexing past the last row. For example,
        /// with shapeCount 3, 5 rows and rows 1 and 4 hidden, the shape count is 2 and the part
        /// count is 1.
        /// </summary>
        private int VisibleCount(bool isShape)
        {
            int count = NVPropertyViewerConstants.INT_ZERO;

            int rowcount = isShape ? shapeCount : mainForm.wnvObjectList1.dataGridViewX.RowCount;
            int count1 = isShape ? NVPropertyViewerConstants.INT_ZERO : shapeCount;
            for (int i = count1; i < rowcount && i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
            {
                if (mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible == true)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region IsObjectListEditting

        /// <summary>
        /// To indicate whever Object list is edit state
        /// </summary>
        /// <returns></returns>
        public bool IsObjectListEditting()
        {
            // Returns true when any of the inline editors (the text boxes, numeric boxes or
            // security check lists laid over the grid) is visible, and false when all of them are
            // hidden.
            bool a = false;

            if (this.mainForm.wnvObjectList1.txtPartName.Visible
                || this.mainForm.wnvObjectList1.txtDevice.Visible
                || this.mainForm.wnvObjectList1.nudDevice.Visible
                || this.mainForm.wnvObjectList1.txtTrigger.Visible
                || this.mainForm.wnvObjectList1.txtTriggerVisible.Visible
                || this.mainForm.wnvObjectList1.nudTrigger.Visible
                || this.mainForm.wnvObjectList1.txtText.Visible
                || this.mainForm.wnvObjectList1.cblSecurityDisplay.Visible
                || this.mainForm.wnvObjectList1.cblSecurityInput.Visible
                || this.mainForm.wnvObjectList1.nudTextId.Visible)
            {
                a = true;
            }
            return a;
        }
        #endregion

        #region ContextMenuDelete

        /// <summary>
        /// Deletes the selected objects. -> From object list window
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuDelete(object sender, EventArgs e)
        {
            try
            {
                // The entity manager deletes its own current selection; the redraw comes after the
                // delete and the focus change so the canvas shows the result.
                WNVScreenEntityManager.Default.DeleteComponent();
                this.LostFocus();
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuCut

        /// <summary>
        /// cut the selected objects
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuCut(object sender, EventArgs e)
        {
            try
            {
                // Serial IDs are readjusted only after CutEntities returns; if the cut throws, the
                // adjustment is skipped and the error is logged.
                WNVScreenEntityManager.Default.CutEntities();
                WNVScreenEntityManager.Default.AdjustSerialID_AddOrDelete();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuCopy

        /// <summary>
        /// copys the selected objects
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuCopy(object sender, EventArgs e)
        {
            try
            {
                // Acts on the entity manager's own selection, unlike the security and properties
                // handlers, which build their component lists from the grid's selected rows.
                WNVScreenEntityManager.Default.CopyToClipboard();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuPaste

        /// <summary>
        /// pastes the objects from the serialised clipboard
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuPaste(object sender, EventArgs e)
        {
            try
            {
                // The paste button's enabled state is recomputed from EnablePasteMenuitem each
                // time the menu is built.
                WNVScreenEntityManager.Default.PasteFromClipboard();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuDuplicate

        /// <summary>
        /// pastes the copied shape in the same location(with offset)
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuDuplicate(object sender, EventArgs e)
        {
            try
            {
                // The entity manager performs the duplicate on its current selection.
                WNVScreenEntityManager.Default.Duplicate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuGroup

        /// <summary>
        /// Create an element group from a selection of elements that don't already belong to a group
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuGroup(object sender, EventArgs e)
        {
            try
            {
                // This button is enabled only when EnableDisableGroupMenuItem allows it for the
                // screen's selected components when the menu is built.
                WNVScreenEntityManager.Default.CreateGroup();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuUngroup

        /// <summary>
        /// Ungroups the selected Grouped element
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuUngroup(object sender, EventArgs e)
        {
            try
            {
                // This button is enabled only when EnableDisableUnGroupMenuItem allows it for the
                // screen's selected components when the menu is built.
                WNVScreenEntityManager.Default.Ungroup();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuProperties

        /// <summary>
        /// To launch property for f selected object
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuProperties(object sender, EventArgs e)
        {
            try
            {
                // LaunchProperties gathers the components from the grid's selected rows before
                // forwarding them.
                LaunchProperties();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuChangeSecurityGroup

        /// <summary>
        /// Launches a basic dialog to change the securitygroup if the selected component supports this
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuChangeSecurityGroup(object sender, EventArgs e)
        {
            try
            {
                // The list follows the grid's SelectedRows order, not the screen's selection list;
                // with no selected rows an empty list is passed on.
                List<IComponent> selectedComponents = new List<IComponent>();
                for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count; i++)
                {
                    selectedComponents.Add(GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.SelectedRows[i].Index, false));
                }
                WNVScreenEntityManager.Default.ChangeSecurityGroup(selectedComponents);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuUp

        /// <summary>
        /// Brings the selected item to the top in the Hirearchy.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuUp(object sender, EventArgs e)
        {
            try
            {
                // Shares its reorder path with BtnUp_Click.
                SequenceUpDown(true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ContextMenuDown

        /// <summary>
        /// Brings the selected item to the bottom in the Hirearchy.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ContextMenuDown(object sender, EventArgs e)
        {
            try
            {
                // Shares its reorder path with BtnDown_Click.
                SequenceUpDown(false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ObjectListGridView_MouseClick

        /// <summary>
        /// Object List MouseUp Event for Object List Initialize
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ObjectListGridView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // With no rows the list drops focus and its context menu is detached from the
                // grid.
                if (this.mainForm.wnvObjectList1.dataGridViewX.RowCount == NVPropertyViewerConstants.INT_ZERO)
                {
                    this.LostFocus();
                    //4.0.0.0 - Remove the Copy paste option while right clikcing in the objectList when it doesnt have any shape or partsobect 
                    mainForm.wnvObjectList1.contextMenu.SetContextMenuEx(this.mainForm.wnvObjectList1.dataGridViewX, null);
                }
                else
                {
                    // A negative row or column index from the hit test means the click landed
                    // outside any data cell, such as on empty grid space or a header.
                    DataGridView.HitTestInfo hitTest = this.mainForm.wnvObjectList1.dataGridViewX.HitTest(e.X, e.Y);
                    if (hitTest.ColumnIndex < NVPropertyViewerConstants.INT_ZERO || hitTest.RowIndex < NVPropertyViewerConstants.INT_ZERO)
                    {
                        // outOfRowColumn is true only while LostFocus(true) and the redraw run, so
                        // code reached from those calls can tell the click came from outside any
                        // cell; it is cleared straight afterwards.
                        outOfRowColumn = true;
                        this.LostFocus(true);
                        WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false);
                        outOfRowColumn = false;
                        //4.0.0.0 - Remove the Copy paste option while right clikcing in the objectList when it doesnt have any shape or partsobect 
                        mainForm.wnvObjectList1.contextMenu.SetContextMenuEx(this.mainForm.wnvObjectList1.dataGridViewX, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion


        #region ObjectListGridView_CellMouseClick

        /// <summary>
        /// Property Viewer CellMouseClick Event for Object List Initialize
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ObjectListGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks on the header row (row index below zero) are ignored here; header clicks
                // are handled by ObjectListGridView_ColumnHeaderMouseClick.
                if (e.RowIndex < NVPropertyViewerConstants.INT_ZERO)
                {
                    return;
                }

                if (e.Button == MouseButtons.Right)
                {
                    // A left click that is still pending on the myClick timer is cancelled, so it
                    // does not fire after this right click.
                    if (myClick.Enabled)
                    {
                        myClick.Stop();
                    }

                    // The grid takes focus before the selection changes and the menu is built.
                    mainForm.wnvObjectList1.dataGridViewX.Focus();

                    // Select only the row when right clicking
                    if (WNVManager.Default.ActiveScreen.SelectedComponents.Count <= 1)
                    {
                        // When one component or none is selected, the clicked row becomes
                        // selected. When several are selected, the existing selection is kept so
                        // the menu acts on all of them.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Selected = true;
                        // A column index below zero means the row header was clicked; in that case
                        // the current cell is left unchanged.
                        if (e.ColumnIndex >= NVPropertyViewerConstants.INT_ZERO)
                            mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }

                    // The screen's selection is checked after the row selection above; the menu is
                    // built when something is selected and detached otherwise.
                    if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > NVPropertyViewerConstants.INT_ZERO)
                    {
                        CreatePartObjectContextMenu(e);
                    }
                    else
                    {
                        //4.0.0.0 - Remove the Copy paste option while right clikcing in the objectList when it doesnt have any shape or partsobect 
                        mainForm.wnvObjectList1.contextMenu.SetContextMenuEx(this.mainForm.wnvObjectList1.dataGridViewX, null);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // The event args are stored in the timer's Tag and the timer is started, so
                    // the left-click action runs when the timer fires; a right click before then
                    // stops it.
                    myClick.Tag = e;
                    myClick.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region ObjectListGridView_ColumnHeaderMouseClick

        /// <summary>
        /// Property Viewer ColumnHeaderMouseClick Event for Object List Initialize
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void ObjectListGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Any column header click detaches the menu, so no menu appears on the header.
                mainForm.wnvObjectList1.contextMenu.SetContextMenuEx(this.mainForm.wnvObjectList1.dataGridViewX, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region CreatePartObjectContextMenu

        /// <summary>
        /// Becomes true after the first full icon load, so later menu builds skip the resource
        /// lookups; enabled states are still recomputed on every build.
        /// </summary>
        private bool contextMenuImagesLoaded;

        /// <summary>
        /// Config a PartObject ContextMenu.
        /// </summary>
        /// <param name="e">Arguments</param>
        private void CreatePartObjectContextMenu(DataGridViewCellMouseEventArgs e)
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager;
            //WNVT Component Libary
            componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Home.NV3ClipBoard));
            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnCut.Image = ((System.Drawing.Icon)(componentResourceManager.GetObject("btnWNVCut.Icon"))).ToBitmap();
            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnCopy.Image = ((System.Drawing.Icon)(componentResourceManager.GetObject("btnWNVCopy.Icon"))).ToBitmap();
            // The paste enabled state is set on every build, outside the icon-loading checks.
            mainForm.wnvObjectList1.btnPaste.Enabled = WNVScreenEntityManager.Default.EnablePasteMenuitem();

            System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // The paste icon is read from the executing assembly's embedded resource stream under
            // this exact name.
            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnPaste.Image = new Bitmap(thisExe.GetManifestResourceStream("WINDLDR.Resources.Paste16.png"));

            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnDuplicate.Image = (System.Drawing.Image)(componentResourceManager.GetObject("btnWNVDuplicate.Image"));

            // The resource manager is switched to the Arrange control type for the group and
            // ungroup icons.
            componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.Arrange));
            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnGroup.Image = ((System.Drawing.Icon)(componentResourceManager.GetObject("buttonItem188.Icon"))).ToBitmap();
            // Group and ungroup enablement is decided from the screen's selected components list,
            // not from the grid rows.
            mainForm.wnvObjectList1.btnGroup.Enabled = WNVScreenEntityManager.Default.EnableDisableGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);

            if (!contextMenuImagesLoaded)
                mainForm.wnvObjectList1.btnUngroup.Image = ((System.Drawing.Icon)(componentResourceManager.GetObject("buttonItem189.Icon"))).ToBitmap();
            // The flag is set only after every icon load above has finished; if one of them
            // throws, the flag stays false and all icons are loaded again on the next right click.
            contextMenuImagesLoaded = true;
            mainForm.wnvObjectList1.btnUngroup.Enabled = WNVScreenEntityManager.Default.EnableDisableUnGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);

            List<IComponent> selectedComponents = new List<IComponent>();
            // Properties and security enablement use the components of the grid's selected rows,
            // gathered in the same way as in LaunchProperties.
            for (int i = NVPropertyViewerConstants.INT_ZERO; i < mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count; i++)
            {
                selectedComponents.Add(GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.SelectedRows[i].Index, false));
            }
            mainForm.wnvObjectList1.btnProperties.Enabled = WNVScreenEntityManager.Default.EnableDisablePropertiesMenuItem(selectedComponents);
            mainForm.wnvObjectList1.btnSecurity.Enabled = WNVScreenEntityManager.Default.EnableDisableChangeSecurityGroup(selectedComponents);


            // Up and down are enabled through this class's own checks, not through the entity
            // manager.
            mainForm.wnvObjectList1.btnContextUp.Enabled = EnableDisableUpButton();
            mainForm.wnvObjectList1.btnContextDown.Enabled = EnableDisableDownButton();

            // Handlers are rewired on every build before the menu is attached.
            SubscribeEventsForContextMenu(e);

            // The menu is attached only after every button state is set, so it opens with current
            // states.
            mainForm.wnvObjectList1.contextMenu.SetContextMenuEx(this.mainForm.wnvObjectList1.dataGridViewX, this.mainForm.wnvObjectList1.btnMain);
        }
        #endregion

        #region LaunchProperties

        /// <summary>
        /// Launches properties for the selected Object
        /// </summary>
        public void LaunchProperties()
        {
            // This method is public and also serves the context menu; components are taken from
            // the grid's selected rows in SelectedRows order.
            List<IComponent> selectedComponents = new List<IComponent>();
            for (int i = NVPropertyViewerConstants.INT_ZERO; i < mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count; i++)
            {
                selectedComponents.Add(GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.SelectedRows[i].Index, false));
            }
            WNVScreenEntityManager.Default.LaunchProperties(selectedComponents);
        }
        #endregion

        #region SubscribeEventsForContextMenu

        /// <summary>
        /// Subscribe perticualr events
        /// </summary>
        private void SubscribeEventsForContextMenu(DataGridViewCellMouseEventArgs e)
        {
            // Each handler is removed before it is added, so repeated right clicks leave exactly
            // one subscription per button; removing a delegate that is not subscribed has no
            // effect.
            mainForm.wnvObjectList1.btnDelete.Click -= new EventHandler(ContextMenuDelete);
            mainForm.wnvObjectList1.btnDelete.Click += new EventHandler(ContextMenuDelete);

            mainForm.wnvObjectList1.btnCut.Click -= new EventHandler(ContextMenuCut);
            mainForm.wnvObjectList1.btnCut.Click += new EventHandler(ContextMenuCut);

            mainForm.wnvObjectList1.btnCopy.Click -= new EventHandler(ContextMenuCopy);
            mainForm.wnvObjectList1.btnCopy.Click += new EventHandler(ContextMenuCopy);

            mainForm.wnvObjectList1.btnPaste.Click -= new EventHandler(ContextMenuPaste);
            mainForm.wnvObjectList1.btnPaste.Click += new EventHandler(ContextMenuPaste);

            mainForm.wnvObjectList1.btnDuplicate.Click -= new EventHandler(ContextMenuDuplicate);
            mainForm.wnvObjectList1.btnDuplicate.Click += new EventHandler(ContextMenuDuplicate);

            mainForm.wnvObjectList1.btnGroup.Click -= new EventHandler(ContextMenuGroup);
            mainForm.wnvObjectList1.btnGroup.Click += new EventHandler(ContextMenuGroup);

            mainForm.wnvObjectList1.btnUngroup.Click -= new EventHandler(ContextMenuUngroup);
            mainForm.wnvObjectList1.btnUngroup.Click += new EventHandler(ContextMenuUngroup);

            mainForm.wnvObjectList1.btnProperties.Click -= new EventHandler(ContextMenuProperties);
            mainForm.wnvObjectList1.btnProperties.Click += new EventHandler(ContextMenuProperties);

            mainForm.wnvObjectList1.btnSecurity.Click -= new EventHandler(ContextMenuChangeSecurityGroup);
            mainForm.wnvObjectList1.btnSecurity.Click += new EventHandler(ContextMenuChangeSecurityGroup);

            mainForm.wnvObjectList1.btnContextUp.Click -= new EventHandler(ContextMenuUp);
            mainForm.wnvObjectList1.btnContextUp.Click += new EventHandler(ContextMenuUp);

            mainForm.wnvObjectList1.btnContextDown.Click -= new EventHandler(ContextMenuDown);
            mainForm.wnvObjectList1.btnContextDown.Click += new EventHandler(ContextMenuDown);
        }
        #endregion
        #region BtnUp_Click

        /// <summary>
        /// Sequence key UP
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        public void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same reorder path as the context menu's up item.
                SequenceUpDown(true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region BtnDown_Click

        /// <summary>
        /// Sequence key DOWN
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        public void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same reorder path as the context menu's down item.
                SequenceUpDown(false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region SequenceUpDown

        /// <summary>
        /// Sequence up button or down button click action
        /// </summary>
        private void SequenceUpDown(bool isUp)
        {
            // Holds the components already moved, so a group reached through several selected
            // child rows moves only once.
            List<IComponent> sequenceHasBeenChangedList = new List<IComponent>();
            // Reordering is done by removing and reinserting entries in the list returned by
            // ComponentsCollection.
            List<IComponent> comp = (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).ComponentsCollection;
            // Saved before reordering so the scroll position can be restored after Initialize
            // rebuilds the grid.
            int firstDisplayedScrollingRowIndex = mainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex;
            int newCurrentRowIndex = 0;
            int newSelectRowIndex = 0;
            // InitialIndexForUpDown fills both row indexes by ref, and they are used when the
            // current cell and the selection are restored.
            InitialIndexForUpDown(ref newCurrentRowIndex, ref newSelectRowIndex);
            IComponent newCurrentComponent = null;
            ICommand commands;
            int count;
            // Up scans from the first row forward and down scans from the last row backward.
            if (isUp)
                count = NVPropertyViewerConstants.INT_ZERO;
            else
                count = mainForm.wnvObjectList1.dataGridViewX.RowCount - NVPropertyViewerConstants.INT_ONE;

            // The loop ends past the last row when moving up, or below row zero when moving down.
            while (isUp ? count < mainForm.wnvObjectList1.dataGridViewX.RowCount : count > NVPropertyViewerConstants.INT_NEG_ONE)
            {
                // Every skip must call CalRowIndex before continue; otherwise the same row is
                // checked forever.
                if (!mainForm.wnvObjectList1.dataGridViewX.Rows[count].Selected)
                {
                    CalRowIndex(isUp, ref count);
                    continue;
                }
                // GetSpecialComponentByChild maps the row's component to the component that is
                // actually moved, which can differ from the row's own component.
                IComponent component = GetSpecialComponentByChild(GetComponentByIndex(count, false, true));

                if (sequenceHasBeenChangedList.Contains(component))
                {
                    CalRowIndex(isUp, ref count);
                    continue;
                }

                // The component on the new current row is remembered so the current cell can
                // follow it after the rebuild.
                if (count == newCurrentRowIndex)
                {
                    newCurrentComponent = component;
                }
                sequenceHasBeenChangedList.Add(component);
                // Components in the top-level list are moved within it; any other component is
                // handed to UpDownInGroup along with the screen's group components.
                if (comp.Contains(component))
                {
                    int componentIndex = comp.IndexOf(component);
                    comp.Remove(component);
                    // Up reinserts one slot earlier. For example, moving C at index 2 in [A,B,C,D]
                    // removes it and inserts it at 1, giving [A,C,B,D].
                    if (isUp)
                        comp.Insert(componentIndex - 1, component);
                    else
                    {
                        // After the removal the list is one shorter. For [A,B,C], moving C (index
                        // 2) down gives 3 > 2, so C is appended and stays last; moving B (index 1)
                        // gives 2 > 2 false, so B is inserted at 2 and the list becomes [A,C,B].
                        if (componentIndex + NVPropertyViewerConstants.INT_ONE > comp.Count)
                        {
                            comp.Add(component);
                        }
                        else
                            comp.Insert(componentIndex + NVPropertyViewerConstants.INT_ONE, component);
                    }

                }
                else
                {
                    // The group list is built fresh from the current collection each time a
                    // grouped child is moved.
                    List<IComponent> GroupCollection = new List<IComponent>((WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).ComponentsCollection.Where(com => com is GroupComponent));
                    UpDownInGroup(component, GroupCollection, isUp);
                }
                CalRowIndex(isUp, ref count);
            }

            commands
                = new ObjectListCommand();
            // The list overload of SetState is used when more than one component moved, and the
            // single-component overload otherwise.
            if (sequenceHasBeenChangedList.Count > NVPropertyViewerConstants.INT_ONE)
            {
                (commands as ObjectListCommand).SetState(sequenceHasBeenChangedList, isUp);
            }
            else
            {
                (commands as ObjectListCommand).SetState(sequenceHasBeenChangedList[NVPropertyViewerConstants.INT_ZERO], isUp);
            }
            // The command is registered under the current undo/redo key so the reorder can be
            // undone as one step.
            UndoRedoManager.Default.AddCommand(commands, WNVManager.Default.GetUndoRedoManagerkey());

            // Initialize(false) rebuilds the rows from the reordered collection, which is why the
            // scroll position, current cell and selection are restored only after it.
            Initialize(false);

            // Restores the saved first visible row and moves the current cell to the remembered
            // component or the computed row.
            SetCurrentCellForUpDown(firstDisplayedScrollingRowIndex, newCurrentComponent, newSelectRowIndex);
            // The selection is re-applied to the moved components, whose rows changed position in
            // the rebuild.
            RefreshSelectionForUpDown(sequenceHasBeenChangedList);

            (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).IsModified = true;
            (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).IsScreenInternallySaved = false;
            // The screen is flagged as modified and not internally saved before observers are
            // notified, so they see the updated flags.
            WNVScreenEntityManager.Default.NotifyObservers();
        }
        #endregion
        #endregion
    }
}
