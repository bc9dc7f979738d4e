/*
 * Keeps the object list grid and the active drawing screen in step, and turns double clicks on
 * grid cells into edits. Selection changes in the grid clear every drawn entity's selection and
 * then rebuild it from the selected grid rows. LostFocus clears the grid (and optionally the
 * screen) without letting that rebuild run. A double click records the clicked column in
 * SelectedCol, and OnDoubleClickOnObjectList reads that field to choose an editor, a dialog, a
 * layer toggle or the text manager. OpenTextManager stores the previous text ID in oldTextId
 * before overwriting the cell, and UpdateTextIdUsedDictionary reads that field afterwards, so
 * those two calls must stay in that order.
 */
#region Start of File
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV4.TagManager;
using System.Linq;

namespace WindOINV3.Windows
{
    /// <summary>
    /// This class will handle the all functionality on the Object List portion of the GUI.
    /// This class will serve as the button handlers for the Object list buttons, initial population
    /// of the Object list data grid, and will handle the events associated with buttons.
    /// </summary>

    public partial class ObjectListManager
    {

        #region  Private Variables

        #endregion

        #region Constructors and Loaders

        #endregion

        #region Handlers
            /// <summary>
            /// Event handler for object list selection changed event
            /// </summary>
            private void ObjectListGridView_SelectionChanged(object sender, EventArgs e)
            {
                // Any exception is logged and swallowed, so a failure part-way leaves whatever
                // selection state had been reached at that point.
                try
                {
                    // With no current cell or no active screen there is nothing to sync, so only
                    // the move up/down buttons are disabled and the quick access toolbar buttons
                    // are refreshed.
                    if (mainForm.wnvObjectList1.dataGridViewX.CurrentCell == null || WNVManager.Default.ActiveScreen == null)
                    {
                        mainForm.wnvObjectList1.btnUp.Enabled = false;
                        mainForm.wnvObjectList1.btnDown.Enabled = false;
                        EnableDisableButtonsForQAT(true);
                        return;
                    }
                    // The screen selection is rebuilt from scratch. Every entity is deselected,
                    // reshaping is ended and SelectedComponents is emptied before the grid rows
                    // are walked.
                    foreach (IDrawComponent ent in WNVManager.Default.ActiveScreen.Components.List)
                    {
                        ent.SetSelected(false);
                    }
                    WNVManager.Default.ActiveScreen.QuitReshape();
                    WNVManager.Default.ActiveScreen.SelectedComponents.Clear();
                    // Each selected grid row adds its own entity, so a multi-row grid selection
                    // becomes a multi-entity screen selection.
                    for (int rowIndex = 0; rowIndex < mainForm.wnvObjectList1.dataGridViewX.RowCount; rowIndex++)
                    {
                        if (mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected)
                        {
                            // Hidden rows serve as group titles. The handler is detached while
                            // such a row is deselected, so that changing Selected here does not
                            // re-enter this method in the middle of the loop.
                            if (mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Visible == false) //treating grouptitle row as unselectable
                            {
                                mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
                                mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected = false;
                                mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
                            }
                            else
                            {
                                // The row index is passed as-is. SetSelectedByObjectList resolves
                                // it to a component and adds the matching entity.
                                SetSelectedByObjectList(rowIndex);
                            }
                        }
                    }
                    // Button state and the screen refresh come after the loop, so they see the
                    // complete new selection. The final redraw passes false.
                    EnableDisableButtons();
                    WNVScreenEntityManager.Default.RefreshScreenBySelection();
                    mainForm.wnvObjectList1.dataGridViewX.Refresh();
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false);
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
            /// <summary>
            /// Event handler for object list scroll event
            /// </summary>
            private void wnvObjectList1_Scroll(object sender, ScrollEventArgs e)
            {
                // Errors are logged and ignored, so a failed resize does not stop scrolling.
                try
                {
                    if (mainForm.wnvObjectList1.line.Visible)
                    {
                        mainForm.wnvObjectList1.line.Width = mainForm.wnvObjectList1.dataGridViewX.Width - mainForm.wnvObjectList1.HorizontalScroll.Value - vScrollWidth;
                        mainForm.wnvObjectList1.line.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }

            /// <summary>
            /// Highlights the selected component on the editor screen and in the Object listview.
            /// </summary>
            /// <param name="index">The index of the objectdata in objectdatalist</param>
            private void SetSelectedByObjectList(int index)
            {
                // The row is looked up with true here, while the double click handler passes
                // false. The result then goes through GetSpecialComponentByChild before it is
                // matched.
                IComponent comp = GetComponentByIndex(index, true);
                comp = GetSpecialComponentByChild(comp);
                // A null component, or one the active screen reports as not visible, leaves the
                // screen selection unchanged for this row.
                if (comp != null)
                {
                    if (WNVManager.Default.ActiveScreen.IsComponentVisible(comp))
                    {
                        // Entities are matched by reference to their component, and the loop stops
                        // at the first hit, so each row selects at most one entity. That entity
                        // also becomes SelectedEntity, so the last matched row wins.
                        foreach (Drawing.Interfaces.IDrawComponent ent in WNVManager.Default.ActiveScreen.Components.List)
                        {
                            if (ent.GetComponent() == comp)
                            {
                                ent.SetSelected(true);
                                WNVManager.Default.ActiveScreen.SelectedComponents.Add(ent);
                                WNVManager.Default.ActiveScreen.SelectedEntity = ent;
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Clears the selections on the Screen and Object list
            /// </summary>
            public void LostFocus(Boolean clearScreen = false, Boolean isUsedByScreen = true)
            {
                //First clears the object list's selections, intentionally suppressing the selection changed event handler
                if (isUsedByScreen)
                {
                    // When isUsedByScreen is false the handler stays attached. Deselecting rows
                    // can then raise SelectionChanged, which rebuilds the screen selection from
                    // the now-empty grid.
                    mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
                }
                if (mainForm.wnvObjectList1.dataGridViewX.RowCount > 0)
                {
                    // Every row is deselected one at a time, including hidden group title rows.
                    for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                    {
                        mainForm.wnvObjectList1.dataGridViewX.Rows[i].Selected = false;
                    }
                }
                //Re-setting the selection changed event
                if (isUsedByScreen)
                {
                    mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
                }

                // SelectedEntity is always cleared. The entities' drawn selection is cleared only
                // when clearScreen is true and something was selected, and SelectedComponents
                // itself is not emptied here.
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.SelectedEntity = null;
                    if (clearScreen && WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
                    {
                        for (int i = 0; i < WNVManager.Default.ActiveScreen.Components.Count; i++)
                        {
                            WNVManager.Default.ActiveScreen.Components.List[i].SetSelected(false);
                        }
                    }
                    // Buttons are refreshed only when a screen is active.
                    EnableDisableButtons();
                }
            }

            #region New Double Click Args(object sender, DataGridViewCellMouseEventArgs e)
            /// <summary>
            /// Resolves the double-clicked row to a component, then handles groups and shapes
            /// directly and sends everything else to the per-column dispatcher. Afterwards the row
            /// is reselected and the screen is flagged as changed.
            /// </summary>
            private void ObjectListGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                try
                {
                    // myClick is stopped before any early return, so it is stopped even for right
                    // clicks and header clicks.
                    myClick.Stop();
                    int selectedRow, selectedCol;
                    if (e.Button != MouseButtons.Left)
                    {
                        return;
                    }
                    // A negative row index means a header was clicked, so it is ignored.
                    if (e.RowIndex < 0)
                    {
                        return;
                    }
                    // Row and column come from CurrentCell rather than from the event arguments,
                    // so the grid's current cell is the one acted on.
                    selectedRow = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
                    selectedCol = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;
                    IComponent component = GetComponentByIndex(selectedRow, false);

                    // displayList maps the grid column index to its display item. SelectedCol is
                    // set before the null check, so it changes even when no component is found.
                    SelectedCol = displayList[selectedCol];

                    if (component == null)
                    {
                        return;
                    }
                    // The row is treated as a group when its ITEM_TEXT cell reads GROUP. Only
                    // groups of type GROUP open the group properties and editor, and every group
                    // row returns here without further handling.
                    if ("GROUP".ToUpperInvariant().Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[selectedRow].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Value.ToString()))
                    {
                        if (((GroupComponent)component).GroupType == GroupTypePartDrawing.GROUP)
                        {
                            WNVScreenEntityManager.Default.ShowSpecialGroupProperties(component);
                            WNVScreenEntityManager.Default.EditComponent(component);
                            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
                        }
                        return;
                    }
                    // For shape components every column except ITEM_LAYER opens the component
                    // editor directly. A double click on the layer column falls through, so the
                    // layer toggle still works for shapes.
                    if (IsShapeComponent(component))
                    {
                        if (!ObjectListDisplayItem.ITEM_LAYER.Equals(SelectedCol))
                        {
                            WNVScreenEntityManager.Default.EditComponent(component);
                            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
                            return;
                        }
                    }
                    // When the component is a shape with part data, that part data is marked
                    // selected before dispatch.
                    if (component is ShapeComponent && ((ShapeComponent)component).partDataCDC != null)
                    {
                        ((ShapeComponent)component).partDataCDC.IsSelected = true;
                    }
                    // The screen reference is captured before dispatch. It is used to set
                    // IsModified, while IsScreenInternallySaved is reset on the active screen read
                    // again afterwards.
                    DrawScreen screen = WNVManager.Default.ActiveScreen;
                    // The steps after dispatch run for every component that reaches here,
                    // whichever column was clicked. They reselect the row, mark the screen
                    // modified and unsaved, and notify observers.
                    OnDoubleClickOnObjectList(component, selectedRow, selectedCol);
                    mainForm.wnvObjectList1.dataGridViewX.Rows[selectedRow].Selected = true;
                    ((ScreenPropertyComponent)screen.GetComponent()).IsModified = true;
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
                    WNVScreenEntityManager.Default.NotifyObservers();
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
            /// <summary>
            /// Chooses the action from the SelectedCol field, not from colNum. colNum is only
            /// passed on to the helpers. Columns not listed do nothing.
            /// </summary>
            private void OnDoubleClickOnObjectList(IComponent component, int rowNum, int colNum)
            {
                // Generic columns (number, type, accessibility, visibility) and Max open the
                // component editor on the result of GetSpecialComponentByChild.
                switch (SelectedCol)
                {
                    case ObjectListDisplayItem.Max:
                    case ObjectListDisplayItem.ITEM_NO:
                    case ObjectListDisplayItem.ITEM_TYPE:
                    case ObjectListDisplayItem.Accessibility:
                    case ObjectListDisplayItem.Visible:
                        {
                            WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_DEVICE:
                        {
                            OnDoubleClickOnDeviceColumn(component, rowNum, colNum);
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE:
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE:
                        {
                            OnDoubleClickOnTriggerTypeColumn(component, rowNum, colNum);
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION:
                        {
                            // When the trigger type check fails, SelectedCol is set to Max, the
                            // value the generic columns use, and the component's own editor opens.
                            // Otherwise the trigger dialog handles the condition.
                            if (!CDC.Helper.CheckTriggerType(component))
                            {
                                SelectedCol = ObjectListDisplayItem.Max;
                                WNVScreenEntityManager.Default.EditComponent(component);
                            }
                           else
                           {
                              DoubleClickForTrigger(component, rowNum, colNum);
                           }
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE:
                        {
                            // This mirrors the trigger condition case for the visibility trigger.
                            // It passes true so that DoubleClickForTrigger handles the visible
                            // variant.
                            if (!CDC.Helper.CheckVisibleTriggerType(component))
                            {
                                SelectedCol = ObjectListDisplayItem.Max;
                                WNVScreenEntityManager.Default.EditComponent(component);
                            }
                           else
                           {
                            DoubleClickForTrigger(component, rowNum, colNum,true);

                           }
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_TEXTID:
                        {
                            OpenTextManager(component, rowNum, colNum);
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_TEXT:
                        {
                            OnDoubleClickOnTextColumn(component, rowNum, colNum);
                            break;
                        }
                    case ObjectListDisplayItem.ITEM_LAYER:
                        {
                            // The layer column receives the row index so that ChangeLayer can
                            // reselect the row and recompute its visibility.
                            ChangeLayer(component, rowNum);
                            break;
                        }

                }
            }

            /// <summary>
            /// Opens the TCE dialog or the component editor for the device column, depending on the
            /// component type and whether the cell text validates as a device address.
            /// </summary>
            private void OnDoubleClickOnDeviceColumn(IComponent component, int rowNum, int colNum)
            {
                string perfectDevice = string.Empty;
                // Bar charts, pie charts and message displays skip address validation entirely.
                // For other types the cell text must validate against "ALL" to open the TCE
                // dialog. perfectDevice receives the validated form but is not used here.
                if (component.ComponentType != "BARCHART"
                    && component.ComponentType != "PIECHART"
                    && component.ComponentType != "MESSAGEDISPLAY"
                    && NV3HelperFunctions.ValidateDeviceAddressInTCE(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString(), "ALL", out perfectDevice))
                {
                    OpenTCEdialog(component, rowNum, colNum);
                }
                else
                {
                    // When validation was skipped or failed, IsDefaultTCE decides between the TCE
                    // dialog and the component editor.
                    if (IsDefaultTCE(component))
                    {
                        OpenTCEdialog(component, rowNum, colNum);
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));
                    }
                }
            }

            /// <summary>
            /// An empty or null trigger type cell sets SelectedCol to Max before the editor opens.
            /// A filled cell keeps the trigger column, and the editor opens in both cases.
            /// </summary>
            private void OnDoubleClickOnTriggerTypeColumn(IComponent component, int rowNum, int colNum)
            {
                if (mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value == null
                                    || string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString()))
                {
                    SelectedCol = ObjectListDisplayItem.Max;
                }
                WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));
            }

            /// <summary>
            /// Selector switches open the notch dialog, multi-state lamps open the state dialog,
            /// and every other type opens its editor. The type comparison is case-insensitive.
            /// </summary>
            private void OnDoubleClickOnTextColumn(IComponent component, int rowNum, int colNum)
            {
                if (component.ComponentType.ToUpperInvariant() == "SELECTORSWITCH")
                {
                    OpenNotchDialog(component);
                }
                else if (component.ComponentType.ToUpperInvariant() == "MULTISTATELAMP")
                {
                    OpenStateSettingDialog(component);
                }
                else
                {
                    WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));
                }
            }
            /// <summary>
            /// Toggles a layer component between the front and back layers from the layer cell,
            /// then refreshes the row, its group title and the row numbers. Components that fail
            /// IsLayerComponent, and empty cells, are ignored.
            /// </summary>
            private void ChangeLayer(IComponent component, int rowIndex)
            {
                if (IsLayerComponent(component))
                {
                    if (this.mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value == null
                        || string.IsNullOrEmpty(this.mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString()))
                    {
                        return;
                    }
                    // A cell showing the enable string (front) moves the component to back, and any
                    // other text moves it to front. The cell text is then swapped at the end, so
                    // each double click toggles between the two states.
                    LayerOrderFrontBack oLayerOrder = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_ENABLE_50").Equals(this.mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString()) ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
                    // For selector switches and potentiometers, the owning group and all of its
                    // members get the new order. GetSpecialComponentByChild must return a
                    // GroupComponent here, or the cast throws and the exception is logged by the
                    // double click handler.
                    if (component.ComponentType == "SELECTORSWITCH" || component.ComponentType == "POTENTIOMETER")
                    {
                        //selector switch's layer order is associated with the group layer
                        component = GetSpecialComponentByChild(component);
                        // After this point, component refers to the group rather than the clicked
                        // child, so the FRONT_LAYER check below reads the group's order.
                        component.LayerOrder = oLayerOrder;

                        //The layer of the group's members is also updated according to the change in the group
                        foreach (IComponent subComponent in ((GroupComponent)component).ComponentList)
                        {
                            subComponent.LayerOrder = oLayerOrder;
                        }
                    }
                    else
                    {
                        component.LayerOrder = oLayerOrder;
                    }
                    // The cell still holds its old text when it is compared here, so an enable
                    // string becomes the disable string and any other value becomes the enable
                    // string.
                    this.mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_ENABLE_50").Equals(this.mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString()) ? XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_DISABLE_50") : XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_ENABLE_50");
                    // The row is reselected so that the screen selection again points at the
                    // component whose layer changed.
                    SetSelectedByObjectList(rowIndex);

                    // Only a move to front can hide the row, so visibility is recomputed in that
                    // case alone. The group title visibility and the row numbers are then
                    // refreshed to match.
                    if (component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER)
                    {
                        this.mainForm.wnvObjectList1.dataGridViewX.CurrentRow.Visible = SetVisible(rowIndex);
                    }
                    RefreshGroupTitleVisible(rowIndex);
                    RefreshRowNo();
                }
            }
            /// <summary>
            /// For the text ID column, opens the text browser on the current ID and applies the
            /// chosen text to the grid row, the component and the used-ID bookkeeping. An empty
            /// cell opens the editor instead.
            /// </summary>
            private void OpenTextManager(IComponent component, int rowNum, int colNum)
            {
                if (string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString()))
                {
                    WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));
                    return;
                }
                // The cell value is parsed as an integer. A non-numeric value throws, and the
                // exception is logged by the double click handler.
                int msgbrwTextId = Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value);
                TextBrowserDialogHandler objTextBrowserDlgHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, msgbrwTextId);
                // An empty state number box in the ribbon means state 0. Non-numeric text throws
                // in the same way as above.
                int intStateNumber = (String.IsNullOrEmpty(mainForm.NVRibbonScreens.TextBoxStateNumber.Text) == true) ? 0 : Convert.ToInt32(mainForm.NVRibbonScreens.TextBoxStateNumber.Text);
                // Only an OK result applies changes. Any other result leaves the cell, the
                // component and the used-ID records untouched.
                if (DialogResult.OK == objTextBrowserDlgHandler.TextManagerDlg.DialogResult)
                {
                    int intTextID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                    // The old ID must be read before the cell is overwritten on the next line,
                    // because UpdateTextIdUsedDictionary uses this field as the ID being replaced.
                    oldTextId = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
                    // The list starts empty and is filled only by UpdateTextIDForOther, when a
                    // label's ON and OFF IDs are both replaced.
                    List<UInt64> textIdLst = new List<ulong>();
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowNum, intTextID.ToString());
                    // Text is looked up with the ID minus one, so text ID 5 reads entry 4 of the
                    // display text group.
                    string textName = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, intTextID - 1);
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowNum, textName);
                    UpdateTextFromTextManager(component, textName, intTextID, intStateNumber, rowNum, ref textIdLst);
                    // The entity ID cell is read here, but the shown body of
                    // UpdateTextIdUsedDictionary does not use that argument.
                    UpdateTextIdUsedDictionary(component, intTextID, mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString(), textIdLst);
                    UpdateTextByComponent(component, textName, intStateNumber);

                }
            }
            /// <summary>
            /// Writes the chosen text ID into whichever field the component type keeps it in.
            /// Labels and any unlisted types fall through to UpdateTextIDForOther, which assumes
            /// PartLabelCDC part data.
            /// </summary>
            private void UpdateTextFromTextManager(IComponent component, string textName, int intTextID, int selectedStateNumber, int rowNum, ref List<ulong> textIdLst)
            {
                // entityId is read from the row but is not used in this method.
                string entityId = mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString();
                if (component is TextComponent)
                {
                    ((TextComponent)component).TextCDC.TextID = Convert.ToUInt64(intTextID);
                    ((TextComponent)component).TextCDC.Text = textName;
                }
                else if (component.ComponentType.ToUpperInvariant() == "SELECTORSWITCH")
                {
                    // Only the first notch receives the new text ID.
                    SelectorSwitchCDC selectorSwitchCDC = (SelectorSwitchCDC)((PartObjectComponent)component).partDataCDC;

                    // The notch is copied, changed and written back as a whole element, so the
                    // list entry itself holds the new ID rather than only a copy of it.
                    SelectorSwitchCDC.NotchStruct tempNotchStruct = new SelectorSwitchCDC.NotchStruct(selectorSwitchCDC.NotchList[0]);
                    tempNotchStruct.TextID = (UInt64)intTextID;
                    selectorSwitchCDC.NotchList[0] = tempNotchStruct;
                }
                else if (component.ComponentType.ToUpperInvariant() == "ALARMLOGDISPLAY")
                {
                    // The first alarm log item is rebuilt with the same title, width, date type
                    // and time, and only its text ID is replaced.
                    AlarmLogDisplayCDC.ITEMDATA selectedItemData = ((AlarmLogDisplayCDC)((PartObjectComponent)component).partDataCDC).ItemDataStruct[0];
                    AlarmLogDisplayCDC.ITEMDATA newItemData = new AlarmLogDisplayCDC.ITEMDATA(selectedItemData.sTitle, selectedItemData.widthOfColumn, selectedItemData.dateType, selectedItemData.time, intTextID);
                    ((AlarmLogDisplayCDC)((PartObjectComponent)component).partDataCDC).ItemDataStruct[0] = newItemData;
                }
                else if (component.ComponentType.ToUpperInvariant() == "ALARMLISTDISPLAY")
                {
                    ((AlarmListDisplayCDC)((PartObjectComponent)component).partDataCDC).StartTextID = Convert.ToInt16(intTextID);
                }
                else if (component.ComponentType.ToUpperInvariant() == "MESSAGESWITCHINGDISPLAY")
                {
                    // Message switching displays and multi-state lamps are updated for the state
                    // number taken from the ribbon, with true passed as the final flag.
                    UpdateTextIdForMessageSwitching(component, selectedStateNumber, intTextID.ToString(), true);
                }
                else if (component.ComponentType.ToUpperInvariant() == "MULTISTATELAMP")
                {
                    UpdateTextIdForMultiStateLamp(component, selectedStateNumber, intTextID.ToString(), true);
                }
                else if (component.ComponentType.ToUpperInvariant() == "NUMERICALINPUT" || component.ComponentType.ToUpperInvariant() == "NUMERICALDISPLAY")
                {
                    ((PartObjectComponent)component).partDataCDC.UnitTextID = Convert.ToUInt64(intTextID);
                }
                else if (component.ComponentType.ToUpperInvariant() == "MESSAGEDISPLAY")
                {
                    // Message displays store the ID and also cache the matching message text.
                    UpdateTextIdForMessageDisplay(component, intTextID);
                }
                else if (component.ComponentType.ToUpperInvariant() == "BARCHART")
                {
                    ((BarChartCDC)((PartObjectComponent)component).partDataCDC).AxisData.XScalePageStr.TextID = intTextID;
                }
                else if (component.ComponentType.ToUpperInvariant() == "LINECHART")

                {
                    ((WindOINV3.Common.CDC.LineChartCDC)((PartObjectComponent)component).partDataCDC).AxisData.XAxisData.XScalePageStr.TextID = intTextID;
                }
                else
                {
                    // Any type not matched above is cast to PartObjectComponent with PartLabelCDC
                    // part data. Another part data type makes the cast throw.
                    UpdateTextIDForOther(component, intTextID, ref textIdLst);
                }
            }
            /// <summary>
            /// Sets a label's ON and/or OFF text ID, recording the replaced IDs only when both are
            /// overwritten.
            /// </summary>
            private void UpdateTextIDForOther(IComponent component, int intTextID, ref List<ulong> textIdLst)
            {
                PartLabelCDC partDataObj = (PartLabelCDC)((PartObjectComponent)component).partDataCDC;
                // Without per-state text, ON and OFF share one ID, so both old IDs are queued for
                // the used-ID update. With per-state text, only the state shown by Image changes:
                // Image_0 sets ON, and any other image sets OFF.
                if (partDataObj.SetByState != eCheckState.E_CHECKED)
                {
                    textIdLst.Add(partDataObj.ONTextID);
                    textIdLst.Add(partDataObj.OFFTextID);
                    partDataObj.ONTextID = Convert.ToUInt64(intTextID);
                    partDataObj.OFFTextID = Convert.ToUInt64(intTextID);
                }
                else if (partDataObj.Image == eImage.Image_0)
                {
                    partDataObj.ONTextID = Convert.ToUInt64(intTextID);
                }
                else
                {
                    partDataObj.OFFTextID = Convert.ToUInt64(intTextID);
                }
            }
            /// <summary>
            /// The ID is narrowed to a 16-bit value and the cached text is read at TextID - 1, the
            /// same offset used for the grid text.
            /// </summary>
            private void UpdateTextIdForMessageDisplay(IComponent component, int intTextID)
            {
                WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC messageDisplayCDC = (WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC)((PartObjectComponent)component).partDataCDC;
                messageDisplayCDC.TextID = Convert.ToInt16(intTextID);
                messageDisplayCDC.TextMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, messageDisplayCDC.TextID - 1);
            }
            /// <summary>
            /// Updates the count of used text IDs after a change. A new ID of 0 updates nothing.
            /// </summary>
            private void UpdateTextIdUsedDictionary(IComponent comp, int intTextID, string entityid, List<ulong> textIdLst)
            {
                if (intTextID != 0)
                {
                    // Each old ID queued by UpdateTextIDForOther is remapped to the new ID. A
                    // label with separate ON and OFF IDs therefore produces two updates.
                    if (textIdLst.Count != 0)
                    {
                        foreach (var textId in textIdLst)
                        {
                            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(Convert.ToInt16(intTextID), Convert.ToInt16(textId), UsedIDCntFlg.UPDATE);
                        }
                    }
                    else if (comp.ComponentType.ToUpperInvariant() == "ALARMLISTDISPLAY")
                    {
                        // An alarm list with no alarm blocks updates nothing.
                        AlarmListDisplayCDC cdc = (AlarmListDisplayCDC)((PartObjectComponent)comp).partDataCDC;
                        if (cdc.AlarmBlockSetting.Count == 0)
                            return;
                        int oldTextid = Convert.ToInt16(oldTextId);
                        // Each alarm channel, across all blocks in order, advances both IDs by
                        // one. For example, new ID 10, old ID 3, and blocks with 2 and 1 channels
                        // give the pairs (10,3), (11,4) and (12,5).
                        foreach (var item in cdc.AlarmBlockSetting)
                        {
                            foreach (var alarmItem in item.objAlarmChannelList)
                            {
                                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(intTextID++, oldTextid++, UsedIDCntFlg.UPDATE);
                            }
                        }
                    }
                    else
                    {
                        // For other types, the old ID is released when one was recorded and the
                        // new ID is added, so an empty previous cell only adds.
                        if (!string.IsNullOrEmpty(oldTextId))
                        {
                            //Remove old textId
                            WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, Convert.ToInt16(oldTextId), UsedIDCntFlg.DELETE);
                        }
                        //Add new textId
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(intTextID, 0, UsedIDCntFlg.ADD);
                    }
                }
            }
            /// <summary>
            /// Opens the state settings of a multi-state lamp at a state chosen from the ribbon
            /// state number. On OK it writes the lamp's OFF text into the row.
            /// </summary>
            private void OpenStateSettingDialog(IComponent comp)
            {
                int intStateNumber = (String.IsNullOrEmpty(mainForm.NVRibbonScreens.TextBoxStateNumber.Text) == true) ? 0 : Convert.ToInt32(mainForm.NVRibbonScreens.TextBoxStateNumber.Text);
                MultiStateLampCDC tempMultiStateLampCDC = (MultiStateLampCDC)((PartObjectComponent)comp).partDataCDC;
                // A lamp with fewer than two states is not opened.
                if (tempMultiStateLampCDC.StateDataArray == null || tempMultiStateLampCDC.StateDataArray.Count < 2)
                {
                    return;
                }
                // The ribbon state N maps to dialog state N + 1, capped at the last index. With 4
                // states, ribbon 1 gives 2, while ribbon 3 would need 5 entries and so gives 3. An
                // empty box gives 1.
                if (tempMultiStateLampCDC.StateDataArray.Count < intStateNumber + 2)
                {
                    intStateNumber = tempMultiStateLampCDC.StateDataArray.Count - 1;
                }
                else
                {
                    intStateNumber = intStateNumber + 1;
                }
                RepManager.RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(tempMultiStateLampCDC);
                StateSettingsDlgHandler objStateDlg = new StateSettingsDlgHandler(tempMultiStateLampCDC, intStateNumber, "SET");
                if (DialogResult.OK == (objStateDlg.stateSettingsDialog.DialogResult))
                {
                    int rowNum = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
                    // With the text browser in use, the row shows the OFF text ID and its message.
                    // Otherwise the ID cell is emptied and the OFF label is shown.
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowNum, (tempMultiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED) ? tempMultiStateLampCDC.OFFTextID.ToString() : string.Empty);
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowNum, (tempMultiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(tempMultiStateLampCDC.OFFTextID) - 1) : tempMultiStateLampCDC.OFFLabel);
                }
            }
            /// <summary>
            /// Opens the notch settings for notch 0 of a selector switch. On OK it copies that
            /// notch's device, text ID and text into the row.
            /// </summary>
            private void OpenNotchDialog(IComponent comp)
            {
                SelectorSwitchCDC tempSelectorSwitchCDC = (SelectorSwitchCDC)((PartObjectComponent)comp).partDataCDC;
                NotchSettingsDlgHandler objNotchDlg = new NotchSettingsDlgHandler(tempSelectorSwitchCDC, 0, "Set");
                if (DialogResult.OK == (objNotchDlg.NotchSettingsDlg.DialogResult))
                {
                    int rowNum = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), rowNum, tempSelectorSwitchCDC.NotchList[0].StrDestDevice);
                    // The text ID and text cells follow the same rule as the lamp. With the text
                    // browser in use they show notch 0's ID and message, otherwise an empty ID and
                    // the notch's plain text.
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowNum, (tempSelectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED) ? tempSelectorSwitchCDC.NotchList[0].TextID.ToString() : string.Empty);
                    SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowNum, (tempSelectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(tempSelectorSwitchCDC.NotchList[0].TextID) - 1) : tempSelectorSwitchCDC.NotchList[0].Text);

                    // The monitor device list is refreshed because the notch's destination device
                    // may have changed.
                    RefreshDeviceListForMonitor(true);
                }
            }

            #endregion

            #endregion

        }
    }
#endregion
