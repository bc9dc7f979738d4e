/*
 * Edits a multi-state lamp part through a modal properties dialog and writes the result back to
 * the part only when OK succeeds. The constructor makes two clones of the part's data: one takes
 * every edit, and the other keeps the state from before editing so OK can compare against it. Init
 * builds the tabs and fills the controls, and only then subscribes the event handlers and opens
 * the dialog. The state tab keeps StateDataArray, StateLibPath, NoofStates and the
 * number-of-states input in step, and redraws the list after each change. OK runs its checks in a
 * fixed order and, if all pass, swaps the edited copy into the component and recomputes the
 * component's geometry.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using IComponent = WindOINV3.Common.IComponent;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Properties dialog handler for a multi-state lamp, written like the pilot lamp handler: a
    /// general tab (part name, trigger device, switching method) and a state tab (number of
    /// states, one row per state, edited through the state settings dialog) come before the
    /// common tabs. All edits go to a clone of the lamp's CDC, which replaces the part's data only
    /// when OK passes validation. The dialog is shown modally from the constructor.
    /// </summary>
    internal class MultiStateLampPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// The tab pages, panels and state tab item are created in Init and used by every handler.
        /// generalTbItem and the other common tabs come from the base class.
        /// </summary>
        MultiStateLampPropertiesGeneralTabPage multiStateLampPropertiesGeneralTabPage;
        MultiStateLampPropertiesStateTabPage multiStateLampPropertiesStateTabPage;
        TabControlPanel generalTbCtrlPanel;
        TabControlPanel stateTbCtrlPanel;
        TabItem stateTbItem;
        /// <summary>
        /// The part being edited. Its partDataCDC is replaced only in BtnOk_Click, so Cancel leaves
        /// it as it was.
        /// </summary>
        Data.DataObjects.PartObjectComponent selectedComponent;
        /// <summary>
        /// Every handler edits this clone. StateDataArray index 0 is the OFF state, and NoofStates
        /// counts only the numbered states after it.
        /// </summary>
        MultiStateLampCDC multiStateLampCDC_LocalCopy;

        public MultiStateLampPropertiesDlgHandler(IComponent component)
        {
            // This is a direct cast, so a component of another type throws here, before any dialog
            // is built.
            selectedComponent = (Data.DataObjects.PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            layerOrderFrontBack = selectedComponent.LayerOrder;
            multiStateLampCDC_LocalCopy = (MultiStateLampCDC)((selectedComponent as ShapeComponent).partDataCDC as MultiStateLampCDC).Clone();
            // A second, separate clone keeps the data from before editing. At OK it is passed with
            // the edited data to SetImageProperties and UpdateTextIdUsedDictionaryForPartObject.
            initialPartLabelCDC = (PartLabelCDC)multiStateLampCDC_LocalCopy.Clone();
            // newPartLabelCDC is the local copy itself, so edits through either reference are
            // seen by the other.
            newPartLabelCDC = multiStateLampCDC_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_MULTISTATE_LAMP;
            Init();
        }

        private void Init()
        {
            // The flag is cleared before the dialog opens and set to true only at the end of a
            // successful OK. After ShowDialog returns, it therefore shows whether the edits were
            // saved.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_STATE_LAMP_PROPERTIES_DIALOG_TITLE_50");
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            multiStateLampPropertiesGeneralTabPage = new MultiStateLampPropertiesGeneralTabPage();
            // The part name is limited to 20 bytes, not 20 characters.
            multiStateLampPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            multiStateLampPropertiesGeneralTabPage.txtTriggerDevice.ImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, multiStateLampPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            multiStateLampPropertiesStateTabPage = new MultiStateLampPropertiesStateTabPage();
            this.CreateTabPage(ref stateTbItem, ref stateTbCtrlPanel, multiStateLampPropertiesStateTabPage);
            stateTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_PROPERTIES_STATE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(stateTbItem);

            // The general and state tabs come before the tabs the base adds.
            base.Init();
            // The lamp's record keeps its visible condition only (MultiStateLampSO writes no input trigger): the
            // input condition is hidden, and its disabled combo counts as always enable at OK.
            SetInputControlsVisibility(false);
            triggerConditionPropertiesTabPage.cmbTriggerType.Enabled = false;
            // The order of the next steps matters. SetDialogInfo fills the controls before
            // SubscribeEvents runs, so filling them fires neither txtPartName_TextChanged nor
            // ipNumberOfStates_ValueChanged.
            partObjectPropertiesDialog.tabControl1.Refresh();
            SetDialogInfo();
            SubscribeEvents();
            IsAdvancedPropVisited = false;
            SetSelectedTab(selectedComponent);
            // ShowDialog blocks, so the constructor returns only after OK or Cancel has closed the
            // dialog.
            partObjectPropertiesDialog.ShowDialog();
        }

        private void SetDialogInfo()
        {
            // Reads the lamp's current values into the controls. It is called once from Init,
            // which matters because each call would add three more list columns.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            multiStateLampPropertiesGeneralTabPage.txtPartName.Text = multiStateLampCDC_LocalCopy.PartName;
            UpdateTextBoxValues(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice, multiStateLampCDC_LocalCopy.STriggerDeviceID);
            multiStateLampPropertiesGeneralTabPage.rdoBit.Checked = multiStateLampCDC_LocalCopy.SwitchingMethod == eSwitchingMethod.E_BIT;
            // Any switching method other than E_BIT selects the Value button.
            multiStateLampPropertiesGeneralTabPage.rdoValue.Checked = multiStateLampCDC_LocalCopy.SwitchingMethod != eSwitchingMethod.E_BIT;

            // The range is set before Value, so the stored number of states is checked against the
            // lamp's own limits.
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.MinValue = MultiStateLampConstants.MIN_VALUE_NUMBER_OF_STATE;
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.MaxValue = MultiStateLampConstants.MAX_VALUE_NUMBER_OF_STATE;
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.Value = multiStateLampCDC_LocalCopy.NoofStates;
            multiStateLampPropertiesStateTabPage.chkCopyToNextState.Checked = multiStateLampCDC_LocalCopy.CopyToNextStateCheck == eCheckState.E_CHECKED;
            ListView listView = multiStateLampPropertiesStateTabPage.listViewSettings;
            listView.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_STATE_COLUMN_50"), 60);
            listView.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_IMAGE_COLUMN_50"), 120);
            listView.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_PROPERTIES_STATE_SETTINGS_50"), 300);
            // Starts with the OFF row selected, which enables Set but leaves Insert and Remove
            // disabled.
            RefreshStateList(0);
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// One row per state: row 0 is the OFF state, rows 1 to NoofStates the numbered states.
        /// </summary>
        private void RefreshStateList(int selectedRow)
        {
            // Rebuilds the whole list from the local copy, so any change to StateDataArray shows
            // up after one call. Clearing the items also clears the selection, which is why the
            // row to select is passed in.
            ListView listView = multiStateLampPropertiesStateTabPage.listViewSettings;
            listView.Items.Clear();
            for (int i = 0; i < multiStateLampCDC_LocalCopy.StateDataArray.Count; i++)
            {
                MultiStateLampCDC.STATEDATA_STRUCT state = multiStateLampCDC_LocalCopy.StateDataArray[i];
                // The OFF row gets a resource string as its name, and every other row shows its
                // index. Each row shows the image name and the text string.
                string stateName = (i == MultiStateLampConstants.OFF_STATE_NO) ? XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_STATE_FIRST_COLUMN_50") : i.ToString();
                ListViewItem item = new ListViewItem(new string[] { stateName, state.ImageName, state.TextString });
                listView.Items.Add(item);
            }
            // An out-of-range or negative row selects nothing, as happens when the selected row
            // was just removed.
            if (selectedRow >= 0 && selectedRow < listView.Items.Count)
            {
                listView.Items[selectedRow].Selected = true;
            }
            EnableDisableStateButtons();
        }

        private int SelectedStateRow()
        {
            ListView listView = multiStateLampPropertiesStateTabPage.listViewSettings;
            // Returns -1 when nothing is selected, otherwise the first selected index. Every state
            // handler checks for -1 before using the result.
            return listView.SelectedIndices.Count > 0 ? listView.SelectedIndices[0] : -1;
        }

        /// <summary>
        /// Insert needs a selected row and room for one more state; the OFF state cannot be
        /// removed, nor the last numbered state.
        /// </summary>
        private void EnableDisableStateButtons()
        {
            int row = SelectedStateRow();
            // Set works on any row, the OFF row included.
            multiStateLampPropertiesStateTabPage.btnSet.Enabled = row >= 0;
            // Example: with a maximum of 3 and NoofStates 3, Insert stays disabled even when a
            // numbered row is selected.
            multiStateLampPropertiesStateTabPage.btnInsert.Enabled = row > MultiStateLampConstants.OFF_STATE_NO
                && multiStateLampCDC_LocalCopy.NoofStates < MultiStateLampConstants.MAX_VALUE_NUMBER_OF_STATE;
            multiStateLampPropertiesStateTabPage.btnRemove.Enabled = row > MultiStateLampConstants.OFF_STATE_NO
                && multiStateLampCDC_LocalCopy.NoofStates > MultiStateLampConstants.MIN_VALUE_NUMBER_OF_STATE;
        }

        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);
            // Every keystroke passes the text box to the base SavePartName.
            multiStateLampPropertiesGeneralTabPage.txtPartName.TextChanged += new EventHandler(txtPartName_TextChanged);
            multiStateLampPropertiesGeneralTabPage.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.ValueChanged += new EventHandler(ipNumberOfStates_ValueChanged);
            multiStateLampPropertiesStateTabPage.listViewSettings.SelectedIndexChanged += new EventHandler(listViewSettings_SelectedIndexChanged);
            multiStateLampPropertiesStateTabPage.listViewSettings.DoubleClick += new EventHandler(btnSet_Click);
            multiStateLampPropertiesStateTabPage.btnSet.Click += new EventHandler(btnSet_Click);
            multiStateLampPropertiesStateTabPage.btnInsert.Click += new EventHandler(btnInsert_Click);
            multiStateLampPropertiesStateTabPage.btnRemove.Click += new EventHandler(btnRemove_Click);
        }

        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
            SavePartName(multiStateLampPropertiesGeneralTabPage.txtPartName);
        }

        private void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The device browser is limited to the "WORD_R_RW" category, which is the same
                // category BtnOk_Click checks against. An exception is logged and the dialog stays
                // open.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The state list follows the number of states: new states are appended as copies of the
        /// last one when "copy to next state" is checked, else with default settings; fewer
        /// states drop the last ones.
        /// </summary>
        private void ipNumberOfStates_ValueChanged(object sender, EventArgs e)
        {
            // StateDataArray holds one more entry than the number of states because of the OFF
            // entry. Example: Count 4 means 3 states. Raising the value to 5 adds entries at index
            // 4 and then 5, making Count 6. Lowering it to 2 removes index 3, making Count 3.
            int numberOfStates = multiStateLampPropertiesStateTabPage.ipNumberOfStates.Value;
            while (multiStateLampCDC_LocalCopy.StateDataArray.Count - 1 < numberOfStates)
            {
                AddState(multiStateLampCDC_LocalCopy.StateDataArray.Count);
            }
            while (multiStateLampCDC_LocalCopy.StateDataArray.Count - 1 > numberOfStates)
            {
                RemoveState(multiStateLampCDC_LocalCopy.StateDataArray.Count - 1);
            }
            // NoofStates is updated only after the array matches, so the array and the count agree
            // again when the list is redrawn.
            multiStateLampCDC_LocalCopy.NoofStates = (short)numberOfStates;
            // The selection is read before the list is cleared. If the selected row was dropped,
            // no row ends up selected.
            RefreshStateList(SelectedStateRow());
        }

        private void AddState(int index)
        {
            // The copy takes index - 1, so each added state copies the one just before it, which
            // may itself be a copy added in the same loop.
            MultiStateLampCDC.STATEDATA_STRUCT state = multiStateLampPropertiesStateTabPage.chkCopyToNextState.Checked
                ? new MultiStateLampCDC.STATEDATA_STRUCT(multiStateLampCDC_LocalCopy.StateDataArray[index - 1])
                : new MultiStateLampCDC.STATEDATA_STRUCT(true);
            multiStateLampCDC_LocalCopy.StateDataArray.Insert(index, state);
            // StateLibPath is kept in parallel with an empty entry. Math.Min appends the entry
            // when StateLibPath is shorter than the index, so Insert never goes out of range.
            multiStateLampCDC_LocalCopy.StateLibPath.Insert(Math.Min(index, multiStateLampCDC_LocalCopy.StateLibPath.Count), string.Empty);
        }

        private void RemoveState(int index)
        {
            multiStateLampCDC_LocalCopy.StateDataArray.RemoveAt(index);
            // StateLibPath may be shorter than StateDataArray, so it is trimmed only when it has
            // an entry at that index.
            if (index < multiStateLampCDC_LocalCopy.StateLibPath.Count)
            {
                multiStateLampCDC_LocalCopy.StateLibPath.RemoveAt(index);
            }
        }

        private void listViewSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableStateButtons();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int row = SelectedStateRow();
            if (row < 0)
                return;
            // The state settings dialog edits the local copy in place for the given row.
            // Double-clicking the list also comes here.
            new StateSettingsDlgHandler(multiStateLampCDC_LocalCopy, row, MultiStateLampConstants.CLICKED_BUTTON_SET);
            RefreshStateList(row);
        }

        /// <summary>
        /// The state settings dialog inserts the new state in front of the selected one on OK.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            int row = SelectedStateRow();
            if (row <= MultiStateLampConstants.OFF_STATE_NO)
                return;
            // The count is taken before the dialog opens. A larger count afterwards means OK
            // inserted a state, and an unchanged count means it was cancelled.
            int count = multiStateLampCDC_LocalCopy.StateDataArray.Count;
            new StateSettingsDlgHandler(multiStateLampCDC_LocalCopy, row, MultiStateLampConstants.CLICKED_BUTTON_INSERT);
            if (multiStateLampCDC_LocalCopy.StateDataArray.Count > count)
            {
                // StateLibPath gets a matching empty entry at the same row. Math.Min appends the
                // entry when StateLibPath is shorter.
                multiStateLampCDC_LocalCopy.StateLibPath.Insert(Math.Min(row, multiStateLampCDC_LocalCopy.StateLibPath.Count), string.Empty);
                multiStateLampCDC_LocalCopy.NoofStates++;
                // The handler is detached while the input is set. Otherwise
                // ipNumberOfStates_ValueChanged would see a count that already matches, or add a
                // further state through AddState.
                multiStateLampPropertiesStateTabPage.ipNumberOfStates.ValueChanged -= ipNumberOfStates_ValueChanged;
                multiStateLampPropertiesStateTabPage.ipNumberOfStates.Value = multiStateLampCDC_LocalCopy.NoofStates;
                multiStateLampPropertiesStateTabPage.ipNumberOfStates.ValueChanged += ipNumberOfStates_ValueChanged;
            }
            RefreshStateList(row);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int row = SelectedStateRow();
            // The OFF row can never be removed, and neither can the last state allowed by
            // MIN_VALUE_NUMBER_OF_STATE.
            if (row <= MultiStateLampConstants.OFF_STATE_NO || multiStateLampCDC_LocalCopy.NoofStates <= MultiStateLampConstants.MIN_VALUE_NUMBER_OF_STATE)
                return;
            RemoveState(row);
            multiStateLampCDC_LocalCopy.NoofStates--;
            // The input is updated without its handler, because the removal is already done and
            // the handler would remove another entry.
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.ValueChanged -= ipNumberOfStates_ValueChanged;
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.Value = multiStateLampCDC_LocalCopy.NoofStates;
            multiStateLampPropertiesStateTabPage.ipNumberOfStates.ValueChanged += ipNumberOfStates_ValueChanged;
            // Keeps the selection at the same position. Removing the last row selects the new last
            // row. Example: rows 0 to 3, remove 3, select Math.Min(3, 2) = 2.
            RefreshStateList(Math.Min(row, multiStateLampCDC_LocalCopy.StateDataArray.Count - 1));
        }

        /// <summary>
        /// Validation in the pilot lamp's order: advanced-mode check, the trigger device, the base
        /// checks, then the empty trigger-condition device check. Nothing is written to the part
        /// until every check passes.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isValid = true;
                // The advanced/basic prompt runs only when the advanced properties were visited
                // during this session. Returning false leaves the dialog open.
                if (IsAdvancedPropVisited == true)
                {
                    isValid = ValidationsForAdvancedAndBasicMode();
                }
                if (isValid == true)
                {
                    // An empty trigger device is reported on the General tab before any check of
                    // the device's format.
                    if (String.IsNullOrEmpty(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice.Text) == true)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                        multiStateLampPropertiesGeneralTabPage.txtTriggerDevice.Focus();
                        MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid = false;
                    }
                    else
                    {
                        isValid = ValidateSelectedDeviceNameForInvalidCase(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice, "WORD_R_RW");
                    }
                }

                if (isValid == true)
                {
                    // The base checks the common tabs and sets m_ValidateChild. A false result
                    // stops the save here, before any data is written.
                    base.OnBtnOkClick();
                    if (m_ValidateChild == true)
                    {
                        // checkForDeviceEmpty can turn m_ValidateChild false when the user
                        // declines an empty device, which is why the flag is tested again below.
                        checkForDeviceEmpty();
                    }
                    if (m_ValidateChild == true)
                    {
                        // The devices are registered and the tab values are copied into the local
                        // copy before that copy becomes the part's data.
                        AddDevicesToSymbolTable();
                        SaveDataOnGeneralAndStateTabPages();
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                        // From here on the component holds the edited clone itself. The later
                        // calls that use selectedComponent.partDataCDC act on that clone.
                        selectedComponent.partDataCDC = multiStateLampCDC_LocalCopy;
                        selectedComponent.StartPoint = new System.Drawing.Point(multiStateLampCDC_LocalCopy.ptStart.X, multiStateLampCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new System.Drawing.Point(multiStateLampCDC_LocalCopy.ptEnd.X, multiStateLampCDC_LocalCopy.ptEnd.Y);
                        // The size is derived from the corner points. Example: ptStart (10,20) and
                        // ptEnd (60,50) give Width 50 and Height 30.
                        selectedComponent.Width = multiStateLampCDC_LocalCopy.ptEnd.X - multiStateLampCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = multiStateLampCDC_LocalCopy.ptEnd.Y - multiStateLampCDC_LocalCopy.ptStart.Y;
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        // Close is reached only when every step above succeeds. An exception is
                        // logged and leaves the dialog open.
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void checkForDeviceEmpty()
        {
            // Both the hidden input condition and the visible condition are read. A device is
            // required only when the trigger type is Bit or Word.
            string triggerTypeText = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
            eTriggerType selectedTriggerType = GetSelectedTriggerType(triggerTypeText);
            string visibleTriggerTypeText = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
            eTriggerType selectedVisibleTriggerType = GetSelectedTriggerType(visibleTriggerTypeText);
            // When both boxes are filled, m_ValidateChild is left as the base set it.
            if ((string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text) && (selectedTriggerType == eTriggerType.Bit || selectedTriggerType == eTriggerType.Word))
                 ||
                 (string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDeviceVisible.Text) && (selectedVisibleTriggerType == eTriggerType.Bit || selectedVisibleTriggerType == eTriggerType.Word)))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.triggerConditionTbItem;
                // Yes accepts the empty device; No stops the save at the first empty box.
                if (DialogResult.No == MessageBox.Show(errMessageDeviceEmpty, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // When both boxes are empty, focus goes to the input condition's box first.
                    if (string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                    {
                        triggerConditionPropertiesTabPage.txtDevice.Focus();
                    }
                    else
                    {
                        triggerConditionPropertiesTabPage.txtDeviceVisible.Focus();
                    }
                    m_ValidateChild = false;
                }
                else
                {
                    m_ValidateChild = true;
                }
            }
        }

        private bool ValidationsForAdvancedAndBasicMode()
        {
            // No prompt appears unless the lamp is in basic mode.
            if (multiStateLampCDC_LocalCopy.CurrentMode != eCurrentMode.E_BASIC_MODE)
                return true;
            // Cancelling the prompt stops OK. Confirming it resets the option tab settings and
            // clears the visited flag, so the prompt does not appear again.
            if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return false;
            ResetOptionTabSettings();
            IsAdvancedPropVisited = false;
            return true;
        }

        private void SaveDataOnGeneralAndStateTabPages()
        {
            multiStateLampCDC_LocalCopy.STriggerDeviceID = GetDeviceAddressForCDCValues(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice);
            multiStateLampCDC_LocalCopy.SwitchingMethod = multiStateLampPropertiesGeneralTabPage.rdoBit.Checked ? eSwitchingMethod.E_BIT : eSwitchingMethod.E_VALUE;
            // NoofStates is recomputed from the array instead of trusted. Example: Count 4 stores
            // 3.
            multiStateLampCDC_LocalCopy.NoofStates = (short)(multiStateLampCDC_LocalCopy.StateDataArray.Count - 1);
            // The lamp is drawn as its state 1, as the reader and the defaults set it.
            multiStateLampCDC_LocalCopy.OFFImageID = multiStateLampCDC_LocalCopy.StateDataArray[1].ImageID;
            // The colours and pattern are copied only for standard images. For other image types,
            // only the image ID follows state 1.
            if (multiStateLampCDC_LocalCopy.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                multiStateLampCDC_LocalCopy.OffOrFlangeForeColor = multiStateLampCDC_LocalCopy.StateDataArray[1].FgColor;
                multiStateLampCDC_LocalCopy.OffOrFlangeBackColor = multiStateLampCDC_LocalCopy.StateDataArray[1].BgColor;
                multiStateLampCDC_LocalCopy.OffOrFlangePattern = multiStateLampCDC_LocalCopy.StateDataArray[1].Pattern;
            }
            multiStateLampCDC_LocalCopy.CopyToNextStateCheck = multiStateLampPropertiesStateTabPage.chkCopyToNextState.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
        }

        private void AddDevicesToSymbolTable()
        {
            // The trigger device and the devices of both trigger conditions are each checked and
            // added to the symbol table.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice.Text);
            CheckAndAddTrigerConditionDevices();
            CheckAndAddTrigerConditionDevicesForVisibleCondition();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // The edited clone is dropped and the part's data is not touched, so
            // IsOkButtonClickedOnDialog stays false.
            partObjectPropertiesDialog.Close();
        }

        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // After the base handler runs, the button caption is set again from the lamp's
            // CurrentMode.
            base.BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// The button shows the mode it would switch to, not the current mode.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // A mode that is neither basic nor advanced leaves the caption unchanged.
            if (multiStateLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (multiStateLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }

        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // The address is parsed from the text box into the local copy and then written back,
            // so the text box shows the address as stored.
            multiStateLampCDC_LocalCopy.STriggerDeviceID = GetDeviceAddressForCDCValues(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice);
            UpdateTextBoxValues(multiStateLampPropertiesGeneralTabPage.txtTriggerDevice, multiStateLampCDC_LocalCopy.STriggerDeviceID);
        }
    }
}
