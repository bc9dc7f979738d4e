/*
 * Decides whether the selected object-list rows can move up or down within their screen or group,
 * moves a component one slot inside its group, filters grid rows by the drawing, part and
 * front-layer check boxes, and switches the list in and out of monitor mode. The up/down checks
 * walk the screen's ComponentList and nested GroupComponent lists, treating shape and non-shape
 * components as two separate orders, and EnableDisableButtons feeds the results to both the grid's
 * buttons and the nvOption buttons. A row's visibility is its filter result, written to the
 * ISMYHIDDEN cell, combined by AND with the collapse state in the ISVISIBLE cell that
 * CollapseGroup sets; rows below shapeCount follow ChkDrawing and the rest follow ChkPart. In
 * monitor mode MonitorDeviceChanged only raises needRefresh, and the next
 * RefreshObjectListForMonitor call does the actual update.
 */
#region [using]
#region Standard
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
#endregion
#region Special
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV4.MonitorManager;
#endregion

#endregion

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        #region [Functions]

        #region private Enable Disable UpDown buttons

        #region initial Index For UpDown

        /// <summary>
        /// set current cell 
        /// </summary>
        /// <param name="currentRowIndex">current row index</param>
        /// <param name="currentColIndex">current column index</param>
        private void InitialIndexForUpDown(ref int currentRowIndex, ref int currentColIndex)
        {
            // With no current cell, both indexes keep the values the caller passed in.
            if (mainForm.wnvObjectList1.dataGridViewX.CurrentCell != null)
            {
                // When the current row is not selected, the row comes from the last component
                // selected on the screen and the column index stays as passed. If nothing is
                // selected on the screen, the row index is left unchanged too.
                if (!mainForm.wnvObjectList1.dataGridViewX.CurrentRow.Selected)
                {
                    IDrawComponent idrawComp = WNVManager.Default.ActiveScreen.SelectedComponents.List.LastOrDefault<IDrawComponent>();
                    if (idrawComp != null)
                    {
                        // GetIndexOfComponent can return several rows. The first one is used, and
                        // an empty result falls back to row 0.
                        List<int> indexes = this.GetIndexOfComponent(idrawComp.GetComponent());
                        currentRowIndex = indexes.Count > 0 ? indexes[0] : 0;
                    }
                }
                else
                {
                    // When the current row is selected, both indexes come straight from the
                    // current cell.
                    currentColIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;
                    currentRowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
                }
            }
        }

        #endregion

        #region set Current Cell For UpDown

        /// <summary>
        /// set Current Cell For UpDown
        /// </summary>
        /// <param name="firstIndex">first display index</param>
        /// <param name="currentComp">current component</param>
        /// <param name="currentColIndex">current column index</param>
        public void SetCurrentCellForUpDown(int firstIndex, IComponent currentComp, int currentColIndex)
        {
            // Detaching the handler keeps the scrolling and the CurrentCell assignment below from
            // raising ObjectListGridView_SelectionChanged for these programmatic changes.
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
            try
            {
                // firstIndex must lie within the grid's rows, or the DataGridView setter throws.
                mainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex = firstIndex;
                if (currentComp != null)
                {
                    List<int> indexes = this.GetIndexOfComponent(currentComp);
                    // A component without a row falls back to row 0. currentColIndex must be a
                    // valid column index for the Cells lookup.
                    int currentRowIndex = indexes.Count > 0 ? indexes[0] : 0;
                    mainForm.wnvObjectList1.dataGridViewX.CurrentCell =
                        mainForm.wnvObjectList1.dataGridViewX.Rows[currentRowIndex].Cells[currentColIndex];
                }
            }
            finally
            {
                // Reattaching in finally restores the subscription even when a grid setter throws.
                // Because the -= above removed one subscription, one subscription is left
                // afterwards if there was one before.
                mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
            }
        }

        #endregion

        #region calculate row indx

        /// <summary>
        /// calculate row index
        /// </summary>
        /// <param name="isUp">is up</param>
        /// <param name="rowIndex">row index</param>
        private void CalRowIndex(bool isUp, ref int rowIndex)
        {
            // isUp adds one and false subtracts one, so row 4 becomes 5 for up and 3 for down.
            // Only the caller's variable changes, and there is no range check: row 0 with isUp
            // false gives -1.
            if (isUp)
            {
                rowIndex += 1;
            }
            else
            {
                rowIndex -= 1;
            }
        }

        #endregion

        #region Up Down In Group

        /// <summary>
        /// Up, Down In Group
        /// </summary>
        /// <param name="comp">comp</param>
        /// <param name="grpLst">group list</param>
        /// <param name="isUp">is Up</param>
        private void UpDownInGroup(IComponent comp, List<IComponent> grpLst, bool isUp)
        {
            // Searches the groups depth first and moves comp one slot within the first
            // ComponentList found to contain it. Every entry of grpLst must be a GroupComponent,
            // or the cast throws.
            foreach (IComponent groupComp in grpLst)
            {
                List<IComponent> insertCompLst = ((GroupComponent)groupComp).ComponentList;
                if (insertCompLst.Contains(comp))
                {
                    // Example: for [A, B, C] with comp B at index 1, removal leaves [A, C]. Up
                    // inserts at 0, giving [B, A, C], and down inserts at 2, giving [A, C, B]. The
                    // index must stay within 0 to Count after removal, or Insert throws
                    // ArgumentOutOfRangeException, so the component must not be first when moving
                    // up or last when moving down.
                    int idx = insertCompLst.IndexOf(comp);
                    insertCompLst.Remove(comp);
                    insertCompLst.Insert(isUp ? idx - 1 : idx + 1, comp);
                    break;
                }
                // comp is not directly in this group, so only its nested groups are searched.
                // break exits only the loop at its own level, so after a move deeper down, the
                // outer loops still go on to scan their remaining sibling groups.
                List<IComponent> innerGroupLst = new List<IComponent>(insertCompLst.Where(com => com is GroupComponent));
                this.UpDownInGroup(comp, innerGroupLst, isUp);
            }
        }

        #endregion

        #region enable Disable Up Button

        /// <summary>
        /// enable Disable Up Button
        /// </summary>
        /// <returns>if at group first</returns>
        private bool EnableDisableUpButton()
        {
            // The button stays enabled only if every selected row can move up. The first row that
            // cannot sets false and stops the scan.
            bool isEnable = true;
            if (!this.CheckExistComponents())
            {
                isEnable = false;
            }
            else
            {
                for (int rowIndex = 0; rowIndex < mainForm.wnvObjectList1.dataGridViewX.RowCount; rowIndex++)
                {
                    if (mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected)
                    {
                        IComponent comp = this.GetComponentByIndex(rowIndex, false, true);
                        if (comp != null)
                        {
                            // The position tests use the component that GetSpecialComponentByChild
                            // returns for the row's component. A null row component skips this
                            // mapping and then matches no list.
                            comp = this.GetSpecialComponentByChild(comp);
                        }
                        List<IComponent> screenCompList = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList;
                        if (screenCompList.Contains(comp))
                        {
                            // Shapes and non-shapes keep separate orders in the same list, so a
                            // component counts as first if it heads either filtered sequence.
                            // Example: in [S1, P1, S2, P2], where the S items are shapes, S1 and
                            // P1 disable up while S2 and P2 leave it enabled.
                            if ((screenCompList.Where(component => this.IsShapeComponent(component)).FirstOrDefault() == comp) ||
                                (screenCompList.Where(component => !this.IsShapeComponent(component)).FirstOrDefault() == comp))
                            {
                                isEnable = false;
                                break;
                            }
                        }
                        else
                        {
                            // For a component that is not top-level, the recursive search starts
                            // from the groups placed directly on the screen.
                            List<IComponent> groupList = new List<IComponent>(((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList.Where(com => com is GroupComponent));
                            int at = this.AtGroupFirst(comp, groupList);
                            // A result of 1 means found and movable. Both -1 (first of its kind in
                            // its group) and 0 (found in no group) disable the button. Setting
                            // true here never undoes a false, because every false breaks out of
                            // the loop.
                            if (at > 0)
                            {
                                isEnable = true;
                            }
                            else
                            {
                                isEnable = false;
                                break;
                            }
                        }
                    }
                }
            }
            return isEnable;
        }

        /// <summary>
        /// check Exist Components
        /// </summary>
        /// <returns>if Active Screen is not null and components count more than 0</returns>
        private bool CheckExistComponents()
        {
            // Any failing test gives false. The || short-circuits, so SelectedComponents is not
            // read when there is no active screen.
            bool isReturn = true;
            if (WNVManager.Default.ActiveScreen == null ||
                    WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 0)
            {
                isReturn = false;
            }
            if (mainForm.wnvObjectList1.dataGridViewX.RowCount == 0)
            {
                isReturn = false;
            }
            return isReturn;
        }

        /// <summary>
        /// at group first
        /// </summary>
        /// <param name="comp">selected component</param>
        /// <param name="grpLst">group list</param>
        /// <returns>is component in group</returns>
        private int AtGroupFirst(IComponent comp, List<IComponent> grpLst)
        {
            // Returns 1 when comp is in a group but is not the first of its kind there, -1 when it
            // is the first, and 0 when neither grpLst nor any nested group contains it.
            int isInGroup = 0;
            foreach (IComponent component in grpLst)
            {
                List<IComponent> actCompGrp = ((GroupComponent)component).ComponentList;
                if (actCompGrp.Contains(comp))
                {//in group
                    // This is the same shape/non-shape split as the top-level test, applied to
                    // this group's own list.
                    if ((actCompGrp.Where(com => this.IsShapeComponent(com)).FirstOrDefault() == comp) ||
                        (actCompGrp.Where(com => !this.IsShapeComponent(com)).FirstOrDefault() == comp))
                    {
                        isInGroup = -1;
                        break;
                    }
                    else
                    {
                        isInGroup = 1;
                        break;
                    }
                }
                else
                {
                    // Recurses into nested groups. The first non-zero result ends the search at
                    // every level.
                    List<IComponent> innerGroupLst = new List<IComponent>(actCompGrp.Where(com => com is GroupComponent));
                    int isInInner = this.AtGroupFirst(comp, innerGroupLst);
                    if (isInInner != 0)
                    {
                        isInGroup = isInInner;
                        break;
                    }
                }
            }
            return isInGroup;
        }

        #endregion

        #region enable Disable Down Button

        /// <summary>
        /// enable Disable Down Button
        /// </summary>
        /// <returns>if at group last</returns>
        private bool EnableDisableDownButton()
        {
            // Mirrors EnableDisableUpButton, with LastOrDefault instead of FirstOrDefault and
            // AtGroupLast instead of AtGroupFirst. Here the no-components case sits in the else
            // branch.
            bool isEnable = true;
            if (this.CheckExistComponents())
            {
                for (int rowIndex = 0; rowIndex < mainForm.wnvObjectList1.dataGridViewX.RowCount; rowIndex++)
                {
                    if (mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected)
                    {
                        IComponent comp = this.GetComponentByIndex(rowIndex, false, true);
                        if (comp != null)
                        {
                            comp = this.GetSpecialComponentByChild(comp);
                        }
                        List<IComponent> screenCompList = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList;
                        if (screenCompList.Contains(comp))
                        {
                            // Example: in [S1, P1, S2, P2], where the S items are shapes, S2 and
                            // P2 disable down while S1 and P1 leave it enabled.
                            if ((screenCompList.Where(component => this.IsShapeComponent(component)).LastOrDefault() == comp) ||
                                (screenCompList.Where(component => !this.IsShapeComponent(component)).LastOrDefault() == comp))
                            {
                                isEnable = false;
                                break;
                            }
                        }
                        else
                        {
                            List<IComponent> groupList = new List<IComponent>(((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList.Where(com => com is GroupComponent));
                            int at = this.AtGroupLast(comp, groupList);
                            // As with the up check, only 1 keeps the button enabled, and -1 or 0
                            // disables it and ends the scan.
                            if (at > 0)
                            {
                                isEnable = true;
                            }
                            else
                            {
                                isEnable = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                isEnable = false;
            }
            return isEnable;
        }

        /// <summary>
        /// at group last
        /// </summary>
        /// <param name="comp">selected component</param>
        /// <param name="grpLst">group list</param>
        /// <returns>is component in group</returns>
        private int AtGroupLast(IComponent comp, List<IComponent> grpLst)
        {
            // Uses the same codes as AtGroupFirst, measured against the last component of each
            // kind: -1 for last, 1 for found but not last, 0 for not found.
            int isInGroup = 0;
            foreach (IComponent component in grpLst)
            {
                List<IComponent> actCompGrp = ((GroupComponent)component).ComponentList;
                if (actCompGrp.Contains(comp))
                {//in group
                    if ((actCompGrp.Where(com => this.IsShapeComponent(com)).LastOrDefault() == comp) ||
                        (actCompGrp.Where(com => !this.IsShapeComponent(com)).LastOrDefault() == comp))
                    {
                        isInGroup = -1;
                        break;
                    }
                    else
                    {
                        isInGroup = 1;
                        break;
                    }
                }
                else
                {
                    List<IComponent> innerGroupLst = new List<IComponent>(actCompGrp.Where(com => com is GroupComponent));
                    int isInInner = this.AtGroupLast(comp, innerGroupLst);
                    if (isInInner != 0)
                    {
                        isInGroup = isInInner;
                        break;
                    }
                }
            }
            return isInGroup;
        }

        #endregion

        #region enable Disable Buttons

        /// <summary>
        /// enable Disable Buttons
        /// </summary>
        private void EnableDisableButtons()
        {
            // Both checks run again inside EnableDisableButtonsForQAT, so the grid's buttons and
            // the nvOption buttons get states computed from the same selection.
            mainForm.wnvObjectList1.btnUp.Enabled = this.EnableDisableUpButton();
            mainForm.wnvObjectList1.btnDown.Enabled = this.EnableDisableDownButton();
            this.EnableDisableButtonsForQAT(false);
        }

        #endregion

        #region Enable Disable Buttons For QAT

        /// <summary>
        /// Enable Disable Buttons For QAT
        /// </summary>
        /// <param name="isSetAllDisable">is Set All Disable</param>
        public void EnableDisableButtonsForQAT(bool isSetAllDisable = false)
        {
            // isSetAllDisable turns both buttons off without inspecting the selection or the
            // screen.
            if (isSetAllDisable)
            {
                mainForm.nvOption.btnUp.Enabled = false;
                mainForm.nvOption.btnDown.Enabled = false;
            }
            else
            {
                mainForm.nvOption.btnUp.Enabled = this.EnableDisableUpButton();
                mainForm.nvOption.btnDown.Enabled = this.EnableDisableDownButton();
            }
        }

        #endregion

        #endregion

        #region private CheckedChanged

        /// <summary>
        /// chk Drawing_CheckedChanged
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">event</param>
        private void ChkDrawing_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only rows 0 to shapeCount-1 follow ChkDrawing in SetVisible, so only that range
                // is recomputed and the part rows keep their state.
                for (int i = 0; i < this.shapeCount; i++)
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = this.SetVisible(i);
                }
                // RefreshRowNo runs once after all rows in the range have their new visibility,
                // and then the grid repaints.
                this.RefreshRowNo();
                mainForm.wnvObjectList1.dataGridViewX.Refresh();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so rows processed before the error keep
                // their new visibility.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// chk Part_CheckedChanged
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">event</param>
        private void ChkPart_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Part rows start at shapeCount and run to the end of the grid, which is the
                // complement of the range used by ChkDrawing_CheckedChanged.
                for (int i = this.shapeCount; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = this.SetVisible(i);
                }
                this.RefreshRowNo();
                mainForm.wnvObjectList1.dataGridViewX.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// chk FrontLayer_CheckedChanged
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">event</param>
        private void ChkFrontLayer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                {
                    // The front-layer filter affects both drawings and parts, so every row is
                    // recomputed. "GROUP".Equals matches only a cell value that is the string
                    // GROUP, and header rows take the group-title path.
                    if ("GROUP".Equals(
                        mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()
                        ].Value))
                    {
                        this.RefreshGroupTitleSingleVisible(i);
                    }
                    else
                    {
                        mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = this.SetVisible(i);
                    }
                }
                this.RefreshRowNo();
                mainForm.wnvObjectList1.dataGridViewX.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        #region private SetVisible

        /// <summary>
        /// Refresh Group Title Visible By
        /// </summary>
        /// <param name="rowIdx">row index</param>
        private void RefreshGroupTitleVisible(int rowIdx)
        {
            // Walks upward from rowIdx and refreshes every group header it meets, stopping at the
            // first top-level non-group row. Example: rows 0 part indent 0, 1 GROUP indent 0, 2
            // child indent 1, 3 GROUP indent 1, 4 child indent 2. Starting at 4 refreshes rows 3
            // and 1, then stops at row 0.
            int tmpIdx = rowIdx;
            while (tmpIdx >= 0)
            {
                // The stop test comes before the group test, so a top-level non-group rowIdx
                // refreshes nothing. Top-level group headers do not stop the walk.
                if (Convert.ToInt16(mainForm.wnvObjectList1.dataGridViewX.Rows[tmpIdx].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value) == 0 &&
                    !"GROUP".Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[tmpIdx].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString()))
                {
                    break;
                }
                if ("GROUP".Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[tmpIdx].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString()))
                {
                    this.RefreshGroupTitleSingleVisible(tmpIdx);
                }
                tmpIdx--;
            }
        }

        /// <summary>
        /// Refresh Group Title Single Visible
        /// </summary>
        /// <param name="rowIdx">row index</param>
        private void RefreshGroupTitleSingleVisible(int rowIdx)
        {
            // shapeCount > rowIdx decides whether the header is judged as a drawing group or a
            // part group.
            IComponent comp = this.GetComponentByIndex(rowIdx, false, false);
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowIdx].Visible = this.SetGroupTitleVisible(rowIdx,
                this.shapeCount > rowIdx, comp);
        }

        /// <summary>
        /// set Visible by row index
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>is Visible</returns>
        private bool SetVisible(int rowIndex)
        {
            // Returns the row's final visibility and, as a side effect, writes the filter result
            // to the row's ISMYHIDDEN cell.
            bool isVisible = false;
            if ("GROUP".Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value))
            {
                IComponent comp = this.GetComponentByIndex(rowIndex, true, false);
                // For a header, SetGroupTitleVisible already applies the kind's check box, so the
                // extra ChkDrawing or ChkPart term does not change the result.
                isVisible = this.SetGroupTitleVisible(rowIndex, this.shapeCount > rowIndex, comp) && (this.shapeCount > rowIndex ? this.ChkDrawing : this.ChkPart);
            }
            else
            {
                // A front-layer row needs ChkFrontLayer in addition to its kind's check box. Other
                // rows need only the kind's check box.
                if (this.IsComponentOnTopLayer(rowIndex))
                {
                    isVisible = (this.shapeCount > rowIndex ? this.ChkDrawing : this.ChkPart) && this.ChkFrontLayer;
                }
                else
                {
                    isVisible = this.shapeCount > rowIndex ? this.ChkDrawing : this.ChkPart;
                }
                // Stores the filter result before collapse is applied, so ISMYHIDDEN holds true
                // when the row passes the check boxes.
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ISMYHIDDEN.ToString()].Value = isVisible;
                // The collapse state in ISVISIBLE must hold a bool, because the unboxing cast
                // throws on null or on any other type.
                isVisible = isVisible && (bool)mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value;
            }
            return isVisible;
        }

        /// <summary>
        /// set Group Title Visible
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <param name="isDrawing">is Drawing</param>
        /// <param name="comp">component</param>
        /// <returns>is Visible</returns>
        private bool SetGroupTitleVisible(int rowIndex, bool isDrawing, IComponent comp)
        {
            // Besides computing visibility, this method rewrites the group component's LayerOrder
            // from its members, so calling it changes model state.
            bool isVisible = false;
            bool isShow = true;
            List<IComponent> comList = new List<IComponent>();
            // GetGroupComponentList fills comList with the components of the group comp. Only
            // those of the header's kind that are not on the front layer are counted.
            WNVScreenEntityManager.Default.GetGroupComponentList(comp, ref comList);
            int displayCompCount = 0;
            if (isDrawing)
            {
                displayCompCount = comList.Where(com => this.IsShapeComponent(com) && !(com.LayerOrder == LayerOrderFrontBack.FRONT_LAYER)).Count();
                isShow = this.ChkDrawing;
            }
            else
            {
                displayCompCount = comList.Where(com => !this.IsShapeComponent(com) && !(com.LayerOrder == LayerOrderFrontBack.FRONT_LAYER)).Count();
                isShow = this.ChkPart;
            }

            // Example: a drawing group with 3 direct members, one of them front-layer, counts 2,
            // and since 2 is neither 0 nor 3, the group gets NONE. If none are front-layer, the
            // count of 3 gives BACK_LAYER. If all are front-layer, the count of 0 gives
            // FRONT_LAYER. The count is compared with the direct ComponentList size.
            if (displayCompCount == 0)
            {
                comp.LayerOrder = LayerOrderFrontBack.FRONT_LAYER;
            }
            else if (displayCompCount == ((GroupComponent)comp).ComponentList.Count)
            {
                comp.LayerOrder = LayerOrderFrontBack.BACK_LAYER;
            }
            else
            {
                comp.LayerOrder = LayerOrderFrontBack.NONE;
            }
            // A header shows when its kind's check box is on and it has at least one non-front
            // member, or when front-layer rows are shown anyway.
            isVisible = isShow && (displayCompCount > 0 || this.ChkFrontLayer);
            // ISMYHIDDEN receives the filter result. Collapse state from ISVISIBLE is applied only
            // when the filter passes.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ISMYHIDDEN.ToString()].Value = isVisible;
            if (isVisible)
            {
                return (bool)mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// collapse Group
        /// </summary>
        /// <param name="rowIndex">row index</param>
        private void CollapseGroup(int rowIndex)
        {
            // The name carries the expand sign, and the indent gives the header's nesting level,
            // which bounds the group's rows.
            string name = mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_NAME.ToString()].Value.ToString();
            int level = Convert.ToInt16(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value);
            for (int i = rowIndex + 1; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
            {
                // Descendants follow their header with a larger indent. The first row at the
                // header's level or above ends the group.
                if (level >= Convert.ToInt16(mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value))
                {
                    break;
                }
                // A header name containing "+" means the group is collapsed, so its children get
                // ISVISIBLE true. Otherwise they get false. Example: header "+ Group" shows its
                // children and becomes "- Group"; "- Group" hides them and becomes "+ Group".
                mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value = name.Contains("+");
                // Each descendant is re-filtered through SetVisible, so the check boxes still
                // apply when expanding. Nested headers receive the same ISVISIBLE value as their
                // children.
                mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = this.SetVisible(i);
            }
            // Toggles the header's sign. Replace swaps every occurrence of that character in the
            // name.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells
                [ObjectListDisplayItem.ITEM_NAME.ToString()].Value = name.Replace(name.Contains("+") ? "+" : "-", name.Contains("+") ? "-" : "+");
        }

        /// <summary>
        /// if Component On Top Layer
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>is On Top Layer</returns>
        private bool IsComponentOnTopLayer(int rowIndex)
        {
            bool isTop = false;
            // When the grid shows a layer column, the row's displayed text decides. Otherwise the
            // component's LayerOrder decides.
            if (mainForm.wnvObjectList1.dataGridViewX.Columns.Contains(ObjectListDisplayItem.ITEM_LAYER.ToString()))
            {
                // A row is on the top layer when its layer cell equals the localized string that
                // XMLResourceManager returns for this key. The cell value must not be null,
                // because ToString is called on it.
                if (XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_ENABLE_50").Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_LAYER.ToString()].Value.ToString()))
                {
                    isTop = true;
                }
            }
            else
            {
                // Without the layer column, only FRONT_LAYER counts as top. Both BACK_LAYER and
                // NONE give false.
                isTop = this.GetComponentByIndex(rowIndex, false, false).LayerOrder == LayerOrderFrontBack.FRONT_LAYER;
            }
            return isTop;
        }

        #region monitor

        /// <summary>
        /// operation For Monitor "ON"
        /// </summary>
        public void OperationForMonitorON()
        {
            // The order matters: the flag and Initialize come first, then new device and data
            // objects are created, and RegisterMonitorCDC runs last so the monitor manager
            // receives the freshly created data object.
            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = true;
            this.Initialize(true);
            this.objectListMonitorDevice = new Dictionary<string, CDC.MonitorCDC>();
            this.objectListMonitorDeviceData = new DeviceCommunication.MonitorDeviceData();
            this.RefreshDataTypeOrTooltipForMonitor(true);
            // Marks the device set as changed so the monitor manager picks up the object list's
            // devices.
            WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = true;
            this.RegisterMonitorCDC();
        }

        /// <summary>
        /// operation For Monitor "OFF"
        /// </summary>
        public void OperationForMonitorOFF()
        {
            // Replaces the local dictionary, the local data and the manager's
            // ObjectScriptDeviceData with new objects, so none of the earlier monitor devices stay
            // referenced by either side.
            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = false;
            this.objectListMonitorDevice = new Dictionary<string, CDC.MonitorCDC>();
            this.objectListMonitorDeviceData = new DeviceCommunication.MonitorDeviceData();
            WNVMonitorManager.Instance.ObjectScriptDeviceData = new DeviceCommunication.MonitorDeviceData();
        }

        /// <summary>
        /// Refresh Object List For Monitor
        /// </summary>
        public void RefreshObjectListForMonitor()
        {
            // needRefresh is cleared before the work starts, so a device change raised during the
            // refresh sets it again and is handled on the next call.
            if (this.IsMonitorScreens() && this.needRefresh)
            {
                this.needRefresh = false;
                // On a monitored screen, the list adopts the manager's MonitorCDCList instance as
                // its device dictionary.
                this.objectListMonitorDevice = WNVMonitorManager.Instance.ObjectScriptDeviceData.MonitorCDCList;
                // Controls.Find searches the form's whole control tree. When the panel is not
                // found there, its size is grown by one pixel each way and then restored, which
                // makes Windows Forms raise resize and lay the panel out again. This runs once per
                // isNeedResized request.
                if (this.isNeedResized && mainForm.Controls.Find(mainForm.panelDockContainer4.Name, true).Length == 0)
                {
                    Size formSize = mainForm.panelDockContainer4.Size;
                    mainForm.panelDockContainer4.Size = new Size(formSize.Width + 1, formSize.Height + 1);
                    mainForm.panelDockContainer4.Size = formSize;
                    this.isNeedResized = false;
                }
                this.RefreshDataTypeOrTooltipForMonitor(false);
            }
            else if (this.needRefresh)
            {
                this.needRefresh = false;
                // For screens that are not being monitored, the tooltips on VAR, MIN and Max are
                // cleared and each row's color is reset, so no stale monitor values remain.
                for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                {
                    this.SetToolTipToCellByColumnName(ObjectListDisplayItem.VAR.ToString(), i, string.Empty);
                    this.SetToolTipToCellByColumnName(ObjectListDisplayItem.MIN.ToString(), i, string.Empty);
                    this.SetToolTipToCellByColumnName(ObjectListDisplayItem.Max.ToString(), i, string.Empty);
                    this.SetRowColor(i, false);
                }
            }
        }


        /// <summary>
        /// is Monitor Screens
        /// </summary>
        /// <returns>is Monitor Screens</returns>
        private bool IsMonitorScreens()
        {
            // A base screen counts only if it is the same object as ActiveBaseScreenInfo, because
            // the object casts force a reference comparison. A popup screen counts if its number
            // appears in PopupScreenNumberList.
            return WNVManager.Default.ActiveScreen != null &&
                ((WNVManager.Default.ActiveScreen.GetComponent().Type == "Base Screen" && 
                (object)WNVManager.Default.ActiveScreen.GetComponent() == (object)WNVMonitorManager.Instance.ActiveBaseScreenInfo)
                || (WNVManager.Default.ActiveScreen.GetComponent().Type == "Popup Screen" && 
                WNVMonitorManager.Instance.PopupScreenNumberList.Contains((uint)WNVManager.Default.ActiveScreen.GetComponent().Number)));
        }

        /// <summary>
        /// register Monitor CDC
        /// </summary>
        private void RegisterMonitorCDC()
        {
            // Hands the list's own data object to the manager, so both sides share one instance
            // until either replaces it.
            WNVMonitorManager.Instance.ObjectScriptDeviceData = this.objectListMonitorDeviceData;
        }

        /// <summary>
        /// Get Monitor CDC
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>is success to Get</returns>
        private bool GetMonitorCDC(string key)
        {
            // Returns true only when a new entry is added. It returns false if the key is already
            // in objectListMonitorDevice or the manager has no device for the active screen under
            // that key.
            bool isSuccess = false;
            if (WNVManager.Default.ActiveScreen.GetComponent().Type == "Base Screen")
            {
                if (WNVMonitorManager.Instance.ActiveBaseScreenInfo != null &&
                    WNVMonitorManager.Instance.BaseScreenMonitorDeviceList.ContainsKey(WNVMonitorManager.Instance.ActiveBaseScreenInfo) &&
                    WNVMonitorManager.Instance.BaseScreenMonitorDeviceList[WNVMonitorManager.Instance.ActiveBaseScreenInfo].ContainsKey(key) &&
                    !this.objectListMonitorDevice.ContainsKey(key))
                {
                    // Stores the object that Clone returns, so the list's entry and the manager's
                    // entry are separate references.
                    this.objectListMonitorDevice.Add(key, (CDC.MonitorCDC)WNVMonitorManager.Instance.BaseScreenMonitorDeviceList[WNVMonitorManager.Instance.ActiveBaseScreenInfo][key].Clone());
                    // Unsubscribing before subscribing ensures MonitorDeviceChanged is attached
                    // once, even if this object was handed out before.
                    this.objectListMonitorDevice[key].PropertyChanged -= this.MonitorDeviceChanged;
                    this.objectListMonitorDevice[key].PropertyChanged += this.MonitorDeviceChanged;
                    this.objectListMonitorDevice[key].IsMonitor = true;
                    isSuccess = true;
                }
            }
            else if (WNVManager.Default.ActiveScreen.GetComponent().Type == "Popup Screen")
            {
                if (WNVManager.Default.ActiveScreen.GetComponent() != null &&
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList.ContainsKey(WNVManager.Default.ActiveScreen.GetComponent()) &&
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList[WNVManager.Default.ActiveScreen.GetComponent()].ContainsKey(key) &&
                    !this.objectListMonitorDevice.ContainsKey(key))
                {
                    // The popup branch looks up devices by the screen component itself rather than
                    // by ActiveBaseScreenInfo.
                    this.objectListMonitorDevice.Add(key, (CDC.MonitorCDC)WNVMonitorManager.Instance.PopupScreenMonitorDeviceList[WNVManager.Default.ActiveScreen.GetComponent()][key].Clone());
                    this.objectListMonitorDevice[key].PropertyChanged -= this.MonitorDeviceChanged;
                    this.objectListMonitorDevice[key].PropertyChanged += this.MonitorDeviceChanged;
                    this.objectListMonitorDevice[key].IsMonitor = true;
                    isSuccess = true;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// on Monitor Device Changed
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">event</param>
        private void MonitorDeviceChanged(object sender, EventArgs e)
        {
            // Only sets the flag. The grid is updated when RefreshObjectListForMonitor next runs.
            this.needRefresh = true;
        }

        #endregion

        #endregion
    }
}
