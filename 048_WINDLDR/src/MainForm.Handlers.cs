/*
 * Routes the main form's ribbon, status bar and help menu clicks to the singleton MainController.
 * Most handlers pass a MenuButtonOptions number through ExecuteCommand. A few act locally: the
 * status bar customize items show or hide entries through the statusbarMenuItems table and
 * statusbarDictionary, and the FBD grid and page boundary buttons flip a preference, write it to
 * the ini file and redraw the active document. Split and join rung act only on a ladder page. The
 * power line handlers share isPowerLineDown, so each press sends one power failure command and at
 * most one power on command. Compare sets three static callbacks on the compare control before it
 * runs the shared compare handler.
 */
namespace WINDLDR
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;

    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.WindLDROptions;

    /// <summary>
    /// Event handlers that the designer pieces and the ribbon groups wire up. Each hands its
    /// command to MainController the way the other ribbon handlers do.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Status bar entries that each item of the status bar's customize menu shows or hides.
        /// </summary>
        private static readonly Dictionary<string, string[]> statusbarMenuItems = new Dictionary<string, string[]>
        {
            { "btnStbrMenuPLCType", new[] { "btnStbrPLCSelection" } },
            { "btnStbrMenuCommunicationSettings", new[] { "btnStbrCommunicationSettings" } },
            { "btnStbrMenuNetworkSettings", new[] { "btnStbrNetworkSettings" } },
            { "btnStbrMenuWindLDRMode", new[] { "lblStbrMode" } },
            { "btnStbrMenuMonitorNotation", new[] { "btnStbrMonitorNotation" } },
            { "btnStbrMenuRunStopStatus", new[] { "btnStbrRunStopStatus" } },
            { "btnStbrMenuTimerCounterChange", new[] { "btnStbrTimerCounterChangeStatus" } },
            { "btnStbrMenuPLCGeneralError", new[] { "btnStbrPLCGeneralAndError" } },
            { "btnStbrMenuPLCLEDs", new[] { "lblStbrPowerLED", "lblStbrRunLED", "lblStbrErrLED", "lblStbrStatLED", "lblStbrSDLED", "lblStbrBATLED" } },
            { "btnStbMenuForceIO", new[] { "btnStbForceIO" } },
            { "btnStbrMenuRungPosition", new[] { "lblStbrRungPosition" } },
            { "btnStbrMenuLinePosition", new[] { "lblStbrLinePosition" } },
            { "btnStbrMenuColumnPosition", new[] { "lblStbrColumnPosition" } },
            { "btnStbrMenuProgramSize", new[] { "lblStbrProgramSize" } },
            { "btnStbrMenuZoom", new[] { "btnStbrStatusbarZoom" } },
            { "btnStbrMenuZoomSlider", new[] { "btnStbrZoomSlider" } },
            { "btnStbMenuSnapToGrid", new[] { "btnMenuSnapToGrid" } },
            { "btnStbMenuGridSettings", new[] { "btnMenuGridSettings" } },
            { "btnStbMenuSetPageBoundryDisplay", new[] { "btnMenuSetPageBoundryDisplay" } },
        };

        /// <summary>True while the simulated power line button is held down.</summary>
        private bool isPowerLineDown;

        /// <summary>
        /// Every handler that passes a command number here depends on MainController.Instance to
        /// interpret it. Changing this one method therefore changes how all of those buttons are
        /// dispatched.
        /// </summary>
        private static void ExecuteCommand(int command)
        {
            MainController.Instance.ExcuteFileMenuCommand(command);
        }

        #region Status bar

        /// <summary>
        /// Shows or hides the status bar entries of a customize menu item; the choice is kept in
        /// statusbarDictionary, which is written to the ini file on closing.
        /// </summary>
        private void StatusbarButton_Click(object sender, EventArgs e)
        {
            // The cast yields null when the sender is not a ButtonItem. The guard below then
            // returns without changing anything.
            ButtonItem menuItem = sender as ButtonItem;
            string[] itemNames;
            // The lookup is by the control's Name. A menu item that is renamed in the designer, or
            // has no key in statusbarMenuItems, does nothing when clicked.
            if (menuItem == null || !statusbarMenuItems.TryGetValue(menuItem.Name, out itemNames))
            {
                return;
            }

            // The checked state is flipped once and then copied into every mapped entry, so all
            // entries of one item stay in step. The LED item, for example, sets all six LED labels
            // to the same value.
            menuItem.Checked = !menuItem.Checked;
            // For each entry, the new choice is stored first and ConfigureStatusBar is called with
            // that name and true afterwards, so the stored value is already set when the call
            // runs.
            foreach (string itemName in itemNames)
            {
                statusbarDictionary[itemName] = menuItem.Checked;
                ConfigureStatusBar(itemName, true);
            }
        }

        /// <summary>
        /// The LED menu item has its own designer handler but does the same work as the shared
        /// handler. Its table entry is what links it to the six LED labels.
        /// </summary>
        private void btnStbrMenuPLCLEDs_Click(object sender, EventArgs e)
        {
            StatusbarButton_Click(sender, e);
        }

        /// <summary>
        /// The settings entries on the status bar open the same dialogs as the matching ribbon
        /// commands.
        /// </summary>
        private void btnStbrCommunicationSettings_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.ConfigureCommunicationSettings);
        }

        private void btnStbrNetworkSettings_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.FASNetworkSettings);
        }

        /// <summary>
        /// The run/stop, timer/counter change, general/error and LED entries all send the same PLC
        /// status command. Clicking any of them therefore opens one shared status view.
        /// </summary>
        private void btnStbrRunStopStatus_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void btnStbrTimerCounterChangeStatus_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void btnStbrPLCGeneralAndError_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblRunLED_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblStbrErrLED_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblStbrStatLED_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblStbrSDLED_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblStbrBATLED_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlinePLCStatus);
        }

        private void lblStbMonitorNotation_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.ConfigureMonitorNotationSettings);
        }

        /// <summary>
        /// Both the rung position and the line position labels open the rung/line jump command.
        /// </summary>
        private void lblRungPosition_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditRungLineJump);
        }

        private void lblLinePosition_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditRungLineJump);
        }

        /// <summary>
        /// The force I/O entry forwards its own command and does not toggle any state here.
        /// </summary>
        private void btnStbForceIO_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.ForceIO);
        }

        /// <summary>Sets the FBD snap-to-grid button from the preferences read from the ini file.</summary>
        private void readSnapToGridData()
        {
            btnMenuSnapToGrid.Checked = WindLDROptionsData.FbdPreferences.SnapToGrid;
        }

        /// <summary>Sets the FBD page boundary button from the preferences read from the ini file.</summary>
        private void ReadPageBoundryDisplayData()
        {
            btnMenuSetPageBoundryDisplay.Checked = WindLDROptionsData.FbdPreferences.DislayPageBoundries;
        }

        /// <summary>
        /// The order is: toggle the button, copy its state into the in-memory preferences, write it
        /// to the ini file at once, then redraw. Because of this, the setting survives even if the
        /// program later closes without saving.
        /// </summary>
        private void btnMenuSnapToGrid_Click(object sender, EventArgs e)
        {
            btnMenuSnapToGrid.Checked = !btnMenuSnapToGrid.Checked;
            WindLDROptionsData.FbdPreferences.SnapToGrid = btnMenuSnapToGrid.Checked;
            WindLDROptionsData.FbdPreferences.WriteSnapToGridSettingsToIni(windLDRIniFile, btnMenuSnapToGrid.Checked);
            // With no open document, the setting is still stored and written; only the redraw is
            // skipped.
            if (GetActiveDocument() != null)
            {
                GetActiveDocument().Invalidate();
            }
        }

        /// <summary>
        /// Follows the same toggle, store, write and redraw order as snap-to-grid, for the page
        /// boundary preference.
        /// </summary>
        private void btnMenuSetPageBoundryDisplay_Click(object sender, EventArgs e)
        {
            btnMenuSetPageBoundryDisplay.Checked = !btnMenuSetPageBoundryDisplay.Checked;
            WindLDROptionsData.FbdPreferences.DislayPageBoundries = btnMenuSetPageBoundryDisplay.Checked;
            WindLDROptionsData.FbdPreferences.WriteDisplayPageBoundrySettingsToIni(windLDRIniFile, btnMenuSetPageBoundryDisplay.Checked);
            if (GetActiveDocument() != null)
            {
                GetActiveDocument().Invalidate();
            }
        }

        /// <summary>
        /// Grid settings does not toggle anything. It only opens the FBD preferences command.
        /// </summary>
        private void btnMenuGridSettings_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.FBDPreferences);
        }

        #endregion

        #region Home tab

        /// <summary>
        /// The clipboard and delete buttons only forward their command numbers. The controller
        /// decides what they act on.
        /// </summary>
        private void btnCut_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditCut);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditCopy);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditPaste);
        }

        private void btnIncrementalPaste_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditIncrementalPaste);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditDeleteSelection);
        }

        private void btnSelectCoilMain_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditCoil);
        }

        /// <summary>
        /// The type test fails when there is no active document or it is not a ladder page, so the
        /// click does nothing in either case.
        /// </summary>
        private void btnSplitRung_Click(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                // The split acts on the program identified by the page's DiagramID. The page is
                // then redrawn, and the save button is enabled so the change can be saved.
                ScreenManager.SplitRung(GetActiveDocument().DiagramID);
                GetActiveDocument().Invalidate();
                EnableSaveButton(true);
            }
        }

        private void btnJoinRung_Click(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                // This mirrors split: join by DiagramID, redraw, then enable save.
                ScreenManager.JoinRung(GetActiveDocument().DiagramID);
                GetActiveDocument().Invalidate();
                EnableSaveButton(true);
            }
        }

        private void btnEnableDisableRung_Click(object sender, EventArgs e)
        {
            // Nothing is toggled here. The button's current Checked state is passed as-is, so the
            // controller receives whatever the button shows when the click fires.
            MainController.Instance.DisableRung(ButtonEnableDisableRung.Checked);
        }

        private void btnIncrementCoil_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.IncrementOperand);
        }

        private void btnDecrementCoil_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.DecrementOperand);
        }

        private void btnSwitchCoil_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditSwitchCoil);
        }

        private void btnEditRungComment_Click(object sender, EventArgs e)
        {
            // A null result from the cast, meaning no ladder page is active, skips the dialog.
            LadderEditorPage ladderPage = GetActiveDocument() as LadderEditorPage;
            if (ladderPage != null)
            {
                // The rung comment dialog opens for the program's current rung index, not for a
                // rung chosen in this handler.
                IProgram program = ScreenManager.GetProgram(ladderPage.DiagramID);
                MainController.Instance.ShowRungCommentDialog(program.CurrentRungIndex);
            }
        }

        /// <summary>
        /// Shows the mnemonics (the FBD comments) as the check box says and redraws the rungs.
        /// </summary>
        private void cbxMnemonics_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // One check box drives two different preferences depending on the program type. Only
            // the preference of the current type changes; the other keeps its value.
            if (GlobalFunctions.IsFBDProgram())
            {
                WindLDROptionsData.FbdPreferences.ShowComment = this.ChkMnemonics.Checked;
            }
            else
            {
                WindLDROptionsData.LadderPreferences.CanDisplayMnemonics = this.ChkMnemonics.Checked;
            }

            // This runs for both program types, so the rungs are refreshed whichever preference
            // changed.
            MainController.Instance.UpdateLadderRungParameters();
        }

        /// <summary>
        /// Compares the ladder project, saved first, with a ladder project file the user picks, as
        /// the panel editor's Project > Compare does its project (SetWNVProjectEvents sets its own).
        /// The result is shown in the ladder page's dock bar of the cross reference window: the
        /// panel editor's bar that holds it is hidden in the ladder mode.
        /// </summary>
        private void btnCompareProgram_Click(object sender, EventArgs e)
        {
            // The three callbacks are static fields, so every click overwrites them, and they stay
            // assigned after the compare ends. saveProject reports true unless the save dialog
            // returns Cancel.
            WindOINV3.Controls.WNVCompareProjects.saveProject = () => MainController.Instance.SaveFile() != DialogResult.Cancel;
            // Choosing the project to compare against reuses the handler of the ladder project
            // open button.
            WindOINV3.Controls.WNVCompareProjects.openProject = btnOpenWLR_Click;
            WindOINV3.Controls.WNVCompareProjects.showComparisonResult = () =>
            {
                // The compare container is moved from wnvPartListBar into bar4 only the first
                // time. Removing it before adding keeps it in a single bar, and the Contains check
                // stops later compares from moving it again.
                if (!bar4.Items.Contains(dockContainerCompareProject))
                {
                    wnvPartListBar.Items.Remove(dockContainerCompareProject);
                    bar4.Items.Add(dockContainerCompareProject);
                }
                // bar4 is made visible on every result before ShowComparisonResult runs, because
                // it may have been hidden since the last compare.
                bar4.Visible = true;
                ShowComparisonResult();
            };
            // The shared compare handler runs last, after all three callbacks are set, because it
            // is the code that uses them.
            btnCompareProject_Click(sender, e);
        }

        /// <summary>
        /// New subroutine goes through a command number. The import entries below call the
        /// controller's import dialog directly with an ImportProgramTypes value instead.
        /// </summary>
        private void btnSubMenuNewSubroutine_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.NewSubroutine);
        }

        private void btnSubMenuImportSubroutine_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportSubroutine);
        }

        private void btnSubMenuNewUserDefineMacro_Click(object sender, EventArgs e)
        {
            // A literal number is passed here rather than a MenuButtonOptions member.
            ExecuteCommand(10027);
        }

        private void btnSubMenuImportUserDefineMacro_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportUserMacro);
        }

        private void btnSubMenuImportAll_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportEntirePrograms);
        }

        private void btnSubMenuImportMainProgram_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowOpenFileDialogForImportProgram(ImportProgramTypes.ImportMainProgram);
        }

        /// <summary>
        /// Window capture only forwards its command number.
        /// </summary>
        private void btnWindowCapture_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.WindowCapture);
        }

        /// <summary>Both bookmark drop-downs list the bookmarks of the program as they are now.</summary>
        private void btnSetBookmark_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            MainController.Instance.UpdateBookmarkMenu();
        }

        /// <summary>The dialog launcher of the instruction group shows the instruction toolbox.</summary>
        private void ribInstruction_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            // The event is MouseDown, so the toolbox appears on press rather than on click.
            ShowHideToolbar(Toolbars.Toolbox, true);
        }

        #endregion

        #region Configuration, online and simulation

        /// <summary>
        /// The configuration and online buttons below only forward their command numbers. Any
        /// dialog or transfer they start is handled by the controller.
        /// </summary>
        private void btnCrossReferenceMain_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.CrossReference);
        }

        private void btnTagName_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.EditShowTagEditor);
        }

        private void btnExDataRegisterMain_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.ConfigureExDataRegisterSettings);
        }

        private void btnFunctionAreaSettingsMain_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.ConfigureFAS);
        }

        /// <summary>
        /// System program download is a separate command from the other transfer commands forwarded
        /// in this group.
        /// </summary>
        private void btnSystemProgramDownload_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.SystemProgramDownload);
        }

        private void btnDeviceData_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.DeviceData);
        }

        private void btnInitializeDataLink_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.InitializeDataLink);
        }

        private void btnCommError_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlineCommunicationErrors);
        }

        /// <summary>
        /// Modem dial-up and shutdown are two separate commands, not one toggle.
        /// </summary>
        private void btnDialUp_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlineModemDialUp);
        }

        private void btnShutdown_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.OnlineModemShutdown);
        }

        /// <summary>
        /// Simulation setup and the serial port monitor forward their numbers like the other
        /// buttons.
        /// </summary>
        private void btnSimulationSetup_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.SimulationSettings);
        }

        private void btnPortMonitor_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.SerialPortMonitor);
        }

        /// <summary>
        /// The power line button of the simulation: the simulated power fails while it is held
        /// down and comes back when it is released or the pointer leaves it.
        /// </summary>
        private void btnPowerLine_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is set before the command is sent. Each press sends a power failure
            // command, even if the flag was already set.
            isPowerLineDown = true;
            ExecuteCommand(MenuButtonOptions.PowerFailure);
        }

        private void btnPowerLine_MouseUp(object sender, MouseEventArgs e)
        {
            // The flag keeps a release on this button from sending power on when the press did not
            // start here. For example: press (power failure), drag off (MouseLeave sends power on
            // and clears the flag), then release elsewhere (nothing happens).
            if (isPowerLineDown)
            {
                // Clearing the flag before sending the command ensures that whichever of MouseUp
                // or MouseLeave comes second sends nothing.
                isPowerLineDown = false;
                ExecuteCommand(MenuButtonOptions.PowerOn);
            }
        }

        private void btnPowerLine_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button while it is held restores power just as a release would, so the
            // simulation is not left without power when the pointer slips off.
            if (isPowerLineDown)
            {
                isPowerLineDown = false;
                ExecuteCommand(MenuButtonOptions.PowerOn);
            }
        }

        #endregion

        #region Help

        /// <summary>
        /// The help entries map one to one onto MenuButtonOptions help numbers. The controller
        /// opens the matching help.
        /// </summary>
        private void btnHelpShortcuts_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpShortcuts);
        }

        private void btnHelpOpenNetController_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeOpenNet);
        }

        private void btnHelpFT1A_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFT1A);
        }

        private void btnHelpFT1ALad_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFT1ALad);
        }

        private void btnHelpFT1ATouch_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFT1ATouch);
        }

        private void btnHelpFT1AFbd_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFT1AFbd);
        }

        private void btnHelpFC5AWeb_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFC5AWeb);
        }

        private void btnHelpFC5A_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFC5A);
        }

        private void btnHelpFC4A_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpPLCTypeFC4A);
        }

        /// <summary>
        /// The function block overview entry uses its own help number, separate from the
        /// instruction overviews further down.
        /// </summary>
        private void btnFBDOverview_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpFunctionBlocksOverview);
        }

        private void btnHelpUpgradedNewFunctionsList_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpUpgradedNewFunctionsList);
        }

        private void btnHelpOperandAllocationNumbers_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpOperandAllocationNumbers);
        }

        private void btnHelpSpecialInternalRelays_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpSpecialInternalRelays);
        }

        private void btnHelpSpecialDataRegisters_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpSpecialDataRegisters);
        }

        private void btnHelpDataLinkCommunicationOperands_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpDataLinkCommunicationOperands);
        }

        private void btnAnalogModuleOperands_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpAnalogModuleOperands);
        }

        private void btnHelpASInterfaceOperands_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpASInterfaceOperands);
        }

        private void btnHelpFunctionAreaSettings_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpFunctionAreaSettings);
        }

        private void btnHelpBasicInstructionsOverview_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpBasicInstructionsOverview);
        }

        private void btnHelpAdvancedInstructionsOverview_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpAdvancedInstructionsOverview);
        }

        private void btnHelpMacroInstructionsOverview_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpMacroInstructionsOverview);
        }

        /// <summary>
        /// The website entries forward their numbers the same way as the manual entries.
        /// </summary>
        private void btnHelpWindLDRUpdateWebsite_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpWindLDRUpdateWebsite);
        }

        private void btnHelpTALVINIASmartWebsite_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpTALVINIASmartWebsite);
        }

        private void btnHelpTALVINIACorporationWebsite_Click(object sender, EventArgs e)
        {
            ExecuteCommand(MenuButtonOptions.HelpTALVINIACorporationWebsite);
        }

        // The manuals below have no number in MenuButtonOptions; each takes the number whose help
        // file MainController's switch opens for that manual.
        private void btnFC6AMicrosmart_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9005);
        }

        private void btnFC6AMicrosmartComm_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9034);
        }

        /// <summary>
        /// This passes the same number as the communication manual entry above.
        /// </summary>
        private void btnNetowrkUsersManual_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9034);
        }

        private void btnLadderProgramingManual_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9035);
        }

        /// <summary>
        /// Like the other manuals in this group, this uses a literal number instead of a
        /// MenuButtonOptions member.
        /// </summary>
        private void btnFT2ASmartAXIS_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9038);
        }

        private void btnFT1JSmartAXIS_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9039);
        }

        /// <summary>
        /// This passes the same number as the first manual entry in this group.
        /// </summary>
        private void btnFC6AMicrosmartPIDModule_Click(object sender, EventArgs e)
        {
            ExecuteCommand(9005);
        }

        #endregion
    }
}
