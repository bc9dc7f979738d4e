/*
 * Fills the object-list grid's cells from the current component's fields, wires the grid and its
 * overlay editors to their handlers, and saves column widths to the preferences INI file. A drag
 * runs in three steps that share state: DragEnter builds dragDeviceName from the names TCEManager
 * holds, DragOver hit-tests the pointer, records dragColName, moves the current cell and allows
 * Copy only when the column and component accept the name, and DragDrop routes the name by column
 * and then clears the drag state. shapeCount is lowered by DeleteSelectedRow and read by
 * IsTriggerConditionInDragRange. columnWidth is filled by ColumnWidthChanged and written out by
 * SaveColumnWidth.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        /// <summary>
        /// Edit the isChangable columns
        /// </summary>
        /// <param name="rowNum">Which row you are editing</param>
        /// <param name="indent">The indent,it doesn't equal to 0 when is the group's child</param>
        private void EditChangableColumns(int rowNum, int indent)
        {
            // Only columns listed in displayList are written. Each cell is found by the enum
            // value's ToString(), so grid column names must match the ObjectListDisplayItem names
            // exactly.
            foreach (ObjectListDisplayItem col in displayList)
            {
                switch (col)
                {
                    case ObjectListDisplayItem.ITEM_NAME:
                        // The name gets (indent + 1) * 2 leading spaces, so top-level rows are
                        // indented too. For example, "Btn" with indent 0 is padded to width 5,
                        // giving two spaces, and with indent 1 it is padded to width 7, giving
                        // four spaces.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_NAME.ToString()].Value = this.componentName.PadLeft(this.componentName.Length + (indent + 1) * 2, ' ');
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_NAME.ToString()].ToolTipText = this.comment;
                        break;
                    case ObjectListDisplayItem.ITEM_TYPE:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TYPE.ToString()].Value = this.type;
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TYPE.ToString()].ToolTipText = this.comment;
                        break;
                    case ObjectListDisplayItem.ITEM_DEVICE:
                        // The device cell shows the display form of the CDC device values, not the
                        // raw field, and its tooltip is the device comment rather than the
                        // component comment.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_DEVICE.ToString()].Value = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.device, true);
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_DEVICE.ToString()].ToolTipText = this.deviceComment;
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_TYPE.ToString()].Value = this.triggerType;
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_TYPE.ToString()].ToolTipText = this.triggerComment;
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION:
                        // A null condition is shown as an empty string, so the cell never holds
                        // null.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString()].Value = this.triggerCondition == null ? string.Empty : this.triggerCondition;
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString()].ToolTipText = this.triggerComment;
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE.ToString()].Value = this.triggerTypeVisible;
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE.ToString()].ToolTipText = this.triggerCommentVisible;
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString()].Value = this.triggerConditionVisible == null ? string.Empty : this.triggerConditionVisible;
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString()].ToolTipText = this.triggerCommentVisible;
                        break;
                    case ObjectListDisplayItem.ITEM_TEXTID:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXTID.ToString()].Value = this.textId;
                        // The text-ID tooltip shows the component text only while a text ID is
                        // set. Otherwise the tooltip is cleared.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXTID.ToString()].ToolTipText = string.IsNullOrEmpty(this.textId) ? string.Empty : this.text;
                        break;
                    case ObjectListDisplayItem.ITEM_TEXT:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Value = this.text;
                        // The text colour depends on textId, so it is refreshed every time the
                        // text value is written.
                        this.EditTextColumn(rowNum);
                        break;
                    case ObjectListDisplayItem.ITEM_SG_DISPLAY:
                        // The security and layer columns only get a value here. Their tooltips are
                        // not touched.
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_SG_DISPLAY.ToString()].Value = this.display;
                        break;
                    case ObjectListDisplayItem.ITEM_SG_INPUT:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_SG_INPUT.ToString()].Value = this.input;
                        break;
                    case ObjectListDisplayItem.ITEM_LAYER:
                        mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_LAYER.ToString()].Value = this.layer;
                        break;
                }
            }
        }
        /// <summary>
        /// When a text ID is set, the text cell is drawn gray, both normally and when selected.
        /// Otherwise it uses the system control text colour. Both branches set both colours, so a
        /// row that showed an ID-bound text does not stay gray once the ID is cleared.
        /// </summary>
        private void EditTextColumn(int rowNum)
        {
            if (!string.IsNullOrEmpty(this.textId))
            {
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Style.ForeColor = Color.Gray;
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Style.SelectionForeColor = Color.Gray;
            }
            else
            {
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Style.ForeColor = SystemColors.ControlText;
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TEXT.ToString()].Style.SelectionForeColor = SystemColors.ControlText;
            }
        }
        /// <summary>
        /// Check if security properties are visible depends on command types
        /// </summary>
        /// <returns>Visibility</returns>
        private bool CheckSecurityVisible(string type, bool isDisplay)
        {
            // Visibility depends only on the exact, case-sensitive type string.
            bool visible = false;
            // Display-style types follow isDisplay, listed command types are always hidden, and
            // any other type is visible. For example, "METER" with isDisplay false gives false,
            // "BITCOMMAND" gives false either way, and an unlisted type gives true.
            switch (type)
            {
                case "PILOTLAMP":
                case "LINECHART":
                case "MULTISTATELAMP":
                case "PICTUREDISPLAY":
                case "MESSAGEDISPLAY":
                case "DATALOGDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "NUMERICALDISPLAY":
                case "ALARMLISTDISPLAY":
                case "CALENDAR":
                case "BARCHART":
                case "PIECHART":
                case "ALARMLOGDISPLAY":
                case "METER":
                case "VIDEODISPLAY":
                    visible = isDisplay;
                    break;
                case "TIMER":
                case "PRINTCOMMAND":
                case "MULTICOMMAND":
                case "BITCOMMAND":
                case "WORDCOMMAND":
                case "GOTOSCREENCOMMAND":
                case "SCRIPTCOMMAND":
                    visible = false;
                    break;
                default:
                    visible = true;
                    break;
            }
            return visible;
        }
        /// <summary>
        /// Delete the select row
        /// </summary>
        /// <param name="rowNum">Index of the row to delete</param>
        private void DeleteSelectedRow(int rowNum, bool isShape = false, bool isPartDraw = false)
        {
            // shapeCount must stay equal to the number of shape rows, because
            // IsTriggerConditionInDragRange treats rows below it as shapes. The counts are lowered
            // before the row is removed.
            if (isShape)
            {
                this.shapeCount--;
                if (isPartDraw)
                {
                    // partDrawCount is lowered only for shape rows that are also part-draw rows.
                    // It is never lowered for a non-shape row.
                    this.partDrawCount--;
                }
            }
            // RemoveAt throws if rowNum is outside the current row range. The counters above have
            // already been lowered by then.
            mainForm.wnvObjectList1.dataGridViewX.Rows.RemoveAt(rowNum);
        }
        /// <summary>
        /// Event handler for ObjectList
        /// </summary>
        private void SubscribeEvents()
        {
            // Each += adds another subscription, so calling this more than once would make every
            // handler run several times per event.
            mainForm.wnvObjectList1.dataGridViewX.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.ObjectListGridView_CellMouseDoubleClick);
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += new EventHandler(this.ObjectListGridView_SelectionChanged);
            mainForm.wnvObjectList1.dataGridViewX.CellMouseClick += new DataGridViewCellMouseEventHandler(this.ObjectListGridView_CellMouseClick);
            mainForm.wnvObjectList1.dataGridViewX.MouseClick += new MouseEventHandler(this.ObjectListGridView_MouseClick);
            mainForm.wnvObjectList1.dataGridViewX.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.ObjectListGridView_ColumnHeaderMouseClick);
            mainForm.wnvObjectList1.dataGridViewX.CellPainting += new DataGridViewCellPaintingEventHandler(ObjectListGridView_CellPainting);
            mainForm.wnvObjectList1.dataGridViewX.RowHeadersWidthChanged += new EventHandler(ObjectListGridView_RowHeaderWidthChanged);
            mainForm.wnvObjectList1.dataGridViewX.KeyDown += new KeyEventHandler(ObjectListGridView_KeyDown);
            mainForm.wnvObjectList1.dataGridViewX.Scroll += new ScrollEventHandler(ObjectListGridView_Scroll);
            mainForm.wnvObjectList1.dataGridViewX.Resize += new EventHandler(ObjectListGridView_Resize);
            mainForm.wnvObjectList1.dataGridViewX.CellMouseDown += new DataGridViewCellMouseEventHandler(ObjectListGridView_CellMouseDown);
            mainForm.wnvObjectList1.dataGridViewX.CellMouseEnter += new DataGridViewCellEventHandler(ObjectListGridView_CellMouseEnter);
            mainForm.wnvObjectList1.dataGridViewX.ColumnWidthChanged += new DataGridViewColumnEventHandler(ObjectListGridView_ColumnWidthChanged);
            // The three drag handlers share dragDeviceName and dragColName and expect to be raised
            // in the order Enter, Over, Drop.
            mainForm.wnvObjectList1.dataGridViewX.DragDrop += new DragEventHandler(ObjectListGridView_DragDrop);
            mainForm.wnvObjectList1.dataGridViewX.DragOver += new DragEventHandler(ObjectListGridView_DragOver);
            mainForm.wnvObjectList1.dataGridViewX.DragEnter += new DragEventHandler(ObjectListGridView_DragEnter);

            // The timer interval is one millisecond shorter than the system double-click time.
            this.myClick.Interval = SystemInformation.DoubleClickTime - 1;
            myClick.Tick += new EventHandler(this.MyTime_Tick);
            mainForm.wnvObjectList1.btnUp.Click += new EventHandler(this.BtnUp_Click);
            mainForm.wnvObjectList1.btnDown.Click += new EventHandler(this.BtnDown_Click);
            mainForm.wnvObjectList1.chkDrawing.CheckedChanged += new EventHandler(this.ChkDrawing_CheckedChanged);
            mainForm.wnvObjectList1.chkPart.CheckedChanged += new EventHandler(this.ChkPart_CheckedChanged);
            mainForm.wnvObjectList1.chkFrontLayer.CheckedChanged += new EventHandler(this.ChkFrontLayer_CheckedChanged);
            mainForm.wnvObjectList1.txtPartName.Leave += new EventHandler(this.TxtPartName_Leave);
            mainForm.wnvObjectList1.txtPartName.KeyDown += new KeyEventHandler(this.TxtPartName_KeyDown);
            mainForm.wnvObjectList1.txtDevice.Leave += new EventHandler(this.TxtDevice_Leave);
            mainForm.wnvObjectList1.txtDevice.KeyDown += new KeyEventHandler(this.TxtDevice_KeyDown);
            mainForm.wnvObjectList1.nudDevice.Leave += new EventHandler(this.NudDevice_Leave);
            mainForm.wnvObjectList1.nudDevice.KeyDown += new KeyEventHandler(this.NudDevice_KeyDown);
            mainForm.wnvObjectList1.txtTrigger.Leave += new EventHandler(this.TxtTrigger_Leave);
            mainForm.wnvObjectList1.txtTrigger.KeyDown += new KeyEventHandler(this.TxtTrigger_KeyDown);
            mainForm.wnvObjectList1.nudTrigger.Leave += new EventHandler(this.NudTrigger_Leave);
            mainForm.wnvObjectList1.nudTrigger.KeyDown += new KeyEventHandler(this.NudTrigger_KeyDown);
            mainForm.wnvObjectList1.txtTriggerVisible.Leave += new EventHandler(this.TxtTriggerVisible_Leave);
            mainForm.wnvObjectList1.txtTriggerVisible.KeyDown += new KeyEventHandler(this.TxtTriggerVisible_KeyDown);
            mainForm.wnvObjectList1.nudTextId.Leave += new EventHandler(this.NudTextId_Leave);
            mainForm.wnvObjectList1.nudTextId.KeyDown += new KeyEventHandler(this.NudTextId_KeyDown);
            mainForm.wnvObjectList1.txtText.Leave += new EventHandler(this.TxtText_Leave);
            mainForm.wnvObjectList1.txtText.KeyDown += new KeyEventHandler(this.TxtText_KeyDown);
            // The two security list boxes get a Leave handler and a KeyDown handler. The KeyDown
            // handlers detach Leave while they run.
            mainForm.wnvObjectList1.cblSecurityDisplay.Leave += new EventHandler(this.cblSecurityDisplay_Leave);
            mainForm.wnvObjectList1.cblSecurityDisplay.KeyDown += new KeyEventHandler(this.cblSecurityDisplay_KeyDown);
            mainForm.wnvObjectList1.cblSecurityInput.Leave += new EventHandler(this.cblSecurityInput_Leave);
            mainForm.wnvObjectList1.cblSecurityInput.KeyDown += new KeyEventHandler(this.cblSecurityInput_KeyDown);
            mainForm.wnvObjectList1.Scroll += new ScrollEventHandler(this.wnvObjectList1_Scroll);

            // DeviceChanged is subscribed through NV3HelperFunctions rather than through a
            // control, so RefreshDevice runs whenever that helper raises it.
            NV3HelperFunctions.DeviceChanged += RefreshDevice;

            // The grid's vertical scrollbar is taken from its child controls. First() throws if
            // the grid has no VScrollBar child, and this method has no try block.
            if (mainForm.wnvObjectList1.dataGridViewX.Controls.OfType<VScrollBar>().First() is VScrollBar vsc && vsc != null)
            {
                vsc.VisibleChanged += new EventHandler(this.ObjectListVScrollBar_VisibleChanged);
            }
        }

        private void cblSecurityDisplay_Leave(object sender, EventArgs e)
        {
            // Leaving the display list box commits the chosen groups as display security. Any
            // exception is only logged, so focus still moves on.
            try
            {
                this.UpdateSecurityGroup(true);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void cblSecurityInput_Leave(object sender, EventArgs e)
        {
            // The same commit path as the display box, with false selecting input security.
            try
            {
                this.UpdateSecurityGroup(false);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void cblSecurityDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Leave is detached while keys are handled. Focusing the grid on Return, or hiding
                // the box on Escape, moves focus away, which would raise Leave and commit a second
                // time or commit a cancelled edit.
                mainForm.wnvObjectList1.cblSecurityDisplay.Leave -= this.cblSecurityDisplay_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateSecurityGroup(true);
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape discards the items and hides the box without calling
                    // UpdateSecurityGroup, so nothing is saved.
                    mainForm.wnvObjectList1.cblSecurityDisplay.Items.Clear();
                    mainForm.wnvObjectList1.cblSecurityDisplay.Visible = false;
                }
                // Leave is reattached for keys other than Return and Escape as well, so normal
                // typing leaves the commit-on-leave behaviour in place.
                mainForm.wnvObjectList1.cblSecurityDisplay.Leave += this.cblSecurityDisplay_Leave;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void cblSecurityInput_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The same detach, handle and reattach order as the display box, applied to the
                // input security box.
                mainForm.wnvObjectList1.cblSecurityInput.Leave -= this.cblSecurityInput_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateSecurityGroup(false);
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    mainForm.wnvObjectList1.cblSecurityInput.Items.Clear();
                    mainForm.wnvObjectList1.cblSecurityInput.Visible = false;
                }
                mainForm.wnvObjectList1.cblSecurityInput.Leave += this.cblSecurityInput_Leave;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void ObjectListGridView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // A colon in the dragged host text means a host name must be put in front of the
                // device name.
                if (TCE.TCEManager.Instance.dragingHostName.Contains(":"))
                {
                    // The host-program display prefix is cut off by length, the rest is trimmed
                    // and then split on ':'. Substring throws if the host text is shorter than the
                    // prefix; the exception is logged and dragDeviceName keeps its old value.
                    string[] hostNameList = TCE.TCEManager.Instance.dragingHostName.Substring(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText.Length).Trim().Split(':');
                    // The part after the first colon is used as the host. If the rest of the text
                    // has no colon, hostName is empty. For example, "A:B" gives "B", so
                    // dragDeviceName becomes "B:" plus the device name.
                    string hostName = hostNameList.Count() > 1 ? hostNameList[1] : string.Empty;
                    this.dragDeviceName = hostName + ":" + TCE.TCEManager.Instance.dragingDeviceName;
                }
                else
                {
                    // Without a colon the dragged device name is used as it is.
                    this.dragDeviceName = TCE.TCEManager.Instance.dragingDeviceName;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void ObjectListGridView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                bool dragDevice = false;
                // An empty dragDeviceName, such as after a completed drop, leaves dragDevice
                // false, so the effect is None.
                if (!string.IsNullOrEmpty(this.dragDeviceName))
                {
                    // Drag coordinates are in screen space and must be converted to grid client
                    // space before hit-testing.
                    Point p = mainForm.wnvObjectList1.dataGridViewX.PointToClient(new Point(e.X, e.Y));
                    DataGridView.HitTestInfo hit = mainForm.wnvObjectList1.dataGridViewX.HitTest(p.X, p.Y);
                    // Only hits on cells can accept a drop. Headers and empty space fall through
                    // to None.
                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        // DragDrop reads no pointer position of its own. It relies on the current
                        // cell set here and on dragColName recorded here, so both must track the
                        // hovered cell.
                        mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                        this.dragColName = mainForm.wnvObjectList1.dataGridViewX.Columns[hit.ColumnIndex].Name;

                        // The second argument passed to GetComponentByIndex is false.
                        IComponent comp = this.GetComponentByIndex(hit.RowIndex, false);
                        // && binds tighter than ||, so each column name is paired with its own
                        // checks. The device, trigger-condition and visible-condition checks run
                        // only when the hovered column matches, and the expensive validation runs
                        // only after the range or control check passes. ShowControlsOnDeviceCol
                        // must return a positive value.
                        if (this.dragColName == ObjectListDisplayItem.ITEM_DEVICE.ToString() && this.ShowControlsOnDeviceCol(comp, hit.RowIndex, hit.ColumnIndex) > 0 && this.ValidateDeviceForDrag(comp)
                            || this.dragColName == ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString() && this.IsTriggerConditionInDragRange(comp, hit.RowIndex, false) && this.ValidateTriggerConditionForDrag(comp, false)
                            || this.dragColName == ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString() && this.IsTriggerConditionInDragRange(comp, hit.RowIndex, true) && this.ValidateTriggerConditionForDrag(comp, true))
                        {
                            dragDevice = true;
                        }
                    }
                }
                // Copy is the only effect DragDrop acts on, so the effect chosen here decides
                // whether the drop is applied.
                e.Effect = ((dragDevice)) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private bool ValidateDeviceForDrag(IComponent comp)
        {
            // The component is cast to PartObjectComponent, which throws for other component
            // types. The caller catches and logs the exception.
            string tceType = GetTCEDeviceType(((PartObjectComponent)comp).partDataCDC, comp.ComponentType);
            // The name is checked against the TCE device type of this part. The error message is
            // discarded, because only the yes or no matters while hovering.
            return NV3HelperFunctions.ValidateDeviceAddressInTCE(this.dragDeviceName, tceType, out string _, false, false);
        }


        private bool ValidateTriggerConditionForDrag(IComponent component, bool isVisible)
        {
            PartDataCDC partDataCDC = ((PartObjectComponent)component).partDataCDC;
            string errorMsg = string.Empty;
            // Validation runs on a new TriggerConditionCDC built from the component's condition
            // and on the setting returned by Clone(). The dragged name is placed into the visible
            // or input condition of that setting.
            TriggerConditionCDC triggerConditionCDC = new TriggerConditionCDC(partDataCDC.TriggerConditionCDC);
            TriggerConditionSettingCDC sourceConditionSetting = (TriggerConditionSettingCDC)WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID).Clone();
            if (isVisible)
            {
                sourceConditionSetting.VisibleCondition = this.dragDeviceName;
            }
            else
            {
                sourceConditionSetting.InputCondition = this.dragDeviceName;
            }

            // Script delegates are registered against the current symbol table on every call,
            // immediately before ValidateCondition runs.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
            return WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref sourceConditionSetting, ref errorMsg, isVisible);
        }

        private bool ValidateTextForMessageDisplay(IComponent component, string text)
        {
            // The counter starts at the number of channels whose Device is non-empty.
            int maxChannelCount = ((MessageDisplayCDC)((PartObjectComponent)component).partDataCDC).ChannelInfoStruct.Where(channel => { return !string.IsNullOrEmpty(channel.Device); }).Count();
            // The counter is passed by reference, and the text is valid only if the helper returns
            // true and leaves the counter at zero. For example, with two channels holding a
            // device, the counter starts at 2 and the text passes only if the helper brings it
            // down to 0.
            bool isValid = Helper.ValidateInputedMessage(text, ref maxChannelCount) && maxChannelCount == 0;
            if (!isValid)
            {
                // Failure is reported to the user here, so callers only need the returned flag.
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_VARIABLE_IS_INVALID_50"),
                               XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"),
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        private bool IsTriggerConditionInDragRange(IComponent comp, int rowIndex, bool isVisible)
        {
            bool rtn = false;
            // Rows below shapeCount are shape rows, and groups are excluded, so neither ever
            // accepts a dropped condition. For example, with shapeCount 3, row 2 returns false
            // without the trigger setting being read.
            if (rowIndex >= this.shapeCount && comp.ComponentType != "GROUP")
            {
                PartDataCDC componentData = ((PartObjectComponent)comp).partDataCDC;
                TriggerConditionSettingCDC triggerSetting = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(componentData.TriggerConditionCDC.DeviceORTriggerCondtnID);
                // isVisible selects the visible trigger type instead of the input trigger type.
                int triggerType = isVisible ? Helper.GetTriggerTypeByte(triggerSetting.VisibleTriggerType) : Helper.GetTriggerTypeByte(triggerSetting.InputTriggerType);
                // Only the DIRECT_ON, DIRECT_OFF, SET and RESET trigger types accept a dragged
                // condition. Any other type returns false.
                rtn = triggerType == (byte)TriggerType.DIRECT_ON || triggerType == (byte)TriggerType.DIRECT_OFF || triggerType == (byte)TriggerType.SET || triggerType == (byte)TriggerType.RESET;
            }
            return rtn;
        }

        private void ObjectListGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop with any effect other than Copy is ignored and leaves the drag state as
                // it was.
                if (e.Effect == DragDropEffects.Copy)
                {
                    // The column recorded during DragOver decides the target. The true argument
                    // passed to each update call distinguishes a drop from a typed edit.
                    if (this.dragColName == ObjectListDisplayItem.ITEM_DEVICE.ToString())
                    {
                        this.UpdateDevice(this.dragDeviceName, true);
                    }
                    else if (this.dragColName == ObjectListDisplayItem.ITEM_TRIGGER_CONDITION.ToString())
                    {
                        this.UpdateTriggerConditionForTextBox(false, this.dragDeviceName, true);
                    }
                    else if (this.dragColName == ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE.ToString())
                    {
                        this.UpdateTriggerConditionForTextBox(true, this.dragDeviceName, true);
                    }

                    // Both the shared TCEManager names and the local dragDeviceName are cleared.
                    // Until DragEnter sets a name again, DragOver therefore shows None.
                    TCE.TCEManager.Instance.dragingDeviceName = string.Empty;
                    TCE.TCEManager.Instance.dragingHostName = string.Empty;
                    this.dragDeviceName = string.Empty;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void ObjectListGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Only columns whose name parses as an ObjectListDisplayItem are recorded.
                // Enum.TryParse also accepts numeric text, so a column named with a number that
                // matches an enum value would be recorded too.
                if (Enum.TryParse(e.Column.Name, out ObjectListDisplayItem parsedEnum))
                {
                    this.columnWidth[parsedEnum] = e.Column.Width;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void SaveColumnWidth()
        {
            // The widths are joined with commas in the order columnWidth is enumerated, and no
            // keys are written. Whatever reads the value back has to rely on that same order. For
            // example, widths 120, 80 and 200 give "120,80,200".
            string columnWidthString = string.Empty;
            foreach (KeyValuePair<ObjectListDisplayItem, int> column in this.columnWidth)
            {
                columnWidthString = string.IsNullOrEmpty(columnWidthString) ? columnWidthString + column.Value.ToString() : columnWidthString + "," + column.Value.ToString();
            }
            // When no widths have been recorded, nothing is written, so the value already stored
            // in the INI file stays as it was.
            if (!string.IsNullOrEmpty(columnWidthString))
            {
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "PREFERENCES", "OBJECT_LIST_WIDTHS", columnWidthString);
            }
        }
    }
}
