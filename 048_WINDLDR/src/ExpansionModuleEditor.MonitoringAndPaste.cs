/*
 * Drives the expansion module editor's live monitoring and its clipboard and configuration
 * actions. On each monitor timer tick it reads the monitored operands in one call and splits the
 * returned values by position. The values feed module status, a software version label, and one of
 * three updaters: digital I/O bit lamps, HMI IP address labels or analog value labels. Pasting
 * works on shared editor state: the configured module lines, the cartridge slot list, the function
 * area settings object and the panel selection. The module lists are snapshotted before a paste
 * and restored when a check fails or nothing changes. Configuration dialogs open for the selected
 * panel module or cartridge slot, and configuration lines can be moved with their visibility
 * flags.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using CommonClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using TCE;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        #region cpModules
        /// <summary>
        /// Returns the configuration panel row where the CPU module starts. It begins at 6,
        /// subtracts 1 when the CPU line's first entry has an empty type and monitoring reports no
        /// HMI, and subtracts 2 when monitoring reports no cartridge base module and none is
        /// configured on the CPU line. Example: no HMI and no cartridge base gives 6 - 1 - 2 = 3;
        /// both present gives 6.
        /// </summary>
        private int GetModuleStartIndexForConfigurationPanel()
        {
            int cpu_offset = 6;
            // An empty type in the first CPU line entry means no HMI module is configured there,
            // so its row is not counted unless monitoring reports one.
            if ((listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType == string.Empty) &&
                !IsHMIExistFromMonitorMode)
            {
                cpu_offset--;
            }
            if (!IsCartridgeBaseModuleExistFromMonitorMode)
            {
                // Configured modules are checked only when monitoring has not already reported a
                // cartridge base, so either source keeps the two rows.
                if (!listOfConfiguredModules[ConfPanelLineCPU].Exists(p => FC6AExpansionModulesInfo.IsCartridgeBaseModule(p.FC6AExpansionModuleType)))
                {
                    cpu_offset -= 2; // Each cartridge base module occupies 2 Rows [combined row]
                }
            }
            // CPU module 1st row.
            return cpu_offset;

        }

        #endregion
        #region Monitor methods
        #region	Event handler
        /// <summary>
        /// Handles the Tick event of the monitorTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void monitorTimer_Tick(object sender, EventArgs e)
        {
            // Any exception from reading or displaying values is logged with its stack trace and
            // swallowed, so the timer keeps ticking.
            try
            {
                // Nothing is shown until a slot is selected and at least two operands are
                // registered, because both branches below read currentValue[0] and
                // currentValue[1].
                if (slotIndex >= 0 &&
                    2 <= readDeviceList.Count)
                {
                    // The key order is fixed here, and currentValue is read in that same order, so
                    // currentValue[i] always belongs to keysList[i]; the HMI and analog updaters
                    // rely on this pairing.
                    List<IMonitorOperand> keysList = new List<IMonitorOperand>(readDeviceList.Keys);
                    long[] currentValue = monitorSimulationManager.ReadOperandCurrentValue(keysList.ToArray());
                    if (monitoredModule == CPUModule)
                    {
                        // 1st value is the error status
                        if (currentValue[0] > 0)
                            lblModuleStatus.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_ERROR_0");
                        else
                            lblModuleStatus.Text = resourceManager.GetMLString("MODULE_CONFIGURATION_STAUS_NO_ERROR_0");
                        // On the CPU the version label and I/O lamps are refreshed only when this
                        // PLC-dependent check is true; otherwise only the error status changes.
                        if (PLCTypeDependentFunctionality.Instance.SystemSoftwareVersionTextVisible())
                        {
                            // 2nd value is the system software version
                            IMonitorOperand readDevice = keysList[1];
                            int monitorDataType = GlobalFunctions.GetMonitorDataTypeFromMonitorType((byte)readDevice.MonitorType);
                            string operandString = readDevice.OperandString;
                            string value = monitorSimulationManager.GetMonitorValueToDisplay((uint)currentValue[1], monitorDataType, operandString);
                            int intPTN;
                            // If the display string does not parse, intPTN stays 0 and the label
                            // shows 0.00.
                            int.TryParse(value, out intPTN);
                            string systemSoftwareVersiontext = resourceManager.GetMLString("MODULE_CONFIGURATION_SYSTEM_SOFT_VERSION_0", "System software version: {0}");
                            // The parsed integer is shown in hundredths, so a value of 123 becomes
                            // "1.23".
                            lblSystemSWVersion.Text = string.Format(systemSoftwareVersiontext, string.Format("{0:0.00}", (intPTN / 100.0)));
                            // I/O values follow the error status and the system software version
                            int offsetIndex = 2;
                            UpdateGridForDigitalIOModuleForMonitoring(currentValue, offsetIndex);
                        }
                    }
                    else
                    {
                        int currentValueIndex = 0;
                        PLCSlotInfo slot = new PLCSlotInfo();
                        // For non-CPU modules the first two values are 16-bit words split into
                        // four status bytes, low byte first. Example: 0x1234 gives FirstByte 0x34
                        // and SecondByte 0x12.
                        slot.FirstByte = (byte)(currentValue[currentValueIndex] & 0xFF);
                        slot.SecondByte = (byte)((currentValue[currentValueIndex] >> 8) & 0xFF);
                        currentValueIndex++;
                        slot.ThirdByte = (byte)(currentValue[currentValueIndex] & 0xFF);
                        slot.ForthByte = (byte)((currentValue[currentValueIndex] >> 8) & 0xFF);
                        // After both status words currentValueIndex is 2, so the module-specific
                        // updaters start at the third value.
                        currentValueIndex++;
                        lblModuleStatus.Text = GetModuleStatusString(slot);
                        string systemSoftwareVersiontext = resourceManager.GetMLString("MODULE_CONFIGURATION_SYSTEM_SOFT_VERSION_0", "System software version: {0}");
                        // A digital I/O module shows its version only when the fourth status byte
                        // is non-zero, and then also makes the label visible. Other modules always
                        // rewrite the text without touching visibility.
                        if (monitoredModule == DigitalIOModule)
                        {
                            if (slot.ForthByte != 0)
                            {
                                lblSystemSWVersion.Visible = true;
                                // The fourth status byte holds the version in hundredths, so 105
                                // is shown as "1.05".
                                lblSystemSWVersion.Text = string.Format(systemSoftwareVersiontext, string.Format("{0:0.00}", (slot.ForthByte / 100.0)));
                            }
                        }
                        else
                        {
                            lblSystemSWVersion.Text = string.Format(systemSoftwareVersiontext, string.Format("{0:0.00}", (slot.ForthByte / 100.0)));
                        }

                        // Each module category chooses how the values after the two status words
                        // are laid out on the labels.
                        switch (monitoredModule)
                        {
                            case CPUModule:
                                break;
                            case DigitalCartridge:
                            case DigitalIOModule:
                            case SafetyRelayModule:
                                UpdateGridForDigitalIOModuleForMonitoring(currentValue, currentValueIndex);
                                break;
                            case HMIModule:
                                UpdateGridForHmiModuleForMonitoring(currentValue, currentValueIndex, keysList);
                                break;
                            case AnalogCartridge:
                            case AnalogIOModule:
                                UpdateGridForAnalogModuleForMonitoring(currentValue, currentValueIndex, keysList);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in the shared error log as an Exception-type entry,
                // with its message and stack trace.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Updates the grid for HMI module for monitoring.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="currentValueIndex">Index of the current value.</param>
        private void UpdateGridForHmiModuleForMonitoring(long[] currentValue, int currentValueIndex, List<IMonitorOperand> keysList)
        {
            // Five HMI rows each take four consecutive values, one per address part. Row i reads
            // indices currentValueIndex + 4*i to currentValueIndex + 4*i + 3.
            const int hmiRowCount = 5;
            const int addressPartCount = 4;
            // Layout is suspended while the labels are rewritten and resumed afterwards, so the
            // panel lays out once.
            panelEx7.SuspendLayout();
            // All twenty address values must be present among the registered operands; otherwise
            // no label is updated on this tick.
            if (currentValueIndex + hmiRowCount * addressPartCount <= this.readDeviceList.Count)
            {
                for (int i = 0; i < hmiRowCount; i++)
                {
                    // IP address
                    ushort[] addressValue = new ushort[addressPartCount];
                    for (int j = 0; j < addressPartCount; j++)
                    {
                        int index = currentValueIndex + i * addressPartCount + j;
                        IMonitorOperand readDevice = keysList[index];
                        int monitorDataType = GlobalFunctions.GetMonitorDataTypeFromMonitorType((byte)readDevice.MonitorType);
                        int deviceValue = 0;
                        // Each part is converted through its operand's monitor type to display
                        // text, turned back into an integer and then truncated to ushort.
                        GlobalFunctions.ConvertStringToInt32(monitorSimulationManager.GetMonitorValueToDisplay((uint)currentValue[index], monitorDataType, readDevice.OperandString), out deviceValue);
                        addressValue[j] = (ushort)(deviceValue);
                    }
                    // The four parts of a row are combined into address-format text for that row's
                    // label.
                    currentValueLabels[i].Text = GlobalFunctions.ConvertUShortArraryToIPAddressFormat(addressValue);
                }
            }
            panelEx7.ResumeLayout();
        }

        /// <summary>
        /// Updates the grid for analog module for monitoring.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="offset">The offset.</param>
        private void UpdateGridForAnalogModuleForMonitoring(long[] currentValue, int offset, List<IMonitorOperand> keysList)
        {
            panelEx7.SuspendLayout();
            // Each value from the offset to the end of the array is formatted through its own
            // operand's monitor data type.
            for (int i = offset; i < currentValue.Count(); i++)
            {
                // The loop stops once the position past the offset goes beyond the number of
                // labels.
                if (currentValueLabels.Count() < (i - offset))
                {
                    break;
                }
                IMonitorOperand readDevice = keysList[i];
                int monitorDataType = GlobalFunctions.GetMonitorDataTypeFromMonitorType((byte)readDevice.MonitorType);
                string value = monitorSimulationManager.GetMonitorValueToDisplay((uint)currentValue[i], monitorDataType, readDevice.OperandString);
                // The label index is i - 2, so with the offset of 2 passed by the tick handler the
                // first analog value lands on label 0.
                currentValueLabels[i - 2].Text = value;
            }
            panelEx7.ResumeLayout();
        }

        /// <summary>
        /// Updates the grid for digital I o module for monitoring.
        /// </summary>
        private void UpdateGridForDigitalIOModuleForMonitoring(long[] currentValue, int currentValueIndex)
        {
            // Inputs are packed into one value and outputs into the next. Labels hold all inputs
            // first and then the outputs. Example: 8 inputs and 6 outputs put input bits on labels
            // 0–7 and output bits on labels 8–13.
            if (readDeviceList.Count > 0)
            {
                int ioCountOffSet = 0;
                if (0 < numberOfInputsToMonitor)
                {
                    // A missing value is skipped rather than read past the array. When there are
                    // no inputs, the outputs are read from the starting index itself.
                    if (currentValueIndex < currentValue.Count())
                    {
                        UpdateDigitalIOModuleCurrentValues(ioCountOffSet, numberOfInputsToMonitor, currentValue[currentValueIndex]);
                        currentValueIndex++;
                        ioCountOffSet += numberOfInputsToMonitor;
                    }
                }
                if (0 < numberOfOutputsToMonitor)
                {
                    if (currentValueIndex < currentValue.Count())
                    {
                        UpdateDigitalIOModuleCurrentValues(ioCountOffSet, numberOfOutputsToMonitor, currentValue[currentValueIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the digital io module current values.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="numberOfIOs">The number of i os.</param>
        /// <param name="value">The value.</param>
        private void UpdateDigitalIOModuleCurrentValues(int offset, int numberOfIOs, long value)
        {
            this.panelEx7.SuspendLayout();
            // Bit n of the packed value drives label offset + n. Example: value 0b101 with three
            // I/Os sets offset and offset + 2 to "1" and offset + 1 to "0".
            for (int ioIndex = 0; ioIndex < numberOfIOs; ioIndex++)
            {
                if (((value >> ioIndex) & 0x01) > 0)
                {
                    this.currentValueLabels[(int)offset + ioIndex].Text = "1";
                    // Both gradient colours get the same colour, so an on bit shows as a solid
                    // lime lamp and an off bit as solid white.
                    this.currentValuePanels[(int)offset + ioIndex].Style.BackColor1.Color =
                        this.currentValuePanels[(int)offset + ioIndex].Style.BackColor2.Color = Color.Lime;
                }
                else
                {
                    this.currentValueLabels[(int)offset + ioIndex].Text = "0";
                    this.currentValuePanels[(int)offset + ioIndex].Style.BackColor1.Color =
                        this.currentValuePanels[(int)offset + ioIndex].Style.BackColor2.Color = Color.White;
                }
            }
            this.panelEx7.ResumeLayout();
        }
        #endregion
        #endregion

        #region protected method

        /// <summary>
        /// Performs copy or paste for the given menu button.
        /// </summary>
        /// <param name="menuButtonOption">The menu button option.</param>
        public void PerformCopyPaste(int menuButtonOption)
        {
            // Only the two option codes below have an action; any other value returns without
            // doing anything.
            switch (menuButtonOption)
            {
                case 9007:
                    CopySelection();
                    return;
                case 9008:
                    PasteSelection();
                    return;
            }
        }

        /// <summary>
        /// Shows the configuration dialog.
        /// </summary>
        public virtual void ShowConfigurationDialog()
        {
            // A module selected in the multi-line panel wins: its dialog opens and the method
            // returns before the cartridge slot is looked at.
            if (_mlp_selectRow != NON_SELECTED)
            {
                // Configration information Is exsits
                int baseLineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                // Check Base line
                if (baseLineIndex != NON_SELECTED)
                {
                    // Selected Index Of Module
                    int selectedIndex = configurationPanel[baseLineIndex].GetModuleSelectIndex();
                    if (selectedIndex > ConfigurationPanel.NON_SELECT_INDEX)
                    {
                        OpenModuleConfigiratonDialog(baseLineIndex, selectedIndex);
                        return;
                    }
                }
            }

            // selectedSlot is 1-based, so slot n reads entry n - 1 of the cartridge list; 0 means
            // no slot is selected.
            if (selectedSlot > 0)
            {
                IFC6AExpansionModule cartridgeModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[selectedSlot - 1];
                if (cartridgeModule != null)
                {
                    DataTable moduleList = this.FC6AExpansionModuleList.Tables[0];
                    // The catalog row is found by type number. The value is escaped so that quotes
                    // and wildcard characters in the type match literally inside the LIKE filter.
                    DataRow[] rowToCopy = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + EscapeFilterValue(cartridgeModule.FC6AExpansionModuleType) + "'");

                    string moduleType = string.Empty;
                    // With no catalog match moduleType stays empty and no dialog opens.
                    if (rowToCopy.Length > 0)
                    {
                        moduleType = ((FC6AExpansionModuleList.ModuleRow)rowToCopy[0]).ModuleType;
                    }
                    if (moduleType != string.Empty)
                    {
                        // Communication and Bluetooth cartridges open their settings and then
                        // refresh the parameter view unconditionally. Digital and analog
                        // cartridges write their settings to the function area data and refresh
                        // only when the dialog returns OK.
                        if (moduleType == ExpansionModuleEditor.CommunicationCartridge)
                        {
                            MainController.Instance.ShowFASDialog(FASTab.CommunicationCartridge);
                            ShowParameterDataForSelectedCartridge();
                            return;
                        }
                        else if (moduleType == ExpansionModuleEditor.BluetoothCartridge)
                        {
                            MainController.Instance.ShowBluetoothCommunicationCartridgeSettings(selectedSlot - 1);
                            ShowParameterDataForSelectedCartridge();
                            return;
                        }
                        else if (moduleType == ExpansionModuleEditor.DigitalCartridge)
                        {
                            // The start address for this slot's digital I/O is passed to the other
                            // window before the settings dialog is shown.
                            MainController.mainForm.ShowTCEFromFC6AExpansionEditor(GetStartAddressForDigitalIOCartridge(this.selectedSlot));
                            DialogResult diaResult = ShowDIOCartridgesSettingsDialog(selectedSlot, ladder);
                            if (DialogResult.OK == diaResult)
                            {
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                                ShowParameterDataForSelectedCartridge();
                            }
                            return;
                        }
                        else
                        {
                            WindLDR.DialogManager.FC6AAnalogCartridgeConfigurationDialog dialog = null;
                            // The array's length is the InputType0_20MA constant, and it is handed
                            // to the analog dialog with the cartridge type and slot.
                            byte[] inputType = new byte[InputType0_20MA];
                            dialog = new WindLDR.DialogManager.FC6AAnalogCartridgeConfigurationDialog(ladder, cartridgeModule.FC6AExpansionModuleType, selectedSlot, inputType);
                            DialogResult diaResult = dialog.ShowDialog(this);
                            if (DialogResult.OK == diaResult)
                            {
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                                ShowParameterDataForSelectedCartridge();
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted DataTable filter expression.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(value))
                return value;
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Wildcard and bracket characters are wrapped in brackets, which LIKE reads as
                // literals, and a single quote is doubled so it cannot end the quoted value.
                // Example: A*B'C becomes A[*]B''C.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Pastes the selection.
        /// </summary>
        protected virtual void PasteSelection()
        {
            // Pasting is ignored outside edit mode.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                return;

            bool modified = false;
            bool pasteCartridge = false;
            // Check clipboard Data
            IExpansionModuleClipboardDataObject clipboardData = new WindLDR.DataClasses.ExpansionModules.ExpansionModuleClipboardManager().DataObject;
            if (clipboardData == null || clipboardData.ExpansionModule == null)
            {
                return;
            }
            // Clipboard module type
            IFC6AExpansionModule expansionModule = clipboardData.ExpansionModule;
            int newIndex = ConfigurationPanel.NON_SELECT_INDEX;
            int baseLineIndex = NON_SELECTED;

            // Communication module settings are loaded from the function area data first, so that
            // CommunicationModuleSetToFAS can write the edited state back when the paste succeeds.
            objFAS.CommunicationModuleGetFromFAS(ladder.GetModbusInfo());
            /// Clone List Of Configurated Modules
            ClonelistOfConfiguredModules();

            /// Module is Cartridge
            if (expansionModule is FC6AAnalogCartridgeModule)
            {
                /// Base Line index 0:CPU line
                baseLineIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

                // A cartridge is pasted only into a selected slot; with no slot nothing is
                // modified and the snapshot is restored at the end.
                if (selectedSlot > 0)
                {
                    DataTable moduleList = this.FC6AExpansionModuleList.Tables[0];
                    DataRow[] rowToCopy = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + EscapeFilterValue(expansionModule.FC6AExpansionModuleType) + "'");

                    string moduleType = string.Empty;
                    if (rowToCopy.Length > 0)
                    {
                        moduleType = ((FC6AExpansionModuleList.ModuleRow)rowToCopy[0]).ModuleType;
                    }
                    if (moduleType != string.Empty)
                    {
                        if (moduleType == ExpansionModuleEditor.CommunicationCartridge || moduleType == ExpansionModuleEditor.BluetoothCartridge)
                        {
                            // Slot 3 is the HMI slot. When the PLC does not support communication
                            // cartridges there, an error is shown and the lists are restored.
                            if (selectedSlot == 3 && !PLCTypeDependentFunctionality.Instance.SupportsCommunicationCartridge(EnumCartridgeSlotType.HMI))//HMI
                            {
                                MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_03", "Communication cartridge cannot  be attached on HMI module."),
                                    MsgBoxTitleName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                RestoreListOfConfiguredModules();
                                return;
                            }
                        }
                        // A communication cartridge type never passes this test. A Bluetooth
                        // cartridge passes outside slots 1 and 2, or in them only when regular
                        // slots support communication cartridges. Any other type always passes.
                        // Example: Bluetooth into slot 1 without that support is skipped, and the
                        // lists are restored.
                        if ((moduleType != ExpansionModuleEditor.CommunicationCartridge) && ((moduleType != ExpansionModuleEditor.BluetoothCartridge) || ((selectedSlot != 1 && selectedSlot != 2) || PLCTypeDependentFunctionality.Instance.SupportsCommunicationCartridge(EnumCartridgeSlotType.RegularCartridge))))
                        { /// Cartridge
                            // An occupied slot needs confirmation; any answer other than Yes
                            // returns at once.
                            if (listOfConfiguredCartriges[selectedSlot - 1] != null)
                            { // Existing Cartridge
                                if (DialogResult.Yes !=
                                   MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?")
                                   ,MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    return;
                                }
                            }
                            listOfConfiguredCartriges[selectedSlot - 1] = expansionModule;
                            pasteCartridge = modified = true;
                            // The copied cartridge settings go into the settings property for the
                            // target slot, 1 to 3, and are then written to the function area data.
                            if (selectedSlot == 1)
                                objFAS.AnalogCartridgesSettings1 = clipboardData.CartridgeConfigData;
                            else if (selectedSlot == 2)
                                objFAS.AnalogCartridgesSettings2 = clipboardData.CartridgeConfigData;
                            else if (selectedSlot == 3)
                                objFAS.AnalogCartridgesSettings3 = clipboardData.CartridgeConfigData;


                            objFAS.WriteFC6AAnalogCartridgeToFASData();

                            // copy-paste FC6A-PC4 config data
                            int source_slot_index = clipboardData.CartridgeNoOfCopySrc - 1;
                            int target_slot_index = selectedSlot - 1;
                            if ((0 <= source_slot_index && source_slot_index < listOfConfiguredCartriges.Count) &&
                                (0 <= target_slot_index && target_slot_index < listOfConfiguredCartriges.Count))
                            {
                                // Only for a target of this exact type, the source slot's
                                // Bluetooth settings are cloned, stored for the target slot and
                                // written to the function area data.
                                if (listOfConfiguredCartriges[target_slot_index].FC6AExpansionModuleType == "FC6A-PC4")
                                {
                                    WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings bluetoothSettings = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings)objFAS.GetBluetoothSettings(source_slot_index).Clone();
                                    objFAS.SetBluetoothSettings(target_slot_index, bluetoothSettings);
                                    objFAS.DataMemberToFASBluetoothSettings(target_slot_index);
                                }

                            }

                        }
                    }
                }
            }
            else if (expansionModule is FC6AConnectionModule)
            {
                // Connection modules are not pasted.
                return;
            }
            else
            { // Module
                // Module pastes use the selected row of the multi-line panel, converted to a
                // configuration line.
                baseLineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (baseLineIndex == NON_SELECTED)
                {
                    return;
                }
                // Selected Index Of Module
                int selectedIndex = configurationPanel[baseLineIndex].GetModuleSelectIndex();
                // A selected cartridge slot, or no selected module position, ends the paste
                // without changes.
                if (selectedSlot > 0 || selectedIndex == ConfigurationPanel.NON_SELECT_INDEX)
                {
                    return;
                }

                /// Clone List Of Configurated Modules
                ClonelistOfConfiguredModules();
                ConvertPanelIndexToModuleIndex(-1, -1);
                string errorMsg = string.Empty;
                int moduleIndex = ConvertPanelIndexToModuleIndex(baseLineIndex, selectedIndex);

                string type = expansionModule.FC6AExpansionModuleType;
                string currentModuleType = string.Empty;
                bool isCurrentModuleType = false;
                IFC6AExpansionModule currentExpansionModule = null;
                // When the selected position already holds a module, its object and type are
                // passed on so the move/copy check can treat the paste as a replacement.
                if (configurationPanel[baseLineIndex].GetModuleName(selectedIndex) != string.Empty)
                {
                    currentExpansionModule = listOfConfiguredModules[baseLineIndex][moduleIndex];
                    currentModuleType = listOfConfiguredModules[baseLineIndex][moduleIndex].FC6AExpansionModuleType;
                    isCurrentModuleType = true;
                }
                bool blnIsFromCPUTwoLineConfigurationTable = false;
                // An odd selected row number marks the paste as coming from the CPU two-line
                // configuration table.
                if (_mlp_selectRow % 2 != 0)
                {
                    blnIsFromCPUTwoLineConfigurationTable = true;
                }
                // The move/copy check rejects invalid placements and leaves the error text in
                // errorMsg; on failure the snapshot is restored.
                if (!MoveOrCopyListOfConfiguredModules(type, -1, -1, expansionModule, currentModuleType, baseLineIndex, moduleIndex, currentExpansionModule, isCurrentModuleType, true, blnIsFromCPUTwoLineConfigurationTable, out errorMsg))
                {
                    RestoreListOfConfiguredModules();
                    return;
                }
                // The whole configuration is then validated, with message boxes, and restored if
                // it fails.
                if (!CheckListOfConfiguredModules(ENABLE_SHOW_MSG_BOX, out errorMsg))
                { /// Check List Of Configured Modules
                    RestoreListOfConfiguredModules();
                    return;
                }
                /// CPU module
                if (selectedIndex == 0)
                {
                    if ((listOfConfiguredModules[baseLineIndex][0].FC6AExpansionModuleType == string.Empty) &&
                        (expansionModule is FC6AHMIModule))
                    {
                        /// Add module
                        listOfConfiguredModules[baseLineIndex][0] = expansionModule;
                        if (clipboardData.Slot3Cartridge != null)
                        {
                            listOfConfiguredCartriges[2] = clipboardData.Slot3Cartridge; // always cartridge type of module is FC6A commuinication cartridge
                            objFAS.AnalogCartridgesSettings3 = clipboardData.CartridgeConfigData;
                            objFAS.WriteFC6AAnalogCartridgeToFASData();
                        }
                        /// index for next select
                        newIndex = 0;
                        modified = true;
                    }
                }
                else if (selectedIndex == (configurationPanel[baseLineIndex].GetModuleNum() - 1))
                {
                    /// Add module
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.Text = node.Name = expansionModule.FC6AExpansionModuleType;
                    // Analog and PID modules share a tag. A non-PID module is marked configured,
                    // while a PID module gets a deep clone of the copied block so the pasted
                    // module does not share it with the clipboard object.
                    if (expansionModule is FC6AAnalogIOModule || expansionModule is FC6APIDModule)
                    {
                        node.Tag = AnalogIOModule;
                        AddInsertAnalogModuleConfigData(-1, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                        if (FC6AExpansionModulesInfo.IsPIDModule(node.Name) == false)
                        {
                            ((FC6AAnalogIOModule)listOfConfiguredModules[baseLineIndex][listOfConfiguredModules[baseLineIndex].Count - 1]).IsAnalogModuleConfigured = true;
                        }
                        else
                        {
                            ((FC6APIDModule)listOfConfiguredModules[baseLineIndex][listOfConfiguredModules[baseLineIndex].Count - 1]).PIDModuleBlock = ((FC6APIDModule)expansionModule).PIDModuleBlock.DeepClone();
                        }
                    }
                    else if (expansionModule is FC6ACommunicationModule)
                    {
                        node.Tag = CommunicationModule;
                        AddInsertCommunicationModuleConfigData(-1, node, clipboardData.ModuleConfigData, baseLineIndex, -1, true, clipboardData.CommunicationSettingData, clipboardData.ModbusInfoData, false);
                    }
                    else if (expansionModule is FC6ASafetyRelayModule)
                    {
                        node.Tag = SafetyRelayModule;
                        AddInsertSafetyRelayModuleConfigData(-1, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                    }
                    else
                    {
                        node.Tag = DigitalIOModule;
                        AddInsertDigitalModuleConfigData(-1, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                    }
                    modified = true;
                    /// index for next select
                    newIndex = (selectedIndex + 1);
                }
                else if (string.IsNullOrEmpty(configurationPanel[baseLineIndex].GetTagName(selectedIndex)))
                {
                    /// Add module
                    int dragableIndex = ConvertPanelIndexToModuleIndex(baseLineIndex, selectedIndex);
                    // A booster here is accepted only when the line has no expansion interface
                    // module; the display is then refreshed and the selection moves to the next
                    // position.
                    if (expansionModule is FC6ABoosterModule)
                    {
                        //because there is no case of etension interface module replacement, we dont need to handle it for etension interface module
                        if (fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(baseLineIndex) < 0)
                        {
                            modified = true;
                            newIndex = (selectedIndex + 1);
                        }
                    }
                    else
                    {

                        DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                        node.Text = node.Name = expansionModule.FC6AExpansionModuleType;
                        if (expansionModule is FC6AAnalogIOModule || expansionModule is FC6APIDModule)
                        {
                            node.Tag = AnalogIOModule;
                            AddInsertAnalogModuleConfigData(dragableIndex, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                            if (FC6AExpansionModulesInfo.IsPIDModule(node.Name) == false)
                            {
                                ((FC6AAnalogIOModule)listOfConfiguredModules[baseLineIndex][dragableIndex]).IsAnalogModuleConfigured = true;
                            }
                            else
                            {
                                ((FC6APIDModule)listOfConfiguredModules[baseLineIndex][dragableIndex]).PIDModuleBlock = ((FC6APIDModule)expansionModule).PIDModuleBlock.DeepClone();
                            }
                        }
                        else if (expansionModule is FC6ACommunicationModule)
                        {
                            node.Tag = CommunicationModule;
                            AddInsertCommunicationModuleConfigData(dragableIndex, node, clipboardData.ModuleConfigData, baseLineIndex, -1, true, clipboardData.CommunicationSettingData, clipboardData.ModbusInfoData, false);
                        }
                        else if (expansionModule is FC6ASafetyRelayModule)
                        {
                            node.Tag = SafetyRelayModule;
                            AddInsertSafetyRelayModuleConfigData(dragableIndex, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                        }
                        else
                        {
                            node.Tag = DigitalIOModule;
                            AddInsertDigitalModuleConfigData(dragableIndex, node, clipboardData.ModuleConfigData, baseLineIndex, false);
                        }
                        /// index for next select
                        newIndex = (selectedIndex + 1);
                        modified = true;
                    }
                }
                else if (expansionModule is FC6ABoosterModule)
                {//always replace
                    if (fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(baseLineIndex) < 0)
                    {
                        //if replacing current module is allowed
                        if (FC6AExpansionModulesInfo.IsBoosterModuleSupportedForCurrentPLC())
                        {
                            // Confirm user notice that current module will be removed
                            if (DialogResult.Yes ==
                                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?")
                                ,MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                int moduleIndex2 = ConvertPanelIndexToModuleIndex(baseLineIndex, selectedIndex);
                                listOfConfiguredModules[baseLineIndex][moduleIndex2] = new FC6ABoosterModule(expansionModule.FC6AExpansionModuleType);// replace
                                modified = true;
                                newIndex = (selectedIndex);
                            }
                        }
                        else
                        {//not supported
                            MessageBox.Show(
                                resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_11", "No expansion modules can be connected to the selected CPU module.")
                                ,MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }
                else if (expansionModule is FC6AHMIModule)
                {
                    // An HMI pasted onto an occupied non-CPU position changes nothing, so the
                    // snapshot is restored at the end.
                    modified = false;
                }
                else
                { /// Replace module
                    // After confirmation the snapshot is restored first, so edits made by the
                    // earlier checks are dropped and the replacement works on the original list.
                    // The selection stays on the same position.
                    if (DialogResult.Yes ==
                        MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0"), MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        RestoreListOfConfiguredModules();
                        int moduleIndex2 = ConvertPanelIndexToModuleIndex(baseLineIndex, selectedIndex);
                        DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                        node.Text = node.Name = expansionModule.FC6AExpansionModuleType;
                        if (expansionModule is FC6AAnalogIOModule || expansionModule is FC6APIDModule)
                        {
                            node.Tag = AnalogIOModule;
                            ReplaceWithAnalogModuleConfigData(baseLineIndex, moduleIndex2, node, clipboardData.ModuleConfigData);
                            if (FC6AExpansionModulesInfo.IsPIDModule(node.Name) == false)
                            {
                                ((FC6AAnalogIOModule)listOfConfiguredModules[baseLineIndex][moduleIndex2]).IsAnalogModuleConfigured = true;
                            }
                            else
                            {
                                ((FC6APIDModule)listOfConfiguredModules[baseLineIndex][moduleIndex2]).PIDModuleBlock = ((FC6APIDModule)expansionModule).PIDModuleBlock.DeepClone();
                            }
                        }
                        else if (expansionModule is FC6ACommunicationModule)
                        {
                            node.Tag = CommunicationModule;
                            ReplaceWithCommunicationModuleConfigData(baseLineIndex, moduleIndex2, node, clipboardData.ModuleConfigData, clipboardData.CommunicationSettingData, clipboardData.ModbusInfoData);
                        }
                        else if (expansionModule is FC6ASafetyRelayModule)
                        {
                            node.Tag = SafetyRelayModule;
                            ReplaceWithSafetyRelayModuleConfigData(baseLineIndex, moduleIndex2, node, clipboardData.ModuleConfigData);
                        }
                        else
                        {
                            node.Tag = DigitalIOModule;
                            ReplaceWithDigitalModuleConfigData(baseLineIndex, moduleIndex2, node, clipboardData.ModuleConfigData);
                        }

                        modified = true;
                        newIndex = (selectedIndex);
                    }
                }
            }

            // On success the communication settings are written back, then the display is
            // refreshed. Cartridge pastes refresh the cartridge view, current consumption and
            // project window. Module pastes redraw the line and reselect newIndex when it is
            // valid.
            if (modified)
            {
                objFAS.CommunicationModuleSetToFAS(ladder.GetModbusInfo());
                if (pasteCartridge)
                {
                    objFAS.WriteFC6AAnalogCartridgeToFASData();
                    UpdateCartridgeConfigurationDisplay(true, true);
                    ShowParameterDataForSelectedCartridge();
                    UpdateCurrentConsumedInfo();
                    this.delUpdateProjectWindow();
                    
                }
                else
                {
                    UpdateModuleConfigurationDisplay(baseLineIndex);
                    if (baseLineIndex != NON_SELECTED && newIndex != ConfigurationPanel.NON_SELECT_INDEX && newIndex >= 0)
                    {
                        configurationPanel[baseLineIndex].SetSelectModule(newIndex);
                        configurationPanel[baseLineIndex].SetFocusSelectModule(newIndex);
                        ShowParameterDataForSelectedModule(baseLineIndex, newIndex);
                    }
                }
                SetIsModifiedForExpansionModuleEditor();
            }
            else
            {
                // Without a change the lists go back to their state before the paste.
                RestoreListOfConfiguredModules();
            }
        }

        /// <summary>
        /// Moves the configuration line.
        /// </summary>
        /// <param name="baseLineIndex">Index of the base line.</param>
        /// <param name="moveLineIndex">Index of the move line.</param>
        /// <returns></returns>
        private bool MoveConfigurationLine(int baseLineIndex, int moveLineIndex)
        {
            // Moves one configuration line to a new position and shifts the visibility flags to
            // match. Returns false for a move onto the CPU line or onto the same index.
            bool isMovedConfigrationLine = false;
            /// Invalid index, same index, CPU module can not deleted
            if (moveLineIndex == ConfPanelLineCPU || baseLineIndex == moveLineIndex)
            {
                return isMovedConfigrationLine;
            }
            // Moving up inserts before the target and removes the original, which has shifted to
            // baseLineIndex + 1. Moving down inserts after the target and then removes the
            // original. Example: base 1 moved to 3 inserts at 4 and removes index 1, leaving the
            // line at index 3.
            if (moveLineIndex < baseLineIndex)
            {
                listOfConfiguredModules.Insert(moveLineIndex, listOfConfiguredModules[baseLineIndex]);
                listOfConfiguredModules.RemoveAt(baseLineIndex + 1);
            }
            else
            {
                listOfConfiguredModules.Insert(moveLineIndex + 1, listOfConfiguredModules[baseLineIndex]);
                listOfConfiguredModules.RemoveAt(baseLineIndex);
            }
            // line Visible save
            bool visible = configurationPanel[baseLineIndex].lineVisible;
            int moveLine = 0;

            // Moving down places the saved flag at moveLineIndex - 1. Example: base 1 moved to 3
            // puts it at index 2.
            if (moveLineIndex < baseLineIndex)
            {
                moveLine = moveLineIndex;
            }
            else
            {
                moveLine = (moveLineIndex - 1);
            }

            // Shift pannel Line Visible
            for (int i = baseLineIndex; i < configurationPanel.Length - 1; i++)
            {
                configurationPanel[i].lineVisible = configurationPanel[i + 1].lineVisible;
            }
            // line shift
            for (int i = (configurationPanel.Length - 1) - 1; i >= moveLine; i--)
            {
                configurationPanel[i + 1].lineVisible = configurationPanel[i].lineVisible;
            }
            // The saved flag fills the freed slot.
            configurationPanel[moveLine].lineVisible = visible;
            isMovedConfigrationLine = true;
            return isMovedConfigrationLine;
        }
        #endregion
    }
}
