/*
 * Lets the user edit sixteen global-script slots in a modal list-view dialog, working on cloned
 * entries rather than the caller's list. Init builds the dialog, copies the registered
 * trigger-condition map into the temporary map, lays out and fills six columns (order, enable
 * state, script ID, script name, trigger type, condition), wires the events and then blocks in
 * ShowDialog. Row i of the list always shows entry i of the working list: the Edit, Delete, Up,
 * Down and double-click handlers change both together, and validation and button enabling read the
 * column text as the state. OK validates the slots, then hands the working list and the temporary
 * map to the managers; Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ScriptClass;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    internal class GlobalScriptSettingDlgHandler
    {
        /// <summary>
        /// Working copies of the slots, indexed by list row (0 to 15); every loop here assumes at
        /// least 16 entries.
        /// </summary>
        private List<ProjectScriptCDC> globalScriptSettingCDC;
        private GlobalScriptSettingDialog globalScriptSettingDialog;

        /// <summary>
        /// Each incoming entry is replaced by its Clone result, so edits go to those objects and
        /// the managers only see them when OK publishes the list.
        /// </summary>
        public GlobalScriptSettingDlgHandler(List<ProjectScriptCDC> multipleProjectScriptCDC)
        {
            this.globalScriptSettingCDC = new List<ProjectScriptCDC>();

            foreach (ProjectScriptCDC item in multipleProjectScriptCDC)
            {
                ProjectScriptCDC tempProjectScriptCDC = (ProjectScriptCDC)item.Clone();
                globalScriptSettingCDC.Add(tempProjectScriptCDC);
            }

            // Init shows the dialog modally, so the constructor does not return until the dialog
            // has closed.
            Init();
        }

        private void Init()
        {
            // The factory's DialogType must be set before CreateDialog; the "as" cast yields null
            // if the factory returns some other dialog type.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.GlobalScriptSettingDialog;
            globalScriptSettingDialog = DialogFactory.Default.CreateDialog() as GlobalScriptSettingDialog;

            // Localized strings are applied to the dialog before the list columns are built from
            // resource strings below.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(globalScriptSettingDialog);

            // The old temporary map is emptied and then replaced by a new dictionary holding the
            // registered map's entries, so trigger-condition edits made in this dialog stay out of
            // RegTrigCondtnMap until OK calls ResetRegTrigCondtnMap.
            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap =
                new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

            // Order matters: InitSettingsListView creates the sixteen rows with only the order
            // column, which PopulateData then extends with SubItems.Add; EnableDisableControls
            // needs the filled rows, and events are attached last.
            InitSettingsListView();
            PopulateData();
            EnableDisableControls();
            SubscribeEvents();
            // IsLoading is true while the modal loop runs and is cleared once ShowDialog returns;
            // the Up and Down handlers also set it to false.
            this.globalScriptSettingDialog.listViewSettings.IsLoading = true;
            this.globalScriptSettingDialog.ShowDialog();
            this.globalScriptSettingDialog.listViewSettings.IsLoading = false;
        }

        /// <summary>
        /// Appends five subitems to each of the sixteen rows, so it must run exactly once, right
        /// after InitSettingsListView; running it again would add extra columns to the rows.
        /// </summary>
        private void PopulateData()
        {
            for (int i = 0; i < 16; i++)
            {
                // The Enable/Disable text written here is what ValidationOfGlobalScript and
                // EnableDisableControls later compare against, so it has to match the resource
                // strings they use.
                string isGlobalScriptUsed = (this.globalScriptSettingCDC[i].CheckUseProjectScript == eCheckState.E_CHECKED) ?
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50") :
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");
                this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(isGlobalScriptUsed);

                // A ScriptID of 0 means no script is assigned and is shown as a blank ID.
                string scriptID = (this.globalScriptSettingCDC[i].ScriptID == 0) ?
                    string.Empty :
                    this.globalScriptSettingCDC[i].ScriptID.ToString();
                this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(scriptID);

                if (this.globalScriptSettingCDC[i].ScriptID != 0)
                {
                    // The ID is cast to int because ScriptListWNV is keyed by int.
                    int tempID = (int)this.globalScriptSettingCDC[i].ScriptID;
                    var tempScript = WNVManager.Default.ScriptListWNV[tempID];
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(tempScript.ScriptName);

                    ulong tempDeviceOrTriggerCondtnID = this.globalScriptSettingCDC[i].TriggerConditionCDC.DeviceORTriggerCondtnID;
                    string inputCondition = string.Empty;

                    // For any trigger type other than SelfTrigger the condition text is built from
                    // the temporary map by device or trigger-condition ID and stripped of
                    // brackets; for a self trigger it is the InputCondition of the setting stored
                    // in the temporary map.
                    if (this.globalScriptSettingCDC[i].TriggerConditionCDC.InputSelectedTriggerType != eTriggerType.SelfTrigger)
                    {
                        inputCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(
                            tempDeviceOrTriggerCondtnID, true);

                        // The bracket removal only runs when a condition string came back.
                        if (inputCondition != null)
                        {
                            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref inputCondition);
                        }
                    }
                    else
                    {
                        inputCondition =
                            WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(
                            this.globalScriptSettingCDC[i].TriggerConditionCDC).InputCondition;
                    }

                    string triggerType = Helper.GetTriggerTypeString(this.globalScriptSettingCDC[i].TriggerConditionCDC.InputSelectedTriggerType);
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(triggerType);
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(inputCondition);
                }
                else
                {
                    // Three blanks keep every row at six subitems, so later code can write
                    // SubItems[3] to SubItems[5] by index without adding them.
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(string.Empty);
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(string.Empty);
                    this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems.Add(string.Empty);
                }
            }
        }
        /// <summary>
        /// Rebuilds the list from scratch: Clear drops both columns and items, then six columns and
        /// sixteen rows are added in the order that gives subitem indexes 0 to 5.
        /// </summary>
        private void InitSettingsListView()
        {
            this.globalScriptSettingDialog.listViewSettings.Clear();
            this.globalScriptSettingDialog.listViewSettings.GridLines = true;
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_ORDER_50"), 70);
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_50"), 100);
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ID_50"), 70);
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_NAME_50"), 100);
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_TRIGGER_TYPE_50"), 100);
            this.globalScriptSettingDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_TRIGGER_CONDITION_50"), 100);

            for (int i = 0; i < 16; i++)
            {
                // The first column holds the 1-based row number; handlers parse it and subtract 1
                // to get the list index. SwapRecords never touches column 0, so it always stays
                // equal to the position plus one.
                ListViewItem tempLatchItem = new ListViewItem((i + 1).ToString());
                this.globalScriptSettingDialog.listViewSettings.Items.Add(tempLatchItem);
            }
        }

        /// <summary>
        /// Called once from Init; a second call would attach every handler twice.
        /// </summary>
        public void SubscribeEvents()
        {
            this.globalScriptSettingDialog.btnEdit.Click += new EventHandler(btnEdit_Click);
            this.globalScriptSettingDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.globalScriptSettingDialog.btnUp.Click += new EventHandler(btnUp_Click);
            this.globalScriptSettingDialog.btnDown.Click += new EventHandler(btnDown_Click);
            this.globalScriptSettingDialog.btnOK.Click += new EventHandler(btnOK_Click);
            this.globalScriptSettingDialog.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.globalScriptSettingDialog.listViewSettings.DoubleClick += new EventHandler(listViewSettings_DoubleClick);
            this.globalScriptSettingDialog.listViewSettings.Click += new EventHandler(listViewSettings_Click);
            this.globalScriptSettingDialog.listViewSettings.MouseUp += new MouseEventHandler(listViewSettings_MouseUp);
            this.globalScriptSettingDialog.listViewSettings.KeyUp += new KeyEventHandler(listViewSettings_KeyUp);
            this.globalScriptSettingDialog.listViewSettings.MouseMove += new MouseEventHandler(listViewSettings_MouseMove);
        }

        /// <summary>
        /// Repaints the list on every mouse move over it.
        /// </summary>
        void listViewSettings_MouseMove(object sender, MouseEventArgs e)
        {
            this.globalScriptSettingDialog.listViewSettings.Refresh();
        }
        /// <summary>
        /// The mouse, key and click handlers all refresh the button states after the selection may
        /// have changed.
        /// </summary>
        void listViewSettings_MouseUp(object sender, MouseEventArgs e)
        {
            EnableDisableControls();
        }
        void listViewSettings_KeyUp(object sender, KeyEventArgs e)
        {
            EnableDisableControls();
        }
        void listViewSettings_Click(object sender, EventArgs e)
        {
            EnableDisableControls();
        }
        /// <summary>
        /// Only a double-click in column 1 does anything: it flips CheckUseProjectScript and
        /// rewrites the column text from the new value, so the entry and the text stay in step.
        /// Other columns are ignored.
        /// </summary>
        void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            int currentCol = this.globalScriptSettingDialog.listViewSettings.GetColumnNumber();
            int currentRow = this.globalScriptSettingDialog.listViewSettings.GetRowNumber();
            if (currentCol == 1)
            {
                this.globalScriptSettingCDC[currentRow].CheckUseProjectScript =
                    this.globalScriptSettingCDC[currentRow].CheckUseProjectScript == eCheckState.E_CHECKED ?
                    eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;

                this.globalScriptSettingDialog.listViewSettings.Items[currentRow].SubItems[1].Text =
                    this.globalScriptSettingCDC[currentRow].CheckUseProjectScript == eCheckState.E_CHECKED ?
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50") :
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");
            }
        }

        /// <summary>
        /// Closing without publishing leaves the managers unchanged; the working copies and the
        /// temporary map are simply not handed on.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.globalScriptSettingDialog.Close();
        }

        /// <summary>
        /// The working list itself, not a copy, becomes MultipleProjectScriptCDC, and the temporary
        /// map is pushed to the screen entity manager before the device holder list is rebuilt from
        /// the new list. If validation fails the dialog stays open. Any exception is logged and the
        /// dialog also stays open.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidationOfGlobalScript())
                {
                    WNVManager.Default.MultipleProjectScriptCDC = this.globalScriptSettingCDC;

                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(
                        WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.MultipleProjectScriptCDC);
                    
                    this.globalScriptSettingDialog.Close();
                    // Close on a modal dialog only ends ShowDialog after this handler returns, so
                    // the modified flag is still set.
                    WNVManager.Default.IsGlobalScriptModified = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Returns false at the first problem, after focusing the row concerned and showing a
        /// message. Each enabled row must have a script ID, and Compare or Activation rows must
        /// have a condition. Then the read and write devices of the distinct enabled scripts are
        /// counted together with the trigger-condition devices of all sixteen slots.
        /// </summary>
        private bool ValidationOfGlobalScript()
        {
            int i = 0, scriptID;

            List<Script> listScripts = new List<Script>();
            List<DEVICE_STRUCT> readDeviceLst = new List<DEVICE_STRUCT>();
            List<DEVICE_STRUCT> writeDeviceLst = new List<DEVICE_STRUCT>();

            // The enabled state is read from the column 1 text, not from CheckUseProjectScript;
            // the handlers keep the two matching.
            for (i = 0; i < 16; i++)
            {
                // A failed ID conversion or lookup is swallowed here, so a blank or unknown ID
                // adds no script and the row still reaches the checks below, where a blank ID is
                // reported.
                try
                {
                    if (this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems[1].Text ==
                        XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50"))
                    {
                        scriptID = Convert.ToInt32(
                            this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems[2].Text);

                        WindLDR.ScriptManager.Interfaces.IScript tempScript;
                        if (WNVManager.Default.ScriptListWNV.TryGetValue(scriptID, out tempScript))
                        {
                            Script tempScriptClass = tempScript as Script;
                            // The same script used in several rows is added only once, so its
                            // devices are counted once.
                            if (!listScripts.Contains(tempScriptClass))
                            {
                                listScripts.Add(tempScriptClass);
                            }
                        }
                    }
                }
                catch
                {
                }

                if (this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems[1].Text ==
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50"))
                {
                    // Column 2 is the script ID; an enabled row with no script is rejected.
                    if (string.IsNullOrEmpty(this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems[2].Text))
                    {
                        FocusSelectedRow(i);
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_ERROR_MESSAGE_50"),
                            XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_50"),
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Only Compare and Activation rows need condition text in column 5;
                    // SelfTrigger and other types pass without it.
                    if (this.globalScriptSettingCDC[i].TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.Compare
                        || this.globalScriptSettingCDC[i].TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.Activation)
                    {
                        if (string.IsNullOrEmpty(this.globalScriptSettingDialog.listViewSettings.Items[i].SubItems[5].Text))
                        {
                            FocusSelectedRow(i);
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50"),
                                XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_50"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }

            // Fills the read and write lists from the collected scripts.
            GlobalScriptDlgHandler.AddReadWriteDevicesInDeviceList(listScripts, readDeviceLst, writeDeviceLst);
            // Trigger-condition devices of all sixteen slots, enabled or not, are added to the
            // read list.
            for (int k = 0; k < 16; k++)
            {
                ProjectScriptCDC tempProjectScriptCDC = this.globalScriptSettingCDC[k];
                GlobalScriptDlgHandler.AddTriggerConditionDevicesInReadDeviceTable(readDeviceLst, tempProjectScriptCDC);
            }

            // Limits are at most 256 read devices and 64 write devices. For example, 200 read
            // devices from scripts plus 60 from trigger conditions gives 260, which fails.
            if (readDeviceLst.Count > 256 || writeDeviceLst.Count > 64)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_OVERCOUNT_MESSAGE"),
                    XMLResourceManager.Default.GetMLString("WNV_ERROR_MESSAGE_TITLE_GLOBAL_SCRIPT_50"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// The selected row index comes from its column 0 number; for example, text "3" gives index
        /// 2, which is swapped with index 3, and index 3 is then focused. The last row (index 15)
        /// cannot move down, so Down is disabled and the row is refocused instead.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int currentRow = -1;
            currentRow = int.Parse(this.globalScriptSettingDialog.listViewSettings.SelectedItems[0].SubItems[0].Text) - 1;
            if (currentRow == 15 || currentRow == -1)
            {
                this.globalScriptSettingDialog.btnDown.Enabled = false;
                FocusSelectedRow(currentRow);
            }
            else
            {
                SwapRecords(currentRow, currentRow + 1);
                FocusSelectedRow(currentRow + 1);
            }
            EnableDisableControls();
            this.globalScriptSettingDialog.listViewSettings.IsLoading = false;
        }

        /// <summary>
        /// Mirror of btnDown_Click: the first row (index 0) cannot move up, otherwise the row swaps
        /// with the one above and the focus follows it.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int currentRow = -1;
            currentRow = int.Parse(this.globalScriptSettingDialog.listViewSettings.SelectedItems[0].SubItems[0].Text) - 1;
            if (currentRow == 0 || currentRow == -1)
            {
                this.globalScriptSettingDialog.btnUp.Enabled = false;
                FocusSelectedRow(currentRow);
            }
            else
            {
                SwapRecords(currentRow, currentRow - 1);
                FocusSelectedRow(currentRow - 1);
            }
            EnableDisableControls();
            this.globalScriptSettingDialog.listViewSettings.IsLoading = false;
        }

        /// <summary>
        /// Swaps two slots in both the working list and the list view while each position keeps its
        /// own GlobalScriptNumber. For example, if rows 2 and 3 hold numbers 3 and 4, after the
        /// swap the entry that was in row 2 sits in row 3 with number 4.
        /// </summary>
        private void SwapRecords(int row1, int row2)
        {
            // Both entries are copy-constructed before either slot is overwritten, so each slot
            // gets a new object built from the other slot's old entry.
            ProjectScriptCDC gScriptCDC1 = new ProjectScriptCDC(this.globalScriptSettingCDC[row1]);
            ProjectScriptCDC gScriptCDC2 = new ProjectScriptCDC(this.globalScriptSettingCDC[row2]);

            // The numbers are read before the swap and written back afterwards, so the number
            // stays with the position and not with the entry.
            int gScriptNumber1 = this.globalScriptSettingCDC[row1].GlobalScriptNumber;
            int gScriptNumber2 = this.globalScriptSettingCDC[row2].GlobalScriptNumber;

            this.globalScriptSettingCDC[row2] = gScriptCDC1;
            this.globalScriptSettingCDC[row2].GlobalScriptNumber = gScriptNumber2;

            this.globalScriptSettingCDC[row1] = gScriptCDC2;
            this.globalScriptSettingCDC[row1].GlobalScriptNumber = gScriptNumber1;

            // Columns 1 to 5 are swapped one at a time through temp; column 0, the row number,
            // stays where it is.
            string temp = this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[1].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[1].Text =
                this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[1].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[1].Text = temp;

            temp = string.Empty;
            temp = this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[2].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[2].Text =
                this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[2].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[2].Text = temp;

            temp = string.Empty;
            temp = this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[3].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[3].Text =
                this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[3].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[3].Text = temp;

            temp = string.Empty;
            temp = this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[4].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[4].Text =
                this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[4].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[4].Text = temp;

            temp = string.Empty;
            temp = this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[5].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row1].SubItems[5].Text =
                this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[5].Text;
            this.globalScriptSettingDialog.listViewSettings.Items[row2].SubItems[5].Text = temp;
        }

        /// <summary>
        /// Clears the selected slot. restoredRowNumber is 1-based, so row text "5" means index 4,
        /// and the new empty entry gets GlobalScriptNumber 5.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int restoredRowNumber =
                    int.Parse(this.globalScriptSettingDialog.listViewSettings.SelectedItems[0].SubItems[0].Text);
                
                // The old entry's trigger condition is read and re-registered in the temporary map
                // before the entry is replaced below; after that replacement it could no longer be
                // reached.
                TriggerConditionCDC tempTrigCondtnCDC = this.globalScriptSettingCDC[restoredRowNumber - 1].TriggerConditionCDC;
                
                TriggerConditionSettingCDC originalTrigCondtnCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(tempTrigCondtnCDC);
                
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(tempTrigCondtnCDC, originalTrigCondtnCDC, true);

                // The row text is reset to Disable with blank columns, which matches the new empty
                // entry, so EnableDisableControls then disables Delete for it.
                this.globalScriptSettingDialog.listViewSettings.Items[restoredRowNumber - 1].SubItems[1].Text =
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");
                this.globalScriptSettingDialog.listViewSettings.Items[restoredRowNumber - 1].SubItems[2].Text = string.Empty;
                this.globalScriptSettingDialog.listViewSettings.Items[restoredRowNumber - 1].SubItems[3].Text = string.Empty;
                this.globalScriptSettingDialog.listViewSettings.Items[restoredRowNumber - 1].SubItems[4].Text = string.Empty;
                this.globalScriptSettingDialog.listViewSettings.Items[restoredRowNumber - 1].SubItems[5].Text = string.Empty;
                this.globalScriptSettingCDC[restoredRowNumber - 1] = new ProjectScriptCDC();
                this.globalScriptSettingCDC[restoredRowNumber - 1].GlobalScriptNumber = restoredRowNumber;

                FocusSelectedRow(restoredRowNumber - 1);
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Edits a copy of the selected slot in a GlobalScriptDlgHandler, which also receives the
        /// working list and the list view. The copy replaces the working entry only when that
        /// handler's dialog reports OK; otherwise the entry and the row are left unchanged.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int rowNumber = int.Parse(this.globalScriptSettingDialog.listViewSettings.SelectedItems[0].SubItems[0].Text);

                ProjectScriptCDC tempProjectScriptCDC = new ProjectScriptCDC(this.globalScriptSettingCDC[rowNumber - 1]);

                GlobalScriptDlgHandler tempDlgHandler = new GlobalScriptDlgHandler(tempProjectScriptCDC, this.globalScriptSettingCDC, this.globalScriptSettingDialog.listViewSettings);

                if (DialogResult.OK == tempDlgHandler.globalScriptDialog.DialogResult)
                {
                    this.globalScriptSettingCDC[rowNumber - 1] = tempProjectScriptCDC;

                    string isGlobalScriptUsed =
                        (this.globalScriptSettingCDC[rowNumber - 1].CheckUseProjectScript == eCheckState.E_CHECKED) ?
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50") :
                    XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");
                    // The row already has six subitems here, so its texts are overwritten rather
                    // than appended, using the same rules as PopulateData.
                    this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[1].Text =
                        isGlobalScriptUsed;

                    string scriptID = (this.globalScriptSettingCDC[rowNumber - 1].ScriptID == 0) ?
                        string.Empty :
                        this.globalScriptSettingCDC[rowNumber - 1].ScriptID.ToString();
                    this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[2].Text =
                        scriptID;

                    // ID 0 means no script, so the name, trigger type and condition columns are
                    // blanked.
                    int tempID = (int)this.globalScriptSettingCDC[rowNumber - 1].ScriptID;

                    if (tempID != 0)
                    {
                        var tempScript = WNVManager.Default.ScriptListWNV[tempID];
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[3].Text =
                            tempScript.ScriptName;

                        ulong tempDeviceOrTriggerCondtnID = this.globalScriptSettingCDC[rowNumber - 1].TriggerConditionCDC.DeviceORTriggerCondtnID;
                        string inputCondition = string.Empty;

                        // Same split as in PopulateData: a non-self trigger gets bracket-stripped
                        // condition text from the temporary map, and a self trigger uses the
                        // stored setting's InputCondition.
                        if (this.globalScriptSettingCDC[rowNumber - 1].TriggerConditionCDC.InputSelectedTriggerType != eTriggerType.SelfTrigger)
                        {
                            inputCondition =
                                WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(
                                tempDeviceOrTriggerCondtnID, true);

                            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref inputCondition);
                        }
                        else
                        {
                            inputCondition =
                                WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(
                                this.globalScriptSettingCDC[rowNumber - 1].TriggerConditionCDC).InputCondition;
                        }

                        string triggerType =
                            Helper.GetTriggerTypeString(this.globalScriptSettingCDC[rowNumber - 1].TriggerConditionCDC.InputSelectedTriggerType);
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[4].Text = triggerType;
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[5].Text =
                            inputCondition;
                    }
                    else
                    {
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[3].Text =
                            string.Empty;
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[4].Text =
                           string.Empty;
                        this.globalScriptSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[5].Text =
                            string.Empty;
                    }
                }

                // The edited row is refocused and the buttons are recomputed whether or not the
                // edit was accepted.
                FocusSelectedRow(rowNumber - 1);
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enable or disable buttons based on selected row index. If the selected row is set to "Disable" and has no script assigned,
        /// the delete button is disabled.
        /// </summary>
        private void EnableDisableControls()
        {
            // SelectedItems[0].Text is the first column, the 1-based row number, so it is parsed
            // and reduced by one; no selection gives -1 and turns off all four buttons.
            int selectedRowIndex = this.globalScriptSettingDialog.listViewSettings.SelectedItems.Count == 0 ? -1 :
                int.Parse(this.globalScriptSettingDialog.listViewSettings.SelectedItems[0].Text) - 1;

            if (selectedRowIndex == -1)
            {
                this.globalScriptSettingDialog.btnEdit.Enabled = false;
                this.globalScriptSettingDialog.btnUp.Enabled = false;
                this.globalScriptSettingDialog.btnDown.Enabled = false;
                this.globalScriptSettingDialog.btnDelete.Enabled = false;
                return;
            }
            else
            {
                this.globalScriptSettingDialog.btnEdit.Enabled = true;
            }

            // Delete is disabled only when the row shows Disable and its entry has ScriptID 0. An
            // enabled row with no script can still be deleted, and so can a disabled row that has
            // a script.
            if (this.globalScriptSettingDialog.listViewSettings.Items[selectedRowIndex].SubItems[1].Text == XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50") &&
            this.globalScriptSettingCDC[selectedRowIndex].ScriptID == 0)
            {
                this.globalScriptSettingDialog.btnDelete.Enabled = false;
            }
            else
            {
                this.globalScriptSettingDialog.btnDelete.Enabled = true;
            }

            // Up is disabled on the first row and Down on the last. For example, index 15 allows
            // Up and blocks Down.
            this.globalScriptSettingDialog.btnUp.Enabled = selectedRowIndex == 0 ? false : true;
            this.globalScriptSettingDialog.btnDown.Enabled = selectedRowIndex == 15 ? false : true;
        }

        /// <summary>
        /// Gives the list keyboard focus, then selects and focuses the given row and repaints
        /// before passing the row index to the list view's SetRowNumber. The row must be between 0
        /// and 15.
        /// </summary>
        private void FocusSelectedRow(int row)
        {
            this.globalScriptSettingDialog.listViewSettings.Focus();
            this.globalScriptSettingDialog.listViewSettings.Items[row].Selected = true;
            this.globalScriptSettingDialog.listViewSettings.Items[row].Focused = true;
            this.globalScriptSettingDialog.listViewSettings.Refresh();
            this.globalScriptSettingDialog.listViewSettings.SetRowNumber(row);
        }
    }
}
