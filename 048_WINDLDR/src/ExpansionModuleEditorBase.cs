/*
 * Manages the expansion-module layout for copy, drag-and-drop, drop checks, index conversion,
 * limit checks and writing used-module flags into the function-area settings. Each configuration
 * line has a panel row (configurationPanel[line]), where empty slots carry an empty tag name, and
 * a parallel list of only the configured modules (listOfConfiguredModules[line]);
 * ConvertPanelIndexToModuleIndex maps from the first to the second. Module byte settings live in
 * objFAS, keyed by a total module number from fc6aExpansionModulesInfo, so list edits and objFAS
 * edits are made together. ModuleCopyForDragDrop reports isModuleReplace in the same form that
 * ModuleRemoveForDragDrop accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using DevComponents.AdvTree;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;

namespace WINDLDR
{
	public partial class ExpansionModuleEditor : LDRDocument
	{
		/// <summary>
		/// Builds a clipboard data object from the current selection, but only in Edit mode. The
		/// module slot is resolved from _mlp_selectRow; otherwise a selected cartridge slot is
		/// copied. Booster and connection modules are never copied, and in that case the clipboard
		/// data is left unchanged.
		/// </summary>
		protected void CopySelection()
		{
			try
			{
				if (MainController.mainForm.EditorMode == EnumEditorMode.Edit)
				{
					ExpansionModuleClipboardManager clipboardManager = new ExpansionModuleClipboardManager();
					IExpansionModuleClipboardDataObject dataObject = new ExpansionEditorClipboardDataObject();
					// Both start as "nothing selected"; selectedIndex stays at NON_SELECT_INDEX
					// when no row is selected or the row maps to no module line.
					int selectedIndex = ConfigurationPanel.NON_SELECT_INDEX;
					int lineIndex = NON_SELECTED;
					if (_mlp_selectRow != NON_SELECTED)
					{
						lineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
						if (lineIndex != NON_SELECTED)
							selectedIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
					}

					if (selectedIndex > ConfigurationPanel.NON_SELECT_INDEX)
					{	// When a slot is selected
						// Panel indices from 1 up to, but not including, startPanelIndex are
						// treated as empty slots below.
						int startPanelIndex = GetStartPanelIndexToInsert(lineIndex);
						// Panel index 0 is handled as the CPU slot: the module at list index 0 is
						// copied without module byte data.
						if (selectedIndex == 0)
						{	// CPU Module
							
							dataObject.ExpansionModule=(listOfConfiguredModules[lineIndex][0]);
							dataObject.ModuleConfigData=(null);
							// Cartridge slot 3 is carried along with the CPU only when a cartridge
							// is configured there (list index 2); its analog settings go with it.
							if (listOfConfiguredCartriges[2] != null)
							{
								dataObject.CartridgeConfigData=(objFAS.AnalogCartridgesSettings3);
								dataObject.Slot3Cartridge=(listOfConfiguredCartriges[2]);
							}
							dataObject.CopyFromLine=(lineIndex);
							clipboardManager.DataObject = dataObject;
						}
						else if ((selectedIndex > 0) && (selectedIndex < startPanelIndex))
						{	// Empty slot
							// Selecting an empty slot clears the clipboard data instead of keeping
							// the previous copy.
							clipboardManager.DataObject = null;
						}
						else if (!string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(selectedIndex)))
						{	// Module
							// The panel index counts empty slots but the module list does not, so
							// it is converted before indexing listOfConfiguredModules.
							int moduleIndex = ConvertPanelIndexToModuleIndex(lineIndex, selectedIndex);
							if (!(listOfConfiguredModules[lineIndex][moduleIndex] is FC6ABoosterModule || listOfConfiguredModules[lineIndex][moduleIndex] is FC6AConnectionModule))
							{	// Except booster module and FC6A-CB1 connection module
								dataObject.ExpansionModule=(listOfConfiguredModules[lineIndex][moduleIndex]);
								// The module's byte settings are looked up in objFAS by its total
								// module number across all lines, not by its index within the
								// line.
								byte[] moduledata = objFAS.GetExpansionModuleDataFromFAS(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(lineIndex, moduleIndex));
								dataObject.ModuleConfigData=(moduledata);
								dataObject.CartridgeConfigData=(null);
								dataObject.CopyFromLine=(lineIndex);
									
								// FC6A-CM1
								if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ACommunicationModule)
								{	// When a FC6A-CM1 is configured
									// A communication module also takes its port's communication
									// settings and the Modbus lists for that port and the next
									// one.
									int portNo = GetCommunicationPortFromConfiguredModulesIndex(lineIndex, moduleIndex);
									dataObject.CommunicationSettingData=(objFAS.CommunicationModuleGetData(portNo));
									dataObject.ModbusInfoData=(GetModbusInfoOfModule(portNo, ladder.GetModbusInfo()));
								}
								clipboardManager.DataObject = dataObject;
							}
						}
					}
					else if (selectedSlot > 0)
					{
						// Cartridge slots are numbered from 1, and the cartridge list is indexed
						// from 0, so slot 1 reads list entry 0.
						dataObject.ExpansionModule=(listOfConfiguredCartriges[selectedSlot - 1]);
						dataObject.CartridgeNoOfCopySrc=(selectedSlot);
						byte[] cartridgeData = new byte[0x10];
						// Slots 1 and 2 pick their own settings arrays; any other slot number
						// falls through to slot 3's settings.
						if (selectedSlot == 1)
						{
							cartridgeData = objFAS.AnalogCartridgesSettings1;
						}
						else if (selectedSlot == 2)
						{
							cartridgeData = objFAS.AnalogCartridgesSettings2;
						}
						else
						{
							cartridgeData = objFAS.AnalogCartridgesSettings3;
						}
						dataObject.CartridgeConfigData=(cartridgeData);
						dataObject.ModuleConfigData=(null);
						clipboardManager.DataObject = dataObject;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so a failed copy leaves the clipboard data as
				// it was and shows no error.
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Returns a two-element array: element 0 holds the list stored under portNo and element 1
		/// the list stored under portNo + 1. Either element stays null when its key is absent. Each
		/// list is copied into a new List so that changes to the result do not alter the
		/// hashtable's entries.
		/// </summary>
		private List<ushort>[] GetModbusInfoOfModule(int portNo, Hashtable modbusInfo)
		{
			List<ushort>[] returnModbusInfo = new List<ushort>[2];
			if (modbusInfo.ContainsKey(portNo))
			{
				returnModbusInfo[0] = new List<ushort>((List<ushort>)modbusInfo[portNo]);
			}
			if (modbusInfo.ContainsKey(portNo + 1))
			{
				returnModbusInfo[1] = new List<ushort>((List<ushort>)modbusInfo[portNo + 1]);
			}
			return returnModbusInfo;
		}
		/// <summary>
		/// Places a dragged module on a drop line and panel. It appends when dropped on the last
		/// panel, inserts when dropped on an empty slot, and replaces an occupied slot after a
		/// Yes/No confirmation. isProcessOK reports success, afterIndex is the drop panel index
		/// plus one after an insert or the same index after a replace, and isModuleReplace is true
		/// only for a confirmed replace. Nothing is changed outside Edit mode, when either line is
		/// unselected, or when the drop lies before the line's first insertable panel.
		/// </summary>
		private void ModuleCopyForDragDrop(IFC6AExpansionModule dragModule, int dragLineIndex, int dropLineIndex, int dragPanelIndex, int dropPanelIndex, bool isModuleCopy, out bool isProcessOK, out int afterIndex, out bool isModuleReplace)
		{
			// The outputs are set first so every early return reports failure, keeps the drop
			// index and reports no replace.
			isProcessOK = false;
			afterIndex = dropPanelIndex;
			isModuleReplace = false;

			if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
			{
				return;
			}
			if (dropLineIndex == NON_SELECTED || dragLineIndex == NON_SELECTED)
			{
				return;
			}
			int startPanelIndex = GetStartPanelIndexToInsert(dropLineIndex);
			if (startPanelIndex == NON_SELECTED)
			{
				return;
			}
			if (dropPanelIndex < startPanelIndex)
			{
				return;
			}
			int dragModuleIndex = ConvertPanelIndexToModuleIndex(dragLineIndex, dragPanelIndex);
			byte[] dragModuleData;
			// Booster and connection modules keep no settings in objFAS, so no byte data is
			// fetched for them.
			if (dragModule is FC6ABoosterModule || dragModule is FC6AConnectionModule)
			{
				dragModuleData = null;
			}
			else
			{
				dragModuleData = objFAS.GetExpansionModuleDataFromFAS(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(dragLineIndex, dragModuleIndex));
			}

			// Dropping on the last panel appends to the line's module list; the -1 index passed to
			// the AddInsert helpers is used in this branch, and the analog case below reads the
			// appended module at Count - 1.
			if (dropPanelIndex == configurationPanel[dropLineIndex].GetModuleNum() - 1) //drag module to the last panel
			{	// The last slot
				if (dragModule is FC6ABoosterModule)
				{
					listOfConfiguredModules[dropLineIndex].Add(new FC6ABoosterModule(dragModule.FC6AExpansionModuleType));
					isProcessOK = true;
					afterIndex = dropPanelIndex + 1;
				}
				else if (dragModule is FC6ACommunicationModule)
				{
					Node node = new Node();
					string moduleName;
					node.Name = moduleName=(dragModule.FC6AExpansionModuleType);
					node.Text = moduleName;
					node.Tag=(CommunicationModule);
					// The port number comes from the drag source position, so the new module can
					// take that module's communication settings.
					int portNo = GetCommunicationPortFromConfiguredModulesIndex(dragLineIndex,dragModuleIndex);

					AddInsertCommunicationModuleConfigData(-1, node, dragModuleData, dropLineIndex, portNo, isModuleCopy, null, null, true);
					afterIndex = dropPanelIndex + 1;
					isProcessOK = true;
				}
				else if (dragModule is FC6AConnectionModule)
				{
					listOfConfiguredModules[dropLineIndex].Add(new FC6AConnectionModule(dragModule.FC6AExpansionModuleType));
					afterIndex = dropPanelIndex + 1;
					isProcessOK = true;
				}
				else if(dragModule is FC6ASafetyRelayModule)
				{
                    Node node = new Node { Name = dragModule.FC6AExpansionModuleType};
                    node.Text = node.Name;
					node.Tag=(SafetyRelayModule);
					AddInsertSafetyRelayModuleConfigData(-1, node, dragModuleData, dropLineIndex, true);
					isProcessOK = true;
					afterIndex = dropPanelIndex + 1;
				}
				else
				{
					Node node = new Node();
					string moduleName;
					node.Name = moduleName=(dragModule.FC6AExpansionModuleType);
					node.Text = moduleName;
					// Analog I/O and PID modules share one add path, then differ in follow-up: an
					// analog module is marked configured, while a PID module takes the dragged
					// module's PIDModuleBlock.
					if (dragModule is FC6AAnalogIOModule || dragModule is FC6APIDModule)
					{
						node.Tag=(AnalogIOModule);
						AddInsertAnalogModuleConfigData(-1, node, dragModuleData, dropLineIndex, true);
                        if (!FC6AExpansionModulesInfo.IsPIDModule(node.Name))
                            ((FC6AAnalogIOModule)listOfConfiguredModules[dropLineIndex][(listOfConfiguredModules[dropLineIndex].Count) - 1]).IsAnalogModuleConfigured = true;
                        else
                            ((FC6APIDModule)listOfConfiguredModules[dropLineIndex][(listOfConfiguredModules[dropLineIndex].Count) - 1]).PIDModuleBlock = ((FC6APIDModule)dragModule).PIDModuleBlock;

					}
					else
					{	// Digital module
						node.Tag=(DigitalIOModule);
						AddInsertDigitalModuleConfigData(-1, node, dragModuleData, dropLineIndex, true);
					}
					isProcessOK = true;
					afterIndex = dropPanelIndex + 1;
				}					
			}
			else
			{	// Middle of the list
				// An empty tag name marks an empty slot, so the module is inserted at the
				// module-list index computed for that panel.
				if (string.IsNullOrEmpty(configurationPanel[dropLineIndex].GetTagName(dropPanelIndex)))
				{	// Drop area of empty slot
					// HMI modules are rejected when dropped on an empty slot in the middle of a
					// line; the last-panel branch above has no such check.
					if (dragModule is FC6AHMIModule)
					{	// HMI module cannot be dropped here
						return;
					}

					int dropModuleIndex = ConvertPanelIndexToModuleIndex(dropLineIndex, dropPanelIndex);
					if (dragModule is FC6ABoosterModule)
					{
						listOfConfiguredModules[dropLineIndex].Insert(dropModuleIndex, new FC6ABoosterModule(dragModule.FC6AExpansionModuleType));
						isProcessOK = true;
						afterIndex = dropPanelIndex + 1;
					}
					else if (dragModule is FC6ACommunicationModule)
					{
                        Node node = new Node { Name = dragModule.FC6AExpansionModuleType};
                        node.Text = node.Name;
						node.Tag=(CommunicationModule);
						int portNo = GetCommunicationPortFromConfiguredModulesIndex(dragLineIndex, ConvertPanelIndexToModuleIndex(dragLineIndex, dragPanelIndex));
						AddInsertCommunicationModuleConfigData(dropModuleIndex, node, dragModuleData, dropLineIndex, portNo, isModuleCopy, null, null, true);
						afterIndex = dropPanelIndex + 1;
						isProcessOK = true;
					}
					else if (dragModule is FC6AConnectionModule)
					{
						listOfConfiguredModules[dropLineIndex].Insert(dropModuleIndex, new FC6AConnectionModule(dragModule.FC6AExpansionModuleType));
						afterIndex = dropPanelIndex + 1;
						isProcessOK = true;
					}
					else if(dragModule is FC6ASafetyRelayModule)
					{
                        Node node = new Node { Name = dragModule.FC6AExpansionModuleType};
                        node.Text = node.Name;
						node.Tag=(SafetyRelayModule);
						AddInsertSafetyRelayModuleConfigData(dropModuleIndex, node, dragModuleData, dropLineIndex, true);
						isProcessOK = true;
						afterIndex = dropPanelIndex + 1;
					}
					else
					{
                        Node node = new Node { Name = dragModule.FC6AExpansionModuleType};
                        node.Text = node.Name;
						if (dragModule is FC6AAnalogIOModule || dragModule is FC6APIDModule)
						{
							node.Tag=(AnalogIOModule);
							AddInsertAnalogModuleConfigData(dropModuleIndex, node, dragModuleData, dropLineIndex, true);
                            if (!FC6AExpansionModulesInfo.IsPIDModule(node.Name))
                                ((FC6AAnalogIOModule)listOfConfiguredModules[dropLineIndex][dropModuleIndex]).IsAnalogModuleConfigured = true;
                            else
                                ((FC6APIDModule)listOfConfiguredModules[dropLineIndex][dropModuleIndex]).PIDModuleBlock = ((FC6APIDModule)dragModule).PIDModuleBlock;
						}
						else
						{
							node.Tag=(DigitalIOModule);
							AddInsertDigitalModuleConfigData(dropModuleIndex, node, dragModuleData, dropLineIndex, true);
						}
						isProcessOK = true;
						afterIndex = dropPanelIndex + 1;
					}
				}
				else
				{	// Replace the module in the slot
					// Replace path: the occupied slot's module-list index is where the new module
					// goes. Every replace asks the user first, and answering No leaves isProcessOK
					// false.
					int moduleIndex = ConvertPanelIndexToModuleIndex(dropLineIndex, dropPanelIndex);
					if (dragModule is FC6ABoosterModule)
					{
						if (MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"), 
							MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// For a booster, the replaced module's slot data is always removed
							// from objFAS before the list entry is swapped.
							objFAS.RemoveExpansionModuleSlotData(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(dropLineIndex, moduleIndex), false);
							ReplaceConfiguredModules(dropLineIndex, moduleIndex, new FC6ABoosterModule(dragModule.FC6AExpansionModuleType));
							afterIndex = dropPanelIndex;
							isProcessOK = true;
							isModuleReplace = true;
						}
					}
					else
					{
						// An HMI module cannot replace an occupied slot; the method returns with
						// isProcessOK false and shows no prompt.
						if (dragModule is FC6AHMIModule)
						{	// HMI module cannot replace a module
							isProcessOK = false;
							return;
						}
						else if (dragModule is FC6AConnectionModule)
						{
							if (MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0"),
								MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								// A connection module replacing another module clears objFAS slot
								// data only when the replaced module is an expansion module, since
								// boosters and connection modules keep none.
								if (FC6AExpansionModulesInfo.IsExpansionModule(listOfConfiguredModules[dropLineIndex][moduleIndex].FC6AExpansionModuleType))
								{
									objFAS.RemoveExpansionModuleSlotData(fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(dropLineIndex, moduleIndex), false);
								}
								ReplaceConfiguredModules(dropLineIndex, moduleIndex, new FC6AConnectionModule(dragModule.FC6AExpansionModuleType));
								afterIndex = dropPanelIndex;
								isProcessOK = true;
								isModuleReplace = true;
							}
						}
						else if (MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0"),
								MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{	// Replace other modules
                            Node node = new Node { Name = dragModule.FC6AExpansionModuleType };
							string moduleName = node.Name;
							node.Text = moduleName;
							if (dragModule is FC6AAnalogIOModule || dragModule is FC6APIDModule)
							{
								node.Tag=(AnalogIOModule);
								ReplaceWithAnalogModuleConfigData(dropLineIndex, moduleIndex, node, dragModuleData);
                                if (!FC6AExpansionModulesInfo.IsPIDModule(node.Name))
                                    ((FC6AAnalogIOModule)listOfConfiguredModules[dropLineIndex][moduleIndex]).IsAnalogModuleConfigured = true;
                                else
                                    ((FC6APIDModule)listOfConfiguredModules[dropLineIndex][moduleIndex]).PIDModuleBlock = ((FC6APIDModule)dragModule).PIDModuleBlock;
							}
							else if (dragModule is FC6ACommunicationModule)
							{
								node.Tag=(CommunicationModule);
								int portNo = GetCommunicationPortFromConfiguredModulesIndex(dragLineIndex,ConvertPanelIndexToModuleIndex(dragLineIndex,dragPanelIndex));
								// A replacing communication module carries over the source port's
								// communication settings and Modbus lists, looked up from the drag
								// position.
								ReplaceWithCommunicationModuleConfigData(dropLineIndex, moduleIndex, node, dragModuleData, objFAS.CommunicationModuleGetData(portNo), GetModbusInfoOfModule(portNo, ladder.GetModbusInfo()));
							}
							else if (dragModule is FC6ASafetyRelayModule)
							{
								node.Tag=(SafetyRelayModule);
								ReplaceWithSafetyRelayModuleConfigData(dropLineIndex, moduleIndex, node, dragModuleData);

							}
							else
							{
								node.Tag=(DigitalIOModule);
								ReplaceWithDigitalModuleConfigData(dropLineIndex, moduleIndex, node, dragModuleData);
							}
							afterIndex = dropPanelIndex;
							isProcessOK = true;
							isModuleReplace = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the module at a panel position, typically the source of a move. Nothing happens
		/// for an unselected line, outside Edit mode, or for a panel before the first insertable
		/// one. Booster and connection modules are only taken out of the list, because they keep no
		/// objFAS data; other modules also have their slot data removed, with isModuleReplace
		/// passed through to objFAS.
		/// </summary>
		private void ModuleRemoveForDragDrop(int dragLine, int removePanelIndex, bool isModuleReplace)
		{
			if (dragLine == NON_SELECTED)
			{
				return;
			}

			int startPanelIndex = GetStartPanelIndexToInsert(dragLine);

			if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
			{
				return;
			}

			if (removePanelIndex < startPanelIndex)
			{
				return;
			}

			int moduleIndex = ConvertPanelIndexToModuleIndex(dragLine, removePanelIndex);
			if (listOfConfiguredModules[dragLine][moduleIndex] is FC6AConnectionModule)
			{
				listOfConfiguredModules[dragLine].RemoveAt(moduleIndex);
				return;
			}
			else if (listOfConfiguredModules[dragLine][moduleIndex] is FC6ABoosterModule)
			{
				listOfConfiguredModules[dragLine].RemoveAt(moduleIndex);
				return;
			}
			else if (listOfConfiguredModules[dragLine][moduleIndex] is FC6ACommunicationModule)
			{
				// The communication port is resolved from the module index before the entry is
				// removed, while that position still identifies the module.
				objFAS.CommunicationModuleDelete(GetCommunicationPortFromConfiguredModulesIndex(dragLine, moduleIndex));
			}
			// The total module number is taken before RemoveAt, because it depends on the module's
			// current position in the list.
			int moduleNo = fc6aExpansionModulesInfo.GetExpansionModuleTotalNo(dragLine, moduleIndex);
			listOfConfiguredModules[dragLine].RemoveAt(moduleIndex);
			objFAS.RemoveExpansionModuleSlotData(moduleNo, isModuleReplace);
		}

		/// <summary>
		/// Check whether module can be dropped to target panel
		/// </summary>
		/// <param name="panel">The target panel</param>
		/// <param name="cursor">The mouse cursor point</param>
		/// <param name="moduleName">The name of dropped module</param>
		/// <returns>true if module can be dropped; otherwise false</returns>
		private bool IsDropModule(Panel panel, Point cursor, string moduleName)
		{
			// Outside Edit mode no drop is allowed.
			if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
			{
				return false;
			}

			if (panel is ConfigurationPanel)
			{
				// Cartridges can only go into cartridge slot panels, never onto a configuration
				// line.
				if (FC6AExpansionModulesInfo.IsCartridge(moduleName))
				{
					return false;
				}
				// A target index of -1 passes every position test below; only the line tests still
				// apply.
				int targetPanelIndex = ((ConfigurationPanel)panel).GetModuleIndexForMousePointer(cursor);
				if (FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleName))
				{
					// Expansion master modules are accepted only on the CPU line, and not on any
					// panel from 0 through the CPU panel. If the CPU panel is not found (-1), that
					// range is empty and no position is rejected.
					if (ConfPanelLineCPU != GetConfigurationPanelRow((ConfigurationPanel)panel))
					{
						return false;
					}
					if ((0 <= targetPanelIndex) && (targetPanelIndex <= GetCPUPanelIndex()))
					{
						return false;
					}
				}
				else if (FC6AExpansionModulesInfo.IsHMIModule(moduleName))
				{
					// HMI modules are accepted only on the CPU line and only at panel 0.
					if (ConfPanelLineCPU != GetConfigurationPanelRow((ConfigurationPanel)panel))
					{
						return false;
					}
					if (targetPanelIndex != 0 && targetPanelIndex != -1)
					{
						return false;
					}
				}
				else if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(moduleName))
				{
					// Cartridge base modules are accepted only on the CPU line, directly before
					// the CPU panel. For example, with the CPU at panel 2 only target 1 (or -1)
					// passes.
					if (ConfPanelLineCPU != GetConfigurationPanelRow((ConfigurationPanel)panel))
					{
						return false;
					}
					if (targetPanelIndex != (GetCPUPanelIndex() - 1) && targetPanelIndex != -1)
					{
						return false;
					}
				}
				else if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
				{
					// Expansion slave modules may go on any line but only at panel 0.
					if (targetPanelIndex != 0 && targetPanelIndex != -1)
					{
						return false;
					}
				}
				else if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleName) || FC6AExpansionModulesInfo.IsAnalogIOModule(moduleName) || FC6AExpansionModulesInfo.IsExpansionInterfaceModule(moduleName) || FC6AExpansionModulesInfo.IsCommunicationModule(moduleName) || FC6AExpansionModulesInfo.IsSafetyRelayModule(moduleName))
				{
					// Digital, analog, interface, communication and safety-relay modules are
					// rejected on the CPU line at or before the CPU panel; on other lines any
					// position passes. Module names in no listed category are accepted on a
					// configuration panel.
					if (
						(targetPanelIndex != -1) &&
						(ConfPanelLineCPU == GetConfigurationPanelRow((ConfigurationPanel)panel)) && (targetPanelIndex <= GetCPUPanelIndex())
					)
					{
						return false;
					}
				}
			}
			else if (panel is CartridgeSlotPanel)
			{
				if (!FC6AExpansionModulesInfo.IsCartridge(moduleName))
				{
					return false;
				}
			}
			else if (panel.Tag.ToString() == TAG_BLANKPANEL_DROPAREA)
			{
				// The blank drop-area panel accepts only expansion slave modules; any other panel
				// kind rejects every drop.
				if (!FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
				{
					return false;
				}
			}
			else
			{	// Unknown panel
				return false;
			}

			return true;
		}

		/// <summary>
		/// Find the panel index of CPU module.
		/// </summary>
		/// <returns>The index of CPU</returns>
		private int GetCPUPanelIndex()
		{
			int panelCount = configurationPanel[0].GetModuleNum();
			for (int panelIndex = 0; panelIndex < panelCount; panelIndex++)
			{
				if (configurationPanel[0].GetModuleName(panelIndex) == CPUModule)
				{	// CPU module
					return panelIndex;
				}
			}

			return -1;
		}

		/// <summary>
		/// Convert panel index to module index
		/// </summary>
		/// <param name="panelIndex">The configuration panel index</param>
		protected int ConvertPanelIndexToModuleIndex(int lineIndex, int panelIndex)
		{
			// Example: tags ["", "A", "", "B"] with panelIndex 3 count one non-empty tag before
			// it, giving module index 1.
			int moduleIndex = 0;

			// On the CPU line, an empty type at list entry 0 means that entry fills a position
			// with no tagged panel, so the count starts at 1; the example above would then give 2.
			if ((lineIndex == ConfPanelLineCPU) && (string.IsNullOrEmpty(listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType )))

			{	// Expansion machine module
				moduleIndex++;
			}

			for (int i = 0; i < panelIndex; i++)
			{
				if (!string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(i)))
				{
					moduleIndex++;
				}
			}
			return moduleIndex;
		}

		private int GetCartridgeBasePanelIndex()
		{
			int panelCount = configurationPanel[0].GetModuleNum();
			for (int panelIndex = 0; panelIndex < panelCount; panelIndex++)
			{
				if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(configurationPanel[0].GetTagName(panelIndex)))
				{
					return panelIndex;
				}
			}

			return -1;
		}

		/// <summary>
		/// Update used information of expansion modules to FAS.
		/// </summary>
		private void UpdateExpanstionModuleDataToFAS()
		{
			int targetModuleIndex;
			// The HMI used flag is true only when the current PLC supports HMI modules and the CPU
			// line's entry 0 has a module type.
			if (FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC() && !string.IsNullOrEmpty(listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType))
			{
				objFAS.WriteUsedInfoOfHMIModule(true);
			}
			else
			{
				objFAS.WriteUsedInfoOfHMIModule(false);
			}

			// The FAS_FC6A_Book settings record master, interface, cartridge-base and per-line
			// slave modules; every other settings type records only the expansion interface
			// module, through the booster used-info call.
			if (objFAS is FAS_FC6A_Book)
			{
				// Module positions are written relative to the CPU module's list index. For
				// example, a module at index 4 with the CPU at index 1 is written as 3; when a
				// module is absent, an empty name and 0 are written.
				targetModuleIndex = fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex();
				if (targetModuleIndex >= 0)
				{
					((FAS_FC6A_Book)objFAS).SetExternalMasterModule(listOfConfiguredModules[ConfPanelLineCPU][targetModuleIndex].FC6AExpansionModuleType, (targetModuleIndex - fc6aExpansionModulesInfo.GetCPUModuleIndex()));
				}
				else
				{
					((FAS_FC6A_Book)objFAS).SetExternalMasterModule(string.Empty, 0);
				}

				targetModuleIndex = fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(ConfPanelLineCPU);
				if (targetModuleIndex >= 0)
				{
					((FAS_FC6A_Book)objFAS).SetExpansionInterfaceModuleOnExternalMasterSettings(listOfConfiguredModules[ConfPanelLineCPU][targetModuleIndex].FC6AExpansionModuleType, (targetModuleIndex - fc6aExpansionModulesInfo.GetCPUModuleIndex()));
				}
				else
				{
					((FAS_FC6A_Book)objFAS).SetExpansionInterfaceModuleOnExternalMasterSettings(string.Empty, 0);
				}

				targetModuleIndex = fc6aExpansionModulesInfo.GetCartridgeBaseModuleIndex();
				if (targetModuleIndex != -1)
				{
					((FAS_FC6A_Book)objFAS).SetCartridgeBaseModule(listOfConfiguredModules[ConfPanelLineCPU][targetModuleIndex].FC6AExpansionModuleType);
				}
				else
				{
					((FAS_FC6A_Book)objFAS).SetCartridgeBaseModule(string.Empty);
				}

				for (int i = 1; i <= InputTypeCWRE526; i++)
				{	// CPU module's first module is not slave.(Configured as master)
					if (i < listOfConfiguredModules.Count)
					{
						((FAS_FC6A_Book)objFAS).SetExternalSlaveModule(i, listOfConfiguredModules[i][0].FC6AExpansionModuleType);

						targetModuleIndex = fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(i);
						if (targetModuleIndex >= 0)
						{
							((FAS_FC6A_Book)objFAS).SetExpansionInterfaceModuleOnExternalSlaveSettings(i, listOfConfiguredModules[i][targetModuleIndex].FC6AExpansionModuleType, (targetModuleIndex + 1));
						}
						else
						{
							((FAS_FC6A_Book)objFAS).SetExpansionInterfaceModuleOnExternalSlaveSettings(i, string.Empty, 0);
						}
					}
					else
					{
						((FAS_FC6A_Book)objFAS).SetExternalSlaveModule(i, string.Empty);
						((FAS_FC6A_Book)objFAS).SetExpansionInterfaceModuleOnExternalSlaveSettings(i, string.Empty, 0);
					}
				}
			}
			else
			{
				targetModuleIndex = fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(ConfPanelLineCPU);
				if (targetModuleIndex >= 0)
				{
					objFAS.WriteUsedInfoOfBooster(true, (targetModuleIndex - fc6aExpansionModulesInfo.GetCPUModuleIndex()), listOfConfiguredModules[ConfPanelLineCPU][targetModuleIndex].FC6AExpansionModuleType);
				}
				else
				{
					objFAS.WriteUsedInfoOfBooster(false, 0, string.Empty);
				}
			}
		}

		/// <summary>
		/// Check the limit.
		/// </summary>
		/// <param name="lineIndex">Index of configuration line.</param>
		/// <returns>Limited number check status.</returns>
		protected virtual int CheckLimitedNumber(int lineIndex)
		{
			// Counts configured modules after the CPU panel on the CPU line, or from panel 0 on
			// other lines, ignoring master and slave modules. Modules before the last booster seen
			// count as without-booster, and those after it as with-booster; the booster itself is
			// not counted. Example: tags [A, B, booster, C] give 2 and 1.
			int boosterExpansionModuleIndex = -1;
			int withoutBoosterCheckingCount = 0;
			int withBoosterCheckingCount = 0;
			int start_index = (ConfPanelLineCPU==lineIndex)?GetCPUPanelIndex() + 1: 0;
            for (int panelIndex = start_index; panelIndex < configurationPanel[lineIndex].GetModuleNum(); panelIndex++)
			{
				string moduleName = configurationPanel[lineIndex].GetTagName(panelIndex);
				if (!string.IsNullOrEmpty(moduleName) && !FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleName) && !FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
				{	// Except expansion master and slave modules
					if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(moduleName))
					{
						boosterExpansionModuleIndex = panelIndex;
					}
					else
					{
						if (boosterExpansionModuleIndex == -1)
						{
							withoutBoosterCheckingCount++;
						}
						else
						{
							withBoosterCheckingCount++;
						}
					}
				}
			}

			// Check limited number of modules CPU dependent
            int maxConfigurableCount = fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(lineIndex);
			if (withoutBoosterCheckingCount > maxConfigurableCount)
			{
				return -1;
			}
			else if (withBoosterCheckingCount > 8)
			{
				return -2;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// This function is to release all resources for soft panelex.
		/// </summary>
		/// <param name="panelEx"> PanelEx handle for configuration panels.</param>
		protected void ReleaseResouceForPanelEX(DevComponents.DotNetBar.PanelEx panelEx)
		{
			// Removes each child control and then clears the collection. Any exception is printed
			// to the console and logged rather than passed to the caller.
			try
			{ 
			foreach (Control con in panelEx.Controls)
				panelEx.Controls.Remove(con);

			panelEx.Controls.Clear();
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// This function is process when finish monitoring to reset monitoring configure.
		/// </summary>
		private void EndMonitoring()
		{
			// Resetting the monitoring setup only requires clearing the list of monitored devices.
			ClearMonitoredDeviceList();
		}
	}
}
