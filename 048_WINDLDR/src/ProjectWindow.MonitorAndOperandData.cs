/*
 * Keeps the project tree in step with the current PLC type and the main program, and handles the
 * tree's context-menu and double-click commands. Visibility methods show or hide the cartridge,
 * HMI module and recipe nodes. The Update methods clear and rebuild the children of the Function
 * Area Settings, cartridge, custom monitor, operand data and bookmark nodes from program data.
 * Most handlers read the Text or Tag of trvProjectWindow.SelectedNode, hand the work to m_MainForm
 * or MainController, then rebuild nodes or set the modified flag. The program is taken from
 * ScreenManager, or from FBDScreenManager when GlobalFunctions.IsFBDProgram() is true, and
 * bookmark nodes use their parent's TagString as the program index.
 */
namespace WINDLDR
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindLDR;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Serialization;
    using System.Windows;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using System.Drawing;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.PLCCommunication;
    using WindLDR.DataClasses;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.CommonInterfaces.RungManagement;

    /// <summary>
    /// project window.
    /// </summary>
    public partial class ProjectWindow : UserControl
    {
        /// <summary>
        /// Shows the cartridge configuration node only when the current PLC type supports it; this
        /// method only toggles visibility, and the slot children are filled separately by
        /// UpdateInCartridgesNode.
        /// </summary>
        public void UpdateCartridgeConfigurationNode()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsCartridgeNodeOnProjectWindow())
            {
                cartridgeConfigurationNode.Visible = true;
            }
            else
            {
                cartridgeConfigurationNode.Visible = false;
                return;
            }
        }
        /// <summary>
        /// Rebuilds one child per non-null cartridge entry of the main program's analog cartridge
        /// list; when the PLC type has no cartridge node, or there is no main program, the existing
        /// children are left as they are.
        /// </summary>
        public void UpdateInCartridgesNode()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsCartridgeNodeOnProjectWindow())
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = this.m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram == null)
                {
                    return;
                }
                List<WindLDR.CommonInterfaces.IFC6AExpansionModule> fC6AAnalogCartridgeList = mainProgram.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList;
                // The clear happens only after a main program was found, so a missing program
                // keeps the old slot children rather than emptying the node.
                this.cartridgeConfigurationNode.Nodes.Clear();
                // The slot counter follows the list position, including null entries, so a list
                // [A, null, B] yields "Slot 1: (A)" and "Slot 3: (B)" with no Slot 2.
                int item = 0;
                foreach (WindLDR.CommonInterfaces.IFC6AExpansionModule module in fC6AAnalogCartridgeList)
                {
                    if (module != null)
                    {
                        Node cartridgeChildNode = CreateNewNode();
                        String newText = this.xmlResourceManager.GetMLString("PROJECT_WINDOW_SLOT_0", "Slot {0}: ({1})");
                        // Name and Text both get the localized slot label, so the node can be
                        // found by Name with the same string that is displayed.
                        cartridgeChildNode.Name = cartridgeChildNode.Text = String.Format(newText, item + 1, module.FC6AExpansionModuleType);
                        // Tag holds the one-based slot number, matching the number shown in the
                        // label, for the double-click edit handler.
                        cartridgeChildNode.Tag = item + 1;
                        // Each rebuild creates fresh nodes, so the double-click handler is
                        // attached once per node and not stacked on reused nodes.
                        cartridgeChildNode.NodeDoubleClick += new EventHandler(this.EditCartridgeModule_Click);
                        this.cartridgeConfigurationNode.Nodes.Add(cartridgeChildNode);
                        // The parent is expanded only when at least one non-null cartridge
                        // produced a child; an all-null or empty list leaves its expanded state
                        // unchanged.
                        this.cartridgeConfigurationNode.Expanded = true;
                    }
                    // Incremented for null entries as well, which keeps slot numbers tied to list
                    // positions.
                    item++;
                }
            }
        }
        /// <summary>
        /// The HMI module node is visible only for the six FC6A HMI CPU groups listed; every other
        /// PLC type hides it.
        /// </summary>
        public void UpdateHMIModuleNode()
        {
            switch (WindLDR.Globals.Functions.GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_HMI_CPU_500_AND_FC6A_HMI_CPU_501:
                case EnumPLCTypes.FC6A_HMI_CPU_510_AND_FC6A_HMI_CPU_520:
                case EnumPLCTypes.FC6A_HMI_CPU_530_AND_FC6A_HMI_CPU_540:
                case EnumPLCTypes.FC6A_HMI_ZR_CPU_500_AND_FC6A_HMI_ZR_CPU_501:
                case EnumPLCTypes.FC6A_HMI_ZR_CPU_510_AND_FC6A_HMI_ZR_CPU_520:
                case EnumPLCTypes.FC6A_HMI_ZR_CPU_530_AND_FC6A_HMI_ZR_CPU_540:
                    HMIModuleNode.Visible = true;
                    break;
                default:
                    HMIModuleNode.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Recipe node visibility follows GlobalFunctions.IsEnableRecipe for the current PLC type;
        /// nothing happens if the node has not been created.
        /// </summary>
        private void UpdateRecipeNode()
        {
            if (recipeNode != null)
            {
                if (WindLDR.Globals.Functions.GlobalFunctions.IsEnableRecipe(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                {
                    recipeNode.Visible = true;
                }
                else
                {
                    recipeNode.Visible = false;
                }
            }
        }
        /// <summary>
        /// This function update the function area setting nodes.
        /// </summary>
        public void UpdateFASNodes()
        {
            // Children are removed first so repeated calls do not add duplicates; the nodes added
            // below are the same Node instances from fasNodeCollection, re-attached on each call.
            functionAreaSettingsNode.Nodes.Clear();

            // The context menu is reset on every call so that only FC4A_C10R2 carries
            // ContextMenuEditFAS and other types get none.
            functionAreaSettingsNode.ContextMenu = null;
            // For FC4A_C10R2 the node is left with no children and the method returns before
            // ChangeEditorMode runs at the end.
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FC4A_C10R2)
            {
                functionAreaSettingsNode.ContextMenu = ContextMenuEditFAS;
                return;
            }

            // Each supported feature adds its prebuilt node in this fixed order, so the order of
            // these checks is the order shown under Function Area Settings.
            if (PLCTypeDependentFunctionality.Instance.SupportsRunStopControlForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["RunStopControl"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsMemoryBackupForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["MemoryBackup"]);
            }
            if (PLCTypeDependentFunctionality.Instance.SupportsInputOutputConfigurationForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["InputConfiguration"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsCommunicationPortsForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["CommunicationPorts"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsKeyMatrixForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["KeyMatrix"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsCartridgesOrCartridgesModulesForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["CartridgesModules"]);
            }

            // The LCD settings node is gated by SupportsLadderProgramMonitoring rather than by a
            // FAS-specific query like the others.
            if (PLCTypeDependentFunctionality.Instance.SupportsLadderProgramMonitoring())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["LCDSettings"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsDeviceSettingsForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["DeviceSettings"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsProgramProtectionForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(fasNodeCollection["ProgramProtection"]);
            }
            if (PLCTypeDependentFunctionality.Instance.SupportsSelfDiagnosticForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["SelfDiagnostic"]);
            }
            if (PLCTypeDependentFunctionality.Instance.SupportsCalendarClockForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["CalendarClock"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsNetworkSettingsForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["NetworkSettings"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsEmailSettingsForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["EmailSettings"]);
            }                                                                                           

            if (PLCTypeDependentFunctionality.Instance.SupportsNetworkManagementForProjectWindowFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["Management"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsEthernetPort1ForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["EthernetPort1"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsEthernetPort2ForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["EthernetPort2"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsConnectionSettingsForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["Connections"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsWebServerForProjectWindowFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["WebServer"]);
            }

            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionDataRegisterForFAS())
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["ExpansionDataRegister"]);
            }

            // Access control support is queried through the static
            // PLCTypeDependentInstructionUtility with the PLC type passed in, unlike the Instance
            // queries above.
            if (PLCTypeDependentInstructionUtility.SupportsAccessControlForFAS(GlobalFunctions.PLCType))
            {
                functionAreaSettingsNode.Nodes.Add(this.fasNodeCollection["AccessControlSettings"]);
            }

            // Enable / disable the ProjectWindow Tree View fields
            ChangeEditorMode(this.m_MainForm.EditorMode);
        }
        /// <summary>
        /// This function handle the double click for the sub function area setting item.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event.</param>
        private void EditFAS_Click(object sender, EventArgs e)
        {
            // Disabled nodes and nodes without a Tag are ignored; the Tag must be a boxed int,
            // which is passed as the file menu command id to MainController.
            if (trvProjectWindow.SelectedNode.Enabled && null != trvProjectWindow.SelectedNode.Tag)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)trvProjectWindow.SelectedNode.Tag);
            }
        }

        /// <summary>
        /// Rebuilds the custom monitor children from the main program's CustomMonitorList in list
        /// order; when there is no main program nothing is cleared or added.
        /// </summary>
        public void UpdateCustomMonitorData()
        {
            CommonInterfaces.IProgramEditor mainProgram = MainController.Instance.GetMainProgram();

            if (null != mainProgram)
            {
                // ClearCustomMonitorData sets the modified flag when children existed, so a
                // refresh of a non-empty list also marks the project modified.
                ClearCustomMonitorData();
                WindLDR.CommonInterfaces.ICustomMonitorDataList customMonitorList = mainProgram.CustomMonitorList;
                for (int i = 0; i < customMonitorList.Count; ++i)
                {
                    AddCustomMonitorData(customMonitorList[i].CustomName);
                }
            }
        }

        /// <summary>
        /// Help handler of the custom monitor menu item; does nothing.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CustomMonitorMenuItem_HelpClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Invokes the help dialog of custom monitor.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CustomMonitorHelp_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.OperandDataList, 826);
        }

        /// <summary>
        /// Shows the new custommonitor dialog.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void NewCustommonitorDialog_Click(object sender, EventArgs e)
        {
            // Pass empty string
            this.m_MainForm.OpenCustomMonitorDialog(string.Empty);
        }

        /// <summary>
        /// Opens the custom monitor dialog.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CMSIOpen_Click(object sender, EventArgs e)
        {
            // The selected node's Text is the custom monitor name, because AddCustomMonitorData
            // stores only the name and no Tag.
            this.m_MainForm.OpenCustomMonitorDialog(trvProjectWindow.SelectedNode.Text);
        }

        /// <summary>
        /// Deletes the custom monitor data.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CMSIDelete_Click(object sender, EventArgs e)
        {
            string strCMT = xmlResourceManager.GetMLString("IDS_CUSMON_DELETE_CMT", "The custom monitor dialog box {0} will be deleted. Ok to continue?");
            string strTitle = xmlResourceManager.GetMLString("IDS_COSTOM_MONITORS", "Custom Monitors");
            // Deletion goes ahead only on Yes; the main form deletes the data, and this handler
            // does not remove the tree node itself.
            if (System.Windows.Forms.MessageBox.Show(string.Format(strCMT, trvProjectWindow.SelectedNode.Text), strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.m_MainForm.DeleteCustomMonitorData(trvProjectWindow.SelectedNode.Text);
            }
        }

        /// <summary>
        /// Deletes all the custom monitor data.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">parameter e.</param>
        private void CustomMonitorDeleteAll_Click(object sender, EventArgs e)
        {
            //// Delete the custom monitor data
            this.m_MainForm.DeleteAllCustomMonitorData();

            // After the data is deleted the tree children are cleared, which also sets the
            // modified flag if any children were present.
            ClearCustomMonitorData();
        }

        /// <summary>
        /// Renames the custom monitor data.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CMSIRename_Click(object sender, EventArgs e)
        {
            // Both names start as the selected node's text; RenameCustomMonitorData gets the new
            // name by ref, and the value it writes back is not used here.
            string sNewName = trvProjectWindow.SelectedNode.Text;
            string sOldName = trvProjectWindow.SelectedNode.Text;
            this.m_MainForm.RenameCustomMonitorData(sOldName, ref sNewName);
        }

        /// <summary>
        /// Exports one custom monitor data.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CMSIExport_Click(object sender, EventArgs e)
        {
            // The node's text doubles as the export name passed to the main form.
            string filename = trvProjectWindow.SelectedNode.Text;
            this.m_MainForm.ExportCustomMonitorData(filename);
        }

        /// <summary>
        /// Exports all the custom monitor data.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CustomMonitorExport_Click(object sender, EventArgs e)
        {
            this.m_MainForm.ExportAllCustomMonitorData();
        }

        /// <summary>
        /// Imports custom monitor data.
        /// </summary>
        /// <param name="sender">parameter sender.</param>
        /// <param name="e">parameter e.</param>
        private void CustomMonitorImport_Click(object sender, EventArgs e)
        {
            this.m_MainForm.ImportCustomMonitorData();
        }

        /// <summary>
        /// Adds new custom monitor data.
        /// </summary>
        /// <param name="customMonitorFileName">parameter customMonitorFileName.</param>
        public void AddCustomMonitorData(string customMonitorFileName)
        {
            try
            {
                // Custom monitor nodes carry no Tag, so the handlers above identify an entry only
                // by its displayed text.
                Node newCustomMonNode = CreateNewNode();
                newCustomMonNode.Text = customMonitorFileName;
                newCustomMonNode.Image = newCustomMonNode.ImageExpanded  = this.m_imageList.Images["CustomMonitor16"];
                newCustomMonNode.ContextMenu = CustomMonitorSubItem;
                // Nodes are appended, so display order is the order of AddCustomMonitorData calls.
                customMonitorsNode.Nodes.Add(newCustomMonNode);
            }
            catch (System.Exception ex)
            {
                // Any failure while building the node is passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Clears all custom monitor data.
        /// </summary>
        public void ClearCustomMonitorData()
        {
            if (customMonitorsNode != null)
            {
                // Selection moves to the parent before the children are removed, so the tree never
                // keeps a removed child selected.
                trvProjectWindow.SelectedNode = customMonitorsNode;
                if (customMonitorsNode.Nodes.Count > 0)
                {
                    // The modified flag is set for this window's LadderDiagramID only when there
                    // were children to remove; clearing an empty node leaves the flag alone.
                    MainController.Instance.SetModifiedFlag(this.LadderDiagramID, true);
                }
                customMonitorsNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// This function update the Operand Data (Operand Data name) node
        /// </summary>
        private void AddOperandDataBackupName(int itemIndex, string operandDataBackupName)
        {
            try
            {
                if (operandDataNode != null)
                {
                    // The label puts the one-based position before the name, so itemIndex 2 with
                    // name "Init" gives "3 Init".
                    string operandDataName = (itemIndex + 1).ToString() + " " + operandDataBackupName;

                    Node newOperandDataBackupNode = CreateNewNode();
                    newOperandDataBackupNode.Text = operandDataName;
                    newOperandDataBackupNode.ContextMenu = SubDeviceData;
                    // Tag keeps the zero-based list index, which the edit, delete, read, write and
                    // export handlers cast back to int to address LstOperandDataBackup.
                    newOperandDataBackupNode.Tag = itemIndex;
                    newOperandDataBackupNode.Image  = this.m_imageList.Images["CustomMonitor16"];
                    operandDataNode.Nodes.Add(newOperandDataBackupNode);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        private void ClearSubItems(string key)
        {
            // Searches only the direct children of the first root node for the key; the [0] index
            // requires a match to exist, otherwise an IndexOutOfRangeException is thrown.
            Node parent = this.trvProjectWindow.Nodes[0].Nodes.Find(key, false)[0];

            parent.Nodes.Clear();
            // The parent becomes the selected node, so no removed child stays selected.
            this.trvProjectWindow.SelectedNode = parent;
        }

        /// <summary>
        /// Rebuilds the operand data children from the ladder or FBD main program, depending on
        /// IsFBDProgram.
        /// </summary>
        public void UpdateOperandDataNode()
        {
            CommonInterfaces.IProgramEditor program = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                program = this.m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                program = this.m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }

            // The children are cleared only when the PLC type supports device data; otherwise the
            // entries below are appended to whatever children are already there.
            if (PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
            {
                ClearSubItems("Operand Data");
            }

            if (null != program)
            {
                List<WindLDR.CommonInterfaces.IOperandDataBackup> operandDataBackupCollection = program.LstOperandDataBackup;
                int operandDataCount = operandDataBackupCollection.Count;

                for (int i = 0; i < operandDataCount; i++)
                {
                    // Only enabled entries with a non-empty name are listed, and each keeps its
                    // list position, so if only entries 0 and 2 qualify the nodes are "1 …" and "3
                    // …" with tags 0 and 2.
                    if (!string.IsNullOrEmpty(operandDataBackupCollection[i].DataName) && operandDataBackupCollection[i].Enabled)
                    {
                        this.AddOperandDataBackupName(i, operandDataBackupCollection[i].DataName);
                    }
                }
            }  
        }
        /// <summary>
        /// Handles operand data help request
        /// </summary>        
        public void ShowOperandDataBackupHelp()
        {
            WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, HelpFileType.OperandDataList, 844);
        }

        /// <summary>
        /// Handles operand data add/delete/edit/read/write
        /// </summary>        
        private void ShowOperandDataEditForm()
        {
            // The parent Operand Data node has no Tag, so double-clicking it does nothing here.
            if (null != this.trvProjectWindow.SelectedNode.Tag)
            {               
                int index = 0;
                try
                {
                    // A Tag that is not an int falls back to index 0 instead of aborting.
                    index = (int)this.trvProjectWindow.SelectedNode.Tag;
                }
                catch
                {
                    index = 0;
                }
                MainController.Instance.ShowOperandDataEditDialog(index, false);
                // The tree is rebuilt after the dialog closes so added, renamed or disabled
                // entries show up.
                UpdateOperandDataNode();
            }           
        }

        /// <summary>
        /// Clears the Selected flag on every operand data backup of the ladder main program; only
        /// ScreenManager is consulted, not the FBD main circuit diagram.
        /// </summary>
        public void UpdateOperandDataBackupList()
        {
            // clear select status
            WindLDR.CommonInterfaces.RungManagement.ILadder progEdit = this.m_MainForm.ScreenManager.GetMainProgram();
            if (null != progEdit && null != progEdit.LstOperandDataBackup)
            {
                foreach (WindLDR.CommonInterfaces.IOperandDataBackup backup in progEdit.LstOperandDataBackup)
                {
                    backup.Selected = false;
                }
            }
        }

        private void DeviceDataOpenDeviceDataList_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowOperandDataListDialog();
        }

        private void DeviceDataNewDeviceData_Click(object sender, EventArgs e)
        {
            CommonInterfaces.IProgramEditor program = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                program = this.m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                program = this.m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }

            if (null != program)
            {
                // Create a new operand data
                // Find the first available operand data backup index
                int createIndex = 0;
                // Scans for the first entry whose OperandType is invalid or initial-setting data,
                // both treated as free; with types [X, Y, INVALID, …] the result is 2, and with no
                // free entry it ends equal to Count.
                foreach (WindLDR.CommonInterfaces.IOperandDataBackup operandDataBackup in program.LstOperandDataBackup)
                {
                    if (WindLDR.Globals.Enums.EnumOperandTypes.OPERAND_TYPE_INVALID == operandDataBackup.OperandType)
                    {
                        // free one
                        break;
                    }
                    else if (WindLDR.Globals.Enums.EnumOperandTypes.OPERAND_TYPE_INITIAL_SETTING_DATA == operandDataBackup.OperandType)
                    {
                        // free one
                        break;
                    }
                    ++createIndex;
                }

                // If not found
                // Operand data list is full
                if (createIndex >= program.LstOperandDataBackup.Count)
                {                 
                    string xmlError = xmlResourceManager.GetMLString("IDS_OPEBAK_SAVEAS_DATA_OVER");
                    string xmlErrorTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                    System.Windows.Forms.MessageBox.Show(xmlError, xmlErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Open the editor to create
                MainController.Instance.ShowOperandDataEditDialog(createIndex, false);

                // Rebuilding the tree makes the newly created entry appear under Operand Data.
                UpdateOperandDataNode();
            }
        }

        private void DeviceDataDeleteAll_Click(object sender, EventArgs e)
        {
            // Delete the operand data backup
            CommonInterfaces.IProgramEditor program = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                program = this.m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                program = this.m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }

            if (null != program)
            {
                // Set the flag to indicate the file has been modified
                program.DeleteAllOperandBackups();
                // All backups are deleted and the project is flagged modified; the tree children
                // are not rebuilt by this handler.
                MainController.Instance.SetModifiedFlag(-1, true);
            }
        }

        private void DeviceDataHelp_Click(object sender, EventArgs e)
        {
            this.ShowOperandDataBackupHelp();
        }


        private void ProgramHelp_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.OperandDataList, 9999);
        }

        private void ProgSubHelp_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.OperandDataList, 852);
        }

        /// <summary>
        /// This function handles the double Click for the operand data item.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event.</param>
        private void SDDEdit_Click(object sender, EventArgs e)
        {
            this.ShowOperandDataEditForm();
        }

        private void SSDDelete_Click(object sender, EventArgs e)
        {
            // Delete the operand data backup
            CommonInterfaces.IProgramEditor program = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                program = this.m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                program = this.m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            // The selected node's Tag is the zero-based index written by AddOperandDataBackupName;
            // this handler removes that entry and flags the project but does not rebuild the tree.
            program.DeleteOperandBackupAt((int)trvProjectWindow.SelectedNode.Tag);

            // Set the flag to indicate the file has been modified
            MainController.Instance.SetModifiedFlag(-1, true);
        }

        private void SSDWritePLCData_Click(object sender, EventArgs e)
        {
            if (null != trvProjectWindow.SelectedNode.Tag)
            {
                int index = 0;

                try
                {
                    // A Tag that is not an int ends the handler silently, unlike the edit handler
                    // which falls back to index 0.
                    index = (int)trvProjectWindow.SelectedNode.Tag;
                }
                catch
                {
                    return;
                }

                // Ask user is it correct to write the data to PLC
                string xmlConfirm = xmlResourceManager.GetMLString("CONFIRM_WRITE_TO_PLC_0");
                string xmlOperandData = xmlResourceManager.GetMLString("OPERAND_DATA_0");
                // The write starts only when the user confirms with OK.
                if (System.Windows.Forms.MessageBox.Show(xmlConfirm, xmlOperandData, MessageBoxButtons.OKCancel) == DialogResult.OK) 
                {
                    // Writing to the PLC does not set the modified flag, because the project data
                    // is unchanged.
                    this.m_MainForm.WriteOperandDataToPLC(index);
                }
            }
        }

        private void SDDReadPLCData_Click(object sender, EventArgs e)
        {
            if (null != trvProjectWindow.SelectedNode.Tag)
            {
                int index = 0;

                try
                {
                    index = (int)trvProjectWindow.SelectedNode.Tag;
                }
                catch
                {
                    return;
                }

                // Ask user is it correct to read the data from PLC
                string xmlConfirm = xmlResourceManager.GetMLString("CONFIRM_READ_FROM_PLC_0");
                string xmlOperandData = xmlResourceManager.GetMLString("OPERAND_DATA_0");
                if (System.Windows.Forms.MessageBox.Show(xmlConfirm, xmlOperandData, MessageBoxButtons.OKCancel) == DialogResult.OK) 
                {
                    // Reading from the PLC overwrites the project's copy of the entry, so the
                    // modified flag is set after it.
                    this.m_MainForm.ReadOperandDataFromPLC(index);
                    MainController.Instance.SetModifiedFlag(-1, true);
                }
            }
        }

        private void SDDExport_Click(object sender, EventArgs e)
        {
            CommonInterfaces.IProgramEditor program = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                program = this.m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                program = this.m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }

            // The entry at the node's Tag index is handed to a new OperandDataBackupSerializer for
            // CSV export.
            WindLDR.CommonInterfaces.IOperandDataBackup operandDataBackup = program.LstOperandDataBackup[(int)trvProjectWindow.SelectedNode.Tag];
            OperandDataBackupSerializer serializer = new OperandDataBackupSerializer();
            serializer.ExportToCSV(operandDataBackup);
        }

        public void OperandDataEnableDisable(bool isEnable)
        {
            // Looks up "Operand Data" among the first root's direct children and sets Enabled on
            // the first match only; a missing node throws on the [0] access.
            Node[] operandDataNode = trvProjectWindow.Nodes[0].Nodes.Find("Operand Data", false);
            operandDataNode[0].Enabled = isEnable;
        }

        /// <summary>
        /// handles keypress.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">parameter e.</param>
        private void ProjectWindow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a single ASCII letter or digit is forwarded, and only when the active document
            // is a LadderEditorPage; all other keys and documents are ignored here.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]");
            if (regex.IsMatch(e.KeyChar.ToString()) && this.m_MainForm.GetActiveDocument() is LadderEditorPage)
            {
                ((LadderEditorPage)this.m_MainForm.GetActiveDocument()).HandleKeyPress(e.KeyChar);
            }
        }

        public void UpdateCurrentBookmarks()
        {
        }

        /// <summary>
        /// Updates the subroutines bookmarks.
        /// </summary>
        /// <param name="program">parameter Program.</param>
        internal void UpdateBookmarks(WindLDR.CommonInterfaces.RungManagement.IProgram program)
        {
            // The parent node is chosen by program kind: the main program node for a ladder, or
            // the subroutine or macro node found by DisplayText; if that node is not found, or the
            // program is none of these kinds, nothing changes.
            Node parentNode = null;
            if (program is WindLDR.CommonInterfaces.RungManagement.ILadder)
            {
                parentNode = this.mainProgramNode;
            }
            else if (program is WindLDR.CommonInterfaces.RungManagement.ISubroutine)
            {
                WindLDR.CommonInterfaces.RungManagement.ISubroutine pgm = program as WindLDR.CommonInterfaces.RungManagement.ISubroutine;
                Node subNode = FindSubroutineNode(pgm.DisplayText);
                if (subNode == null)
                {
                    return;
                }

                parentNode = subNode;
            }
            else if (program is WindLDR.CommonInterfaces.RungManagement.IUserDefineMacro)
            {
                WindLDR.CommonInterfaces.RungManagement.IUserDefineMacro pgm = program as WindLDR.CommonInterfaces.RungManagement.IUserDefineMacro;
                Node udfbNode = FindUserDefineMacroNode(pgm.DisplayText);
                if (udfbNode == null)
                {
                    return;
                }

                parentNode = udfbNode;
            }

            if (parentNode != null)
            {
                // All bookmark children of the chosen parent are removed before being rebuilt from
                // the program.
                parentNode.Nodes.Clear();

                // The selected node's Name is remembered so the selection can be found again after
                // the rebuild, since bookmark nodes are recreated and their Name is "bookmark"
                // plus the index.
                string name = null;
                if (trvProjectWindow.SelectedNode != null)
                {
                    name = trvProjectWindow.SelectedNode.Name;
                }

                if (program == null)
                {
                    return;
                }

                // Bookmark indices 0 to 255 are checked, and only set bookmarks whose comment is
                // not null become nodes.
                for (int i = 0; i < 256; ++i)
                {
                    bool isBooksmarkSet = program.GetBookmarkStatus((uint)i);
                    string comment = program.GetBookmarkComment((uint)i);
                    if (isBooksmarkSet && comment != null)
                    {
                        AddBookmarkData(parentNode, i, comment);
                    }
                }

                // BookmarksUpdated is cleared after the rebuild, marking the tree as matching the
                // program's bookmarks.
                program.BookmarksUpdated = false;

                if (name != null)
                {
                    // The remembered Name is searched across the whole tree, and the first match
                    // becomes the selected node again.
                    var nodes = trvProjectWindow.Nodes.Find(name, true);
                    if (nodes.Length > 0)
                    {
                        trvProjectWindow.SelectedNode = nodes[0];
                    }
                }
            }
        }

        /// <summary>
        /// Updates the programs' bookmarks.
        /// </summary>
        public void UpdateAllBookmarks()
        {
            // Rebuilds bookmark nodes for every program in the main ladder's AllPrograms.
            IEnumerable<IProgram> programList = this.m_MainForm.ScreenManager.GetMainProgram().AllPrograms;

            foreach (IProgram program in programList)
            {
                this.UpdateBookmarks(program);
            }
        }

        /// <summary>
        /// Clears bookmark data.
        /// </summary>
        private void ClearBookmarkData(Node parentNode)
        {
            // The parent is selected before its children are removed, so no removed bookmark node
            // stays selected.
            if (parentNode != null)
            {
                trvProjectWindow.SelectedNode = parentNode;
                parentNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// Adds bookmark data.
        /// </summary>
        /// <param name="bookmarkIndex">parameter bookmarkIndex.</param>
        private void AddBookmarkData(Node currentBookmarksNode, int bookmarkIndex, string displayString)
        {
            if (currentBookmarksNode != null)
            {
                // Define node tags that we want to use with the Bookmarks. By adding a new node,
                // sorting in ascending order we effectively sort the bookmarks. However, we also need 
                // to be able to reference each bookmark. Use the tags to do this.
                Node newBookmarkNode = CreateNewNode();
                newBookmarkNode.Text = displayString;
                // Indices 0 to 9 use the image keyed by their digit; index 10 and above all share
                // the image at position 10 of the list.
                if (bookmarkIndex < 10)
                {
                    newBookmarkNode.Image = this.m_imageList.Images[bookmarkIndex.ToString()];
                }
                else
                {
                    newBookmarkNode.Image = this.m_imageList.Images[10];
                }

                // Tag stores the index as a string, which the bookmark handlers parse back with
                // UInt16.Parse, and Name gets the "bookmark" prefix for the selection lookup.
                newBookmarkNode.Tag = bookmarkIndex.ToString();
                newBookmarkNode.Name = "bookmark" + bookmarkIndex.ToString();

                newBookmarkNode.ContextMenu = CMBookmark;

                // Keeps children sorted by index: with existing tags 2 and 7, adding 5 inserts at
                // position 1, adding 7 only replaces that node's text and drops the new node, and
                // adding 9 falls through to the append below.
                for (int i = 0; i < currentBookmarksNode.Nodes.Count; ++i)
                {
                    if (bookmarkIndex < UInt16.Parse(currentBookmarksNode.Nodes[i].Tag.ToString()))
                    {
                        currentBookmarksNode.Nodes.Insert(i, newBookmarkNode);
                        return;
                    }
                    else if (UInt16.Parse(currentBookmarksNode.Nodes[i].Tag.ToString()) == bookmarkIndex)
                    {
                        currentBookmarksNode.Nodes[i].Text  = displayString;
                        return;
                    }
                }

                currentBookmarksNode.Nodes.Add(newBookmarkNode);
                return;
            }
        }

        /// <summary>
        /// Returns the export project menu strip.
        /// </summary>
        /// <returns>Context menu strip.</returns>
        private ContextMenuStrip GetExportProjectMenuStrip()
        {
            // The menu strip is built only in debug mode; outside it the field is returned as it
            // stands, which can be null.
            WindLDROptionsData windLDROption = WindLDROptionsData.Instance;

            if (GlobalFunctions.IsInDebugMode)
            {
                // The strip is rebuilt when the language changed so the menu text is loaded again
                // from the localized resources.
                if (this.exportProjectMenuStrip == null || windLDROption.IsLanguageChanged)
                {
                    this.exportProjectMenuStrip = new ContextMenuStrip();

                    ToolStripMenuItem exportProject = new ToolStripMenuItem(
                        this.xmlResourceManager.GetMLString("EXPORT_PROJECT_0", "Export &Project"),
                        null,
                        new EventHandler(this.ExportProject_Click),
                        "exportProject");
                    
                    this.exportProjectMenuStrip.Items.Add(exportProject);
                }
            }
            return exportProjectMenuStrip;
        }

        /// <summary>
        /// This function handles the Reset for the bookmark item.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event.</param>
        private void BookmarkReset_Click(object sender, EventArgs e)
        {
            // The parent's TagString holds the program index; null or empty gives -1, and any
            // other value must be numeric or Int32.Parse throws.
            string programKind = trvProjectWindow.SelectedNode.Parent.TagString; // nullable
            // The bookmark index comes from the node's Tag string written by AddBookmarkData.
            uint index = UInt16.Parse(trvProjectWindow.SelectedNode.Tag.ToString());

            int programIndex = -1;
            if (!String.IsNullOrEmpty(programKind))
            {
                programIndex = Int32.Parse(programKind);
            }

            // If no program matches the index, nothing is deleted and the flag is not set.
            IProgram program = m_MainForm.ScreenManager.GetProgram(programIndex);
            if (program == null)
            {
                return;
            }

            // After the bookmark is deleted the owning program's nodes are rebuilt, and the active
            // document is repainted so its display matches.
            program.DeleteBookmarkData(index);
            UpdateBookmarks(program);

            if (this.m_MainForm.GetActiveDocument() != null)
            {
                ((Control)this.m_MainForm.GetActiveDocument()).Invalidate();
            }
            // The modified flag is set for the program index parsed from the parent node.
            MainController.Instance.SetModifiedFlag(programIndex, true);
        }

        /// <summary>
        /// This function handles the Jump To Bookmark for the bookmark item.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event.</param>
        private void BookmarkJumpTo_Click(object sender, EventArgs e)
        {
            // Index and program are read from the tree the same way as in the reset handler; the
            // jump itself is done by MainController.
            uint index     = UInt16.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
            string programKind = trvProjectWindow.SelectedNode.Parent.TagString; // nullable

            int programIndex = -1;
            if (!String.IsNullOrEmpty(programKind))
            {
                programIndex = Int32.Parse(programKind);
            }

            MainController.Instance.JumpToBookmark(index, programIndex);
        }

        /// <summary>
        /// This function handles the Rename for the bookmark item.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event.</param>
        private void BookmarkRename_Click(object sender, EventArgs e)
        {
            uint index = UInt16.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
            string programKind = trvProjectWindow.SelectedNode.Parent.TagString; // nullable

            int programIndex = -1;
            if (!String.IsNullOrEmpty(programKind))
            {
                programIndex = Int32.Parse(programKind);
            }

            // A new dialog manager is created for each rename; the index and comment are passed by
            // ref so the dialog starts from the current comment.
            WindLDR.CommonInterfaces.DialogManager.IDialogManager bookmarkDialogManager = new WindLDR.DialogManager.dialogManager();
            IProgram program = m_MainForm.ScreenManager.GetProgram(programIndex);

            int iref = (int)index;
            string bookMarkComment = program.GetBookmarkComment(index);
            bool didRename = bookmarkDialogManager.ShowEditBookmarkDialog(
                m_MainForm,
                program,
                ref iref,
                ref bookMarkComment,
                false,
                true);

            // The modified flag is set whether or not the dialog reports a rename.
            MainController.Instance.SetModifiedFlag(programIndex, true);
            // Only a confirmed rename rebuilds this program's bookmark nodes and then all program
            // nodes.
            if (didRename)
            {
                this.UpdateBookmarks(program);
                UpdateAllProgramNodes();
            }
        }

        /// <summary>
        /// Handles bookmark help request
        /// </summary>
        /// <param name="sender">parameter e.</param>
        /// <param name="e">parameter e.</param>
        private void BookmarkHelp_Click(object sender, EventArgs e)
        {
            // With no active child control the bookmark help topic opens; otherwise help follows
            // the selected tree node.
            if (this.ActiveControl == null)
            {
                WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, HelpFileType.OperandDataList, 830);
            }
            else
            {
                this.ShowHelpForSelectdNode();
            }
        }

    }/// end class
}/// end namespace
