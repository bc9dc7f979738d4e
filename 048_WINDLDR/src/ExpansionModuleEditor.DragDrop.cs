/*
 * Handles two kinds of drag and drop in the expansion module editor: moving I/O cartridges between
 * the three base cartridge slots, and dropping module tree nodes onto module configuration rows.
 * Cartridge drags call GetDragDropInfoForCartridge to find the target slot from the screen cursor.
 * They then move the slot entry in listOfConfiguredCartriges and the per-slot analog settings in
 * objFAS, write them back and refresh the display. Module drags are checked in DragEnter and
 * DragOver through IsDropModule. DragDrop sends a drop on a ConfigurationPanel to
 * configurationPanel_AddModule, which snapshots the module list and restores it whenever a check
 * fails or the user declines a replacement, and sends a drop on a blank drop-area Panel to the
 * slave module insert path. The handlers share the editor's selection state, mainly _mlp_selectRow
 * and selectedSlot, and each refresh sequence ends by marking the editor modified.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Serialization;
using WindLDR.Globals;
using CommonClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs;
using WindLDR.MessageHandler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
namespace WINDLDR
{
    /// <summary>
    /// This is User Control and which helps to do Expansion Module Configuration
    /// </summary>
    public partial class ExpansionModuleEditor : LDRDocument
    {
        /// <summary>
        /// Returns false when the PLC type has no HMI module support, or when the cartridge is
        /// analog, digital, or Bluetooth/communication and the PLC lacks support for that kind in
        /// the HMI slot. Any other cartridge kind passes once HMI support exists.
        /// </summary>
        static internal bool DroppableOnHMICartridgeSlot(CartridgeSlotPanel.CartridgeTypeEnum cartridgeType)
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsHMIModule() == false)
            {
                return false;
            }
            if (cartridgeType == CartridgeSlotPanel.CartridgeTypeEnum.AnalogCartridge
                && PLCTypeDependentFunctionality.Instance.SupportsAnalogIOCartridge(EnumCartridgeSlotType.NoOfHMISlot
                ) == false)
            {
                return false;
            }
            if (cartridgeType == CartridgeSlotPanel.CartridgeTypeEnum.DigitalCartridge
                && PLCTypeDependentFunctionality.Instance.SupportsDigitalIOCartridge(EnumCartridgeSlotType.NoOfHMISlot
                ) == false)
            {
                return false;
            }
            if ((cartridgeType == CartridgeSlotPanel.CartridgeTypeEnum.BluetoothCartridge
                || cartridgeType == CartridgeSlotPanel.CartridgeTypeEnum.CommunicationCartridge
                ) &&
                (PLCTypeDependentFunctionality.Instance.SupportsCommunicationCartridge(EnumCartridgeSlotType.NoOfHMISlot
                ) == false))
            {
                return false;
            }
            return true;
        }

        /*
         BasePacket I/O Cartridge handlers
        */
        #region "BasePacket Cartridge handlers"
        private void cartridgeSlotPanel_CartridgeDragStart(object sender, MouseEventArgs e)
        {
            // Drag feedback is given only in edit mode; in other modes the cursor is left as it
            // is.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                return;
            }

            // The hand cursor marks the start of a drag; CartridgeDragNow switches it to No while
            // the pointer is away from a valid target.
            Cursor.Current = Cursors.Hand;
        }

        /// <summary>
        /// Runs while a cartridge is dragged and recomputes the target from the current screen
        /// cursor position on each call, so the cursor shape follows the pointer.
        /// </summary>
        private void cartridgeSlotPanel_CartridgeDragNow(object sender, MouseEventArgs e)
        {
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                return;
            }

            // A sender that is not a CartridgeSlotPanel gives no source slot, so the No cursor is
            // shown.
            CartridgeSlotPanel panel = sender as CartridgeSlotPanel;

            if (panel == null)
            {
                Cursor.Current = Cursors.No;
                return;
            }

            bool isDropping;
            CartridgeSlotPanel.CartridgeSlotNoEnum slotNoToDrop;
            // isDropping tells whether the pointer is over a slot that accepts this panel's
            // cartridge; the target slot number is not needed for cursor feedback.
            GetDragDropInfoForCartridge(panel, Cursor.Position, out isDropping, out slotNoToDrop);
            if (isDropping)
            {
                Cursor.Current = Cursors.Hand;
            }
            else
            {
                Cursor.Current = Cursors.No;
            }
        }

        /// <summary>
        /// Completes a cartridge drag. The source slot's cartridge and analog settings go to the
        /// target slot, and unless Ctrl is held the source slot is then reset to defaults, so a
        /// plain drop moves the cartridge and a Ctrl drop copies it.
        /// </summary>
        private void cartridgeSlotPanel_CartridgeDrop(object sender, MouseEventArgs e, bool isPressCtrlKey)
        {
            // The cursor is reset before the guards, so it is restored even when the drop is
            // abandoned below.
            Cursor.Current = Cursors.Hand;

            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                return;
            }
            CartridgeSlotPanel panel = sender as CartridgeSlotPanel;
            if (panel == null)
            {
                return;
            }

            bool isDropping;
            CartridgeSlotPanel.CartridgeSlotNoEnum slotNoToDrop;
            // The target is recomputed at drop time rather than reusing the last DragNow result,
            // so releasing outside a valid slot changes nothing.
            GetDragDropInfoForCartridge(panel, Cursor.Position, out isDropping, out slotNoToDrop);
            if (isDropping == false)
            {
                return;
            }

            // get existing data
            int slotIndex, slotIndexToDrop;
            // Source slot lookup: SlotNo1..SlotNo3 map to index 0..2 and to that slot's analog
            // settings array; any other slot number ends the drop without changes.
            byte[] analogData;

            if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
            {
                analogData = this.objFAS.AnalogCartridgesSettings1;
                slotIndex = 0;
            }
            else if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2)
            {
                analogData = this.objFAS.AnalogCartridgesSettings2;
                slotIndex = 1;
            }
            else if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
            {
                analogData = this.objFAS.AnalogCartridgesSettings3;
                slotIndex = 2;
            }
            else
            {
                return;
            }

            // The target slot is mapped the same way, for example SlotNo3 gives index 2.
            if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
            {
                slotIndexToDrop = 0;
            }
            else if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2)
            {
                slotIndexToDrop = 1;
            }
            else if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
            {
                slotIndexToDrop = 2;
            }
            else
            {
                return;
            }

            // An occupied target needs confirmation because its settings are overwritten;
            // answering No leaves both slots untouched.
            if (listOfConfiguredCartriges[slotIndexToDrop] != null
                && System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(
                    this.resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                    MsgBoxTitleName,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question))
            {
                return;
            }

            // save data
            listOfConfiguredCartriges[slotIndexToDrop] = listOfConfiguredCartriges[slotIndex];
            // The target entry now refers to the source cartridge, and the target's analog
            // settings property receives the source settings array read before any change.
            if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
            {
                objFAS.AnalogCartridgesSettings1 = analogData;

            }
            else if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2)
            {
                objFAS.AnalogCartridgesSettings2 = analogData;

            }
            else if (slotNoToDrop == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
            {
                objFAS.AnalogCartridgesSettings3 = analogData;

            }
            // Pushes the updated cartridge settings into the function area settings data after the
            // assignments above.
            this.objFAS.WriteFC6AAnalogCartridgeToFASData();

            // For a source cartridge whose module type matches this literal, the source Bluetooth
            // settings are cloned, stored for the target slot, and written to FAS data for that
            // slot.
            if (listOfConfiguredCartriges[slotIndex].FC6AExpansionModuleType == "FC6A-PC4")
            {
                FAS_FC6A.BluetoothSettings pD = (FAS_FC6A.BluetoothSettings)objFAS.GetBluetoothSettings(slotIndex).Clone();
                objFAS.SetBluetoothSettings(slotIndexToDrop, pD);
                objFAS.DataMemberToFASBluetoothSettings(slotIndexToDrop);
            }
            // confirm and then update data
            if (isPressCtrlKey == false)
            {
                // Move case: this check reads the source entry before its slot is cleared below,
                // and it replaces that slot's Bluetooth settings with a new default object.
                if (listOfConfiguredCartriges[slotIndex].FC6AExpansionModuleType == "FC6A-PC4")
                {
                    FAS_FC6A.BluetoothSettings pD = new FAS_FC6A.BluetoothSettings();
                    objFAS.SetBluetoothSettings(slotIndex, pD);
                    objFAS.DataMemberToFASBluetoothSettings(slotIndex);
                }
                // Clears the source slot in the ladder's cartridge list and resets the source
                // settings to the defaults built from an empty type name.
                ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[slotIndex] = null;
                if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
                {
                    this.objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(String.Empty);
                }
                else if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2)
                {
                    this.objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(String.Empty);
                }
                else if (panel.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
                {
                    this.objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(String.Empty);
                }
                // A second write is needed so the reset source slot also reaches the FAS data.
                this.objFAS.WriteFC6AAnalogCartridgeToFASData();
            }
            // The target slot becomes the selected slot (1..3) so the refresh below shows the
            // moved cartridge; -1 stands for no selection.
            switch (slotNoToDrop)
            {
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1:
                    selectedSlot = 1;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2:
                    selectedSlot = 2;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3:
                    selectedSlot = 3;
                    break;
                default:
                    selectedSlot = -1;
                    break;
            }
            // Refresh order: slot selection, cartridge display, parameter view, consumed current,
            // project window, and finally the modified flag.
            this.SelectCartridgeSlot();
            this.UpdateCartridgeConfigurationDisplay(true, true);
            this.ShowParameterDataForSelectedCartridge();
            this.UpdateCurrentConsumedInfo();
            delUpdateProjectWindow();
            this.SetIsModifiedForExpansionModuleEditor();
        }
        #endregion

        /// <summary>
        /// Delegates to DeleteSelection, which acts on whatever is currently selected.
        /// </summary>
        private void btnRemoveCartridge_Click(object sender, EventArgs e)
        {
            //Delete cartridge
            DeleteSelection();
        }

        /// <summary>
        /// Replaces the cartridge in the selected slot with a new module named by the clicked menu
        /// item's text and resets that slot's settings to the defaults for that type. The sender
        /// must be a MenuItem or the cast throws. When selectedSlot is not 1..3, no slot changes
        /// but the write and refresh still run.
        /// </summary>
        private void btnChangeCartridgeType_Click(object sender, EventArgs e)
        {
            if (selectedSlot == 1)
            {
                listOfConfiguredCartriges[0] = new FC6AAnalogCartridgeModule(((MenuItem)sender).Text);
                this.objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(((MenuItem)sender).Text);
            }
            else if (selectedSlot == 2)
            {
                listOfConfiguredCartriges[1] = new FC6AAnalogCartridgeModule(((MenuItem)sender).Text);
                this.objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(((MenuItem)sender).Text);
            }
            else if (selectedSlot == 3)
            {
                listOfConfiguredCartriges[2] = new FC6AAnalogCartridgeModule(((MenuItem)sender).Text);
                this.objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(((MenuItem)sender).Text);
            }
            this.objFAS.WriteFC6AAnalogCartridgeToFASData();

            this.UpdateCartridgeConfigurationDisplay(true, true);
            this.ShowParameterDataForSelectedCartridge();
            this.UpdateCurrentConsumedInfo();
            delUpdateProjectWindow();
            this.SetIsModifiedForExpansionModuleEditor();
        }

        /// <summary>
        /// To handle drag enter method event for configuration panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void configurationPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Drag data that does not hold a tree Node is refused.
            Node node = (Node)e.Data.GetData(typeof(Node));
            // The Copy effect is granted only when the drag data holds a Node and IsDropModule
            // accepts that module name at the cursor for this panel.
            if (node != null && IsDropModule((Panel)sender, Cursor.Position, node.Name))
            {
                e.Effect = DragDropEffects.Copy;

                // For an expansion slave module the insert area is highlighted. A blank drop-area
                // panel turns aqua itself, while for a configuration row the column-1 control of
                // the next row of _multipleLinesPanel turns aqua.
                if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(node.Name))
                {
                    Panel pl = (Panel)sender;
                    if (pl.Tag != null && pl.Tag.ToString() == TAG_BLANKPANEL_DROPAREA)
                    {
                        ((Panel)sender).BackColor = Color.Aqua;
                    }
                    if (pl is ConfigurationPanel)
                    {
                        int currentRow = this.GetConfigurationPanelRow((Control)pl);
                        // Guards the last row: with RowCount 4 and currentRow 3 there is no row 4
                        // to highlight.
                        if (currentRow + 1 < _multipleLinesPanel.RowCount)
                        {
                            ((Panel)this._multipleLinesPanel.GetControlFromPosition(1, currentRow + 1)).BackColor = Color.Aqua;
                        }
                    }
                }
            }
            else
            {
                // Any other data, or a position IsDropModule rejects, refuses the drop.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Common event handler which is called when the row is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void configurationPanel_CellClick(object sender, MouseEventArgs e)
        {
            // A row that maps to a module line shows the parameters of its selected module. Every
            // other line then has its module selection cleared.
            int rowToSelect = this.GetConfigurationPanelRow((Control)sender);

            // lineNumForIndex stays NON_SELECTED when the click is not on a module line, and in
            // that case the loop below clears the selection on every line.
            int lineNumForIndex = NON_SELECTED;
            if (rowToSelect != NON_SELECTED)
            {
                // isChanged limits the lateral-dimension current update to clicks that move the
                // selection to a different row.
                bool isChanged = (_mlp_selectRow != rowToSelect);
                _mlp_selectRow = rowToSelect;
                lineNumForIndex = this.ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (lineNumForIndex != NON_SELECTED)
                {
                    if (isChanged)
                    {
                        UpdateCurrentForLateralDimension();
                    }
                    ShowParameterDataForSelectedModule(lineNumForIndex, configurationPanel[lineNumForIndex].GetModuleSelectIndex());
                }
            }

            for (int i = 0; i < this._mlp_moduleLineNum; i++)
            {
                if (lineNumForIndex != i)
                {
                    this.configurationPanel[i].SetSelectModule(ConfigurationPanel.NON_SELECT_INDEX);
                }
            }
            // Mouse-down handling runs last, after the selection state above has been set.
            configurationPanel_MouseDown(sender, e);
        }

        /// <summary>
        /// Common event handler which is called when the row is double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void configurationPanel_CellDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects the row as a click does, but opens the module configuration dialog only in
            // edit mode; the parameter view is refreshed whatever the mode.
            int rowNum = this.GetConfigurationPanelRow((Control)sender);
            if (rowNum != NON_SELECTED)
            {
                _mlp_selectRow = rowNum;
                int lineNum = this.ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (lineNum != NON_SELECTED)
                {
                    int moduleIndex = configurationPanel[lineNum].GetModuleSelectIndex();
                    if (MainController.mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        OpenModuleConfigiratonDialog(lineNum, moduleIndex);
                    }
                    ShowParameterDataForSelectedModule(lineNum, moduleIndex);
                }
            }
        }

        /// <summary>
        /// To handle drag drop method event for configuration panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void configurationPanel_DragDrop(object sender, DragEventArgs e)
        {
            // To remove the Drop module frame
            DisplayDropModuleFrame(-1, String.Empty);

            // The drop marker frame was removed just above using -1 and an empty name, so it
            // disappears even when the drop is rejected.
            this.Cursor = Cursors.Default;
            // Only tree Node data dropped in edit mode changes the configuration.
            if (e.Data.GetDataPresent(typeof(Node)) == true &&
                 MainController.mainForm.EditorMode == EnumEditorMode.Edit)
            {
                // Both branches below fill in the update flag, the line to redraw (-1 when no
                // single line is given) and the cell to select. These values are applied together
                // at the end.
                bool isUpdateRequired = false;
                int configPanelUpdateTarget = -1;
                int selectedCell = -1;
                int moduleLineNum = NON_SELECTED;

                // Communication module settings are loaded from FAS with the ladder's Modbus info
                // before any change. They are written back only when an update happened.
                objFAS.CommunicationModuleGetFromFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());
                if (sender is ConfigurationPanel)
                {
                    Node node = ((Node)e.Data.GetData(typeof(Node)));
                    _mlp_selectRow = GetConfigurationPanelRow((ConfigurationPanel)sender);
                    // Removes the aqua highlight that DragEnter placed on the next row's drop
                    // area.
                    if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(node.Name))
                    {
                        if (_mlp_selectRow + 1 < _multipleLinesPanel.RowCount)
                        {
                            ((Panel)_multipleLinesPanel.GetControlFromPosition(1, _mlp_selectRow + 1)).BackColor = Color.Transparent;
                        }
                    }
                    moduleLineNum = ConversionFromRowNumToModuleLine(_mlp_selectRow);

                    if (moduleLineNum == NON_SELECTED)
                    {
                        return;
                    }

                    // Uses the module panel under the cursor. If there is none but the cursor is
                    // in the add area of a non-empty line, the last panel is used (with 5 panels,
                    // index 4), which configurationPanel_AddModule treats as appending.
                    int modulePanelIndex = configurationPanel[moduleLineNum].GetModuleIndexForMousePointer(Cursor.Position);
                    if (modulePanelIndex == ConfigurationPanel.NON_SELECT_INDEX && 
                        configurationPanel[moduleLineNum].IsPresentInModuleAddArea(Cursor.Position) &&
                        configurationPanel[moduleLineNum].GetModuleNum() > 0)
                    {
                        modulePanelIndex = configurationPanel[moduleLineNum].GetModuleNum() - 1;
                    }
                    if (modulePanelIndex != ConfigurationPanel.NON_SELECT_INDEX)
                    {
                        configurationPanel_AddModule(moduleLineNum, node, modulePanelIndex, out isUpdateRequired ,out selectedCell);
                        // A slave module is inserted as a new line after this one, so the line to
                        // select moves down by one.
                        if (isUpdateRequired && FC6AExpansionModulesInfo.IsExpansionSlaveModule(node.Name))
                        {
                            moduleLineNum++;
                        }
                        if (isUpdateRequired)
                        {
                            // HMI and slave modules pass -1 to UpdateModuleConfigurationDisplay
                            // instead of a line index; other modules pass their own line.
                            if (FC6AExpansionModulesInfo.IsHMIModule(node.Name) == true ||
                                FC6AExpansionModulesInfo.IsExpansionSlaveModule(node.Name))
                            {
                                configPanelUpdateTarget = -1;
                            }
                            else
                            {
                                configPanelUpdateTarget = moduleLineNum;
                            }
                        }
                    }
                }
                else if (sender is Panel)
                {
                    // A plain Panel sender is a blank drop area between lines; its own highlight
                    // is cleared first.
                    string s = ((Panel)sender).Tag as string;
                    if (s != null && s == TAG_BLANKPANEL_DROPAREA)
                    {
                        ((Panel)sender).BackColor = Color.Transparent;
                    }
                    // A slave module can be inserted only when the CPU line already holds an
                    // expansion master module.
                    if (listOfConfiguredModules[ConfPanelLineCPU].Exists(item => FC6AExpansionModulesInfo.IsExpansionMasterModule(item.FC6AExpansionModuleType)) == false)
                    {
                        MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXM_MESSAGE_01",
                                        "If Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) is used, Please configure ExpansioniInterface module (FC6A-EXM1M)."),
                                MsgBoxTitleName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                        return;
                    }
                    // (Count+1) > SlaveModuleMax+1 equals Count > SlaveModuleMax; for example,
                    // with SlaveModuleMax 10 a list that already has 11 lines is refused.
                    if ((listOfConfiguredModules.Count+1) > SlaveModuleMax +1)
                    {
                        MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_01",
                                        "The maximum number of Expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) is 10."),
                                MsgBoxTitleName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                        return;
                    }
                    int currentRow = GetConfigurationPanelRow((Panel)sender);
                    // The module line is taken from the row above the drop area; a row that does
                    // not map to a line ends the drop.
                    moduleLineNum = ConversionFromRowNumToModuleLine(currentRow - 1);
                    if (moduleLineNum == NON_SELECTED)
                    {
                        return;
                    }

                    Node node = ((Node)e.Data.GetData(typeof(Node)));
                    // Only nodes tagged as connection modules are inserted here. moduleLineNum is
                    // then advanced by one and cell 1 is chosen for selection.
                    if (((Object)node.Tag).ToString() == ConnectionModule)
                    {
                        this.AddInsertSlaveModuleConfigData(moduleLineNum, true, node.Name);
                        moduleLineNum++;
                        selectedCell = 1;
                        isUpdateRequired = true;
                    }
                }
                // Final step: store the communication settings and redraw. Then clear all
                // selections, select and focus the new cell, and recompute the lateral-dimension
                // current for its row.
                if (isUpdateRequired == true)
                {
                    objFAS.CommunicationModuleSetToFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());
                    UpdateModuleConfigurationDisplay(configPanelUpdateTarget);
                    SetConfigurationPanelAllNonSelected();
                    ShowParameterDataForSelectedModule(moduleLineNum, selectedCell);
                    this.configurationPanel[moduleLineNum].SetSelectModule(selectedCell);
                    this.configurationPanel[moduleLineNum].SetFocusSelectModule(selectedCell);
                    if (moduleLineNum != NON_SELECTED)
                    {
                        _mlp_selectRow = ConversionFromModuleLineToRowNum(moduleLineNum);
                        UpdateCurrentForLateralDimension();
                    }
                }
            }
        }

        /// <summary>
        /// To configure adding and replacing module
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="node"></param>
        /// <param name="panelIndex"></param>
        private void configurationPanel_AddModule(int lineIndex, Node node, int panelIndex, out bool isUpdateRequired, out int cellToSelect)
        {
            // Both outputs are set first, so every early return reports no update and keeps the
            // original panel index.
            isUpdateRequired = false;
            cellToSelect = panelIndex;
            // Nothing is accepted on a line without an insertion start index, or on a line index
            // at or past _mlp_moduleLineNum.
            if (this.GetStartPanelIndexToInsert(lineIndex) == NON_SELECTED)
            {
                return;
            }
            if (lineIndex >= this._mlp_moduleLineNum)
            {
                return;
            }

            // The panel index is converted to the module's position in listOfConfiguredModules for
            // this line.
            int moduleIndex = this.ConvertPanelIndexToModuleIndex(lineIndex, panelIndex);

            string moduleName;
            int cmPorIndex = -1;
            int exmIndex = -1;
            // When the drop lands on an existing module, its communication port and expansion slot
            // numbers are read now, before the list changes, so the booster and master replace
            // paths can delete that data afterwards; -1 means none.
            if (listOfConfiguredModules[lineIndex].Count > moduleIndex)
            {
                if (FC6AExpansionModulesInfo.IsCommunicationModule(listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType))
                {
                    cmPorIndex = this.GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
                }
                if (FC6AExpansionModulesInfo.IsExpansionModule(listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType))
                {
                    exmIndex = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex);
                }
            }
            // Each failed check or declined confirmation below restores this snapshot, leaving the
            // list as it was before the drop.
            this.ClonelistOfConfiguredModules();   // Clone data for comparison.

            // The module is first placed in the list, then CheckListOfConfiguredModules validates
            // the new layout with message boxes enabled.
            bool result = this.AddListOfConfiguredModules(node.ToString(), lineIndex, panelIndex, out moduleName);
            if (result == false)
            {
                this.RestoreListOfConfiguredModules();
                return;
            }
            result = this.CheckListOfConfiguredModules(ENABLE_SHOW_MSG_BOX, out moduleName);
            if (result == false)
            {
                this.RestoreListOfConfiguredModules();
                return;
            }

            // The node's Tag string selects the module category handled below.
            string moduleTag =((Object)node.Tag).ToString();
            switch (moduleTag)
            {
                case DigitalIOModule:
                case AnalogIOModule:
                case CommunicationModule:
                case SafetyRelayModule:
                    // A 128-byte configuration block goes to the add, insert and replace helpers.
                    // On replacement, byte 0 is set to the module type code, and for digital
                    // modules byte 4 to the digital type data.
                    byte[] moduleConfigData = new byte[128];
                    // A drop on the last panel appends (module index -1), and a drop on an empty
                    // panel inserts at moduleIndex. Both move the cell to select one to the right,
                    // for example panel 3 becomes cell 4.
                    if (panelIndex == configurationPanel[lineIndex].GetModuleNum() - 1)
                    {
                        // Last panel add module
                        if (((Object)node.Tag).ToString() == AnalogIOModule)
                        {
                            this.AddInsertAnalogModuleConfigData(-1, node, moduleConfigData, lineIndex, false);
                        }
                        else if(((Object)node.Tag).ToString() == CommunicationModule)
                        {
                            this.AddInsertCommunicationModuleConfigData(-1, node, moduleConfigData, lineIndex, -1, true, isAddlistOfConfiguredModules: false);
                        }
                        else if (((Object)node.Tag).ToString() == SafetyRelayModule)
                        {
                            this.AddInsertSafetyRelayModuleConfigData(-1, node, moduleConfigData, lineIndex, false);
                        }
                        else
                        {
                            this.AddInsertDigitalModuleConfigData(-1, node, moduleConfigData, lineIndex, false);
                        }
                        cellToSelect = 1 + cellToSelect;
                    }
                    else if (String.IsNullOrEmpty(this.configurationPanel[lineIndex].GetTagName(panelIndex)))
                    {
                        if (((Object)node.Tag).ToString() == AnalogIOModule)
                        {
                            this.AddInsertAnalogModuleConfigData(moduleIndex, node, moduleConfigData, lineIndex, false);
                        }
                        else if (((Object)node.Tag).ToString() == CommunicationModule)
                        {
                            this.AddInsertCommunicationModuleConfigData(moduleIndex, node, moduleConfigData, lineIndex, -1, true, isAddlistOfConfiguredModules: false);
                        }
                        else if (((Object)node.Tag).ToString() == SafetyRelayModule)
                        {
                            this.AddInsertSafetyRelayModuleConfigData(moduleIndex, node, moduleConfigData, lineIndex, false);
                        }
                        else
                        {
                            this.AddInsertDigitalModuleConfigData(moduleIndex, node, moduleConfigData, lineIndex, false);
                        }
                        cellToSelect = 1 + cellToSelect;
                    }
                    else
                    {

                        // A drop on an occupied panel replaces that module, but only after
                        // confirmation.
                        if (DialogResult.Yes != MessageBox.Show(
                                this.resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                MsgBoxTitleName,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question))
                        {
                            this.RestoreListOfConfiguredModules();
                            return;
                        }
                        // The snapshot is restored even on Yes, so the Replace helpers start from
                        // the list as it stood before AddListOfConfiguredModules.
                        this.RestoreListOfConfiguredModules();

                        if (((Object)node.Tag).ToString() == AnalogIOModule)
                        {
                            FC6AExpansionModuleType type = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(node.Name);
                            moduleConfigData[0] = Convert.ToByte(type);

                            this.ReplaceWithAnalogModuleConfigData(lineIndex, moduleIndex, node, moduleConfigData);
                        }
                        else if (((Object)node.Tag).ToString() == CommunicationModule)
                        {
                            moduleConfigData[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(node.Name));

                            this.ReplaceWithCommunicationModuleConfigData(lineIndex, moduleIndex, node, moduleConfigData);
                        }
                        else if (((Object)node.Tag).ToString() == SafetyRelayModule)
                        {
                            moduleConfigData[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(node.Name));

                            this.ReplaceWithSafetyRelayModuleConfigData(lineIndex, moduleIndex, node, moduleConfigData);
                        }
                        else
                        {
                            moduleConfigData[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(node.Name));
                            moduleConfigData[4] = Convert.ToByte(FC6AExpansionModulesInfo.GetDigitalModuleTypeData(node.Name));

                            this.ReplaceWithDigitalModuleConfigData(lineIndex, moduleIndex, node, moduleConfigData);
                        }
                    }
                    break;
                // Booster modules get no configuration block here. Appending or inserting only
                // shifts the cell to select, and replacing is refused when the existing module is
                // an expansion master or slave module.
                case BoosterModule:
                    if (panelIndex == configurationPanel[lineIndex].GetModuleNum() - 1)
                    {
                        cellToSelect = 1 + cellToSelect;
                    }
                    else if (String.IsNullOrEmpty(this.configurationPanel[lineIndex].GetTagName(panelIndex)))
                    {
                        cellToSelect = 1 + cellToSelect;
                    }
                    else
                    {
                        string tgName = configurationPanel[lineIndex].GetTagName(panelIndex);

                        if (FC6AExpansionModulesInfo.IsExpansionMasterModule(tgName) ||
                            FC6AExpansionModulesInfo.IsExpansionSlaveModule(tgName))
                        {
                            MessageBox.Show(
                                this.resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_REPLACE_MESSAGE_01",
                                                                 "Expansion interface module (FC6A-EXM1M) or (FC6A-EXM1S, FC6A-EXM1S4) cannot be replaced."),
                                MsgBoxTitleName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            this.RestoreListOfConfiguredModules();
                            return;
                        }

                        if (DialogResult.Yes != MessageBox.Show(
                                this.resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                MsgBoxTitleName,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question))
                        {
                            this.RestoreListOfConfiguredModules();
                            return;
                        }

                        // Data recorded before the list changed is removed: the replaced module's
                        // communication port entry and its expansion slot data.
                        if (cmPorIndex != -1)
                        {
                            this.objFAS.CommunicationModuleDelete(cmPorIndex);
                        }
                        if (exmIndex != -1)
                        {
                            this.objFAS.RemoveExpansionModuleSlotData(exmIndex, false);
                        }
                    }
                    break;
                // A master module follows the same append, insert and replace pattern as a
                // booster. A slave module instead adds a new line after this one and selects cell
                // 1.
                case ConnectionModule:
                    if (FC6AExpansionModulesInfo.IsExpansionMasterModule(node.Name))
                    {
                        if (panelIndex == configurationPanel[lineIndex].GetModuleNum() - 1)
                        {
                            cellToSelect = 1 + cellToSelect;
                        }
                        else if (String.IsNullOrEmpty(this.configurationPanel[lineIndex].GetTagName(panelIndex)))
                        {
                            cellToSelect = 1 + cellToSelect;
                        }
                        else
                        {
                            if (DialogResult.Yes != MessageBox.Show(
                                    this.resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                    MsgBoxTitleName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question))
                            {
                                this.RestoreListOfConfiguredModules();
                                return;
                            }

                            if (cmPorIndex != -1)
                            {
                                this.objFAS.CommunicationModuleDelete(cmPorIndex);
                            }
                            if (exmIndex != -1)
                            {
                                this.objFAS.RemoveExpansionModuleSlotData(exmIndex, false);
                            }
                        }
                    }
                    else if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(node.Name))
                    {
                        this.AddInsertSlaveModuleConfigData(lineIndex, false, node.Name);
                        cellToSelect = 1;
                    }
                    break;
                // HMI and cartridge base modules need no extra data here but still count as an
                // update.
                case HMIModule:
                    break;
                case CartridgeBaseModule:
                    break;
            }
            // Reached only when no check failed and no confirmation was declined, so the editor is
            // marked modified and the caller refreshes.
            this.SetIsModifiedForExpansionModuleEditor();
            isUpdateRequired = true;
        }
        /// <summary>
        /// Check whether the Booster module can be added or inserted for Master module or not
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="boosterModuleIndex"></param>
        /// <returns></returns>
        private bool CheckAddorInsertBoosterModuleForMasterModule(int lineIndex, int boosterModuleIndex)
        {
            // Restricts booster placement only on the CPU line, where a booster must come after
            // the expansion master module. With the master at index 3, a booster at index 3 or
            // below is refused; with no master, any index passes.
            if (lineIndex != ConfPanelLineCPU)
            {
                return true;
            }
            int mmIndex = this.fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex();
            if (mmIndex == -1)
            {
                return true;
            }

            if (boosterModuleIndex <= mmIndex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Check whether the Booster module can be added or inserted for Safety Relay Module
        /// </summary>
        /// <param name="boosterModuleIndex"></param>
        /// <returns></returns>
        private bool CheckAddOrInsertBoosterModuleForSafetyRelayModule(int boosterModuleIndex)
        {
            // Finds the highest index of a safety relay module on the CPU line, and refuses a
            // booster placed before it. With relays at 1 and 4, index 3 is refused while 4 or 5
            // passes; with no relay the value stays -1 and any position passes.
            int sfModuleIndex = -1;
            for (int i = 0; i < this.listOfConfiguredModules[ConfPanelLineCPU].Count; i++)
            {
                if (FC6AExpansionModulesInfo.IsSafetyRelayModule(this.listOfConfiguredModules[ConfPanelLineCPU][i].FC6AExpansionModuleType))
                {
                    sfModuleIndex = Math.Max(sfModuleIndex, i);
                }
            }

            if (sfModuleIndex > boosterModuleIndex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// To handle drag over method event for configuration panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void configurationPanel_DragOver(object sender, DragEventArgs e)
        {
            // Runs repeatedly while the pointer moves over a configuration row. It updates the
            // drop effect, the drop marker frame, and the module marked under the pointer.
            if (sender is ConfigurationPanel)
            {
                Node node = ((Node)e.Data.GetData(typeof(Node)));
                if (node == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if (IsDropModule((Panel)sender, Cursor.Position, node.Name) == true)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
                // The marker frame is drawn for this row's module line and the dragged module's
                // name.
                DisplayDropModuleFrame(this.ConversionFromRowNumToModuleLine(GetConfigurationPanelRow((Panel)sender)), node.Name);

                //マウスポインタに応じた配置位置を表示する   
                ConfigurationPanel cofPl = (ConfigurationPanel)sender;
                int modulePanelIndex = cofPl.GetModuleIndexForMousePointer(Cursor.Position);
                cofPl.SetMarkingModule(modulePanelIndex);

                int lineIndex = ConversionFromRowNumToModuleLine(GetConfigurationPanelRow(cofPl));
                int startAddIndex = GetStartPanelIndexToInsert(lineIndex);
                // When the pointer is over a panel before the insertion start index, the
                // horizontal scroll is reset to the left edge.
                if (modulePanelIndex != -1 && modulePanelIndex < startAddIndex)
                {
                    panelEx4.HorizontalScroll.Value = 0;
                }
            }
        }
        /// <summary>
        /// Event handling when the drag (drop object) leaves the control of the configuation panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void configurationPanel_DragLeave(object sender, EventArgs e)
        {
            // Leaving a configuration row refreshes its module marking from the cursor position
            // and clears the next row's drop-area highlight.
            if (sender is ConfigurationPanel)
            {
                ConfigurationPanel cofPl = (ConfigurationPanel)sender;
                int modulePanelIndex = cofPl.GetModuleIndexForMousePointer(Cursor.Position);
                cofPl.SetMarkingModule(modulePanelIndex);
                int currentRow = GetConfigurationPanelRow(cofPl);
                if (currentRow + 1 < _multipleLinesPanel.RowCount)
                {
                    ((Panel)this._multipleLinesPanel.GetControlFromPosition(1, currentRow + 1)).BackColor = Color.Transparent;
                }
            }
            else if (sender is Panel)
            {
                // A blank drop-area panel loses only its own highlight.
                Panel pl = (Panel)sender;
                if (pl.Tag.ToString() == TAG_BLANKPANEL_DROPAREA)
                {
                    pl.BackColor = Color.Transparent;
                }
            }
            // The drop marker frame is cleared whichever control the drag left.
            DisplayDropModuleFrame(-1, string.Empty);
        }
    }
}
