/// <summary>
/// MainForm.cs - Main Form of WindLDR
/// Windows Forms pass information via events, it means, event is generated when something
/// happens: user clicks the button or selects the menu etc. To receive those event notification
/// one must implement event handling methods.
/// </summary>

using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using DevComponents.DotNetBar;
using System.ServiceModel;

using WindLDR.CommonClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.LadderCompiler;
using WindLDR.Serialization;
using WindLDR.ConfigurationManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ScreenEntityManager;
using DevComponents.DotNetBar.SuperGrid;
using WINDLDR;
using CommonClasses;
using FBDCompilationDeCompilation;
using MonitorSimulationManager;
using Serialization;
using System.ServiceModel.Description;
using System.Linq;
using WindOINV4.WCFNetNamedPipeService;
using System.Collections.Concurrent;
using FBDScreenManager;

namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region ToolStrip Event Handlers

        /// <summary>
        /// Remote I/O slave setup is refused with a localized error dialog while
        /// GlobalFunctions.IsSerialOrEthernet() reports true; the command only runs when that check
        /// is false.
        /// </summary>
        private void btnRemoteIO_Click(object sender, EventArgs e)
        {
            if (GlobalFunctions.IsSerialOrEthernet())
            {
                XMLResourceManager xmlResManager = XMLResourceManager.Default;
                string dialogMessage = xmlResManager.GetMLString("REMOTE_IO_SLAVE_BUTTON_SERIAL_ETHERNET_ERROR_0");
                string dialogTitle = xmlResManager.GetMLString("IDS_Error");
                MessageBox.Show(dialogMessage, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The command id is the FileMenuCommands enum value cast to int, the same way every
            // toolbar handler in this class reaches MainController.
            MainController.Instance.ExcuteFileMenuCommand((int)FileMenuCommands.REMOTE_IO_SLAVE);
        }

        private void btnDataFileManager_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)FileMenuCommands.DATA_FILE_MANAGER);
        }

        //Monitor
        private void btnStartMonitor_Click(object sender, EventArgs e)
        {
            // Any exception from the toggle or the command is swallowed; the finally block still
            // puts the cursor back, so a failure never leaves the wait cursor showing.
            try
            {
                // Starting and stopping are only allowed from Edit or OnlineMonitor mode; a click
                // in any other editor mode does nothing.
                if (EnumEditorMode.OnlineMonitor == enumEditorMode || enumEditorMode == EnumEditorMode.Edit)
                {
                    // Set focus to WindLDR window when user is trying to start/stop monitoring
                    User32.SetFocus(this.Handle);
                    Cursor = Cursors.WaitCursor;

                    // The same START_MONITOR command serves both start and stop. The button's
                    // checked state is flipped first, then the command runs, then the active
                    // document is repainted.
                    ButtonStartMonitorMain.Checked = !ButtonStartMonitorMain.Checked;
                    MainController.Instance.ExcuteFileMenuCommand((int)MonitorMenuCommands.START_MONITOR);
                    // The null-conditional call skips the repaint when no document is open.
                    GetActiveDocument()?.Invalidate();
                }
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnNewCustomMonitor_Click(object sender, EventArgs e)
        {
            // An empty string is passed, so the custom monitor dialog opens without any
            // preselected entry.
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
                // When the association-simulation state is active, this button only stops that
                // simulation; the normal toggle below is skipped.
                if (AssociationSimulationState() != (int)WindLDRState.ASSOCIATIONSIMULATION)
                {
                    // A checked button means simulation is running and this click stops it, so
                    // IsSimulationRunning is cleared before the command runs. On a start click the
                    // flag is left as it is here.
                    if (ButtonStartSimulation.Checked)
                    {
                        GlobalFunctions.IsSimulationRunning = !(ButtonStartSimulation.Checked);
                    }

                    // Set focus to WindLDR window when user is trying to start/stop simulation
                    User32.SetFocus(this.Handle);
                    Cursor = Cursors.WaitCursor;

                    // The checked state is flipped before START_SIMULATION runs, so the same
                    // command id toggles simulation on and off, as with the monitor button.
                    ButtonStartSimulation.Checked = !ButtonStartSimulation.Checked;
                    MainController.Instance.ExcuteFileMenuCommand((int)SimulateMenuCommands.START_SIMULATION);
                    if (GetActiveDocument() != null)
                    {
                        // For an FBD program, Invalidate is called through the
                        // FunctionalBlockDiagram type; for any other program the base document's
                        // Invalidate is used.
                        if (GlobalFunctions.IsFBDProgram()) ((FunctionalBlockDiagram)GetActiveDocument()).Invalidate();
                        else GetActiveDocument().Invalidate();
                    }
                }
                else
                {
                    StopAssociationSimulation();
                }
            }
            catch {}
            finally
            {
                // Runs whether or not the command threw, since the empty catch above swallows
                // every exception.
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
            // The System Program Download button follows
            // GlobalFunctions.IsSystemSoftwareDownloadEnabled() directly, so callers use this
            // after anything that can change the PLC type or the connection.
            ButtonSystemProgramDownload.Enabled = GlobalFunctions.IsSystemSoftwareDownloadEnabled();
        }

        /// <summary>
        /// Recomputes the communication ribbon buttons from the current connection. USB turns off
        /// both Dial Up and Shutdown. A connected phone line turns off Dial Up and turns on
        /// Shutdown unless passthrough is on. Any other connection turns off Shutdown and lets the
        /// PLC type decide Dial Up.
        /// </summary>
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
                // The ?: applies to the whole || chain, because || binds tighter. An FC6A, an FT1A
                // or an EX_RT3B PLC forces false; for any other type Dial Up is enabled only when
                // passthrough is off.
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
            // The setup dialog can change the connection type or passthrough, so the dependent
            // buttons are recomputed right after it closes.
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
            // Only Monitor mode reaches the button updates; in Edit, Simulation or OnlineMonitor
            // mode this method leaves the Test, Confirm and Cancel buttons untouched.
            if (enumEditorMode != EnumEditorMode.Monitor) // only for online
            {
                return;
            }

            // if the device does not support it, disable test, confirm and cancel.
            if (PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit())
            {
                // Confirm and Cancel make sense only after a test program has been downloaded, so
                // both follow the main program's IsTestDownloaded flag. Test itself is always
                // enabled when the device supports the feature.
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

        /// <summary>
        /// Ctrl plus mouse wheel zooms in or out in steps of five percent for every document except
        /// the expansion module editor, which this handler ignores.
        /// </summary>
        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {


            // An exact comparison, so Ctrl combined with Shift or Alt does not zoom.
            if (ModifierKeys == Keys.Control)
            {
                if (GetActiveDocument() == null || GetActiveDocument() is ExpansionModuleEditor == false)
                {

                    if (e.Delta > 0)
                    {
                        // The current factor becomes a rounded whole percentage before the step is
                        // added. Example: a ZoomFactor of 1.0 gives 100 and then 105; a factor of
                        // 1.125 gives 112.5, which Convert.ToInt32 rounds to even as 112, then
                        // 117.
                        MainController.mainForm.ZoomPercent = (Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100.0f)) + 5;
                    }
                    else
                    {
                        // Any negative or zero Delta zooms out by five percent.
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

        /// <summary>
        /// Closing the form starts the normal form-closing sequence, so any project-close handling
        /// attached to FormClosing runs from here as well.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //Exit from the WindLDR
            Close();
        }
        #endregion Exit Button

        #region Drag/Drop



        #endregion Drag/Drop

        #region Statusbar
        private void btnZoom_Click(object sender, EventArgs e)
        {
            // After the ZOOM command, the slider is set from the stored preference for the active
            // editor type, so the slider and the preference agree again.
            MainController.Instance.ExcuteFileMenuCommand((int)ViewMenuCommands.ZOOM);
            if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                // The expansion module editor keeps its own factor in ZoomFactorModConfEditor;
                // every other document shares ZoomFactor. Setting Value raises ValueChanged when
                // the value differs, which writes the same factor back.
                btnStbrZoomSlider.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor * 100.0f);
            }
            else
            {
                btnStbrZoomSlider.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100.0f);
            }
        }

        /// <summary>
        /// The slider value is the single source of the zoom percentage: it is divided by 100 and
        /// stored in the preference that belongs to the active editor, and the status bar label and
        /// the editor are then updated. Example: a value of 125 stores 1.25 and shows "125%".
        /// </summary>
        private void btnStbrZoomSlider_ValueChanged(object sender, EventArgs e)
        {

            // The document is invalidated before the new factor is stored; its repaint happens
            // later on the message loop, by which time the factor has been updated.
            if (GetActiveDocument() != null)
            {
                GetActiveDocument().Invalidate();
            }
            // The editor type decides which preference gets the new factor, matching the split
            // used when the slider is filled in btnZoom_Click.
            if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor = (float)btnStbrZoomSlider.Value / 100.0f;
            }
            else
            {
                WindLDROptionsData.LadderPreferences.ZoomFactor = (float)btnStbrZoomSlider.Value / 100.0f;
            }

            btnStbrStatusbarZoom.Text = btnStbrZoomSlider.Value.ToString() + "%";
            // An FBD diagram does not redraw from the preference alone: its ScaleZoom is pushed
            // explicitly, and the expansion module editor is told to rebuild its layout for the
            // new zoom.
            if (GetActiveDocument() != null && GetActiveDocument() is FunctionalBlockDiagram)
            {
                (GetActiveDocument() as FunctionalBlockDiagram).ScaleZoom = WindLDROptionsData.LadderPreferences.ZoomFactor;
            }
            else if (GetActiveDocument() != null && GetActiveDocument() is ExpansionModuleEditor)
            {
                (GetActiveDocument() as ExpansionModuleEditor).UpdateDisplayForZoomChange();
            }
            // Redraws the status bar zoom area so the new percentage shows at once.
            zoomContainer.Refresh();
        }
        /// <summary>
        /// Sets the zoom so that the current rung fits the width of the active ladder editor.
        /// </summary>
        private void btnZoomRungWidth_Click(object sender, EventArgs e)
        {
            var activeDocument = GetActiveDocument();
            // Only a ladder editor page can be fitted; any other document type, or no open
            // document, makes the handler return with nothing changed.
            var editorPage = activeDocument is LadderEditorPage ?
                            activeDocument as LadderEditorPage : null;

            if (editorPage == null)
                return;

            // The rung is always taken from the main program at its current rung index, not from
            // the page that is showing.
            ILadder ladder = screenEntityManager.GetMainProgram();

            // Calculate ladder width
            var rung = ladder.GetRung(ladder.CurrentRungIndex);

            long ladderActiveWidth = rung.GetRungSize().Width;

            var rightPosition = rung.GetRightPowerRailPosition();

            // The width in pixels is the right power rail's column index plus two, times the width
            // of one column (coil width plus line width); the rung size read just above is
            // replaced by this value. Example: X = 10 and a column of 60 give 12 * 60 = 720.
            ladderActiveWidth = (rightPosition.X + 2) *
                    (WindLDROptionsData.LadderPreferences.CoilWidth
                        + WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // Float divided by long gives a float ratio of page width to rung width. Example: a
            // 1440-pixel client area over 720 gives 2.0.
            float zoomFactor = (float)editorPage.ClientRectangle.Width / ladderActiveWidth;
            // The factor is clamped to 0.25..2.0, that is 25 to 200 percent. Example: 144 pixels
            // over 720 gives 0.2, which is raised to 0.25.
            if (zoomFactor > 2)
            {
                zoomFactor = 2;
            }
            else if (zoomFactor < 0.25)
            {
                zoomFactor = 0.25f;
            }
            // Scrolled back to the left edge so the fitted rung starts at the visible origin.
            editorPage.HorizontalScrollBarValue = 0;
            // The cast truncates: 0.666 becomes 66. Setting the slider raises ValueChanged, which
            // stores the factor and repaints.
            btnStbrZoomSlider.Value = ((int)(zoomFactor * 100));
        }

        #endregion Statusbar

        #region Command-Line Arguments (for Open files only)
        /// <summary>
        /// Returns everything after the first colon, keeping any later colons. Example:
        /// "/open:C:\a.ldr" gives "C:\a.ldr". With no colon in the argument, Split returns one
        /// element and the index throws IndexOutOfRangeException.
        /// </summary>
        private static string GetArgumentValue(string argument)
        {
            string[] splitedArgs = argument.Split(new Char[] { ':' }, 2);
            return splitedArgs[1];
        }

        /// <summary>
        /// Sets the static openFilePath from the command line. When started by one of the three
        /// listed invokers, the method returns at once and leaves openFilePath as it was.
        /// </summary>
        private static void GetFilePathFromArguments()
        {
            // Don't Open file when WindLDR launched from any TALVINIA Sepecial Editors (NVClone from NV, T20801Split from Datafile).
            if (((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WNV3) ||
                 (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4) ||
                 (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.DATAFILE_MANAGER)))
            {
                return;
            }

            // The first argument that is an existing file with a .pjw, .ldr or .cod extension
            // wins; later matches are ignored.
            foreach (string item in commandLineArguments)
            {
                if (File.Exists(item))
                {
                    // Lowercasing makes the test case-insensitive: "PROG.LDR" gives ".ldr" and is
                    // accepted.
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

            // Reached only when no argument qualified, so an empty path means nothing was found to
            // open.
            openFilePath = string.Empty;
        }
        #endregion Command-Line Arguments

        #region Undo/Redo

        /// <summary>
        /// Ladder pages read their own undo and redo stacks by diagram id. FBD diagrams read the
        /// main circuit diagram's undo-redo object. For any other document type, or with no
        /// document open, both buttons keep their current state.
        /// </summary>
        public void EnableDisableUndoRedoToolstripButtons()
        {

            LDRDocument _ldrDocument = GetActiveDocument();

            if (_ldrDocument != null)
            {
                if (_ldrDocument is LadderEditorPage)
                {
                    int diagramId = _ldrDocument.DiagramID;
                    // The undo and redo stacks are kept per diagram, so the buttons reflect only
                    // the page that is active.
                    IStack undoStack = ScreenManager.GetUndoStack(diagramId);
                    EnableDisableUndoRedoToolStripButton(undoStack, btnUndo);

                    IStack redoStack = ScreenManager.GetRedoStack(diagramId);
                    EnableDisableUndoRedoToolStripButton(redoStack, btnRedo);
                    return;
                }
                else if (_ldrDocument is FBDScreenManager.FunctionalBlockDiagram)
                {
                    int diagramId = _ldrDocument.DiagramID;

                    // Every FBD document uses the main circuit diagram's history, whichever FBD
                    // diagram is active.
                    bool undoStack = FBDScreenManager.GetMainCircuitDaigram().UndoRedoObject.IsUndoPossible();

                    EnableDisableUndoRedoToolStripButton(undoStack, btnUndo);

                    undoStack = FBDScreenManager.GetMainCircuitDaigram().UndoRedoObject.IsRedoPossible();

                    EnableDisableUndoRedoToolStripButton(undoStack, btnRedo);
                }

            }
        }

        #endregion Undo/Redo

        #region TabWindow ContextMenu



        /// <summary>
        /// Only the active document receives the shared ToolBarService context menu; with no
        /// document open nothing is attached.
        /// </summary>
        private void SetContextMenuForAllDocuments()
        {
            LDRDocument _ldrDocument = GetActiveDocument();
            if (_ldrDocument != null)
            {
                MainContextMenuBar.SetContextMenuEx(_ldrDocument, ToolBarService.ContextMenu);
            }
        }
        #endregion Tabwindow contextmenu

        #region Bookmark

        private void SetBookmark_OnClick(object sender, EventArgs e)
        {
            uint noofBookmark = 0;
            // The bookmark number is the DATA part of the button's Tag. ushort.Parse
            // throws on text that is not a number in the range 0 to 65535.
            noofBookmark = ushort.Parse(GlobalFunctions.GetTextPart((((ButtonItem)(sender)).Tag).ToString(), TextPart.DATA_TEXT));

            // Numbers below 10 set a bookmark without a name (null). From 10 upward the sender's
            // ToString() text is passed as the name.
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
            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                // The same Tag format as in SetBookmark_OnClick: the DATA part of the tag text is
                // the bookmark number. The jump needs a ladder editor page, because the target
                // diagram is that page's DiagramID.
                uint index = ushort.Parse(GlobalFunctions.GetTextPart((((ButtonItem)(sender)).Tag).ToString(), TextPart.DATA_TEXT));

                MainController.Instance.JumpToBookmark(index, (mainForm.GetActiveDocument() as LadderEditorPage).DiagramID);
            }
        }

        private void bookmark_DropDownOpened(object sender, EventArgs e)
        {
            // The bookmark menu is rebuilt each time its drop-down opens, so the entries match the
            // current bookmarks.
            MainController.Instance.UpdateBookmarkMenu();
        }
        private void btnNewBookmark_Click(object sender, EventArgs e)
        {
            // Passes the event through unchanged to the toolbar service's handler of the same
            // name.
            toolBarService.btnNewBookmark_Click(sender, e);
        }

        #endregion Bookmark

        /// <summary>
        /// Sets the ribbon for the current editor mode. Edit mode configures everything itself and
        /// returns early. Simulation and OnlineMonitor first set their own buttons and then fall
        /// through to the shared tail, which disables editing, transfer and communication setup.
        /// Any other mode runs only that tail.
        /// </summary>
        private void LoadOnlineMenu()
        {
            // Edit mode is the offline state: editing, transfer and setup are enabled; online-only
            // actions such as Test, Confirm, Cancel and Status are disabled.
            if (enumEditorMode == EnumEditorMode.Edit)
            {
                btnExDataRegisterMain.Enabled = true;
                //Subroutine
                EnableDisableRibbonControls(RibSubroutine, true);

                //User-defined instruction
                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    // User-defined instruction creation and import follow PLC support; both are
                    // enabled or both are disabled.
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

                // The System Program Download button keeps its own rule rather than the group-wide
                // enable set just above.
                UpdateSystemProgramUpdateButton();

                ButtonRuntimeProgram.Enabled = false;

                ButtonTest.Enabled = false;

                ButtonConfirm.Enabled = false;

                ButtonCancel.Enabled = false;

                ButtonStatus.Enabled = false;

                // Buttons for features the PLC type lacks are both hidden and disabled, so Visible
                // and Enabled always change together here.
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
                // Online edit follows the isOnlineEditSupported field rather than a fixed value.
                ButtonOnlineEdit.Enabled = isOnlineEditSupported;
                ButtonCustomMonitor.Enabled = false;
                ButtonBatchMonitor.Enabled = false;

                ButtonForcedMonitor.Enabled = false;

                // The PID, communication and pulse monitor buttons each compute their own state
                // from the PLC type and mode.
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

                // The SD card group is shown only for FC6A PLCs but its controls are enabled in
                // every case, so they are active whenever the group is visible.
                RibSDCard.Visible = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
                EnableDisableRibbonControls(RibSDCard, true);

                // disable DialUp and Shutdown for USB connection
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
                {
                    // The same connection rules as UpdateCommunicationGroupButtons, except that
                    // here only FT1A and EX_RT3B force Dial Up off.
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

                // Close All needs at least one open document.
                bool isActiveDocumentNull = GetActiveDocument() == null;
                ButtonCloseAll.Enabled = !isActiveDocumentNull;
                // The settings below are those of the monitor and simulation modes.
                return;
            }
            else if (enumEditorMode == EnumEditorMode.Simulation)
            {
                // Simulation mode turns off every PLC-side action and turns on the simulation
                // tools.
                ButtonUserProgramExecutionErrorHistory.Enabled = false;

                ButtonInitializeDataLink.Enabled = false;
                ButtonRemoteIO.Enabled = false;
                ButtonInitializePLC.Enabled = false;
                ButtonStartMonitorMain.Enabled = false;
                ButtonStartMonitor.Enabled = false;
                ButtonForcedMonitor.Enabled = false;
                ButtonPowerLine.Enabled = true;

                // Port monitoring needs at least one communication port of the user communication (TXD).
                bool commPortsAvailable = (ConfigurationManager.Instance.GetNoOfCommPorts(WindLDR.Globals.Constants.CoilTypes.TXD) > 0);
                // Example: with no TXD port configured the count is 0 and Port Monitor is
                // disabled; one or more ports enable it.
                ButtonPortMonitor.Enabled = commPortsAvailable;
                ButtonSimulationSetup.Enabled = true;

                ButtonSlaveMonitor.Enabled = false;

                ButtonCommError.Enabled = false;

            }
            else if (enumEditorMode == EnumEditorMode.OnlineMonitor)
            {
                // Online monitoring turns on PLC-side diagnostics such as forced I/O, data link
                // initialize, slave monitor and comm errors, and turns off every simulation
                // control.
                ButtonUserProgramExecutionErrorHistory.Enabled = true;

                ButtonInitializeDataLink.Enabled = true;
                ButtonRemoteIO.Enabled = false;
                ButtonInitializePLC.Enabled = false;
                ButtonForcedMonitor.Enabled = true;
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

            // Shared tail for every mode except Edit: no program editing, transfer, online edit or
            // communication setup while monitoring or simulating; Status stays available.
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

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainFormFinal.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using DevComponents.DotNetBar;
    using FBD;
    using FBDScreenManager;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using System.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    partial class MainForm
    {
        /// <summary>
        /// Closes the open project and returns false when the user cancels, saving fails, or an FBD
        /// simulator cannot be stopped. With a program editor present, the mode is left, documents
        /// are closed and the program's folders are deleted. Without one, a WNV4 project that is
        /// not new can first be saved or discarded. Both paths end with the shared cleanup at the
        /// bottom.
        /// </summary>
        public bool CloseProject(CloseReason projectCloseReson, bool needToCloseAllDocks = true, 
            bool isFromNV2orNV3 = false)
        {
            // The WCF logoff and the reset of IsKeepWinfontLeft happen before anything else, so
            // they apply even when the close is later cancelled.
            WindOINV3.WNVManager.Default.SetWindLDRWCFLogOff();
            WindLDR.Globals.Functions.GlobalFunctions.IsKeepWinfontLeft = false;
            // Only the FBD simulator case below sets this to false; the early returns in the save
            // prompt return false directly.
            bool result = true;
            CommonInterfaces.IProgramEditor programEditor = null;
            bool isOpenFileFromExeOrAppMenu = MainController.Instance.IsOpenFileFromExeOrAppMenu();
            bool checkResult = false;
            // The default is Yes. When no save prompt is shown, the project is saved without
            // asking.
            DialogResult ret = DialogResult.Yes;

            // The program editor is the FBD main diagram or the ladder main program, depending on
            // the active editor type; null means no program is loaded.
            if (this.ActiveProgramEditor == FT1AProgramType.FunctionBlockDiagram)
            {
                programEditor = this.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                programEditor = this.ScreenManager.GetMainProgram();
            }

            string savedFile = string.Empty;
            if (programEditor != null)
            {
                XMLResourceManager resManager = XMLResourceManager.Default;
                try
                {
                    // Keeps the program's folder with a trailing separator. Example:
                    // "C:\W\P\prog.ldr" gives "C:\W\P\".
                    savedFile = Path.GetDirectoryName(programEditor.FileName) + "\\";
                    //exit mode
                    if (EditorMode != EnumEditorMode.InvalidMode)
                    {
                        // Each running mode is stopped through its command id before documents are
                        // closed.
                        switch (EditorMode)
                        {
                            case EnumEditorMode.SimulatorMode:
                                MainController.Instance.ExcuteFileMenuCommand(5000);
                                break;

                            case EnumEditorMode.Monitor:
                                MainController.Instance.ExcuteFileMenuCommand(5011);
                                break;

                            case EnumEditorMode.FBDSimulator:
                                MainController.Instance.ExcuteFileMenuCommand(5012);
                                // If the FBD simulator is still the mode after the stop command,
                                // the form is refocused and the method reports failure, though
                                // cleanup below still runs.
                                if (EditorMode == EnumEditorMode.FBDSimulator)
                                {
                                    this.Focus();
                                    result = false;
                                }
                                break;
                        }
                    }

                    // The compare-projects tree is cleared only when neither the ladder project
                    // nor, for WNV4, the WNV project has unsaved changes.
                    if (!MainController.Instance.IsProjectModified())
                    {
                        if (!WindOINV3.WNVManager.Default.IsWNV4 || !WindOINV3.WNVManager.Default.IsProjectModified())
                        {
                            this.wnvCompareProjects.ClearNode();
                        }
                    }

                    try
                    {
                        // formClosingReason is set only for the duration of document closing and
                        // reset to None afterwards, so code that runs during the close can read
                        // why it is happening.
                        this.formClosingReason = projectCloseReson;
                            CloseAllDocuments();

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVScreenEntityManager.Default.CloseAllScreensTab();
                            }
                            //-1 to close all programs
                            MainController.Instance.CloseCurrentProject(-1, CloseReason.None, true, false);
                            // The active-user and text-group lists are cleared in both the status
                            // bar and the screens ribbon, plus the quick access toolbar, so
                            // nothing from the closed project remains selectable.
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVManager.Default.CloseProject(CloseReason.UserClosing, false);
                            }

                            this.formClosingReason = CloseReason.None;
                            string tempFolder = WindLDR.Serialization.LadderSerialiser.TempFolderPath;
                            // With the example above this is "C:\W\P". GetDirectoryName returns
                            // null for a root or empty path, which the IsNullOrEmpty check catches
                            // before the recursive delete.
                            string AppPath = Path.GetDirectoryName(programEditor.FileName);

                            if (!string.IsNullOrEmpty(AppPath) && Directory.Exists(AppPath))
                            {
                                Directory.Delete(AppPath, true);

                            }
                            // For WNV4 the folder one level above is deleted as well, "C:\W" in
                            // the example; DirectoryInfo trims the trailing separator before
                            // taking Parent.
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                DirectoryInfo di = new DirectoryInfo(savedFile);
                                if (Directory.Exists(di.Parent.FullName))
                                {
                                    Directory.Delete(di.Parent.FullName, true);
                                }
                            }
                            MainController.Instance.DeleteBackupProject(true);
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                EnableDisableHomeTabControlOnProjectClose();
                            }
                    }
                    catch (IOException exception)
                     {
                         // Only IOException is caught here, so a file error skips the rest of this
                         // block but not the steps after it; other exceptions reach the outer
                         // handler.
                         Console.WriteLine("File handling exception :" + exception.Message);
                    }

               
                     if (Invoker == TALVINIAApplications.WindO)
                    {
                        WriteApplicationParametersToINIFile();
                    }

                    if (projectCloseReson != CloseReason.ApplicationExitCall)
                    {
                        // Only the first owned cross-reference dialog is closed; IsClosed is set
                        // before Close so the dialog can tell a programmatic close apart. An
                        // application exit call skips this.
                        foreach (Form child in this.OwnedForms)
                        {
                            if (child is WindLDR.DialogManager.CrossReferenceDialog)
                            {
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).IsClosed = true;
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).Close();
                                break;
                            }
                        }
                    }
                    MainController.Instance.CloseModemConnection();

                }
                catch (Exception exc)
                {
                    // Any other exception is shown to the user with a Stop icon, and the method
                    // still returns result.
                    MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // This branch runs with no program editor and only for a WNV4 project that is not
                // new; otherwise only the shared cleanup below runs.
                if (!WindOINV3.WNVManager.Default.IsNewProject && WindOINV3.WNVManager.Default.IsWNV4)
                {
                    // The working folder is the directory of the WNV temporary folder path.
                    // Example: "C:\T\Proj\work" gives "C:\T\Proj\". The whole folder is deleted
                    // later in this branch.
                    string tmpFolderPath = Path.GetDirectoryName(WindOINV3.WNVManager.Default.TemporaryFolderPath) + "\\";
                    savedFile = tmpFolderPath;
                    XMLResourceManager resManager = XMLResourceManager.Default;
                    bool isProjectModified = MainController.Instance.IsProjectModified() || (wnvManager.IsWNV4
                        && WindOINV3.WNVManager.Default.IsProjectModified());
                    // checkResult is true only when an OI type is set, its control function is
                    // enabled and the ladder side still needs saving; it can ask for a save when
                    // nothing is marked modified.
                    checkResult = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null
                        && WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled()
                        && WindOINV3.WNVManager.Default.IsWindLDRNeedSave(false);
                    if (isProjectModified || checkResult)
                    {
                        string messgAskingSave = resManager.GetMLString("IDS_MESSAGE_106", "{0} is modified. Do you want to save it?");
                        string titleInfo = resManager.GetMLString("WNV_ONLINE_MESSAGE_TITLE", "WindO/I-NV4");

                        // FileHistoryDlgResult is cleared here and set only when the close is
                        // refused, so callers can see why it stopped.
                        FileHistoryDlgResult = DialogResult.None;
                        string fileName = string.Empty;
                        if (WindOINV3.WNVManager.Default.IsWNV4)
                        {
                            fileName = Path.GetFileName(WindOINV3.WNVManager.Default.CurrentProjectFileName);
                        }
                        else
                        {
                            fileName = Path.GetFileName(programEditor.FileName);
                        }
                        if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WindO)
                        {
                            ShowMainForm(FormWindowState.Maximized);
                        }
                        #region Begin
                        // The question is shown only outside the WindO invoker, for files opened
                        // from the exe or application menu, and when confirmation is allowed; in
                        // every other case ret stays Yes and the project is saved silently.
                        if (Invoker != TALVINIAApplications.WindO)
                        {
                            if (isOpenFileFromExeOrAppMenu && this.IsShowSavingConfirmDialog)
                            {
                                messgAskingSave = String.Format(messgAskingSave, fileName);
                                ret = MessageBox.Show(messgAskingSave, titleInfo, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                IsWindLDRCommunicationError = false;
                            }
                        }
                        // A close during a command-line open or after a communication error sets
                        // ret to None, which matches none of the branches below, so the project is
                        // neither saved nor discarded.
                        if ((IsBeforeOpenFileFromCommandLineArguments && IsLaunchedFromCommandLineArguments) || IsWindLDRCommunicationError)
                        {
                            ret = DialogResult.None;
                        }
                        if (ret == DialogResult.Yes)
                        {
                            if (isProjectModified)
                            {
                                // A modified project cannot be saved while the device is out of
                                // service or the modem has failed; the error is shown and the
                                // close is refused.
                                if (WindOINV3.WNVManager.Default.CommunicationErrorType == WindLDRConstants.CommunicationErrorType.DeviceIsOutOfService ||
                                    WindOINV3.WNVManager.Default.CommunicationErrorType == WindLDRConstants.CommunicationErrorType.ModemFault)
                                {
                                    MessageBox.Show(WindOINV3.WNVManager.Default.mainForm, WindOINV3.WNVManager.Default.GetErrorMessageByAction(),
                                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return false;
                                }
                            }
                            ret = MainController.Instance.SaveFile();
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            // Only a successful ladder save leads to the WNV save; any other
                            // result refocuses the form, tells NV2 "Cancel" and returns false.
                            if (ret == DialogResult.OK)
                            {
                                this.wnvManager.SaveProject();

                                // If the help file save did not succeed, the project is reported
                                // as not saved and the close is refused, as for a cancelled save.
                                if (!WindOINV4.WNVHelp.WNVHelpFile.SaveSucceed())
                                {
                                    WindOINV3.WNVManager.Default.ShowSaveProjectFaildMessage(true);
                                    //reset the focus to main form.
                                    this.Focus();
                                    FileHistoryDlgResult = ret;
                                    MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                                    return false;
                                }

                                // The file watcher is unregistered while the initial web page
                                // files are removed and the project is compressed, then the files
                                // are restored and the watcher re-registered, so the watcher does
                                // not react to the temporary removal.
                                this.wnvManager.UnregisterFileWatcher();
                                WindOINV4.WebPageEditor.NV4WebPageEditor.DeleteInitialFiles(this.wnvManager.GetWebPageFolderPath());
                                MainController.Instance.CompressProject();
                                WindOINV4.WebPageEditor.NV4WebPageEditor.ExtractInitialFiles(this.wnvManager.GetWebPageFolderPath());
                                this.wnvManager.RegisterFileWatcher();
                            }
                            else
                            {
                                //reset the focus to main form.
                                this.Focus();
                                FileHistoryDlgResult = ret;
                                MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                                return false;
                            }
                            WindOINV3.WNVManager.Default.CommunicationCDC.m_byOption = 3;
                        }
                        else if (ret == DialogResult.Cancel)
                        {
                            //reset the focus to main form.
                            this.Focus();
                            // Cancel refuses the close: the form is refocused, the result is
                            // stored, NV2 is told "Cancel" and false is returned.
                            ErrorLogHandler.Instance.IsShowExceptionLog = true;
                            FileHistoryDlgResult = ret;
                            //Send message to nv2
                            MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                            return false;
                        }
                        else if (ret == DialogResult.No)
                        {
                            // Discarding changes empties the undo and redo history and clears both
                            // buttons before the project-specific lists are emptied.
                            WindOINV3.WNVScreenEntityManager.Default.ClearUndoRedoStackList();
                            EnableDisableUndoRedoToolStripButton_WNV(null, btnUndo);
                            EnableDisableUndoRedoToolStripButton_WNV(null, btnRedo);
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();

                            #region add the code to delete the xref if user didn't save program
                            if (Invoker == TALVINIAApplications.WindLDR && programEditor != null)
                            {
                                string labelFileName = Path.GetFileNameWithoutExtension(programEditor.FileName);
                                string tempXrf = Path.ChangeExtension(savedFile + "temp" + labelFileName, ".XRF");
                                string labelFileXrf = Path.ChangeExtension(savedFile + labelFileName, ".XRF");
                                string appFileXrf = Path.ChangeExtension(programEditor.SavedFilePath, ".XRF");

                                if (!File.Exists(tempXrf))
                                {
                                    List<TCE.ICore.Data.DeviceInfo> crwList = MainController.Instance.ExportCRWData();
                                    WindLDR.TagManager.TagFileSerializer crwTable = new WindLDR.TagManager.TagFileSerializer();
                                    crwTable.SerializeCRWLst(appFileXrf, crwList);
                                    
                                    if (File.Exists(tempXrf))
                                    {
                                        File.Delete(tempXrf);
                                    }

                                    if (File.Exists(labelFileXrf))
                                    {
                                        File.Delete(labelFileXrf);
                                    }
                                    File.Copy(appFileXrf, labelFileXrf, true);
                                }
                            }
                            #endregion
                            // The modify flags are cleared so no later check asks about the
                            // discarded changes, and NV2 is told "No".
                            WindOINV3.WNVManager.Default.ResetModifyFlags(false);
                            MainController.Instance.SendCloseExitProjectMessageStatusToNV2("No");
                        }
                        #endregion End
                        this.wnvCompareProjects.ClearNode();
                    }
                    // Closing runs for Yes, No and None alike; Cancel and a failed save have
                    // returned already.
                    try
                    {
                        this.formClosingReason = projectCloseReson;
                            CloseAllDocuments();

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                WindOINV3.WNVScreenEntityManager.Default.CloseAllScreensTab();
                            }

                            // The current ladder project is closed only when it was opened from
                            // the exe, the application menu or the command line.
                            if (isOpenFileFromExeOrAppMenu || IsLaunchedFromCommandLineArguments)
                            {
                                //-1 to close all programs
                                MainController.Instance.CloseCurrentProject(-1, CloseReason.None, needToCloseAllDocks, isFromNV2orNV3);
                            }
                            cmbBxItmWNVStbrActiveUser.Items.Clear();
                            nvScreens.ComboBoxActiveUser.Items.Clear();
                            //clear the Text group combobox items  in project
                            this.cmbBxItmWNVStbrTextGroup.Items.Clear();
                            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Clear();
                            ClearComboboxInQat();
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                // The second argument is true only when the user chose No while
                                // the ladder side still needed saving.
                                WindOINV3.WNVManager.Default.CloseProject(CloseReason.UserClosing, ret == DialogResult.No && checkResult);
                            }

                            this.formClosingReason = CloseReason.None;
                            string appName = string.Empty;
                            string tempFolder;
                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                tempFolder = this.wnvManager.TemporaryFolderPath;
                            }
                            else
                            {
                                tempFolder = WindLDR.Serialization.LadderSerialiser.TempFolderPath;
                            }

                            string AppPath = string.Empty;

                            if (WindOINV3.WNVManager.Default.IsWNV4)
                            {
                                if (!string.IsNullOrEmpty(WindOINV3.WNVManager.Default.CurrentProjectSavePath))
                                {
                                    AppPath = Path.GetDirectoryName(WindOINV3.WNVManager.Default.CurrentProjectSavePath);
                                }
                            }
                            else
                            {
                                AppPath = Path.GetDirectoryName(programEditor.FileName);
                            }

                            // The whole working folder from above is removed; an IOException here
                            // is written to the console and cleanup continues.
                            DirectoryInfo di = new DirectoryInfo(savedFile);

                            try
                            {
                                if (Directory.Exists(di.FullName))
                                {
                                    Directory.Delete(di.FullName, true);
                                }
                            }
                            catch (IOException exception)
                            {
                                Console.WriteLine("File handling exception :" + exception.Message);
                            }
                            MainController.Instance.DeleteBackupProject(true);
                            // Marks the NV4 project as closed and puts the home tab, the quick
                            // access toolbar and security functions into their no-project state.
                            this.wnvManager.IsNV4Closed = true;
                            EnableDisableHomeTabControlOnProjectClose();
                            EnableDisableForQATWhenClosing();
                            WindOINV3.CDC.UserManagerCDC.Instance.UseSecurityFunctions = false;
                            SetToolTipsForQAT(MainRibbon.QuickToolbarItems, ButtonNameListForQAT);
                    }
                    catch (IOException exception)
                    {
                        Console.WriteLine("File handling exception :" + exception.Message);
                    }

                    if (Invoker == TALVINIAApplications.WindO)
                    {
                        WriteApplicationParametersToINIFile();
                    }

                    if (projectCloseReson != CloseReason.ApplicationExitCall)
                    {
                        foreach (Form child in this.OwnedForms)
                        {
                            if (child is WindLDR.DialogManager.CrossReferenceDialog)
                            {
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).IsClosed = true;
                                ((WindLDR.DialogManager.CrossReferenceDialog)child).Close();
                                break;
                            }
                        }
                    }

                    MainController.Instance.CloseModemConnection();

                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // IsNewProject is set so a later call with no program editor skips this
                        // branch until another project is opened.
                        WindOINV3.WNVManager.Default.IsNewProject = true;
                        WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                    }
                }
            }
            // Shared cleanup for both paths and for projects with nothing to save: the recovery
            // project, backup timer, remembered combo selections and script debug info are all
            // reset.
            WindOINV3.WNVManager.Default.CurrentRecoveryProject = string.Empty;
            MainController.Instance.EnableBackupTimer(false);
            if (!string.IsNullOrEmpty(TCE.TCEManager.Instance.LatestProgramFileCombo))
            {
                TCE.TCEManager.Instance.LatestProgramFileCombo = string.Empty;
            }
            if (!string.IsNullOrEmpty(TCE.TCEManager.Instance.LatestOperandTypeCombo))
            {
                TCE.TCEManager.Instance.LatestOperandTypeCombo = string.Empty;
            }
            // A simulator window handle of -1 means none is open. Otherwise it is sent the close
            // message on a background task, because SendMessage waits until the target window has
            // handled the message, and the UI thread would block meanwhile.
            if (WindOINV3.WNVManager.Default.SimulatorHwnd != -1)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    return WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(WindOINV3.WNVManager.Default.SimulatorHwnd,
                    0x0010, // WM_CLOSE
                    0, // Always null
                    0);// Always null
                });
            }
            WindLDR.ScriptManager.ScriptHandler.Instance.ScriptDebugInfoDictionary.Clear();
            // True unless the FBD simulator stayed active; every cancel path has returned false
            // already.
            return result;
        }

        /// <summary>
        /// Static, so it goes through the static mainForm reference. It disables the NV option and
        /// editing buttons that need an open screen or project.
        /// </summary>
        private static void EnableDisableForQATWhenClosing()
        {
            mainForm.nvOption.btnProperties.Enabled = false;
            mainForm.nvOption.btnReshape.Enabled = false;
            mainForm.nvOption.btnCopyToPictureManager.Enabled = false;
            mainForm.nvOption.btnExportToNV.Enabled = false;
            mainForm.nvOption.btnImportToNV4.Enabled = false;
            mainForm.nvOption.btnChangeSecurityGroup.Enabled = false;
            mainForm.nvOption.btnSecurityGrpSetting.Enabled = false;
            mainForm.nvOption.btnChangeProductSeries.Enabled = false;
            mainForm.nvOption.btnChangeCoomunicationDriver.Enabled = false;
            mainForm.nvOption.btnPreview.Enabled = false;
            mainForm.nvOption.btnGridSetting.Enabled = false;
            mainForm.nvOption.btnSnapToGrid.Enabled = false;
            WindOINV3.WNVScreenEntityManager.Default.EnableDisableChangeButtons(true);
            mainForm.nvEditing.BtnAlign.Enabled = false;
        }

        public void SaveAllProject(bool isUpload = false)
        {
            // The WNV project is saved only after the ladder save returns OK and only for WNV4; a
            // failed or cancelled ladder save leaves both unsaved.
            if (MainController.Instance.SaveFile() == DialogResult.OK && wnvManager.IsWNV4)
            {
                SaveWNVProject(isUpload);
            }
        }

        /// <summary>
        /// Handles a dropped file in two ways. Without WNV4, one .pjw, .ldr, .cod or .zld file can
        /// be opened in Edit mode only. With WNV4, the user may keep monitoring instead, and any
        /// file drop is refused while an editor mode is active.
        /// </summary>
        internal void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                try
                {
                    XMLResourceManager xmlResManager = XMLResourceManager.Default;
                    // A file drop outside Edit mode is refused with a message; other drop data is
                    // ignored.
                    if ((EditorMode != EnumEditorMode.Edit) && e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        string message = xmlResManager.GetMLString("IDS_FILE_DRAGDROP_PROHIBITED", "Files can be opened only when WindLDR is in edit mode.");
                        string caption = xmlResManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        Array droppedFiles = (Array)e.Data.GetData(DataFormats.FileDrop);

                        // More than one file is refused. A null or empty array reaches GetValue(0)
                        // and throws, which the catch below writes to the console.
                        if (droppedFiles != null && droppedFiles.Length > 1)
                        {
                            string dialogMessage = xmlResManager.GetMLString("IDS_FILE_DRAG_DROP_ERROR");
                            string dialogTitle = xmlResManager.GetMLString("IDS_WINDLDR", "WindLDR");
                            MessageBox.Show(dialogMessage, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        openFilePath = droppedFiles.GetValue(0).ToString();
                        string extension = Path.GetExtension(openFilePath).ToLowerInvariant();

                        // This list includes .zld, which the command-line path does not accept.
                        if (extension == ".pjw" ||
                            extension == ".ldr" ||
                            extension == ".cod" || extension == ".zld")
                        {
                            if (MainController.Instance.OpenFile(extension, openFilePath))
                            {
                                // The program size bar is reset only when the open succeeded.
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
                    Console.WriteLine("Error in DragDrop function: " + ex.Message);
                }
                // The non-WNV4 path ends here, so the code below runs only for WNV4.
                return;
            }

            try
            {
                string mlString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                    .GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
                // If the user chooses to keep monitoring, the drop is dropped without opening
                // anything.
                if (this.IsMonitorContinued(mlString))
                {
                    return;
                }
                XMLResourceManager resManager = XMLResourceManager.Default;
                // InvalidMode means no ladder editor mode is active; in any other mode, file drops
                // are refused, matching the Copy effect DragEnter allows only in InvalidMode.
                if (EditorMode != EnumEditorMode.InvalidMode)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        string message = resManager.GetMLString("IDS_FILE_DRAGDROP_PROHIBITED", "Files can be opened only when WindLDR is in edit mode.");
                        string caption = resManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
                    if (files != null && files.Length > 1)
                    {
                        string msg = resManager.GetMLString("IDS_FILE_DRAG_DROP_ERROR");
                        string title = resManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string filePath = files.GetValue(0).ToString();
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        string fileExtension = Path.GetExtension(filePath).ToLowerInvariant();
                        // The extension is accepted when its text appears anywhere in the combined
                        // filter strings. Example: ".nft" and ".n2g" match. A file with no
                        // extension yields an empty string, which Contains accepts, so OpenProject
                        // reports it in its default branch.
                        string filter = resManager.GetMLString("FILE_TYPE_WNV3PROJECT", "WindO/I-NV3 Project (*.nft) | *.nft") + "|" +
                            resManager.GetMLString("FILE_TYPE_WNV2PROJECT_ALL", "WindO/I-NV2 Project (*.n2g; *.n3g, *.n1f, *.n2f, *.n3f, *.n4f, *.n2s) | *.n2g;*.n3g;*.n1f;*.n2f;*.n3f;*.n4f;*.n2s") + "|" +
                            resManager.GetMLString("FILE_TYPE_WNV3PROJECT_OLD", "WindO/I-NV3 Project (*.nft) | *.nft");
                        if (filter.Contains(fileExtension))
                        {
                            this.OpenProject(filePath);
                        }
                        else
                        {
                            string strInavalidPrjFile = filePath + "\n" +
                                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                                            .GetMLString("WNV_INVALIDPRJFILE_50");
                            MessageBox.Show(this, strInavalidPrjFile, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.OpenProject(filePath);
                    }
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        // The modify flags are cleared after the open, so the newly loaded project
                        // starts unmodified.
                        wnvManager.ResetModifyFlags(false);
                    }
                }
            }
            catch (Exception argExp)
            {
                Console.WriteLine("Error in DragDrop function: " + argExp.Message);
            }
        }

        /// <summary>
        /// Opens a file by its lowercased extension. Ladder files go straight to MainController. A
        /// .pn4 project first closes the current project and can open read-only when another
        /// process has it. NV2 formats need WNV4, .nft always goes to the NV3 opener, and anything
        /// else gets an invalid-extension message.
        /// </summary>
        internal void OpenProject(string fileName)
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
            // The Home tab is selected and the conversion and validation flags are cleared before
            // any open starts.
            WindOINV3.WNVManager.Default.mainForm.ribTabWNVHome.Checked = true;
            WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3 = false;
            GlobalFunctions.IsNeedValidateCheck = false;
            switch (fileExtension)
            {
                case ".pjw":
                case ".ldr":
                case ".cod":
                case ".zld":
                    MainController.Instance.OpenFile(fileExtension, fileName);
                    break;

                case ".pn4":
                    if (wnvManager.IsWNV4)
                    {
                        bool isCommit = true;
                        // The current project is closed first; a refused close (Cancel, failed
                        // save) leaves isCommit false and the new project is not opened.
                        isCommit = this.CloseProject(CloseReason.UserClosing, true, isFromNV2orNV3: false) && wnvManager.IsWNV4;
                        if (isCommit)
                        {
                            // The save path is cleared so the new project does not inherit the
                            // closed project's location.
                            WindOINV3.WNVManager.Default.CurrentProjectSavePath = string.Empty;
                            wnvManager.AddCurrentProcessAndProjectInOpenProjList();
                        }
                        if (isCommit)
                        {
                            string workingProcessId;
                            // When another process already has the file, OK opens it read-only and
                            // Cancel aborts the open; a file not open elsewhere is opened
                            // writable.
                            if (wnvManager.IsWNV4 && wnvManager.CheckIfProjectIsAlreadyOpen(fileName, out workingProcessId))
                            {
                                string projectName = Path.GetFileNameWithoutExtension(fileName);
                                string warningMessage = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_APPLICATION_MENU_READONLY_ERROR_MESSAGE_50"), projectName, workingProcessId);
                                if (MessageBox.Show(this, warningMessage,
                                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPEN_PROJECT_ERROR_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    WindOINV3.WNVManager.Default.IsFileReadOnly = true;
                                }
                                else
                                {
                                    WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                                    isCommit = false;
                                }
                            }
                            else
                            {
                                WindOINV3.WNVManager.Default.IsFileReadOnly = false;
                            }
                        }

                        if (isCommit)
                        {
                            // IsConverted is cleared and JudgeOpenProject runs only when the open
                            // succeeded; menus are enabled only if the manager is loaded and the
                            // project is not new.
                            if (MainController.Instance.OpenProjectFile(fileName, false))
                            {
                                WindOINV3.WNVManager.Default.IsConverted = false;
                                WindOINV3.WNVManager.Default.JudgeOpenProject(fileName, true);
                            }
                            if (wnvManager.IsLoaded && !WindOINV3.WNVManager.Default.IsNewProject)
                            {
                                mainForm.EnableMenus(true, false);
                            }
                        }
                        else
                        {
                            // When the open is abandoned, the FT2J download and upload controls
                            // are re-enabled.
                            WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);
                        }
                    }
                    else
                    {
                        MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case ".n2g":
                case ".n2f":
                case ".n2s":
                case ".n3g":
                case ".n3f":
                case ".n1f":
                case ".n4f":
                    if (wnvManager.IsWNV4)
                    {
                        // A failed NV2 import also re-enables the FT2J download and upload
                        // controls.
                        if (false == MainController.Instance.OpenNV2ProjectFile(fileName))
                        {
                            WindOINV3.WNVManager.Default.SetFT2JDownloadUploadControls(true);
                        }
                    }
                    else
                    {
                        MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case ".nft":
                    MainController.Instance.OpenNV3ProjectFile(fileName);
                    break;
                // Any extension not listed, including an empty one, gets the invalid-extension
                // message.
                default:
                    MessageBox.Show(resManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Sets the drag effect that the matching DragDrop handler expects. Without WNV4, files can
        /// be copied in Edit mode only. With WNV4, files can be copied only in InvalidMode,
        /// DragDropCDC data keeps the effect it arrived with, and everything else is refused.
        /// </summary>
        internal void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // A form that cannot take focus, for example while a modal dialog is open, refuses
                // every drop.
                if (!this.CanFocus)
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop) && EditorMode == EnumEditorMode.Edit)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                // Outside Edit mode, or for data that is not a file drop, the effect is left
                // unchanged.
                return;
            }

            if (!this.CanFocus)
            {
                e.Effect = DragDropEffects.None;
                return;
            } 
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && EditorMode == EnumEditorMode.InvalidMode)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                // DragDropCDC data leaves e.Effect as it was; only other data types are set to
                // None.
                if (e.Data.GetDataPresent(typeof(WindOINV3.CDC.DragDropCDC)))
                {
                    
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            // While a WNV4 screen is active, the ribbon button states are refreshed on every drag
            // entering the form.
            if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                WindOINV3.WNVScreenEntityManager.Default.EnableDisableOnButtonONRibbone();
            }
        }        

        private bool LaunchUpgradeCheck()
        {
            // The ini file sits in an UpdateCheck folder next to the startup folder. Example: a
            // startup path of "C:\App\Bin" gives "C:\App\UpdateCheck\UpdateCheck.ini".
            string updateCheckIniPath = Directory.GetParent(Application.StartupPath).FullName + @"\UpdateCheck\UpdateCheck.ini";
            if (File.Exists(updateCheckIniPath))
            {
                try
                {
                    // Only the exact value "T" starts the check; a missing key defaults to "F".
                    // Any exception while reading makes the method return false.
                    if (iniCollection.GetINIFile(updateCheckIniPath).ReadValue("SETTINGS", "NOTIFY", "F") == "T")
                    {
                        WindLDR.Globals.Functions.GlobalFunctions.LaunchUpgradeCheck(false);
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Both WNV undo and redo buttons are updated from the given stacks, but only while a
        /// screen is active; otherwise the buttons keep their state.
        /// </summary>
        public void EnableDisableUndoRedoToolstripButtons_WNV(Stack<WindOINV3.Common.ICommand> currentUndoStack, Stack<WindOINV3.Common.ICommand> currentRedoStack)
        {
            if (WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                EnableDisableUndoRedoToolStripButton_WNV(currentUndoStack, this.btnUndo);
                EnableDisableUndoRedoToolStripButton_WNV(currentRedoStack, this.btnRedo);
            }
        }

        public void HideTabStripCloseButton(bool hide)
        {
            // The tab strip close button is shown or hidden, then focus goes back to the active
            // document window, if there is one, through its handle.
            this.tabStrip1.CloseButtonVisible = !hide;
            this.tabStrip1.Refresh();
            if (this.GetActiveDocument() != null)
            {
                User32.SetFocus(this.GetActiveDocument().Handle);
            }
        }

        public void CloseAllDocuments()
        {
            // MdiChildren returns a new array on each read, so closing each child during the loop
            // does not change the collection being enumerated.
            foreach (System.Windows.Forms.Form childform in this.MdiChildren)
            {
                childform.Close();
            }
        } 
    }
}
