/*
 * Shows and edits the parameters of the module at a given line and panel position of the expansion
 * module configuration view. Selecting a module clears the slot label and resets the cartridge
 * slot selection. It then branches on the module name, and for expansion modules on the type found
 * by tag name in the expansion module table, to fill labels and call the matching Show method.
 * Outside Edit mode the same pass rebuilds the list of data registers to read and registers it at
 * the end. Opening the configuration dialog uses the same table lookup and dispatches to an editor
 * per module type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using CommonClasses;

namespace WINDLDR
{
	public partial class ExpansionModuleEditor : LDRDocument
	{
		#region Protected Methods

		/// <summary>
		/// Refreshes the parameter display for the module at lineIndex/panelIndex. A NON_SELECTED
		/// line only refreshes the main form's controls and blanks the slot label. An empty tag or
		/// module name hides the status and version labels, disables Configure and returns before
		/// any device registration.
		/// </summary>
		protected virtual void ShowParameterDataForSelectedModule(int lineIndex, int panelIndex)
		{
			MainController.mainForm.EnableDisableControls();
			lblSlotInfo.Text = string.Empty;
			if (lineIndex == NON_SELECTED)
				return;
			if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)//offline doesn't use monitorListUpdate
			{
				// The monitored list is cleared before operands are added below, so each selection
				// starts from an empty read list; the status label shows only in Monitor or
				// PLCDIAG mode.
				ClearMonitoredDeviceList();
				lblModuleStatus.Visible =
					MainController.mainForm.EditorMode == EnumEditorMode.Monitor ||
					MainController.mainForm.EditorMode == EnumEditorMode.PLCDIAG;
			}
			// panelEx7 is released on every selection before module-specific content is drawn; the
			// empty-name path and the booster, cartridge base and connection cases release it
			// again.
			ReleaseResouceForPanelEX(panelEx7);
			if (string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(panelIndex))
				|| string.IsNullOrEmpty(configurationPanel[lineIndex].GetModuleName(panelIndex)))
			{
				selectedSlot = -1;
				SelectCartridgeSlot();
				lblSystemSWVersion.Visible=false;
				lblModuleStatus.Visible =false;
				btnConfigure.Enabled = false;
				ReleaseResouceForPanelEX(panelEx7);
				return;
			}
			// As in the empty-name branch, selectedSlot goes back to -1 before SelectCartridgeSlot
			// runs for every named module.
			selectedSlot = -1;
			SelectCartridgeSlot();
			if (configurationPanel[lineIndex].GetModuleName(panelIndex) == CPUModule)
			{
				if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
				{
					monitoredModule = CPUModule;
					lblSystemSWVersion.Visible = PLCTypeDependentFunctionality.Instance.SystemSoftwareVersionTextVisible();

					// Outside Edit mode the CPU queues D8005, and D8029 only when the PLC type
					// shows the system software version label.
					readDeviceList.Add(new MonitorOperand("D8005", InputTypeJPT100), false);
					if (PLCTypeDependentFunctionality.Instance.SystemSoftwareVersionTextVisible())
					{
						readDeviceList.Add(new MonitorOperand("D8029", InputTypeJPT100), false);
					}
				}
				// The slot label reads "display name (localized CPU text)", the display name
				// coming from GetDetailedCPUName passed through PLCNames.GetDifferentDisplayNames.
				string mlDetailedCPUName = GetDetailedCPUName();
				mlDetailedCPUName = PLCNames.GetDifferentDisplayNames(mlDetailedCPUName);
				string mlCPU = resourceManager.GetMLString(PLCTypeDependentFunctionality.Instance.GetResourceIDForCPUModule());
				lblSlotInfo.Text = string.Format("{0} ({1})", mlDetailedCPUName, mlCPU);
				ShowCPUModuleData();
				btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
			}
			else if (configurationPanel[lineIndex].GetModuleName(panelIndex) == HMIModule)
			{
				if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
				{
					// Outside Edit mode the HMI module always shows the version label and queues
					// D8120 and D8121.
					monitoredModule = HMIModule;
					lblSystemSWVersion.Visible = true;
					//offline doesn't use monitorListUpdate
					readDeviceList.Add(new MonitorOperand("D8120", InputTypeJPT100), false);
					readDeviceList.Add(new MonitorOperand("D8121", InputTypeJPT100), false);
				}
				this.lblSlotInfo.Text = string.Format("{0} ({1})", this.configurationPanel[lineIndex].GetTagName(panelIndex), this.resourceManager.GetMLString("MODULE_CONFIGURATION_HMI_MODULE_0", HMIModule));
				this.ShowHMIModuleData();
				btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
			}
			else
			{
				switch (configurationPanel[lineIndex].GetModuleName(panelIndex))
				{
					case DigitalIOModule:
					case AnalogIOModule:
					case BoosterModule:
					case CartridgeBaseModule:
					case ConnectionModule:
					case CommunicationModule:
					case SafetyRelayModule:
					default:
						// Every name other than CPU and HMI reaches this path, whatever its case
						// label.
						string moduleName = configurationPanel[lineIndex].GetModuleName(panelIndex);
						if (moduleName != null)
						{
							// Like with no wildcard characters matches the tag name as a whole;
							// when no row matches, moduleTypeNo stays empty and no case of the
							// second switch runs.
							DataRow[] drModule = FC6AExpansionModuleList.Tables[0].Select(
								"ModuleTypeNo Like '" + configurationPanel[lineIndex].GetTagName(panelIndex) + "'");
							string moduleTypeNo = string.Empty;
							if (drModule.Length != 0)
							{
								moduleTypeNo = ((FC6AExpansionModuleList.ModuleRow)drModule[0]).ModuleType;
							}
							lblSlotInfo.Text = moduleName;
							if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
							{
								// Booster and cartridge base modules hide both labels and queue no
								// registers.
								if (moduleTypeNo == BoosterModule)
								{
									lblModuleStatus.Visible = false;
									lblSystemSWVersion.Visible = false;
								}
								else if (moduleTypeNo == CartridgeBaseModule)
								{
									lblModuleStatus.Visible = false;
									lblSystemSWVersion.Visible = false;
								}
								else if (moduleTypeNo == ConnectionModule)
								{
									lblSystemSWVersion.Visible = true;
									// Connection modules use two consecutive registers per line:
									// lineIndex 1 gives D8598 and D8599.
									readDeviceList.Add(new MonitorOperand("D" + (8596 + (lineIndex * 2)).ToString(), InputTypeJPT100), false);
									readDeviceList.Add(new MonitorOperand("D" + (8597 + (lineIndex * 2)).ToString(), InputTypeJPT100), false);
								}
								else
								{
									// Other modules are addressed by their total expansion number
									// minus one: a total of 1 gives slotIndex 0 and D8470/D8471,
									// and 3 gives D8474/D8475; a total of 0 queues nothing.
									int slotNo = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
									slotIndex = fc6aExpansionModulesInfo.GetExpansionModuleTotalNoEx(lineIndex, slotNo) - 1;
									lblSystemSWVersion.Visible = true;
									if (slotIndex > -1)
									{
										readDeviceList.Add(new MonitorOperand("D" + (8470 + (slotIndex * 2)).ToString(), InputTypeJPT100), false);
										readDeviceList.Add(new MonitorOperand("D" + (8471 + (slotIndex * 2)).ToString(), InputTypeJPT100), false);
									}
								}
							}
							switch (moduleTypeNo)
							{
								case DigitalIOModule:
									{
										ShowDigitalIOModuleData(lineIndex, configurationPanel[lineIndex].GetSlotNumber(panelIndex));
										btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
									}
									break;
								case AnalogIOModule:
									int SlotNo = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
									// Analog I/O splits by tag name into PID modules and plain
									// analog modules.
									if (FC6AExpansionModulesInfo.IsPIDModule(configurationPanel[lineIndex].GetTagName(panelIndex)))
									{
										ShowPIDModuleData(lineIndex, SlotNo);
									}
									else
									{
										ShowAnalogModuleData(lineIndex, SlotNo);
									}
									btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
									break;
								// These modules have no parameters to show, so Configure is
								// disabled and the panel released.
								case BoosterModule:
								case CartridgeBaseModule:
								case ConnectionModule:
									btnConfigure.Enabled = false;
									ReleaseResouceForPanelEX(panelEx7);
									break;
								case CommunicationModule:
									{
										ShowParameterDataForSelectedCommunicationModule(lineIndex, configurationPanel[lineIndex].GetSlotNumber(panelIndex));
										btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
									}
									break;
								case SafetyRelayModule:
									{
										ShowSafetyRelayModuleData(lineIndex, configurationPanel[lineIndex].GetSlotNumber(panelIndex));
										btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
									}
									break;
							}
						}
						break;
				}
			}
			// Registration runs once, after all operands for the chosen module are queued; in Edit
			// mode nothing is registered.
			if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
				RegisterMonitoredDeviceList();
   			SetsMinimumWidthOfPanelEx6(); 
		}
		/// <summary>
		/// Opens the editor that fits the selected module and refreshes the display. Every path
		/// through the switch, the HMI and default cases included, ends by marking the ladder
		/// modified, except the safety relay case, which marks it only when its dialog returns
		/// true.
		/// </summary>
		protected void OpenModuleConfigiratonDialog(int lineIndex, int panelIndex)
		{
			if (lineIndex == NON_SELECTED)
				return;

			string moduleName = configurationPanel[lineIndex].GetModuleName(panelIndex);
			string tagName = configurationPanel[lineIndex].GetTagName(panelIndex);

			if (!string.IsNullOrEmpty(moduleName))
			{
				// A tag that maps to FC6AHN40MR_DS1_E opens the Program Memory tab and returns
				// without marking the ladder modified; a module goes on to the per-kind dialogs.
				if (EnumPLCTypes.FC6AHN40MR_DS1_E ==
					GlobalFunctions.GetEnumPLCTypeFromPLCName(tagName))
				{
					MainController.Instance.ShowFASDialog(FASTab.ProgramMemory);
					return;
				}
				// Same tag-name lookup as in ShowParameterDataForSelectedModule; no match leaves
				// moduleTypeNo empty, so only the final modification mark runs.
				DataRow[] drModule = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + tagName + "'");
				string moduleTypeNo = string.Empty;
				if (drModule.Length != 0)
				{
					moduleTypeNo = ((FC6AExpansionModuleList.ModuleRow)drModule[0]).ModuleType;
				}
				switch (moduleTypeNo)
				{
					case HMIModule:
						MainController.Instance.ShowFASDialog(FASTab.HMIConfiguration);
						ShowHMIModuleData();
						break;
					case DigitalIOModule:
						{
							// The digital module's editor opens at the start address derived from
							// its slot number and line.
							MainController.mainForm.ShowTCEFromFC6AExpansionEditor(
								this.GetStartAddressForDigitalOrSafetyRelayModule(configurationPanel[lineIndex].GetSlotNumber(panelIndex),lineIndex));
						}
						break;
					case AnalogIOModule:
						int SlotNo = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
						if (FC6AExpansionModulesInfo.IsPIDModule(tagName))
						{
							// The PID dialog can change the module type through type; the new type
							// is written to the configured module, replaces the old tag inside the
							// module name text and becomes the new tag. If type comes back
							// unchanged, Replace returns the same name.
							string type = tagName;
							OpenPIDModuleDialog(lineIndex, SlotNo, ref type);
							int expansionModuleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, SlotNo);
							listOfConfiguredModules[lineIndex][expansionModuleIndex].FC6AExpansionModuleType = type;
							string str = string.Copy(moduleName);
							configurationPanel[lineIndex].SetModuleName(panelIndex, str.Replace(tagName, type.ToString()));
							configurationPanel[lineIndex].SetTagName(panelIndex, type);
							UpdateModuleConfigurationDisplay(lineIndex);
							// Redrawing runs after the tag is updated, so the parameter view reads
							// the new type.
							ShowParameterDataForSelectedModule(lineIndex, panelIndex);
							delUpdateProjectWindow();
						}
						else//Analog
						{
							int expansionModuleIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, SlotNo);
							// The configured flag goes to the analog dialog by reference and is
							// written back to the module before the analog data is redrawn.
							bool isAnalogConfigured = ((FC6AAnalogIOModule)listOfConfiguredModules[lineIndex][expansionModuleIndex]).IsAnalogModuleConfigured;
							OpenAnalogModuleDialog(lineIndex, SlotNo, tagName, ref isAnalogConfigured);
							((FC6AAnalogIOModule)listOfConfiguredModules[lineIndex][expansionModuleIndex]).IsAnalogModuleConfigured = isAnalogConfigured;
							ShowAnalogModuleData(lineIndex, SlotNo);
						}
						break;
					case CommunicationModule:
						int slot = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
						MainController.Instance.ShowFASDialog(FASTab.CommunicationPorts);
						// The module is reselected after the Communication Ports tab closes, which
						// redraws its parameters and monitored registers.
						ShowParameterDataForSelectedModule(lineIndex, panelIndex);
						break;
					case SafetyRelayModule:
						{
							int slotNo = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
							if (OpenDeviceAllocationDialog(lineIndex, slotNo))
							{
								ladder.SetIsModifiedForExpansionModuleEditor();
							}
							ShowParameterDataForSelectedModule(lineIndex, panelIndex);
						}
						// Returning here skips the shared modification mark below, so an unchanged
						// allocation leaves the ladder unmodified.
						return;
					default:
						break;
				}
				ladder.SetIsModifiedForExpansionModuleEditor();
			}
		}
		protected override CreateParams CreateParams
		{
			get
			{
				// Adds bit 0x02000000 to the extended style of the parameters the base class
				// builds, keeping every other style the base sets.
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}
		#endregion
	}
}
