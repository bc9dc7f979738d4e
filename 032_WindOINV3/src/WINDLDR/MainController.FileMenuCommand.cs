/*
 * Turns an integer menu or ribbon command id into editor, PLC and help actions, all dispatched
 * from the single switch in ExcuteFileMenuCommand. Each call first sets
 * ConfigurationManager.UseLDRFile, pads an empty tabIndex to a single zero and reads the active
 * document once, though most editing branches read mainForm.GetActiveDocument() again and cast it
 * to LadderEditorPage. Most ladder and FBD editing cases act only in Edit or CROSSREFERENCE mode.
 * They end by redrawing the page, enabling Save and refreshing the rung info, the cross-reference
 * dialog or the property sheet. The run, stop, clear-error and clear-data cases act directly in
 * Edit mode; in any other mode they push a PLCDataToWrite request onto
 * monitorSimulationManager.RegisterItemsToWrite. The method returns 0 on every path except the
 * script manager case, which passes back that dialog's result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClasses;
using CommonExceptions;
using CommonInterfaces;
using FBCommonInterfaces;
using FBDPropertySheetManager;
using FBDScreenManager;
using PLCDataFileManager;
using WindLDR.ConfigurationManagement;
using ScreenEntityManager;
using WindLDR.CommonController;
using WindLDR.CommonController.FASDataClasses;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonWizard.EipConfigurationManager;
using WindLDR.DataClasses;
using WindLDR.DialogEventHandlers;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.TextFileGenerator;
using WindLDR.Globals.UIHandler;
using WindLDR.MonitorSimulationManager;
using WindLDR.PreferencesEntity;
using WindLDR.ScreenEntityManager;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindLDR.TriggerConditionManager;
using WindOINV3;
using WindOINV3.DialogEventHandlers;
using WindOINV3.WNVScreenDrawingManager;
using WindOINV4.CommonDialog;
using WindOINV4.WebPageEditor.SerialDataTransfer;
using Message = System.Windows.Forms.Message;
using ISerializer = WindLDR.CommonInterfaces.Serialization.ISerializer;
using IProgramEditor = CommonInterfaces.IProgramEditor;
using WindLDR.TagManager.TagSwapManager;

namespace WINDLDR
{
    public class MainController
    {
        /// <summary>
        /// m_iCommand selects the branch, and ids the switch does not list do nothing beyond the
        /// setup lines before returning 0. tabIndex carries optional dialog tab numbers, and only
        /// the instruction-edit case reads it.
        /// </summary>
        public int ExcuteFileMenuCommand(int m_iCommand, params int[] tabIndex)
        {
            // Set on every call before the switch, so it is already true even when a branch later
            // returns early or the id is unknown.
            ConfigurationManager.UseLDRFile = true;
            // A params array is empty, not null, when the caller passes nothing. Replacing it with
            // a one-element array holding 0 makes tab 0 the default and lets later reads of
            // tabIndex[0] succeed.
            if (tabIndex.Length == 0)
                tabIndex = new int[1];

            // Can be null when no document is open, which is why several branches test
            // activeDocument before using it.
            LDRDocument activeDocument = mainForm.GetActiveDocument();

            // page is null unless the active document is a LadderEditorPage; only the
            // communication-instruction edit below consults it.
            var page = activeDocument as LadderEditorPage;
            // Shared localized string source for the message boxes and for the strings started as
            // processes further down.
            XMLResourceManager resmgr = XMLResourceManager.Default;
            switch (m_iCommand)
            {
                case 2000:
                    // A new program is created only when CloseProject reports that the current
                    // project was closed; otherwise the command ends with nothing changed.
                    if (mainForm.CloseProject(CloseReason.UserClosing, true, false))
                    {
                        Instance.OnNewProgram(true, null, string.Empty, true);
                    }
                    break;

                case 2001:
                    // The argument uses the standard file-dialog filter form: a description, a
                    // pipe, then semicolon-separated patterns. This limits the browse to .pjw,
                    // .ldr and .cod files.
                    OpenFile("All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod");
                    break;

                case 2002:
                    SaveFile();
                    break;

                case 2015:
                    {
                        // The tag editor gets the active diagram id, or -1 when no document is
                        // open, plus the main form's tag manager. Afterwards the cross-reference
                        // dialog is refreshed, because tags may have been edited.
                        IDialogManager mgrDialog = new dialogManager();
                        var activeDiagramID = activeDocument == null ? -1 : activeDocument.DiagramID;
                        mgrDialog.ShowTagEditor(activeDiagramID, mainForm.TagManager);
                        //Update cross reference if any tags has changed.
                        UpdateCrossReferenceDialog();
                    }
                    break;
                case 2016:
                    {
                        // ChangeSelectionArea gets the diagram id, the origin point and the two
                        // numeric arguments as written, followed by a redraw of the active page.
                        if (activeDocument != null)
                            mainForm.ScreenManager.ChangeSelectionArea(((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID, new Point(0, 0), 0, 2);
                        mainForm.GetActiveDocument().Invalidate();
                    }
                    break;
                case 2017:
                    {
                        // Select-all handling is delegated, and it receives the active document
                        // even when that document is null.
                        HandleSelectAll(activeDocument);
                    }
                    break;


                case 2018:
                {
                    // Acts only in Edit or CROSSREFERENCE mode, so in Monitor or Simulation mode
                    // the command is ignored. After SwitchRungElement the page is redrawn and Save
                    // is enabled. The cross-reference dialog and the property sheet are then
                    // refreshed so they match the switched element.
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        mainForm.ScreenManager.SwitchRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);

                        UpdateCrossReferenceDialog();
                        RefreshPropertySheet();
                    }
                    break;
                }

                case 2005:
                    // Needs both an open document and an editable mode. After the line is inserted
                    // the page is redrawn, Save is enabled, the cross-reference dialog is updated,
                    // the toolbar rung info is refreshed and the page's current start position is
                    // recomputed from the new layout.
                    if (activeDocument != null)
                    {
                        if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                            (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                        {
                            mainForm.ScreenManager.InsertLadderLine(((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID);
                            mainForm.GetActiveDocument().Invalidate();
                            mainForm.EnableSaveButton(true);

                            //Update cross reference if the coil has been changed.
                            UpdateCrossReferenceDialog();
                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage) activeDocument).UpdateCurrentStartPosition();
                        }
                    }
                    break;

                case 2006:
                    if (activeDocument != null)
                    {
                        if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                            (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                        {
                            // Same sequence as the line insert, except that the cross-reference
                            // dialog is not updated for a column.
                            mainForm.ScreenManager.InsertLadderColumn(((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID);
                            //Update the screen only after the column width is expanded.
                            mainForm.GetActiveDocument().Invalidate();
                            mainForm.EnableSaveButton(true);

                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                        }
                    }
                    break;

                case 2007:
                    if (activeDocument != null)
                    {
                        if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                            (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                        {
                            // Rung insert follows the line-insert sequence, including the
                            // cross-reference update.
                            mainForm.ScreenManager.InsertRung(((LadderEditorPage) mainForm.GetActiveDocument()).DiagramID);
                            mainForm.GetActiveDocument().Invalidate();
                            mainForm.EnableSaveButton(true);

                            //Update cross reference by inserting a new rung.
                            UpdateCrossReferenceDialog();
                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                        }
                    }
                    break;

                case 2008:
                    // The three append cases have no mode test and use activeDocument without a
                    // null test, so they depend on an editable ladder page being active when they
                    // are sent.
                    mainForm.ScreenManager.AppendLadderLine(activeDocument.DiagramID);
                    mainForm.GetActiveDocument().Invalidate();
                    mainForm.EnableSaveButton(true);
                    mainForm.ToolBarService.SetRungInfo();

                    ((LadderEditorPage) activeDocument).UpdateCurrentStartPosition();
                    break;

                case 2009:
                    mainForm.ScreenManager.AppendLadderColumn(activeDocument.DiagramID);
                    // The post-edit screen refresh for the column and rung appends is delegated to
                    // UpdateGUIAfterCommandExecution.
                    UpdateGUIAfterCommandExecution(activeDocument);
                    break;

                case 2010:
                    mainForm.ScreenManager.AppendRung(activeDocument.DiagramID);
                    UpdateGUIAfterCommandExecution(activeDocument);
                    break;
                case 2011:
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        // FBD programs delete through the FBD screen manager and skip both the
                        // search-state reset and the GUI refresh used for ladder programs.
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.DeleteSelection(activeDocument.DiagramID);
                        }
                        else
                        {
                            // Results from an earlier find may point at the element about to be
                            // deleted. The found flags, traversal counters and both result lists
                            // are therefore cleared, so the next find starts from scratch.
                            if (isStringFoundAtleastOnce || isInstructionFoundAtleastOnce)
                            {
                                // The reset happens only when a rung element is actually selected;
                                // with no selection the stored search state survives the delete.
                                if ((activeDocument != null) &&
                                    (mainForm.ScreenManager.GetSelectedRungElement(activeDocument.DiagramID) != null))
                                {
                                    isStringFoundAtleastOnce = isInstructionFoundAtleastOnce = false;
                                    traverseCountString = traverseCountInstructuion = 0;
                                    listOfFoundStrings.Clear();
                                    listOfFoundInstrucions.Clear();
                                }
                            }
                            // The ladder delete runs whether or not the search state was reset,
                            // followed by the shared GUI refresh.
                            mainForm.ScreenManager.DeleteSelection(activeDocument.DiagramID);
                            UpdateGUIAfterCommandExecution(activeDocument);
                        }
                    }
                    break;
                case 10017:
                case 10018:
                case 10019:
                case 10020:
                case 10021:
                case 10022:
                case 10023:
                case 10024:
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        // The eight alignment ids share one branch and are forwarded unchanged, so
                        // AllignSelectedFunctionBlock has to tell them apart from m_iCommand.
                        // Ladder programs ignore these ids.
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.AllignSelectedFunctionBlock(activeDocument.DiagramID, m_iCommand);
                        }
                    }
                    break;
                case 2012:
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        // Line delete redraws the page and enables Save. It calls SetRungInfo both
                        // before and after the cross-reference update, then recomputes the start
                        // position as the insert branches do.
                        mainForm.ScreenManager.DeleteLadderLine(activeDocument.DiagramID);
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();

                        //Update cross reference if the Rung line was deleted.
                        UpdateCrossReferenceDialog();

                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                    }
                    break;

                case 2013:
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        // Column delete follows the same refresh sequence as the line delete, with
                        // the redraw coming straight after the column is removed.
                        mainForm.ScreenManager.DeleteLadderColumn(activeDocument.DiagramID);
                        //Update the screen only after the column width is collapsed.
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();

                        //Update cross reference if the Rung line was cut.
                        UpdateCrossReferenceDialog();

                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                    }
                    break;
                case 2014:
                    // IsSelectionRungList on the main program decides the outcome: a selected
                    // range is deleted as a whole, otherwise only the rung at the cursor is
                    // deleted. In both cases the refresh sequence of the other delete branches
                    // follows.
                    if ((mainForm.EditorMode == EnumEditorMode.Edit) ||
                        (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE))
                    {
                        //Check if any selection is there, delete the selection
                        if (mainForm.ScreenManager.GetMainProgram().IsSelectionRungList)
                            mainForm.ScreenManager.DeleteSelection(activeDocument.DiagramID);
                        else //Delete the Selected Rung
                            mainForm.ScreenManager.DeleteRung(activeDocument.DiagramID);

                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();

                        //Update cross reference if the Rung line was cut.
                        UpdateCrossReferenceDialog();

                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                    }
                    break;

                case 5007:
                    // Upload is offered only after a PLC type has been chosen; while the type is
                    // Undefined the command does nothing.
                    if (!GlobalFunctions.PLCType.Equals(EnumPLCTypes.Undefined))
                    {
                        ShowUploadProgramDialog();
                    }
                    break;

                case 5013:
                    {
                        // The main program goes to the download dialog with mainForm as owner, and
                        // the final true argument is forwarded as written.
                        var program = GetMainProgram();
                        IDialogManager dialogManager = new dialogManager();
                        dialogManager.ShowFormDownLoadSystemProgram(mainForm, program, true);
                        break;
                    }

                case 6006:
                    // Each of these ids opens the same FAS dialog on a different starting tab. The
                    // ids are not in numeric order, so the pairing of id and tab has to be read
                    // case by case.
                    ShowFASDialog(FASTab.FAS_PROTOCOL);
                    break;
                case 6007:
                    ShowFASDialog(FASTab.FAS_1COMPORT);
                    break;
                case 6008:
                    ShowFASDialog(FASTab.FAS_2COMPORT);
                    break;
                case 6009:
                    ShowFASDialog(FASTab.FAS_1ETHERNETPORT);
                    break;
                case 6010:
                    ShowFASDialog(FASTab.FAS_2ETHERNETPORT);
                    break;
                case 6011:
                    ShowFASDialog(FASTab.FAS_USBPORT);
                    break;
                case 6015:
                    ShowFASDialog(FASTab.FAS_ACTOSPORT);
                    break;
                case 6016:
                    ShowFASDialog(FASTab.FAS_RECEIVECODESETTING);
                    break;
                case 6017:
                    ShowFASDialog(FASTab.FAS_SNTPUNIT);
                    break;
                case 6019:
                    ShowFASDialog(FASTab.FAS_MAILUNIT);
                    break;
                case 6018:
                    ShowFASDialog(FASTab.FAS_OPTIONALFUNCTION);
                    break;
                case 6012:
                    ShowFASDialog(FASTab.FAS_RTCSETTING);
                    break;
                case 6013:
                    ShowFASDialog(FASTab.FAS_SCHEDULE);
                    break;
                case 6014:
                    ShowFASDialog(FASTab.FAS_INPUTFILTER);
                    break;
                case 6020:
                    ShowFASDialog(FASTab.FAS_EIP);
                    break;
                case 6021:
                    ShowFASDialog(FASTab.FAS_PROFINETPORT);
                    break;
                case 6002:
                    ShowFASDialog(FASTab.FAS_EXDEVICESETTING);
                    break;
                case 6004:
                    // AS-Interface master settings and expansion data register settings use their
                    // own dialogs instead of a FAS tab.
                    ShowASInterfaceMasterDialog();
                    break;
                case 6005:
                    ShowExDataRegisterSettingsDialog();
                    break;
                case 5000:
                    // Toggles Monitor mode on and off. Force support is cleared on entry and is
                    // only switched back on when monitoring starts on a PLC that passes the checks
                    // further down.
                    mainForm.ForceSupported = false;
                    // When leaving Monitor mode, the backup timer resumes and the editor returns
                    // to Edit. For FBD programs the graphics settings follow and the connected PLC
                    // is reset to Undefined.
                    if (mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        EnableBackupTimer(true);
                        mainForm.EditorMode = EnumEditorMode.Edit;
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);
                            GlobalFunctions.CurrentConnectedPLC = EnumPLCTypes.Undefined;
                        }

                        // The touch-mode value sent here is paired with a different value sent
                        // when monitoring starts; both are passed to ChangeFTTouchMode as they
                        // stand.
                        protocol.ChangeFTTouchMode(0x31);
                        // Monitoring stops before the dialogs fed by its update delegates are
                        // closed and before the PLC connection is dropped.
                        monitorSimulationManager.StopMonitorSimulation();
                        HideStatusWindowControls(false);

                        if (monitorSimulationManager.UpdateLadderView != null)
                        {
                            // Each delegate in the invocation list is checked, and its Target is
                            // the object whose method was subscribed. Only targets that are Forms
                            // get closed, so static handlers and non-form subscribers are left
                            // alone.
                            var invocationList = monitorSimulationManager.UpdateLadderView.GetInvocationList();
                            foreach (var updateView in invocationList)
                            {
                                var dialog = ((WindLDR.CommonInterfaces.MonitorSimulationManager.UpdateView)updateView).Target as Form;
                                if (dialog != null)
                                {
                                    dialog.Close();
                                }
                            }
                        }
                        if (monitorSimulationManager.UpdatePLCStatusData != null)
                        {
                            var invocationList = monitorSimulationManager.UpdatePLCStatusData.GetInvocationList();
                            foreach (var updator in invocationList)
                            {
                                var dialog = ((WindLDR.CommonInterfaces.MonitorSimulationManager.UpdatePLCStatusData)updator).Target as Form;
                                if (dialog != null)
                                {
                                    // The whole UpdatePLCStatusData delegate, not just this
                                    // subscriber, is cleared before the first matching dialog
                                    // closes. The loop keeps walking the array already taken from
                                    // GetInvocationList, so any further form subscribers are still
                                    // closed.
                                    monitorSimulationManager.UpdatePLCStatusData = null;
                                    dialog.Close();
                                }
                            }
                        }
                        // Force I/O and PID monitor dialogs are closed with the same Target test,
                        // and their delegates are not cleared here.
                        if (monitorSimulationManager.UpdateForceIOTable != null)
                        {
                            var invocationList = monitorSimulationManager.UpdateForceIOTable.GetInvocationList();
                            foreach (var updator in invocationList)
                            {
                                var dialog = ((WindLDR.CommonInterfaces.MonitorSimulationManager.UpdateForceIODialog)updator).Target as Form;
                                if (dialog != null)
                                {
                                    dialog.Close();
                                }
                            }
                        }
                        if (monitorSimulationManager.UpdatePIDMonitorDialog != null)
                        {
                            var invocationList = monitorSimulationManager.UpdatePIDMonitorDialog.GetInvocationList();
                            foreach(var dialogInvocation in invocationList)
                            {
                                var dialog = ((WindLDR.CommonInterfaces.MonitorSimulationManager.UpdatePIDMonitorDialog)dialogInvocation).Target as Form;
                                if( dialog != null)
                                {
                                    dialog.Close();
                                }
                            }
                        }
                        
                        // The connection close and the screen timer stop come last, after every
                        // monitoring dialog found through the delegates has been closed.
                        CloseConnectionWithPLC();
                        updateScreenTimer.Stop();
                    }
                    else
                    {
                        // When entering Monitor mode, the backup timer is paused and the mode is
                        // set before the connection attempt. Each failure below restores Edit and
                        // returns 0, so the editor does not stay in Monitor after a failed check.
                        EnableBackupTimer(false);
                        mainForm.EditorMode = EnumEditorMode.Monitor;
                        if (!MakeConnectionWithPLC())
                        {
                            // No connection was made, so there is nothing to close before
                            // returning.
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            return 0;
                        }


                        // Any open program-verify form is closed before the PLC is queried for its
                        // type.
                        CloseProgramVerifyForm();
                        var type = protocol.GetPlcType();
                        // The type reported by the PLC is stored globally before it is validated,
                        // so a type rejected for its series stays recorded.
                        GlobalFunctions.CurrentConnectedPLC = type;

                        // An Undefined reply aborts monitoring. The user sees an error, the
                        // connection just opened is closed and Edit mode is restored.
                        if (type == EnumPLCTypes.Undefined)
                        {
                            MessageBox.Show(resmgr.GetMLString("IDS_MONITOR_NO_DESC"), resmgr.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            CloseConnectionWithPLC();
                            return 0;
                        }
                        // The connected PLC must be in the same series as the project's PLC type;
                        // a mismatch aborts the same way as an Undefined reply.
                        if (!GlobalFunctions.IsSamePLCSeries(type, GlobalFunctions.PLCType))
                        {
                            MessageBox.Show(resmgr.GetMLString("UNABLE_MONITORING"), resmgr.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            CloseConnectionWithPLC();
                            return 0;
                        }

                        // FBD and ladder programs expose their IPlc through different managers, so
                        // the editor interface is fetched from whichever manager matches the
                        // program type.
                        IProgramEditor rungProgram = null;
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            rungProgram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                        }
                        else
                        {
                            rungProgram = mainForm.ScreenManager.GetMainProgram();
                        }

                        IPlc program = rungProgram.GetPlc();
                        // Force support depends on the PLC family. FC5A programs need either the
                        // FC5A_D32 type or a firmware value of at least 200 after the conversion
                        // below. FT1A controllers always get force support, and any other PLC
                        // leaves it off.
                        if (program.IsFc5a())
                        {
                            //To Find out whether the logged in PLC is FC5A-D32K3
                            int firmwareVersion = protocol.ReadPlcFirmwareVersionWrapper();
                            // The firmware number is printed as three hex digits and parsed back
                            // as decimal, so its hex digits can be compared with 200. For example,
                            // 0x200 (512) prints as "200" and parses to 200, which enables force.
                            // 0x1A5 prints as "1A5", TryParse fails and sets the value to 0, so
                            // force stays off unless the type is FC5A_D32. A negative reading
                            // skips the conversion and stays negative.
                            if (firmwareVersion >= 0)
                                int.TryParse(firmwareVersion.ToString("X3"),out firmwareVersion );

                            //Fc5a FC4 and FC5 Hex Value for Force Monitor is 200 and above
                            //Enable force feature only if the selected type is with latest Firmware version
                            //Else PLC stops at STOP for firmware version below 200.
                            if (program.GetPLCType() == EnumPLCTypes.FC5A_D32 || (firmwareVersion >= 200))
                                mainForm.ForceSupported = true;
                        }
                        else if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                        {
                            mainForm.ForceSupported = true;
                        }
                        else
                        {
                            mainForm.ForceSupported = false;
                        }
                        // Status window controls are hidden only once monitoring has started; the
                        // leaving branch calls the same method with false.
                        HideStatusWindowControls(true);
                        protocol.ChangeFTTouchMode(0x33);
                    }

                    // Both directions end the same way: when a page is open, User32.SetFocus gives
                    // keyboard focus to its window handle and the page is redrawn.
                    if (mainForm.GetActiveDocument() != null)
                    {
                        User32.SetFocus(mainForm.GetActiveDocument().Handle);
                        mainForm.GetActiveDocument().Invalidate();
                    }
                    break;
                case 2024:
                    {
                        // Edits the instruction at the cursor, and with no selected element it
                        // only redraws. coilTypeToActOn holds a cursor id rather than a coil type,
                        // and it is converted back with GetCoilTypeFromCursorID before the element
                        // is added again.
                        if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE)
                        {
                            int coilTypeToActOn = 0;
                            // BOTH is the default data type for instructions whose branch does not
                            // read a data type from the element.
                            EnumDataTypes dataTypeToActOn = EnumDataTypes.BOTH;
                            IRungElement selElement = mainForm.ScreenManager.GetSelectedRungElement(activeDocument.DiagramID);
                            if (selElement != null)
                            {
                                coilTypeToActOn = GlobalFunctions.GetCursorIDFromCoilType(selElement.GetCoilType());
                                List<OperandStruct> operandListToActOn = selElement.GetOperandList();
                                IProgram mainProgram = mainForm.ScreenManager.GetProgram(activeDocument.DiagramID);
                                // The program's current start position is set to the element's
                                // first input position before any dialog runs.
                                mainProgram.SetCurrentStartPostion(selElement.GetStartPosition(0));
                                // When a rung range is selected, the element edited is element 1
                                // of the first selected rung. Its operands and cursor id replace
                                // those taken from the cursor element, and later positions are
                                // read from it.
                                if (mainProgram.IsSelectionRungList)
                                {
                                    selElement = mainProgram.GetRung(mainProgram.SelectedStartRungIndex).GetRungElement(1);
                                    operandListToActOn = selElement.GetOperandList();
                                    coilTypeToActOn = GlobalFunctions.GetCursorIDFromCoilType(selElement.GetCoilType());
                                }
                                // The switch uses the raw coil type of whichever element was
                                // chosen above.
                                switch (selElement.GetCoilType())
                                {
                                    // These coil types share a path that also carries the
                                    // element's communication data strings along with its
                                    // operands.
                                    case 1050:
                                    case 1090:
                                    case 1091:
                                    case 1121:
                                    case 1268:
                                    case 1269:
                                    case 1270:
                                    case 1287:
                                    case 1290:
                                    case 1291:
                                    case 1292:
                                    case 1293:
                                    case 1294:
                                    case 1295:
                                    case 1355:
                                    case 1356:
                                        {
                                            var coilType = selElement.GetCoilType();
                                            // Four of the grouped coil types count as relay coils
                                            // here. On any PLC outside the four listed FT1A types
                                            // they go through ExecuteDefaultEditCoils instead,
                                            // with no communication data and no re-add in this
                                            // branch.
                                            bool isRelayCoil = coilType.Equals(1268) || coilType.Equals(1269)
                                                || coilType.Equals(1270) || coilType.Equals(1287);
                                            bool isListedPLC = GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_F10RC1_21_C24)
                                                || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_F10RC1_21_AC24)
                                                || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_F10RC1_21_ARA)
                                                || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_F10XS_30_AC24);
                                            if (isRelayCoil && !isListedPLC)
                                            {
                                                ExecuteDefaultEditCoils(ref coilTypeToActOn, ref operandListToActOn, ref dataTypeToActOn);
                                            }
                                            else if (operandListToActOn != null && operandListToActOn.Count > 0)
                                            {
                                                // The element's communication data strings are
                                                // copied into an array sized by its item count.
                                                // ExcuteCommand takes the array by ref, and whatever
                                                // it holds afterwards is passed to AddRungElement.
                                                int dataCount = selElement.GetCommunicationDataItemsInContainer();
                                                string[] communicationData = new string[dataCount];
                                                for (int index = 0; index < dataCount; index++)
                                                {
                                                    communicationData[index] = selElement.GetCommunicationData(index);
                                                }
                                                ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref dataTypeToActOn, ref communicationData, mainProgram, tabIndex);
                                                coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                                // A null operand list after ExcuteCommand counts as
                                                // no change and skips the re-add. Otherwise the
                                                // element is added at the screen position of the
                                                // original element, Save is enabled and the cursor
                                                // moves one step right.
                                                if (operandListToActOn != null)
                                                {
                                                    Point elementScreenPos = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainProgram, mainProgram.CurrentRungIndex, selElement.GetStartPosition(0));
                                                    mainForm.ScreenManager.AddRungElement(activeDocument.DiagramID, elementScreenPos,
                                                                                                        coilTypeToActOn, operandListToActOn,
                                                                                                        communicationData, true);
                                                    mainForm.EnableSaveButton(true);
                                                    mainForm.ScreenManager.MoveCursorRight(activeDocument.DiagramID, Keys.Right, true);
                                                    // page is used here instead of a cast, so the start
                                                    // position is refreshed only when the active
                                                    // document is a LadderEditorPage.
                                                    if (page != null)
                                                        page.UpdateCurrentStartPosition();
                                                }
                                            }
                                        }
                                        break;

                                    // This coil type is not edited here. SendKeys.Send queues a
                                    // '?' keystroke for the control that has focus, so the edit
                                    // goes through that control's own key handling.
                                    case 1016:
                                        // Simulate a keypress of '?'
                                        SendKeys.Send("?");
                                        break;

                                    // For these special instructions, the element's
                                    // RungElementConfiguration is edited through the ExcuteCommand
                                    // overload that takes a single tab number.
                                    // UpdateSpecialInstructionRung writes the result back when the
                                    // operand list is still non-null.
                                    case 1361:
                                    case 1362:
                                        if (operandListToActOn != null && operandListToActOn.Count > 0)
                                        {
                                            var tabVal = 0;
                                            // Only a tabIndex of exactly one value is used here;
                                            // with two or more values the tab stays 0. Because of
                                            // the padding at the top, a caller that passes nothing
                                            // also gets 0.
                                            if (tabIndex.Length == 1)
                                                tabVal = tabIndex[0];
                                            var pConf = selElement.RungElementConfiguration;
                                            ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref pConf, tabVal);
                                            coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                            if (operandListToActOn != null)
                                            {
                                                UpdateSpecialInstructionRung(coilTypeToActOn, pConf, operandListToActOn);
                                            }
                                        }
                                        break;
                                    case 1363: //Special Case MSG1
                                        if (operandListToActOn != null && operandListToActOn.Count > 0)
                                        {
                                            var pConf = selElement.RungElementConfiguration;
                                            int tabVal = 0;
                                            // Here the first value is used whenever tabIndex is
                                            // non-empty, and any extra values are ignored.
                                            if ((tabIndex != null) && (tabIndex.Length > 0))
                                                tabVal = tabIndex[0];
                                            ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref pConf, tabVal);
                                            coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                            if (operandListToActOn != null)
                                            {
                                                UpdateSpecialInstructionRung(coilTypeToActOn, pConf, operandListToActOn);
                                            }
                                        }
                                        break;
                                    // MSG2 and MSG3 always open on tab 0, whatever tabIndex holds.
                                    case 1366: //Special Case MSG2
                                        if (operandListToActOn != null && operandListToActOn.Count > 0)
                                        {
                                            var pConf = selElement.RungElementConfiguration;
                                            ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref pConf, 0);
                                            coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                            if (operandListToActOn != null)
                                            {
                                                UpdateSpecialInstructionRung(coilTypeToActOn, pConf, operandListToActOn);
                                            }
                                        }
                                        break;
                                    case 1459: //Special Case MSG3
                                        if (operandListToActOn != null && operandListToActOn.Count > 0)
                                        {
                                            var pConf = selElement.RungElementConfiguration;
                                            ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref pConf, 0);
                                            coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                            if (operandListToActOn != null)
                                            {
                                                UpdateSpecialInstructionRung(coilTypeToActOn, pConf, operandListToActOn);
                                            }
                                        }
                                        break;
                                    default:
                                        // Default path for all other instructions. The element's
                                        // data type symbol is translated for the dialog, and
                                        // ExcuteCommand may change the cursor id, the operands and
                                        // the data type through its ref parameters.
                                        dataTypeToActOn = GlobalFunctions.GetDataTypeSymbol(selElement.GetDataTypeSymbol());
                                        ExcuteCommand(ref coilTypeToActOn, ref operandListToActOn, ref dataTypeToActOn, mainProgram, tabIndex);
                                        // A null or empty operand list means there is nothing to
                                        // apply, so the element is left as it was and only the
                                        // redraw below runs.
                                        if (operandListToActOn != null && operandListToActOn.Count > 0)
                                        {
                                            coilTypeToActOn = GlobalFunctions.GetCoilTypeFromCursorID(coilTypeToActOn);
                                            Point startScreenPos = CoordinatesConverstion.GetScreenPointFromLogicalPoint(mainProgram, mainProgram.CurrentRungIndex, selElement.GetStartPosition(0));
                                            // A deep clone of the element is taken before
                                            // AddRungElement, so the old input positions can still
                                            // be read after the new element takes its place.
                                            var oldRungElemenet = ((RungElement)selElement).DeepClone();
                                            mainForm.ScreenManager.AddRungElement(activeDocument.DiagramID, startScreenPos,
                                                                                                coilTypeToActOn, operandListToActOn,
                                                                                                dataTypeToActOn, true);
                                            // Only elements with more than one input position have
                                            // their positions rebuilt; single-input elements keep
                                            // whatever AddRungElement produced.
                                            var inputCount = oldRungElemenet.GetNoOfInputPositions();
                                            if (inputCount > 1)
                                            {
                                                IRungElement newElement = mainForm.ScreenManager.GetSelectedRungElement(activeDocument.DiagramID);
                                                var newInputCount = newElement.GetNoOfInputPositions();
                                                // Positions are carried over only when the new
                                                // element starts where the old one did; otherwise
                                                // the layout from AddRungElement is kept.
                                                if (oldRungElemenet.StartPosition == newElement.StartPosition)
                                                {
                                                    var currentRung = mainProgram.GetRung(mainProgram.CurrentRungIndex);
                                                    // Inputs the old element already had reuse their old
                                                    // positions. Each extra input takes the X the new
                                                    // element reports for it and sits one ladder line
                                                    // below the input before it. For example, with old
                                                    // inputs at (4,0) and (4,1) and a new element with
                                                    // four inputs, inputs 0 and 1 are copied, input 2
                                                    // gets Y 2 and input 3 gets Y 3, because each step
                                                    // reads the Y just written.
                                                    for (int i = 0; i < newInputCount; i++)
                                                    {
                                                        if (inputCount > i)
                                                        {
                                                            newElement.SetStartPosition(i, oldRungElemenet.GetStartPosition(i));
                                                        }
                                                        else
                                                        {
                                                            var startPos = new Point(newElement.GetStartPosition(i).X,
                                                                newElement.GetStartPosition(i - 1).Y + 1);

                                                            // Removing any elements covering new bottom LL
                                                            var lineToDelete = currentRung.GetNonVerticalLineCovering2(startPos);
                                                            // A horizontal line already on the new input's cell
                                                            // would overlap it, so that line is deleted first,
                                                            // unless the line found is the new element itself.
                                                            if ((lineToDelete != null) && (lineToDelete != newElement))
                                                            {
                                                                var lineToDeletePos = lineToDelete.GetStartPosition(0);
                                                                currentRung.DeleteNonVerticalLineAtPosition(lineToDeletePos);
                                                            }
                                                            newElement.SetStartPosition(i, startPos);
                                                        }
                                                    }
                                                    // If the rebuilt element is taller than the lines
                                                    // the rung displays, the rung grows to the element's
                                                    // height. Rung start pixels are then recalculated to
                                                    // match the new line counts.
                                                    if (newElement.GetRungElementSize().Height > currentRung.GetNumberOfLadderLinesToDisplay())
                                                        currentRung.SetLadderLines(newElement.GetRungElementSize().Height);
                                                    mainProgram.RecalculateRungStartPixels();
                                                }
                                            }
                                            // Save is enabled, the cursor moves one step right and
                                            // the start position is refreshed only when operands
                                            // were applied.
                                            mainForm.EnableSaveButton(true);
                                            mainForm.ScreenManager.MoveCursorRight(activeDocument.DiagramID, Keys.Right, true);

                                            ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                                        }
                                        break;
                                }
                            }

                            // The page is redrawn after every instruction-edit path in an editable
                            // mode, even when nothing was selected.
                            mainForm.GetActiveDocument().Invalidate();
                        }
                        break;
                    }

                case 4006:
                {
                    // The QAT state is snapshotted before the preferences dialog opens, and
                    // UpdateScreenForLadderPreferences is attached to the dialog manager's
                    // UpdateScreen event before the dialog is shown.
                    mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                    var pr = mainForm.ScreenManager.GetMainProgram();                   
                    IDialogManager mngr = new WLRDialogManager();
                    mngr.UpdateScreen += UpdateScreenForLadderPreferences;
                    mngr.ShowLadderPreferences(WindLDROptionsCustomizeTab, pr, mainForm.Invoker);
                    // The dialog is shown with the WindLDROptionsCustomizeTab property, then the
                    // windLDROptionsCustomizeTab field is cleared and the rung parameters are
                    // written through LadderSerialiser.
                    windLDROptionsCustomizeTab = false;
                    ISerializer ld = new LadderSerialiser();
                    ld.WriteRungParamters();                    
                    break;
                }

                case 10002:
                {
                    var rungProgram = mainForm.ScreenManager.GetMainProgram();
                    IDialogManager mngr = new dialogManager();
                    mngr.UpdateScreen += UpdateScreenForLadderPreferences;
                    // The font dialog uses the same screen-update handler as the preferences
                    // dialog but writes no rung parameters afterwards.
                    mngr.ShowLadderFont(rungProgram);
                    break;
                }

                case 5006:
                    ShowCommunicationErrorDialog();
                    break;

                case 5004:
                    // In Edit mode the error clear goes straight through ClearError; in any other
                    // mode the request is pushed onto RegisterItemsToWrite.
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                        ClearError();
                    else
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.ClearError);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                    }

                    break;
                case 5005:
                    // Clear-all-data uses the same split. In Simulation mode the request is only
                    // queued, while Monitor mode also releases every forced operand.
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                        ClearAllData();
                    else
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.CLEAR_DATA);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                        if (mainForm.EditorMode == EnumEditorMode.Monitor)
                        {
                            // Keys are copied into a list before any release, so ForceRelease runs
                            // only after the enumeration of ForceData has finished and any change
                            // it makes to that collection cannot disturb the loop.
                            var list = new List<string>();
                            foreach (var pair in monitorSimulationManager.ForceData)
                            {
                                list.Add(pair.Key);
                            }
                            foreach (var operand in list)
                            {
                                monitorSimulationManager.ForceRelease(operand);
                            }
                        }
                    }
                    break;

                case 5002:
                    // Run and stop use the same split as the clear commands: a direct call in Edit
                    // mode, a queued request otherwise.
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                        StartPLC();
                    else
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.RUN);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                    }
                    break;

                case 5003:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                        StopPLC();
                    else
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.STOP);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                    }
                    break;
                case 5014:
                    // These monitor dialogs and the custom monitor data commands are plain
                    // delegations with no mode test here.
                    ShowPLCStatusDialog();
                    break;
                case 5019:
                    ShowBatchMonitor();
                    break;
                case 5022:
                    ShowMonitorASInterfaceSlaveDialog();
                    break;
                case 7001:
                    DeleteCustomMonitorData();
                    break;
                case 7003:
                    RenameCustomMonitorData();
                    break;
                case 7002:
                    DeleteAllCustomMonitorData();
                    break;
                case 7004:
                    ExportCustomMonitor();
                    break;
                case 7006:
                    // Import is called through Instance, while the neighbouring export calls use
                    // this object directly.
                    Instance.ImportCustomMonitor();
                    break;
                case 7005:
                    ExportAllCustomMonitor();
                    break;
                case 6003:
                    {
                        var tagManager = mainForm.TagManager;
                        // The symbol table obtained with -1 is passed to the comment download
                        // dialog.
                        var symbolTable = tagManager.GetSymbolTable(-1);
                        ShowCommentDownloadDialog(symbolTable);
                    }
                    break;

                case 2050:
                    ExportCrossReference();
                    break;

                case 5020:
                    // Force display on and off are only ever queued, never applied directly, and
                    // they are skipped when no monitor manager exists.
                    if (monitorSimulationManager != null)
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.FORCE_SHOWN);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                    }
                    break;
                case 5021:
                    if (monitorSimulationManager != null)
                    {
                        PLCDataToWrite dataToWrite = new PLCDataToWrite(EnumPLCData.FORCE_HIDDEN);
                        monitorSimulationManager.RegisterItemsToWrite.Push(dataToWrite);
                    }
                    break;
                case 2025:
                    OpenFindStringDialog();
                    break;
                case 2032:
                    ExecuteGoTo();
                    break;
                case 9001:
                    // Each help case opens a help file type at a topic number, and the numbers are
                    // passed through as written.
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.Main, 9999);
                    break;
                case 9009:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.Main, 157);
                    break;
                case 9002:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.Main, 839);
                    break;
                case 9005:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WNV, 9999);
                    break;
                case 9027:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.F5DF, 9999);
                    break;
                case 9004:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.F3DF, 9999);
                    break;
                case 9028:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.FT1A, 9999);
                    break;
                case 9030:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.FT1ATouch, 9999);
                    break;
                case 9029:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.F2DV, 9999);
                    break;
                case 9031:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.NV4, 9999);
                    break;
                case 9003:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.FT1AWeb, 9999);
                    break;
                case 9010:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 816);
                    break;
                case 9011:
                    // Some topics exist in several help files. The FT1A family decides which file
                    // opens, and for two of these cases the program type decides as well.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.FT1A, 811);
                    else
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 811);
                    break;
                case 9012:
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                            GlobalFunctions.ShowHelp(mainForm, HelpFileType.F2DV, 805);
                        else
                            GlobalFunctions.ShowHelp(mainForm, HelpFileType.NV4, 805);
                    }
                    else
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 805);
                    break;
                case 9013:
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                            GlobalFunctions.ShowHelp(mainForm, HelpFileType.F2DV, 806);
                        else
                            GlobalFunctions.ShowHelp(mainForm, HelpFileType.NV4, 806);
                    }
                    else
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 806);
                    break;
                case 9014:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 812);
                    break;
                case 9015:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 813);
                    break;
                case 9016:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 814);
                    break;
                case 9017:
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.FT1A, 111);
                    else
                        GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 111);
                    break;
                case 9018:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 123);
                    break;
                case 9019:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 125);
                    break;
                case 9020:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.WindLDR, 815);
                    break;
                case 9021:
                    {
                        // The localized string becomes the process FileName and is started at
                        // once; nothing waits for the process or checks its result.
                        var update = new Process();
                        update.StartInfo.FileName = resmgr.GetMLString("IDS_Website_WindLDRUpdate");
                        update.Start();
                    }
                    break;
                case 9022:
                    {
                        var smart = new Process();
                        smart.StartInfo.FileName = resmgr.GetMLString("IDS_Website_TalviniaSmart");
                        smart.Start();
                    }
                    break;
                case 9023:
                    {
                        var corpGlobal = new Process();
                        corpGlobal.StartInfo.FileName = resmgr.GetMLString("IDS_Website_TalviniaCorpGrobal");
                        corpGlobal.Start();
                    }
                    break;
                case 9032:
                    GlobalFunctions.ShowHelp(mainForm, HelpFileType.NV4, 300);
                    break;

                case 7007:
                    ExecuteWindowCapture();
                    break;
                case 2029:
                    if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            mainForm.FBDScreenManager.ExecuteUndo();
                            IEnumerable<ITextObject> textObjects = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).CircuitDiagram.TextObjectElements;

                            //Unselect All Text Objects If Any.
                            var selectedView = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID);
                            selectedView.TextObjectViewInstance.UnselectAllTextObject();

                            //Find How many function block selected and how many text objects
                            int noOfFbSelected = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().
                                Count();
                            int noOfTextSelected = textObjects.Where(t => t.IsTextSelected).Count();

                            mainForm.GetActiveDocument().Invalidate();
                        }
                    }
                    else
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            UndoLastAction();

                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();

                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    break;

                case 2030:
                    if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            mainForm.FBDScreenManager.ExecuteRedo();
                            IEnumerable<ITextObject> textObjects = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).CircuitDiagram.TextObjectElements;

                            //Unselect All Text Objects If Any.
                            var selectedView = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID);
                            selectedView.TextObjectViewInstance.UnselectAllTextObject();

                            //Find How many function block selected and how many text objects
                            int noOfFbSelected = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().
                                Count();
                            int noOfTextSelected = textObjects.Where(t => t.IsTextSelected).Count();

                            mainForm.GetActiveDocument().Invalidate();
                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    else
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            RedoLastAction();

                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();

                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    break;
                case 5023:
                    ShowDialupDialog();
                    break;
                case 5024:
                    {
                        // Modeless dialogs are hidden while the yes/no question is shown and
                        // brought back afterwards whatever the answer. Only Yes closes the modem
                        // connection.
                        dialogManager.ShowHideAllModelessDialogs(mainForm.GetActiveDocument(), false);
                        if (MessageBox.Show(resmgr.GetMLString("IDS_QueryShutDown", "Do you want to shut down the call?"), resmgr.GetMLString("IDS_DialShutDown", "Shut Down"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            CloseModemConnection();
                        }
                        dialogManager.ShowHideAllModelessDialogs(mainForm.GetActiveDocument(), true);
                    }
                    break;
                case 5029:

                    ShowForceIODialog();

                    break;

                case 9025:
                {
                    // The clipboard is read before the mode test. The branch returns 0 early when
                    // no document is open or when the clipboard holds neither rung elements nor
                    // rungs.
                    IClipboardDataObject dataObject = new ClipboardManager().DataObject;
                    // Only when rung element is present in the clip board.
                    if ((mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE ||
                        mainForm.EditorMode == EnumEditorMode.Edit))
                    {
                        if (activeDocument == null)
                            return 0;
                        if (dataObject == null || (dataObject.RungElementList.Count == 0 && dataObject.RungList.Count == 0))
                            return 0;
                        var isPasteIncrementally = false;
                        var pasteIncrement = 0;
                        IDialogManager dialogManager = new dialogManager();
                        // The dialog reports through its ref arguments whether to paste
                        // incrementally and by how much. When isPasteIncrementally stays false
                        // nothing is pasted, but the property sheet is still refreshed.
                        dialogManager.ShowIncrementalPasteDialog(ref isPasteIncrementally, ref pasteIncrement);
                        if (isPasteIncrementally == true)
                        {
                            // m_iCommand is forwarded with true and the chosen increment; the
                            // ordinary paste branch below passes false and 1 instead.
                            mainForm.ScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand, true, pasteIncrement);
                            ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
                        }
                        RefreshPropertySheet();
                    }
                    break;
                }
                case 9006:
                case 9007:
                case 9008:
                case 9026:
                    if (mainForm.EditorMode == EnumEditorMode.CROSSREFERENCE ||
                        mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        if (activeDocument == null)
                            return 0;
                        // FBD cut, copy and paste go through the FBD manager and refresh the
                        // property sheet, while the ladder ones refresh the toolbar rung info.
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand);
                            RefreshPropertySheet();
                            mainForm.GetActiveDocument().Invalidate();
                            mainForm.FBDScreenManager.GetSelectedView(-1);
                        }
                        else
                        {
                            mainForm.ScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand, false, 1);
                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
                        }
                        // For two of the four ids the isCutCopyPerformed flag is set, for FBD and
                        // ladder programs alike; nothing in this method clears it.
                        if (m_iCommand == 9007 || m_iCommand == 9006)
                        {
                            isCutCopyPerformed = true;
                        }
                    }
                    break;
                case 5012:

                    // Online edit is skipped for FT1A PLC types.
                    if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        ExecuteOnlineEdit();
                    }

                    break;

                case 9024:
                    {
                        // Options dialog. ApplyModifiedWindLDROptions is attached to
                        // UpdateQATDetails, so it also runs whenever the dialog raises that event,
                        // besides the explicit calls below.
                        mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                        IDialogManager mngr = new WLRDialogManager();
                        mngr.UpdateQATDetails += mainForm.ToolBarService.ApplyModifiedWindLDROptions;
                        mngr.UpdateScreen += UpdateScreenForLadderPreferences;
                        WinIOOptionDialogHandler winIONV3Handle = null;
                        ILadder rungProgram = null;
                        if (mainForm.GetActiveDocument() != null)
                        {
                            // With a document open, sessions that are not IsWNV4 show the options
                            // dialog, passing the ladder main program or null for FBD; IsWNV4
                            // sessions build a WinIOOptionDialogHandler instead.
                            if (!WNVManager.Default.IsWNV4)
                            {
                                if (GlobalFunctions.IsFBDProgram())
                                    mngr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, null, mainForm.Invoker);

                                else
                                {
                                    rungProgram = mainForm.ScreenManager.GetMainProgram();
                                    mngr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, rungProgram, mainForm.Invoker);
                                }
                            }
                            mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                            if (WNVManager.Default.IsWNV4)
                            {
                                // The entry point depends on Instance.WindLDROptionsCustomizeTab:
                                // false selects LDR_TAB and true selects
                                // LDR_TAB_EDIT_USER_DEFINED_MODE. The active screen is then
                                // redrawn if there is one, and StartOrStopAutomaticBackupFile
                                // runs.
                                if (!Instance.WindLDROptionsCustomizeTab)
                                    winIONV3Handle = new WinIOOptionDialogHandler(WinIOOptionDialogHandler.EntryPoint.LDR_TAB);
                                else
                                    winIONV3Handle = new WinIOOptionDialogHandler(WinIOOptionDialogHandler.EntryPoint.LDR_TAB_EDIT_USER_DEFINED_MODE);
                                if (WNVManager.Default.ActiveScreen != null)
                                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);
                                StartOrStopAutomaticBackupFile();
                            }
                            if (WNVManager.Default.IsWNV4)
                            {
                                var dr = winIONV3Handle.WinNV3OptionDialogHandler.DialogResult;
                            }
                            mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                            // The lower-case field is cleared here and the
                            // WindLDROptionsCustomizeTab property at the end of the case, so both
                            // are false after any path through it.
                            windLDROptionsCustomizeTab = false;
                            ISerializer ld = new LadderSerialiser();
                            ld.WriteRungParamters();
                        }
                        else
                        {
                            // With no document open, IsWNV4 sessions take the same handler route;
                            // otherwise the options dialog opens with no program. Either way the
                            // QAT tooltips are rebuilt from the main form's quick toolbar items,
                            // and no rung parameters are written.
                            if (WNVManager.Default.IsWNV4)
                            {
                                if (!Instance.WindLDROptionsCustomizeTab)
                                    winIONV3Handle = new WinIOOptionDialogHandler(WinIOOptionDialogHandler.EntryPoint.LDR_TAB);
                                else
                                    winIONV3Handle = new WinIOOptionDialogHandler(WinIOOptionDialogHandler.EntryPoint.LDR_TAB_EDIT_USER_DEFINED_MODE);
                                if (WNVManager.Default.ActiveScreen != null)
                                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);
                                StartOrStopAutomaticBackupFile();
                            }
                            else
                                mngr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, null, mainForm.Invoker);
                            mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                            var manager = WNVScreenEntityManager.Default;
                            manager.MainForm.SetToolTipsForQAT(manager.MainForm.MainRibbon.QuickToolbarItems, manager.MainForm.ButtonNameListForQAT);
                        }
                        WindLDROptionsCustomizeTab = false;
                    }
                    break;
                case 5030:
                    if (monitorSimulationManager != null)
                    {
                        // PID parameters are only ever queued; there is no direct path for Edit
                        // mode.
                        monitorSimulationManager.RegisterItemsToWrite.Push(new PLCDataToWrite(EnumPLCData.PID_PARAMETER));
                    }
                    break;
                case 5031:
                    // Simulation settings and the serial port monitor are available only in
                    // Simulation mode. After the settings dialog the whole main form is refreshed
                    // when a ladder page is active.
                    if (mainForm.EditorMode == EnumEditorMode.Simulation)
                    {
                        ShowSimulationSettingsDialog();
                        if (mainForm.GetActiveDocument() is LadderEditorPage)
                            mainForm.Refresh();
                    }
                    break;

                case 5032:
                    if (mainForm.EditorMode == EnumEditorMode.Simulation)
                    {
                        ShowSerialPortMonitorDialog();
                    }
                    break;
                case 2033:
                    ShowMemoryCartridgeUploadDialog();
                    break;
                case 2034:
                    {
                        // Keys.Add and Keys.Subtract choose the direction for
                        // IncrementDecrementOperands, after which the property sheet is refreshed
                        // to show the changed operands.
                        IncrementDecrementOperands(Keys.Add);
                        RefreshPropertySheet();
                        break;
                    }
                case 2035:
                    {
                        IncrementDecrementOperands(Keys.Subtract);
                        RefreshPropertySheet();
                        break;
                    }
                case 5033:
                    // Only plain Edit mode opens the operand data list; unlike the editing
                    // commands, CROSSREFERENCE mode is excluded here.
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        Instance.ShowOperandDataListDialog();
                    }
                    break;


                case 10003:
                    ShowZoomDialog();
                    break;
               
                case 10004:
                    // The tag comment toolbar is shown and then raised above the other toolbars.
                    mainForm.ShowHideToolbar(Toolbars.TagCommentEditor, true);
                    mainForm.BringToolbarToFront(Toolbars.TagCommentEditor);
                    break;
                case 10005:
                    ShowNewSubroutineDialog();
                    break;
                case 10007:
                    ShowOpenFileDialogForImportSubroutine();
                    break;
                case 10012:
                    {
                        // The only case that returns something other than 0: the script manager
                        // result goes straight back to the caller.
                        return ShowScriptManagerDialog(-1, false);
                    }
                case 10013:
					ShowRemoteIOSlaveConfiguration();
			        break;
                case 10015:
					{
                        // A DataFileManager is built on the current connection and protocol. Its
                        // strings are localized and its root directory loaded only after
                        // CanReadDataFromSDCard succeeds, and it is then shown modally over
                        // mainForm.
                        var dataFileManager = new DataFileManager(connection, protocol);
                        if (dataFileManager.CanReadDataFromSDCard())
                        {
                            MultiLanguage.Default.UpdateStrings(dataFileManager);
                            dataFileManager.LoadRootDirectory();
                            dataFileManager.ShowDialog(mainForm);
                        }
                        break;
                    }
                case 10016:
                {
                    mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                    IDialogManager mngr = new WLRDialogManager();
                    mngr.UpdateScreen += UpdateScreenForLadderPreferences;
                    // FBD preferences clear the customize-tab field like the ladder preferences.
                    // UpdateScreenForLadderPreferences is then called once more directly, so the
                    // screen is refreshed even if the dialog raised no update.
                    mngr.ShowFBDPreferences(WindLDROptionsCustomizeTab, null, mainForm.Invoker);
                    windLDROptionsCustomizeTab = false;

					UpdateScreenForLadderPreferences();
                    break;
                }

            }
            // Reached by every case that breaks and by ids the switch does not list.
            return 0;
        }
    }
}
