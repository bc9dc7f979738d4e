/*
 * Handles the controller's PLC-facing commands: opening and closing the PLC link, start, stop and
 * clear commands, force and set/reset of the selected ladder element or function block during
 * monitoring or simulation, monitor dialogs, custom-monitor import and export, and cross-reference
 * refreshes. Commands that talk to the PLC follow one pattern. MakeConnectionWithPLC builds or
 * reuses the shared connection and protocol fields and opens the link, the command then runs on
 * protocol, and CloseConnectionWithPLC closes the link. Element-level commands read the selection
 * from the active editor, taking the FBD path when GlobalFunctions.IsFBDProgram() is true and the
 * ladder path otherwise, and they skip commented rungs. Force and set/reset requests go through
 * the shared monitorSimulationManager, and the force methods keep the shared
 * isSetResetOptionEnabled flag in step with them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.PLCCommunication;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using MessageHandler;
using WindLDR.Globals.Registry;
using WindLDR.DialogManager;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Serialization.V10;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Forms;
using WindLDR.CommonInterfaces.Tools;
using DevComponents.DotNetBar;
using WindLDR.DataClasses.Instructions;
using WindLDR.EDS;
using Messagehandler.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungInterfaces;
using WindLDR.UIManager.ScriptManager;

using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.PropertySheetManager;
using WindLDR.DataClasses.PanelControlData;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.GlobalPropertySheetManager;
using WindLDR.ScriptManager;
using WindLDR.CommonInterfaces.ConfigurationManagement;
using WindLDR.Data.POU;
using WindLDR.FBDDataClasses.ProjectOrgUnit;
using WindLDR.PLCDataFileManagement;
using WindLDR.UIControlManager;
using WindLDR.FBCommonInterfaces;
using WindLDR.FBD.PropertySheetManager;
using DevComponents.DotNetBar.Rendering;
using WindLDR.FBDCRUtility;
using WindLDR.CrossReference;
using FBD;
using TCE;
using ScriptRun = WindLDR.Serialization.ScriptRun;
using WindLDR.DataClasses.LanguageManager;
using WindLDR.PLCDataFileManagement.KeepRelay;
using WindLDR.Serialization.FC6AReadWrite;
using WindLDR.NV4Converter;

using System.Linq;

namespace WINDLDR
{
    public partial class MainController
    {

        #region Command Event Handler

        /// <summary>
        /// Opens a PLC link, shows the AS-Interface master configuration dialog through a monitor
        /// manager built on that link, and then closes the link. If the link cannot be made, the
        /// method returns before any dialog is created.
        /// </summary>
        private void ShowASInterfaceMasterDialog()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            dialogManager diagManager = new dialogManager();
            // The monitor manager is built on the protocol that MakeConnectionWithPLC has just
            // set. The dialog therefore works through the freshly opened link rather than through
            // the shared monitorSimulationManager.
            IMonitorSimulationManager MonitorSimulationMgr = new MonitorSimulationManager.MonitorSimulationMgr(protocol);
            diagManager.ShowConfigureASInterfaceMasterDialog(MonitorSimulationMgr);

            // The link is closed only after the dialog call returns, so anything the dialog sends
            // uses the open connection.
            if (connection != null)
            {
                CloseConnectionWithPLC();
            }
        }

     

        /// <summary>
        /// Routes a double-click in monitor or simulation to one of three actions: a force toggle,
        /// a set/reset toggle, or the monitor instruction dialog. The choice depends on the editor
        /// type, the selected element and the global force state.
        /// </summary>
        public void HandleDoubleClickEventForMonitorSimulation()
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                ICircuitDiagramView FBDView = mainForm.FBDScreenManager.GetSelectedView(-1);
                FBDView.GetSelectedElements();
                CommonInterfaces.FBCommonInterfaces.IFunctionBlock functionBlock = FBDView.GetSelectedCircuitElement().AsFunctionBlock;
                string allocationNumber = functionBlock.GetDeviceAddress();
                Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                // Only input and output device blocks can be force-toggled here. Set, reset and
                // rising-pulse blocks always get the set/reset toggle, and every other block type
                // ignores the double-click.
                if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.InputDevice || functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.OutputDevice)
                {
                    // Device blocks react only in monitor mode on a PLC that supports forcing. In
                    // any other mode, double-clicking a device block does nothing.
                    if (mainForm.EditorMode == Enums.EnumEditorMode.Monitor && mainForm.ForceSupported)
                    {
                        // CurrentValue[1] is read as the force state. A value of 0 falls through
                        // to set/reset, 1 leads to ForceOff, and any other non-zero value leads to
                        // ForceOn, so a forced point flips between on and off. The toggle applies
                        // only while GlobalObjects.ForceStatus equals 3.
                        if (Objects.GlobalObjects.ForceStatus == 3 && functionBlock.CurrentValue[1] != 0)
                        {
                            if (functionBlock.CurrentValue[1] == 1)
                                monitorSimulationManager.ForceOff(allocationNumber);
                            else
                                monitorSimulationManager.ForceOn(allocationNumber);
                        }
                        else
                        {
                            SetResetSelectedBlock(functionBlock);
                        }
                    }
                }
                else if(functionBlock.FunctionBlockType== FBD.CommonEnumerations.FBType.SetInstruction || functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.ResetInstruction || functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.RisingPulse)
                {
                    SetResetSelectedBlock(functionBlock);
                }
                
            }
            else
            {
                // The ladder path reads the current rung and the element selected on the active
                // ladder page. The cast requires the active document to be a LadderEditorPage.
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                int rungIndex = ladder.CurrentRungIndex;
                IRung currentRung = ladder.GetRung(rungIndex);
                IRungElement currentElement = mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);

                // Commented rungs are ignored, as are an empty selection, wires (LineElement) and
                // box elements, all returning without any action.
                if (currentRung.IsRungCommented())
                {
                    return;
                }
                if (currentElement == null || currentElement is LineElement || currentElement is BoxElement)
                {
                    return;
                }
                // Single-input elements get either the force toggle or the monitor manager's own
                // double-click handling. Every other element type opens the monitor instruction
                // dialog.
                if (currentElement is SingleInputElement)
                {
                    string currentAllocationNumber = currentElement.GetOperand(0).AllocationNumber;
                    Enums.EnumOperandTypes currentOperandType = GlobalFunctions.GetOperandType(currentAllocationNumber);
                    // The force toggle applies only to input and output relays, while ForceStatus
                    // is 3 and forcing is supported. For example, a forced input whose
                    // CurrentValue[1] is 1 is forced off, and the early return skips the default
                    // handling.
                    if (Globals.Objects.GlobalObjects.ForceStatus == 3 && mainForm.ForceSupported)
                    {
                        if (currentOperandType == Enums.EnumOperandTypes.InputRelay || currentOperandType == Enums.EnumOperandTypes.OutputRelay)
                        {
                            if (currentElement.CurrentValue[1] != 0)
                            {
                                if (currentElement.CurrentValue[1] == 1)
                                    monitorSimulationManager.ForceOff(currentAllocationNumber);
                                else
                                    monitorSimulationManager.ForceOn(currentAllocationNumber);
                                return;
                            }
                        }
                    }
                    // Reached when forcing does not apply or when the operand is not currently
                    // forced.
                    monitorSimulationManager.HandleDoublClickEvent();
                }
                else 
                {
                    ShowMonitorInstructionDialog();
                }
            }
        }

        /// <summary>
        /// Toggles a block based on CurrentValue[0]. A value of 1 sends reset (false) and 0 sends
        /// set (true); any other value leaves the block unchanged.
        /// </summary>
        private void SetResetSelectedBlock(CommonInterfaces.FBCommonInterfaces.IFunctionBlock entity)
        {
            if (entity.CurrentValue[0] == 1)
            {
                SetResetSelectedBlockElement(entity, false);
            }
            else if (entity.CurrentValue[0] == 0)
            {
                SetResetSelectedBlockElement(entity, true);
            }
        }

        /// <summary>
        /// Enables and shows, or disables and hides, a single sub-item of a menu button by key. A
        /// key that is not present is ignored without error.
        /// </summary>
        public void ShowHideContextMenuItem(ButtonItem parentItem, string key, bool enableFlag)
        {
            if (parentItem.SubItems.Contains(key))
            {
                parentItem.SubItems[key].Enabled = enableFlag;
                parentItem.SubItems[key].Visible = enableFlag;
            }
        }

        /// <summary>
        /// Writes "1" for set (value true) or "0" for reset to the operand of the selected FBD
        /// block or ladder coil, using the monitor manager.
        /// </summary>
        public void SetResetSelectedRungElement(bool value)
        {
         
            if (GlobalFunctions.IsFBDProgram())
            {
                CommonInterfaces.FBCommonInterfaces.IFunctionBlock entity = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedCircuitElement().AsFunctionBlock;
                string allocationNumber = entity.GetDeviceAddress();
                Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                // Operands of type N or NIT are never written on either path.
                if (Enums.EnumOperandTypes.N != operandType && Enums.EnumOperandTypes.NIT != operandType)
                {
                    string updateVal = string.Empty;
                    // In FBD, the value is written only when the block reports a parameter that is
                    // valid in simulation. However, isSetResetOptionEnabled is set to true for
                    // every non-N/NIT operand, whether or not a write happened.
                    if (entity.IsValidParameterInSimulation)
                    {
                        updateVal = value ? "1" : "0";
                        monitorSimulationManager.WriteOperandNewValue(allocationNumber, 1, updateVal, true);
                    }
                    isSetResetOptionEnabled = true;
            }
            }
            else
            {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int rungIndex = ladder.CurrentRungIndex;
            IRung rung = ladder.GetRung(rungIndex);
            // A commented rung or an empty selection returns without writing anything.
            if (rung.IsRungCommented())
            {
                return;
            }
            IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            if (rungElement == null)
            {
                return;
            }

            // Only the set and reset coils and their pulse, all-set and all-reset variants are
            // written. Other coil types, and elements that are not coils, fall through the switch
            // with no action.
            int elemType = rungElement.GetCoilType();
            switch (elemType)
            {
                case (int)CoilTypes.SET:
                case (int)CoilTypes.RESET:
                case (int)CoilTypes.RESET_ALLSET:
                case (int)CoilTypes.RESET_ALLRESET:
                case (int)CoilTypes.SET_PULSE:
                case (int)CoilTypes.RESET_PULSE:
                    {
                        string allocationNumber = rungElement.GetOperand(0).AllocationNumber;
                        Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                        if (Enums.EnumOperandTypes.N != operandType && Enums.EnumOperandTypes.NIT != operandType)
                        {
                            string updateVal = value ? "1" : "0";
                            monitorSimulationManager.WriteOperandNewValue(allocationNumber, 1, updateVal, true);
                        }
                    }
                    break;
            }
            }
        }

        /// <summary>
        /// Returns the element selected on the active ladder page. It returns null when
        /// allowCommentedRungs is false and the current rung is commented. The active document must
        /// be a LadderEditorPage, or the cast throws.
        /// </summary>
        public IRungElement GetSelectedRungElement(bool allowCommentedRungs)
        {
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            int index = mainProgram.CurrentRungIndex;
            IRung selectedRung = mainProgram.GetRung(index);
            if (!allowCommentedRungs)
            {
                if (selectedRung.IsRungCommented())
                {
                    return null;
                }
            }
            return mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
        }

        /// <summary>
        /// Applies force on, force off or release to the operand of the selected element. It does
        /// nothing at all when the connected PLC does not support forcing.
        /// </summary>
        public void ExecuteForceCommand(Enums.ForceStatus forceStatus)
        {
            if (!mainForm.ForceSupported)
                return;
            string alocNo = string.Empty;

            // FBD blocks are forced by their device address, with no check on the operand type.
            if (GlobalFunctions.IsFBDProgram())
             {
                CommonInterfaces.FBCommonInterfaces.IFunctionBlock entity = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedCircuitElement().AsFunctionBlock;
                string allocationNumber = entity.GetDeviceAddress();
                ExecuteForceStatus(forceStatus, allocationNumber);
            }
            else
            {
                // Passing false makes a selection on a commented rung count as no selection, so
                // nothing is forced.
                IRungElement selectedRungElement = GetSelectedRungElement(false);
                if (selectedRungElement == null)
                    return;

                alocNo = selectedRungElement.GetOperand(0).AllocationNumber;
                Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(alocNo);

                // In the ladder branch only input and output relays are forced. Any other operand
                // type returns without a request being sent.
                if ((operandType == Enums.EnumOperandTypes.InputRelay || operandType == Enums.EnumOperandTypes.OutputRelay)
                     || (GlobalFunctions.IsFBDProgram()))
                {
                    ExecuteForceStatus(forceStatus, alocNo);
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Force on and force off set isSetResetOptionEnabled to false, and release sets it to
        /// true. The flag therefore stays false for as long as a point is held by a force issued
        /// here. ForceStatus values not listed do nothing.
        /// </summary>
        private static void ExecuteForceStatus(Enums.ForceStatus forceStatus, string allocationNumber)
        {
            switch (forceStatus)
            {
                case Enums.ForceStatus.ForceON:
                    monitorSimulationManager.ForceOn(allocationNumber);
                    isSetResetOptionEnabled = false;
                    break;
                case Enums.ForceStatus.ForceOFF:
                    monitorSimulationManager.ForceOff(allocationNumber);
                    isSetResetOptionEnabled = false;
                    break;
                case WindLDR.Globals.Enums.ForceStatus.ReleaseAllForceSelectedRungElement:
                    monitorSimulationManager.ForceRelease(allocationNumber);
                    isSetResetOptionEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Opens the monitor dialog for the selected ladder element. It returns without a dialog
        /// for a commented rung, an empty selection, set/reset coil variants and MCR.
        /// </summary>
        public void ShowMonitorInstructionDialog()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int rungIndex = ladder.CurrentRungIndex;
            IRung currentRung = ladder.GetRung(rungIndex);
            // The selection is read before the commented-rung check, but since both failures
            // return, the order does not change the outcome.
            IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            if (currentRung.IsRungCommented())
            {
                return;
            }

            if (rungElement == null)
            {
                return;
            }

            int coilType = rungElement.GetCoilType();
            switch (coilType)
            {
                case (int)CoilTypes.SET:
                case (int)CoilTypes.RESET:
                case (int)CoilTypes.RESET_ALLSET:
                case (int)CoilTypes.RESET_ALLRESET:
                case (int)CoilTypes.SET_PULSE:
                case (int)CoilTypes.RESET_PULSE:
                case (int)CoilTypes.MCR:
                    break;
                default:
                    dialogManager diagManager = new dialogManager();
                    int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    // The dialog receives the symbol table of the active diagram together with the
                    // selected element and the shared monitor manager.
                    ISymbolTable allocationNumberList = mainForm.TagManager.GetSymbolTable(diagramId);
                    commandHandler.ShowMonitorInstructionDialog(mainForm, monitorSimulationManager, rungElement, allocationNumberList);
                    break;
            }
        }

        /// <summary>
        /// The batch monitor opens only once a monitor manager exists; before that, the command
        /// does nothing.
        /// </summary>
        public void ShowBatchMonitor()
        {
            if (monitorSimulationManager != null)
            {
                commandHandler.ShowBatchMonitor(mainForm, monitorSimulationManager);
            }
        }

        /// <summary>
        /// As with the batch monitor, the slave monitor dialog needs an existing monitor manager
        /// and is skipped otherwise.
        /// </summary>
        private void ShowMonitorASInterfaceSlaveDialog()
        {
            if (monitorSimulationManager != null)
            {
                dialogManager diagManager = new dialogManager();
                diagManager.ShowMonitorASInterfaceSlavesDialog(mainForm, monitorSimulationManager);
            }
        }

        /// <summary>
        /// Rewrites each operand's allocation number in every rung of the subroutine to the form
        /// returned by GlobalFunctions.ConvertToLanguageSpecificAllocationNumber, storing the
        /// result back into the operand.
        /// </summary>
        private void UpdateOperandStructsforSubroutine(IProgram subroutineProgram)
        {
            for (int i = 0; i < subroutineProgram.GetRungCount(); ++i)
            {
                IRung rung = subroutineProgram.RungList[i];
                for (int j = 0; j < rung.RungElementList.Count; j++)
                {
                    foreach (IRungElement rungElement in rung.RungElementList)
                    {
                        for (int k = 0; k < rungElement.GetNoOfOperands(); k++)
                        {
                            string allocationNumber = rungElement.GetOperand(k).AllocationNumber;
                            // Both branches apply the same conversion, so the PLC type does not
                            // change the result.
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_16IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_20IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_24IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_32IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart_ExpressionUnit)
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                            else
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same allocation-number conversion to every operand in every rung of the main
        /// ladder.
        /// </summary>
        private void UpdateOperandStructs(ILadder ladder)
        {
            for (int i = 0; i < ladder.GetRungCount(); ++i)
            {
                IRung rung = ladder.RungList[i];
                for (int j = 0; j < rung.RungElementList.Count; j++)
                {
                    foreach (IRungElement rungElement in rung.RungElementList)
                    {
                        for (int k = 0; k < rungElement.GetNoOfOperands(); k++)
                        {
                            string allocationNumber = rungElement.GetOperand(k).AllocationNumber;
                            // As in the subroutine version, both branches run identical code
                            // whatever the PLC type.
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_16IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_20IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_24IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_32IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart_ExpressionUnit)
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                            else
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                        }
                    }
                }
            }
        }        

        internal virtual void UnregisterDelUsedForArrangeFB()
        {

        }

        /// <summary>
        /// Sets isPLCChangedFromSamePLCType to true only when the old and new PLC give the same
        /// answer to all five family tests below. The first test that differs sets it to false. For
        /// example, two types that both report IsFC5A true and every other test false yield true.
        /// </summary>
        private void CheckIfPlcChangedWithinSamePLCType(IPlc oldIPlC, IPlc newPLC)
        {
            if (oldIPlC.GetPLCType().IsFC6A() != newPLC.GetPLCType().IsFC6A())
            {
                isPLCChangedFromSamePLCType = false;
            }
            else if (oldIPlC.GetPLCType().IsFT1A() != newPLC.GetPLCType().IsFT1A())
            {
                isPLCChangedFromSamePLCType = false;
            }
            else if (oldIPlC.GetPLCType().IsFC5A() != newPLC.GetPLCType().IsFC5A())
            {
                isPLCChangedFromSamePLCType = false;
            }
            else if (oldIPlC.GetPLCType().IsFC4A() != newPLC.GetPLCType().IsFC4A())
            {
                isPLCChangedFromSamePLCType = false;
            }
            else if (oldIPlC.GetPLCType().IsOpenNet() != newPLC.GetPLCType().IsOpenNet())
            {
                isPLCChangedFromSamePLCType = false;
            }
            else
            {
                isPLCChangedFromSamePLCType = true;
            }
        }

        private void CheckFBDApplicationModeAndCreateEditor()
        {
        }
        

        /// <summary>
        /// Method for updating multilingual strings present in QAT and System buttons
        /// </summary>
        public void UpdateQATDisplayForMultilingual()
        {
            // Each caption is read from the default XML resource manager by key. Running this
            // after a language change replaces the ribbon's minimize and maximize texts and the
            // quick access toolbar menu texts.
            XMLResourceManager resManagerInstnce = XMLResourceManager.Default;
            mainForm.ribbonMain.SystemText.MaximizeRibbonText = resManagerInstnce.GetMLString("SYSTEXT_MAXIMIZE_RIBBON");
            mainForm.ribbonMain.SystemText.MinimizeRibbonText = resManagerInstnce.GetMLString("SYSTEXT_MINIMIZE_RIBBON");
            mainForm.ribbonMain.SystemText.QatAddItemText = resManagerInstnce.GetMLString("SYSTEXT_QAT_ADD_ITEM");
            mainForm.ribbonMain.SystemText.QatCustomizeMenuLabel = resManagerInstnce.GetMLString("SYSTEXT_QAT_CUSTOMIZE_MENU_LABEL");
            mainForm.ribbonMain.SystemText.QatCustomizeText = resManagerInstnce.GetMLString("SYSTEXT_QAT_CUSTOMIZE_TEXT");
            mainForm.ribbonMain.SystemText.QatPlaceAboveRibbonText = resManagerInstnce.GetMLString("SYSTEXT_QAT_PLACE_ABOVE_RIBBON");
            mainForm.ribbonMain.SystemText.QatPlaceBelowRibbonText = resManagerInstnce.GetMLString("SYSTEXT_QAT_PLACE_BELOW_RIBBON");
            mainForm.ribbonMain.SystemText.QatRemoveItemText = resManagerInstnce.GetMLString("SYSTEXT_QAT_REMOVE_ITEM");
        }

        private void ShowCommunicationErrorDialog()
        {
            commandHandler.ShowCommunicationErrorDialog(mainForm);
        }

        /// <summary>
        /// Opens a link, sends the start command with 2000 as its argument, closes the link, and
        /// then drops both connection and protocol.
        /// </summary>
        private void StartPLC()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.StartPLC(2000);
            }

            CloseConnectionWithPLC();

            // Clearing both fields means the next MakeConnectionWithPLC creates a new connection
            // and looks up the protocol again for the current PLC type.
            connection = null;
            protocol = null;
        }

        /// <summary>
        /// Follows the same pattern as StartPLC but sends the stop command, and likewise discards
        /// connection and protocol afterwards.
        /// </summary>
        private void StopPLC()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.StopPLC(2000);
            }

            CloseConnectionWithPLC();

            connection = null;
            protocol = null;
        }

        /// <summary>
        /// Unlike StartPLC and StopPLC, this keeps the connection and protocol fields after
        /// closing. A later MakeConnectionWithPLC reuses them if the connection type has not
        /// changed.
        /// </summary>
        private void ClearError()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.ClearError();
            }
            CloseConnectionWithPLC();
        }

        /// <summary>
        /// Sends the clear-all-data command over a freshly opened link. Like ClearError, it keeps
        /// the fields after closing.
        /// </summary>
        private void ClearAllData()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.ClearAllData();
            }
            if (connection != null)
            {
                CloseConnectionWithPLC();
            }
        }

     

        /// <summary>
        /// Returns true once a connection of the selected type is open and the protocol's handshake
        /// with the PLC succeeds, and false on any failure. After a refused or throwing handshake,
        /// it also closes the link and clears both connection and protocol.
        /// </summary>
        public bool MakeConnectionWithPLC()
        {
            if (GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet)
            {
                // For Ethernet without a fixed IP, the user first picks the address in a modal
                // dialog. Cancelling aborts before any connection object is touched.
                if (!GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP)
                {
                    Form monitorPortSelect = new IPAddressSettings();
                    monitorPortSelect.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult result = monitorPortSelect.ShowDialog();
                    // The form is disposed explicitly, because a form shown with ShowDialog is not
                    // disposed when it closes.
                    monitorPortSelect.Dispose();

                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            IConnectionManager connectionManager = new ConnectionManager();
            // An existing connection is reused only while its type matches the settings. Otherwise
            // the old link is closed and both fields are cleared before a new connection is made,
            // so the new link never pairs with the previous protocol.
            if (connection == null || connection.ConnectionType != Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType)
            {
                ResetConnectionAndProtocol();
                connection = connectionManager.GetConnection(Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType);
            }
            if (connection != null)
            {
                if (protocol == null)
                {
                    // The protocol is looked up from the current PLC type and kept across calls
                    // until something clears the field.
                    protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
                }

                if (protocol == null)
                {
                    return false;
                }

                // If Open fails, the method returns false without clearing the fields, so the next
                // call tries the same objects again.
                if (!connection.Open(true))
                {
                    return false;
                }

                // Any exception from the handshake is caught and handled exactly like a refused
                // handshake.
                try
                {
                    if (!protocol.MakeConnectionWithPLC())
                    {
                        CloseConnectionWithPLC();
                        connection = null;
                        protocol = null;
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch
                {
                    CloseConnectionWithPLC();
                    connection = null;
                    protocol = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when there is no connection to close; otherwise it returns whatever
        /// connection.Close reports. The connection and protocol fields are left untouched.
        /// </summary>
        public bool CloseConnectionWithPLC()
        {
            bool isConnectionClosed = true;
            if (connection != null)
            {
                isConnectionClosed = connection.Close();
            }
            return isConnectionClosed;
        }

        /// <summary>
        /// Closes the link and clears both fields, which forces the next MakeConnectionWithPLC to
        /// build a fresh connection and protocol.
        /// </summary>
        protected void ResetConnectionAndProtocol()
        {
            CloseConnectionWithPLC();
            connection = null;
            protocol = null;
        }

        private void ShowPLCStatusDialog()
        {
            // The status dialog receives the current editor mode and the shared monitor manager.
            commandHandler.ShowPLCStatusDialog(mainForm, mainForm.EditorMode, monitorSimulationManager);
        }

        public Int32 SelectCoilFromDialog(Char keyChar)
        {
            // Returns the value chosen in the coil selection dialog that commandHandler opens for
            // the typed key character.
            Int32 value = commandHandler.SelectCoilFromDialog(keyChar);
            return value;
        }

        /// <summary>
        /// Shows the text object editor at the given location and returns the dialog's Text
        /// whatever the dialog result, so a cancelled dialog still returns its current text. Only
        /// OK marks the FBD view as modified.
        /// </summary>
        public string ShowTextObjectDialog(Point location, string text, out DialogResult textObjectDialogResult)
        {

            TextObjectDialog textObjectDialog = new TextObjectDialog(text);
            textObjectDialog.Location = new Point(location.X, location.Y);
            textObjectDialogResult = textObjectDialog.ShowDialog();

            if (DialogResult.OK == textObjectDialogResult)
            {
                mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
            }

            text = textObjectDialog.Text;
            location = textObjectDialog.Location;

            return text;
        }

        public void DeleteCustomMonitorData()
        {
            // Deletes the custom monitor named by CustomMonitorName and marks the project as
            // modified.
            commandHandler.DeleteCustomMonitorData(CustomMonitorName);
            MainController.Instance.SetModifiedFlag(-1, true);
        }

        public void DeleteAllCustomMonitorData()
        {
            // Deletes every custom monitor and marks the project as modified, whether or not any
            // existed.
            commandHandler.DeleteAllCustomMonitorData();
            MainController.Instance.SetModifiedFlag(-1, true);
        }

        internal void RenameCustomMonitorData()
        {
            string oldCustomName = CustomMonitorName;
            // An empty name from the rename dialog means no change, so CustomMonitorName and the
            // modified flag stay as they were.
            string NewCustomName = commandHandler.RenameCustomMonitorData(CustomMonitorName);
            if (!NewCustomName.Equals(string.Empty))
            {
                CustomMonitorName = NewCustomName;
                MainController.Instance.SetModifiedFlag(-1, true);
            }            
        }

        /// <summary>
        /// Writes every custom monitor of the current program editor to the chosen CSV file.
        /// Cancelling the save dialog writes nothing.
        /// </summary>
        public void ExportAllCustomMonitor()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "CSV (*.csv)|*.CSV";
            saveDialog.FilterIndex = 1;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                IProgramEditor programEditor = GetProgramEditor();
                ISerializer serializer = new LadderSerialiser();
                serializer.ExportAllCustomMonitorData(saveDialog.FileName, programEditor.CustomMonitorList);
            }
        }

        /// <summary>
        /// Reads custom monitors from a CSV file and appends them to the current editor's list. It
        /// then calls SaveCustomMonitorData and marks the project as modified.
        /// </summary>
        public void ImportCustomMonitor()
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "CSV (*.csv)|*.CSV";
            openDialog.FilterIndex = 1;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                ISerializer serializer = new LadderSerialiser();
                IProgramEditor programEditor = GetProgramEditor();
                ICustomMonitorDataList customMonitorListToImport = serializer.ImportCustomMonitorData(openDialog.FileName);
                programEditor.AddCustomMonitorDataList(customMonitorListToImport);
                Instance.SaveCustomMonitorData();
                Instance.SetModifiedFlag(-1, true);
            }
        }

        /// <summary>
        /// Exports only the monitor named by customName. If no monitor has that name, nothing is
        /// written even though a file was chosen.
        /// </summary>
        private void ExportCustomMonitor()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "CSV (*.csv)|*.CSV";
            saveDialog.FilterIndex = 1;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                ISerializer serializer = new LadderSerialiser();
                ICustomMonitorData customMonitorData = GetProgramEditor().CustomMonitorList.GetCustomMonitorData(customName);
                if (customMonitorData == null)
                {
                    return;
                }
                serializer.ExportCustomMonitor(saveDialog.FileName, customMonitorData);
            }
        }

        public void SaveCustomMonitorData()
        {
            ICustomMonitorDataList customMonitorList = GetProgramEditor().CustomMonitorList;
        }

        
        /// <summary>
        /// Builds a default custom monitor name from the program file name without its extension,
        /// plus an underscore and the editor's custom monitor count padded to two digits. For
        /// example, Line1.dat with a count of 3 gives Line1_03. It returns an empty string when no
        /// document is active, and no suffix is added when there is no program editor.
        /// </summary>
        public string GetDefaultCustomMonitorName()
        {
            string successiveMonitorName = string.Empty;

            if (mainForm.GetActiveDocument() == null)
                return successiveMonitorName;

            IProgramEditor programEditor = GetProgramEditor();
            if (programEditor != null)
            {
                successiveMonitorName = Path.GetFileNameWithoutExtension(programEditor.FileName);
                while (0 < successiveMonitorName.IndexOf("\\"))
                {
                    successiveMonitorName.Remove(0, successiveMonitorName.IndexOf("\\"));
                }
                successiveMonitorName.LastIndexOf('.');
            }

            string extension = string.Empty;
            if (programEditor != null)
            {
                extension = string.Format("_{0:d2}", programEditor.GetCustomMonitorNameCount);
            }
            return successiveMonitorName + extension;
        }

        /// <summary>
        /// Opens the comment download dialog for the main ladder and symbol table, but only when
        /// ConvertLadderToMnemonics reports success for that ladder.
        /// </summary>
        private void ShowCommentDownloadDialog(ISymbolTable iSymbolTable)
        {
            string mnemonicsString = string.Empty;
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            bool isLaddersConvertToMnemonics = ConvertLadderToMnemonics(ladder, ref mnemonicsString, false, true);
            if (isLaddersConvertToMnemonics)
            {
                dialogManager diagManager = new dialogManager();                  
                diagManager.ShowCommentDownloadDialog(ladder, iSymbolTable);
            }
        }

        /// <summary>
        /// Reads an integer for key from the "Program Download Dialog" section of the INI file at
        /// LadderSerialiser.INIFilePath, with defaultval passed as the default. Only 1 counts as
        /// true, so a stored 2 gives false.
        /// </summary>
        protected bool GetCommentDownloadSettings(string key, int defaultval)
        {
            return INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Program Download Dialog", key, defaultval) == 1;
        }
        #endregion

        #region crossreference

        /// <summary>
        /// Stores the operand on the active ladder page and does nothing when there is no active
        /// document. A document that is not a LadderEditorPage makes the cast throw.
        /// </summary>
        public void SetCrossReferenceOperand(string operand)
        {
            if ((LadderEditorPage)mainForm.GetActiveDocument() != null)
            {
                ((LadderEditorPage)mainForm.GetActiveDocument()).CrossRefrenceOperand = operand;
            }
        }

        /// <summary>
        /// Refreshes the cross-reference data in TCEManager when the main program flags it as
        /// needing an update, then shows the cross-reference window. Any exception is shown in a
        /// message box instead of propagating.
        /// </summary>
        public void SetCrossRefDataForForceIO(string operand)
        {
            try
            {
                if (mainForm.GetActiveDocument() == null)
                    return;
                int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

                if (mainForm.ScreenManager.GetMainProgram().IsCRDataUpdateRequired)
                {
                    List<TCE.ICore.Data.DeviceInfo> deviceInfo = ExportCRWData();

                    TCEManager.Instance.RefreshCRWData(deviceInfo);
                }
                SetCRButtonAndShowCRWindow(operand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
          }


        protected void SetCRButtonAndShowCRWindow(string operand)
        {
            // Calls ShowHideDockContainer for the cross-reference toolbar, passing false.
            mainForm.ShowHideDockContainer(Toolbars.CrossReference, false);
        }

        /// <summary>
        /// Refreshes the cross-reference dialog for the main program (diagram ID -1) and then once
        /// for each subroutine by its editor ID. Every refresh uses the operand last stored on the
        /// active page, or an empty string when there is none.
        /// </summary>
        public void UpdateCrossReferenceDialog()
        {
            const int DiagramId = -1;
            LadderEditorPage selectedPage = (LadderEditorPage)mainForm.GetActiveDocument();
            string selectedOperand = string.Empty;
            if (selectedPage != null)
            {
                selectedOperand = selectedPage.CrossRefrenceOperand;
            }
            IProgram mainProgram = mainForm.ScreenManager.GetProgram(DiagramId);
            if (mainProgram != null)
            {
                ISymbolTable mainProgramSymbolTable = mainForm.TagManager.GetSymbolTable(DiagramId);
                dialogManager dialogManager = new dialogManager();
                // Only the main-program dialog manager is wired to SetCrossReferenceOperand; the
                // per-subroutine managers are created without that callback.
                dialogManager.DelGetCrossreferenceOperand += SetCrossReferenceOperand;
                dialogManager.UpdateCrossReferenceDialog(mainForm, mainProgram, mainProgramSymbolTable, selectedOperand);
                // Subroutines come from the main ladder and are cast to IProgramEditor to obtain
                // their IDs, so each one must implement that interface.
                foreach (ISubroutine subroutine in mainForm.ScreenManager.GetMainProgram().Subroutines)
                {
                    IProgram subProgram = mainForm.ScreenManager.GetProgram(((IProgramEditor)subroutine).ID);
                    ISymbolTable subSymbolTable = mainForm.TagManager.GetSymbolTable(((IProgramEditor)subroutine).ID);
                    dialogManager = new dialogManager();
                    dialogManager.UpdateCrossReferenceDialog(mainForm, subProgram, subSymbolTable, selectedOperand);
                }
            }
        }

        /// <summary>
        /// Updates the cross-reference dialog only when exactly one operand is selected, that
        /// operand is an allocation-number field, and its allocation number is valid. Any other
        /// selection returns silently.
        /// </summary>
        public void SynchronizeCrossReferenceDialog()
        {
            int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
          
            List<OperandStruct> selectedOperands = mainForm.ScreenManager.GetSelectedOperands(diagramId);
            if (selectedOperands == null || selectedOperands.Count != 1)
            {
                return;
            }
            if (selectedOperands[0].EnumOperandFieldType != EnumOperandFieldType.AllocNo)
            {
                return;
            }
            if (!GlobalFunctions.IsValidAllocationNumber(selectedOperands[0].AllocationNumber))
            {
                return;
            }
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            ISymbolTable mainProgramSymbolTable = mainForm.TagManager.GetSymbolTable(diagramId);
            string crossreferenceOperand = ((LadderEditorPage)mainForm.GetActiveDocument()).CrossRefrenceOperand;
            dialogManager dialogManager = new dialogManager();
            dialogManager.DelGetCrossreferenceOperand += SetCrossReferenceOperand;
            // This overload also passes the main ladder's current start position and the single
            // selected operand, alongside the main program's symbol table.
            dialogManager.UpdateCrossReferenceDialog(mainForm, mainProgram, mainProgramSymbolTable, mainProgram.GetCurrentStartPostion(), selectedOperands[0]);
        }
        #endregion
    }
}
