/*
 * Drives the editor's context menu during monitoring, simulation and online edit, and opens the
 * monitor dialogs (custom, instruction, PID, batch, AS-Interface, communication, pulse) from the
 * selected ladder element or the connected PLC. It also sends force on, off and release for a
 * selected input or output. After a PLC change it rebuilds the program and its docked windows,
 * then updates the TCE program file. Menu items are hidden through ShowHideContextMenuItem, which
 * sets Enabled and Visible together; EnableDisableContextMenuItem then greys out items that stay
 * visible. The methods share mainForm, monitorSimulationManager, protocol, commandHandler and the
 * stored project file name that UpdateTCEProgramFile reads and rewrites on each call.
 */
using WindLDR.Globals.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

using CommonClasses;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.ErrorLogHandler;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

using WindLDR.ScreenEntityManager;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.TagManager;


using WindLDR.MessageHandler;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

using IFunctionBlock = FBCommonInterfaces.IFunctionBlock;
using CrossReference;
using FBCommonInterfaces;
using CommunicationManager;
using static WindLDR.Globals.WindLDROptions.WindLDROptionsData;
using TCE;
using TCE.ICore.Data;
using System.Threading;

namespace WINDLDR
{
    /// <summary>
    /// Summary description for MainController.
    /// </summary>
    public partial class MainController
    {
        #region Commands

        /// <summary>
        /// To Update Monitor Simulation context menu items
        /// </summary>
        public void UpdateMonitorSimulationContextMenu()
        {
            // Force items start hidden. They come back only through SetForceIOContextMenu or
            // SetForceIOContextMenuForFBD, in Edit mode with one suitable element selected.
            ShowHideContextMenuItem("forceOn", false);
            ShowHideContextMenuItem("forceOff", false);
            ShowHideContextMenuItem("forceRelease", false);

            // In an FBD program the active document is cast to FunctionalBlockDiagram to get the
            // diagram whose selected view is read.
            if (GlobalFunctions.IsFBDProgram())
            {
                int diagramID = ((FBDScreenManager.FunctionalBlockDiagram)mainForm.GetActiveDocument()).DiagramID;
                ICircuitDiagramView selectedView = mainForm.FBDScreenManager.GetSelectedView(diagramID);
                // In Simulation and Edit modes the PLC run-control items and the custom monitor
                // import are hidden from the FBD menu.
                if ((GlobalFunctions.EditorMode == EnumEditorMode.Simulation) || (GlobalFunctions.EditorMode == EnumEditorMode.Edit))
                {

                    ShowHideContextMenuItem("importToCustomMonitorDialog", false);
                    ShowHideContextMenuItem("startPLC", false);
                    ShowHideContextMenuItem("stopPLC", false);
                    ShowHideContextMenuItem("clearError", false);
                    ShowHideContextMenuItem("clearAllData", false);
                }

                if (selectedView != null)
                {
                    // In FBD, Change Value is never offered; Set and Reset Value appear only while
                    // the view reports a selection.
                    if (selectedView.GetNumberSelectedElementsInCircuitDiagram())
                    {
                        ShowHideContextMenuItem("changeValue", false);
                        ShowHideContextMenuItem("setValue", true);
                        ShowHideContextMenuItem("resetValue", true);
                        if ((GlobalFunctions.EditorMode == EnumEditorMode.Edit))
                        {
                            SetForceIOContextMenuForFBD();
                        }

                    }
                    else
                    {
                        ShowHideContextMenuItem("changeValue", false);
                        ShowHideContextMenuItem("setValue", false);
                        ShowHideContextMenuItem("resetValue", false);
                    }

                }

            }
            else
            {
                // Ladder branch: the rectangle covers the current rung's bounds inclusively. For
                // example, UpperLeft (0,3) and LowerRight (9,5) give a 10 by 3 rectangle over
                // columns 0–9 and rows 3–5, so every element of the rung is tested for selection.
                ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
                IRung rung = mainProgram.GetRung(mainProgram.CurrentRungIndex);

                Rectangle selectedRungRect = new Rectangle(rung.UpperLeft.X, rung.UpperLeft.Y, rung.LowerRight.X - rung.UpperLeft.X + 1, rung.LowerRight.Y - rung.UpperLeft.Y + 1);
                List<IRungElement> rungElementList = rung.GetSelectedRungElementsList(selectedRungRect);

                // With several rungs or more than one element selected there is no single operand
                // to act on, so the value and macro items are hidden. The early return also leaves
                // the force items hidden.
                if (mainProgram.IsSelectionRungList || (rungElementList != null && rungElementList.Count > 1))
                {
                    ShowHideContextMenuItem("changeValue", false);
                    ShowHideContextMenuItem("setValue", false);
                    ShowHideContextMenuItem("resetValue", false);
                    ShowHideContextMenuItem("DispUserDefinedMacro", false);
                    ShowHideContextMenuItem("UserDefinedMacroOfArgList", false);
                    return;
                }

                // The selection is read only when a ladder page is active; any other document
                // counts as no selection.
                IRungElement rungElement = (mainForm.GetActiveDocument() is LadderEditorPage ? mainForm.ScreenManager.GetSelectedRungElement((mainForm.GetActiveDocument() as LadderEditorPage).DiagramID) : null);

                // Line and box elements carry no operand value, so they get no value or macro
                // items.
                if (rungElement == null || rungElement is WindLDR.DataClasses.Instructions.LineElements.LineElement || rungElement is WindLDR.DataClasses.Instructions.BoxElements.BoxElement)
                {
                    ShowHideContextMenuItem("changeValue", false);
                    ShowHideContextMenuItem("setValue", false);
                    ShowHideContextMenuItem("resetValue", false);
                    ShowHideContextMenuItem("DispUserDefinedMacro", false);
                    ShowHideContextMenuItem("UserDefinedMacroOfArgList", false);
                    return;
                }

                // Single-input elements get Set and Reset Value instead of Change Value. When
                // GetDisableRungValue is true, the two items stay visible but are disabled.
                if (rungElement is WindLDR.DataClasses.Instructions.SingleInputElements.SingleInputElement)
                {
                    ShowHideContextMenuItem("changeValue", false);
                    ShowHideContextMenuItem("setValue", true);
                    ShowHideContextMenuItem("resetValue", true);
                    if (GetDisableRungValue())
                    {
                        mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", false);
                        mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", false);
                    }
                    if (GlobalFunctions.EditorMode == EnumEditorMode.Edit)
                    {
                        SetForceIOContextMenu(rungElement);
                    }

                }
                else
                {
                    // All other instructions get Change Value. It is disabled, not hidden, when
                    // GetDisableRungValue is true.
                    ShowHideContextMenuItem("setValue", false);
                    ShowHideContextMenuItem("resetValue", false);
                    ShowHideContextMenuItem("changeValue", true);
                    if (GetDisableRungValue())
                    {
                        mainForm.ToolBarService.EnableDisableContextMenuItem("changeValue", false);
                    }

                    // In simulation, PIDD, PIDA and MUX values cannot be changed from this menu,
                    // so the item stays visible but greyed.
                    if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                    {
                        if ((rungElement.GetCoilType() == CoilTypes.PIDD) || (rungElement.GetCoilType() == CoilTypes.PIDA) || (rungElement.GetCoilType() == CoilTypes.MUX))
                        {
                            mainForm.ToolBarService.EnableDisableContextMenuItem("changeValue", false);
                        }
                    } 
                }

                // Reached only with exactly one element that is neither line nor box. The macro
                // items need both PLC support for user-defined macros and a MACRO coil.
                if ((GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType)) && (rungElement.GetCoilType() == CoilTypes.MACRO))
                {
                    ShowHideContextMenuItem("DispUserDefinedMacro", true);
                    ShowHideContextMenuItem("UserDefinedMacroOfArgList", true);
                }
                else
                {
                    ShowHideContextMenuItem("DispUserDefinedMacro", false);
                    ShowHideContextMenuItem("UserDefinedMacroOfArgList", false);
                }
            }
        }

        /// <summary>
        /// Splits ("splitRung") or joins ("joinRung") the rung at the cursor of the active ladder
        /// page, as the ribbon's split and join buttons do.
        /// </summary>
        public void SplitJoinRung(string operation)
        {
            // Only a ladder page has rungs to split or join; with any other document the call does
            // nothing.
            LadderEditorPage page = mainForm.GetActiveDocument() as LadderEditorPage;
            if (page == null)
            {
                return;
            }
            if (operation == Constant.MenuItemSplitRung)
            {
                mainForm.ScreenManager.SplitRung(page.DiagramID);
            }
            else if (operation == Constant.MenuItemJoinRung)
            {
                mainForm.ScreenManager.JoinRung(page.DiagramID);
            }
            // Once a ladder page is active, the page is repainted and the save button enabled
            // whatever operation string was passed.
            page.Invalidate();
            mainForm.EnableSaveButton(true);
        }

        /// <summary>
        /// To Update Online Edit context menu items: the program is edited, not monitored, so the
        /// value and force items are hidden; the macro items show for a selected macro coil.
        /// </summary>
        public void UpdateOnlineEditContextMenu()
        {
            // Online edit never offers value or force items, whatever is selected.
            ShowHideContextMenuItem("changeValue", false);
            ShowHideContextMenuItem("setValue", false);
            ShowHideContextMenuItem("resetValue", false);
            ShowHideContextMenuItem("forceOn", false);
            ShowHideContextMenuItem("forceOff", false);
            ShowHideContextMenuItem("forceRelease", false);

            IRungElement rungElement = (mainForm.GetActiveDocument() is LadderEditorPage ? mainForm.ScreenManager.GetSelectedRungElement((mainForm.GetActiveDocument() as LadderEditorPage).DiagramID) : null);
            // The null test comes first, so GetCoilType is called only on a selected element.
            bool isMacro = rungElement != null && GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && (rungElement.GetCoilType() == CoilTypes.MACRO);
            ShowHideContextMenuItem("DispUserDefinedMacro", isMacro);
            ShowHideContextMenuItem("UserDefinedMacroOfArgList", isMacro);
        }

        /// <summary>
        /// Show Hide Context menu item.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="enableFlag"></param>
        private void ShowHideContextMenuItem(string key, bool enableFlag)
        {
            // Keys the context menu does not contain are ignored, so callers may name items that
            // only some menu layouts hold. A hidden item is also disabled.
            if (mainForm.ToolBarService.ContextMenu.SubItems.Contains(key))
            {
                mainForm.ToolBarService.ContextMenu.SubItems[key].Enabled = enableFlag;
                mainForm.ToolBarService.ContextMenu.SubItems[key].Visible = enableFlag;
            }
        }

        /// <summary>
        /// Show Hide Context menu item.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="enableFlag"></param>
        public void ShowHideContextMenuItem(ButtonItem parentItem,string key, bool enableFlag)
        {
            // Same as the private overload, but for the sub-items of any given button item.
            if (parentItem.SubItems.Contains(key))
            {
                parentItem.SubItems[key].Enabled = enableFlag;
                parentItem.SubItems[key].Visible = enableFlag;
            }
        }


        #region SEM Update Beta19


        /// <summary>
        /// Execute the Force Command.
        /// </summary>
        /// <param name="forceStatus"></param>
        /// <remarks>The value of the current element will be force on , force off or release.</remarks>
        public void ExecuteForceCommand(ForceStatus forceStatus)
        {
            // Without force support the command is dropped silently, before any selection is read.
            if (!mainForm.ForceSupported)
            {
                return;
            }

            string allocationNumber = string.Empty;

            if (GlobalFunctions.IsFBDProgram())
            {
                // FBD: the address to force comes from the selected circuit element of view -1,
                // read as a function block.
                IFunctionBlock functionBlock = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedCircuitElement().AsFunctionBlock;
                allocationNumber = functionBlock.GetDeviceAddress();
                ExecuteForceStatus(forceStatus, allocationNumber);
            }
            else
            {
                // Ladder: no selected element means nothing to force.
                IRungElement rungElement = GetSelectedRungElement(false);
                if (rungElement == null)
                {
                    return;
                }
                // Only the first operand's allocation number is forced.
                allocationNumber = rungElement.GetOperand(0).AllocationNumber;

                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                // Only input and output relays are forced; other operand types are left unchanged
                // without a message.
                if ((operandType == EnumOperandTypes.InputRelay) || (operandType == EnumOperandTypes.OutputRelay) || GlobalFunctions.IsFBDProgram())
                {
                    ExecuteForceStatus(forceStatus, allocationNumber);
                }

            }
        }

        #endregion

        /// <summary>
        /// Import Selected Rung Element into the custom monitor dialog.
        /// </summary>
        internal void ImportSelectedRungElementToCustomMonitorDialog()
        {
            LadderEditorPage editorPage;
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();

            // When no ladder page is active, the main program is opened through AddMainProgram.
            // The symbol table and selection are then read from that page's DiagramID.
            if (mainForm.GetActiveDocument() != null && (mainForm.GetActiveDocument() is LadderEditorPage))
            {
                editorPage = (LadderEditorPage)mainForm.GetActiveDocument();
            }
            else
            {
                editorPage = Instance.AddMainProgram(mainProgram);

            }

            int editorPageUniqueKey = editorPage.DiagramID;

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(editorPageUniqueKey);
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();


            ICustomMonitorData customMonitorData = new WindLDR.DataClasses.CustomMonitorData();

            IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(editorPageUniqueKey);
            if (rungElement != null)
            {
                // Operands are packed into consecutive slots, and those whose monitor type is 0
                // are skipped. For example, with three operands where the second has type 0, slots
                // 0 and 1 hold operands 0 and 2.
                int numberOfOperands = rungElement.GetNoOfOperands();

                int pos = 0;
                for (int i = 0; i < numberOfOperands; i++)
                {
                    // Allocation numbers are upper-cased with the invariant culture before being
                    // stored in the custom monitor data.
                    string allocationNumber = rungElement.GetOperand(i).AllocationNumber.ToUpperInvariant();
                    byte monitorType = rungElement.GetMonitorType(i, allocationNumber);
                    if (monitorType != 0)
                    {
                        customMonitorData.SetAllocationNo(pos, allocationNumber);
                        customMonitorData.SetMonitorType(pos, GlobalFunctions.GetMonitorDataTypeFromMonitorType(monitorType));
                        pos++;
                    }
                }
            }

            string newCustomMonitorName = GetDefaultCustomMonitorName();

            // The dialog reports its edits back through UpdateCustomMonitorData. The existing
            // names are passed so the dialog can work against the names already in use.
            dialogManager.OnUpdateCustomMonitorDialog = UpdateCustomMonitorData;
            dialogManager.ShowOnlineCustomMonitorDialog(
                                                        mainForm,
                                                        monitorSimulationManager,
                                                        symbolTable,
                                                        newCustomMonitorName,
                                                        customMonitorData,
                                                        mainProgram.GetAvailableCustomMonitorNames());

            // The custom monitor name count of the page's program is raised by one whenever a
            // non-empty default name was proposed, however the dialog was closed.
            if (!newCustomMonitorName.Equals(string.Empty))
            {
                mainForm.ScreenManager.GetProgram(editorPageUniqueKey).IncrementCustomMonitorNameCount(1);
            }
        }

        /// <summary>
        /// Activates the Monitor instruction dialog.
        /// </summary>
        public void ShowMonitorInstructionDialog()
        {
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            int rungIndex = mainProgram.CurrentRungIndex;

            // A commented-out rung opens no monitor dialog.
            if (mainProgram.GetRung(rungIndex).IsRungCommented())
            {
                return;
            }

            IRungElement rungElement = (mainForm.GetActiveDocument() is LadderEditorPage ? mainForm.ScreenManager.GetSelectedRungElement((mainForm.GetActiveDocument() as LadderEditorPage).DiagramID) : null);

            if (rungElement == null)
            {
                return;
            }

            // PIDD, PIDA and MUX open the PID monitor, which lists every such instruction in the
            // project rather than only the selected one.
            int coilType = rungElement.GetCoilType();
            switch (coilType)
            {
                case (CoilTypes.PIDD):
                case (CoilTypes.PIDA):
                case (CoilTypes.MUX):
                    ShowPIDMonitor();
                    break;
                default:
                    // Contacts from Load to LoadNot, ALT, ALTNOT and Out open no dialog; every
                    // other instruction opens the instruction monitor.
                    if (!((coilType >= CoilTypes.Load && coilType <= CoilTypes.LoadNot) || coilType == CoilTypes.ALT || coilType == CoilTypes.ALTNOT || coilType == CoilTypes.Out))
                    {
                        //The dialogManager variable not used in the following code, indead of using local datamembers..
                        new WindLDR.DialogManager.dialogManager();
                        // -1 is the key for the main program, as the ID -1 check in ShowPIDMonitor
                        // shows, so the main program's symbol table is used.
                        int editorPageUniqueKey = -1;
                        ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(editorPageUniqueKey);
                        commandHandler.ShowMonitorInstructionDialog(mainForm, monitorSimulationManager, rungElement, symbolTable);

                    }
                    break;
            }
        }

        /// <summary>
        /// Monitor the PID Instruction.
        /// </summary>
        private void ShowPIDMonitor()
        {
            // The PID monitor opens only with a monitor manager and outside simulation; otherwise
            // the call does nothing.
            if ((monitorSimulationManager != null) && (GlobalFunctions.EditorMode != EnumEditorMode.Simulation))
            {
                mainForm.ScreenManager.GetProgram(-1);
                ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
                // Keys are new string arrays of entry text and rung index. Arrays compare by
                // reference, so two entries with the same text never collide. The value is the
                // instruction element.
                Dictionary<string[], IRungElement> parentSubRungElembap = new Dictionary<string[], IRungElement>(6);
                ITagProvider tagProvider = mainForm.TagManager;
                // The limit is the PLC's maximum PIDD total plus its maximum PID and PIDA total.
                // For example, if these are 4 and 8, scanning stops at the 12th entry. The limit
                // is checked before each program, before each rung and after each entry.
                Func<int, bool> maxCountReached = (curentNum)
                    => (curentNum >= (PLCTypeDependentInstructionUtility.GetMaximumOfSumTotalOfPIDD() + PLCTypeDependentInstructionUtility.GetMaximumOfSumTotalOfPIDAndPIDA(GlobalFunctions.PLCType)));
                foreach (IProgram subProgram in mainProgram.AllPrograms)
                {
                    if (maxCountReached(parentSubRungElembap.Count))
                    {
                        break;
                    }
                    foreach (IRung rung in subProgram.AllRungs)
                    {
                        // Instructions in commented-out rungs are not listed.
                        if (rung.IsRungCommented())
                        {
                            continue;
                        }

                        if (maxCountReached(parentSubRungElembap.Count))
                        {
                            break;
                        }
                        foreach (IRungElement rungElem in rung.RungElementList)
                        {
                            // The generic PID format also serves MUX. Only the PIDD format has a
                            // third placeholder, {2}, which is filled with the PIDD number.
                            string alloformat = xmlResourceManager.GetMLString("PID_TARGET_FORMAT", "PID [<{0}>; Line:{1}]");

                            if (rungElem.GetCoilType() == CoilTypes.PIDA)
                            {
                                alloformat = xmlResourceManager.GetMLString("PIDA_TARGET_FORMAT", "PIDA [<{0}>; Line:{1}]");
                            }
                            else if (rungElem.GetCoilType() == CoilTypes.PIDD)
                            {
                                alloformat = xmlResourceManager.GetMLString("PIDD_TARGET_FORMAT_0", "PIDD {2} [&lt;{0}&gt; Line:{1}]");
                            }

                            // The format is fetched before this filter, so it is also read for
                            // elements that are then skipped.
                            if (rungElem.GetCoilType() != CoilTypes.MUX && rungElem.GetCoilType() != CoilTypes.PIDA
                                && rungElem.GetCoilType() != CoilTypes.PIDD)
                            {
                                continue;
                            }
                            string allocationEntry = string.Empty;

                            IRungElement rungEle = rungElem;
                            if (rungElem.GetCoilType() == CoilTypes.PIDD)
                            {
                                // A PIDD element's configuration is read as PIDDSettings to get
                                // its number.
                                int pidNumber = ((rungEle.RungElementConfiguration as PIDDSettings)).PiddNumber;
                                string pidddesc = pidNumber.ToString();
                                if (subProgram.ID == -1)
                                {
                                    allocationEntry = string.Format(alloformat, xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program"), rungElem.StartPosition.Y + rung.StartLineNumber, pidddesc);
                                }
                                else
                                {
                                    // Any ID other than -1 is cast to a subroutine and labelled
                                    // with its ID and name.
                                    ISubroutine sub = (ISubroutine)subProgram;
                                    allocationEntry = string.Format(alloformat, (sub.ID + " " + sub.Name), (rungElem.StartPosition.Y + rung.StartLineNumber), pidddesc);
                                }
                            }
                            else
                            {
                                if (subProgram.ID == -1)
                                {
                                    allocationEntry = string.Format(alloformat, xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program"), rungElem.StartPosition.Y + rung.StartLineNumber);
                                }
                                else
                                {
                                    ISubroutine sub = (ISubroutine)subProgram;
                                    allocationEntry = string.Format(alloformat, (sub.ID + " " + sub.Name), (rungElem.StartPosition.Y + rung.StartLineNumber));
                                }
                            }
                            parentSubRungElembap.Add(new string[] { allocationEntry, rung.RungIndex.ToString() }, rungEle);
                            if (maxCountReached(parentSubRungElembap.Count))
                            {
                                break;
                            }
                        }
                    }
                }
                IDialogManager dialogMgr = new WindLDR.DialogManager.dialogManager();
                // The dialog raises DelSelectCoil, which is handled by SelectCoil in this class.
                dialogMgr.DelSelectCoil += new WindLDR.CommonInterfaces.DialogManager.DelSelectCoil(SelectCoil);
                dialogMgr.ShowPIDMonitor(mainForm, monitorSimulationManager, parentSubRungElembap, tagProvider, mainProgram);
            }


        }

        /// <summary>
        /// Shows the Batch Monitor dialog
        /// </summary>
        public void ShowBatchMonitor()
        {
            // Without a monitor manager the call does nothing.
            if (monitorSimulationManager != null)
            {
                commandHandler.ShowBatchMonitor(mainForm, monitorSimulationManager);
            }
        }

        /// <summary>
        /// Show ASI monitor.
        /// </summary>
        private void ShowMonitorASInterfaceSlaveDialog()
        {
            // The AS-Interface slave monitor, like the batch monitor, needs a monitor manager and
            // is skipped without one.
            if (monitorSimulationManager != null)
            {
                IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
                dialogManager.ShowMonitorASInterfaceSlavesDialog(mainForm, monitorSimulationManager);
            }
        }

        /// <summary>
        /// Shows the Communications Monitor
        /// </summary>
        public void ShowCommunicationMonitor()
        {
            bool editedProgramLoaded = true;
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            IPlc plc = mainProgram.GetPlc();

            string mnemonicsMgrText = string.Empty;
            // The program is converted to mnemonics first; if conversion fails, no monitor opens.
            if (!ConvertLadderToMnemonics(mainProgram, ref mnemonicsMgrText, true, true, false))
            {
                return;
            }

            // A CRC mismatch with the connected PLC means the program in the editor is not the one
            // in the PLC. This is passed to the monitor as editedProgramLoaded false. The
            // conversion and comparison run even when no monitor manager exists.
            if (CompareCRCSumWithConnectedPLC(plc, mnemonicsMgrText) != OnlineEditErrorCode.Success)
            {
                editedProgramLoaded = false;
            }

            if (monitorSimulationManager != null)
            {
                commandHandler.ShowCommunicationMonitor(mainForm, monitorSimulationManager, protocol, mainProgram, editedProgramLoaded);
            }

        }

        /// <summary>
        /// The pulse monitor is offered when the PLC that is connected (the project's PLC until
        /// one reports its type) supports it.
        /// </summary>
        public bool IsSupportedPulseMonitorByConnnectedPLC()
        {
            // An Undefined connected PLC falls back to the project's PLC type.
            EnumPLCTypes connectedPLC = GlobalFunctions.CurrentConnectedPLC == EnumPLCTypes.Undefined ? GlobalFunctions.PLCType : GlobalFunctions.CurrentConnectedPLC;
            return WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(connectedPLC).SupportsPulseMonitor();
        }

        /// <summary>
        /// Shows the Pulse Monitor
        /// </summary>
        public void ShowPulseMonitor()
        {
            try
            {
                if (monitorSimulationManager != null)
                {
                    // The firmware value is split into system version and revision, then compared
                    // with 110. The error message shows this limit as 1.10.
                    int pulsemonvalue = protocol.ReadPlcFirmwareVersionWrapper();
                    int subSystem = 0;
                    GlobalFunctions.GetIntValueForSystemVerAndRevision(ref pulsemonvalue, ref subSystem);

                    if (pulsemonvalue < 110)
                    {
                        string msg = XMLResourceManager.Default.GetMLString("PULSE_MONITOR_FW_ERROR_0");
                        // 1.1 formatted with "0.00" gives "1.10", the text inserted into the
                        // firmware message.
                        string fwversion = (1.1).ToString("0.00");
                        MessageBox.Show(string.Format(msg, fwversion), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    commandHandler.ShowPulseMonitor(mainForm, monitorSimulationManager, protocol);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the firmware read, is only written to the
                // error log; no message is shown.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion

        #region IController Functions
        /// <summary>
        /// Changes the PLC Type and updates the Status Bar
        /// </summary>
        public virtual void ChangePLC()
        {
            #region SEM UPDATE BETA7
            // IsPlcChanged stays true while the program and TCE file are rebuilt and is cleared
            // once UpdateTCEProgramFile returns.
            if (!mainForm.IsPlcChanged)
            {
                mainForm.IsPlcChanged = true;
            }


            CommonInterfaces.IProgramEditor mainProgram = GetMainProgram();
            // A ladder main program and an FBD program each have their own change handler.
            if (mainProgram is ILadder)
            {
                HandlePlcChangeForLadder();
            }
            else
            {
                HandlePlcChangeForFBD();
            }
            // Multilingual property values are refreshed only when the stored old program type
            // differs from the current one.
            if (WindLDR.Globals.Functions.GlobalFunctions.OldProgramType != WindLDR.Globals.Functions.GlobalFunctions.ProgramType)
            {
                mainForm.PropertyWindow.UpdateMultiLingualValues();
            }

            // DelAndRebuild leaves the TCE file's OldFileName unset and asks for rebuilt
            // cross-reference data.
            UpdateTCEProgramFile(mainProgram, ExportCRWData(), WindLDR.Globals.Enums.AutoCommentImport.DelAndRebuild);

            mainForm.IsPlcChanged = false;
            #endregion

            #region PMCR Changes
            RefreshPropertySheet();

            // The current docked bar is saved before the cross-reference window may be shown, so
            // it can be made current again afterwards.
            DockContainerItem crossReferenceDock = MainForm.currentDockContainerItem;

            if (WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
            {
                SetCRButtonAndShowCRWindow(string.Empty);
            }

            // If any other docked window is enabled in the ladder preferences, the saved bar is
            // made current again instead of leaving the cross-reference window on top.
            if (WindLDROptionsData.LadderPreferences.DisplayToolbox || WindLDROptionsData.LadderPreferences.DisplayProjectExplorer || WindLDROptionsData.LadderPreferences.DisplayTagCommentEditor || WindLDROptionsData.LadderPreferences.DisplayPropertySheet || WindLDROptionsData.LadderPreferences.DisplayInfoWindow || WindLDROptionsData.LadderPreferences.DisplayUserDefinedMacroSheet)
            {
                mainForm.SetCurrentBar(crossReferenceDock);
            }
            #endregion

            // Only an FBD program held as a circuit diagram has its resource allocation
            // recomputed.
            if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram && GetMainProgram() is ICircuitDiagram)
            {
                (GetMainProgram() as ICircuitDiagram).UpdateResourceAllocationInformations();
            }
        }

        /// <summary>
        /// Follows a change of PLC whose entry also changed the program type (ladder or function
        /// block diagram): a program of one type cannot become the other, so a new program of the
        /// chosen type for the new PLC replaces the old one, under the old program's name, in a
        /// working folder of its own.
        /// </summary>
        public void PLCConfigurationChange(CommonInterfaces.IProgramEditor oldProgram, IPlc oldPlc, EnumPLCTypes oldPLCType, FT1AProgramType oldProgramType)
        {
            // When the program type is unchanged, the ordinary PLC change path is enough and
            // nothing is rebuilt here.
            if (oldProgramType == GlobalFunctions.ProgramType)
            {
                return;
            }
            // The old program's file in its working folder: the new program takes its name.
            string oldProgramTemporaryFolderPath = oldProgram.FileName;
            // From here the stored old program type equals the current one, so later comparisons
            // of the two see no change.
            GlobalFunctions.OldProgramType = GlobalFunctions.ProgramType;
            // The old program's views go, as when a project closes (CloseCurrentProject): a ladder
            // view left under an FBD program was taken for its main program by the next PLC change.
            mainForm.ScreenManager.DeleteAllViews();
            // Both ladder and FBD views are removed, so no view of the old program type remains.
            mainForm.FBDScreenManager.DeleteAllViews();
            ReInitalizeInstanceValue();
            // The new program is created with the old program's file path, so it keeps that name.
            Instance.OnNewProgram(true, null, oldProgramTemporaryFolderPath, new bool[] { true });
        }

        /// <summary>
        /// Builds a TCE program file record from the program's file name and the current PLC,
        /// updates it in TCEManager, and renames the record when the name changed. It optionally
        /// refreshes cross-reference data and afterwards stores the name for the next call. Any
        /// exception is swallowed.
        /// </summary>
        protected void UpdateTCEProgramFile(CommonInterfaces.IProgramEditor mainProgram, List<DeviceInfo> crwData = null, params Enum[] AutoCommentImportOptions)
        {
            try
            {
                ProgramFile programFile = new ProgramFile();

                // The name is the file name without folder or extension, so "Plant.ldr" gives
                // "Plant". The tag and XRF file names are built from it.
                programFile.Name = Path.GetFileNameWithoutExtension(mainProgram.FileName);
                if (AutoCommentImportOptions != null && AutoCommentImportOptions.Length > 0)
                {
                    // OldFileName is taken from the stored project file name unless the first
                    // option is DelAndRebuild. With no options it is always taken.
                    if (!WindLDR.Globals.Enums.AutoCommentImport.DelAndRebuild.Equals(AutoCommentImportOptions[0]))
                    {
                        programFile.OldFileName = constProjectFileName;
                    }
                }
                else
                {
                    programFile.OldFileName = constProjectFileName;
                }
                programFile.TagFileName = programFile.Name + ".tag";
                programFile.HostPLCName = GlobalFunctions.CurrentPLC;
                programFile.SIFNodeID = GlobalFunctions.CurrentPLC;
                programFile.Section = Common.Defines.CONST.SIF_SECTION_PLCDEVICE;
                programFile.XRefFileName = programFile.Name + ".XRF";
                programFile.Type = (int)ProgramFileType.LadderProgram;
                // The CSV path is set only when the first option allows auto-comment insertion.
                if (AutoCommentImportOptions.Length > 0 && IsAutoCommentInsertAllowed((WindLDR.Globals.Enums.AutoCommentImport)AutoCommentImportOptions[0]))
                {
                    programFile.CSVFileName = GetCSVFilePath();
                }
                CrossRefManager.Instance.IsApplicationInFBDMode = GlobalFunctions.IsFBDProgram();
                TCEManager.Instance.UpdateProgramFile(programFile);
                // A changed name renames the TCE record from the stored old name.
                if (programFile.Name != programFile.OldFileName)
                {
                    TCEManager.Instance.RenameProgramFile(programFile.OldFileName, programFile.Name);
                }
                if (crwData != null)
                {
                    TCEManager.Instance.DocMgr.ActiveDocument.RefreshCRW(crwData);
                }
                // The stored name becomes the current name, so the next call renames only if the
                // file name changes again.
                constProjectFileName = programFile.OldFileName = programFile.Name;
                RefreshWCFOperandCombo();

            }
            catch (Exception)
            { }
        }
        #endregion
    }
}
