/// <summary>
/// MainForm.cs - Main Form of WindLDR
/// Windows Forms pass information via events, it means, event is generated when something
/// happens: user clicks the button or selects the menu etc. To receive those event notification
/// one must implement event handling methods.
/// </summary>

using System;
using System.Windows.Forms;
using ErrorInfo;
using System.IO;
using System.Threading;
using System.Resources;
using DevComponents.DotNetBar;
using System.ServiceModel;

using WindLDR.TagManagement;
using WindLDR.CommonClasses;
using WindLDR.Globals;
using WindLDR.Globals.DataFiles;
using WindLDR.Globals.Classes;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ErrorManagement;
using WindLDR.Globals.Controls;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Dimensions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Functions.FileAccess;
using WindLDR.Globals.Functions.Registry;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Tooltips;
using WindLDR.Globals.Logger;
using WindLDR.Globals.ToolService;
using WindLDR.Globals.Tooltips.TooltipStringList;
using WindLDR.LadderCompiler;
using WindLDR.Serialization;
using WindLDR.XOres;
using WindLDR.ConfigurationManagement;
using WindLDR.ToolManagement;
using WindLDR.Data;
using WindLDR.MonitorSimulationManager;
using WindLDR.NavigatePropertySheetManager;
using WindLDR.CommonInterfaces;
using WINDLDR.CommonInterfaces.CPU.Platform.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.PropertySheetManager;
using WindLDR.CommonInterfaces.SmartLadder;
using WindLDR.ScreenEntityManager;
using WindLDR.BasicInstructionExecutor;
using WindLDR.CommonComponents.PropertyGridControl;
using WindLDR.WebPageEditor.StartPage;
using WindLDR.CommonClasses.Ribbon;
using WindLDR.ToolService;
using WindLDR_BCD;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CPU.Platform.Forms.UserControls;
using WINDLDR;
using CommonClasses;
using FBDCompilationDeCompilation;
using MonitorSimulationManager;
using static WindLDR.PropertySheetManager.FBDPropertySheetManager;
using ICore.Logic_Designer.FBDEditor;
using Serialization;
using System.ServiceModel.Description;
using System.Linq;
using WindOINV4.WCFNetNamedPipeService;
using Microsoft.WindowsAPICodePack.Dialogs;
using WindLDRCOMSimulator;
using WindOINV4.WCF_Client;
using System.Collections.Concurrent;
using CommonControls = WindLDR.Globals.Controls.CommonControls;
using WindLDR.CPU.Platform.Common.UI;
using FBDScreenManager;
using WLRNV4.CommonDialogManager;
using WindLDR.CommonClasses.EDSFile;
using WindLDR.Common.ActiveX.EDSFile;
using WLRNV4.CommonClasses;
using WebPageEditor;
using WindOINV4.WCFNetNamedPipeService.DataContracts;

namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region ToolStrip Event Handlers

        private void btnRemoteIO_Click(object sender, EventArgs e)
        {
            // Remote I/O slave setup is refused when GlobalFunctions.IsSerialOrEthernet() reports
            // true.
            if (GlobalFunctions.IsSerialOrEthernet())
            {
                XMLResourceManager xmlResManager = XMLResourceManager.Default;
                string dialogMessage = xmlResManager.GetMLString("REMOTE_IO_SLAVE_BUTTON_SERIAL_ETHERNET_ERROR_0");
                string dialogTitle = xmlResManager.GetMLString("IDS_Error");
                MessageBox.Show(dialogMessage, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MainController.Instance.ExcuteFileMenuCommand((int)FileMenuCommands.REMOTE_IO_SLAVE);
        }

        private void btnDataFileManager_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)FileMenuCommands.DATA_FILE_MANAGER);
        }

        //Monitor
        private void btnStartMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Monitoring can only be toggled from Edit or OnlineMonitor mode. Clicks in other
                // modes do nothing.
                if (EnumEditorMode.OnlineMonitor == enumEditorMode || enumEditorMode == EnumEditorMode.Edit)
                {
                    // Set focus to WindLDR window when user is trying to start/stop monitoring
                    User32.SetFocus(this.Handle);
                    Cursor = Cursors.WaitCursor;

                    // The checked state is flipped before the command runs, so the command sees
                    // the state the user asked for.
                    ButtonStartMonitorMain.Checked = !ButtonStartMonitorMain.Checked;
                    MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.START_MONITOR);
                    ((LadderEditorPage)GetActiveDocument()).Invalidate();
                }
            }
            catch
            {
            }
            finally
            {
                // The cursor is restored on every path, including exceptions dropped by the empty
                // catch.
                Cursor = Cursors.Default;
            }
        }

        private void btnNewCustomMonitor_Click(object sender, EventArgs e)
        {
            OpenCustomMonitorDialog(string.Empty);
        }

        private void btnBatchMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.START_BATCH_MONITOR);
        }

        private void btnPIDMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.PID_MONITOR);
        }

        private void btnCommunicationMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.COMMUNICATION_MONITOR);
        }

        private void btnPulseMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.PULSE_MONITOR);
        }

        // Simulation
        private void btnStartSimulation_Click(object sender, EventArgs e)
        {
            try
            {
                // While waiting for the associated disconnection, a click stops the association
                // instead of toggling simulation.
                if (AssociationSimulationState() != WindLDR.Globals.Enums.EnumSimulationState.WaitingForAssociatedDisConnection)
                {
                    if (ButtonStartSimulation.Checked)
                    {
                        // The flag is cleared only when simulation is being stopped, and before
                        // the command runs. Starting leaves it for the command to set.
                        GlobalFunctions.IsSimulationRunning = !(ButtonStartSimulation.Checked);
                    }

                    // Set focus to WindLDR window when user is trying to start/stop simulation
                    User32.SetFocus(this.Handle);
                    Cursor = Cursors.WaitCursor;

                    // The button is toggled before the command runs, so the command reads the new
                    // checked state.
                    ButtonStartSimulation.Checked = !ButtonStartSimulation.Checked;
                    MainController.Instance.ExcuteFileMenuCommand((int)SimulateMenuCommands.START_SIMULATION);
                    if (GetActiveDocument() != null)
                    {
                        if (GlobalFunctions.IsFBDProgram()) ((FunctionalBlockDiagram)GetActiveDocument()).Invalidate();
                        else GetActiveDocument().Invalidate();
                    }
                }
                else
                {
                    StopAssociationSimulationHandler();
                }
            }
            catch {}
            finally
            {
                // The cursor is restored on every path, including exceptions dropped by the empty
                // catch.
                Cursor = Cursors.Default;
            }
        }

        // AS-i
        private void btnConfigureASIMaster_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MasterConfigurationMenuCommands.ASI_MASTER_CONFIGURATION);
        }
        private void btnSlaveMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)MasterConfigurationMenuCommands.ASI_SLAVE_MONITOR);
        }

        //Communication
        public void UpdateSystemProgramUpdateButton()
        {
            ButtonSystemProgramDownload.Enabled = GlobalFunctions.IsSystemSoftwareDownloadEnabled();
        }

        public void UpdateCommunicationGroupButtons()
        {
            UpdateSystemProgramUpdateButton();

            // disable DialUp and Shutdown for USB connection
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
            {
                ButtonDialUp.Enabled = false;
                ButtonShutdown.Enabled = false;
            }
            else if (GlobalFunctions.IsPhoneConnected())
            {
                ButtonDialUp.Enabled = false;
                ButtonShutdown.Enabled = !GlobalObjects.CommSettings.IsPassthrough;
            }
            else
            {
                // The conditional operator binds looser than ||, so dial-up is off for any of the
                // three PLC types and otherwise follows the passthrough setting.
                ButtonDialUp.Enabled = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ||
                                       GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                                       GlobalFunctions.PLCType.Equals(EnumPLCTypes.EX_RT3B) ? 
                                       false : !GlobalObjects.CommSettings.IsPassthrough;
                ButtonShutdown.Enabled = false;
            }
        }

        // Communication settings
        private void btnSetupMain_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.SETUP);
            // The setup dialog can change the connection type, so the dial-up and shutdown buttons
            // are recomputed.
            UpdateCommunicationGroupButtons();
        }

        // Program-Online edit
        private void btnOnlineEdit_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.ONLINE_EDIT);
        }

        // Program-GotoRuntime
        private void btnRuntimeProgram_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.GOTO_RUNTIME_PROGRAM);
        }

        // Program-Test  
        private void btnTest_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.TEST);
        }

        // Program-Confirm
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.CONFIRM);
        }

        // Program-Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)CommunicationMenuCommands.CANCEL);
        }

        public void UpdateTestProgramMenu()
        {
            // Outside Online mode the test buttons keep their current state.
            if (enumEditorMode != EnumEditorMode.Online) // only for online
            {
                return;
            }

            // if the device does not support it, disable test, confirm and cancel.
            if (PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit())
            {
                // Confirm and Cancel apply only after a test download of the main program. Test is
                // enabled whenever the device supports the feature.
                bool isMainProgramDownloaded = screenEntityManager.GetMainProgram().IsTestDownloaded;

                ButtonTest.Enabled = true;

                ButtonConfirm.Enabled = isMainProgramDownloaded;

                ButtonCancel.Enabled = isMainProgramDownloaded;
            }
            else
            {
                ButtonTest.Enabled = false;

                ButtonConfirm.Enabled = false;

                ButtonCancel.Enabled = false;
            }
        }
        #endregion ContextMenu Event Handlers

        #region Wheel Event Handler

        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {


            // The modifier test is exact equality, so Ctrl+Shift or Ctrl+Alt with the wheel does
            // not zoom.
            if (ModifierKeys == Keys.Control)
            {
                // The module configuration editor keeps its own zoom factor, so the wheel leaves
                // it alone.
                if (GetActiveDocument() == null || GetActiveDocument() is ExpansionModuleEditor == false)
                {

                    if (e.Delta > 0)
                    {
                        // Steps 5% from the stored factor: 1.0 gives 105. Convert.ToInt32 rounds
                        // to the nearest integer rather than truncating.
                        MainController.mainForm.ZoomPercent = (Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100.0f)) + 5;
                    }
                    else
                    {
                        MainController.mainForm.ZoomPercent = (Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100.0f)) - 5;
                    }
                }
            }
        }

        #endregion Wheel Event Handler

        #region Help Menu
        //Help Menu
        private void btnWindLDRHelp_Click(object sender, EventArgs e)
        {
           
            MainController.Instance.ExcuteFileMenuCommand((int)HelpMenuCommands.WINDLDR_HELP);
        }
        #endregion Help Menu

        #region Exit Button

        private void btnExit_Click(object sender, EventArgs e)
        {
            //Exit from the WindLDR
            Close();
        }
        #endregion Exit Button

        #region Drag/Drop

        internal void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                XMLResourceManager xmlResManager = XMLResourceManager.Default;
                // Dropping files outside Edit mode only shows an error.
                if ((EditorMode != EnumEditorMode.Edit) && e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string message = xmlResManager.GetMLString("IDS_FILE_DRAGDROP_PROHIBITED", "Files can be opened only when WindLDR is in edit mode.");
                    string caption = xmlResManager.GetMLString("IDS_WINDLDR", "WindLDR");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // FileDrop data is an array of paths. Only a single dropped file is accepted.
                    Array droppedFiles = (Array)e.Data.GetData(DataFormats.FileDrop);

                    // check file(s) count
                    if (droppedFiles != null && droppedFiles.Length > 1)
                    {
                        // when more than one files are 'DRAG and DROP'ed on main window (mainform) show an error
                        string dialogMessage = xmlResManager.GetMLString("IDS_FILE_DRAG_DROP_ERROR");
                        string dialogTitle = xmlResManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(dialogMessage, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The field is set before the extension is checked.
                    openFilePath = droppedFiles.GetValue(0).ToString();
                    string extension = Path.GetExtension(openFilePath).ToLowerInvariant();

                    if (extension == ".pjw" ||
                        extension == ".ldr" ||
                        extension == ".cod" || extension == ".zld")
                    {
                        if (MainController.Instance.OpenFile(extension, openFilePath))
                        {
                            // The program size display is reset only when the open succeeds.
                            SetBarProgramSize(0, PROGRAM_SIZE_STATUS.Initial);
                        }
                    }
                    else
                    {
                        string dialogMessage = xmlResManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension");
                        MessageBox.Show(dialogMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is only written to the console; the user gets no dialog.
                Console.WriteLine("Error in DragDrop function: " + ex.Message);
            }
        }

        internal void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // A form that cannot take focus refuses drops.
            if (!this.CanFocus)
            {   
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) && EditorMode == EnumEditorMode.Edit)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion Drag/Drop

        #region Statusbar
        private void btnZoom_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)ViewMenuCommands.ZOOM);
            // After the zoom command, the slider is synced from the factor that matches the active
            // editor type.
            if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                btnStbrZoomSlider.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor * 100.0f);
            }
            else
            {
                btnStbrZoomSlider.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100.0f);
            }
        }

        private void btnStbrZoomSlider_ValueChanged(object sender, EventArgs e)
        {

            if (GetActiveDocument() != null)
            {
                // Invalidate only queues a repaint, so the paint sees the factor stored below.
                GetActiveDocument().Invalidate();
            }
            // The module configuration editor has a separate factor from the ladder and FBD
            // editors.
            if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                // The slider is in percent: 125 becomes 1.25.
                WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor = (float)btnStbrZoomSlider.Value / 100.0f;
            }
            else
            {
                WindLDROptionsData.LadderPreferences.ZoomFactor = (float)btnStbrZoomSlider.Value / 100.0f;
            }

            btnStbrStatusbarZoom.Text = btnStbrZoomSlider.Value.ToString() + "%";
            // FBD diagrams take the shared ladder factor through ScaleZoom rather than reading it
            // when they paint.
            if (GetActiveDocument() != null && GetActiveDocument() is FunctionalBlockDiagram)
            {
                (GetActiveDocument() as FunctionalBlockDiagram).ScaleZoom = WindLDROptionsData.LadderPreferences.ZoomFactor;
            }
            else if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                (GetActiveDocument() as ExpansionModuleEditor).UpdateDisplayForZoomChange();
            }
            zoomContainer.Refresh();
        }
        /// <summary>
        /// Sets the zoom so that the current rung fits the width of the active ladder editor.
        /// </summary>
        private void btnZoomRungWidth_Click(object sender, EventArgs e)
        {
            var activeDocument = GetActiveDocument();
            var editorPage = activeDocument is LadderEditorPage ?
                            activeDocument as LadderEditorPage : null;

            if (editorPage == null)
                return;

            ILadder ladder = screenEntityManager.GetMainProgram();

            // Calculate ladder width
            var rung = ladder.GetRung(ladder.CurrentRungIndex);

            long ladderActiveWidth = rung.GetRungSize().Width;

            var rightPosition = rung.GetRightPowerRailPosition();

            // This replaces the size read above. The width is the right power rail's column plus
            // 2, times the width of one coil plus one line.
            ladderActiveWidth = (rightPosition.X + 2) *
                    (WindLDROptionsData.LadderPreferences.CoilWidth
                        + WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // The ratio is the client width over the rung width. For example, with a rail at X 10,
            // a coil width of 60 and a line width of 2, the rung is 12 * 62 = 744, so a 1000-pixel
            // page gives 1.344.
            float zoomFactor = (float)editorPage.ClientRectangle.Width / ladderActiveWidth;
            // Clamps the factor to 0.25 to 2.0, which is 25% to 200% on the slider.
            if (zoomFactor > 2)
            {
                zoomFactor = 2;
            }
            else if (zoomFactor < 0.25)
            {
                zoomFactor = 0.25f;
            }
            // Scrolls to the left edge so the rung starts at the page's left border.
            editorPage.HorizontalScrollBarValue = 0;
            // The cast truncates: 1.344 becomes 134, not 135. The new zoom is stored and drawn by
            // btnStbrZoomSlider_ValueChanged, not here.
            btnStbrZoomSlider.Value = ((int)(zoomFactor * 100));
        }

        #endregion Statusbar

        #region Command-Line Arguments (for Open files only)
        private static string GetArgumentValue(string argument)
        {
            // A count of 2 splits only at the first colon, so the value keeps any later colons,
            // e.g. "x:C:\a.pjw" gives "C:\a.pjw". An argument with no colon throws.
            string[] splitedArgs = argument.Split(new Char[] { ':' }, 2);
            return splitedArgs[1];
        }

        private static void GetFilePathFromArguments()
        {
            // Don't Open file when WindLDR launched from any TALVINIA Sepecial Editors (NVClone from NV, T20801Split from Datafile).
            if (((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WNV3) ||
                 (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4) ||
                 (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.DATAFILE_MANAGER)))
            {
                // The path is left unchanged for these launchers.
                return;
            }

            // The first argument that names an existing file with an accepted extension wins. The
            // check ignores case. ".zld" is accepted by drag and drop but not here.
            foreach (string item in commandLineArguments)
            {
                if (File.Exists(item))
                {
                    string extension = Path.GetExtension(item).ToLowerInvariant();

                    if (extension == ".pjw" ||
                        extension == ".ldr" ||
                        extension == ".cod")
                    {
                        openFilePath = item;
                        return;
                    }
                }
            }

            // When no argument qualifies, the path is reset to empty.
            openFilePath = string.Empty;
        }
        #endregion Command-Line Arguments

        #region Undo/Redo

        public void EnableDisableUndoRedoToolstripButtons()
        {

            LDRDocument _ldrDocument = GetActiveDocument();

            // With no active document, or one of another type, the buttons keep their state.
            if (_ldrDocument != null)
            {
                if (_ldrDocument is LadderEditorPage)
                {
                    int diagramId = _ldrDocument.DiagramID;
                    // Ladder pages keep undo and redo stacks per diagram ID.
                    IStack undoStack = ScreenManager.GetUndoStack(diagramId);
                    EnableDisableUndoRedoToolStripButton(undoStack, btnUndo);

                    IStack redoStack = ScreenManager.GetRedoStack(diagramId);
                    EnableDisableUndoRedoToolStripButton(redoStack, btnRedo);
                    return;
                }
                else if (_ldrDocument is FBDScreenManager.FunctionalBlockDiagram)
                {
                    int diagramId = _ldrDocument.DiagramID;

                    // FBD undo state is always read from the main circuit diagram, whatever the
                    // active diagram ID.
                    bool undoStack = FBDScreenManager.GetMainCircuitDaigram().UndoRedoObject.IsUndoPossible();

                    EnableDisableUndoRedoToolStripButton(undoStack, btnUndo);

                    undoStack = FBDScreenManager.GetMainCircuitDaigram().UndoRedoObject.IsRedoPossible();

                    EnableDisableUndoRedoToolStripButton(undoStack, btnRedo);
                }

            }
        }

        #endregion Undo/Redo

        #region TabWindow ContextMenu

        public void HideTabStripCloseButton(bool hide)
        {
            tabStrip1.CloseButtonVisible = !hide;
            tabStrip1.Refresh();
            // Focus returns to the active document after the tab strip redraws.
            if (GetActiveDocument() != null) User32.SetFocus(GetActiveDocument().Handle);
        }

        public void CloseAllDocuments()
        {
            // MdiChildren returns an array copy, so closing children inside the loop does not
            // disturb the iteration.
            foreach (Form item in MdiChildren)
                item.Close();
        }

        private void SetContextMenuForAllDocuments()
        {
            LDRDocument _ldrDocument = GetActiveDocument();
            if (_ldrDocument != null)
            {
                // Binds the shared context menu to the active document only. Other open documents
                // are not touched.
                MainContextMenuBar.SetContextMenuEx(_ldrDocument, ToolBarService.ContextMenu);
            }
        }
        #endregion Tabwindow contextmenu

        #region Bookmark

        private void SetBookmark_OnClick(object sender, EventArgs e)
        {
            uint noofBookmark = 0;
            // The bookmark number comes after the separator in the button's Tag. ushort.Parse
            // throws on text that is not a number in the range 0 to 65535.
            noofBookmark = ushort.Parse(GlobalFunctions.GetTextPart((((ButtonItem)(sender)).Tag).ToString(), TextPart.AfterSeprator));

            // Numbers below 10 are set without a name. Higher numbers pass the button's text as
            // the name.
            if (noofBookmark < 10)
            {
                MainController.Instance.SetBookmark(noofBookmark, null);
            }
            else
            {
                MainController.Instance.SetBookmark(noofBookmark, sender.ToString());
            }
        }

        private void JumptoBookmark_OnClick(object sender, EventArgs e)
        {
            //jump to bookmark
            if (mainForm.GetActiveDocument() != null)
            {
                // The index comes from the Tag the same way as when setting a bookmark.
                uint index = ushort.Parse(GlobalFunctions.GetTextPart((((ButtonItem)(sender)).Tag).ToString(), TextPart.AfterSeprator));

                MainController.Instance.JumpToBookmark(index, (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID);
            }
        }

        private void bookmark_DropDownOpened(object sender, EventArgs e)
        {
            MainController.Instance.UpdateBookmarkMenu();
        }
        private void btnNewBookmark_Click(object sender, EventArgs e)
        {
            toolBarService.btnNewBookmark_Click(sender, e);
        }

        #endregion Bookmark

        private void LoadOnlineMenu()
        {
            if (enumEditorMode == EnumEditorMode.Edit)
            {
                btnExDataRegisterMain.Enabled = true;
                //Subroutine
                EnableDisableRibbonControls(RibSubroutine, true);

                //User-defined instruction
                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    userSubR.btnSubMenuNewUserDefinedMacro.Enabled = true;
                    userSubR.btnSubMenuImportUserDefinedMacro.Enabled = true;
                }
                else
                {
                    userSubR.btnSubMenuNewUserDefinedMacro.Enabled = false;
                    userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
                }

                //Program
                EnableDisableRibbonControls(RibProgram, true);

                //PLCs 
                RibPLCs.Visible = true;
                EnableDisableRibbonControls(RibPLCs, true);

                //Transfer
                RibTransfer.Visible = true;
                EnableDisableRibbonControls(RibTransfer, true);

                UpdateSystemProgramUpdateButton();

                ButtonRuntimeProgram.Enabled = false;

                ButtonTest.Enabled = false;

                ButtonConfirm.Enabled = false;

                ButtonCancel.Enabled = false;

                ButtonStatus.Enabled = false;

                if (PLCTypeDependentFunctionality.Instance.SupportsUserProgramExecutionErrorHistoryForPLCMaintenance())
                {
                    ButtonUserProgramExecutionErrorHistory.Visible = true;
                    ButtonUserProgramExecutionErrorHistory.Enabled = true;
                }
                else
                {
                    ButtonUserProgramExecutionErrorHistory.Visible = false;
                    ButtonUserProgramExecutionErrorHistory.Enabled = false;
                }

                ButtonClearData.Enabled = true;

                ButtonInitializeDataLink.Enabled = false;

                ButtonRemoteIO.Enabled = true;

                ButtonDataFileManager.Enabled = true;

                if (PLCTypeDependentFunctionality.Instance.SupportsInitializePLC())
                {
                    ButtonInitializePLC.Visible = true;
                    ButtonInitializePLC.Enabled = true;
                }
                else
                {
                    ButtonInitializePLC.Visible = false;
                    ButtonInitializePLC.Enabled = false;
                }


                ButtonStartMonitorMain.Enabled = true;
                ButtonStartMonitor.Enabled = true;
                ButtonOnlineEdit.Enabled = isOnlineEditSupported;
                // Custom and batch monitoring stay off in Edit mode; they are enabled only in the
                // modes handled below.
                ButtonCustomMonitor.Enabled = false;
                ButtonBatchMonitor.Enabled = false;

                ButtonForcedMonitor.Enabled = false;

                SetPIDMonitorModeEnableState();
                SetCommunicationMonitorModeEnableState();
                SetPulseMonitorModeEnableState();
                btnStbForceIO.Visible = false;
                RibMonitors.Refresh();

                RibSimulation.Visible = true;
                ButtonStartSimulation.Enabled = true;
                ButtonPowerLine.Enabled = false;
                ButtonPortMonitor.Enabled = false;
                ButtonSimulationSetup.Enabled = false;

                RibASInterface.Visible = true;
                ButtonConfigureASIMaster.Enabled = true;
                ButtonSlaveMonitor.Enabled = false;

                EnableDisableRibbonControls(RibCommunication, true);

                // The SD card group is shown only for FC6A.
                RibSDCard.Visible = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
                EnableDisableRibbonControls(RibSDCard, true);

                // disable DialUp and Shutdown for USB connection
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
                {
                    ButtonDialUp.Enabled = false;
                    ButtonShutdown.Enabled = false;
                }
                else if (GlobalFunctions.IsPhoneConnected())
                {
                    ButtonDialUp.Enabled = false;
                    ButtonShutdown.Enabled = !GlobalObjects.CommSettings.IsPassthrough;
                }
                else
                {
                    ButtonDialUp.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                          GlobalFunctions.PLCType.Equals(EnumPLCTypes.EX_RT3B) ?
                         false : !GlobalObjects.CommSettings.IsPassthrough;
                    ButtonShutdown.Enabled = false;
                }

                bool isActiveDocumentNull = GetActiveDocument() == null;
                // Close All is available only while a document is open.
                ButtonCloseAll.Enabled = !isActiveDocumentNull;
            }
            else if (enumEditorMode == EnumEditorMode.Simulation)
            {
                ButtonUserProgramExecutionErrorHistory.Enabled = false;

                ButtonInitializeDataLink.Enabled = false;
                ButtonRemoteIO.Enabled = false;
                ButtonInitializePLC.Enabled = false;
                ButtonStartMonitorMain.Enabled = false;
                ButtonStartMonitor.Enabled = false;
                ButtonForcedMonitor.Enabled = false;
                ButtonPowerLine.Enabled = true;

                // Port monitoring needs at least one communication port on the URC node.
                bool commPortsAvailable = (ConfigurationManager.Instance.GetNoOfCommPorts((int)TALVINIA_NODE_IDS.URC) > 0);
                ButtonPortMonitor.Enabled = commPortsAvailable;
                ButtonSimulationSetup.Enabled = true;

                ButtonSlaveMonitor.Enabled = false;

                ButtonCommError.Enabled = false;

            }
            else if (enumEditorMode == EnumEditorMode.OnlineMonitor)
            {
                ButtonUserProgramExecutionErrorHistory.Enabled = true;

                ButtonInitializeDataLink.Enabled = true;
                ButtonRemoteIO.Enabled = false;
                ButtonInitializePLC.Enabled = false;
                ButtonForcedMonitor.Enabled = true;
                // The force I/O status item is shown only while monitoring online and hidden in
                // Edit mode.
                btnStbForceIO.Visible = true;
                ButtonStartSimulation.Enabled = false;
                ButtonPowerLine.Enabled = false;
                ButtonPortMonitor.Enabled = false;
                ButtonSimulationSetup.Enabled = false;

                ButtonSlaveMonitor.Enabled = true;
                ButtonCommError.Enabled = true;

            }

            //Subroutine
            EnableDisableRibbonControls(RibSubroutine, false);

            //Program
            EnableDisableRibbonControls(RibProgram, false);

            //Transfer
            EnableDisableRibbonControls(RibTransfer, false);

            ButtonRuntimeProgram.Enabled = false;

            ButtonTest.Enabled = false;

            ButtonConfirm.Enabled = false;

            ButtonCancel.Enabled = false;
            ButtonStatus.Enabled = true;
            ButtonOnlineEdit.Enabled = false;

            RibMonitors.Refresh();

            ButtonSetupMain.Enabled = false;
            ButtonDialUp.Enabled = false;
            ButtonShutdown.Enabled = false;
        }
    }
}
