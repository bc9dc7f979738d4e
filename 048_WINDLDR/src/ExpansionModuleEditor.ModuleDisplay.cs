/*
 * Builds and refreshes the module configuration editor's display: the help lookup for the current
 * selection, the right-click menu, the redraw of the module lines and cartridge slots, and the
 * clearing of cartridge and Bluetooth settings in objFAS. UpdateModuleConfigurationDisplay reads
 * the current selection from _mlp_selectRow, the selected panel column and selectedSlot. It then
 * rebuilds panel columns from listOfConfiguredModules, sizes the panels and restores the selection
 * and scroll position. Next it calls UpdateCartridgeConfigurationDisplay, which may call
 * DeleteCartridgeData and DeleteBluetoothData. Finally it pushes the module data to the function
 * area settings and calls delUpdateProjectWindow. ShowHelp and InitializeModuleContextMenu read
 * the same selection state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WINDLDR
{
	public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
	{
		protected WindLDR.Globals.ResourceManagement.XMLResourceManager resourceManager;
		protected ConfigurationPanel[] configurationPanel;
		protected WindLDR.DataClasses.PLCs.FunctionAreaSettings.IFASforExpansionModule objFAS;
		/// <summary>
		/// Called at the end of every UpdateModuleConfigurationDisplay run, so it must be assigned
		/// before the first redraw.
		/// </summary>
		private DelegateUpdateProjectWindow delUpdateProjectWindow;
		private bool IsHMIExistFromMonitorMode;
		private bool IsCartridgeBaseModuleExistFromMonitorMode;

		/// <summary>
		/// Default texts passed to GetMLString for the cartridge and safety relay submenu captions
		/// when no localized string is found.
		/// </summary>
		public const string AnalogCartridge = "Analog I/O cartridge";
		public const string DigitalCartridge = "Digital I/O cartridge";
		public const string CommunicationCartridge = "Communication cartridge";
		public const string SafetyRelayModule = "Safety Relay Module";
		private const int InputTypeCWRE526 = 10;
		private const int InputType4_20MA = 15;
		private const int InputType0_1V = 17;
		private const int InputType0_10V = 20;

		//Defines window width to contain moudules.
		private int modulesWidth;

		//Define advanced tree to create contextmenu.
		private DevComponents.AdvTree.AdvTree advTreeDIO;
		private DevComponents.AdvTree.AdvTree advTreeAIO;
		private DevComponents.AdvTree.AdvTree advTreeACart;
		private DevComponents.AdvTree.AdvTree advTreeCCart;
        protected ModuleConfigurationPanel panelEx4;
		private DevComponents.AdvTree.AdvTree advTreeDCart;
		private DevComponents.AdvTree.AdvTree advTreeCommunicationModule;
		private DevComponents.AdvTree.AdvTree advTreeTemperatureModule;
		private DevComponents.AdvTree.AdvTree advTreeDIOOutputOnly;
		private DevComponents.AdvTree.AdvTree advTreeDIOInputOnly;
		private DevComponents.AdvTree.AdvTree advTreeSafetyRelayModule;

		/// <summary>
		/// Outer index is the module line, where index 0 (ConfPanelLineCPU) is the CPU line; inner
		/// index is the module position in that line. Panel column indexes can differ from these
		/// list indexes.
		/// </summary>
		protected List<List<WindLDR.CommonInterfaces.IFC6AExpansionModule>> listOfConfiguredModules;
		/// <summary>
		/// Indexed by slot 0 to 2; a null entry is an empty slot. DeleteCartridgeData sets entries
		/// back to null.
		/// </summary>
		protected List<WindLDR.CommonInterfaces.IFC6AExpansionModule> listOfConfiguredCartriges;
		protected WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo fc6aExpansionModulesInfo;
		protected int _mlp_moduleLineNum;
		protected System.Windows.Forms.TableLayoutPanel _multipleLinesPanel;
		protected int _mlp_selectRow;
		/// <summary>
		/// Module counts per line from monitor mode; when a count exceeds the configured modules,
		/// the redraw pads that line with dummy columns.
		/// </summary>
		private List<int> ModuleNumFromMonitorMode;
		protected CartridgeSlotPanel cartridgeSlot1Panel;
		protected CartridgeSlotPanel cartridgeSlot2Panel;
		protected CartridgeSlotPanel cartridgeSlot3Panel;
		/// <summary>
		/// NON_SELECTED (-1) when no cartridge slot is selected; otherwise ShowHelp reads slot
		/// selectedSlot - 1, so the value is one-based.
		/// </summary>
		protected int selectedSlot;

		protected static readonly int NON_SELECTED = -1;
		protected static readonly int ConfPanelLineCPU = 0;
		protected static readonly int LINE_MARGIN_HEIGHT = 3;
		private static readonly int MARGINGSIZE_SELECTMOD = 15;

		/// <summary>
		/// Unscaled line height; every use multiplies it by ZoomFactorModConfEditor.
		/// </summary>
		protected virtual int rowHeight { get; }

		public void ShowHelp()
		{
			// 9999 acts as the "no specific topic" value: if no branch changes it, the default
			// help file is opened; any other value opens the FC6A module help file.
			int HELP_ID_WHOLE_NP1c_HELPFILE = 9999;
			try
			{
				// Converts the table row into a module line index; NON_SELECTED skips every
				// lookup, so the default help is shown.
				int selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					int selectedColumn = configurationPanel[selectedRow].GetModuleSelectIndex();

					// The slot branch is taken only when no module column is selected but a slot
					// is; a module selection takes priority over a slot.
					if (selectedColumn == NON_SELECTED && selectedSlot != NON_SELECTED)
					{
						// When slot is selected
						if (listOfConfiguredCartriges[selectedSlot - 1] != null)
						{
							string selectedModuleTypeName = listOfConfiguredCartriges[selectedSlot - 1].FC6AExpansionModuleType;
							if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOCartridge(selectedModuleTypeName))
							{
								// On FT2A touch and FT1J types the method opens the module
								// hierarchy help with the 9999 ID and returns early, so the final
								// ShowHelp call is skipped.
								if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
								{
									// This PLC have no topic for Digital IO cartridge module default show the FC6A_Module.chm and topic Module Configuration Editor.
									WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
									return ;
								}
								HELP_ID_WHOLE_NP1c_HELPFILE = 910;
							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogCartridge(selectedModuleTypeName))
							{
								if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
								{
									// This PLC have no topic for Analog cartridge module default show the FC6A_Module.chm and topic Module Configuration Editor.
									WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
									return;
								}
								HELP_ID_WHOLE_NP1c_HELPFILE = 911;

							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationCartridge(selectedModuleTypeName))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 912;
							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(selectedModuleTypeName))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 912;
							}
						}
					}
					else
					{
						// This branch resolves the selected column's tag name; when it does not
						// map to EnumPLCTypes.FC6ADLR, only the brick, book or FT2A/FT1J checks
						// apply and the module-type checks below are skipped.
						string selectedModuleTypeName = configurationPanel[selectedRow].GetTagName(selectedColumn);
						if (WindLDR.Globals.Enums.EnumPLCTypes.FC6ADLR != WindLDR.Globals.Functions.GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedModuleTypeName))
						{
							if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABrick(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 901;
							}
							else if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABook(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 902;
							}
							else if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								// This PLC have no CPU topic default show the FC6A_Module.chm and topic Module Configuration Editor.
								WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
								return;
							}
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 903;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 905;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 904;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 906;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionBoosterModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionMasterModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionSlaveModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsHMIModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 908;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 909;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName))
						{
							// This module have no topic default show the FC6A_Module.chm and topic Module Configuration Editor.
							WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module_Safety_Relay, HELP_ID_WHOLE_NP1c_HELPFILE);
							return;
						}
					}
				}
			}
			catch (Exception ee)
			{
				// Exceptions are logged and execution falls through, so help still opens with
				// whatever ID was reached before the failure.
				CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ee.Message, ee.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
			}
			if (9999 == HELP_ID_WHOLE_NP1c_HELPFILE)
			{
				WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Default, HELP_ID_WHOLE_NP1c_HELPFILE);
			}
			else
			{
				WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
			}
		}

		/// <summary>
		/// Control Moudules Configuration Menu.
		/// </summary>
		protected virtual System.Windows.Forms.ContextMenu InitializeModuleContextMenu()
		{
			// A new menu is built on every call, so its Remove handler and Change Type items
			// reflect the selection at the time of the call.
			System.Windows.Forms.ContextMenu conText = new System.Windows.Forms.ContextMenu();
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURE_1", "Configure"), new System.EventHandler(btnConfigure_Click), System.Windows.Forms.Shortcut.CtrlF));
			// With no slot selected, Remove deletes a module; otherwise it deletes the cartridge
			// in the selected slot.
			if (-1 == selectedSlot)
			{
				conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_REMOVE_0", "Remove"), new System.EventHandler(btnRemoveModule_Click), System.Windows.Forms.Shortcut.Del));
			}
			else
			{
				conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_REMOVE_0", "Remove"), new System.EventHandler(btnRemoveCartridge_Click), System.Windows.Forms.Shortcut.Del));
			}

			System.Windows.Forms.MenuItem conSubText = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CHANGE_TYPE_0", "Change Type"), null, System.Windows.Forms.Shortcut.CtrlT);
			//Module Type Change.
			if (-1 == selectedSlot)
			{
				// Adds one item per top-level node of the given tree to subMenu, all sharing
				// btnChangeModuleType_Click. It then attaches subMenu to the captured Change Type
				// item, so the call order decides the submenu order.
				Action<DevComponents.AdvTree.AdvTree,System.Windows.Forms.MenuItem> createSubMenu = (advTree, subMenu) =>
				{
					foreach (DevComponents.AdvTree.Node node in advTree.Nodes)
					{
						System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeModuleType_Click));
						subMenu.MenuItems.Add(subConText);
					}
					conSubText.MenuItems.Add(subMenu);
				};
				// Stays empty when no line is selected; the category checks below then decide from
				// the empty name.
				string selectedModuleTypeName = String.Empty;
				int selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					int selectedColumn = configurationPanel[selectedRow].GetModuleSelectIndex();
					// Panel columns can include separator or dummy columns that the redraw adds,
					// so the panel index is mapped to a list index before listOfConfiguredModules
					// is read.
					int listIndex = ConvertPanelIndexToModuleIndex(selectedRow, selectedColumn);
					selectedModuleTypeName = this.listOfConfiguredModules[selectedRow][listIndex].FC6AExpansionModuleType;
				}
				// Type changes are offered only for these module categories; for other selections
				// the Change Type item is added with no children.
				if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName))
				{
					createSubMenu(advTreeDIOInputOnly, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_INPUT_MODULE_0", "Digital Input Module")));
					createSubMenu(advTreeDIOOutputOnly, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_OUTPUT_MODULE_0", "Digital Output Module")));
					createSubMenu(advTreeDIO, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_MIXED_IO_MODULE_0", "Digital Mixed I/O Module")));
					createSubMenu(advTreeAIO, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_IO_MODULE_0", "Analog I/O Module")));
					// Except on HGxG_V types, a communication module is offered the communication
					// list and any other of these categories the PID list, never both.
					if (!WindLDR.Globals.Functions.GlobalFunctions.IsHGxG_V(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
					{
						// Extention moudle does not need PID and Count modules. 
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName))
						{
							createSubMenu(advTreeCommunicationModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_COMMUNICATION_MODULE_0", "Communication Module")));
						}
						else
						{
							createSubMenu(advTreeTemperatureModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("TEMP_MODULE", "PID Module")));
						}
					}
					// The safety relay list appears only when the PLC type supports it and the
					// selection is already a communication or safety relay module.
					if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsSafetyRelayModule()
					&& (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName) || WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName)))
					{
						createSubMenu(advTreeSafetyRelayModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", SafetyRelayModule)));
					}
				}
			}
			else
			{
				// In the cartridge branch, the digital, analog and communication cartridge
				// submenus are always built, each routed to btnChangeCartridgeType_Click.
				System.Windows.Forms.MenuItem subConTextDCart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeDCart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextDCart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextDCart);

				System.Windows.Forms.MenuItem subConTextACart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeACart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextACart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextACart);

				System.Windows.Forms.MenuItem subConTextCCart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeCCart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextCCart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextCCart);
			}
			conText.MenuItems.Add(conSubText);

			// create new "Update System Software" menu item.
			System.Windows.Forms.MenuItem menuItemUpdateSystemSoft = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_UPDATE_SYSTEM_0", "Update System Software"), new System.EventHandler(btnUpdateSystemSoftware), System.Windows.Forms.Shortcut.CtrlU);
			// Enabled state is fixed when the menu is built, so it is rechecked each time the menu
			// is created.
			menuItemUpdateSystemSoft.Enabled = WindLDR.Globals.Functions.GlobalFunctions.IsSystemSoftwareDownloadEnabled();
			conText.MenuItems.Add(menuItemUpdateSystemSoft);

			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("EXPANSION_MODULE_COPY", "Copy"), new System.EventHandler(btnCopy), System.Windows.Forms.Shortcut.CtrlC));
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("EXPANSION_MODULE_PASTE", "Paste"), new System.EventHandler(btnPaste), System.Windows.Forms.Shortcut.CtrlV));
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_HELP_0", "Help"), new System.EventHandler(btnHelp), System.Windows.Forms.Shortcut.F1));
			return conText;
		}

		/// <summary>
		/// Module Configuration Information Redraw
		/// </summary>
		private void UpdateModuleConfigurationDisplay(int updateIndex)
		{
			// Any index outside the panel array turns the call into a full redraw of all lines.
			if (updateIndex < 0 || (configurationPanel.Length <= updateIndex))
			{
				updateIndex = NON_SELECTED;
			}

			// The selection is captured before the panels are rebuilt so it can be restored
			// afterwards.
			int selectedColumn = ConfigurationPanel.NON_SELECT_INDEX;
			int selectedRow = NON_SELECTED;
			if (this.configurationPanel != null)
			{
				selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					selectedColumn = this.configurationPanel[selectedRow].GetModuleSelectIndex();
				}
			}

            //Monitor mode with Error Module
            List<List<bool>> ModuleIsMonitorError = new List<List<bool>>(); ;
            // Outside edit mode, each module's monitor error flag is copied per line before the
            // columns are rebuilt, and reapplied after each line is redrawn.
            if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && configurationPanel != null)
            {
                for (int line = 0; line < configurationPanel.Length; line++)
                {
                    List<bool> IsMonitorErrorList = new List<bool>();
                    for (int module = 0; module < configurationPanel[line].GetModuleNum(); module++)
                    {
                        IsMonitorErrorList.Add(this.configurationPanel[line].GetModuleIsMonitorError(module));
                    }
                    ModuleIsMonitorError.Add(IsMonitorErrorList);
                }
            }

			// AutoScrollPosition reads back negative offsets but is set with positive ones, so the
			// restore later applies Math.Abs to each coordinate.
			Point oldAutoScrollPosition = this.panelEx4.AutoScrollPosition;

			if (updateIndex == NON_SELECTED)
			{
				// A full redraw reinitializes the whole area; a partial redraw instead clears only
				// the target line's controls below.
				InitializeModuleConfigurationArea();
			}

			System.Windows.Forms.Padding imagePadding = new System.Windows.Forms.Padding();
			// A one-pixel padding scaled by the zoom factor and truncated; with zoom 1.5 each side
			// becomes 1, and with zoom 2 it becomes 2.
			imagePadding.Bottom = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Left = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Right = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Top = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

			modulesWidth = 0;

			int max = 0;
			int startIndex = 0;
			int endIndex = configurationPanel.Length;

			// A partial redraw limits the loop to the one line; for the CPU line the cartridge
			// slot panels are removed here and added again by UpdateCartridgeConfigurationDisplay
			// at the end.
			if (updateIndex != NON_SELECTED)
			{
				startIndex = updateIndex;
				endIndex = updateIndex + 1;

				if (updateIndex == ConfPanelLineCPU)
				{
					panelEx4.Controls.Remove(cartridgeSlot1Panel);
					panelEx4.Controls.Remove(cartridgeSlot2Panel);
					panelEx4.Controls.Remove(cartridgeSlot3Panel);
				}
			}

			for (int i = startIndex; i < endIndex; i++)
			{
				// Each line's running width starts at 50 scaled by zoom (100 at zoom 2), and every
				// Add*Column call returns the updated width.
				max = (int)(50f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
				bool isBoosterModule = false;

				#region In Monitor Mode, when Line 0 don't exist HMI module and there is Dummy module, add Dummy module support
				// Outside edit mode, an empty first entry on the CPU line while monitor mode
				// reported an HMI module gets a dummy column in its place.
				if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && i == ConfPanelLineCPU
					&& this.listOfConfiguredModules[i][0].FC6AExpansionModuleType == String.Empty && this.IsHMIExistFromMonitorMode == true)
				{
					max = AddDummyColumn(i, max, true);
				}
				#endregion

				if (i < configurationPanel.Length)
				{
					configurationPanel[i].SuspendLayout();

					if (updateIndex != NON_SELECTED)
					{
						this.configurationPanel[i].Controls.Clear();
					}
				}

				// The CPU line picks a column builder by module class; every other line starts
				// with a separator column before its first module.
				for (int j = 0; j < this.listOfConfiguredModules[i].Count; j++)
				{
					if (i == ConfPanelLineCPU)
					{
						if (this.listOfConfiguredModules[i][j] is WindLDR.DataClasses.ExpansionModules.FC6AHMIModule)
						{
							max = AddHMIColumn(i, imagePadding, max);
						}
						else if (this.listOfConfiguredModules[i][j] is WindLDR.DataClasses.ExpansionModules.FC6ACPUModule)
						{
							max = AddCPUColumn(i, imagePadding, max);
						}
						else
						{
							// Once a booster module is found, isBoosterModule stays true for the
							// rest of the line, so every later column in that line is added with
							// true.
							if (this.fc6aExpansionModulesInfo.IsBoosterModule(j, i))
							{
								isBoosterModule = true;
							}
							max = AddModuleColumn(i, imagePadding, max, j, isBoosterModule);
						}

						#region In Monitor Mode, when Line 0 don't exist Cartridge Base module and there is Dummy module, add Dummy module support
						// Checked once per CPU line, after its first entry: a cartridge base
						// reported by monitor mode but not configured gets a dummy column.
						if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && j == 0)
						{
							if (listOfConfiguredModules[i].Exists(item => WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType)) == false
							&& this.IsCartridgeBaseModuleExistFromMonitorMode == true)
							{
								max = AddDummyColumn(i, max, false);
							}
						}
						#endregion
					}
					else
					{
						if (j == 0)
						{
							max = AddSeparatorColumn(i, max);
						}

						if (this.fc6aExpansionModulesInfo.IsBoosterModule(j, i))
						{
							isBoosterModule = true;
						}
						max = AddModuleColumn(i, imagePadding, max, j, isBoosterModule);
					}
				}

				if (i < configurationPanel.Length)
				{
					configurationPanel[i].ResumeLayout();
				}

				// A visible line gets the scaled row height; a hidden line is shrunk by
				// DisableLineModule to 50 scaled.
				if (this.configurationPanel[i].lineVisible)
				{
					this.configurationPanel[i].Height = (int)(this.rowHeight * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
				}
				else
				{
					DisableLineModule(i, imagePadding);
				}

				if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit)
				{
					if (i < ModuleNumFromMonitorMode.Count)
					{
						int subModuleNum;
						int moduleNumFromMonitorMode = 0;
						if (i < ModuleNumFromMonitorMode.Count)
						{
							moduleNumFromMonitorMode = ModuleNumFromMonitorMode[i];
						}
						if (i == 0)
						{
							int CartridgeBaseModuleCount = 0;
							if (IsCartridgeBaseModuleExistFromMonitorMode == true || listOfConfiguredModules[ConfPanelLineCPU].Exists(item => WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType)))
							{
								CartridgeBaseModuleCount = 1;
							}
							subModuleNum = moduleNumFromMonitorMode - (listOfConfiguredModules[i].Count - (2 + CartridgeBaseModuleCount));
						}
						else
						{
							// On other lines every configured entry counts; a monitored count of 4
							// against 3 entries adds one dummy column.
							subModuleNum = moduleNumFromMonitorMode - listOfConfiguredModules[i].Count;
						}

						if (subModuleNum > 0)
						{
							for (int j = 0; j < subModuleNum; j++)
							{
								max = AddDummyColumn(i, max);
							}
						}
					}

					if (i < ModuleIsMonitorError.Count)
					{
						for (int j = 0; j < ModuleIsMonitorError[i].Count; j++)
						{
							configurationPanel[i].SetModuleIsMonitorError(j, ModuleIsMonitorError[i][j]);
						}
					}
				}

				// Adds 20% of the width in integer steps: a running width of 250 gives 25 * 2 = 50
				// more, so 300.
				max = max + (max/10)*2; //The back-end of the panel column is distorted
				// modulesWidth keeps the widest line seen so far, which later sets the table
				// width.
				modulesWidth = modulesWidth < max ? max : modulesWidth;
			}

			if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit)
			{
				// Outside edit mode, every line's module selection is cleared before the selection
				// restore below.
				for (int i = 0; i < _mlp_moduleLineNum; i++)
				{
					for (int j = 0; j < listOfConfiguredModules[i].Count; j++)
					{
						configurationPanel[i].SetSelectModule(NON_SELECTED);
					}
				}
			}

			if (updateIndex == NON_SELECTED)
			{
				// A full redraw takes the wider of the widest line and the client width minus a
				// vertical scrollbar. A partial redraw never shrinks the table, and its width
				// becomes modulesWidth.
				this._multipleLinesPanel.Width = modulesWidth > this.panelEx4.ClientSize.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth ?
											   modulesWidth : this.panelEx4.ClientSize.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			}
			else
			{
				this._multipleLinesPanel.Width = modulesWidth > this._multipleLinesPanel.Width ? modulesWidth : this._multipleLinesPanel.Width;
				modulesWidth = this._multipleLinesPanel.Width;
			}

            foreach (ConfigurationPanel configPanel in configurationPanel)
			{
				// All line panels take the table width so their backgrounds line up regardless of
				// module count.
				configPanel.Width = this._multipleLinesPanel.Width;
			}
			ExpandLineMarginArea();

			// If lines were removed, the selection falls back to the CPU line. If the column no
			// longer exists, column 0 is selected on the CPU line and column 1 on other lines,
			// since column 0 there holds the separator.
			if (selectedRow != NON_SELECTED && selectedColumn != ConfigurationPanel.NON_SELECT_INDEX)
			{
				if (selectedRow >= configurationPanel.Length)
				{
					selectedRow = ConfPanelLineCPU;
					configurationPanel[selectedRow].SetSelectModule(GetCPUPanelIndex());
					selectedSlot = NON_SELECTED;
					_mlp_selectRow = 0;
				}
				else if (selectedColumn < configurationPanel[selectedRow].GetModuleNum())
				{
					this.configurationPanel[selectedRow].SetSelectModule(selectedColumn);
				}
				else
				{
					if (selectedRow == ConfPanelLineCPU)
					{
						this.configurationPanel[selectedRow].SetSelectModule(0);//Select top as default when deleting selected panel.
					}
					else
					{
						this.configurationPanel[selectedRow].SetSelectModule(1);//Select top as default when deleting selected panel.
					}
				}
			}
			else if (selectedSlot != NON_SELECTED)
			{
				// With a slot selected, no module column stays selected.
				SetConfigurationPanelAllNonSelected();
			}
			else
			{
				// With nothing selected, the CPU column becomes the selection and the slot
				// selection is reset.
				configurationPanel[ConfPanelLineCPU].SetSelectModule(GetCPUPanelIndex());
				selectedSlot = -1;
			}

			// Each line takes its scaled height plus LINE_MARGIN_HEIGHT, plus 120 overall;
			// rowHeight 100 at zoom 1 with 4 lines gives 103 * 4 + 120 = 532.
			this._multipleLinesPanel.Height = ((int)(this.rowHeight * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor) + LINE_MARGIN_HEIGHT) * this._mlp_moduleLineNum
										 + 120;

			panelEx4.AutoScrollPosition = (new Point(Math.Abs(oldAutoScrollPosition.X), Math.Abs(oldAutoScrollPosition.Y)));

			// Cartridge slots are shown only when the CPU line is visible; the slot selection
			// state is always passed as false here.
			UpdateCartridgeConfigurationDisplay(false, (configurationPanel[ConfPanelLineCPU].lineVisible) ? true : false);
			this._multipleLinesPanel.Invalidate();
			// These steps run after the layout so consumption info, function area data and the
			// project window see the rebuilt configuration.
			UpdateCurrentConsumedInfo();
			this.UpdateExpanstionModuleDataToFAS();
			this.delUpdateProjectWindow();
		}

		/// <summary>
		/// Expand line margin area
		/// </summary>
		private void ExpandLineMarginArea()
		{
			// On odd rows, when columns 0 and 1 both hold panels, the column 1 panel is stretched
			// to fill the table width left after the column 0 panel.
			for (int row = 0; row < this._multipleLinesPanel.RowCount; row++)
			{
				if (row % 2 != 0)
				{
					System.Windows.Forms.Panel marginPanel = this._multipleLinesPanel.GetControlFromPosition(0, row) as System.Windows.Forms.Panel;
					System.Windows.Forms.Panel panelGlyph = this._multipleLinesPanel.GetControlFromPosition(1, row) as System.Windows.Forms.Panel;
					if (marginPanel != null && panelGlyph != null)
					{
						panelGlyph.Width = this._multipleLinesPanel.Width - marginPanel.Width;
					}
				}
			}
		}

		/// <summary>
		/// Disable module panel for toggle hide
		/// </summary>
		private void DisableLineModule(int lineIndex, System.Windows.Forms.Padding imagePadding)
		{
			// Collapsed lines use a fixed 50-pixel height scaled by zoom; columns with an empty
			// tag name are left unchanged.
			int height = (int)(50f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			for (int i = 0; i < configurationPanel[lineIndex].GetModuleNum(); i++)
			{
				if (!String.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(i)))
				{
					// The selection margin is MARGINGSIZE_SELECTMOD scaled by zoom, so 15 at zoom
					// 1 and 30 at zoom 2.
					configurationPanel[lineIndex].SetModuleHeight(i, height, imagePadding, (int)(MARGINGSIZE_SELECTMOD * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
				}
			}
			configurationPanel[lineIndex].Height = height;
		}

		/// <summary>
		/// Update Cartridge configuration info slot.
		/// </summary>
		protected virtual void UpdateCartridgeConfigurationDisplay(bool isSlotSelected, bool isSlotDisplayed = true)
		{
			// Each slot first has its Bluetooth settings cleared unless it holds a Bluetooth
			// cartridge. Only indexes 0 to 2 have a case, so any further entries only get that
			// Bluetooth check.
			for (int i = 0; i < listOfConfiguredCartriges.Count; i++)
			{
				if (listOfConfiguredCartriges[i] == null || !WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(listOfConfiguredCartriges[i].FC6AExpansionModuleType))
				{
					DeleteBluetoothData(i);
				}

				switch (i)
				{
					case 0:
						// Slots 1 and 2 are shown when the PLC type supports the slot or a
						// cartridge base module is configured; otherwise their cartridge data is
						// deleted.
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeSlotSupported(WindLDR.Globals.Functions.GlobalFunctions.PLCType) ||
								  fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								// An empty slot is still drawn, with an empty type name.
								AddCartridgeSlot1(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot1(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(0);
						}
						break;
					case 1:
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeSlot2Supported(WindLDR.Globals.Functions.GlobalFunctions.PLCType) ||
								  fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								AddCartridgeSlot2(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot2(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(1);
						}
						break;
					case 2:
						// Slot 3 requires HMI support for the current PLC and a non-empty type in
						// the first CPU line entry; otherwise its data is deleted.
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC() && listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType != String.Empty)
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								AddCartridgeSlot3(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot3(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(2);
						}
						break;

				}
			}

			// All three slot panels share one visibility flag, whichever of them were rebuilt
			// above.
			cartridgeSlot2Panel.Visible = cartridgeSlot3Panel.Visible = cartridgeSlot1Panel.Visible = isSlotDisplayed;
		}

		/// <summary>
		/// Delete cartridge configuration info and data.
		/// </summary>
		private void DeleteCartridgeData(int slotno)
		{
			// Slot numbers outside 0 to 2 are ignored.
			if (slotno < 0 || 2 < slotno)
			{
				return;
			}

			// Only an occupied slot is cleared, and the slot is set to null at the end, so a
			// second call for the same slot does nothing.
			if (listOfConfiguredCartriges[slotno] != null)
			{
				switch (slotno)
				{
					case 0:
						// The slot's analog settings are reset to the defaults for an empty type;
						// slot 2 falls to the default case.
						objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
					case 1:
						objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
					default:
						objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
				}

				// A cartridge of type FC6A-PC4 also has its Bluetooth settings cleared before the
				// analog data is written.
				if (listOfConfiguredCartriges[slotno].FC6AExpansionModuleType == "FC6A-PC4")
				{
					DeleteBluetoothData(slotno);
				}

				// Writes the reset analog settings into the function area data before the slot
				// entry is dropped.
				objFAS.WriteFC6AAnalogCartridgeToFASData();
				listOfConfiguredCartriges[slotno] = null;
			}
		}

		/// <summary>
		/// Delete Bluetooth information displayed on paired device dialog.
		/// </summary>
		private void DeleteBluetoothData(int slotno)
		{
			// A newly constructed settings object is stored for the slot first and then copied
			// into the function area data, so the order of these two calls matters.
			WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings setting = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings();
			objFAS.SetBluetoothSettings(slotno, setting);
			objFAS.DataMemberToFASBluetoothSettings(slotno);
		}
	}
}
