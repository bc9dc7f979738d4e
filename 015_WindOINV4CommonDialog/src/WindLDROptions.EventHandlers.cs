using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Collections.Generic;
using System.IO.Ports;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces.RungManagement;
using DevComponents.DotNetBar;
using WindLDR.DataClasses;
using WindOINV3.ProjectDB;
#pragma warning disable CS0612, CS0618
#pragma warning disable IDE0059
using _WindLDR = WindLDR;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
namespace WindOINV4.CommonDialog
{
    public partial class WindLDROptions : Form
    {
        /// <summary>
        /// On key press, if the key is backspace delete the character to the left of the cursor
        /// Also handles the ctrl + backspace on text selection. It deletes the selected tet.
        /// </summary>
        /// <param name="sender">Object which has sent the event.</param>
        /// <param name="e">KeyEventArgs which reveals key press data.</param>
        private void txtFileLocation_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is handled. Plain Backspace falls through to the text box's own
            // handling.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                // This keeps the key from reaching the text box as a character.
                e.SuppressKeyPress = true;
                int cursorLocationPos = ((DevComponents.DotNetBar.TextBoxItem)sender).SelectionStart;
                // When text is selected, only the selection is deleted.
                if (!string.IsNullOrEmpty(((DevComponents.DotNetBar.TextBoxItem)sender).SelectedText))
                {
                    ((DevComponents.DotNetBar.TextBoxItem)sender).SelectedText = string.Empty;
                    return;
                }
                else
                {
                    // At position 0 there is nothing to the left, so the key is swallowed with no
                    // change. Only one character is removed, not a word. For "C:\ab" with the
                    // cursor at 5, the text becomes "C:\a" and the cursor moves to 4, restored
                    // because setting Text moves it.
                    if (cursorLocationPos != 0)
                    {
                        ((DevComponents.DotNetBar.BaseItem)(DevComponents.DotNetBar.TextBoxItem)sender).Text = ((DevComponents.DotNetBar.BaseItem)(DevComponents.DotNetBar.TextBoxItem)sender).Text.Remove(cursorLocationPos - 1, 1);
                        ((DevComponents.DotNetBar.TextBoxItem)sender).SelectionStart = cursorLocationPos - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Takes no action.
        /// </summary>
        private void AddControlsForErrorCheckOption()
        {
        }

        /// <summary>Handles the Load event of the WindLDROptions control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WindLDROptions_Load(object sender, EventArgs e)
        {
            // The item order here defines the index mapping used when OK is clicked.
            cboScreenTipStyle.Items.Clear();
            cboScreenTipStyle.Items.Add(showCompleteScreenTips);
            cboScreenTipStyle.Items.Add(showShortScreenTips);
            cboScreenTipStyle.Items.Add(noScreenTips);

            commandDetailsContainer.Control = commandsPanel;
            QATPanelContainer.Control = QATPanel;
            // The dialog edits the shared instance directly, so changes made before OK are visible
            // to other users of it.
            this.windLDROptionsData = WindLDROptionsData.Instance;

            // If there is no instance, no tab is populated or selected, but ladder and FBD
            // preferences are still loaded below.
            if (windLDROptionsData != null)
            {
                PopulateGeneralTab();
                PopulateSaveTab();
                PopulateCustomizeTab();
                // Index 2 opens Customize, 4 Ladder, and 5 FBD. Any other value, including 1 and
                // 3, opens General.
                switch (tabIndex)
                {
                    case 2: btnCustomize_Click(sender, e);
                        break;
                    case 4: btnLadderPreferences_Click(sender, e);
                        break;
                    case 5: btnFBDPreference_Click(sender, e);
                        break;
                    default: btnGeneral_Click(sender, e);
                        break;
                }
            }
            SetLadderPreferences(WindLDROptionsData.LadderPreferences);
            LoadFbdPreferences();

            // FT1A display models hide automatic comment import and disable the update check.
            if (!GlobalFunctions.IsFT1ADisplay(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
            {
                INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                // A missing key defaults to 1, so the box starts checked. Any stored value other
                // than 1 means unchecked.
                chkAutoCommentImport.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImportForSDRSIR", 1) == 1 ? true : false;
                chkNewProject.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_NewProject", 1) == 1 ? true : false;
                // The sub-options are enabled only while the master box is checked, but they keep
                // their stored values either way.
                chkNewProject.Enabled = chkAutoCommentImport.Checked;
                chkOpenedUploaded.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", 1) == 1 ? true : false;
                chkOpenedUploaded.Enabled = chkAutoCommentImport.Checked;
                chkPlcChanged.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", 1) == 1 ? true : false;
                chkPlcChanged.Enabled = chkAutoCommentImport.Checked;
            }
            else
            {
                // On these models the check boxes keep their designer state. OK still writes them
                // to the INI file.
                lblAutocommentimport.Visible = false;
                chkAutoCommentImport.Visible = false;
                itemContainer39.Visible = false;
                itemContainer59.Visible = false;
                itemContainer60.Visible = false;
                btnCheckForUpdates.Enabled = false;
            }
        }

        /// <summary>Handles the Shown event of the WindLDROptions control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WindLDROptions_Shown(object sender, EventArgs e)
        {
            // The OK button gets focus so that Enter accepts the dialog.
            this.btnOk.Focus();
        }

        /// <summary>
        /// OK click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // Operator precedence makes this (not fixed and now checked) or (fixed and the column
            // count differs). Unchecking the fixed-column option never prompts. Neither does a
            // change to the count while the option stays unchecked.
            if (!WindLDROptionsData.LadderPreferences.IsRPRFixed && chkFixNoColumns.Checked || (WindLDROptionsData.LadderPreferences.IsRPRFixed && WindLDROptionsData.LadderPreferences.RPRColumnNo != intInputNoOfLadderColumns.Value))
            {
                string confirmationMessage = xmlResourceManager.GetMLString("CHANGE_NO_OF_COLS_WARNING", "Changing the no. of columns may take several minutes. Do you want to continue?");
                string s = xmlResourceManager.GetMLString("WARNING_0", "Warning");
                if (MessageBox.Show(confirmationMessage, s, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // On No, the column controls revert to the stored values and the dialog stays
                    // open. Nothing from any tab is saved.
                    chkFixNoColumns.Checked = WindLDROptionsData.LadderPreferences.IsRPRFixed;
                    intInputNoOfLadderColumns.Enabled = WindLDROptionsData.LadderPreferences.IsRPRFixed;
                    intInputNoOfLadderColumns.Value = WindLDROptionsData.LadderPreferences.RPRColumnNo;
                    return;
                }
            }
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            // This is assigned before validation. If validation fails, the shared data already
            // holds the new theme, but the INI file does not.
            windLDROptionsData.ThemeColor = cboThemeColor.Text;

            if (!ValidateData())
            {
                // The dialog stays open and is repainted so validation feedback shows.
                this.Update();
                return;
            }
            else
            {
                if ((cboScreenTipStyle.SelectedItem != null))
                {
                    // Indexes follow the order the items were added in Load. The stored strings
                    // are fixed English text regardless of the display language.
                    switch (cboScreenTipStyle.SelectedIndex)
                    {
                        case 0:
                            windLDROptionsData.ScreenTipStyle = @"Show feature descriptions in ScreenTips";
                            break;
                        case 1:
                            windLDROptionsData.ScreenTipStyle = @"Don't show feature descriptions in ScreenTips";
                            break;
                        case 2:
                            windLDROptionsData.ScreenTipStyle = @"Don't show ScreenTips";
                            break;
                    }
                }
                else
                    windLDROptionsData.ScreenTipStyle = string.Empty;

                // Previous values are captured before they are overwritten so a change can be
                // detected below.
                bool autosaveDefaultSetting = windLDROptionsData.AutomaticFileSave;
                int autosaveDefaultDuration = windLDROptionsData.AutomaticFileSaveDuration;


                windLDROptionsData.AutomaticFileSave = chkAutomaticFileSave.Checked;
                windLDROptionsData.AutomaticFileSaveDuration = intInputAutomaticFileSaveDuration.Value;

                // Autosave values reach the configuration store before the path check below. They
                // stay saved even if that check keeps the dialog open.
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveAutomaticSave(windLDROptionsData.AutomaticFileSave.ToString());
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveAutomaticSaveDuration(
                                          windLDROptionsData.AutomaticFileSaveDuration.ToString());

                // This is only ever set true here and never cleared. Its consumer decides when to
                // reset it.
                if (autosaveDefaultSetting != windLDROptionsData.AutomaticFileSave || autosaveDefaultDuration != intInputAutomaticFileSaveDuration.Value)
                {
                    windLDROptionsData.IsAutoSaveSettingsChanged = true;
                }

                // An empty path is accepted and stored as empty. A non-empty path must pass
                // ValidatePath, otherwise focus returns to the box and the dialog stays open.
                if (!string.IsNullOrEmpty(txtDefaultFileLocation.TextBox.Text) && !ValidatePath(txtDefaultFileLocation.TextBox.Text))
                {
                    txtDefaultFileLocation.Focus();
                    return;
                }
                else
                {
                    windLDROptionsData.DefaultFileLocation = txtDefaultFileLocation.TextBox.Text;
                }

                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveDefaultSaveLocation(windLDROptionsData.DefaultFileLocation);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");

                SetNoOfColumns();
                SetCoilWidth();
                SetCoilHeight();
                SetLineWidth();
                SetTagCommentLines();

                // There is no ladder when no program is open. Preferences are still stored and
                // only the redraw step is skipped.
                if (ladder != null)
                {
                    ladder.RecalculateRungStartPixels();
                }

                ladderPreferences.CanShowAllocationNumber = chkShowAllocationNumber.Checked;
                // Tag name and allocation number are exclusive. The tag name flag is always the
                // inverse of the allocation check box.
                ladderPreferences.CanShowTagName = !chkShowAllocationNumber.Checked;
                ladderPreferences.CanDisplayMnemonics = chkShowMnemonics.Checked;
                ladderPreferences.CanDisplayLadderDiagram = chkShowRung.Checked;
                ladderPreferences.CanDisplayRungComment = chkShowRungComment.Checked;

                // The separator height is only ever 1 or 0.
                ladderPreferences.RungSeperatorHeight = (uint)(chkShowRungSeparator.Checked ? 1 : 0);

                // This must run before SetShowRungContinuously, because that method reads
                // IsRPRFixed, which this call updates from the check box.
                SetFixNoOfCoulmns();
                SetShowRungContinuously();

                ladderPreferences.LadderLineColor = colorPickerRungLine.SelectedColor;
                ladderPreferences.LineNumberColor = colorPickerRungLineNumbers.SelectedColor;
                // The chained assignment sets the global text color and the coil name color to the
                // same value.
                GlobalObjects.TextColor = ladderPreferences.CoilNameColor = colorPickerCoilText.SelectedColor;
                ladderPreferences.MonitoredValueColor = colorPickerMonitoredValue.SelectedColor;
                ladderPreferences.RungIndexColor = colorPickerRungNumber.SelectedColor;
                ladderPreferences.TagColor = colorPickerDeviceAddress.SelectedColor;
                ladderPreferences.CursorBackColor = colorPickerCursorBack.SelectedColor;
                ladderPreferences.CursorBorderColor = colorPickerCursorBorder.SelectedColor;
                ladderPreferences.HighlightMonitorColor = colorPickerHighlightMonitor.SelectedColor;
                ladderPreferences.HighlightOnlineEditColor = colorPickerHighlightOnlineEdit.SelectedColor;
                ladderPreferences.HighlightSimulationColor = colorPickerHighlightSimulation.SelectedColor;
                WindLDROptionsData.LadderPreferences.IsIMEDisabled = chkDisableIME.Checked;
                GlobalObjects.BackgroundColor = colorPickerBackgroundColor.SelectedColor;
                // The IME flag is stored as "True"/"False" via bool.ToString. Host-name validation
                // below is stored as "1"/"0", so each must be read back in its own format.
                iniFile.WriteValue("WindLDROptions", "IMEDisable", WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled.ToString());
                WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked = chkHostNameValidation.Checked;
                string ValidateNetwork = chkHostNameValidation.Checked ? "1" : "0";
                iniFile.WriteValue("WindLDROptions", "ValidateHostName", ValidateNetwork);

                // The toolbar list is rebuilt from the panel's current order each time, so item
                // order in the panel is the saved order.
                if (QATPanel.Items.Count > 0)
                {
                    windLDROptionsData.SelectedQATItems.Clear();
                    for (int itemIndex = 0; itemIndex < QATPanel.Items.Count; itemIndex++)
                    {
                        if (((DevComponents.DotNetBar.ButtonItem)QATPanel.Items[itemIndex]).Image != null)
                        {
                            // Keys take the form "Name||Text", for example "btnSave||Save".
                            // PopulateCommandDetails splits at the last "||", so Text must not
                            // contain "||". The image is copied into a new Bitmap rather than
                            // shared with the panel item.
                            windLDROptionsData.SelectedQATItems.Add(QATPanel.Items[itemIndex].Name + "||" + QATPanel.Items[itemIndex].Text, new Bitmap(((DevComponents.DotNetBar.ButtonItem)QATPanel.Items[itemIndex]).Image));
                        }
                        else
                        {
                            windLDROptionsData.SelectedQATItems.Add(QATPanel.Items[itemIndex].Name + "||" + QATPanel.Items[itemIndex].Text, null);
                        }
                    }
                }
                else
                {
                    windLDROptionsData.SelectedQATItems.Clear();
                }

                windLDROptionsData.PlaceQATBelowRibbon = chkPlaceQATBelowRibbon.Checked;

                // The language is flagged as changed only when the text differs. string.Equals
                // compares ordinally and is case-sensitive.
                if (!windLDROptionsData.StartupLanguage.Equals(cmbLangauge.SelectedItem.ToString()))
                {
                    windLDROptionsData.IsLanguageChanged = true;
                    windLDROptionsData.StartupLanguage = cmbLangauge.SelectedItem.ToString();
                }
                windLDROptionsData.IsTagNameColumnHidden = chkHideTagEditorColumn.Checked;
                iniFile.WriteValue("WindLDROptions", "ThemeColor", windLDROptionsData.ThemeColor);
                iniFile.WriteValue("WindLDROptions", "ScreeTipStyle", windLDROptionsData.ScreenTipStyle);
                iniFile.WriteValue("WindLDROptions", "SelectedLanguage", windLDROptionsData.StartupLanguage);
                // The backup location is written from the shared data, not from the backup text
                // box.
                iniFile.WriteValue("WindLDROptions", "BackupFileLocation", windLDROptionsData.BackupFileLocation);
                iniFile.WriteValue("WindLDROptions", "HideTagColumnInTCE", windLDROptionsData.IsTagNameColumnHidden.ToString());

                // The auto comment import keys use "1"/"0", which matches Load, where only 1
                // counts as checked.
                windLDROptionsData.IsAutocommentimportSIDI = chkAutoCommentImport.Checked ? true : false;
                string value = chkAutoCommentImport.Checked ? "1" : "0";
                iniFile.WriteValue("WindLDROptions", "AutoCommentImportForSDRSIR", value);

                windLDROptionsData.IsNewprojectCreated = chkNewProject.Checked ? true : false;
                value = chkNewProject.Checked ? "1" : "0";
                iniFile.WriteValue("WindLDROptions", "AutoCommentImport_NewProject", value);

                windLDROptionsData.IsProjectOpenedUploaded = chkOpenedUploaded.Checked ? true : false;
                value = chkOpenedUploaded.Checked ? "1" : "0";
                iniFile.WriteValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", value);

                windLDROptionsData.IsPLCChange = chkPlcChanged.Checked ? true : false;
                value = chkPlcChanged.Checked ? "1" : "0";
                iniFile.WriteValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", value);

                // FBD preferences are written last, after all other settings have been applied.
                UpdateFbdPreferenceToIni(iniFile);

                // DialogResult is set before Close so the caller of ShowDialog receives OK.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void SetShowRungContinuously()
        {
            // Continuous rungs need fixed columns. When columns are not fixed, the flag is forced
            // false whatever the box shows.
            if (!WindLDROptionsData.LadderPreferences.IsRPRFixed && chkShowRungContinuously.Checked)
            {
                WindLDROptionsData.LadderPreferences.CanShowContinuousRung = false;
            }
            else
            {
                WindLDROptionsData.LadderPreferences.CanShowContinuousRung = chkShowRungContinuously.Checked;
            }

            if (ladder != null)
            {
                ladder.SetRPRInfo();
            }
        }

        private void SetTagCommentLines()
        {
            WindLDROptionsData.LadderPreferences.CommentLinesPerCoil = Convert.ToUInt16(intInputTagCommentLine.Text);

            if (ladder != null)
            {
                ladder.RecalculateRungStartPixels();
            }
        }

        private void SetFixNoOfCoulmns()
        {
            // The program's change flag is raised only when the fixed state toggles, not when only
            // the column count changes.
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed != chkFixNoColumns.Checked)
            {
                if (ladder != null)
                {
                    ((WindLDR.DataClasses.Program)ladder).IsFixNoOfColsCheckChanged = true;
                }
                WindLDROptionsData.LadderPreferences.IsRPRFixed = chkFixNoColumns.Checked;
            }

            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                if (string.IsNullOrEmpty(intInputNoOfLadderColumns.Text))
                {
                    // Empty text falls back to the same constant used when columns are not fixed.
                    WindLDROptionsData.LadderPreferences.RPRColumnNo = DEFAULT_AUTOSAVE_DURATION;
                }
                else
                {
                    WindLDROptionsData.LadderPreferences.RPRColumnNo = Convert.ToInt16(intInputNoOfLadderColumns.Text);
                }

                if (ladder != null)
                {
                    // Layout is updated first, continuation lines next, and rung start pixels are
                    // recalculated last, after the rung layout has changed.
                    ladder.SetRPRInfo();
                    ladder.AddContinuationLines();
                    ladder.RecalculateRungStartPixels();
                }
            }
            else
            {
                WindLDROptionsData.LadderPreferences.RPRColumnNo = DEFAULT_AUTOSAVE_DURATION;
                // Unfixing the columns also clears continuous rung display, in step with
                // SetShowRungContinuously.
                WindLDROptionsData.LadderPreferences.CanShowContinuousRung = false;

                if (ladder != null)
                {
                    ladder.SetRPRInfo();
                    ladder.RemoveContinuationLines();
                    ladder.RecalculateRungStartPixels();
                }
            }
        }

        /// <summary>
        /// Changed the tabs of the WindLDROptions
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnGeneral_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = true;
            btnSave.Checked = false;
            btnCustomize.Checked = false;
            btnResources.Checked = false;
            tbcMain.SelectedTabIndex = 0;
            btnLadderPreferences.Checked = false;
            // The FBD tab button is shown only for FT1A models. The other tab handlers leave its
            // visibility unchanged.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                btnFBDPreference.Visible = true;
                btnFBDPreference.Checked = false;
            }
            else
            {
                btnFBDPreference.Visible = false;
            }

            btnLadderPreferences.Checked = false;
            cboScreenTipStyle.Focus();
            this.btnOk.Focus();
        }


        /// <summary>
        /// Changed the tabs of the WindLDROptions
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = false;
            btnSave.Checked = true;
            btnCustomize.Checked = false;
            btnResources.Checked = false;
            btnLadderPreferences.Checked = false;
            btnFBDPreference.Checked = false;
            tbcMain.SelectedTabIndex = 1;
            this.btnOk.Focus();
        }

        /// <summary>
        /// Changed the tabs of the WindLDROptions
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnCustomize_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = false;
            btnSave.Checked = false;
            btnCustomize.Checked = true;
            btnResources.Checked = false;
            btnLadderPreferences.Checked = false;
            btnFBDPreference.Checked = false;
            tbcMain.SelectedTabIndex = 2;
            this.btnOk.Focus();
        }

        /// <summary>
        /// Changed the tabs of the WindLDROptions
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnResources_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = false;
            btnSave.Checked = false;
            btnCustomize.Checked = false;
            btnResources.Checked = true;
            btnLadderPreferences.Checked = false;
            btnFBDPreference.Checked = false;
            tbcMain.SelectedTabIndex = 3;
            this.btnOk.Focus();
        }

        /// <summary>
        /// Opens the FolderBrowser and shows the location of the folder.
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnBrowseDefaultFile_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDefaultFileLocation.TextBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Ment for handling conditions when more than one item get selected. 
        /// Since it is radio button, if item selected by clicking with control
        /// key then it should deselect others, but current item should be selected.
        /// Note: when projecting item through click, then control key cannot be used.
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            // If the clicked item is already the first selected item, nothing changes. Otherwise
            // every selected item takes the sender's current state, then the sender toggles. For
            // example, with A checked and B clicked, A becomes unchecked and B checked.
            if (((ItemPanel)((ButtonItem)sender).Parent.ContainerControl).SelectedItems.Count > 0)
            {
                if (((ItemPanel)((ButtonItem)sender).Parent.ContainerControl).SelectedItems[0] == sender) return;
            }
            foreach (BaseItem item in ((ItemPanel)((ButtonItem)sender).Parent.ContainerControl).SelectedItems)
            {
                ((ButtonItem)item).Checked = ((ButtonItem)sender).Checked;
            }
            ((ButtonItem)sender).Checked = !((ButtonItem)sender).Checked;
        }

        /// <summary>
        /// Adds the selected user control to the Quick Access Toolbar
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int itemIndex = 0;
            if (commandsPanel.SelectedItems.Count > 0)
            {
                ButtonItem selectedButtonItem = (ButtonItem)commandsPanel.SelectedItems[0];
                // This item is renamed before it moves, so the toolbar key is stored under
                // "tbStateNumber".
                if (selectedButtonItem.Name == "buttonStateNumber")
                {
                    selectedButtonItem.Name = "tbStateNumber";
                }
                // The position is taken before the item moves so the selection can pass to
                // whichever item now fills it.
                itemIndex = commandsPanel.Items.IndexOf(selectedButtonItem.Name);
                selectedButtonItem.Checked = false;
                QATPanel.Items.Add(selectedButtonItem);
                QATPanel.Refresh();
                commandsPanel.Refresh();

                // When the last command was added, the index is past the end and no command stays
                // checked.
                if (itemIndex < commandsPanel.Items.Count)
                {
                    ((ButtonItem)commandsPanel.Items[itemIndex]).Checked = true;
                }
                if (QATPanel.SelectedItems.Count > 0)
                {
                    ((ButtonItem)QATPanel.SelectedItems[0]).Checked = false;
                }
                selectedButtonItem.Checked = true;

                if (commandsPanel.Items.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                if (QATPanel.Items.Count > 0)
                {
                    btnRemove.Enabled = true;
                }
                else
                {
                    btnRemove.Enabled = false;
                }

                // The toolbar scrolls to the bottom so the newly added item is visible.
                QATPanel.VerticalScroll.Value = QATPanel.VerticalScroll.Maximum;
                commandsPanel.RecalcLayout();
            }
        }

        /// <summary>Handles the Click event of the cboCommands control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboCommands_Click(object sender, EventArgs e)
        {
            string key = string.Empty;

            key = GetFormattedCommandKeyValue();

            PopulateCommandDetails(key);
        }
        
        /// <summary>
        /// Removes the User control from the Quick Access Toolbar
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string removeKey = string.Empty;
            int itemIndex = 0;
            if (QATPanel.SelectedItems.Count > 0)
            {
                removeKey = QATPanel.SelectedItems[0].Name;
                // The position is found by name before removal so the neighbour can be selected
                // afterwards.
                itemIndex = QATPanel.Items.IndexOf(removeKey);
                QATPanel.Items.Remove(QATPanel.SelectedItems[0]);
                QATPanel.Refresh();

                // The command list is rebuilt so the removed command reappears there, since only
                // commands not on the toolbar are listed.
                string key = GetFormattedCommandKeyValue();

                PopulateCommandDetails(key);

                if (QATPanel.Items.Count > 0)
                {
                    // The item now at the same position is selected. If the last item was removed,
                    // the one before it is selected.
                    if (itemIndex < QATPanel.Items.Count)
                    {
                        ((ButtonItem)QATPanel.Items[itemIndex]).Checked = true;
                    }
                    else if ((itemIndex - 1) < QATPanel.Items.Count)
                    {
                        ((ButtonItem)QATPanel.Items[itemIndex - 1]).Checked = true;
                    }
                }

                if (QATPanel.Items.Count > 0)
                {
                    btnRemove.Enabled = true;
                }
                else
                {
                    btnRemove.Enabled = false;
                }

                if (commandsPanel.Items.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                QATPanel.RecalcLayout();
            }
        }

        /// <summary>
        /// populate the commands and UI commands from ini file
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The toolbar is repopulated first because the command list leaves out whatever is on
            // the toolbar.
            PopulateQATDetails(false);
            string key = GetFormattedCommandKeyValue();
            PopulateCommandDetails(key);
        }

        /// <summary>
        /// Opens the FolderBrowserDialog and displays the location of it.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnBrowseBackupFile_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtBackupFileLocation.TextBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Launches the About Dialog box
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            using (AboutDialog dlg = new AboutDialog())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the web site in the browser.
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">Object of type <see cref="EventArgs"/> used to get the event arguments.</param>
        private void btnGoOnline_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process Browser = new System.Diagnostics.Process();
            Browser.StartInfo.FileName = xmlResourceManager.GetMLString("IDS_Website_TalviniaCorpGlobal", "http://www.talvinia.com/");
            Browser.Start();
        }

        /// <summary>
        /// Changed the tabs of the WindLDROptions
        /// </summary>
        /// <param name="sender">Object of type <see cref="object"/></param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void btnLadderPreferences_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = false;
            btnSave.Checked = false;
            btnCustomize.Checked = false;
            btnResources.Checked = false;
            btnLadderPreferences.Checked = true;
            btnFBDPreference.Checked = false;
            btnLadderPreferences.Checked = true;
            tbcMain.SelectedTabIndex = 4;
            cboScreenTipStyle.Focus();
            this.btnOk.Focus();
        }
        private void btnxDefault_Click(object sender, EventArgs e)
        {
            // A new LadderPreferences supplies the defaults. Only the controls change; the
            // defaults are applied when OK is clicked.
            LadderPreferences defaultPreferences = new LadderPreferences();
            // Unlike the other defaults, this is written to the shared data immediately, not on
            // OK.
            windLDROptionsData.IsTagNameColumnHidden = false;
            SetLadderPreferences(defaultPreferences);
            // The background color is reset directly here.
            colorPickerBackgroundColor.SelectedColor = Color.White;
        }

        /// <summary>
        /// no columns check box checked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkFixNoColumns_Click(object sender, EventArgs e)
        {
            if (chkFixNoColumns.Checked)
            {
                chkShowRungContinuously.Visible = true;
                intInputNoOfLadderColumns.Enabled = true;
            }
            else
            {
                chkShowRungContinuously.Visible = false;
                intInputNoOfLadderColumns.Enabled = false;
                // Unchecking hides the continuous option and resets the count to the same constant
                // used when saving.
                intInputNoOfLadderColumns.Value = DEFAULT_AUTOSAVE_DURATION;
            }
        }

        /// <summary>
        /// Checks between 'rungnames' and 'alocation numbers'
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkShowRungName_Click(object sender, EventArgs e)
        {
            // The two boxes are kept opposite, so exactly one of them is always checked after a
            // click.
            if (chkShowRungName.Checked)
            {
                chkShowAllocationNumber.Checked = false;
            }
            else
            {
                chkShowAllocationNumber.Checked = true;
            }
        }

        /// <summary>
        /// Checks between 'rungnames' and 'alocation numbers'
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkShowAllocationNumber_Click(object sender, EventArgs e)
        {
            if (chkShowAllocationNumber.Checked)
            {
                chkShowRungName.Checked = false;
            }
            else
            {
                chkShowRungName.Checked = true;
            }
        }

        /// <summary>
        /// Launches the check for updates.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            GlobalFunctions.LaunchUpgradeCheck(true);
        }

        /// <summary>
        /// Initializes the HelpRequest, when the Help button in azure blue color title bar is clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void WindLDROptions_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDRRelease, 108); // 108 Preferences
        }

        /// <summary>
        /// Disposes of the components.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Populates the customize tab.
        /// </summary>
       private void PopulateCustomizeTab()
        {
            cboCommands.Items.Clear();
            this.commandsPanel.Items.Clear();
            cboCommands.Items.Add(xmlResourceManager.GetMLString("IDS_AllCommands", "All Commands"));

            foreach (string tabName in this.windLDROptionsData.CommandDetails.Keys)
            {
                // Entries read "Ribbon - name Tab" in the current language, one per command tab
                // after "All Commands".
                cboCommands.Items.Add(xmlResourceManager.GetMLString("IDS_Ribbon", "Ribbon") + " - " + tabName + " " + xmlResourceManager.GetMLString("IDS_Tab", "Tab"));
            }

            // "All Commands" is found by the same localized string used when it was added.
            cboCommands.SelectedIndex = cboCommands.ComboBoxEx.FindStringExact(xmlResourceManager.GetMLString("IDS_AllCommands", "All Commands"));       
            PopulateQATDetails(true);

            chkPlaceQATBelowRibbon.Checked = windLDROptionsData.PlaceQATBelowRibbon;
        }


        /// <summary>
        /// Creates the button items.
        /// </summary>
        /// <param name="tabKey">The tab key.</param>
        private void PopulateCommandDetails(string tabKey)
        {
            this.commandsPanel.Items.Clear();      

            // Any key not found, including "All Commands", merges the commands of every tab.
            if (this.windLDROptionsData.CommandDetails.ContainsKey(tabKey))
            {
                PopulateCommandDetails(this.windLDROptionsData.CommandDetails[tabKey]);
                return;
            }
            else // Condition for All Commands
            {
                foreach (KeyValuePair<string, Dictionary<string, Bitmap>> tabCommandDetails in this.windLDROptionsData.CommandDetails)
                {
                    PopulateCommandDetails(tabCommandDetails.Value);
                }
            }

        }
        private void PopulateCommandDetails(Dictionary<string, Bitmap> commandDetails)
        {
            DevComponents.DotNetBar.ButtonItem buttonItem = null;
            string buttonItemName = string.Empty;
            string buttonItemText = string.Empty;

            if (commandDetails == null)
            {
                return;
            }

            foreach (KeyValuePair<string, Bitmap> buttonCommand in commandDetails)
            {
                // Every key must contain "||". For "btnSave||Save" the split gives Name "btnSave"
                // and Text "Save", since Text starts two characters past the separator.
                buttonItemName = buttonCommand.Key.Substring(0, buttonCommand.Key.LastIndexOf("||"));
                buttonItemText = buttonCommand.Key.Substring(buttonCommand.Key.LastIndexOf("||") + 2);
                buttonItem = new DevComponents.DotNetBar.ButtonItem(buttonItemName, buttonItemText);
                if (buttonCommand.Value != null)
                {
                    // The bitmap instance is assigned, not copied.
                    buttonItem.Image = buttonCommand.Value;
                }

                buttonItem.Style = eDotNetBarStyle.StyleManagerControlled;
                buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
                buttonItem.Click += new EventHandler(buttonItem_Click);

                // Commands already on the toolbar are skipped so each command appears in only one
                // panel.
                if (!this.QATPanel.Items.Contains(buttonItemName))
                {
                    this.commandsPanel.Items.Add(buttonItem);

                }
            }

            this.commandsPanel.Refresh();
            if (commandsPanel.Items.Count > 0)
            {
                btnAdd.Enabled = true;
                // The first command is checked only when nothing is selected, so an existing
                // selection is kept.
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    commandsPanel.Focus();
                    ((ButtonItem)this.commandsPanel.Items[0]).Checked = true;
                }
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }
    }
}
