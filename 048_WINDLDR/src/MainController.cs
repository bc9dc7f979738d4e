/*
 * Dispatches command numbers from menus and toolbars to ladder and function block editing,
 * monitoring and simulation, program transfer, settings dialogs, help files and external tools.
 * ExcuteFileMenuCommand reads the active document once, narrows it to a ladder editor page where
 * possible, then switches on the command number. Most editing branches call a screen manager on
 * mainForm with the document's DiagramID and then run the same refresh steps: repaint, enable
 * saving, update rung info and the cursor start position, and refresh the project tree. Monitoring
 * state is shared through mainForm.EditorMode, monitorSimulationManager and
 * GlobalFunctions.CurrentConnectedPLC. The monitor toggle sets the mode before it connects and
 * puts it back to Edit on each early failure.
 */
using EnumCollection;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonClasses;
using CommonInterfaces;
using FBCommonInterfaces;
using TCE;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager;
using WindLDR.ScreenEntityManager;
using WindLDR.Serialization;
using static WindLDR.Globals.Functions.GlobalFunctions;
using Keys = System.Windows.Forms.Keys;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Runs the single command identified by m_iCommand. tabIndex can carry a tab page number,
        /// which only the instruction edit command (2024) reads and passes on to its dialogs. A
        /// number with no matching case reaches the default branch and does nothing. The result is
        /// 0 on every path except command 10012, which hands back the script manager dialog's
        /// result. A caller cannot tell from the value whether a command ran, was refused by a mode
        /// check or left early.
        /// </summary>
        public int ExcuteFileMenuCommand(int m_iCommand, params int[] tabIndex)
        {
            // The flag is set before the switch, so every command sets it, including unknown
            // numbers and commands that return early.
            WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = true;
            // A call without tab indexes gets a one-element array holding 0, so later reads of
            // tabIndex[0] find an element. For example, ExcuteFileMenuCommand(2024) leaves
            // tabIndex.Length at 1 and tabIndex[0] at 0, and the instruction dialogs open on page
            // 0.
            if (tabIndex.Length == 0)
            {
                tabIndex = new int[1];
            }
            // This reference is captured once and most branches pass its DiagramID on. It is null
            // when no document is open, and only the branches that test it guard against that.
            LDRDocument activeDocument = mainForm.GetActiveDocument();
            LadderEditorPage ladderEditorPage = null;
            // ladderEditorPage stays null for other document kinds, such as expansion module
            // editors and recipe editors. Only the local edit helper in command 2024 reads it, and
            // that helper tests it for null first.
            if (activeDocument is LadderEditorPage)
            {
                ladderEditorPage = (LadderEditorPage)activeDocument;
            }
            // E is used only to fetch localized strings by resource key: message box texts and
            // captions, status bar labels, help file names and link targets.
            XMLResourceManager E = XMLResourceManager.Default;

            // Command numbers are matched as plain integers. Numbers in the same range do not
            // always belong to the same feature; for example, 10025 opens a tab of the same
            // settings dialog as the 6000 commands.
            switch (m_iCommand)
            {
                // OnNewProgram runs only when CloseProject returns true. A false result skips it,
                // and the method returns 0 as usual.
                case 2000:
                    if (mainForm.CloseProject(CloseReason.UserClosing))
                    {
                        Instance.OnNewProgram(true, null, string.Empty, true);
                    }
                    break;

                case 2001:
                    // The filter has one entry whose pattern list joins three extensions, so the
                    // open dialog shows all three file kinds together under one description.
                    OpenFile("All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod");
                    break;

                case 2002:
                    SaveFile();
                    break;

                case 2015:
                    {
                        // A fresh dialog manager is created for this command instead of being
                        // reused. When no document is open, the tag editor receives -1 as the
                        // diagram id.
                        IDialogManager dialogmanager = new WindLDR.DialogManager.dialogManager();
                        int activeDocumentId = (activeDocument != null) ? activeDocument.DiagramID : -1;
                        dialogmanager.ShowTagEditor(activeDocumentId, mainForm.TagManager);
                        // Runs after ShowTagEditor returns, so the cross reference view picks up
                        // whatever the tag editor changed in the tag manager.
                        UpdateCrossReferenceDialog();
                    }
                    break;

                case 2016:
                    // Comment select-all works only when a ladder page is active. It selects from
                    // the origin with the comment data type and the comment select-all selection
                    // type. For any other document only the repaint below runs.
                    if (activeDocument != null && mainForm.GetActiveDocument() is LadderEditorPage)
                    {
                        mainForm.ScreenManager.ChangeSelectionArea(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID, new Point(0, 0), (int)GenDataTypes.COMMENT, (int)SelectionType.CommentModeSelectAll);
                    }
                    // The null-conditional call repaints the active document if there is one and
                    // does nothing when none is open.
                    mainForm.GetActiveDocument()?.Invalidate();
                    break;

                case 2017:
                    HandleSelectAll(activeDocument);
                    break;

                case 2018:
                    // Changing a rung element is allowed only in edit or instruction mode. In any
                    // other mode the command falls through to the return without acting.
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        if (mainForm.GetActiveDocument() is LadderEditorPage)
                        {
                            // After SwitchRungElement has changed the rung, the steps below
                            // repaint, enable saving and refresh the cross reference view, the
                            // program nodes and the property sheet. Together they keep every view
                            // in step with the changed element.
                            mainForm.ScreenManager.SwitchRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
                            mainForm.GetActiveDocument().Invalidate();
                            mainForm.EnableSaveButton(true);
                            UpdateCrossReferenceDialog();
                            mainForm.ProjectWindow.UpdateAllProgramNodes();
                            this.RefreshPropertySheet();
                        }
                    }
                    break;

                // Insert line, insert column and insert rung share one pattern. Each checks for a
                // document, an editing mode and a ladder page, calls the screen manager with the
                // diagram id, and then runs the refresh steps.
                case 2005:
                    if (activeDocument != null)
                    {
                        if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                        {
                            if (mainForm.GetActiveDocument() is LadderEditorPage)
                            {
                                mainForm.ScreenManager.InsertLadderLine(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
                                mainForm.GetActiveDocument().Invalidate();
                                mainForm.EnableSaveButton(true);
                                UpdateCrossReferenceDialog();
                                mainForm.ToolBarService.SetRungInfo();
                                ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                                mainForm.ProjectWindow.UpdateAllProgramNodes();
                            }
                        }
                    }
                    break;

                // Column insertion uses the same guards as line insertion but does not refresh the
                // cross reference view afterwards.
                case 2006:
                    if (activeDocument != null)
                    {
                        if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                        {
                            if (mainForm.GetActiveDocument() is LadderEditorPage)
                            {
                                mainForm.ScreenManager.InsertLadderColumn(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
                                mainForm.GetActiveDocument().Invalidate();
                                mainForm.EnableSaveButton(true);
                                mainForm.ToolBarService.SetRungInfo();
                                ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                                mainForm.ProjectWindow.UpdateAllProgramNodes();
                            }
                        }
                    }
                    break;

                case 2007:
                    if (activeDocument != null)
                    {
                        if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                        {
                            if (mainForm.GetActiveDocument() is LadderEditorPage)
                            {
                                mainForm.ScreenManager.InsertRung(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
                                mainForm.GetActiveDocument().Invalidate();
                                mainForm.EnableSaveButton(true);
                                UpdateCrossReferenceDialog();
                                mainForm.ToolBarService.SetRungInfo();
                                ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                                mainForm.ProjectWindow.UpdateAllProgramNodes();
                            }
                        }
                    }
                    break;

                // Appending a line has no mode or document-type check. It expects a ladder page,
                // since it casts the captured document to LadderEditorPage, and it repeats the
                // insert refresh steps itself.
                case 2008:
                    mainForm.ScreenManager.AppendLadderLine(activeDocument.DiagramID);
                    mainForm.GetActiveDocument().Invalidate();
                    mainForm.EnableSaveButton(true);
                    mainForm.ToolBarService.SetRungInfo();
                    ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    break;

                case 2009:
                    // The column and rung appends leave the refresh after the change to
                    // UpdateGUIAfterCommandExecution instead of repeating the steps here.
                    mainForm.ScreenManager.AppendLadderColumn(activeDocument.DiagramID);
                    UpdateGUIAfterCommandExecution(activeDocument);
                    break;

                case 2010:
                    mainForm.ScreenManager.AppendRung(activeDocument.DiagramID);
                    UpdateGUIAfterCommandExecution(activeDocument);
                    break;

                // Delete picks its target in this order. A function block diagram program deletes
                // through the FBD screen manager. An expansion module editor deletes its own
                // selection. Any other document deletes through the ladder screen manager and gets
                // the shared refresh.
                case 2011:
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.DeleteSelection(activeDocument.DiagramID);
                            // Arrange is switched off after an FBD delete. The undo, redo and
                            // clipboard commands below enable it only when more than one block or
                            // text object is selected.
                            mainForm.EnableDisableArrange(false);
                        }
                        else if (activeDocument != null && activeDocument is ExpansionModuleEditor)
                        {
                            ((ExpansionModuleEditor)activeDocument).DeleteSelection();
                        }
                        else
                        {
                            mainForm.ScreenManager.DeleteSelection(activeDocument.DiagramID);
                            UpdateGUIAfterCommandExecution(activeDocument);
                            // Macro instance numbers are recounted only when
                            // IsEnableUserDefinedMacro accepts the PLC type and
                            // UserDefineMacro.IsUserDefineMacroNo rejects the document's diagram
                            // id. The same condition appears after undo, redo and paste.
                            if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && !UserDefineMacro.IsUserDefineMacroNo(activeDocument.DiagramID))
                            {
                                UpdateInstanceNoForUMACRO();
                            }
                        }
                    }
                    break;

                // Eight consecutive command numbers share this handler. The number itself goes to
                // AllignSelectedFunctionBlock, which decides from it how to align the selection.
                // Outside FBD programs, or outside edit and instruction mode, these commands do
                // nothing.
                case 10017:
                case 10018:
                case 10019:
                case 10020:
                case 10021:
                case 10022:
                case 10023:
                case 10024:
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.AllignSelectedFunctionBlock(activeDocument.DiagramID, m_iCommand);
                            mainForm.EnableDisableArrange(false);
                        }
                    }
                    break;

                // Deleting a ladder line checks only the editor mode and expects the captured
                // document to be a ladder page, since it is cast to LadderEditorPage at the end.
                case 2012:
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        mainForm.ScreenManager.DeleteLadderLine(activeDocument.DiagramID);
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();
                        UpdateCrossReferenceDialog();
                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                    }
                    break;

                case 2013:
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        mainForm.ScreenManager.DeleteLadderColumn(activeDocument.DiagramID);
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();
                        UpdateCrossReferenceDialog();
                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                    }
                    break;

                // Deleting a rung follows the same refresh steps as deleting a line or a column.
                // Only the screen manager call in the middle changes.
                case 2014:
                    if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Instruction)
                    {
                        // When the main program holds a selection that spans rungs, the whole
                        // selection is deleted. Otherwise DeleteRung removes the current rung of
                        // the active diagram.
                        if (mainForm.ScreenManager.GetMainProgram().IsSelectionRungList)
                        {
                            mainForm.ScreenManager.DeleteSelection(activeDocument.DiagramID);
                        }
                        else
                        {
                            mainForm.ScreenManager.DeleteRung(activeDocument.DiagramID);
                        }
                        mainForm.GetActiveDocument().Invalidate();
                        mainForm.EnableSaveButton(true);
                        mainForm.ToolBarService.SetRungInfo();
                        UpdateCrossReferenceDialog();
                        mainForm.ToolBarService.SetRungInfo();
                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                    }
                    break;
                // Download, upload and convert-download-monitor run only when
                // PLCTypeDependentFunctionality reports support for transfer from the ribbon. For
                // other PLC types these commands do nothing.
                case 5009:
                    if (PLCTypeDependentFunctionality.Instance.SupportsTransferForRibbonOnline())
                    {
                        ShowDownloadProgramDialog(false);
                    }
                    break;

                case 5007:
                    if (PLCTypeDependentFunctionality.Instance.SupportsTransferForRibbonOnline())
                    {
                        ShowUploadProgramDialog();
                    }
                    break;


                case 5010:
                    if (PLCTypeDependentFunctionality.Instance.SupportsTransferForRibbonOnline())
                    {
                        ExecuteConvertDownloadAndMonitor();
                    }
                    break;

                // The system program download form works on the main program rather than the
                // active document, so it opens the same way whichever tab is in front. The main
                // form is passed as the first argument.
                case 5013:
                    IProgramEditor mainProgram = GetMainProgram();
                    IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
                    dialogManager.ShowFormDownLoadSystemProgram(mainForm, mainProgram, true);
                    break;

                // Each command in this run opens the same settings dialog through ShowFASDialog,
                // differing only in the tab it selects. 10025 belongs to the group although its
                // number lies outside the 6000 range.
                case 6002:
                    ShowFASDialog(FASTab.ProgramProperties);
                    break;
                case 6006:
                    ShowFASDialog(FASTab.Inputs);
                    break;
                case 6007:
                    ShowFASDialog(FASTab.MemoryBackup);
                    break;
                case 6008:
                    ShowFASDialog(FASTab.CommunicationPorts);
                    break;
                case 6009:
                    ShowFASDialog(FASTab.KeyMatrix);
                    break;
                case 6010:
                    ShowFASDialog(FASTab.Protection);
                    break;
                case 6011:
                    ShowFASDialog(FASTab.SelfDiagnostic);
                    break;
                case 6015:
                    ShowFASDialog(FASTab.Network);
                    break;
                case 6016:
                    ShowFASDialog(FASTab.Email);
                    break;
                case 6017:
                    ShowFASDialog(FASTab.Management);
                    break;
                case 6019:
                    ShowFASDialog(FASTab.Connections);
                    break;
                case 6018:
                    ShowFASDialog(FASTab.WebServer);
                    break;
                case 6012:
                    ShowFASDialog(FASTab.RunStopControl);
                    break;
                case 6013:
                    ShowFASDialog(FASTab.CartridgesAndModules);
                    break;
                case 6014:
                    ShowFASDialog(FASTab.DeviceSettings);
                    break;
                case 6020:
                    ShowFASDialog(FASTab.CalendarClock);
                    break;
                case 6021:
                    ShowFASDialog(FASTab.LCDSettings);
                    break;
                case 6022:
                    ShowFASDialog(FASTab.ConnectionSettings);
                    break;
                case 6023:
                    ShowFASDialog(FASTab.Timers);
                    break;
                case 6024:
                    ShowFASDialog(FASTab.Bluetooth);
                    break;
                case 10025:
                    ShowFASDialog(FASTab.RemoteIO);
                    break;

                // These two commands open their own settings dialogs directly instead of going
                // through a tab of ShowFASDialog.
                case 6004:
                    ShowASInterfaceMasterDialog();
                    break;
                case 6005:
                    ShowExDataRegisterSettingsDialog();
                    break;

                // HandleOnlineSimulation toggles the mode first. Then FBD programs clear the
                // property grid so no stale block properties remain, and a ladder page reselects
                // its coil so the coil data shown matches the new mode.
                case 5011:
                    HandleOnlineSimulation();
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        mainForm.PropertyWindow.SetPropertyGridDisplay((PropertyGridItem)null, string.Empty);
                    }
                    if (mainForm.GetActiveDocument() is LadderEditorPage)
                    {
                        this.ReselectCoil();
                    }
                    break;

                // Toggles monitoring. In monitor mode it shuts monitoring down and returns to edit
                // mode; in any other mode it connects to the controller and tries to start
                // monitoring. Force support is cleared first and set again only after the
                // connected controller has passed both type checks.
                case 5000:
                    mainForm.ForceSupported = false;
                    if (mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        // Shutdown order: status picture and container, backup timer, switch back
                        // to Edit, touch mode change, stop the monitor loop, restore the status
                        // window controls, close every form that listens to a monitor event, and
                        // finally close the connection and stop the screen timer.
                        mainForm.pictureBox1.Image = Properties.Resources.connect;
                        mainForm.controlContainerPictureBox.Visible = false;
                        EnableBackupTimer(true);
                        mainForm.EditorMode = EnumEditorMode.Edit;
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            FBDScreenManager.FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);
                            mainForm.PropertyWindow.SetPropertyGridDisplay((PropertyGridItem)null, string.Empty);
                            // Only FBD programs reset the connected PLC type to the enum default
                            // here. For ladder programs the last connected type stays stored until
                            // the next connection overwrites it.
                            GlobalFunctions.CurrentConnectedPLC = default(EnumPLCTypes);
                        }
                        protocol.ChangeFTTouchMode(49);
                        monitorSimulationManager.StopMonitorSimulation();
                        HideStatusWindowControls(false);

                        // close every dialog still listening to monitor updates
                        if (monitorSimulationManager.UpdateLadderView != null)
                        {
                            // GetInvocationList yields each subscribed handler in turn. Only
                            // handlers whose target is a Form get that form closed; subscribers of
                            // other kinds, and static handlers with a null target, stay attached
                            // to the event.
                            foreach (Delegate handler in monitorSimulationManager.UpdateLadderView.GetInvocationList())
                            {
                                Form viewForm = handler.Target as Form;
                                if (viewForm != null)
                                {
                                    viewForm.Close();
                                }
                            }
                        }
                        // Unlike the other three events, the status event is handled by setting it
                        // to null and not by waiting for each form to unsubscribe.
                        if (monitorSimulationManager.UpdatePLCStatusData != null)
                        {
                            foreach (Delegate handler in monitorSimulationManager.UpdatePLCStatusData.GetInvocationList())
                            {
                                Form statusForm = handler.Target as Form;
                                if (statusForm != null)
                                {
                                    // Setting the event to null drops every subscriber at once,
                                    // including ones that are not forms. It happens only if at
                                    // least one subscriber is a form. The loop still visits every
                                    // handler, because GetInvocationList returned a separate array
                                    // before the event was cleared.
                                    monitorSimulationManager.UpdatePLCStatusData = null;
                                    statusForm.Close();
                                }
                            }
                        }
                        if (monitorSimulationManager.UpdateForceIOTable != null)
                        {
                            foreach (Delegate handler in monitorSimulationManager.UpdateForceIOTable.GetInvocationList())
                            {
                                Form forceForm = handler.Target as Form;
                                if (forceForm != null)
                                {
                                    forceForm.Close();
                                }
                            }
                        }
                        if (monitorSimulationManager.UpdatePIDMonitorDialog != null)
                        {
                            foreach (Delegate handler in monitorSimulationManager.UpdatePIDMonitorDialog.GetInvocationList())
                            {
                                Form pidForm = handler.Target as Form;
                                if (pidForm != null)
                                {
                                    pidForm.Close();
                                }
                            }
                        }
                        // The connection is closed only after the monitor loop has stopped and the
                        // listening forms have been closed, then the screen update timer is
                        // stopped and the end of monitoring is reported to the two notification
                        // targets.
                        CloseConnectionWithPLC();
                        updateScreenTimer.Stop();
                        NotifyMonitoringSimulationToWCF(false);
                        NotifyMonitoringToExpansionModuleEditor(false, null);
                    }
                    else
                    {
                        // The start path pauses the backup timer, reports that monitoring is
                        // starting and sets Monitor mode before connecting. Each early return
                        // below sets Edit mode again and updates the button state, then returns 0,
                        // which skips the shared steps after the if/else.
                        EnableBackupTimer(false);
                        NotifyMonitoringSimulationToWCF(true);
                        mainForm.EditorMode = EnumEditorMode.Monitor;
                        // If the connection cannot be opened, this branch also turns the backup
                        // timer back on and reports the end of monitoring before returning.
                        if (!MakeConnectionWithPLC(true))
                        {
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            EnableBackupTimer(true);
                            NotifyMonitoringSimulationToWCF(false);
                            mainForm.SetSimulationMonitoringButtonState();
                            return 0;
                        }
                        CloseProgramVerifyForm();
                        // The type the controller reports is stored globally. The two checks that
                        // follow compare it with Undefined and with the project's PLC type.
                        GlobalFunctions.CurrentConnectedPLC = protocol.GetPlcType();
                        // Undefined: the connection opened but the controller did not identify
                        // itself; monitoring is abandoned and the connection closed.
                        if (GlobalFunctions.CurrentConnectedPLC == EnumPLCTypes.Undefined)
                        {
                            MessageBox.Show(E.GetMLString("IDS_MONITOR_NO_DESC"), E.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            mainForm.SetSimulationMonitoringButtonState();
                            CloseConnectionWithPLC();
                            return 0;
                        }
                        // Monitoring is refused when IsSamePLCSeries says the connected controller
                        // and the project's PLC type belong to different series. The error is
                        // shown and the connection opened above is closed before returning.
                        if (!GlobalFunctions.IsSamePLCSeries(GlobalFunctions.CurrentConnectedPLC, GlobalFunctions.PLCType))
                        {
                            MessageBox.Show(E.GetMLString("UNABLE_MONITORING"), E.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            mainForm.SetSimulationMonitoringButtonState();
                            CloseConnectionWithPLC();
                            return 0;
                        }
                        // Force support is read from PLCTypeDependentFunctionality only now that
                        // the connected controller has passed both checks; until then it stays
                        // false from the start of this case.
                        mainForm.ForceSupported = PLCTypeDependentFunctionality.Instance.SupportsForceIO();
                        // Both endian settings are prepared before StartMonitorSimulation, so they
                        // are in place when monitoring begins.
                        GetEndianSettngsForWNV2();
                        SetGlobalEndianSettngsForWNV4();
                        HideStatusWindowControls(true);
                        // If the monitor loop does not start, the mode goes back to Edit and the
                        // end of monitoring is reported. There is no return here, so the touch
                        // mode change and the shared steps below still run, now seeing Edit mode.
                        if (!StartMonitorSimulation())
                        {
                            mainForm.EditorMode = EnumEditorMode.Edit;
                            NotifyMonitoringSimulationToWCF(false);
                        }
                        protocol.ChangeFTTouchMode(51);
                    }
                    // From here on both directions share the steps. Menus, buttons and the event
                    // subscription follow the final EditorMode, which is Edit if starting failed
                    // even though monitoring was requested.
                    mainForm.EnableSimulationMenu();
                    mainForm.SetSimulationMonitoringButtonState();
                    if (mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        // The toolbar receives PLC status updates only while monitoring. Removing
                        // a handler that is not subscribed, or removing from a null event, has no
                        // effect, so the unsubscribe also works after the shutdown path has
                        // cleared the event.
                        monitorSimulationManager.UpdatePLCStatusData += mainForm.ToolBarService.SetPLCStatusData;
                        mainForm.InfoWindow.Hide();
                    }
                    else
                    {
                        monitorSimulationManager.UpdatePLCStatusData -= mainForm.ToolBarService.SetPLCStatusData;
                    }
                    // User-defined macro monitoring starts or ends with the final mode, and only
                    // for PLC types that IsEnableUserDefinedMacro accepts.
                    if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        if (mainForm.EditorMode == EnumEditorMode.Monitor)
                        {
                            StartSimlationMonitorForUserDefinedMacro();
                        }
                        else
                        {
                            EndSimlationMonitorForUserDefinedMacro();
                        }
                    }
                    // Focus goes back to the active document's window through the Win32 SetFocus
                    // call so keystrokes reach the editor, and the document is repainted for the
                    // new mode.
                    if (mainForm.GetActiveDocument() != null)
                    {
                        User32.SetFocus(mainForm.GetActiveDocument().Handle);
                        mainForm.GetActiveDocument().Invalidate();
                    }
                    // The project window enables its nodes for the new mode.
                    mainForm.ProjectWindow.ChangeEditorMode(mainForm.EditorMode);
                    // Control enabling follows the project window's mode change, so both see the
                    // same EditorMode.
                    mainForm.EnableDisableControls();
                    if (mainForm.GetActiveDocument() is LadderEditorPage)
                    {
                        this.ReselectCoil();
                    }
                    break;

                // Communication settings are updated after ShowPLCList returns, so they reflect
                // whatever the PLC list dialog left selected.
                case 4001:
                    ShowPLCList();
                    UpdateCommunicationSettings();
                    break;

                // Edits the selected instruction. Its coil type picks one of three routes: a
                // dialog that also carries communication data, a dialog over the element's rung
                // element configuration, or the default operand dialog. Each route puts a new
                // element back only when the dialog leaves a usable operand list.
                case 2024:
                    {
                        // Outside edit and instruction mode the method returns at once, before the
                        // repaint at the end of this case.
                        if (mainForm.EditorMode != EnumEditorMode.Edit && mainForm.EditorMode != EnumEditorMode.Instruction)
                        {
                            return 0;
                        }
                        // cursorId starts at 0 and dataType at the enum default. Both are passed
                        // by reference, so the dialogs can change them, and the local functions
                        // below see and change the same variables.
                        int cursorId = 0;
                        EnumDataTypes dataType = default(EnumDataTypes);
                        IRungElement selectedElement = mainForm.ScreenManager.GetSelectedRungElement(activeDocument.DiagramID);
                        if (selectedElement != null)
                        {
                            // The coil type of the selected element is turned into the cursor id
                            // the dialogs expect. After a dialog, GetCoilTypeFromCursorID turns it
                            // back before the element is re-added.
                            cursorId = GlobalFunctions.GetCursorIDFromCoilType(selectedElement.GetCoilType());
                            List<OperandStruct> operandList = selectedElement.GetOperandList();
                            IProgram program = mainForm.ScreenManager.GetProgram(activeDocument.DiagramID);
                            // The program's current start position is moved to the element first,
                            // so the later screen point conversion and AddRungElement refer to
                            // this element's place.
                            program.SetCurrentStartPostion(selectedElement.GetStartPosition(0));
                            // With a selection that spans rungs, the element edited is the one at
                            // index 1 of the first selected rung, not the one
                            // GetSelectedRungElement returned, and its operands and cursor id
                            // replace the values read above.
                            if (program.IsSelectionRungList)
                            {
                                selectedElement = program.GetRung(program.SelectedStartRungIndex).GetRungElement(1);
                                operandList = selectedElement.GetOperandList();
                                cursorId = GlobalFunctions.GetCursorIDFromCoilType(selectedElement.GetCoilType());
                            }

                            // edits an instruction that keeps communication data beside its operands
                            void EditInstructionWithCommunicationData(Action<string[]> prepareDataType, bool invalidateEditor)
                            {
                                // The local functions capture selectedElement, operandList,
                                // cursorId, dataType, program and tabIndex, so assignments made
                                // inside them are visible to the rest of this case. A null operand
                                // list stops the edit before any dialog opens.
                                if (operandList == null)
                                {
                                    return;
                                }
                                // The array size comes from the element's count of communication
                                // items. It is allocated before the empty-list check, but an empty
                                // operand list still leaves before any dialog opens.
                                int itemCount = selectedElement.GetCommunicationDataItemsInContainer();
                                string[] communicationData = new string[itemCount];
                                if (operandList.Count <= 0)
                                {
                                    return;
                                }
                                // Copies each communication item by its index. For example, three
                                // items fill indexes 0, 1 and 2 from GetCommunicationData(0), (1)
                                // and (2).
                                for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
                                {
                                    communicationData[itemIndex] = selectedElement.GetCommunicationData(itemIndex);
                                }
                                // prepareDataType lets a caller set dataType from the copied
                                // communication data before the dialog opens. Passing null keeps
                                // dataType as it is.
                                if (prepareDataType != null)
                                {
                                    prepareDataType(communicationData);
                                }
                                // This ExcuteCommand overload takes the communication array by
                                // reference, so the dialog can replace the operands, the data
                                // type, the cursor id and the communication data.
                                ExcuteCommand(ref cursorId, ref operandList, ref dataType, ref communicationData, (IProgramEditor)program, tabIndex);
                                cursorId = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                                // A null operand list after the dialog stops the edit. Nothing is
                                // re-added, saving is not enabled and the cursor stays where it
                                // is.
                                if (operandList == null)
                                {
                                    return;
                                }
                                // The screen point comes from the edited element's first start
                                // position in the current rung, so AddRungElement puts the new
                                // element where the old one stood.
                                Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, selectedElement.GetStartPosition(0));
                                mainForm.ScreenManager.AddRungElement(activeDocument.DiagramID, screenPoint, cursorId, operandList, communicationData, true);
                                mainForm.EnableSaveButton(true);
                                // Moving the cursor one step to the right after the change is the
                                // same step the default route takes.
                                mainForm.ScreenManager.MoveCursorRight(activeDocument.DiagramID, Keys.Right, true);
                                if (ladderEditorPage != null)
                                {
                                    ladderEditorPage.UpdateCurrentStartPosition();
                                    // Only the caller for coil type 1369 asks for a repaint here.
                                    // The whole case repaints the active document again at its
                                    // end.
                                    if (invalidateEditor)
                                    {
                                        ladderEditorPage.Invalidate();
                                    }
                                }
                            }

                            // edits an instruction that keeps its settings in a rung element configuration
                            void EditSpecialInstruction(int tabPage)
                            {
                                // Instructions with a configuration need at least one operand. A
                                // null or empty list leaves without opening the dialog.
                                if (operandList == null || operandList.Count <= 0)
                                {
                                    return;
                                }
                                // The configuration object is passed to the dialog by reference,
                                // so the dialog may replace it with a new one.
                                IRungElementConfiguration configuration = selectedElement.RungElementConfiguration;
                                ExcuteCommand(ref cursorId, ref operandList, ref configuration, tabPage);
                                cursorId = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                                // UpdateSpecialInstructionRung writes the converted coil type, the
                                // configuration and the operands back only when the dialog left a
                                // non-null operand list.
                                if (operandList != null)
                                {
                                    UpdateSpecialInstructionRung(cursorId, configuration, operandList);
                                }
                            }

                            // useDefaultEdit gathers every coil type that falls through to the
                            // generic operand dialog. That includes any type not listed and type
                            // 1359 when IsEnableDLOG2nd is false for the PLC type.
                            bool useDefaultEdit = false;
                            // Most cases compare raw coil type numbers stored on the element; a
                            // few use EnumCoilType members cast to int.
                            switch (selectedElement.GetCoilType())
                            {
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
                                case 1600:
                                    {
                                        int coilType = selectedElement.GetCoilType();
                                        // Four of the listed coil types depend on the PLC family.
                                        // For the four named PLC types and those accepted by the
                                        // four family checks, they take the communication data
                                        // route like the rest of the group. For any other PLC type
                                        // they go to ExecuteDefaultEditCoils.
                                        bool isPLCDependentCoil = coilType == 1268 || coilType == 1269 || coilType == 1270 || coilType == 1287;
                                        EnumPLCTypes plcType = GlobalFunctions.PLCType;
                                        if (isPLCDependentCoil
                                            && plcType != EnumPLCTypes.FT1A_X40
                                            && plcType != EnumPLCTypes.FT1A_X48
                                            && plcType != EnumPLCTypes.FT1A_X24
                                            && plcType != EnumPLCTypes.FT1A_X12
                                            && !GlobalFunctions.IsFC6ABrick(plcType)
                                            && !GlobalFunctions.IsFC6ABook(plcType)
                                            && !GlobalFunctions.IsFT2ATouch(plcType)
                                            && !GlobalFunctions.IsFT1J(plcType))
                                        {
                                            // ExecuteDefaultEditCoils gets the cursor id, operands
                                            // and data type by reference but not the program or
                                            // communication data. No element is re-added in this
                                            // case for that path.
                                            ExecuteDefaultEditCoils(ref cursorId, ref operandList, ref dataType);
                                        }
                                        else
                                        {
                                            EditInstructionWithCommunicationData(null, false);
                                        }
                                    }
                                    break;
                                case 1016:
                                    // Coil type 1016 opens no dialog. SendKeys.Send queues a
                                    // question mark keystroke, which goes to whichever control has
                                    // focus.
                                    SendKeys.Send("?");
                                    break;
                                case 1361:
                                case 1362:
                                    // Tab page choice differs. 1361 and 1362 use tabIndex[0] only
                                    // when exactly one index was given, 1363 uses the first of any
                                    // number, and 1366 and the enum-named types open page 0. A
                                    // call with indexes 2 and 3 opens page 0 for 1361 but page 2
                                    // for 1363.
                                    EditSpecialInstruction(tabIndex.Length == 1 ? tabIndex[0] : 0);
                                    break;
                                case 1363:
                                    EditSpecialInstruction((tabIndex != null && tabIndex.Length != 0) ? tabIndex[0] : 0);
                                    break;
                                case 1366:
                                    EditSpecialInstruction(0);
                                    break;
                                // These three coil types are the same ones the PID monitor command
                                // validates before it opens.
                                case (int)EnumCoilType.PID:
                                case (int)EnumCoilType.TimeProportionalOuput:
                                case (int)EnumCoilType.MassFlowCompensator:
                                    EditSpecialInstruction(0);
                                    break;
                                case 1368:
                                    EditInstructionWithCommunicationData(data =>
                                    {
                                        // Communication item 0 equal to 1 switches the data type
                                        // to Float before the dialog opens. Any other value keeps
                                        // dataType as it was.
                                        if (Convert.ToInt32(data[0]) == 1)
                                        {
                                            dataType = EnumDataTypes.Float;
                                        }
                                    }, false);
                                    break;
                                case 1369:
                                    EditInstructionWithCommunicationData(null, true);
                                    break;
                                case 1370:
                                    EditInstructionWithCommunicationData(data =>
                                    {
                                        // Item 4 chooses the data type. The text "0" gives the
                                        // enum default and anything else gives Double. This case
                                        // expects at least five communication items.
                                        dataType = data[4] == "0" ? default(EnumDataTypes) : EnumDataTypes.Double;
                                    }, false);
                                    break;
                                case 1372:
                                    EditInstructionWithCommunicationData(null, false);
                                    break;
                                // Coil type 1359 takes the communication data route only when
                                // IsEnableDLOG2nd accepts the PLC type; otherwise it uses the
                                // default dialog.
                                case 1359:
                                    if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
                                    {
                                        EditInstructionWithCommunicationData(null, false);
                                    }
                                    else
                                    {
                                        useDefaultEdit = true;
                                    }
                                    break;
                                default:
                                    useDefaultEdit = true;
                                    break;
                            }

                            if (useDefaultEdit)
                            {
                                // The cursor id from before the dialog is kept because cursorId is
                                // converted after the dialog, and the macro and e-mail checks
                                // below compare the earlier value.
                                int editedCursorId = cursorId;
                                // The data type comes from the element's own data type symbol,
                                // replacing the default value dataType had at the start of the
                                // case.
                                dataType = GlobalFunctions.GetDataTypeSymbol(selectedElement.GetDataTypeSymbol());
                                // This overload has no communication data. A null operand list
                                // afterwards skips the replacement and the macro update, but the
                                // cross reference and e-mail updates below still run.
                                ExcuteCommand(ref cursorId, ref operandList, ref dataType, program, tabIndex);
                                if (operandList != null)
                                {
                                    if (operandList.Count > 0)
                                    {
                                        cursorId = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                                        Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, selectedElement.GetStartPosition(0));
                                        // The old element is deep-cloned before AddRungElement, so
                                        // its input positions are still readable after the
                                        // replacement and can be copied onto the new element.
                                        RungElement previousElement = ((RungElement)selectedElement).DeepClone();
                                        mainForm.ScreenManager.AddRungElement(activeDocument.DiagramID, screenPoint, cursorId, operandList, dataType, true);
                                        // Input positions are carried over only when the old
                                        // element had more than one input and the new element
                                        // starts at the same position as the old one.
                                        int previousInputCount = previousElement.GetNoOfInputPositions();
                                        if (previousInputCount > 1)
                                        {
                                            // keep the input connections of the replaced instruction
                                            IRungElement newElement = mainForm.ScreenManager.GetSelectedRungElement(activeDocument.DiagramID);
                                            int newInputCount = newElement.GetNoOfInputPositions();
                                            // The new element is read back from the selection, so
                                            // this relies on AddRungElement leaving the added
                                            // element selected.
                                            if (previousElement.StartPosition == newElement.StartPosition)
                                            {
                                                IRung rung = program.GetRung(program.CurrentRungIndex);
                                                // For each input of the new element, inputs that
                                                // existed before take the old positions. Each extra
                                                // input goes one row below the previous input in its
                                                // own column. For example, old inputs at rows 2 and
                                                // 3 with four new inputs give rows 2, 3, 4 and 5.
                                                for (int inputIndex = 0; inputIndex < newInputCount; inputIndex++)
                                                {
                                                    if (previousInputCount > inputIndex)
                                                    {
                                                        newElement.SetStartPosition(inputIndex, previousElement.GetStartPosition(inputIndex));
                                                    }
                                                    else
                                                    {
                                                        Point inputPosition = new Point(newElement.GetStartPosition(inputIndex).X, newElement.GetStartPosition(inputIndex - 1).Y + 1);
                                                        // Before an extra input is placed, any non-vertical
                                                        // line covering that point is deleted, unless the
                                                        // covering element is the new element itself.
                                                        IRungElement coveringLine = rung.GetNonVerticalLineCovering2(inputPosition);
                                                        if (coveringLine != null && coveringLine != newElement)
                                                        {
                                                            rung.DeleteNonVerticalLineAtPosition(coveringLine.GetStartPosition(0));
                                                        }
                                                        newElement.SetStartPosition(inputIndex, inputPosition);
                                                    }
                                                }
                                                // If the element is now taller than the rung's
                                                // displayed ladder lines, the rung gets as many
                                                // lines as the element is high. For example, a
                                                // height of 5 against 4 lines sets 5.
                                                if (newElement.GetRungElementSize().Height > rung.GetNumberOfLadderLinesToDisplay())
                                                {
                                                    rung.SetLadderLines(newElement.GetRungElementSize().Height);
                                                }
                                                // Start pixels are recalculated for the whole
                                                // program, because a taller rung moves every rung
                                                // after it.
                                                program.RecalculateRungStartPixels();
                                            }
                                        }
                                        mainForm.EnableSaveButton(true);
                                        mainForm.ScreenManager.MoveCursorRight(activeDocument.DiagramID, Keys.Right, true);
                                        ((LadderEditorPage)activeDocument).UpdateCurrentStartPosition();
                                    }
                                    // For cursor id 1500, the operand at index 1 is read as a
                                    // macro number. If it parses as an integer, the macro sheet
                                    // switches to that number. Instance numbers are recounted
                                    // either way, also when fewer than two operands exist.
                                    if (editedCursorId == 1500)
                                    {
                                        int macroNo;
                                        if (1 < operandList.Count && int.TryParse(operandList[1].AllocationNumber, out macroNo))
                                        {
                                            mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(macroNo);
                                        }
                                        Instance.UpdateInstanceNoForUMACRO();
                                    }
                                }
                                // An open cross reference window is updated even when the dialog
                                // left no operands.
                                if (mainForm.IsCrossRefWindowVisible)
                                {
                                    ((LadderEditorPage)activeDocument).UpdateCRW();
                                }
                                // Cursor id 1298 also refreshes the e-mail editor node in the
                                // project window. The pre-dialog value is compared, so it runs
                                // whatever the dialog chose.
                                if (editedCursorId == 1298)
                                {
                                    mainForm.ProjectWindow.UpdateEmailEditorNode();
                                }
                            }

                            // Project nodes are refreshed only when the screen manager reports the
                            // diagram as modified, so an edit that changed nothing leaves the tree
                            // alone.
                            if (mainForm.ScreenManager.GetModifiedFlag(activeDocument.DiagramID))
                            {
                                mainForm.ProjectWindow.UpdateAllProgramNodes();
                            }
                        }
                        // The repaint runs even when no element was selected and none of the edit
                        // routes ran.
                        mainForm.GetActiveDocument().Invalidate();
                    }
                    break;

                // The quick access toolbar state is stored before the dialog opens.
                // UpdateScreenForLadderPreferences is attached so the dialog can trigger screen
                // updates. After the dialog, the customize-tab field is cleared and rung
                // parameters are written through a new serializer.
                case 4006:
                    {
                        mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                        ILadder preferencesLadder = mainForm.ScreenManager.GetMainProgram();
                        IDialogManager preferencesDialog = new WindLDR.DialogManager.dialogManager();
                        preferencesDialog.UpdateScreen += UpdateScreenForLadderPreferences;
                        preferencesDialog.ShowLadderPreferences(WindLDROptionsCustomizeTab, preferencesLadder, mainForm.Invoker);
                        windLDROptionsCustomizeTab = false;
                        ISerializer preferencesSerializer = new LadderSerialiser();
                        preferencesSerializer.WriteRungParamters();
                    }
                    break;

                // The font dialog uses the same screen update handler as the preferences dialog
                // but writes no rung parameters afterwards.
                case 10002:
                    {
                        ILadder fontLadder = mainForm.ScreenManager.GetMainProgram();
                        IDialogManager fontDialog = new WindLDR.DialogManager.dialogManager();
                        fontDialog.UpdateScreen += UpdateScreenForLadderPreferences;
                        fontDialog.ShowLadderFont(fontLadder);
                    }
                    break;

                // Like the other dialog commands here, this one only opens its dialog and leaves
                // every result to the dialog itself.
                case 5006:
                    ShowCommunicationErrorDialog();
                    break;

                // Clear error, clear all data, start and stop follow one rule. In edit mode they
                // run at once; in any other mode they are pushed as PLCDataToWrite items onto the
                // monitor manager's RegisterItemsToWrite, which carries them to the controller.
                case 5004:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        ClearError();
                    }
                    else
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.ClearError);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                    }
                    break;

                case 5005:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        ClearAllData();
                    }
                    else
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.ClearAllData);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                        // In monitor mode, clearing all data also releases every forced operand.
                        // This does not happen in other non-edit modes such as simulation.
                        if (mainForm.EditorMode == EnumEditorMode.Monitor)
                        {
                            // The keys are copied into a list first, so ForceRelease runs while
                            // nothing is enumerating ForceData and may change it freely.
                            List<string> forcedOperands = new List<string>();
                            foreach (KeyValuePair<string, ForceStatus> forceItem in monitorSimulationManager.ForceData)
                            {
                                forcedOperands.Add(forceItem.Key);
                            }
                            foreach (string forcedOperand in forcedOperands)
                            {
                                monitorSimulationManager.ForceRelease(forcedOperand);
                            }
                        }
                    }
                    break;

                case 5002:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        StartPLC();
                    }
                    else
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.StartPLC);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                    }
                    break;

                case 5003:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        StopPLC();
                    }
                    else
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.StopPLC);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                    }
                    break;

                case 4003:
                    ShowCommunicationSettingsDialog();
                    break;

                case 5014:
                    ShowPLCStatusDialog();
                    break;

                case 5038:
                    ShowUserProgramExecutionErrorHistoryDialog();
                    break;

                case 5039:
                    ShowInitializePLC();
                    break;
                case 5015:
                    // customName is passed through as it stands, so the custom monitor opens with
                    // whatever name the controller currently holds.
                    ShowOnlineCustomMonitorDialog(customName);
                    break;
                case 5019:
                    ShowBatchMonitor();
                    break;

                // There are three outcomes. With no PID instructions an error is shown. With them,
                // and with PID monitor support for the PLC type, every uncommented rung holding
                // one of the three PID-related coil types is validated, and the monitor opens only
                // if all pass. Without support nothing happens.
                case 5035:
                    {
                        if (!mainForm.GetNumberOfPIDInstructionINProgram())
                        {
                            string message;
                            // The error text comes from one of two message keys. Which one depends
                            // on whether the PLC type supports the PIDA or PIDD instruction.
                            if (PLCTypeDependentInstructionUtility.SupportsInstruction(((int)EnumCoilType.PIDA)) || PLCTypeDependentInstructionUtility.SupportsInstruction(((int)EnumCoilType.PIDD)))
                            {
                                message = E.GetMLString("PIDA_ERROR_MESSAGE_INSTRUCTION", "No PIDA/PIDD instructions are programmed on the ladder editor.");
                            }
                            else
                            {
                                message = E.GetMLString("PID_ERROR_MESSAGE_INSTRUCTION", "No PID instructions are programmed on the ladder editor.");
                            }
                            MessageBox.Show(message, E.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (PLCTypeDependentFunctionality.Instance.SupportsPIDMonitor())
                        {
                            {
                                ILadder iladder = mainForm.ScreenManager.GetMainProgram();
                                bool bPIDConditionValid = true;
                                // Validation stops at the first failing rung. The inner break
                                // leaves the rung loop and the check after it leaves the program
                                // loop.
                                foreach (IProgram lpr in iladder.AllPrograms)
                                {
                                    foreach (IRung Rung in lpr.AllRungs)
                                    {
                                        if (Rung.RungElementList.Where(s => s.GetCoilType() == (int)(EnumCoilType.PID) || s.GetCoilType() == (int)(EnumCoilType.TimeProportionalOuput) || s.GetCoilType() == (int)(EnumCoilType.MassFlowCompensator)).ToList().Count > 0
                                            && !Rung.IsRungCommented())
                                        {
                                            // Each qualifying rung is validated by the PLC object
                                            // with the localized main program name, the program
                                            // id, the ladder, the rung index and the PLC's symbol
                                            // table.
                                            bPIDConditionValid = ((PLC)iladder.GetPlc()).ValidateRung(E.GetMLString("MAIN_PROGRAM_0", "Main Program"), lpr.ID, iladder, Rung.RungIndex, ((PLC)iladder.GetPlc()).SymbolTable);
                                            if (false == bPIDConditionValid)
                                                break;
                                        }
                                    }
                                    if (false == bPIDConditionValid)
                                        break;
                                }

                                if (bPIDConditionValid)
                                {
                                    ShowPIDMonitor();
                                }
                                else
                                {
                                    // On failure, the current message list is cleared and the list
                                    // for id -1 removed before the info window is asked to show
                                    // error messages.
                                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                                    WindLDR.MessageHandler.MessageHandler.RemoveMessageList(-1);
                                    mainForm.InfoWindow.ShowErrorMessages(false);
                                }
                            }
                        }
                    }
                    break;

                case 5036:
                    ShowCommunicationMonitor();
                    break;

                case 5037:
                    ShowPulseMonitor();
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
                    Instance.ImportCustomMonitor();
                    break;


                case 7005:
                    ExportAllCustomMonitor();
                    break;

                // The comment download dialog gets the symbol table the tag manager returns for id
                // -1, not a table tied to the active document.
                case 6003:
                    ITagProvider tagManager = mainForm.TagManager;
                    ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);
                    ShowCommentDownloadDialog(symbolTable);
                    break;
                case 3009:

                    // Cross reference data is rebuilt only when the window is hidden. FBD programs
                    // rebuild whenever a main circuit diagram exists; ladder programs rebuild only
                    // when the main ladder exists and sets IsCRDataUpdateRequired.
                    if (mainForm.IsCrossRefWindowVisible == false)
                    {
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            if (mainForm.FBDScreenManager.GetMainCircuitDaigram() != null)
                            {
                                List<DeviceInfo> iCrossRefList = ExportCRWData();
                                TCEManager.Instance.RefreshCRWData(iCrossRefList);
                            }
                        }
                        else
                        {
                            ILadder ldr = mainForm.ScreenManager.GetMainProgram();
                            if (ldr != null && ldr.IsCRDataUpdateRequired == true)
                            {
                                List<DeviceInfo> iCrossRefList = this.ExportCRWData();

                                TCEManager.Instance.RefreshCRWData(iCrossRefList);
                            }
                        }
                    }

                    // The window is shown with an empty search text in both cases, and focus then
                    // returns to the active document's window.
                    ShowCrossReferenceDialog(string.Empty, true);
                    if (mainForm.GetActiveDocument() != null)
                    {
                        User32.SetFocus(mainForm.GetActiveDocument().Handle);
                    }

                    break;

                case 2050:
                    ExportCrossReference();
                    break;

                // Force input and force output are queued only when the monitor manager exists.
                // SetPicture receives true for the input case and false for the output case.
                case 5020:
                    if (monitorSimulationManager != null)
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.ForceInput_On);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                        mainForm.SetPicture(true);
                    }
                    break;

                case 5021:
                    if (monitorSimulationManager != null)
                    {
                        PLCDataToWrite plcData = new PLCDataToWrite(EnumPLCData.ForceOutput_On);
                        monitorSimulationManager.RegisterItemsToWrite.Push(plcData);
                        mainForm.SetPicture(false);
                    }
                    break;

                // Command 2025 has two uses. An expansion module editor opens its configuration
                // dialog, and any other document, or none, opens the find string dialog.
                case 2025:
                    if (activeDocument != null && activeDocument is ExpansionModuleEditor)
                    {
                        ExpansionModuleEditor ctrlExpanModEditor = (ExpansionModuleEditor)activeDocument;
                        ctrlExpanModEditor.ShowConfigurationDialog();
                    }
                    else
                    {
                        this.OpenFindStringDialog();
                    }
                    break;
                case 2032:
                    this.ExecuteGoTo();
                    break;
                case 2026:
                    OpenFindInstructionDialog();
                    break;

                // Each help command passes a help file kind and a topic number to ShowHelp
                // unchanged.
                case 9001:
                    ShowHelp(mainForm, HelpFileType.FT1A_Help, 9999);
                    break;
                case 9009:
                    ShowPDFInHelpMenu(E.GetMLString("FILE_NAME_REVISION_HISTORY_0"));
                    break;
                case 9002:
                    ShowHelp(mainForm, HelpFileType.FT1A_Help, 839);
                    break;
                case 9005:
                    ShowHelp(mainForm, HelpFileType.FC6A_PLC_UsersManual, 9999);
                    break;
                case 9027:
                    ShowHelp(mainForm, HelpFileType.SDMemoryCard, 9999);
                    break;
                case 9004:
                    ShowHelp(mainForm, HelpFileType.FT1A_Macros, 9999);
                    break;
                case 9028:
                    ShowHelp(mainForm, HelpFileType.FT1A_UsersManual, 9999);
                    break;
                case 9030:
                    ShowHelp(mainForm, HelpFileType.FT1ATouch, 9999);
                    break;
                case 9029:
                    ShowHelp(mainForm, HelpFileType.FT1A_Ladder, 9999);
                    break;
                case 9031:
                    ShowHelp(mainForm, HelpFileType.FT1A_FunctionBlockDiagram, 9999);
                    break;
                case 9003:
                    ShowHelp(mainForm, HelpFileType.FT1A_Utilities, 9999);
                    break;
                case 9033:
                    ShowHelp(mainForm, HelpFileType.FT1A_WEB_PAGE_EDITOR_HELP, 9999);
                    break;
                case 9034:
                    ShowHelp(mainForm, HelpFileType.FC6A_Communication, 9999);
                    break;
                case 9040:
                    ShowHelp(mainForm, HelpFileType.FT1A_USER_DEFINED_MACROS, 9999);
                    break;
                case 9035:
                    ShowHelp(mainForm, HelpFileType.FC6A_Instructions, 9999);
                    break;
                case 9036:
                    ShowHelp(mainForm, HelpFileType.FT1A_RECIPE_EDITOR, 9999);
                    break;
                case 9038:
                    ShowHelp(mainForm, HelpFileType.FT2A_Help, 9999);
                    break;
                // 9038 and 9039 open the same help file with the same topic number.
                case 9039:
                    ShowHelp(mainForm, HelpFileType.FT2A_Help, 9999);
                    break;
                case 9010:
                    ShowHelp(mainForm, HelpFileType.WindLDRHelp, 816);
                    break;
                case 9011:
                    // Several help commands choose the file by PLC type. The first family check
                    // that matches wins, and any other type opens the general help file with the
                    // same topic number.
                    if (IsFT1A(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT1A_UsersManual, 811);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 811);
                    }
                    break;
                case 9012:
                    // Within the first family, the program type picks between the ladder and the
                    // function block diagram help files. Two other families share one file and use
                    // a topic number of their own.
                    if (IsFT1AController(GlobalFunctions.PLCType))
                    {
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                        {
                            ShowHelp(mainForm, HelpFileType.FT1A_Ladder, 805);
                        }
                        else
                        {
                            ShowHelp(mainForm, HelpFileType.FT1A_FunctionBlockDiagram, 805);
                        }
                    }
                    else if (IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT1ATouch, 805);
                    }
                    else if (IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT2A_Help, 270104);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 805);
                    }
                    break;
                case 9013:
                    if (IsFT1AController(GlobalFunctions.PLCType))
                    {
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                        {
                            ShowHelp(mainForm, HelpFileType.FT1A_Ladder, 806);
                        }
                        else
                        {
                            ShowHelp(mainForm, HelpFileType.FT1A_FunctionBlockDiagram, 806);
                        }
                    }
                    else if (IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT1ATouch, 806);
                    }
                    else if (IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT2A_Help, 270105);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 806);
                    }
                    break;
                case 9014:
                    // Here only one family gets its instruction help file. Every other PLC type
                    // opens topic 812 in the general help file.
                    if (IsFC6A(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FC6A_Instructions, 812);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 812);
                    }
                    break;
                case 9015:
                    ShowHelp(mainForm, HelpFileType.WindLDRHelp, 813);
                    break;
                case 9016:
                    ShowHelp(mainForm, HelpFileType.WindLDRHelp, 814);
                    break;
                case 9017:
                    // 9017 uses three different files, and one family uses its own topic number
                    // instead of 111.
                    if (IsFT1A(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT1A_UsersManual, 111);
                    }
                    else if (IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FT2A_Help, 290101);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 111);
                    }
                    break;
                case 9018:
                    // The three communication topics, 123, 125 and 815, go to the communication
                    // help file for three families and to the general help file for all other PLC
                    // types.
                    if (IsFC6A(GlobalFunctions.PLCType) || IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FC6A_Communication, 123);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 123);
                    }
                    break;
                case 9019:
                    if (IsFC6A(GlobalFunctions.PLCType) || IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FC6A_Communication, 125);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 125);
                    }
                    break;
                case 9020:
                    if (IsFC6A(GlobalFunctions.PLCType) || IsFT2ATouch(GlobalFunctions.PLCType) || IsFT1J(GlobalFunctions.PLCType))
                    {
                        ShowHelp(mainForm, HelpFileType.FC6A_Communication, 815);
                    }
                    else
                    {
                        ShowHelp(mainForm, HelpFileType.WindLDRHelp, 815);
                    }
                    break;
                // Each link target is read from localized resources and started as a process, so
                // the address opened can differ with the interface language.
                case 9021:
                    new System.Diagnostics.Process()
                    {
                        StartInfo =
                            {
                                FileName = E.GetMLString("IDS_Website_WindLDRUpdate")
                            }
                    }.Start();
                    break;
                case 9022:
                    new System.Diagnostics.Process()
                    {
                        StartInfo =
                            {
                                FileName = E.GetMLString("IDS_Website_TalviniaSmart")
                            }
                    }.Start();
                    break;
                case 9023:
                    new System.Diagnostics.Process()
                    {
                        StartInfo =
                            {
                                FileName = E.GetMLString("IDS_Website_TalviniaCorpGrobal")
                            }
                    }.Start();
                    break;
                case 9032:
                    ShowHelp(mainForm, HelpFileType.FT1A_FunctionBlockDiagram, 300);
                    break;
                // Both replace variants refresh the program nodes after the dialog, because a
                // replace can change operands across programs.
                case 2027:
                    OpenReplaceDialog(true);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    break;
                case 2028:
                    OpenReplaceDialog(false);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    break;
                // Window capture runs the same way in every editor mode, since no mode check comes
                // first.
                case 7007:
                    ExecuteWindowCapture();
                    break;
                // Undo in FBD programs runs in the FBD manager, clears the text object selection
                // and enables arrange only for more than one selected item. On a ladder page it
                // undoes the last action, recounts macro instances where allowed, updates rung
                // info, brings the cursor into view and refreshes the property sheet.
                case 2029:
                    if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        //Execute Undo
                        if (mainForm.GetActiveDocument() != null)
                        {
                            mainForm.FBDScreenManager.ExecuteUndo();

                            // The text object list is taken from the active diagram's view. The
                            // selection count below uses the view returned for id -1, and counts
                            // text objects still flagged as selected after the unselect call.
                            IList<ITextObject> textObj = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).CircuitDiagram.TextObjectElements;
                            mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).TextObjectViewInstance.UnselectAllTextObject();

                            //Count selected function blocks and text objects
                            var Count = (mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() + textObj.Where(t => t.IsTextSelected == true).Count());
                            // Arrange is enabled only for a count above 1. For example, two
                            // selected blocks and no selected text give 2 and enable it.
                            mainForm.EnableDisableArrange(Count > 1);
                            mainForm.GetActiveDocument().Invalidate();
                        }
                    }
                    else
                    {
                        // Ladder undo runs only when a ladder page is active. Other document kinds
                        // ignore the command.
                        if (mainForm.GetActiveDocument() != null && mainForm.GetActiveDocument() is LadderEditorPage)
                        {
                            UndoLastAction();
                            if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && !UserDefineMacro.IsUserDefineMacroNo(activeDocument.DiagramID))
                            {
                                UpdateInstanceNoForUMACRO();
                            }
                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    break;

                // Redo mirrors undo step for step. The only difference is that the FBD path also
                // refreshes the property sheet for the selected element after the repaint.
                case 2030:
                    if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        if (mainForm.GetActiveDocument() != null)
                        {
                            mainForm.FBDScreenManager.ExecuteRedo();

                            IList<ITextObject> textObj = mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).CircuitDiagram.TextObjectElements;
                            mainForm.FBDScreenManager.GetSelectedView(activeDocument.DiagramID).TextObjectViewInstance.UnselectAllTextObject();

                            //Count selected function blocks and text objects
                            var Count = (mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() + textObj.Where(t => t.IsTextSelected == true).Count());

                            mainForm.EnableDisableArrange(Count > 1);
                            mainForm.GetActiveDocument().Invalidate();
                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    else
                    {
                        if (mainForm.GetActiveDocument() != null && mainForm.GetActiveDocument() is LadderEditorPage)
                        {
                            RedoLastAction();
                            if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && !UserDefineMacro.IsUserDefineMacroNo(activeDocument.DiagramID))
                            {
                                UpdateInstanceNoForUMACRO();
                            }
                            mainForm.ToolBarService.SetRungInfo();
                            ((LadderEditorPage)mainForm.GetActiveDocument()).BringCursorToFocus();
                            ShowPropertySheetForSelectedInstruction();
                        }
                    }
                    break;

                case 5008:
                    ExecuteVerifyProgram();
                    break;

                case 5023:
                    ShowDialupDialog();
                    break;

                // Modeless dialogs are hidden around the confirmation box and shown again
                // afterwards, whether the user answers yes or no.
                case 5024:
                    WindLDR.DialogManager.dialogManager.ShowHideAllModelessDialogs(mainForm.GetActiveDocument(), false);
                    if (MessageBox.Show(E.GetMLString("IDS_QueryShutDown", "Do you want to shut down the call?"), E.GetMLString("IDS_DialShutDown", "Shut Down"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CloseModemConnection();
                    }
                    WindLDR.DialogManager.dialogManager.ShowHideAllModelessDialogs(mainForm.GetActiveDocument(), true);
                    break;

                case 5029:
                    ShowForceIODialog();
                    break;

                // Incremental paste acts only in an editing mode with an open document and a
                // clipboard that holds rung elements or rungs; otherwise it returns 0. The dialog
                // returns whether to go ahead and the increment to apply.
                case 9025:
                    ClipboardManager clipboardManager = new ClipboardManager();
                    IClipboardDataObject dataCopied = clipboardManager.DataObject;
                    if ((mainForm.EditorMode == EnumEditorMode.Instruction || mainForm.EditorMode == EnumEditorMode.Edit))
                    {
                        if (activeDocument == null)
                        {
                            return 0;
                        }

                        if (dataCopied == null || (dataCopied.RungElementList.Count == 0 && dataCopied.RungList.Count == 0))
                        {
                            return 0;
                        }
                        bool ok = false;
                        int iEquipmentIncrement = 0;
                        IDialogManager dialogManager2 = new WindLDR.DialogManager.dialogManager();
                        dialogManager2.ShowIncrementalPasteDialog(ref ok, ref iEquipmentIncrement);
                        if (ok)
                        {
                            // The paste is done with the incremental flag set and the chosen
                            // increment. A plain paste below passes false and 1.
                            mainForm.ScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand, true, iEquipmentIncrement);
                            if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && !UserDefineMacro.IsUserDefineMacroNo(activeDocument.DiagramID))
                            {
                                UpdateInstanceNoForUMACRO();
                            }
                            mainForm.GetActiveDocument().Invalidate();
                        }
                        // The cross reference window and the property sheet are refreshed even
                        // when the paste dialog was declined.
                        if (mainForm.IsCrossRefWindowVisible)
                        {
                            ((LadderEditorPage)activeDocument).UpdateCRW();
                        }
                        RefreshPropertySheet();
                    }
                    
                    break;

                // Four commands share this handler. The command number itself tells each manager
                // which clipboard action to perform.
                case 9006:
                case 9007:
                case 9008:
                case 9026:
                    if (mainForm.EditorMode == EnumEditorMode.Instruction || mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        if (activeDocument == null)
                        {
                            return 0;
                        }
                        //for FBD
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            mainForm.FBDScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand);
                            RefreshPropertySheet();
                            mainForm.EnableDisableUndoRedoToolstripButtons();
                            mainForm.GetActiveDocument().Invalidate();
                            // After an FBD clipboard action, arrange is enabled only when more
                            // than one function block is selected. Text objects are not counted
                            // here, unlike after undo and redo.
                            if (mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() > 1)
                            {
                                mainForm.EnableDisableArrange(true);
                            }
                            else
                            {
                                mainForm.EnableDisableArrange(false);
                            }
                        }
                        else
                        {
                            // Expansion module editors handle the command themselves, and recipe
                            // editors leave without any refresh.
                            if (activeDocument != null && activeDocument is ExpansionModuleEditor)
                            {
                                ((ExpansionModuleEditor)activeDocument).PerformCopyPaste(m_iCommand);
                            }
                            else
                            {
                                if (activeDocument is RecipeEditor)
                                {
                                    return 0;
                                }
                                mainForm.ScreenManager.PerformCutCopyPaste(activeDocument.DiagramID, m_iCommand, false, 1);
                                mainForm.ToolBarService.SetRungInfo();
                                if (IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && !UserDefineMacro.IsUserDefineMacroNo(activeDocument.DiagramID))
                                {
                                    UpdateInstanceNoForUMACRO();
                                }
                                mainForm.GetActiveDocument().Invalidate();
                            }
                        }
                        // Commands 9006 and 9007 set isCutCopyPerformed and enable the paste
                        // button. For the other two, a visible cross reference window is updated,
                        // but only for a ladder page.
                        if (m_iCommand == 9007 || m_iCommand == 9006)
                        {
                            isCutCopyPerformed = true;
                            mainForm.EnableDisablePasteButton(isCutCopyPerformed);
                        }
                        else if (mainForm.IsCrossRefWindowVisible && IsFBDProgram() == false && !(activeDocument is ExpansionModuleEditor))
                        {
                            ((LadderEditorPage)activeDocument).UpdateCRW();
                        }
                        mainForm.ProjectWindow.UpdateAllProgramNodes();

                    }
                    break;

                // Online edit is offered only when PLCTypeDependentFunctionality reports support
                // for it. Afterwards a ladder page reselects its coil.
                case 5012:
                    if (PLCTypeDependentFunctionality.Instance.SupportsOnlineEdit(false))
                    {
                        ExecuteOnlineEdit();
                        //Done for displaying the Coil data for coil instructions
                        if (mainForm.GetActiveDocument() is LadderEditorPage)
                        {
                            this.ReselectCoil();
                        }
                    }
                    break;

                // With a document open, FBD programs pass null and ladder programs pass the main
                // ladder, and rung parameters are written afterwards. With no document, null is
                // passed and the main form preferences and changed options are applied directly.
                // Both the field and the property are cleared at the end.
                case 9024:
                    mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                    IDialogManager dialogMgr = new WindLDR.DialogManager.dialogManager();
                    dialogMgr.UpdateQATDetails += mainForm.ToolBarService.ApplyModifiedWindLDROptions;
                    dialogMgr.UpdateScreen += UpdateScreenForLadderPreferences;
                    if (mainForm.GetActiveDocument() != null)
                    {
                        if (IsFBDProgram())
                        {
                            dialogMgr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, null, mainForm.Invoker);
                        }
                        else
                        {
                            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                            dialogMgr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, ladder, mainForm.Invoker);
                            mainForm.UpdateLadderPreferencesOnMainForm();
                        }
                        windLDROptionsCustomizeTab = false;
                        ISerializer windldrSerializer = new LadderSerialiser();
                        windldrSerializer.WriteRungParamters();
                    }
                    else
                    {
                        dialogMgr.ShowWindLDROptionsDialog(WindLDROptionsCustomizeTab, null, mainForm.Invoker);
                        windLDROptionsCustomizeTab = false;
                        mainForm.UpdateLadderPreferencesOnMainForm();
                        mainForm.ToolBarService.ApplyModifiedWindLDROptions();
                    }
                    WindLDROptionsCustomizeTab = false;
                    break;

                // The property settings dialog receives the main circuit diagram for FBD programs
                // and the main ladder otherwise.
                case 9037:
                    IDialogManager dialogManager3 = new WindLDR.DialogManager.dialogManager();
                    if (IsFBDProgram())
                    {
                        dialogManager3.ShowPropertySettingsDialog(mainForm.FBDScreenManager.GetMainCircuitDaigram());
                    }
                    else
                    {
                        dialogManager3.ShowPropertySettingsDialog(mainForm.ScreenManager.GetMainProgram());
                    }
                    break;
                // Runtime FT1A Program Transfer
                case 5025:
                    ExecuteRunTimeProgramTransfer();
                    break;
                case 5026:
                    ExecuteDownloadTestProgram();
                    break;
                case 5027:
                    ExecuteConfirmTestProgram();
                    break;
                case 5028:
                    ExecuteCancelTestProgram();
                    break;

                // Flips the global flag between decimal and hexadecimal operand display and
                // relabels the status bar item named btnStbrMonitorNotation. For example, a false
                // flag becomes true and the label shows the decimal text. The active document is
                // then repainted.
                case 10001:
                    // Symple Monitor Notation
                    int indexStatusBar = mainForm.MainStatusBar.Items.IndexOf("btnStbrMonitorNotation");
                    GlobalObjects.IsOperandValuesInDec = !GlobalObjects.IsOperandValuesInDec;
                    if (GlobalObjects.IsOperandValuesInDec)
                    {
                        mainForm.MainStatusBar.Items[indexStatusBar].Text = E.GetMLString("IDS_DECIMAL");
                    }
                    else
                    {
                        mainForm.MainStatusBar.Items[indexStatusBar].Text = E.GetMLString("IDS_HEXADECIMAL");
                    }
                    if (mainForm.GetActiveDocument() != null)
                    {
                        mainForm.GetActiveDocument().Invalidate();
                    }
                    break;

                // The initialize request is only queued for the monitor manager. Nothing is queued
                // when no manager exists.
                case 5030:
                    if (monitorSimulationManager != null)
                    {
                        monitorSimulationManager.RegisterItemsToWrite.Push(new PLCDataToWrite(EnumPLCData.PD_Initialize));
                    }
                    break;

                // Simulation settings and the serial port monitor open only in simulation mode.
                // After the settings dialog, a ladder page refreshes the whole main form.
                case 5031:
                    if (mainForm.EditorMode == EnumEditorMode.Simulation)
                    {
                        ShowSimulationSettingsDialog();
                        if (mainForm.GetActiveDocument() is LadderEditorPage)
                        {
                            mainForm.Refresh();
                        }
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

                // Increment and decrement share one routine. Keys.Add or Keys.Subtract selects the
                // direction, and the program nodes and property sheet are refreshed afterwards.
                case 2034:
                    IncrementDecrementOperands(Keys.Add);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    this.RefreshPropertySheet();
                    break;

                case 2035:
                    IncrementDecrementOperands(Keys.Subtract);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                    this.RefreshPropertySheet();
                    break;

                // The operand data list opens only in edit mode; in other modes the command does
                // nothing.
                case 5033:
                    if (mainForm.EditorMode == EnumEditorMode.Edit)
                    {
                        Instance.ShowOperandDataListDialog();
                    }
                    break;


                case 10003:
                    ShowZoomDialog();
                    break;
                case 10004:
                    mainForm.ShowHideToolbar(Toolbars.TagCommentEditor, true);
                    mainForm.BringToolbarToFront(Toolbars.TagCommentEditor);
                    break;

                // The program import, user macro import and export commands all go through
                // ShowOpenFileDialogForImportProgram with a different ImportProgramTypes value.
                case 10036:
                    ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportProgramWCXAndDownload);
                    break;

                case 10037:
                    ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportProgram);
                    break;
                case 10005:
                    ShowNewSubroutineDialog();
                    break;
                case 10007:
                    ShowOpenFileDialogForImportProgram(ImportProgramTypes.ExportWCX);
                    break;
                // This is the only branch that returns something other than 0. The script
                // manager's result for id -1 goes straight back to the caller.
                case 10012:
                    return ShowScriptManagerDialog(-1);
                case 10013:
                    ShowRemoteIOSlaveConfiguration();
                    break;
                // Starts DataFileManager.exe from the application's startup folder. The INI path
                // is quoted after the \PLC argument, so a path with spaces stays one argument.
                case 10015:
                    System.Diagnostics.Process recipeEditorProcess = new System.Diagnostics.Process();
                    recipeEditorProcess.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\DataFileManager.exe";
                    recipeEditorProcess.StartInfo.Arguments = "\\PLC \"" + LadderSerialiser.INIFilePath + "\"";
                    recipeEditorProcess.Start();
                    break;
                case 10016:
                    mainForm.ToolBarService.SetCurrentQATStateToWindLDROptions();
                    IDialogManager dialogManager4 = new WindLDR.DialogManager.dialogManager();
                    dialogManager4.UpdateScreen += UpdateScreenForLadderPreferences;
                    dialogManager4.ShowFBDPreferences(WindLDROptionsCustomizeTab, null, mainForm.Invoker);
                    windLDROptionsCustomizeTab = false;
                    // The screen update handler is called directly after the FBD preferences
                    // dialog, so the screen refreshes even if the dialog raised no update event.
                    this.UpdateScreenForLadderPreferences();
                    break;

                // Cross reference data is rebuilt here every time. The search text comes from the
                // block selected in the active FBD diagram, and stays empty when no block is
                // selected.
                case 3010:
                    IFBEntityView fbCircuitBlock = mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);
                    List<DeviceInfo> iCrossRefData = ExportCRWData();
                    TCEManager.Instance.RefreshCRWData(iCrossRefData);

                    string psOperandSymbol = string.Empty;
                    if (fbCircuitBlock != null)
                    {
                        // The symbol SM is searched under M. For example, SM with block number 5
                        // gives M5, and any other symbol, say X with block number 3, gives X3.
                        if (fbCircuitBlock.AsFunctionBlock.OperandSymBol == "SM")
                        {
                            psOperandSymbol = "M" + fbCircuitBlock.AsFunctionBlock.BlockNumber;
                        }
                        else
                        {
                            psOperandSymbol = fbCircuitBlock.AsFunctionBlock.OperandSymBol + fbCircuitBlock.AsFunctionBlock.BlockNumber;
                        }
                    }
                    // A hidden cross reference window is opened with the search text. A visible
                    // one has its dock container shown and the search passed to it directly.
                    if (mainForm.IsCrossRefWindowVisible == false)
                    {
                        Instance.ShowCrossReferenceDialog(psOperandSymbol, true);
                    }
                    else
                    {
                        mainForm.ShowHideDockContainer(Toolbars.CrossReference, true);
                        TCEManager.Instance.ShowCrossReference(psOperandSymbol, true);
                    }

                    break;

                case 4007:
                    {
                        IDialogManager dialogManage = new WindLDR.DialogManager.dialogManager();
                        Func<bool> verificationFunction = null;
                        // Only PLC types that IsFC6A accepts give the dialog a verification
                        // function; for all others it receives null.
                        if (IsFC6A(PLCType))
                        {
                            verificationFunction = () =>
                            {
                                ILadder mainLadder = (ILadder)this.GetMainProgram();
                                bool mainProgramVefrificationResult = VerifyExpansionModuleConfiguration();
                                // The function returns false if script conversion fails, and
                                // otherwise the expansion module check result. Script files are
                                // saved to the main ladder's folder only after a successful
                                // conversion.
                                if (!ConvertScriptsToMnemonics(mainLadder))
                                {
                                    mainProgramVefrificationResult = false;
                                }
                                else
                                {
                                    ISerializer windldrSerializer = new LadderSerialiser();
                                    windldrSerializer.SaveScriptFiles(mainLadder, GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(mainLadder.FileName)));
                                }
                                return mainProgramVefrificationResult;
                            };
                        }
                        // The symbol table passed to the dialog belongs to the active document's
                        // diagram id.
                        dialogManage.ShowSDMemoryCardConfigurationDialog(this.GetMainProgram(), mainForm.TagManager.GetSymbolTable(activeDocument.DiagramID), mainForm.TagManager, verificationFunction);
                        break;
                    }
                case 10027:
                    ShowNewUserDefineMacroDialog();
                    break;
                case 10028:
                    ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportUserMacro);
                    break;
                case 10029:
                    DeleteAllUserDefineMacros();
                    break;

                // These three open documents whose file names come from localized resources
                // through ShowPDFInHelpMenu.
                case 10030:
                    ShowPDFInHelpMenu(E.GetMLString("FILE_NAME_INSTALL_USB_DRIVER_0"));
                    break;
                case 10031:
                    ShowPDFInHelpMenu(E.GetMLString("FILE_NAME_README_0"));
                    break;
                case 10032:
                    ShowPDFInHelpMenu(E.GetMLString("FILE_NAME_VERSION_INFORMATIONS_0"));
                    break;
                // These three build a path in the URL folder beside the executing assembly, using
                // a localized file name. A missing file is skipped without any message.
                case 10033:
                    {
                        String lpFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar
                                                            + "URL" + Path.DirectorySeparatorChar
                                                            + E.GetMLString("FILE_NAME_USER_REGISTRATION_0");
                        if (File.Exists(lpFilePath))
                            System.Diagnostics.Process.Start(lpFilePath);
                    }
                    break;
                case 10034:
                    {
                        String lpFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar
                                                            + "URL" + Path.DirectorySeparatorChar
                                                            + E.GetMLString("FILE_NAME_SOFTWARE_UPGRADES_0");
                        if (File.Exists(lpFilePath))
                            System.Diagnostics.Process.Start(lpFilePath);
                    }
                    break;
                case 10035:
                    {

                        String lpFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar
                                                            + "URL" + Path.DirectorySeparatorChar
                                                            + E.GetMLString("FILE_NAME_CONTACTUS_0");
                        if (File.Exists(lpFilePath))
                            System.Diagnostics.Process.Start(lpFilePath);
                    }
                    break;
                default: break;
            }
            // Every path that reaches the end of the switch returns 0, whether or not the command
            // did anything.
            return 0;
        }
    }
}
