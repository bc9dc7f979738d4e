/*
 * Holds the editor commands of the main controller: registering device tags in the symbol table,
 * placing coils and special instructions, online edit, simulation, test-program transfer, undo and
 * redo, bookmarks and coil selection. Online edit follows a fixed chain. StartOnlineEdit converts
 * the main ladder to a code file, lets the PLC model accept online editing, connects, compares the
 * code file's CRC with the connected PLC's status, and clears protection if needed. It then
 * switches the editor mode, backs up the code file, ladder and bookmarks, and starts the screen
 * timer. The methods share the static mainForm, the connection and protocol objects,
 * updateScreenTimer and the closeOnlineEdit flag. Undo and redo replay a group of actions from
 * per-diagram stacks and rewrite the group count so that it stays on the top item.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.DataClasses;
using WindLDR.Serialization;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCCommunication;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.ScreenEntityManager;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.TAPI2Wrapper;
using CrossReference;
using System.ServiceModel;
using CommonClasses;
using CommonInterfaces;


namespace WINDLDR
{
    public partial class MainController
    {
        #region Set All Device Tag and Comment to the Symbol Table

        /// <summary>
        /// To set all Device Tag and Comment to the Symbol Table
        /// Do not set the Device which Operand type is FT1A FN_MEM or DUTY_SWITCH to the Symbol Table
        /// </summary>
        private void RegisterDeviceAddressAndTagInSymbolTable()
        {
            // The same dictionary is both read and trimmed here, so devices dropped below leave
            // the TCE device set itself, not a copy.
            Dictionary<string, TCE.ICore.Interfaces.IDevice> deviceMap = TCE.TCEManager.Instance.Devices;
            // The -1 argument is the same one every symbol table lookup in this file uses; a null
            // table skips registration and also leaves deleteDevice empty, so no device is
            // removed.
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

            // Removals are collected first and done after the loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException.
            List<string> deleteDevice = new List<string>();
            if (symbolTable != null)
            {
                foreach (KeyValuePair<string, TCE.ICore.Interfaces.IDevice> keyAndObj in deviceMap)
                {
                    // A device with neither a tag nor a comment is left alone: it is neither
                    // written to the table nor removed.
                    if (!string.IsNullOrEmpty(keyAndObj.Value.Tag) || !string.IsNullOrEmpty(keyAndObj.Value.Comment))
                    {
                        // Ladder programs drop FN_MEM and DUTY_SWITCH devices. FBD programs
                        // instead drop devices with no allocation number.
                        if (GlobalFunctions.ProgramType != FT1AProgramType.FunctionBlockDiagram)
                        {
                            if (GlobalFunctions.GetOperandType(keyAndObj.Key) == EnumOperandTypes.FN_MEM ||
                                GlobalFunctions.GetOperandType(keyAndObj.Key) == EnumOperandTypes.DUTY_SWITCH)
                            {
                                deleteDevice.Add(keyAndObj.Key);
                            }
                            else
                            {
                                symbolTable.ChangeTagNameAndComment(keyAndObj.Key, keyAndObj.Value.Tag, keyAndObj.Value.Comment);
                            }
                        }
                        else if (keyAndObj.Value.AllocationNo == string.Empty)
                        {
                            deleteDevice.Add(keyAndObj.Key);
                        }
                        else
                        {
                            symbolTable.ChangeTagNameAndComment(keyAndObj.Key, keyAndObj.Value.Tag, keyAndObj.Value.Comment);
                        }
                    }
                }
            }

            // Runs after the enumeration has finished, so removing entries from deviceMap is
            // allowed here.
            foreach (string address in deleteDevice)
            {
                deviceMap.Remove(address);
            }
        }

        #endregion

        #region Show Remote IO Slave Configureation

        /// <summary>
        /// Show the remote io slave configuration
        /// </summary>
        private void ShowRemoteIOSlaveConfiguration()
        {
            IDialogManager dialog = new dialogManager();
            // The remote I/O dialog gets the file name of the FBD main circuit diagram or of the
            // ladder main program, chosen by program type.
            string filepath = GlobalFunctions.IsFBDProgram() == true ? mainForm.FBDScreenManager.GetMainCircuitDaigram().FileName : mainForm.ScreenManager.GetMainProgram().FileName;
            dialog.ShowRemoteIOSlaveConfiguration(filepath);
        }

        #endregion

        #region Handle Select All

        /// <summary>
        /// Forms the Select All Handler
        /// </summary>
        /// <param name="activeTabPage">The Active Tab Page</param>
        private static void HandleSelectAll(LDRDocument activeTabPage)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                // Selects every control in the FBD view of the active document; the view is looked
                // up by the document's DiagramID.
                mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID).SelectAllControlsInDiagram();
                int selectedCount = mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID).GetSelectedElements().Count;
                int selectedTextCount = mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID).TextObjectViewInstance.SelectedtextObjectList.Count();
                // In the FBD branch the repaint depends on activeTabPage, while the ladder branch
                // below repaints the active document in every case.
                if (activeTabPage != null)
                {
                    mainForm.GetActiveDocument().Invalidate();
                }
            }
            else
            {
                if (activeTabPage != null)
                {
                    // Sets the ladder selection area with the origin as its start point on the
                    // active ladder page.
                    mainForm.ScreenManager.ChangeSelectionArea(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID, new Point(0, 0), 0, 3);
                }
                mainForm.GetActiveDocument().Invalidate();
            }
        }

        #endregion

        #region Update the GUI after command execution

        /// <summary>
        /// To update the GUI after command execution.
        /// </summary>
        /// <param name="activeTabPage"></param>
        private void UpdateGUIAfterCommandExecution(LDRDocument activeTabPage)
        {
            // Repaints the page, enables Save, refreshes the cross reference dialog and the rung
            // info, then moves the page's start position. The cast on the last line needs
            // activeTabPage to be a LadderEditorPage; any other page type throws
            // InvalidCastException.
            mainForm.GetActiveDocument().Invalidate();
            mainForm.EnableSaveButton(true);
            UpdateCrossReferenceDialog();
            mainForm.ToolBarService.SetRungInfo();
            ((LadderEditorPage)activeTabPage).UpdateCurrentStartPosition();
        }

        #endregion

        #region Default Edit Coils

        /// <summary>
        /// To Execute the Default Edit Coils.
        /// </summary>
        /// <param name="l_iCursorID"></param>
        private void ExecuteDefaultEditCoils(ref int l_iCursorID, ref List<OperandStruct> a_OperandStructList, ref EnumDataTypes a_sDataType)
        {
            // The active document must be a ladder page; the rung element selected there is the
            // one a new coil replaces.
            LadderEditorPage activeTabPage = (LadderEditorPage)mainForm.GetActiveDocument();
            IProgram program = mainForm.ScreenManager.GetProgram(activeTabPage.DiagramID);
            IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(activeTabPage.DiagramID);
            if (selectedElement != null)
            {
                // The data type is taken from the selected element before ExcuteCommand runs, so
                // the command starts from that element's type. ExcuteCommand can still change it
                // through the ref parameter.
                a_sDataType = GlobalFunctions.GetDataTypeSymbol(selectedElement.GetDataTypeSymbol());
            }
            // ExcuteCommand fills the cursor ID, the operand list and the data type through the
            // ref parameters; the caller reads the same ref values back.
            ExcuteCommand(ref l_iCursorID, ref a_OperandStructList, ref a_sDataType, program);
            // Nothing is placed when no element is selected or when the command returned no
            // operands, for example when it yields an empty list.
            if (selectedElement != null && a_OperandStructList != null && a_OperandStructList.Count > 0)
            {
                // If MultiStageTimer or Counter or StepLadder Instructions,
                // set Coil Type to Multi Element Coils
                l_iCursorID = GlobalFunctions.GetCoilTypeFromCursorID(l_iCursorID);
                // selectedElement is not null here, as the condition above requires it.
                Point startPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, selectedElement.GetStartPosition(0));

                // A deep copy of the old element is kept before AddRungElement replaces the
                // selection. Its input positions can then still be read after the new coil takes
                // its place.
                RungElement element = ((RungElement)selectedElement).DeepClone();
                // The new element is added at the old element's screen point, which comes from its
                // first start position.
                mainForm.ScreenManager.AddRungElement(activeTabPage.DiagramID, startPoint, l_iCursorID,
                                                      a_OperandStructList, a_sDataType, true);
                // Only coils with more than one input position need their extra positions laid out
                // again.
                int noOfPositions = element.GetNoOfInputPositions();
                if (noOfPositions > 1)
                {
                    IRungElement newRungElement = mainForm.ScreenManager.GetSelectedRungElement(activeTabPage.DiagramID);
                    // newNoOfInput can be larger than the old element's count when the new
                    // instruction has more inputs.
                    int newNoOfInput = newRungElement.GetNoOfInputPositions();
                    // if the coil is not split when cursor is placed.
                    if (element.StartPosition == newRungElement.StartPosition)
                    {

                        // Runs only when the new element begins where the old one did, so the old
                        // layout still applies to it.
                        IRung rung = program.GetRung(program.CurrentRungIndex);
                        // The first positions are copied from the old element, and each extra one
                        // is placed one ladder line below the one before it. Example: old inputs
                        // at (5,0) and (5,1), new element with 3 inputs. Positions 0 and 1 are
                        // copied, and position 2 keeps its own X with Y = 1 + 1 = 2.
                        for (int x = 0; x < newNoOfInput; x++)
                        {
                            if (noOfPositions > x)
                            {
                                newRungElement.SetStartPosition(x, element.GetStartPosition(x));
                            }
                            else
                            {
                                Point point = new Point(newRungElement.GetStartPosition(x).X, newRungElement.GetStartPosition(x - 1).Y + 1);
                                // Any horizontal line under that new point, other than the new
                                // element, is deleted at its own start point, so the coil's extra
                                // input takes that place.
                                IRungElement obj = rung.GetNonVerticalLineCovering2(point);
                                if (obj != null && obj != newRungElement)
                                {
                                    Point objStartpoint = obj.GetStartPosition(0);
                                    rung.DeleteNonVerticalLineAtPosition(objStartpoint);
                                }

                                newRungElement.SetStartPosition(x, point);
                            }
                        }

                        // When the coil is now taller than the rung's shown ladder lines, the rung
                        // grows to the coil's height.
                        if (newRungElement.GetRungElementSize().Height > rung.GetNumberOfLadderLinesToDisplay())
                        {
                            rung.SetLadderLines(newRungElement.GetRungElementSize().Height);
                        }

                        // Pixel starts of all rungs are computed again, because this rung may have
                        // changed its height.
                        program.RecalculateRungStartPixels();
                    }
                }
                // Save is enabled, the cursor moves right past the new coil, and the page's start
                // position is updated from that cursor.
                mainForm.EnableSaveButton(true);
                // Move the Cursor After the newly added coil
                mainForm.ScreenManager.MoveCursorRight(activeTabPage.DiagramID, Keys.Right, true);
                activeTabPage.UpdateCurrentStartPosition();
            }
        }
        #endregion

        #region Update special instruction

        /// <summary>
        /// To update special instruction
        /// </summary>
        /// <param name="cursorID"></param>
        /// <param name="communicationData"></param>
        private static void UpdateSpecialInstructionRung(int cursorID, string[] communicationData, List<OperandStruct> operandStructList)
        {
            // Replaces the selected element of the active ladder page with a new element, built
            // from cursorID, the operands and the communication data, at the same screen point.
            LadderEditorPage activeTabPage = (LadderEditorPage)mainForm.GetActiveDocument();
            IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(activeTabPage.DiagramID);
            IProgram program = null;
            if (activeTabPage != null)
            {
                program = mainForm.ScreenManager.GetProgram(activeTabPage.DiagramID);
            }
            // The new element is placed at the screen point of the selected element's first start
            // position, in the program's current rung.
            Point startPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, selectedElement.GetStartPosition(0));
            mainForm.ScreenManager.AddRungElement(activeTabPage.DiagramID, startPoint, cursorID, operandStructList, communicationData, true);
            mainForm.EnableSaveButton(true);
            // Move the Cursor After the newly added coil
            mainForm.ScreenManager.MoveCursorRight(activeTabPage.DiagramID, Keys.Right, true);
            activeTabPage.UpdateCurrentStartPosition();
            activeTabPage.Invalidate();
        }

        /// <summary>
        /// Works like the string-array overload, but the new element's settings come from a
        /// configuration object that is passed to AddRungElement.
        /// </summary>
        private static void UpdateSpecialInstructionRung(int cursorID, IRungElementConfiguration yearlyParameterData, List<OperandStruct> operandStructList)
        {
            LadderEditorPage activeTabPage = (LadderEditorPage)mainForm.GetActiveDocument();
            IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(activeTabPage.DiagramID);
            IProgram program = null;
            if (activeTabPage != null)
            {
                program = mainForm.ScreenManager.GetProgram(activeTabPage.DiagramID);
            }
            // Like the other overload, this needs a selected element and a program; it uses the
            // current rung and the selected element's first position.
            Point startPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, selectedElement.GetStartPosition(0));
            mainForm.ScreenManager.AddRungElement(activeTabPage.DiagramID, startPoint, cursorID, operandStructList, yearlyParameterData, true);
            mainForm.EnableSaveButton(true);
            // Move the Cursor After the newly added coil
            mainForm.ScreenManager.MoveCursorRight(activeTabPage.DiagramID, Keys.Right, true);
            activeTabPage.UpdateCurrentStartPosition();
            activeTabPage.Invalidate();
        }

        #endregion

        #region Show Memory Cartridge Upload Dialog

        /// <summary>
        /// To show MemoryCartridge Upload Dialog
        /// </summary>
        private void ShowMemoryCartridgeUploadDialog()
        {
            // Passthrough connections are refused first; of the two rules below, this one gives
            // its message when both apply.
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_UPLOAD_ERROR_3"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any connection type other than serial is refused.
            if (GlobalObjects.CommSettings.SelectedConnectionType != CommunicationSettings.ConnectionType.Serial)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_UPLOAD_ERROR_0"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog gets the main program and the symbol table fetched with -1.
            IProgramEditor mainLadderDiagram = GetMainProgram();
            ISymbolTable symbols = mainForm.TagManager.GetSymbolTable(-1);
            IDialogManager dialogMgr = new dialogManager();
            dialogMgr.ShowMemoryCartridgeUploadDialog(mainLadderDiagram, symbols);
        }

        #endregion
        #region Start Online Edit

        /// <summary>
        /// To Start the Online Edit
        /// </summary>
        private bool StartOnlineEdit()
        {
            // Each failed check returns false before the editor mode changes; an exception at any
            // step is printed, shown in a message box and also turns into false.
            try
            {
                ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
                IPlc plc = ((IProgramEditor)mainProgram).GetPlc();
                // Without a PLC set on the main program, online edit stops with no message.
                if (plc == null)
                {
                    return false;
                }
                string ladderFileName = string.Empty;
                // Writes the code file for the main ladder; its path comes back through
                // ladderFileName and is used for the CRC check below.
                if (!ConvertLadderToMnemonics(mainProgram, ref ladderFileName, false, false))
                {
                    return false;
                }

                string exceptionDescription = string.Empty;
                // The PLC model can refuse online editing and fills exceptionDescription with the
                // text shown to the user.
                if (!plc.CanOnlineEdit(ref exceptionDescription))
                {
                    string title = xmlResourceManager.GetMLString("IDS_ERROR");
                    MessageBox.Show(exceptionDescription, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The CRC check below needs a live connection, so the connection is made before
                // it.
                if (!MakeConnectionWithPLC())
                {
                    return false;
                }
                // Any result other than the zero value of the error code enum fails the check,
                // including the CHECK_PLC and NO_CONNECTION results.
                if (CompareCRCSumWithConnectedPLC(plc, ladderFileName) != 0)
                {
                    // FC4A models fail at once. Other models build the code file again with both
                    // flags set to true and compare one more time, and a second mismatch fails.
                    if (plc.IsFc4a())
                    {
                        exceptionDescription = xmlResourceManager.GetMLString("IDS_ONLINE_EDIT_CRC_CHECK");
                        string title = xmlResourceManager.GetMLString("IDS_ONLINE_EDIT");
                        MessageBox.Show(exceptionDescription, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        if (!ConvertLadderToMnemonics(mainProgram, ref ladderFileName, true, true))
                        {
                            return false;
                        }
                        if (CompareCRCSumWithConnectedPLC(plc, ladderFileName) != 0)
                        {
                            exceptionDescription = xmlResourceManager.GetMLString("IDS_ONLINE_EDIT_CRC_CHECK");
                            string title = xmlResourceManager.GetMLString("IDS_ONLINE_EDIT");
                            MessageBox.Show(exceptionDescription, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                }
                // Protection removal is tried only when the protocol reports the program as
                // protected; a failed or cancelled removal stops online edit.
                if (protocol.IsProtected(true) && !RemoveProtection(plc, ProtectionRemovalMode.OnlineCheck))
                {
                    return false;
                }
                // The property sheet and cross reference dialogs are closed before the editor mode
                // switches to online edit.
                dialogManager.CloseModelessDialogs(mainForm, ModelessDialogs.PropertySheet, ModelessDialogs.CrossReferenceDialog);
                closeOnlineEdit = false;

                mainForm.EditorMode = EnumEditorMode.OnlineEdit;
                // Force support is reset first, so every PLC other than FC5A ends with it off.
                mainForm.ForceSupported = false;
                // check if force is supported for FC5A with firmware version 200 (2.0.0) and above
                if (plc.IsFc5a())
                {
                    // The firmware number is turned into three hex digits and read back as a
                    // decimal number. For example, 0x200 gives "200" and so 200, which enables
                    // force. 0x1A0 gives "1A0", which TryParse rejects and sets to 0. A negative
                    // result skips the conversion, so only the AUTO_PLC type can still enable
                    // force.
                    int firmwareVersion = protocol.ReadPlcFirmwareVersionWrapper();
                    if (firmwareVersion >= 0)
                    {
                        int.TryParse(firmwareVersion.ToString("X3"), out firmwareVersion);
                    }
                    if (plc.GetPLCType() == EnumPLCTypes.AUTO_PLC || firmwareVersion >= 200)
                    {
                        mainForm.ForceSupported = true;
                    }
                }
                // Backups are made only after all checks pass, and the screen timer starts last,
                // so a failed start leaves the timer stopped.
                InitalizeOnlineEdit();
                updateScreenTimer.Start();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// To Initalize Online Edit
        /// </summary>
        private void InitalizeOnlineEdit()
        {
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            // The .cod file next to the main program file is copied into the temp folder; the true
            // flag overwrites an earlier copy, and File.Copy throws if the source is missing.
            string srcCodFileName = Path.ChangeExtension(mainProgram.FileName, ".cod");
            string destCodFileName = LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "$$DL_CODE$$" + ".COD";
            File.Copy(srcCodFileName, destCodFileName, true);
            // The ladder and its bookmarks are backed up, the online-test backup is cleared, and
            // the undo/redo lists are cleared. The bookmarks go to the file that
            // RestoreBookmarksForOnlineEdit reads.
            mainProgram.BackupLadderForOnlineEdit();
            BackUpBookmarksForOnlineEdit(mainProgram);
            mainProgram.ClearBackupLadderForOnlineTest();
            // This is a virtual method, so what is cleared here depends on the override.
            ClearUndoRedoList();

        }

        /// <summary>
        /// Online edit command: starts online editing, or ends it (back to edit mode, connection
        /// closed) when it is on.
        /// </summary>
        protected void ExecuteOnlineEdit()
        {
            // The mode before the command is kept, because StartOnlineEdit's bool result is
            // ignored and a changed mode shows whether the start took place.
            EnumEditorMode modeBefore = mainForm.EditorMode;
            if (mainForm.EditorMode != EnumEditorMode.OnlineEdit)
            {
                StartOnlineEdit();
            }
            else
            {
                // Ending sets closeOnlineEdit before the timer stops and the mode returns to Edit,
                // and the PLC connection is closed last.
                closeOnlineEdit = true;
                updateScreenTimer.Stop();
                mainForm.EditorMode = EnumEditorMode.Edit;
                CloseConnectionWithPLC();
            }
            // The ribbon and status bar follow online edit's start and end; a refused start leaves them as they are.
            if (mainForm.EditorMode != modeBefore)
            {
                mainForm.EnableOnlineEditMenu();
            }
            // Button states and control enabling are refreshed whether online edit started, ended
            // or was refused.
            mainForm.SetSimulationMonitoringButtonState();
            mainForm.EnableDisableControls();
        }

        /// <summary>
        /// Simulation command: starts simulating the program, or stops it (back to edit mode) when
        /// it runs, as the monitor command does without a PLC connection.
        /// </summary>
        protected void HandleOnlineSimulation()
        {
            // A second call while simulating stops the simulation: the backup timer comes back,
            // the mode returns to Edit, the monitor stops, the screen timer stops and the WCF side
            // is told it ended.
            if (mainForm.EditorMode == EnumEditorMode.Simulation)
            {
                EnableBackupTimer(true);
                mainForm.EditorMode = EnumEditorMode.Edit;
                // The FBD page back to editing, as leaving the monitor has it.
                if (GlobalFunctions.IsFBDProgram())
                {
                    // FBD graphics keep their own editor mode, so they are set back to Edit
                    // separately from mainForm.
                    FBDScreenManager.FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);
                }
                monitorSimulationManager.StopMonitorSimulation();
                updateScreenTimer.Stop();
                NotifyMonitoringSimulationToWCF(false);
            }
            else
            {
                // The backup timer is stopped and WCF is told of the simulation before the mode
                // switches, so StartMonitorSimulation runs already in Simulation mode.
                EnableBackupTimer(false);
                NotifyMonitoringSimulationToWCF(true);
                mainForm.EditorMode = EnumEditorMode.Simulation;
                // When the start fails, the mode and the WCF notice are set back, but the backup
                // timer is not re-enabled in this branch.
                if (!StartMonitorSimulation())
                {
                    mainForm.EditorMode = EnumEditorMode.Edit;
                    NotifyMonitoringSimulationToWCF(false);
                }
                else if (GlobalFunctions.IsFBDProgram())
                {
                    // A click on an input or output block sets or resets its device.
                    mainForm.FBDScreenManager.GetSelectedView(-1).CanFBStateChanged = true;
                }
            }
            // Simulation menu and button states follow the new mode in both branches.
            mainForm.EnableSimulationMenu();
            mainForm.SetSimulationMonitoringButtonState();
            mainForm.EnableDisableControls();
        }

        /// <summary>
        /// Writes the edited program into the running PLC (run-time program transfer).
        /// </summary>
        protected void ExecuteRunTimeProgramTransfer()
        {
            // Run-time transfer and test write share DownloadEditedProgram; only the dialog type
            // differs.
            DownloadEditedProgram(DownloadDialogType.RunTimeProgramDownload);
        }

        /// <summary>
        /// Writes the edited program as a test program; ExecuteConfirmTestProgram keeps it and
        /// ExecuteCancelTestProgram drops it.
        /// </summary>
        protected void ExecuteDownloadTestProgram()
        {
            // The test program written here stays on the PLC until ExecuteConfirmTestProgram or
            // ExecuteCancelTestProgram runs.
            DownloadEditedProgram(DownloadDialogType.TestWriteProgram);
        }

        /// <summary>
        /// A missing protocol and a failed confirm both show the same communication error message.
        /// </summary>
        protected void ExecuteConfirmTestProgram()
        {
            if (protocol == null || !protocol.ConfirmTestProgramWrapper())
            {
                MessageBox.Show(mainForm, xmlResourceManager.GetMLString("ERROR_MSG_PLC_COMMUNICATION_ERROR"), xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A missing protocol and a failed cancel show the same communication error as the confirm
        /// command.
        /// </summary>
        protected void ExecuteCancelTestProgram()
        {
            if (protocol == null || !protocol.CancelTestProgram())
            {
                MessageBox.Show(mainForm, xmlResourceManager.GetMLString("ERROR_MSG_PLC_COMMUNICATION_ERROR"), xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the main ladder and shows the download dialog of the given kind over the open
        /// online edit connection.
        /// </summary>
        private void DownloadEditedProgram(DownloadDialogType downloadType)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            string codeFileName = string.Empty;
            // The dialog opens only when the ladder is converted to a code file; on failure
            // nothing is shown here.
            if (ConvertLadderToMnemonics(ladder, ref codeFileName, false, true, false))
            {
                IDialogManager downloadDialog = new dialogManager();
                // Errors from the download go to the main form's information window through this
                // delegate.
                GlobalFunctions.InformationWindow infoWindow = new GlobalFunctions.InformationWindow(mainForm.InfoWindow.ShowErrorMessages);
                // The download reuses the open connection and protocol fields, not a new
                // connection.
                downloadDialog.ShowFormDownLoadProgram(connection, protocol, infoWindow, mainForm, codeFileName, ladder, mainForm.TagManager.GetSymbolTable(-1), downloadType, false);
            }
        }

        /// <summary>
        /// To Backup bookmarks for Online Edit
        /// </summary>
        /// <param name="ladder"></param>
        private void BackUpBookmarksForOnlineEdit(ILadder ladder)
        {
            BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();
            // Bookmarks are written to a fixed file name in the temp folder; each new online edit
            // overwrites it.
            string filename = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + @"@@OLED@@.bmk";

            bookmarkSerializer.Write(filename, ladder);
        }

        /// <summary>
        /// To Restore Bookmarks for Online Edit
        /// </summary>
        /// <param name="ladder"></param>
        private void RestoreBookmarksForOnlineEdit(ILadder ladder)
        {
            BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();
            string filename = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + @"@@OLED@@.bmk";
            // Reads the file written by BackUpBookmarksForOnlineEdit and applies each entry by its
            // bookmark index, rung and line.
            var bookmarks = new List<BookmarkData>(bookmarkSerializer.Read(filename, false));
            for (int i = 0; i < bookmarks.Count; i++)
            {
                ladder.SetBookmarkData(bookmarks[i].BookmarkIndex, bookmarks[i].Comment, bookmarks[i].RungNumber, bookmarks[i].LineNumber);
            }
        }

        /// <summary>
        /// To clear Undo Redo List
        /// </summary>
        public virtual void ClearUndoRedoList()
        {

        }

        /// <summary>
        /// To remove protection
        /// </summary>
        /// <returns></returns>
        private bool RemoveProtection(IPlc plc, ProtectionRemovalMode mode)
        {
            // Without a protocol there is no session to unlock, so removal counts as failed.
            if (protocol == null)
            {
                return false;
            }
            // The protect dialog's result is returned as is; StartOnlineEdit goes on only when it
            // is true.
            return ((IDialogManager)new dialogManager()).ShowProtectErrorDialog(mainForm, connection, protocol, plc, mode);
        }

        #endregion

        /// <summary>
        /// To Compare CRC Sum with the connected plc
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="codefileName"></param>
        /// <returns></returns>
        public OnlineEditErrorCode CompareCRCSumWithConnectedPLC(IPlc plc, string codefileName)
        {
            // A missing code file leaves the byte array null, and null is passed on to the PLC
            // comparison.
            byte[] codeFileInByte = null;
            if (File.Exists(codefileName))
            {
                codeFileInByte = File.ReadAllBytes(codefileName);
            }
            // A 50-byte buffer receives the PLC operating status, which the CRC comparison reads.
            byte[] plcMachineOperatingStatus = new byte[50];
            // The file is read before this check, but without both a connection and a protocol the
            // result is NO_CONNECTION.
            if (connection != null && protocol != null)
            {
                // A status read returning -1 gives CHECK_PLC, and no comparison is made.
                if (protocol.ReadPLCOperatingStatusWrapper(ref plcMachineOperatingStatus) == -1)
                {
                    return OnlineEditErrorCode.CHECK_PLC;
                }
                return plc.IsCrcSumEqualToConnectedPLC(codeFileInByte, plcMachineOperatingStatus);
            }
            else
            {
                return OnlineEditErrorCode.NO_CONNECTION;
            }
        }
        #region Reselect Coil

        /// <summary>
        /// To Reselect the Available Coil
        /// </summary>
        private void ReselectCoil()
        {
            LadderEditorPage currentActiveLDRDocument = (LadderEditorPage)mainForm.GetActiveDocument();
            // With no active ladder page, -1 is used as the diagram ID.
            int currentDiagramID = (currentActiveLDRDocument == null) ? -1 : currentActiveLDRDocument.DiagramID;
            IProgram program = ShowTabPage(currentDiagramID);
            // The cursor goes back to the program's current rung and start position after its page
            // is shown.
            SelectCoil(currentDiagramID, program.CurrentRungIndex, program.GetCurrentStartPostion());
            if (currentActiveLDRDocument != null)
            {
                currentActiveLDRDocument.Invalidate();
            }
        }
        #endregion

        #region Recreate All Screens

        /// <summary>
        /// To Recreate All Screens
        /// </summary>
        private void RecreateAllScreens()
        {
            // All views are built again by the screen manager.
            mainForm.ScreenManager.RecreateAllScreens();
        }
        #endregion

        #region Close Non Existing Subroutine Tabs

        /// <summary>
        /// To Close the tabs of subroutines which no longer exist
        /// </summary>
        /// <param name="ladder"></param>
        private void CloseNonExistingSubroutineTabs(ILadder ladder)
        {
            // MdiChildren returns an array, so closing a form inside the loop does not change the
            // set being looped over.
            foreach (Form childForm in mainForm.MdiChildren)
            {
                if (childForm is LadderEditorPage)
                {
                    LadderEditorPage ladderPage = childForm as LadderEditorPage;
                    // The main program page (-1) is never closed; a subroutine page closes when
                    // the ladder no longer has a subroutine with its ID, and its view is deleted
                    // too.
                    if (ladderPage.DiagramID != -1 && ladder.GetSubroutine(ladderPage.DiagramID) == null)
                    {
                        childForm.Close();
                        mainForm.ScreenManager.DeleteLadderView(ladderPage.DiagramID);
                    }
                }
            }
        }
        #endregion

        #region Restore Views

        /// <summary>
        /// To Restore Views
        /// </summary>
        private void RestoreViews()
        {
            // Stale subroutine tabs are closed before any view is restored, so only subroutines
            // that still exist are visited.
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            IScreenManager screenMgr = mainForm.ScreenManager;
            int noOFSubroutines = mainProgram.Subroutines.Count;
            ISubroutine subroutine = null;
            CloseNonExistingSubroutineTabs(mainProgram);
            // The main program's selection is restored first, from its stored rung and start
            // position.
            SelectCoil(-1, mainProgram.CurrentRungIndex, mainProgram.CurrentStartPosition);
            for (int index = 0; index < noOFSubroutines; index++)
            {
                // Each subroutine is looked up again by ID; only those with an open document get
                // their view restored and reselected.
                subroutine = mainProgram.GetSubroutine(mainProgram.Subroutines[index].ID);
                LDRDocument ldrDoc = mainForm.FindDocument(subroutine.ID);
                if (ldrDoc != null)
                {
                    screenMgr.RestoreView((ISubroutine)subroutine, ldrDoc.CreateGraphics());
                    SelectCoil(subroutine.ID, subroutine.CurrentRungIndex, subroutine.CurrentStartPosition);
                    ldrDoc.Invalidate();
                }
            }
        }

        #endregion
        #region Show Dial Up Dialog

        /// <summary>
        /// To Show Dial Up Dialog
        /// </summary>
        private void ShowDialupDialog()
        {
            // On 64-bit Windows 7 only an information message is shown, and the dial-up dialog
            // does not open.
            if (GlobalFunctions.IsOSWindows764Bit)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("MODEM_WINDOWS7_64BIT_WARNING"), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            IDialogManager dialogMgr = new dialogManager();
            dialogMgr.ShowDialUpDialog(mainForm);
        }
        #endregion

        #region Close Modem Connection

        /// <summary>
        /// To Close Modem Connection
        /// </summary>
        public void CloseModemConnection()
        {
            // The order is: the call is hung up and freed, then the line is closed, then TAPI
            // shuts down. Each global is set to null, so a second call does nothing.
            if (GlobalObjects.ModemCall != null)
            {
                GlobalObjects.ModemCall.HangUp();
                GlobalObjects.ModemCall.DeallocateCall();
                GlobalObjects.ModemCall = null;
            }
            if (GlobalObjects.ModemLine != null)
            {
                GlobalObjects.ModemLine.LineClose();
                GlobalObjects.ModemLine = null;
            }
            if (GlobalObjects.TapiManager != null)
            {
                GlobalObjects.TapiManager.ShutDown();
                GlobalObjects.TapiManager = null;
            }
        }

        #endregion
        #region Redo Last Action


        /// <summary>
        /// To Redo the Last Action
        /// </summary>
        private void RedoLastAction()
        {
            // Without an active document there are no stacks to work on, so redo does nothing.
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            // ActionType is UndoAction while the steps replay and goes back to UserAction
            // afterwards.
            GlobalFunctions.ActionType = ActionType.UndoAction;

            int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            // Removing SelectCoil before adding it keeps exactly one subscription, however often
            // redo runs.
            mainForm.ScreenManager.DelegateSelectCoil -= new DelSelectCoil(this.SelectCoil);
            mainForm.ScreenManager.DelegateSelectCoil += new DelSelectCoil(this.SelectCoil);
            IStack redoStack = mainForm.ScreenManager.GetRedoStack(diagramId);
            IStack undoStack = mainForm.ScreenManager.GetUndoStack(diagramId);
            // The top item's NumberOfUndo tells how many redo steps form one user action.
            IActionDataItem actionDataItem = redoStack.PeekItem();

            if (actionDataItem != null)
            {
                int noOfAction = actionDataItem.NumberOfUndo;
                int remainingActions = noOfAction;
                // The do-while runs at least once, so a count of 0 still redoes one step.
                do
                {
                    mainForm.ScreenManager.RedoLastUndoAction(diagramId);
                    --remainingActions;
                }
                while (remainingActions > 0);

                // Each redo pushes onto the undo stack. The group's count ends on the top item and
                // the items below get 0. Example with count 3: the top is popped and given 3, two
                // more are popped into tempStack with 0, pushed back in their old order, and the
                // top goes back on.
                actionDataItem = undoStack.PopItem();
                actionDataItem.NumberOfUndo = noOfAction;
                IStack tempStack = new UndoStack(diagramId);

                for (int x = 0; x < noOfAction - 1; x++)
                {
                    IActionDataItem tempItem = undoStack.PopItem();
                    tempItem.NumberOfUndo = 0;
                    tempStack.PushItem(tempItem);
                }

                for (int x = 0; x < noOfAction - 1; x++)
                {
                    undoStack.PushItem(tempStack.PopItem());
                }

                undoStack.PushItem(actionDataItem);
            }

            GlobalFunctions.ActionType = ActionType.UserAction;
            // In VIEW and READ modes the split and join position checks are skipped.
            if (mainForm.EditorMode != EnumEditorMode.VIEW && mainForm.EditorMode != EnumEditorMode.READ)
            {
                ILadder program = mainForm.ScreenManager.GetMainProgram();
                if (program != null)
                {
                    program.IsValidSplitPosition();
                    program.IsValidJoinPosition();
                }
            }
        }
        #endregion

        #region Undo Last Action


        /// <summary>
        /// To Undo the Last Action
        /// </summary>
        private void UndoLastAction()
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            GlobalFunctions.ActionType = ActionType.UndoAction;
            // Undo works on the stacks of the active page, the same as redo.
            int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
            mainForm.ScreenManager.DelegateSelectCoil -= new DelSelectCoil(this.SelectCoil);
            mainForm.ScreenManager.DelegateSelectCoil += new DelSelectCoil(SelectCoil);
            IStack undoStack = mainForm.ScreenManager.GetUndoStack(diagramId);
            IStack redoStack = mainForm.ScreenManager.GetRedoStack(diagramId);
            // Works like redo, with the stacks swapped: replayed undos fill the redo stack, and
            // the group count is moved onto its top item in the same way.
            IActionDataItem actionDataItem = undoStack.PeekItem();
            if (actionDataItem != null)
            {
                int noOfAction = actionDataItem.NumberOfUndo;
                int remainingActions = noOfAction;
                do
                {
                    mainForm.ScreenManager.UndoLastAction(diagramId);
                    --remainingActions;
                }
                while (remainingActions > 0);
                actionDataItem = redoStack.PopItem();
                actionDataItem.NumberOfUndo = noOfAction;
                IStack tempStack = new UndoStack(diagramId);
                for (int x = 0; x < noOfAction - 1; x++)
                {
                    IActionDataItem tempItem = redoStack.PopItem();
                    tempItem.NumberOfUndo = 0;
                    tempStack.PushItem(tempItem);
                }

                for (int x = 0; x < noOfAction - 1; x++)
                {
                    redoStack.PushItem(tempStack.PopItem());
                }
                redoStack.PushItem(actionDataItem);
            }

            GlobalFunctions.ActionType = ActionType.UserAction;
            if (mainForm.EditorMode != EnumEditorMode.VIEW && mainForm.EditorMode != EnumEditorMode.READ)
            {
                ILadder program = mainForm.ScreenManager.GetMainProgram();
                if (program != null)
                {
                    program.IsValidSplitPosition();
                    program.IsValidJoinPosition();
                }
            }

        }
        #endregion


        #region Execute Window Capture

        /// <summary>
        /// To Window Capture
        /// </summary>
        private void ExecuteWindowCapture()
        {
            // The embedded cursor resource is used when present; without it the cursor stays as it
            // was.
            Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WINDLDR.Resources.Cursors.WindowCapture.cur");
            if (stream != null)
            {
                Cursor cursor = new Cursor(stream);
                mainForm.GetActiveDocument().Cursor = cursor;
                mainForm.GetActiveDocument().Cursor.Tag = 7007;
            }
        }
        #endregion


        #region Select Specific Coil - Common Services

        /// <summary>
        /// Sets the bookmark at the cursor of the active ladder page (a bookmark of that number
        /// elsewhere moves here), as the new-bookmark button does.
        /// </summary>
        public void SetBookmark(uint bookmarkIndex, string comment)
        {
            // Bookmarks are set only on a ladder page; any other page or no page does nothing.
            LadderEditorPage page = mainForm.GetActiveDocument() as LadderEditorPage;
            if (page == null)
            {
                return;
            }
            IProgram program = mainForm.ScreenManager.GetProgram(page.DiagramID);
            // The bookmark takes the current rung and the Y of the current start position. Only a
            // true result marks the program modified and refreshes the page and project nodes.
            if (program.SetBookmarkData(bookmarkIndex, comment, (uint)program.CurrentRungIndex, (uint)program.GetCurrentStartPostion().Y))
            {
                SetModifiedFlag(page.DiagramID, true);
                page.Invalidate();
                mainForm.ProjectWindow.UpdateAllProgramNodes();
            }
        }

        /// <summary>
        /// Jumps to the bookmark of the program (-1 the main program): the place it marks is
        /// selected; a bookmark that is not set does nothing.
        /// </summary>
        public void JumpToBookmark(uint bookmarkIndex, int ladderDiagramID)
        {
            IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);
            // A program that is not found, or a bookmark that is not set, does nothing.
            if (program == null || !program.GetBookmarkStatus(bookmarkIndex))
            {
                return;
            }
            // Selecting goes through SelectCoil, which shows the right page and scrolls to the
            // marked place.
            SelectCoil(ladderDiagramID, program.GetBookmarkRungNumber(bookmarkIndex), program.GetBookmarkXYPosition(bookmarkIndex));
        }

        /// <summary>
        /// To Select a Specific Coil
        /// </summary>
        /// <param name="ladderDiagramID"></param>
        /// <param name="rungNo"></param>
        /// <param name="logicalPosition"></param>
        public void SelectCoil(int ladderDiagramID, int rungNo, Point logicalPosition)
        {
            // The client area used below comes from the document active before the page switch,
            // and the method returns when there is none.
            LadderEditorPage currentActiveLDRDocument = (LadderEditorPage)mainForm.GetActiveDocument();
            if (currentActiveLDRDocument == null)
            {
                return;
            }
            // -1 shows the main program page; any other ID shows that subroutine page.
            if (ladderDiagramID != -1)
            {
                Instance.ShowSubroutinePage(ladderDiagramID, false);
            }
            else
            {
                Instance.ShowMainProgramPage();
            }

            IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);
            mainForm.ScreenManager.ChangeSelectionArea(ladderDiagramID, CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(rungNo), logicalPosition), 1000, -1);
            // clickPoint is the screen position of the target, used to decide whether to scroll.
            Point clickPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungNo, logicalPosition);
            Rectangle clientAreaRect = currentActiveLDRDocument.GetClientAreaRect();
            int rungElementheight = (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight();
            // Scrolls when the target lies within half an element height of the top or bottom
            // edge. Example: top 0, bottom 600, height 40. Y = 590 is past 580, so the scroll
            // value becomes 590 - 40 = 550.
            if (clickPoint.Y < clientAreaRect.Top + rungElementheight / 2 || clickPoint.Y > clientAreaRect.Bottom - rungElementheight / 2)
            {
                ((LadderEditorPage)mainForm.GetActiveDocument()).VerticalScrollBarValue = clickPoint.Y - rungElementheight;
            }
            // Rung info and the repaint follow the new selection.
            mainForm.ToolBarService.SetRungInfo();
            mainForm.GetActiveDocument().Invalidate();
        }
        #endregion
    }
}
