/*
 * Connects the main window's ribbon buttons, check boxes and number inputs to editor actions, and
 * saves interface settings when asked. Most click handlers cast a Commands member to int and pass
 * it to MainController.Instance.ExcuteFileMenuCommand, which does the actual work. Display
 * handlers instead write into the shared WindLDROptionsData preferences and then call
 * UpdateLadderRungParameters to apply them. WriteApplicationParametersToINIFile stores
 * preferences, zoom, status-bar, ribbon and log settings, sending the ribbon layout to the
 * configuration database or to the local INI file depending on the IsWNV4 flag.
 * EnableDisableControlForCloseAll switches ribbon groups as a unit and remembers which dock
 * windows were showing so a later enable can bring them back.
 */
namespace WINDLDR
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    using CommonClasses.DataClasses.ErrorLogHandler;

    using DevComponents.DotNetBar;

    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DialogManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.Serialization;

    using WindOINV4.WCFNetNamedPipeService;

    using WindLDROptions = WindLDR.Globals.WindLDROptions;
    #endregion

    /// <summary>
    /// MainForm is main window which contains the ribbon and MdiChild areas
    /// </summary>
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Private Methods

        /// <summary>
        /// Writes the application parameters to the INI file.
        /// </summary>
        private void WriteApplicationParametersToINIFile()
        {
            // The serializer is created only to write the rung parameters; this happens first,
            // before any of the INI keys below are set.
            LadderSerialiser lsInstance = new LadderSerialiser();

            // Write the plc type data.
            lsInstance.WriteRungParamters();
            // The two FBD preferences are stored as Convert.ToString of a bool, giving "True" or
            // "False", while the caution and display flags on the next lines are stored as "1" or
            // "0", so each reader must parse its key in the matching form.
            windLDRIniFile.WriteValue("FBDSettings", "Show FBD TagName", Convert.ToString(WindLDROptions.WindLDROptionsData.FbdPreferences.ShowFBDTagName));
            windLDRIniFile.WriteValue("FBDSettings", "Show Comment", Convert.ToString(WindLDROptions.WindLDROptionsData.FbdPreferences.ShowComment));
            // A set skip flag is written as "1" and a clear one as "0", so a caution the user
            // chose to skip stays recorded across sessions for whoever reads these keys back.
            windLDRIniFile.WriteValue("OnlineEdit", "Caution001", skipOnlineEditCautionForFC4A ? "1" : "0");
            windLDRIniFile.WriteValue("OnlineEditCaution", "Enabled", skipGeneralOnlineEditCaution ? "1" : "0");
            // The Decimal key gets "0" when operand values are shown in decimal and "1" otherwise,
            // the reverse of the ModbusHex key below, so code reading these values must use the
            // same mapping.
            windLDRIniFile.WriteValue("Display", "Decimal", GlobalObjects.IsOperandValuesInDec ? "0" : "1");
            windLDRIniFile.WriteValue("Display", "ModbusHex", GlobalObjects.IsModbusHexChecked ? "1" : "0");

            SaveFileHistory();

            // Write the status visible state.
            foreach(KeyValuePair<string, bool> item in statusbarDictionary)
            {
                // Each status-bar entry gets its own key named by the dictionary key, holding
                // "True" or "False"; an empty dictionary writes nothing to this section.
                windLDRIniFile.WriteValue("StatusBarState", item.Key, item.Value.ToString());
            }
            
            // The zoom factor is stored as a whole percentage: 1.25 becomes 125. Convert.ToInt32
            // rounds halves to the even neighbour, so 1.125 gives 112.5 and is saved as 112.
            int zoomFactor = Convert.ToInt32(WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor * 100);
            windLDRIniFile.WriteValue("Zoom", "ZoomScale", zoomFactor.ToString());
            zoomFactor = Convert.ToInt32(WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor * 100);
            windLDRIniFile.WriteValue("Zoom", "ZoomScaleModuleConfigurationEditor", zoomFactor.ToString());

            // With IsWNV4 set, the quick access toolbar layout and the ribbon expanded state go to
            // NV4PREFERENCES.INI through the configuration database, and SaveProfileAndRefresh is
            // called after both values are set. Otherwise the same two values go to this window's
            // own INI file under QATLayout.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT", "QATLayout", this.ribbonMain.QatLayout);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "QATLAYOUT", "RibbonState", this.ribbonMain.Expanded.ToString());
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
            }
            else
            {
                // Save the last QAT layout setting
                windLDRIniFile.WriteValue("QATLayout", "QATLayout", ribbonMain.QatLayout);
                windLDRIniFile.WriteValue("QATLayout", "RibbonState", ribbonMain.Expanded.ToString());
            }

            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;
            // The recently used instruction section is updated here as part of the same save.
            UpdateRecentlyUsedInstructionSection();

            // Only the file name of the error log is kept, not its folder: a full path ending in
            // app.log is saved as just app.log.
            windLDRIniFile.WriteValue("ErrorLog", "LogFileName", Path.GetFileName(ErrorLogHandler.logFileName));
            windLDRIniFile.WriteValue("ErrorLog", "MaxLogFileSize", ErrorLogHandler.MaxLogFileSizeAsString);

            // Script settings are written only when the script service exists; with no service,
            // neither the ScriptFunctionList key nor the script format settings are written on
            // this call.
            if(scriptService != null)
            {
                windLDRIniFile.WriteValue("Display", "ScriptFunctionList", scriptService.FunctionListVisibility.ToString());
                WriteScriptFormatSettings(windLDRIniFile);
            }

            // Write pid monitor settings
            WritePIDMonitorSettingsPreferencesToINI();
            // PID and PIDD monitor preferences are written by two separate methods, one after the
            // other, as the last step of the save.
            WritePIDDMonitorSettingsPreferencesToINI();
        }

        #endregion

        #region IWindLDRServerToNV Members

        /// <summary>
        /// Enables or disables the controls.
        /// </summary>
        /// <param name="flag"> A <see cref="bool"/> that specifies the flag value. </param>
        public void EnableDisableControlForCloseAll(bool flag)
        {
            // Ribbon editing groups, the tool box and property sheet buttons and the dock windows
            // are handled only in the two project modes. In the program editor and program
            // simulation modes they are left as they are.
            if(enumEditorMode == EnumEditorMode.PROJECT_EDITOR_MODE || enumEditorMode == EnumEditorMode.PROJECT_SIMULATION_MODE)
            {
                // The editing groups follow flag only while a LadderEditorPage is the active
                // document. With any other document, or none (the is test is false for null), they
                // are forced off even when flag is true.
                if(MainForm.mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    this.EnableDisableRibbonControls(this.RibClipboard, flag);
                    this.EnableDisableRibbonControls(this.RibInstruction, flag);
                    this.EnableDisableRibbonControls(this.RibText, flag);
                    this.EnableDisableRibbonControls(this.RibLine, flag);
                    this.EnableDisableRibbonControls(this.RibEditing, flag);
                    this.EnableDisableRibbonControls(this.RibArrange, flag);
                }
                else
                {
                    this.EnableDisableRibbonControls(this.RibClipboard, false);
                    this.EnableDisableRibbonControls(this.RibInstruction, false);
                    this.EnableDisableRibbonControls(this.RibText, false);
                    this.EnableDisableRibbonControls(this.RibLine, false);
                    this.EnableDisableRibbonControls(this.RibEditing, false);
                    this.EnableDisableRibbonControls(this.RibArrange, false);
                }
                // The tool box and property sheet buttons follow flag whatever the active document
                // is, unlike the editing groups above.
                this.ButtonToolBox.Enabled = flag;
                this.ButtonPropertySheet.Enabled = flag;
                if(MainForm.mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    // The macro button stays off when its drop-down has no entries: with zero
                    // SubItems and flag true, it is still disabled.
                    this.ButtonMacroInstructions.Enabled = this.ButtonMacroInstructions.SubItems.Count == 0 ? false : flag;
                }
                else
                {
                    this.ButtonMacroInstructions.Enabled = false;
                }
                // Dock windows are hidden or restored only when the close reason is not
                // UserClosing. During a user close, the remembered visibility is therefore neither
                // overwritten nor consumed.
                if(this.formClosingReason != CloseReason.UserClosing)
                {
                    // On disable, each button's checked state is remembered before its dock window
                    // is hidden, so the next enable call knows which windows to bring back.
                    if(!flag)
                    {
                        this.ToolboxVisibleState = this.ButtonToolBox.Checked;
                        this.PropertySheetVisibleState = this.ButtonPropertySheet.Checked;
                        ShowHideDockContainer(Toolbars.Toolbox, flag);
                        ShowHideDockContainer(Toolbars.PropertySheet, flag);
                    }
                    else
                    {
                        // On enable, a window is shown again only if it was remembered as visible,
                        // and that memory is then cleared to false (!flag with flag true). If only
                        // the tool box was showing at disable time, only the tool box reappears.
                        if(this.ToolboxVisibleState)
                        {
                            ShowHideDockContainer(Toolbars.Toolbox, flag);
                            this.ToolboxVisibleState = !flag;
                        }

                        if(this.PropertySheetVisibleState)
                        {
                            ShowHideDockContainer(Toolbars.PropertySheet, flag);
                            this.PropertySheetVisibleState = !flag;
                        }
                    }
                }
            }

            // In the two program modes, a disable turns off operand data (only when the PLC type
            // supports device data) and the custom HTML nodes in the project window. Every other
            // call, including an enable in those modes or a disable in project mode, turns operand
            // data on when it is supported.
            if(flag == false && (enumEditorMode == EnumEditorMode.PROGRAM_EDITOR_MODE || enumEditorMode == EnumEditorMode.PROGRAM_SIMULATION_MODE))
            {
                if(PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
                {
                    this.projectWindow.OperandDataEnableDisable(false);
                }

                this.projectWindow.EnableDisableCustomHTMLNodes(false);
            }
            else
            {
                if(PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
                {
                    this.projectWindow.OperandDataEnableDisable(true);
                }
            }

            // Bookmarks and the coil-select button follow the same ladder-page rule as the editing
            // groups, but in every editor mode. EnableDisableBaseItemControls carries the state to
            // the coil button's own items as well.
            if(MainForm.mainForm.GetActiveDocument() is LadderEditorPage)
            {
                this.EnableDisableRibbonControls(this.RibBookmark, flag);
                this.ButtonSelectCoilMain.Enabled = flag;
                EnableDisableBaseItemControls(this.ButtonSelectCoilMain, flag);
            }
            else
            {
                this.EnableDisableRibbonControls(this.RibBookmark, false);
                this.ButtonSelectCoilMain.Enabled = false;
                EnableDisableBaseItemControls(this.ButtonSelectCoilMain, false);
            }

            // Zoom, window, undo/redo and status-bar zoom controls follow flag directly,
            // regardless of mode or active document.
            this.EnableDisableRibbonControls(this.RibZoom, flag);
            this.EnableDisableRibbonControls(this.RibWindow, flag);
            this.btnUndo.Enabled = flag;
            this.btnRedo.Enabled = flag;
            this.btnStbrZoomSlider.Enabled = flag;
            this.btnStbrStatusbarZoom.Enabled = flag;
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With IsWNV4 set, saving saves the whole project through SaveAllProject; otherwise
            // the controller saves the current file.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                SaveAllProject();
            }
            else
            {
                MainController.Instance.SaveFile();
            }
        }

        /// <summary>
        /// Like most handlers below, this one only maps the button to a Commands value cast to int;
        /// the controller decides what the command does and whether it applies to the current
        /// document.
        /// </summary>
        private void btnSelectRung_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.SELECT_RUNG);
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.SELECT_ALL);
        }

        private void btnDrawHorizontalLine_Click(object sender, EventArgs e)
        {
            // Both line-drawing buttons use the same toolbar handler and pass their own sender, so
            // that handler must tell horizontal from vertical by the button it receives.
            toolBarService.RibbonLineButton_OnClick(sender, e);
        }

        private void btnDrawVerticalLine_Click(object sender, EventArgs e)
        {
            toolBarService.RibbonLineButton_OnClick(sender, e);
        }

        private void btnEditCoil_Click(object sender, EventArgs e)
        {
            // After the coil edit command, the active document is cast to Control and invalidated
            // so it repaints. The cast requires the active document to be a Control, and throws
            // otherwise.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.TOOLS_EDIT_COIL);
            ((Control)this.GetActiveDocument()).Invalidate();
        }

        private void btnInsertLadderLine_Click(object sender, EventArgs e)
        {
            // The insert and append handlers for lines, columns and rungs each send their own
            // EDIT_ command; the delete handlers below do the same.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_LINE_INSERT);
        }

        private void btnInsertColumn_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_COLUMN_INSERT);
        }

        private void btnInsertRung_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_RUNG_INSERT);
        }

        private void btnAppendLadderLine_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_LINE_APPEND);
        }

        private void btnAppendColumn_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_COLUMN_APPEND);
        }

        private void btnAppendRung_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_RUNG_APPEND);
        }

        private void btnDeleteSelection_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_SELECTED_LINE_DELETE);
        }

        private void btnDeleteLadderLine_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_LINE_DELETE);
        }

        private void btnDeleteColumn_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_COLUMN_DELETE);
        }

        private void btnDeleteRung_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_RUNG_DELETE);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.GENERAL_FIND);
        }

        private void btnFindInstruction_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.GENERAL_FIND_INSTRUCTION);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.GENERAL_REPLACE);
        }

        private void btnInvertNONC_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.TOOLS_INVERT_NONC);
        }

        private void btnLineJump_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.GOTO_LINE);
        }

        private void btnRungJump_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.GOTO_LINE);
        }

        private void btnAllignLeft_Click(object sender, EventArgs e)
        {
            // Each of the eight alignment buttons maps one-to-one to its own ALIGN_INSTRUCTIONS
            // command.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_LEFT);
        }

        private void btnAlignBottom_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_BOTTOM);
        }

        private void btnAllignRight_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_RIGHT);
        }

        private void btnAlignTop_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_TOP);
        }

        private void btnAlignVertical_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_VERTICALLY);
        }

        private void btnAlignMiddle_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_MIDDLE);
        }

        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_CENTER);
        }

        private void btnAlignHorizontal_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ALIGN_INSTRUCTIONS_HORIZONTALLY);
        }

        private void btnConvertLadder_Click(object sender, EventArgs e)
        {
            // After converting the program, the info window button's checked state is set from the
            // window's real Visible value, so the button matches whatever state the conversion
            // left the window in.
            MainController.Instance.ConvertProgramToCodeFile();
            ButtonInfoWindow.Checked = infoWindow.Visible;
        }

        private void btnDownloadProgram_Click(object sender, EventArgs e)
        {
            // This button and the download button on the main download group send the same
            // ONLINE_DOWNLOAD_PRG command.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ONLINE_DOWNLOAD_PRG);
        }

        private void btnToolBox_Click(object sender, EventArgs e)
        {
            // Hidden when it stands in front, else shown in front (of the other windows of its dock too).
            ShowHideToolbar(Toolbars.Toolbox, !(GetToolbarVisibility(Toolbars.Toolbox) && this.dockToolBoxWindow.Selected));
        }

        private void btnTagEditor_Click(object sender, EventArgs e)
        {
            // Hidden when it stands in front, else shown in front (of the cross reference in the same dock too).
            ShowHideToolbar(Toolbars.TagCommentEditor, !(GetToolbarVisibility(Toolbars.TagCommentEditor) && this.dockTagCommentEditor.Selected));
        }

        /// <summary>
        /// When the window is hidden, or docked behind another tab, the command shows it; only a
        /// visible window that is already in front is hidden.
        /// </summary>
        private void btnCorssReference_Click(object sender, EventArgs e)
        {
            // Shown as the Cross Reference command shows it: the uses of the operand under the
            // cursor, its window docked.
            if (!GetToolbarVisibility(Toolbars.CrossReference) || !this.dockCrossReferenceWindow.Selected)
                MainController.Instance.ExcuteFileMenuCommand(3009, new int[] { });
            else
                ShowHideToolbar(Toolbars.CrossReference, false);
        }

        private void btnProjectWindow_Click(object sender, EventArgs e)
        {
            // The project window is shown and brought to the front unless it is both visible and
            // already selected in its dock. If it is visible but behind another tab, the argument
            // is true and it comes to the front instead of being hidden.
            ShowHideToolbar(Toolbars.ProjectWindow, !(GetToolbarVisibility(Toolbars.ProjectWindow) && this.dockProjectWindow.Selected));
        }

        private void btnInfoWindow_Click(object sender, EventArgs e)
        {
            // The info window is a plain toggle on its visibility, with no check for being in
            // front of other dock tabs.
            ShowHideToolbar(Toolbars.InfoWindow, !GetToolbarVisibility(Toolbars.InfoWindow));
        }

        private void btnPropertySheet_Click(object sender, EventArgs e)
        {
            // The property sheet uses the same visible-and-selected test as the tool box and
            // project window.
            ShowHideToolbar(Toolbars.PropertySheet, !(GetToolbarVisibility(Toolbars.PropertySheet) && this.dockPropertyEditor.Selected));
        }

        private void btnUserDefinedMacroSheet_Click(object sender, EventArgs e)
        {
            // The user macro sheet toggles from the button's own checked state rather than from
            // the toolbar's reported visibility.
            ShowHideToolbar(Toolbars.UserDefinedMacroSheet, !this.ButtonUserDefinedMacroSheet.Checked);
        }

        /// <summary>
        /// Tag name and allocation number are kept as opposites: checking one unchecks the other.
        /// If that assignment raises the other box's handler, it writes back the value the box
        /// already has, so the pair settles after one round.
        /// </summary>
        private void cbxTagName_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // FBD programs store the choice in the FBD preferences, and ladder programs in the
            // ladder preferences. The rung parameters are refreshed in both cases.
            if(GlobalFunctions.IsFBDProgram())
            {
                WindLDROptions.WindLDROptionsData.FbdPreferences.ShowFBDTagName = this.ChkTagName.Checked;
                this.ChkAllocationNo.Checked = !this.ChkTagName.Checked;
            }
            else
            {
                WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName = this.ChkTagName.Checked;
                this.ChkAllocationNo.Checked = !this.ChkTagName.Checked;
            }

            MainController.Instance.UpdateLadderRungParameters();
        }

        private void cbxAllocationNo_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // Only ladder programs store the allocation number setting. For FBD programs this
            // handler just flips the tag name box and refreshes.
            if(!GlobalFunctions.IsFBDProgram())
            {
                WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowAllocationNumber = this.ChkAllocationNo.Checked;
            }

            this.ChkTagName.Checked = !this.ChkAllocationNo.Checked;
            MainController.Instance.UpdateLadderRungParameters();
        }

        private void ribShowHide_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            // The dialog launcher does nothing when no document is open.
            if(this.GetActiveDocument() == null)
            {
                return;
            }

            // FBD programs open the FBD display options; every other program type opens the
            // general view options.
            if(GlobalFunctions.IsFBDProgram())
            {
                MainController.Instance.ExcuteFileMenuCommand((int)Commands.DO_TOOLS_DISPLAY);
            }
            else
            {
                MainController.Instance.ExcuteFileMenuCommand((int)Commands.VIEW_SHOW_OPTIONS);
            }
        }

        private void nudLineWidth_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToUInt16 throws OverflowException for a value outside 0 to 65535, so the
            // line width input must stay within that range.
            WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth = Convert.ToUInt16(IntInputLineWidth.Value);
            MainController.Instance.UpdateLadderRungParameters();
        }

        private void nudCommentLines_ValueChanged(object sender, EventArgs e)
        {
            // The input value is cast straight to uint with no range check. Under C#'s default
            // unchecked context, a negative value would wrap to a very large number.
            WindLDROptions.WindLDROptionsData.LadderPreferences.CommentLinesPerCoil = ((uint)this.IntInputCommentLines.Value);
            MainController.Instance.UpdateLadderRungParameters();
        }

        private void nudNoOfColumns_ValueChanged(object sender, EventArgs e)
        {
            // The handler acts only when the input differs from the stored column count. This also
            // ends the loop when the No branch writes the stored value back into the input: the
            // re-raised event finds the two equal and does nothing.
            if(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo != this.IntInputNoOfColumns.Value)
            {
                DialogResult dr = DialogResult.Yes;
                ScreenManager.GetMainProgram();
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                string message = resourceManager.GetMLString("CHANGE_NO_OF_COLS_WARNING", "Changing the no. of columns may take several minutes. Do you want to continue?");
                string caption = resourceManager.GetMLString("WARNING_0", "Warning");
                // The change is confirmed with a Yes/No warning before anything else happens.
                // Answering No puts the stored column count back into the input.
                dr = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(dr.Equals(DialogResult.Yes))
                {
                    // Every program's undo and redo stacks are removed and recreated empty, so no
                    // step recorded before the column change can be undone afterwards. The toolbar
                    // buttons are then refreshed to match the empty stacks.
                    foreach (IProgram program in mainForm.ScreenManager.GetMainProgram().AllPrograms)
                    {
                        this.screenEntityManager.RemoveUndoAndRedoStack(program.ID);
                        this.screenEntityManager.CreateNewUndoAndRedoStack(program.ID);
                    }
                    EnableDisableUndoRedoToolstripButtons();
                    
                    // The new column count is stored only when IsRPRFixed is set; otherwise the
                    // confirmed value is not written to the preferences here. The rung parameters
                    // are refreshed and the rung info updated either way.
                    if(WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo = Convert.ToUInt16(this.IntInputNoOfColumns.Value);
                    }
                     
                    MainController.Instance.UpdateLadderRungParameters();
                    // Rung info on the toolbar is set after the rung parameters have been updated,
                    // so it reflects the new values.
                    toolBarService.SetRungInfo();
                }
                else
                {
                    // restore the previous value
                    this.IntInputNoOfColumns.Value = WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;
                }
            }
        }

        private void ribLadder_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            if(this.GetActiveDocument() == null)
            {
                return;
            }

            // The ladder launcher always opens the general view options, provided a document is
            // open.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.VIEW_SHOW_OPTIONS);
        }

        private void ribFont_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            if(this.GetActiveDocument() == null)
            {
                return;
            }

            // The font launcher opens the font dialog only when a document is open.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.FORMAT_FONT);
        }

        private void btnFontBold_Click(object sender, EventArgs e)
        {
            // Bold, italic and underline are toggle buttons whose checked state is flipped here.
            // The shared font handler then reads all the current selections together.
            ButtonFontBold.Checked = !ButtonFontBold.Checked;
            LadderFontParameters_Changed(sender, e);
        }

        private void btnFontItalic_Click(object sender, EventArgs e)
        {
            ButtonFontItalic.Checked = !ButtonFontItalic.Checked;
            LadderFontParameters_Changed(sender, e);
        }

        private void btnFontUnderline_Click(object sender, EventArgs e)
        {
            ButtonFontUnderline.Checked = !ButtonFontUnderline.Checked;
            LadderFontParameters_Changed(sender, e);
        }

        private void cmbFontName_Click(object sender, EventArgs e)
        {
            // Before the font is applied, GetDefaultStyleForSelectedFont is called with the chosen
            // font name, so the style buttons can be adjusted for that font. SelectedItem must not
            // be null here, or ToString throws.
            GetDefaultStyleForSelectedFont(CmbFontName.SelectedItem.ToString());
            LadderFontParameters_Changed(sender, e);
        }

        private void LadderFontParameters_Changed(object sender, EventArgs e)
        {
            // The rung font is rebuilt from the current ribbon selections, and
            // AvrageCharacterHeight is set from that font's Height (an int line spacing, converted
            // to double) before the rungs are refreshed. For example, a Height of 15 gives 15.0.
            WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont = GetCurrentSelectedFontSettings();
            WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight = Convert.ToDouble(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Height);
            MainController.Instance.UpdateLadderRungParameters();
        }

        private void btnCloseAll_Click(object sender, EventArgs e)
        {
            CloseAllDocuments();
        }

        private void btnPLCType_Click(object sender, EventArgs e)
        {
            // The buttons below are set after the PLC edit command, from whatever PLC type is
            // current once it returns. The listed advanced and standard types enable both buttons;
            // the base type enables only the ASI master button; every other type disables both.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_PLC);
            switch(GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_ADVANCEDELEMENT:
                case EnumPLCTypes.FC6A_STANDARDELEMENT:
                case EnumPLCTypes.FC6A_STANDARDELEMENT_K10:
                case EnumPLCTypes.FC6A_STANDARDELEMENT_K20:
                case EnumPLCTypes.FC6A_STANDARDELEMENT_K30:
                    ButtonExDataRegisters.Enabled = true;
                    ButtonConfigureASIMaster.Enabled = true;
                    break;
                case EnumPLCTypes.FC6A_BASEELEMENT:
                    ButtonExDataRegisters.Enabled = false;
                    ButtonConfigureASIMaster.Enabled = true;
                    break;
                default:
                    ButtonExDataRegisters.Enabled = false;
                    ButtonConfigureASIMaster.Enabled = false;
                    break;
            }
        }

        private void btnExpansionModule_Click(object sender, EventArgs e)
        {
            // The Enabled check comes first, so a click on a disabled button does nothing. No
            // program, likewise, means no action.
            if(ButtonExpansionModule.Enabled)
            {
                var program = ScreenManager.GetMainProgram();

                if (program != null)
                {
                    if (PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.ModuleConfigurationDialog)
                    {
                        // A system may use the expansion module configuration dialog, even though it includes a display. (e.g. FC4A/FC5A, which include the WindLDR screen)
                        // In this case, the expansion module configuration flow is specified as "WindLDR Main Window -> Expansion Module Configuration Dialog"
                        using (var form = new ExpansionModulesMainDialog())
                        {
                            // The program's module info is passed by ref and then assigned back,
                            // so any replacement object the dialog produces becomes the program's
                            // info. The using block disposes the dialog afterwards.
                            var info = program.ExpansionModulesInfo;

                            // sometimes the button is pressed in error. Don't show the dialog when the model takes no modules
                            if (WindLDR.DataClasses.ExpansionModules.ExpansionModulesInfo.GetMaximumQuantityOfModules() > 0)
                            {
                                form.OpenDialog(ref info, tagManager);
                                program.ExpansionModulesInfo = info;
                            }
                        }
                    }
                    else
                    {
                        // In every other configuration mode, the controller opens its own
                        // expansion module page instead of the dialog.
                        MainController.Instance.ShowFC6AExpansionModulePage();
                    }
                }
            }
        }

        private void btnSDCard_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.EDIT_SDCARD);
        }

        /// <summary>
        /// The system settings buttons from here on each send one WMDLR_EDIT_ command, which is
        /// mapped one-to-one to the button.
        /// </summary>
        private void btnInputs_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_INPUT);
        }

        private void btnMemoryBackup_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_SRAM);
        }

        private void btnCommunicationPorts_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_COMM_PORT);
        }

        private void btnKeyMatrix_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_KEYMAP);
        }

        private void btnProgramProtection_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_PRG_PROTECTION);
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_CPU);
        }

        private void btnNetworkSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_ETHERNET);
        }

        private void btnEmailSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_SMTP);
        }

        private void btnManagement_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_WEBCLIENT);
        }

        private void btnConnections_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_WEBSERVER);
        }

        private void btnWebServerSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_SCADA);
        }

        private void btnExDataRegisters_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_EXTENDED_DATA_REGISTER);
        }

        private void btnRunStopControl_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_START_STOP);
        }

        private void btnCartridgesModules_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_SYSTEM_CONFIG);
        }

        private void btnDeviceSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.SET_DEVICE_SETTINGS);
        }

        private void btnCalendarClock_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_CALENDAR_CLOCK);
        }

        private void btnLCDSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_LCD_SETTING);
        }

        private void btnOpenNetFAS_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_NETFACE);
        }

        private void btnEthernetPort1_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_ETHERNET_PORT1);
        }

        private void btnEthernetPort2_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_ETHERNET_PORT2);
        }

        private void btnAccessControlSettings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_ACCESS_CONTROL);
        }

        private void btnDownloadMain_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ONLINE_DOWNLOAD_PRG);
        }

        private void btnConvertDownloadMonitor_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.ONLINE_CONVERT_DOWNLOAD_MONITOR);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_UPLOAD);
        }

        private void btnMemoryCartridgeUpload_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_MENU_MEMORY_CARTRIDGE_UPLOAD);
        }

        private void btnUploadMain_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            // Each time the upload menu opens, the memory cartridge entry is shown or hidden
            // according to the current PLC type.
            ButtonMemoryCartridgeUpload.Visible = PLCTypeDependentFunctionality.Instance.SupportsMemoryCartridgeOfUpload();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // In PROGRAM_SIMULATION_MODE the start command is sent without confirmation. In every
            // other mode it is sent only after the user answers Yes.
            bool isOnlineEditMode = enumEditorMode == EnumEditorMode.PROGRAM_SIMULATION_MODE;

            // Display a warning dialogue box.
            XMLResourceManager rm = XMLResourceManager.Default;
            string msg = rm.GetMLString("PLC_START_CONFIRMATION_0", "Do you want to run the connected PLC?");
            // Formatting with an empty argument array leaves plain text unchanged and turns
            // doubled braces into single ones. The localized text must contain no placeholder such
            // as {0}, because with no arguments that throws FormatException.
            msg = string.Format(msg, Array.Empty<object>());

            if(isOnlineEditMode)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_START);
            }
            else
            {
                DialogResult dr = MessageBox.Show(msg, rm.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if(dr == DialogResult.Yes)
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_START);
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stop follows the same rule as start: no confirmation in PROGRAM_SIMULATION_MODE, and
            // a Yes/No warning in every other mode.
            bool isOnlineEditMode = enumEditorMode == EnumEditorMode.PROGRAM_SIMULATION_MODE;

            // Display a warning dialogue box.
            XMLResourceManager rm = XMLResourceManager.Default;
            string msg = rm.GetMLString("PLC_STOP_CONFIRMATION_0", "Do you want to stop the connected PLC?");
            msg = string.Format(msg, Array.Empty<object>());

            if(isOnlineEditMode)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_STOP);
            }
            else
            {
                DialogResult dr = MessageBox.Show(msg, rm.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if(dr == DialogResult.Yes)
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_STOP);
                }
            }
        }

        private void btnClearError_Click(object sender, EventArgs e)
        {
            // Clear error and clear data go straight to the controller with no confirmation here,
            // unlike start and stop.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_CLEAR_ERR);
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_CLEAR_DATA);
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            // Send a command to update the status bar. (Do not update the status bar in offline mode.)
            if(EditorMode != EnumEditorMode.PROJECT_EDITOR_MODE)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_GET_STATUS);
            }
        }

        private void btnUserProgramExecutionErrorHistory_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_EDIT_UPRG_EXE_ERR_HIST);
        }

        private void btnInitializePLC_Click(object sender, EventArgs e)
        {
            // System initialization is sent directly as well; this handler shows no warning of its
            // own.
            MainController.Instance.ExcuteFileMenuCommand((int)Commands.WMDLR_ONLINE_INITIALIZE_SYSTEM);
        }
    }
}
