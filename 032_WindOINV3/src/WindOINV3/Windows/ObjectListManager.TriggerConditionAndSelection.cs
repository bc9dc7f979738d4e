/*
 * Edits device addresses and trigger conditions from the object list grid, builds the grid rows
 * for groups, and keeps row selection in step with the screen's selection. A double-click on a
 * trigger cell is routed by trigger type: bit types go through the address dialog into
 * UpdateDeviceForTriggerCondition, while expression and value-change types open the settings
 * dialog, which calls ValidateTriggerConditionOnOKClickForObjectList when OK is pressed. Each
 * accepted condition is validated, registered with the trigger condition manager, formatted and
 * written to its cell, and then the device lists are refreshed. Drawing rows occupy the top
 * shapeCount rows of the grid and part rows follow them, and the group row builders keep
 * shapeCount and partDrawCount in step with their inserts. The selection methods detach the
 * SelectionChanged handler while they set rows, and reattach it when they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.CDC.DataDisplayCDC;
using System.Windows.Forms;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindOINV3.Drawing;
using WindOINV3.CDC;
using WindOINV4.NV4Converter;
using WindOINV3.TriggerConditionManager;
using WindLDR.Globals;
using System.Reflection;

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        /// <summary>
        /// Edits the device address held in one grid cell. The component's parts data and type
        /// choose the dialog's device type, and a null type falls back to the full component
        /// editor.
        /// </summary>
        private void OpenTCEdialog(WindOINV3.Common.IComponent comp, int row, int col)
        {
            // The cast assumes the component is a ShapeComponent.
            string deviceType = this.GetTCEDeviceType((comp as ShapeComponent).partDataCDC, comp.ComponentType);

            if (deviceType == null)
            {
                // The editor opens on the component returned by GetSpecialComponentByChild for
                // this child, not on the child directly.
                WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(comp));
            }
            else
            {
                // The address dialog is seeded with the cell's current text.
                string newDevAddress = mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[col].Value.ToString();

                newDevAddress = NV3HelperFunctions.ShowTCEDialogForAll(newDevAddress, deviceType, false, false); 

                // An empty or null result means the dialog was cancelled, so the component and the
                // cell stay as they were.
                if (!string.IsNullOrEmpty(newDevAddress))
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(newDevAddress);
                    // The cell shows the address as the dialog returned it, while the component
                    // update and the comment lookup use the converted form from
                    // GetDeviceAddressForCDCValues.
                    string finalDevAdress = NV3HelperFunctions.GetDeviceAddressForCDCValues(newDevAddress, null);

                    UpdateComponentForDevice((comp as ShapeComponent).partDataCDC, comp.ComponentType, finalDevAdress);
                    mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[col].Value = newDevAddress;
                    mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[col].ToolTipText = WNVManager.Default.NV3SymbolTable.GetComment(finalDevAdress);
                }
            }

            // This refresh runs on every path, including a cancelled dialog and the component
            // editor fallback.
            RefreshDeviceListForMonitor(true);
        }

        /// <summary>
        /// Chooses an editor for a trigger cell from the trigger type of either the visible
        /// condition (isVisible true) or the input condition.
        /// </summary>
        private void DoubleClickForTrigger(WindOINV3.Common.IComponent component, int rowNum, int colNum, bool isVisible = false)
        {

            PartDataCDC partDataCDC = (component as ShapeComponent).partDataCDC;
            
                // The setting is looked up by the ID stored on the part's TriggerConditionCDC. It
                // is only read here, so no clone is taken.
                TriggerConditionSettingCDC settingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);

                eTriggerType  triggerType = eTriggerType.NONE;
                if (isVisible)
                { triggerType = settingCDC.VisibleTriggerType; }
                else
                { triggerType = settingCDC.InputTriggerType; }
            
            // The four ON/OFF types edit a device address, EXPRESSION and MONITOREDVALUECHANGED
            // edit a condition text, and NONE or any other type opens the component editor.
            switch (triggerType)
            {
                
                case eTriggerType.ON_Z:
                case eTriggerType.ON_NZ:                
                case eTriggerType.OFF_Z:
                case eTriggerType.OFF_NZ:
                    
                    OpenTCEforTriggerCondition(component, rowNum, colNum, isVisible);

                    break;
                case eTriggerType.EXPRESSION:
                case eTriggerType.MONITOREDVALUECHANGED:
                    
                    OpenTriggerCondition(component, rowNum, colNum, isVisible);

                    break;
                case eTriggerType.NONE:
                default:

                    WNVScreenEntityManager.Default.EditComponent(GetSpecialComponentByChild(component));

                    break;
            }
        }

        /// <summary>
        /// Handles the ON/OFF trigger types. The cell text has its square brackets removed before
        /// it seeds the address dialog, which is limited to the "BIT_R_RW" device type.
        /// </summary>
        private void OpenTCEforTriggerCondition(WindOINV3.Common.IComponent component, int rowNum, int colNum, bool isVisible)
        {
            string newDevAddress = mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[colNum].Value.ToString();
            newDevAddress = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(newDevAddress, false);

            newDevAddress = NV3HelperFunctions.ShowTCEDialogForAll(newDevAddress, "BIT_R_RW", false, false);

            // A cancelled dialog skips the update, but the device list is refreshed either way.
            if (!string.IsNullOrEmpty(newDevAddress))
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(newDevAddress);
                UpdateDeviceForTriggerCondition(component, rowNum, colNum, isVisible, newDevAddress);
            }

            RefreshDeviceListForMonitor(true);
        }

        /// <summary>
        /// Applies a new address as the input or visible trigger condition. Validation works on
        /// copies (a new TriggerConditionCDC built from the part's, and a clone of the stored
        /// setting), so a rejected value leaves the part untouched.
        /// </summary>
        private void UpdateDeviceForTriggerCondition(WindOINV3.Common.IComponent component, int rowIndex, int colIndex, bool isVisible, string triggerCondition)
        {
            PartDataCDC partDataCDC = (component as ShapeComponent).partDataCDC;

            // The raw text is kept apart so that it can be formatted for display after validation.
            string condition = triggerCondition;

            string errorMessage = string.Empty;
            TriggerConditionCDC triggerConditionCDC = new TriggerConditionCDC(partDataCDC.TriggerConditionCDC);
            TriggerConditionSettingCDC triggerSettingCDC = (TriggerConditionSettingCDC)TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC
                (partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID).Clone();

            if (isVisible)
            {
                triggerSettingCDC.VisibleCondition = triggerCondition;
            }
            else
            {
                triggerSettingCDC.InputCondition = triggerCondition;
            }

            // Script delegates are registered against the current symbol table right before
            // validating, as the OK-click validator does too.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
            // ValidateCondition takes both copies by ref and may change or replace them.
            bool isValid = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref triggerSettingCDC, ref errorMessage, isVisible, false);
            // An error is shown and the method returns only when validation fails, with one
            // exception: a PILOTLAMP whose error is the empty-device message. In that case the
            // code carries on and saves the condition even though isValid is false.
            if (component.ComponentType != "PILOTLAMP" || isValid || errorMessage != WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTY_DEVICE_ERROR_50"))
            {
                if (!isValid)
                {
                    MessageBox.Show(errorMessage,
                                                   WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"),
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The copy is committed to the part only once validation has been passed or excused.
            partDataCDC.TriggerConditionCDC = triggerConditionCDC;

            // The text is formatted only when the relevant trigger type is not NONE; otherwise the
            // raw address is written to the cell as it is.
            if (isVisible)
            {
                if (triggerSettingCDC.VisibleTriggerType != eTriggerType.NONE)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref condition, true, triggerSettingCDC);
                }
            }
            else
            {
                if (triggerSettingCDC.InputTriggerType != eTriggerType.NONE)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref condition, true, triggerSettingCDC);
                }
            }

            // Registers the validated setting copy under the part's trigger condition.
            TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(partDataCDC.TriggerConditionCDC, triggerSettingCDC);
            // The target column is found by name, so the column that gets written depends on
            // isVisible.
            SetValueToCellByColumnName(isVisible ? ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString() : ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString(), rowIndex, condition);
            RefreshDevice(null);
        }

        /// <summary>
        /// Commits the condition typed into the visible or input trigger text box for the component
        /// on the given row.
        /// </summary>
        private void UpdateConditionForTriggerCondition(WindOINV3.Common.IComponent comp, int rowIndex, int colIndex,bool isVisible)
        {
            string errorMessage = string.Empty;
            // The parts data is cast to PartLabelCDC, the type that carries TriggerConditionCDC in
            // this path.
            PartLabelCDC partLabelCDC = (comp as ShapeComponent).partDataCDC as PartLabelCDC;
            string condition = isVisible ? mainForm.wnvObjectList1.txtTriggerVisible.Text : mainForm.wnvObjectList1.txtTrigger.Text;
            // This is the same validator the settings dialog uses. On success it has already
            // committed the part's trigger condition and registered the setting, and it may have
            // rewritten condition through ref.
            bool isValid = this.ValidateTriggerConditionOnOKClickForObjectList(ref condition, ref errorMessage, isVisible);
            if (!isValid)
            {
                string emptyConditionError = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTYCONDITION_ERROR_50");
                // An invalid result with an empty error message shows nothing and leaves the cell
                // unchanged.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    // When the text box has text but the validator reports the empty-condition
                    // error, a general invalid-condition message is shown instead of the
                    // validator's text.
                    if (emptyConditionError == errorMessage && !string.IsNullOrEmpty(condition))
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50"),
                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(errorMessage,
                                   WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"),
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            else
            {
                // The setting is looked up again after the validator has registered its own copy,
                // and that lookup drives the formatting.
                TriggerConditionSettingCDC triggerSetting = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                if (isVisible)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref condition, true, triggerSetting);
                }
                else
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref condition, true, triggerSetting);
                }
                SetValueToCellByColumnName(isVisible ? ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString() : ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString(), rowIndex, condition);
                RefreshDevice(null);
            }           
        }

        /// <summary>
        /// Handles the EXPRESSION and value-change trigger types. It opens the settings dialog on
        /// the cell text, with the data type of the chosen condition and a clone of the stored
        /// setting, so that a cancel leaves the stored setting as it was.
        /// </summary>
        private void OpenTriggerCondition(WindOINV3.Common.IComponent component, int rowNum, int colNum, bool isVisible)
        {
            string newDevAddress = mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[colNum].Value.ToString();

            PartLabelCDC partLabelCDC = (component as ShapeComponent).partDataCDC as PartLabelCDC;
            TriggerConditionSettingCDC triggerSetting = (TriggerConditionSettingCDC)TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID).Clone();
            eDataType settingDataType = isVisible ? triggerSetting.VisibleDataType : triggerSetting.InputDataType;
            WindOINV3.DialogEventHandlers.TriggerConditionSettingsDialogHandler dlg = new WindOINV3.DialogEventHandlers.TriggerConditionSettingsDialogHandler(newDevAddress, settingDataType,
                ref triggerSetting, isVisible);

            // Pressing OK runs the validator below, which commits the part's trigger condition and
            // registers its own setting copy before the dialog closes.
            dlg.ValidateTriggerConditionOnOKClick += new WindOINV3.DialogEventHandlers.validateTriggerConditionOnOKClick(this.ValidateTriggerConditionOnOKClickForObjectList);

            dlg.showTCDialog();

            // The cell and the registration change only when the dialog closed through OK.
            if (dlg.isFromOk)
            {
                string conditionValue = dlg.conditionValue;

                if (isVisible)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref conditionValue, true, triggerSetting);
                }
                else
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref conditionValue, true, triggerSetting);
                }

                // The dialog's setting clone is registered after the validator's registration has
                // already taken place.
                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(partLabelCDC.TriggerConditionCDC, triggerSetting);
                SetValueToCellByColumnName(isVisible ? ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString() : ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString(), rowNum, conditionValue);
                RefreshDevice(null);
            }
        }

        /// <summary>
        /// Validates a condition for the component on the grid's current row, which may not be the
        /// row the caller was working with. On success it commits and registers the result and
        /// hands the possibly rewritten condition back through triggerCondition.
        /// </summary>
        private bool ValidateTriggerConditionOnOKClickForObjectList(ref string triggerCondition, ref string errMessage, bool isVisibleCondition)
        {

            PartLabelCDC partLabelCDC = (GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex) as ShapeComponent).partDataCDC as PartLabelCDC;
             // A clone is kept as a backup for restoring the part's trigger condition if
             // validation fails.
             TriggerConditionCDC triggerConditionCDC = (TriggerConditionCDC)partLabelCDC.TriggerConditionCDC.Clone();

            // Only a clone of the setting is edited, so the stored setting changes only through
            // RegisterTriggerCondtn.
            var triggerSetting = (TriggerConditionSettingCDC)TriggerConditionManager.TriggerConditionManager.Default.
                                        GetTriggerConditionSettingCDC(partLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID).Clone();
            
           if(isVisibleCondition)
            {
                triggerSetting.VisibleCondition = triggerCondition;  
            }
            else
            {
                triggerSetting.InputCondition = triggerCondition;
            }          


            NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);

            // This local refers to the part's live object. ValidateCondition can change it or,
            // through ref, replace it.
            TriggerConditionCDC triggerConditionCDCSave = partLabelCDC.TriggerConditionCDC;

            bool isValid = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDCSave, ref triggerSetting, ref errMessage, isVisibleCondition,false);
            if (isValid)
            {
                partLabelCDC.TriggerConditionCDC = triggerConditionCDCSave;
                // The condition is read back from the setting, so the caller receives whatever
                // text validation left there.
                triggerCondition = isVisibleCondition ? triggerSetting.VisibleCondition : triggerSetting.InputCondition;
                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(partLabelCDC.TriggerConditionCDC, triggerSetting);

                return isValid;
            }
            else
            {
                // Restores the clone so that a failed validation does not keep any changes made to
                // the live object.
                partLabelCDC.TriggerConditionCDC = triggerConditionCDC;
                return isValid;
            }
        }

        /// <summary>
        /// Fills the device and deviceComment fields for a component. The comment is looked up only
        /// when the symbol table returns a tag name for the device; with an empty tag name,
        /// deviceComment is set to an empty string even if a comment exists.
        /// </summary>
        private void GetDeviceName(PartDataCDC partDataCDC, string componentType)
        {
            device = WNVScreenEntityManager.Default.GetDeviceName(partDataCDC, componentType.ToUpperInvariant());
            string tagName = WNVManager.Default.NV3SymbolTable.GetTagName(device);
            deviceComment = string.IsNullOrEmpty(tagName) ? string.Empty : WNVManager.Default.NV3SymbolTable.GetComment(device);
        }

        /// <summary>
        /// Renumbers column 0 with 1, 2, 3 and so on, counting only rows whose ISVISIBLE cell is
        /// true, within the range the filters select. For example, with shapeCount 3, 8 rows,
        /// ChkDrawing off and ChkPart on, rows 3 to 7 are numbered. With both filters off the range
        /// is empty, and rows outside the range keep their old numbers.
        /// </summary>
        private void RefreshRowNo()
        {
            int rowIndex = 0;
            int drawCnt = ChkDrawing ? 0 : shapeCount;
            int partDrawItems = ChkPart ? mainForm.wnvObjectList1.dataGridViewX.RowCount : shapeCount;
            for (int row = drawCnt; row < partDrawItems; row++)
            {

                // The ISVISIBLE cell must hold a Boolean, or the cast throws.
                if ((Boolean)mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value)
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[0].Value = ++rowIndex;
                }
            }
        }

        /// <summary>
        /// Adds the header row or rows for a group. PART_AND_DRAWING adds two rows with the same
        /// type name: one inserted in the drawing section, counted in partDrawCount, and one
        /// appended in the part section. Any other GroupType adds no row.
        /// </summary>
        private void AddRowForGroup(WindOINV3.Common.IComponent component, int indent, string grpName, bool isPartDraw)
        {
            GroupComponent group = component as GroupComponent;

            switch (group.GroupType)
            {
                case GroupTypePartDrawing.ONLY_PART:
                    AddRowForDrawingAndPart(component, indent, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_PART_50"), GroupTypePartDrawing.ONLY_PART, grpName);
                    break;
                case GroupTypePartDrawing.ONLY_DRAWING:
                    AddRowForDrawingAndPart(component, indent, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_DRAWING_50"), GroupTypePartDrawing.ONLY_DRAWING, grpName, isPartDraw);
                    break;
                case GroupTypePartDrawing.PART_AND_DRAWING:
                    AddRowForDrawingAndPart(component, indent, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_PART_AND_DRAWING_50"), GroupTypePartDrawing.PART_AND_DRAWING, grpName);
                    AddRowForDrawingAndPart(component, indent, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_PART_AND_DRAWING_50"), GroupTypePartDrawing.ONLY_PART, grpName);
                    break;
            }
        }

        /// <summary>
        /// Inserts one group header row and fills its cells. The row's position depends on the
        /// section. A drawing row goes into the top shapeCount rows and increments shapeCount,
        /// while a part row is appended at the end of the grid.
        /// </summary>
        private void AddRowForDrawingAndPart(WindOINV3.Common.IComponent component, int indent, string typeName, GroupTypePartDrawing partDraw, string grpName, bool isPartDraw = false)
        {
            int rowNum = 0;
            bool isVisible = false;

            switch (partDraw)
            {
                case GroupTypePartDrawing.ONLY_DRAWING:
                    if (isPartDraw)
                    {
                        // A drawing row that belongs to a part-and-drawing group goes at the end
                        // of the drawing section and is counted in partDrawCount.
                        rowNum = shapeCount++;
                        mainForm.wnvObjectList1.dataGridViewX.Rows.Insert(rowNum);
                        partDrawCount++;
                    }
                    else
                    {
                        // The index is taken from shapeCount before the increment, which places
                        // the row ahead of the partDrawCount part-drawing rows at the end of the
                        // section. For example, with shapeCount 5 and partDrawCount 2 the row goes
                        // to index 3, and shapeCount becomes 6.
                        rowNum = this.shapeCount++ - partDrawCount;
                        mainForm.wnvObjectList1.dataGridViewX.Rows.Insert(rowNum);
                    }
                    isVisible = true;

                    break;
                case GroupTypePartDrawing.ONLY_PART:
                    rowNum = mainForm.wnvObjectList1.dataGridViewX.Rows.Count;
                    mainForm.wnvObjectList1.dataGridViewX.Rows.Add();
                    // Part rows get a false section flag, which SetGroupTitleVisible uses when it
                    // sets the row's visibility.
                    isVisible = false;

                    break;
                case GroupTypePartDrawing.PART_AND_DRAWING:
                    rowNum = this.shapeCount++;
                    mainForm.wnvObjectList1.dataGridViewX.Rows.Insert(rowNum);
                    partDrawCount++;
                    isVisible = true;
                    break;
            }
            string name = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_GOURP_50");

            string componentName = string.Empty;
            // Indents by two spaces for each level. For example, indent 2 gives four spaces, then
            // "- " and the group name.
            componentName = componentName.PadLeft(2 * indent, ' ');
            componentName += "- " + name;



            // Every visible column is blanked, because a group row has no device, trigger or
            // display settings of its own.
            SetValueToCellByColumnName(ObjectListDisplayItem.Select.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_NAME.ToString(), rowNum, componentName);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TYPE.ToString(), rowNum, typeName);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.DeviceComment.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.Input_TriggerComment.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.Visible_TriggerComment.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.Fill.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.Color.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.MiscSetting.ToString(), rowNum, string.Empty);
            SetValueToCellByColumnName(ObjectListDisplayItem.DataDisplay.ToString(), rowNum, string.Empty);


            // These hidden cells identify the row. RefreshChildComp reads the group and indent
            // cells to find the members listed under a group row.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value = component.EntityID.ToString();


            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value = component.ComponentType;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value = grpName;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value = indent.ToString();
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.IsGroup.ToString()].Value = true;
            // ISVISIBLE is set to true even when the grid row is hidden below. RefreshRowNo counts
            // rows by this cell, not by Rows[].Visible.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value = true;

            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Visible = SetGroupTitleVisible(rowNum, isVisible, component);
        }


        /// <summary>
        /// Mirrors one screen component's selection onto all of its rows. The handler is detached
        /// so that setting Selected row by row does not fire it for each row.
        /// </summary>
        public void RefreshSelectionFromScreen(IDrawComponent comp)
        {
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;

            List<int> indexLst = this.GetIndexOfComponent(comp.GetComponent());
            foreach (int rowIndex in indexLst)
            {
                // The first negative index ends the loop, and any indexes after it are not
                // processed.
                if (rowIndex < 0)
                {
                    break;
                }
                else
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected = comp.IsSelected;
                    // After a group row is set, the member rows listed under it are deselected.
                    RefreshChildComp(comp.GetComponent(), rowIndex);
                }
            }
            EnableDisableButtons();
            SetFocusLocation();
            // The screen keeps the list's selection, as the handler (detached here) keeps it when a row is clicked.
            this.ObjectListGridView_SelectionChanged(mainForm.wnvObjectList1.dataGridViewX, new EventArgs());
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// Clears the grid through LostFocus, then applies each component's selection state. Unlike
        /// RefreshSelectionByComponentList, it does not invoke the handler afterwards.
        /// </summary>
        public void RefreshSelectionFromScreen(List<IDrawComponent> compLst)
        {
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;

            LostFocus(false, false);
            foreach (IDrawComponent c in compLst)
            {
                RefreshObjectListForUpDown(c.GetComponent(), c.IsSelected);
            }
            EnableDisableButtons();
            SetFocusLocation();
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// Applies each component's selection state without clearing the grid first, then runs the
        /// handler once with the handler still detached, so that the grid does not fire it again.
        /// </summary>
        public void RefreshSelectionByComponentList(List<IDrawComponent> compLst)
        {
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
            foreach (IDrawComponent c in compLst)
            {
                RefreshObjectListForUpDown(c.GetComponent(), c.IsSelected);
            }
            EnableDisableButtons();
            SetFocusLocation();
            this.ObjectListGridView_SelectionChanged(mainForm.wnvObjectList1.dataGridViewX, new EventArgs());
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// Selects every listed component after clearing the grid. Each row is set without
        /// scrolling, and SetFocusLocation is not called at the end.
        /// </summary>
        public void RefreshSelectionForUpDown(List<IComponent> compLst, bool needRefreshScreen = false, bool isPopupFrameSelected = false)
        {
            // In popup frame mode, only clear the selection.
            if (isPopupFrameSelected)
            {
                // The selection is cleared before the handler is detached, so any SelectionChanged
                // raised here still reaches ObjectListGridView_SelectionChanged.
                mainForm.wnvObjectList1.dataGridViewX.ClearSelection();
                return;
            }

            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;

            LostFocus(false, false);
            foreach (IComponent c in compLst)
            {
                RefreshObjectListForUpDown(c, true, false);
            }
            EnableDisableButtons();

            // Force the screen to refresh after refreshing the selection.
            if (needRefreshScreen)
            {
                this.ObjectListGridView_SelectionChanged(mainForm.wnvObjectList1.dataGridViewX, new EventArgs());
            }
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// A component's index list can hold more than one row, for example a part-and-drawing
        /// group's header in both sections. Each of its rows gets the same selection state.
        /// </summary>
        public void RefreshObjectListForUpDown(IComponent comp, bool isSelected = true, bool needSetLocation = true)
        {
            List<int> indexLst = this.GetIndexOfComponent(comp);
            foreach (int rowIndex in indexLst)
            {
                if (rowIndex < 0)
                {
                    break;
                }
                else
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected = isSelected;
                    RefreshChildComp(comp, rowIndex);
                }
            }
            if (needSetLocation)
            {
                SetFocusLocation();
            }
        }

        /// <summary>
        /// Scrolls the grid so that the first row of the last selected screen component is the
        /// first row displayed. It scrolls only when that row is visible and the grid is more than
        /// 2 pixels taller than its column header.
        /// </summary>
        private void SetFocusLocation()
        {
            if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0 && mainForm.wnvObjectList1.dataGridViewX.RowCount > 0)
            {
                IDrawComponent component = WNVManager.Default.ActiveScreen.SelectedComponents.List.LastOrDefault();
                if (component != null)
                {
                    List<int> indexLst = this.GetIndexOfComponent(component.GetComponent());
                    if (indexLst.Count > 0 && mainForm.wnvObjectList1.dataGridViewX.Rows[indexLst[0]].Visible
                        && mainForm.wnvObjectList1.dataGridViewX.Height > mainForm.wnvObjectList1.dataGridViewX.ColumnHeadersHeight + 2)
                    {
                        // Reads the private horizScrollBar field of the grid's base type by
                        // reflection to learn whether the horizontal scroll bar leaves room for
                        // rows.
                        FieldInfo fieldInfo = mainForm.wnvObjectList1.dataGridViewX.GetType().BaseType.GetField("horizScrollBar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        if (fieldInfo == null)
                        {
                            // Without the field, the grid scrolls with no scroll bar check.
                            mainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex = indexLst[0];
                        }
                        else
                        {
                            HScrollBar hScrollBar = fieldInfo.GetValue(mainForm.wnvObjectList1.dataGridViewX) as HScrollBar;
                            // Scrolls only if the bar is hidden or the header plus the bar fit
                            // within the height less 2. For example, height 40, header 23 and bar
                            // 17 give 40, which is not below 38, so no scroll takes place.
                            if (!hScrollBar.Visible || hScrollBar.Height + mainForm.wnvObjectList1.dataGridViewX.ColumnHeadersHeight < mainForm.wnvObjectList1.dataGridViewX.Height - 2)
                            {
                                mainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex = indexLst[0];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a group row, deselects the rows directly below it that belong to it. The walk stops
        /// at the first row whose group cell differs from the group's name or whose indent is 0 or
        /// less. For example, group "G1" at row 4 with rows 5 and 6 tagged "G1" at indent 1 clears
        /// rows 5 and 6 and stops at row 7.
        /// </summary>
        private void RefreshChildComp(IComponent comp, int item)
        {
            if (comp is GroupComponent)
            {
                for (int rowIndex = item + 1; rowIndex < mainForm.wnvObjectList1.dataGridViewX.RowCount; rowIndex++)
                {
                    // The group cell must be non-null, or ToString throws.
                    if (!comp.Name.Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value.ToString()))
                    {
                        break;
                    }
                    else if (Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Selected = false;

                    }
                }
            }
        }

        /// <summary>
        /// Returns false for the listed fill, command and timer types, and for a picture display in
        /// PICTURE mode with dynamic size unchecked. Every other type, including types not listed,
        /// returns true. The comparison is case-insensitive through ToUpperInvariant.
        /// </summary>
        private bool IsLayerComponent(IComponent component)
        {
            bool isLayer = false;
            switch (component.ComponentType.ToUpperInvariant())
            {
                case "FILL":
                case "BITCOMMAND":
                case "WORDCOMMAND":
                case "GOTOSCREENCOMMAND":
                case "PRINTCOMMAND":
                case "MULTICOMMAND":
                case "SCRIPTCOMMAND":
                case "TIMER":
                    isLayer = false;
                    break;
                case "PICTUREDISPLAY":
                    PictureDisplayCDC picCDC = (component as ShapeComponent).partDataCDC as PictureDisplayCDC;

                    if (picCDC.CurrentMode == eCurrentMode.PICTURE && picCDC.DynamicSize == eCheckState.E_UNCHECKED)
                    {
                        isLayer = false;
                    }
                    else
                    {
                        isLayer = true;
                    }
                    break;
                default:
                    isLayer = true;
                    break;
            }
            return isLayer;
        }

        /// <summary>
        /// Returns true for the listed basic drawing, picture and text types, and false for any
        /// other type. A group counts as a shape only if every member does, checked recursively; a
        /// group with no members keeps the initial true.
        /// </summary>
        public bool IsShapeComponent(IComponent component)
        {
            bool isShapeFlag = true;

            switch (component.ComponentType.ToUpperInvariant())
            {
                case "LINE":
                case "FILL":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "ARC":
                case "PIE":
                case "RECTANGLE":
                case "CIRCLE":
                case "PICTURECOMPONENT":
                case "TEXTCOMPONENT":
                    isShapeFlag = true;
                    break;

                case "GROUP":
                    foreach (IComponent com in (component as GroupComponent).ComponentList)
                    {
                        if (!IsShapeComponent(com))
                        {
                            isShapeFlag = false;
                            break;
                        }
                    }
                    break;
                default:
                    isShapeFlag = false;
                    break;
            }

            return isShapeFlag;
        }
    }
}
