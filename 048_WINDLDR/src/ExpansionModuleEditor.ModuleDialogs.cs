/*
 * Drives the dialogs and edits of the expansion-module configuration editor. It shares state
 * across its methods: the per-line module lists in listOfConfiguredModules, the slot and index
 * lookups in fc6aExpansionModulesInfo, the function area settings held in objFAS, and the
 * configurationPanel selection. Dialog handlers seed a dialog from a configured module and, only
 * when the dialog is accepted, write the edited values back to the module and to objFAS.
 * Validation helpers return error codes or add warnings to the message list. DeleteSelection reads
 * the communication-module settings from objFAS, removes the selected module or cartridge, writes
 * those settings back, and then redraws the panel and reselects an entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonClasses.DataClasses.RepositoryHandler;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.UserControls;
using DataClasses=WindLDR.DataClasses;

using TCE.ICore ;
using TCE.ICore.Data ;

namespace WINDLDR
{
    using Common=WindLDR.Globals;
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        /// <summary>
        /// Opens the temperature/PID dialog for one module and returns true only when the dialog is
        /// accepted. On acceptance the module name passed by ref is replaced with the name rebuilt
        /// from the dialog's chosen type and terminal type. On cancel the name is left unchanged.
        /// </summary>
        public bool OpenPIDModuleDialog(int lineIndex, int slotNo, ref string fc6APIDModuleType)
        {
            bool moduleSettingsWereChanged = false;

            // The module name is split into a MicroSmart type and a terminal type, because the
            // dialog edits the two values separately through its ref parameters.
            WindLDR.Globals.Enums.MicroSmartExpansionModuleType microSmartExpansionModuleType
                = DataClasses.ExpansionModules.FC6AExpansionModulesInfo.GetMicroSmartExpansionModuleTypeForPIDModule(fc6APIDModuleType);

            WindLDR.Globals.Enums.FC6AExpansionModuleTerminalType expansionModuleTerminalType = DataClasses.ExpansionModules.FC6AExpansionModulesInfo.GetTerminalTypeForAnalogPIDModule(fc6APIDModuleType);

            using (TemperatureModuleDialog th = new TemperatureModuleDialog(MainController.mainForm.TagManager))
            {
                // The slot number is turned into an index within the line's module list, and the
                // same index is used both for the data lookup and for the list casts below.
                int moduleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);
                ITemperatureModuleBlocks td = fc6aExpansionModulesInfo.GetPIDExpansionModuleData(moduleIndex, lineIndex);
                // The dialog exchanges the start data register and the start internal relay
                // through static properties, so they are seeded from this module's PID block
                // before the dialog opens.
                TemperatureModuleDialog.DataRegisterValue = ((FC6APIDModule)listOfConfiguredModules[lineIndex][moduleIndex]).PIDModuleBlock.StartDataRegister;
                TemperatureModuleDialog.InternalRelayValue = ((FC6APIDModule)listOfConfiguredModules[lineIndex][moduleIndex]).PIDModuleBlock.StartInternalRelay;

                if (th.OpenDialog(td, ref microSmartExpansionModuleType, lineIndex, slotNo, RepositoryHandler.Instance.DefaultDataRegister, ref expansionModuleTerminalType))
                {
                    fc6APIDModuleType = DataClasses.ExpansionModules.FC6AExpansionModulesInfo.GetPIDModuleNameFromMicroSmartExpansionModuleType(microSmartExpansionModuleType, expansionModuleTerminalType);

                    ((FC6APIDModule)listOfConfiguredModules[lineIndex][moduleIndex]).PIDModuleBlock.StartDataRegister = TemperatureModuleDialog.DataRegisterValue;
                    ((FC6APIDModule)listOfConfiguredModules[lineIndex][moduleIndex]).PIDModuleBlock.StartInternalRelay = TemperatureModuleDialog.InternalRelayValue;

                    // The raw setting bytes are fetched by the module's total number across all
                    // lines, edited, and then written back under the same total number.
                    byte[] expansionModuleData = objFAS.GetExpansionModuleDataFromFAS(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex));
                    // When the chosen type matches either of the two input-type constants, byte 0
                    // of the module data is overwritten with the FC6A_F2AD2DA module code. For any
                    // other type the bytes are written back unchanged.
                    if (microSmartExpansionModuleType == (Common.Enums.MicroSmartExpansionModuleType)InputType0_1V)
                    {
                        expansionModuleData[0] = (byte)Common.Enums.ExpansionModuleType.FC6A_F2AD2DA;
                    }
                    else if (microSmartExpansionModuleType == (Common.Enums.MicroSmartExpansionModuleType)InputType0_5V)
                    {
                        expansionModuleData[0] = (byte)Common.Enums.ExpansionModuleType.FC6A_F2AD2DA;
                    }

                    objFAS.SetExpansionModuleDataToFAS(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex), expansionModuleData, slotNo, lineIndex, fc6APIDModuleType);
                    // The static dialog values are reset to the repository defaults after saving,
                    // so a later dialog for another module does not start from this module's
                    // registers.
                    TemperatureModuleDialog.DataRegisterValue = RepositoryHandler.Instance.DefaultDataRegister;
                    TemperatureModuleDialog.InternalRelayValue = RepositoryHandler.Instance.DefaultCoil;
                    moduleSettingsWereChanged = true;
                }
            }

            return moduleSettingsWereChanged;
        }

        private bool OpenDeviceAllocationDialog(int lineIndex, int slotNo)
        {
            // Builds the contents of the allocation dialog for the selected module. Its
            // consecutive input operands map to localized comment strings, and so do its
            // consecutive output operands.
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);

            string registerValue, relayValue;
            // The start register and start relay for this slot are returned as operand strings.
            // Each loop below steps them forward one operand at a time.
            GetStartAllocationNoOfInputOutputFromSlotNo(lineIndex, slotNo, SafetyRelayModule, out registerValue, out relayValue);

            int moduleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);
            string dataClassType = listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType;
            int totalInputNo = GetNumberOfInputs(dataClassType);
            int totalOutputNo = GetNumberOfOutputs(dataClassType);

            Dictionary<string, string> registerListToRelayAssignment = new Dictionary<string, string>();
            Dictionary<string, string> relayListToRegisterAssignment = new Dictionary<string, string>();

            // Each input i gets key registerValue+i and the comment resource
            // FC6A_SAK6_COMMENT_I{i}. Because every key is one operand after the previous one, the
            // keys stay distinct, and Dictionary.Add does not throw on a duplicate.
            for (int i = 0; i < totalInputNo; i++)
            {
                registerListToRelayAssignment.Add(registerValue, resourceManager.GetMLString(string.Format("FC6A_SAK6_COMMENT_I{0}", i)));
                registerValue = GlobalFunctions.IncrementOperand(registerValue, 1u);
            }

            for (int i = 0; i < totalOutputNo; i++)
            {
                // The outputs follow the same pattern, using the relay operands and the
                // FC6A_SAK6_COMMENT_Q{i} resources.
                relayListToRegisterAssignment.Add(relayValue, resourceManager.GetMLString(string.Format("FC6A_SAK6_COMMENT_Q{0}", i)));
                relayValue = GlobalFunctions.IncrementOperand(relayValue, 1u);
            }

            using (global::DialogManager.DataRegisterAllocation dataRegisterAllocation = new global::DialogManager.DataRegisterAllocation(symbolTable, null, null, registerListToRelayAssignment, relayListToRegisterAssignment))
            {
                // Only an OK result returns true. Nothing is read back from the dialog here.
                if (dataRegisterAllocation.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }

        private void ShowModelSetupDifferError()
        {
            WindLDR.PLCCommunication.CommunicationMessageDialog communicationMessageDialog = new WindLDR.PLCCommunication.CommunicationMessageDialog();
            // Shows the localized hardware-error text with an empty second text and the editor's
            // message-box title.
            communicationMessageDialog.InvokeCommunicationMessageDialog(resourceManager.GetMLString("IDS_NGCodeMicroSmartHardwareError"), "", MsgBoxTitleName, false, 1, 0);
        }

        /// <summary>
        /// To validate the expansion master module
        /// </summary>
        private bool ValidateExpansionMasterModule(int addLineIndex, int addPanelIndex, out int errorType)
        {
            // errorType codes are 0 for valid, -1 when the target line is not the CPU line, -2
            // when an expansion master already sits before the target position, and -3 when the
            // CPU line already counts more than five modules.
            errorType = 0;
            if (addLineIndex != ConfPanelLineCPU)
            {
                errorType = -1;
                return false;
            }
            int indexExpansionMaster = fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(addLineIndex);

            // A master index of -1 means no master is configured on the line. Otherwise, placing
            // the new master after the existing one is rejected; for example, a master at index 2
            // and a target module index of 4 gives -2.
            if (indexExpansionMaster != -1 && indexExpansionMaster < ConvertPanelIndexToModuleIndex(addLineIndex, addPanelIndex))
            {
                errorType = -2;
                return false;
            }

            int moduleCount, boosterCount;
            fc6aExpansionModulesInfo.GetModuleCount(ConfPanelLineCPU, out moduleCount, out boosterCount);
            // The booster count is read but not checked. For example, a moduleCount of 6 fails
            // with -3, while 5 passes.
            if (moduleCount > 5)
            {
                errorType = -3;
                return false;
            }

            return true;
        }

        public void UpdateDisplayForZoomChange()
        {
            // The cartridge selection is saved before the full redraw and restored after it, so
            // the selection survives a zoom change. The cartridge view is refreshed only when a
            // slot was selected.
            int slotNo = selectedSlot;
            UpdateModuleConfigurationDisplay(-1);
            if (slotNo != -1)
            {
                selectedSlot = slotNo;
                UpdateCartridgeConfigurationDisplay(true, true);
            }
        }

        private void UpdateForApplicationOperatingMode()
        {
            // Each of these controls is enabled only in Edit mode. Every other mode disables them.
            Common.Enums.EnumEditorMode mode = MainController.mainForm.EditorMode;
            btnVerify.Enabled = mode == Common.Enums.EnumEditorMode.Edit;
            btnReadModuleConn.Enabled = mode == Common.Enums.EnumEditorMode.Edit;
            uctrlConfigurationValidationOfExpansionModules.EditMode = mode == Common.Enums.EnumEditorMode.Edit;
            btnConfigure.Enabled = mode == Common.Enums.EnumEditorMode.Edit;
            btnPreview.Enabled = mode == Common.Enums.EnumEditorMode.Edit;
        }

        /// <summary>
        /// Returns false only when the specified current is below the current consumed internally.
        /// A relay-current overrun adds a warning to the message list but does not change the
        /// result. For example, specified 500 against consumed 520 gives false.
        /// </summary>
        public bool VerifyEMConfigForConsumedCurrent()
        {
            bool isConfigForEMCurrentValid = true;
            int specifiedCurrent = 0, specifiedRelayCurrent = 0; ;
            int internalConsumedCurrent = 0, internalRelayConsumedCurrent = 0;
            // All four totals are filled in by CalculateConsumableCurrent through the ref
            // parameters before any comparison is made.
            CalculateConsumableCurrent(ref specifiedCurrent, ref specifiedRelayCurrent, ref internalConsumedCurrent, ref internalRelayConsumedCurrent);

            if (specifiedCurrent < internalConsumedCurrent)
            {
                isConfigForEMCurrentValid = false;
            }

            if (specifiedRelayCurrent < internalRelayConsumedCurrent)
            {
                IError error = new Error();
                error.SeverityType = Severity.Warning;
                error.ProgramName = resourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                // The warning is tagged with program ID -2 and the module-configuration program
                // name, so it appears under the module configuration in the message list.
                error.ProgramID = -2;
                error.ModuleType = (Facility)InputTypeCWRE526;
                error.ErrorMessage = resourceManager.GetMLString("MODULE_CONFIGURATION_WARNING_MESSAGE_01", "When all relay/transistor outputs for the expansion module are energized at the same time, the total current draw will exceed the maximum allowable current. Please take caution and do not program these relay/transistor outputs to energize at the same time.");

                MessageHandler.GetCurrentMessageList().AddMessage(error);
            }

            return isConfigForEMCurrentValid;
        }

        public int GetNoOfModulesSupportedByPLCWithoutBooster(int nodeIndex)
        {
            return fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(nodeIndex);
        }

        /// <summary>
        /// Method to update the CRW data to fc6aModulesInfo
        /// </summary>
        public void UpdateCRWDataToEMEditor(List<DeviceInfo> crwDataList)
        {
            // The editor's copy and the ladder's expansion-module info are given the same list
            // reference.
            crwData = crwDataList;
            ladder.FC6AExpansionModulesInfo.CrwData = crwData;
        }

        /// <summary>
        /// To delete the  selected of slot
        /// </summary>
        public void DeleteSelection()
        {
            // Every exception in the delete path is logged to the error log and not rethrown.
            // Steps already done before the exception stay in effect.
            try
            {
                int line = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                // Returns without a change when the selected row does not map to a module line.
                if (line == NON_SELECTED)
                {
                    return;
                }

                int confimodulenum = configurationPanel[line].GetModuleSelectIndex();
                // Deletion happens only in Edit mode. In any other mode the method does nothing.
                if (MainController.mainForm.EditorMode == Common.Enums.EnumEditorMode.Edit)
                {
                    // The communication-module settings are loaded from objFAS before any removal,
                    // and each branch writes them back with CommunicationModuleSetToFAS after its
                    // change.
                    objFAS.CommunicationModuleGetFromFAS(ladder.GetModbusInfo());
                    if (confimodulenum != ConfigurationPanel.NON_SELECT_INDEX && confimodulenum >= 0)
                    {
                        // The first insertable panel index is taken before the removal, and it is
                        // used later as the lower bound for the new selection.
                        int panelRowNoToInsertModule = GetStartPanelIndexToInsert(line);

                        // The module at panel index 0 is replaced by an empty HMI module instead
                        // of being removed, so position 0 of the line stays occupied. Cartridge
                        // data 2 is cleared with it.
                        if (confimodulenum == 0) //CPU module
                        {
                            listOfConfiguredModules[line][0] = new FC6AHMIModule(string.Empty);
                            DeleteCartridgeData(2);

                            configurationPanel[line].SetSelectModule(ConfigurationPanel.NON_SELECT_INDEX);
                            objFAS.CommunicationModuleSetToFAS(ladder.GetModbusInfo());
                            UpdateModuleConfigurationDisplay(-1);
                            ShowParameterDataForSelectedModule(line, 0);
                        }
                        else if (!string.IsNullOrEmpty(configurationPanel[line].GetTagName(confimodulenum))
                            && !(line == ConfPanelLineCPU && configurationPanel[line].GetModuleName(confimodulenum) == CPUModule))
                        {
                            int indexModuleInfo = ConvertPanelIndexToModuleIndex(line, confimodulenum);
                            int panelIndexToBeSelected;
                            // A booster module is only removed from the list. No function area
                            // data is touched.
                            if (listOfConfiguredModules[line][indexModuleInfo] is FC6ABoosterModule)
                            {
                                listOfConfiguredModules[line].RemoveAt(indexModuleInfo);
                            }
                            else if (listOfConfiguredModules[line][indexModuleInfo] is FC6ACartridgeBaseModule)
                            {
                                // Removing a cartridge base module resets both analog cartridge
                                // settings to the localized "Unused" signal type and writes them
                                // to the function area data.
                                listOfConfiguredModules[line].RemoveAt(indexModuleInfo);
                                string signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
                                objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(signalType);
                                objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(signalType);
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                            }
                            else if ((listOfConfiguredModules[line][indexModuleInfo] is FC6AConnectionModule))
                            {
                                bool isMasterModule = FC6AExpansionModulesInfo.IsExpansionMasterModule(listOfConfiguredModules[line][indexModuleInfo].FC6AExpansionModuleType);

                                if (isMasterModule)
                                {
                                    // The confirmation is asked only when lines beyond the CPU
                                    // line exist. With a single line, the master is removed
                                    // without a prompt.
                                    if (_mlp_moduleLineNum > 1
                                        && DialogResult.No == MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXM_MESSAGE_03", "If expansion interface module (FC6A-EXM1M) is removed, connected all expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) are removed. OK to continue?"), MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        // Index 1 is removed on each pass because every removal
                                        // shifts the remaining lines down. For example, three
                                        // lines give two passes and leave only the CPU line.
                                        for (int j = ConfPanelLineCPU + 1; j < _mlp_moduleLineNum; j++)
                                        {
                                            listOfConfiguredModules.RemoveAt(1);
                                            if (objFAS is FAS_FC6A_Book)
                                            {
                                                ((FAS_FC6A_Book)objFAS).RemoveExternalSlaveModule(1);
                                            }
                                        }

                                        _mlp_moduleLineNum = 1;
                                        listOfConfiguredModules[ConfPanelLineCPU].RemoveAt(indexModuleInfo);
                                    }
                                }
                                else
                                {
                                    // Removing a slave interface always asks first. On Yes its
                                    // whole line is removed, together with that line's external
                                    // slave data.
                                    if (DialogResult.No == MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_EXS_MESSAGE_02", "If expansion interface module (FC6A-EXM1S, FC6A-EXM1S4) is removed, connected all expnasion modules are removed. OK to continue?"), MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        listOfConfiguredModules.RemoveAt(line);

                                        if (objFAS is FAS_FC6A_Book)
                                        {
                                            ((FAS_FC6A_Book)objFAS).RemoveExternalSlaveModule(line);
                                        }
                                        // line is decremented, so the later reselection and redraw
                                        // target the line before the removed one.
                                        line--;

                                        _mlp_moduleLineNum--;
                                        _mlp_selectRow -= 2;
                                    }
                                }
                            }
                            else
                            {
                                if (listOfConfiguredModules[line][indexModuleInfo] is FC6ACommunicationModule)
                                {
                                    // A communication module frees its port in the function area
                                    // data first. A port of -1 means no port is assigned and
                                    // nothing is deleted.
                                    int comPortNo = GetCommunicationPortFromConfiguredModulesIndex(line, indexModuleInfo);
                                    if (comPortNo != -1)
                                    {
                                        objFAS.CommunicationModuleDelete(comPortNo);
                                    }
                                }
                                // The total number depends on the module's position, so it is read
                                // before RemoveAt and then used to clear that module's slot data.
                                int moduleTotalNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(line, indexModuleInfo);
                                listOfConfiguredModules[line].RemoveAt(indexModuleInfo);
                                objFAS.RemoveExpansionModuleSlotData(moduleTotalNo, false);
                            }

                            // When the second-to-last panel entry was deleted, the selection moves
                            // two entries back. For example, with 8 panel entries and index 6
                            // deleted, index 4 is selected.
                            if (confimodulenum == (configurationPanel[line].GetModuleNum() - 1 - 1))
                            {
                                panelIndexToBeSelected = confimodulenum - 2;
                            }
                            else
                            {
                                panelIndexToBeSelected = confimodulenum;
                            }

                            // The selection is clamped to just before the first insertable index.
                            // For example, an insert start of 3 and a candidate of 3 or less gives
                            // 2.
                            if (panelIndexToBeSelected <= panelRowNoToInsertModule)
                            {
                                panelIndexToBeSelected = panelRowNoToInsertModule - 1;
                            }

                            configurationPanel[line].SetSelectModule(panelIndexToBeSelected);
                            objFAS.CommunicationModuleSetToFAS(ladder.GetModbusInfo());
                            UpdateModuleConfigurationDisplay(-1);
                            ShowParameterDataForSelectedModule(line, panelIndexToBeSelected);
                        }
                    }
                    else if (selectedSlot > 0)
                    {
                        // With no module selected but a cartridge slot selected, that slot's data
                        // is cleared at selectedSlot - 1 and the cartridge selection is reset. The
                        // CPU panel entry is then shown.
                        DeleteCartridgeData(selectedSlot - 1);
                        selectedSlot = -1;
                        objFAS.CommunicationModuleSetToFAS(ladder.GetModbusInfo());
                        UpdateModuleConfigurationDisplay(line);
                        ShowParameterDataForSelectedModule(line, GetCPUPanelIndex());
                    }

                    // The editor is marked modified whenever the Edit-mode path finishes without
                    // an early return, including when no branch removed anything.
                    this.SetIsModifiedForExpansionModuleEditor();
                }
            }
            catch (Exception x)
            {
                // The exception message and stack trace are logged as an Exception-type error
                // entry.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.
                    AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(x.Message, x.StackTrace, Common.Enums.ErrorType.Exception));
            }
        }
    }
}
