/*
 * Fills the options dialog's pages from the shared option objects and copies edited values back
 * into them. The pages are the quick-access toolbar lists, the General, Save, Ladder and FBD
 * preference pages, factory reset and the auto comment-import checkboxes. Populate, Set and Show
 * methods read windLDROptionsData, a LadderPreferences instance and the static FBDPreferences into
 * controls, and the Set and Update methods write control values back. UpdateFbdPreferenceToIni
 * then writes the FBD values to an INI file and refreshes the FBD graphics settings. ValidateData
 * range-checks the ladder inputs, which the ladder setters do not do before converting text with
 * Convert.ToUInt16.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar;
using WindLDR.Globals.INIFileHandler;
using System.Drawing;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using FBDScreenManager;
using Globals.Globals.WindLDROptions;
using FBD.CommonEnumerations;
using WindLDR.Serialization;
using System.IO;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Functions;
using Globals.Globals;
using System.Security.Cryptography.X509Certificates;

namespace WindOINV4.CommonDialog
{
    /// <summary>
    /// This is the form used for modifying the ladder colors
    /// </summary>
    public partial class WindLDROptions : Form
    {
        #region Functions        

        /// <summary>
        /// Populates the QAT sub panel
        /// </summary>
        /// <param name="selectedQATItems">If true , <paramref name="selectedQATItems "/> Search the current QAT else Default QAT</param>
        private void PopulateQATDetails(bool selectedQATItems)
        {
            // These locals are reassigned for every dictionary entry in the loop below.
            string imageName = string.Empty;
            string imageLName = string.Empty;
            string imageKey = string.Empty;
            DevComponents.DotNetBar.ButtonItem buttonItem;
            // Clearing first makes the toolbar panel show only the chosen dictionary, but commands
            // removed from commandsPanel by an earlier call are not put back here.
            QATPanel.Items.Clear();

            Dictionary<string, Bitmap> listBarItems;
            // Both dictionaries map a combined name/text key to an optional bitmap, and the flag
            // picks the current toolbar set or the default set.
            if (selectedQATItems)
            {
                listBarItems = windLDROptionsData.SelectedQATItems;
            }
            else
            {
                listBarItems = windLDROptionsData.DefaultQATItems;
            }

            foreach (var barItem in listBarItems)
            {
                // Each key is split at its last "||": the part before is the button name and the
                // part after is its display text, so "Save || Save File" gives name "Save" and
                // text "Save File". A key without "||" makes LastIndexOf return -1, and
                // Substring(0, -1) throws ArgumentOutOfRangeException.
                imageName = barItem.Key.Substring(0, barItem.Key.LastIndexOf("||")).Trim();
                // The +2 skips both separator characters before the text is trimmed.
                imageLName = barItem.Key.Substring(barItem.Key.LastIndexOf("||") + 2).Trim();

                buttonItem = new DevComponents.DotNetBar.ButtonItem(imageName, imageLName);
                // A null bitmap leaves the button without an image; otherwise a new 18x18 scaled
                // copy is made rather than using the dictionary's bitmap directly.
                if (barItem.Value != null)
                {
                    buttonItem.Image = new Bitmap(barItem.Value, new Size(18, 18));
                }
                buttonItem.Style = eDotNetBarStyle.Office2007;
                buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
                // Every toolbar button shares buttonItem_Click, so the handler must tell buttons
                // apart by the sender.
                buttonItem.Click += new EventHandler(buttonItem_Click);
                QATPanel.Items.Add(buttonItem);
                // Removing the same name from commandsPanel keeps a command from being listed both
                // as available and as already on the toolbar; the lookup is by item name.
                if (commandsPanel.Items.Contains(imageName))
                {
                    commandsPanel.Items.Remove(imageName);
                }
            }
            QATPanel.Refresh();
            commandsPanel.Refresh();
            // Remove is enabled only when the toolbar has items, and its first item is checked so
            // there is always a selection to act on.
            if (QATPanel.Items.Count > 0)
            {
                btnRemove.Enabled = true;
                ((DevComponents.DotNetBar.ButtonItem)QATPanel.Items[0]).Checked = true;
            }
            else
            {
                btnRemove.Enabled = false;
            }
            // Add follows the same rule for the command list, but the first command is checked
            // only when nothing is selected yet, so an existing selection survives repopulation.
            if (commandsPanel.Items.Count > 0)
            {
                btnAdd.Enabled = true;
                this.commandsPanel.Focus();
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    ((DevComponents.DotNetBar.ButtonItem)commandsPanel.Items[0]).Checked = true;
                }
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }
        #region Population
        /// <summary>
        /// Populates the General tab
        /// </summary>
        private void PopulateGeneralTab()
        {
            // The list is rebuilt from the enum names on each call so entries are not duplicated;
            // these names are also what StartupLanguage is matched against below.
            cmbLangauge.Items.Clear();
            cmbLangauge.Items.Add(Languages.English.ToString());
            cmbLangauge.Items.Add(Languages.Chinese.ToString());
            cmbLangauge.Items.Add(Languages.German.ToString());
            cmbLangauge.Items.Add(Languages.Spanish.ToString());
            cmbLangauge.Items.Add(Languages.Korean.ToString());

            // An empty stored theme falls back to the first entry, if the combo has any items.
            if (!windLDROptionsData.ThemeColor.Equals(string.Empty))
            {
                this.cboThemeColor.Text = windLDROptionsData.ThemeColor;
            }
            else if (this.cboThemeColor.Items.Count > 0)
            {
                cboThemeColor.SelectedIndex = 0;
            }


            // Stored ScreenTip text is mapped to a combo index by exact English string match;
            // empty or unrecognised text keeps index 0.
            int toolTipSelector = 0;
            if (!windLDROptionsData.ScreenTipStyle.Equals(string.Empty))
            {
                switch (windLDROptionsData.ScreenTipStyle)
                {
                    case "Show feature descriptions in ScreenTips":
                        toolTipSelector = 0;
                        break;
                    case "Don't show feature descriptions in ScreenTips":
                        toolTipSelector = 1;
                        break;
                    case "Don't show ScreenTips":
                        toolTipSelector = 2;
                        break;
                    default:
                        break;
                }
            }
            if (cboScreenTipStyle.Items.Count > 0)
            {
                // Guards against an index beyond the list: with only two entries, a stored "Don't
                // show ScreenTips" (index 2) falls back to 0.
                if (toolTipSelector < cboScreenTipStyle.Items.Count)
                    cboScreenTipStyle.SelectedIndex = toolTipSelector;
                else
                    cboScreenTipStyle.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(windLDROptionsData.StartupLanguage))
            {
                // FindStringExact returns -1 when the stored language is not one of the five names
                // just added, and the first entry, English, is then selected.
                cmbLangauge.SelectedIndex = cmbLangauge.ComboBoxEx.FindStringExact(windLDROptionsData.StartupLanguage);
                if (cmbLangauge.SelectedIndex == -1)
                {
                    cmbLangauge.SelectedIndex = 0;
                }
            }
            else
            {
                if (cmbLangauge.Items.Count > 0)
                {
                    // With no stored language, English is looked up by name instead of assuming
                    // its position.
                    cmbLangauge.SelectedIndex = cmbLangauge.ComboBoxEx.FindStringExact(Languages.English.ToString());
                }
            }
        }

        /// <summary>
        /// Populates the save tab
        /// </summary>
        private void PopulateSaveTab()
        {
            // For these two invoker applications the auto-save and file-location controls are
            // disabled and not filled; otherwise the auto-save state and duration are loaded, and
            // editing the duration follows the checkbox.
            if (invoker == TALVINIAApplications.ProWorX32Lite || invoker == TALVINIAApplications.Design)
            {
                chkAutomaticFileSave.Enabled = false;
                txtDefaultFileLocation.Enabled = false;
                txtBackupFileLocation.Enabled = false;
                btnBrowseBackupFile.Enabled = false;
                btnBrowseDefaultFile.Enabled = false;
                lblBackupFileLocation.Enabled = false;
                lblDefaultFileLocation.Enabled = false;
                intInputAutomaticFileSaveDuration.Enabled = false;
                lblMinutes.Enabled = false;
            }
            else
            {
                chkAutomaticFileSave.Checked = windLDROptionsData.AutomaticFileSave;
                intInputAutomaticFileSaveDuration.Enabled = chkAutomaticFileSave.Checked;
                intInputAutomaticFileSaveDuration.Value = windLDROptionsData.AutomaticFileSaveDuration;
            }
            // The default file location text is filled in both cases, even when its box is
            // disabled.
            txtDefaultFileLocation.TextBox.Text = windLDROptionsData.DefaultFileLocation;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Formats the passed key value
        /// </summary>
        /// <returns>Formatted Key values</returns>
        private string GetFormattedCommandKeyValue()
        {
            // Returns the text between the last "-" and the last localized "Tab" word of the
            // selected command. With "File - Save Tab", keyEnd is 6 and keyStart is 12, so
            // Substring(6, 6) trimmed gives "Save". SelectedItem must not be null.
            string key = cboCommands.SelectedItem.ToString();
            int keyEnd = 0;
            int keyStart = 0;
            string keyValue = string.Empty;
            keyEnd = key.LastIndexOf("-") + 1;
            keyStart = key.LastIndexOf(xmlResourceManager.GetMLString("IDS_Tab", "Tab"));
            // When the localized Tab word is not found, the whole entry is returned unchanged.
            if (keyEnd != -1 && keyStart != -1)
            {
                keyValue = key.Substring(keyEnd, keyStart - keyEnd).Trim();

            }
            else
            {
                keyValue = key;
            }
            return keyValue;
        }

        /// <summary>
        /// Validates the string passed
        /// </summary>
        /// <param name="path">String used for path</param>
        /// <returns>true if valid else false</returns>
        private bool ValidatePath(string path)
        {
            // The checks run in order and stop at the first failure: invalid path characters, any
            // extension, then existence of the directory.
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            bool returnValue = true;
            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                returnValue = false;
            }
            if (returnValue == true)
            {
                // Any extension fails, so "C:\Data\file.txt" is rejected, and so is a folder like
                // "C:\v1.2" because GetExtension returns ".2" for it.
                if (Path.GetExtension(path) != string.Empty)
                {
                    returnValue = false;
                }
            }
            if (returnValue == true)
            {
                if (!Directory.Exists(path))
                {
                    returnValue = false;
                }
            }
            // All three failures show the same localized message, so the user is not told which
            // check failed; the caller only sees false.
            if (returnValue == false)
            {
                MessageBox.Show(resourceManager.GetMLString("IDS_WINDLDROPTIONS_MESSAGE_01"), resourceManager.GetMLString("IDS_WINDLDROPTIONS_CAPTION_01"));
            }
            return returnValue;
        }
        #endregion


        #region Ladder Option Event Handlers

        /// <summary>
        /// Sets the No.of Columns
        /// </summary>
        private void SetNoOfColumns()
        {
            // The column count is stored only while the count is fixed.
            if(WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
            {
                WindLDROptionsData.LadderPreferences.RPRColumnNo = Convert.ToUInt16(intInputNoOfLadderColumns.Text);
                if (null != ladder)
                {
                    // Continuation lines are removed and re-added so an open ladder is laid out
                    // for the new column count; ladder is null when no ladder view is attached.
                    ladder.RemoveContinuationLines();
                    ladder.AddContinuationLines();
                }
            }
           
        }

        /// <summary>
        /// Sets the Coil width
        /// </summary>
        private void SetCoilWidth()
        {
            // Convert.ToUInt16 throws on empty or non-numeric text and on values above 65535, so
            // ValidateData is what keeps the text within the control's range.
            WindLDROptionsData.LadderPreferences.CoilWidth = Convert.ToUInt16(intInputCoilWidth.Text);
        }

        /// <summary>
        /// Sets the Coil Height
        /// </summary>
        private void SetCoilHeight()
        {
            // Changing the coil height moves where each rung starts, so the ladder recalculates
            // rung start pixels; width and line-width changes trigger no recalculation here.
            WindLDROptionsData.LadderPreferences.CoilHeight = Convert.ToUInt16(intInputCoilHeight.Text);
            if (null != ladder)
            {
                ladder.RecalculateRungStartPixels();
            }
        }

        /// <summary>
        /// Sets the line width
        /// </summary>
        private void SetLineWidth()
        {
            WindLDROptionsData.LadderPreferences.LadderLineWidth = Convert.ToUInt16(intInputLineWidth.Text);
        }

        /// <summary>
        /// checked change as per save file
        /// </summary>
        /// <param name="sender">caller</param>
        /// <param name="e">event data</param>
        private void chkAutomaticFileSave_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Same rule as PopulateSaveTab: the duration is editable only while automatic saving
            // is checked.
            intInputAutomaticFileSaveDuration.Enabled = chkAutomaticFileSave.Checked;
        }

        #endregion
        /// <summary>
        /// This function validates the control values
        /// </summary>
        /// <returns>bool</returns>
        private bool ValidateData()
        {
            // Checks five ladder inputs in a fixed order and stops at the first one that is empty
            // or outside its MinValue..MaxValue. It shows the localized range message with those
            // bounds and focuses that control. It returns true only if all pass.
            bool retValue = false;
            int minValue;
            int maxValue;

            // Convert.ToUInt32 throws on non-numeric or negative text instead of failing the
            // check, so only empty and out-of-range numbers reach the message.
            if (string.IsNullOrEmpty(intInputNoOfLadderColumns.Text) || (Convert.ToUInt32(intInputNoOfLadderColumns.Text) < intInputNoOfLadderColumns.MinValue) || (Convert.ToUInt32(intInputNoOfLadderColumns.Text) > intInputNoOfLadderColumns.MaxValue))
            {
                minValue = intInputNoOfLadderColumns.MinValue;
                maxValue = intInputNoOfLadderColumns.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputNoOfLadderColumns.Focus();
            }
            else if (string.IsNullOrEmpty(intInputCoilHeight.Text) || (Convert.ToUInt32(intInputCoilHeight.Text) < intInputCoilHeight.MinValue) || (Convert.ToUInt32(intInputCoilHeight.Text) > intInputCoilHeight.MaxValue))
            {
                minValue = intInputCoilHeight.MinValue;
                maxValue = intInputCoilHeight.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputCoilHeight.Focus();
            }
            else if (string.IsNullOrEmpty(intInputCoilWidth.Text) || (Convert.ToUInt32(intInputCoilWidth.Text) < intInputCoilWidth.MinValue) || (Convert.ToUInt32(intInputCoilWidth.Text) > intInputCoilWidth.MaxValue))
            {
                minValue = intInputCoilWidth.MinValue;
                maxValue = intInputCoilWidth.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputCoilWidth.Focus();
            }
            else if (string.IsNullOrEmpty(intInputLineWidth.Text) || (Convert.ToUInt32(intInputLineWidth.Text) < intInputLineWidth.MinValue) || (Convert.ToUInt32(intInputLineWidth.Text) > intInputLineWidth.MaxValue))
            {
                minValue = intInputLineWidth.MinValue;
                maxValue = intInputLineWidth.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputLineWidth.Focus();
            }
            else if (string.IsNullOrEmpty(intInputTagCommentLine.Text) || (Convert.ToUInt32(intInputTagCommentLine.Text) < intInputTagCommentLine.MinValue) || (Convert.ToUInt32(intInputTagCommentLine.Text) > intInputTagCommentLine.MaxValue))
            {
                minValue = intInputTagCommentLine.MinValue;
                maxValue = intInputTagCommentLine.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputTagCommentLine.Focus();
            }
            else
            {
                retValue = true;
            }

            return (retValue);
        }
        /// <summary>
        /// SetLadderPreferences
        /// </summary>
        /// <param name="tempLadderPreferences"></param>
        private void SetLadderPreferences(LadderPreferences tempLadderPreferences)
        {
            // Copies one LadderPreferences object into the Ladder page controls; nothing is
            // written back here.
            int rowNumber = 0;

            chkShowRungComment.Checked = tempLadderPreferences.CanDisplayRungComment;
            chkShowRung.Checked = tempLadderPreferences.CanDisplayLadderDiagram;
            // The separator box is checked only when the separator height is exactly 1; any other
            // height shows unchecked.
            chkShowRungSeparator.Checked = tempLadderPreferences.RungSeperatorHeight == 1 ? true : false;
            chkShowRungName.Checked = tempLadderPreferences.CanShowTagName;
            chkShowAllocationNumber.Checked = tempLadderPreferences.CanShowAllocationNumber;
            chkShowMnemonics.Checked = tempLadderPreferences.CanDisplayMnemonics;

            chkFixNoColumns.Checked = tempLadderPreferences.IsRPRFixed;
            // With an unfixed column count, the continuous-rung option is hidden and cleared, the
            // column input is disabled, and it is given the DEFAULT_AUTOSAVE_DURATION text.
            if (false == chkFixNoColumns.Checked)//default state
            {
                chkShowRungContinuously.Visible = false;
                chkShowRungContinuously.Checked = false;
                intInputNoOfLadderColumns.Enabled = false;
                intInputNoOfLadderColumns.Text = DEFAULT_AUTOSAVE_DURATION.ToString();
            }
            else
            {
                chkShowRungContinuously.Checked = tempLadderPreferences.CanShowContinuousRung;
                intInputNoOfLadderColumns.Enabled = true;
            }

            //set columns        

            rowNumber = tempLadderPreferences.RPRColumnNo;
            // The stored count is clamped to 9..20 for display: 5 becomes 9, 25 becomes 20, 12
            // stays 12. The stored preference itself is not changed.
            if (9 > rowNumber)
            {
                rowNumber = 9;
            }
            else if (20 < rowNumber)
            {
                rowNumber = 20;
            }
            else
            {
                rowNumber = tempLadderPreferences.RPRColumnNo;
            }
            // The clamped value replaces the input text only when the column count is fixed.
            if (true == chkFixNoColumns.Checked)
            {
                intInputNoOfLadderColumns.Text = rowNumber.ToString();
            }

            //coil width ,height
            intInputCoilWidth.Text = tempLadderPreferences.CoilWidth.ToString();
            // Sizes are shown as plain numbers, and ValidateData later checks them against each
            // input's range.
            intInputCoilHeight.Text = tempLadderPreferences.CoilHeight.ToString();
            intInputLineWidth.Text = tempLadderPreferences.LadderLineWidth.ToString();
            intInputTagCommentLine.Text = tempLadderPreferences.CommentLinesPerCoil.ToString();

            //Ladder Colors
            colorPickerRungLine.SelectedColor = tempLadderPreferences.LadderLineColor;
            // Colors are copied one-to-one from the preferences, except the background color and
            // the tag-name column state, which come from GlobalObjects and windLDROptionsData
            // instead.
            colorPickerRungLineNumbers.SelectedColor = tempLadderPreferences.LineNumberColor;
            colorPickerCoilText.SelectedColor = tempLadderPreferences.CoilNameColor;
            colorPickerMonitoredValue.SelectedColor = tempLadderPreferences.MonitoredValueColor;
            colorPickerRungNumber.SelectedColor = tempLadderPreferences.RungIndexColor;
            colorPickerCursorBorder.SelectedColor = tempLadderPreferences.CursorBorderColor;
            colorPickerCursorBack.SelectedColor = tempLadderPreferences.CursorBackColor;
            colorPickerDeviceAddress.SelectedColor = tempLadderPreferences.TagColor;
            colorPickerHighlightMonitor.SelectedColor = tempLadderPreferences.HighlightMonitorColor;
            colorPickerHighlightOnlineEdit.SelectedColor = tempLadderPreferences.HighlightOnlineEditColor;
            colorPickerHighlightSimulation.SelectedColor = tempLadderPreferences.HighlightSimulationColor;
            colorPickerBackgroundColor.SelectedColor = GlobalObjects.BackgroundColor;

            //Hide TagName Column in TagEditor
            chkHideTagEditorColumn.Checked = windLDROptionsData.IsTagNameColumnHidden;
            chkDisableIME.Checked = tempLadderPreferences.IsIMEDisabled;

            //Enable Email And Hostname Validation
            chkHostNameValidation.Checked = tempLadderPreferences.IsHostNameValidationChecked;
            chkEmailValidation.Checked = tempLadderPreferences.IsEmailValidationChecked;
        }
        #region FBD Preferences
        /// <summary>
        /// On the FBD tab, Alt+H and Alt+V move focus to the horizontal and vertical grid inputs
        /// and report the key as handled. On other tabs, F1 opens help through
        /// WindLDROptions_HelpButtonClicked with null arguments; F1 on the FBD tab goes to the base
        /// class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.tabFBDPreference.IsSelected)
            {
                switch (keyData)
                {
                    case (Keys.Alt | Keys.H):
                        {
                            this.integerInputHorizontal.Select();
                            return true;
                        }
                    case (Keys.Alt | Keys.V):
                        {
                            this.integerInputVerticle.Select();
                            return true;
                        }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                if (keyData == Keys.F1)
                {
                    WindLDROptions_HelpButtonClicked(null, null);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            
        }
        /// <summary>
        /// To Intialise slider controls range.
        /// </summary>
        private void InitGridRange()
        {
            // Each label shows its input's range through a localized format that falls back to
            // "{0}-{1}"; a minimum of 5 and a maximum of 100 would show "5-100".
            const string GridRangeToken = "GRID_RANGE_0";

            string format = xmlResourceManager.GetMLString(GridRangeToken, "{0}-{1}");
            string s = string.Format(format, integerInputHorizontal.MinValue.ToString(),  integerInputHorizontal.MaxValue.ToString());
            labelX21.Text = s;
            s = string.Format(format, integerInputVerticle.MinValue.ToString(),integerInputVerticle.MaxValue.ToString());
            labelX22.Text = s;
        }

        /// <summary>
        /// Only the FBD navigation button stays checked, and index 5 must match the FBD page's
        /// position in tbcMain.
        /// </summary>
        private void btnFBDPreference_Click(object sender, EventArgs e)
        {
            btnGeneral.Checked = false;
            btnSave.Checked = false;
            btnCustomize.Checked = false;
            btnResources.Checked = false;
            btnLadderPreferences.Checked = false;
            btnFBDPreference.Checked = true;
            tbcMain.SelectedTabIndex = 5;
        }
        private void LoadFbdPreferences()
        {
            // This reads the static FbdPreferences, the same object UpdateFbdPreferenceToIni
            // fills, so loading after an update shows the updated values.
            Globals.Globals.WindLDROptions.FBDPreferences tempFbdPreference = WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences;
            ShowTextDisplaySettingsFromIni(tempFbdPreference);
            ShowColorSettingsFromIni    (tempFbdPreference);
            ShowGridSettingsFromIni(tempFbdPreference);
        }
        private void ShowTextDisplaySettingsFromIni(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            checkBoxFbdShowComment.Checked = fbdPreference.ShowComment;
            checkBoxFBDShowTag.Checked = fbdPreference.ShowFBDTagName;
        }
        private void ShowColorSettingsFromIni(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            colorPickerFBDBackGround.SelectedColor = fbdPreference.EditorBackGroundColor;
            colorPickerFbdComment.SelectedColor = fbdPreference.CommentColor;
            colorPickerFbdDeviceAddr.SelectedColor = fbdPreference.DeviceAddressColor;
            colorPickerFbdText.SelectedColor = fbdPreference.TextColor;
            colorPickerFunctionBlock.SelectedColor = fbdPreference.FunctionBlockColor;
            colorPickerFbdTerminals.SelectedColor = fbdPreference.TerminalsColor;

        }
        private void ShowGridSettingsFromIni(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            integerInputHorizontal.Value = fbdPreference.GridSize.Width;
            integerInputVerticle.Value = fbdPreference.GridSize.Height;
            colorPickerButtonGridColor.SelectedColor = fbdPreference.GridColor;
            // Only one of the three style boxes is set here, and any style other than Dot or Line
            // checks None; the other boxes are not cleared by this method.
            if (fbdPreference.GridStyle == GridStyle.Dot)
            {
                checkBoxDot.Checked = true;
            }
            else if (fbdPreference.GridStyle == GridStyle.Line)
            {
                checkBoxLine.Checked = true;
            }
            else
            {
                checkBoxNone.Checked = true;
            }
        }

        private void UpdateFbdPreferenceToIni(INIFile windLDRIniFile)
        {
            // The order matters: control values go into the shared FBD preferences first, then
            // those preferences are written to the INI file, then the FBD graphics settings
            // refresh from them.
            Globals.Globals.WindLDROptions.FBDPreferences tempFbdPreference = WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences;
            UpdateDisplayText(tempFbdPreference);
            UpdateColorSettings(tempFbdPreference);
            UpdateGridSettings(tempFbdPreference);
            WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.WriteIniSettings(windLDRIniFile);
            FBDGraphicsSettings.Settings.UpateAllProperties();
        }
        private void UpdateDisplayText(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            fbdPreference.ShowComment = checkBoxFbdShowComment.Checked;
            fbdPreference.ShowFBDTagName = checkBoxFBDShowTag.Checked;
        }
        private void UpdateColorSettings(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            fbdPreference.EditorBackGroundColor = colorPickerFBDBackGround.SelectedColor;
            fbdPreference.CommentColor = colorPickerFbdComment.SelectedColor;
            fbdPreference.DeviceAddressColor = colorPickerFbdDeviceAddr.SelectedColor;
            fbdPreference.TextColor = colorPickerFbdText.SelectedColor;
            fbdPreference.FunctionBlockColor = colorPickerFunctionBlock.SelectedColor;
            fbdPreference.TerminalsColor = colorPickerFbdTerminals.SelectedColor;
        }
        private void UpdateGridSettings(Globals.Globals.WindLDROptions.FBDPreferences fbdPreference)
        {
            fbdPreference.GridColor = colorPickerButtonGridColor.SelectedColor;
            // None takes priority over Dot and Dot over Line; None is stored as GridStyle.Plane,
            // and if no box is checked the style becomes Line.
            fbdPreference.GridStyle = checkBoxNone.Checked ? GridStyle.Plane : (checkBoxDot.Checked ? GridStyle.Dot : GridStyle.Line);
            // The horizontal input becomes the grid width and the vertical input the grid height.
            fbdPreference.GridSize = new Size(integerInputHorizontal.Value, integerInputVerticle.Value);
        }
        private void btnFbdDefSettings_Click(object sender, EventArgs e)
        {
            // Defaults change only the FBD controls; nothing is stored until
            // UpdateFbdPreferenceToIni runs.
            SetDisplayTextDefaultValue();
            SetColorSettingDefValue();
            SetGridSettingsDefaultValue();
        }
        private void SetColorSettingDefValue()
        {
            // The defaults are fixed ARGB values written as signed integers; the same value is
            // used for the device address, text and grid colors.
            colorPickerFBDBackGround.SelectedColor = Color.FromArgb(-2694932);
            colorPickerFbdComment.SelectedColor = Color.FromArgb(-16775739);
            colorPickerFbdDeviceAddr.SelectedColor = Color.FromArgb(-16777216);
            colorPickerFbdText.SelectedColor = Color.FromArgb(-16777216);
            colorPickerFunctionBlock.SelectedColor = Color.FromArgb(-3539053);
            colorPickerFbdTerminals.SelectedColor = Color.FromArgb(-877);
        }

        private void SetDisplayTextDefaultValue()
        {
            checkBoxFbdShowComment.Checked = true;
            checkBoxFBDShowTag.Checked = true;
        }
        private void SetGridSettingsDefaultValue()
        {
            colorPickerButtonGridColor.SelectedColor = Color.FromArgb(-16777216);
            // All three style boxes are set explicitly so only None stays checked, and the grid
            // defaults to 20 by 20.
            checkBoxDot.Checked = false;
            checkBoxLine.Checked = false;
            checkBoxNone.Checked = true;
            integerInputHorizontal.Value = 20;
            integerInputVerticle.Value = 20;

        }
        #endregion
        #region Factory Reset
        /// <summary>
        /// Writes the flag.
        /// </summary>
        private void FactoryResetIniFlagWriting()
        {
            // Asks with Yes/No/Cancel, and only Yes continues. The method restores no option
            // values itself; it writes FactoryReset=1 under Display in the INI file from
            // INICollection and closes the dialog. Missing files or any exception lead to
            // ReInstallApplicationError, and an exception's message is also written to the
            // console.
            try
            {
                string setLayoutMsg = xmlResourceManager.GetMLString("FACTORY_RESET_0");
                string setLayoutCaption = xmlResourceManager.GetMLString("WARNING_0", "Warning");
                if (MessageBox.Show(setLayoutMsg, setLayoutCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The out arguments are members of this form, so the resolved paths stay
                    // available after the call.
                    GetIDECTEMPPath(out WindLDRIniFileName, out layoutFile, out layoutFileFolderPath, out userIDEClocation);
                    // Only the INI file and the Layout.xml path under ApplicationPath must exist;
                    // the other two paths are not checked here.
                    if (File.Exists(WindLDRIniFileName) && File.Exists(layoutFileFolderPath))
                    {
                        INIFile updateFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                        updateFile.WriteValue("Display", "FactoryReset", "1");
                        Close();
                    }
                    else
                    {
                        GlobalFunctions.ReInstallApplicationError();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in Factory Reset: " + ex.Message);
                GlobalFunctions.ReInstallApplicationError();
            }
        }

        /// <summary>
        /// Infoms to developer about TALVINIA Temp Path
        /// </summary>
        /// <param name="WindLDRIniFileName">out string WindLDR Ini File Path.</param>
        /// <param name="layoutFile">out string LayoutFile Path.</param>
        private static void GetIDECTEMPPath(out string WindLDRIniFileName, out string layoutFile, out string layoutFileFolderPath, out string userIDEClocation)
        {
            // Builds four paths: WINDLDR.ini under ApplicationPath, the serializer's layout path,
            // Layout.xml under ApplicationPath, and a WINDLDR.ini under the serializer's temp
            // folder.
            WindLDRIniFileName = ConfigurationManager.ApplicationPath + "\\" + "WINDLDR.ini";
            layoutFile = LadderSerialiser.LayoutFilePath;
            // GetFileName keeps only "Layout.xml", which is then appended to ApplicationPath with
            // the platform separator, so this value names a file.
            layoutFileFolderPath = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + Path.GetFileName(ConfigurationManager.ApplicationPath + "\\" + "Layout.xml");
            userIDEClocation = LadderSerialiser.TempFolderPath + "\\" + "WINDLDR.ini";
        }

        /// <summary>
        /// Handles the Click event of the ButtonFactoryReset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            FactoryResetIniFlagWriting();
        }
        #region "Auto Import Comment"

        private void chkAutoCommentImport_Click(object sender, EventArgs e)
        {
            // The three import triggers can be used only while auto-import is checked; their
            // checked states are kept.
            chkNewProject.Enabled = chkAutoCommentImport.Checked;
            chkOpenedUploaded.Enabled = chkAutoCommentImport.Checked;
            chkPlcChanged.Enabled = chkAutoCommentImport.Checked;
        }

        private void chkNewProject_Click(object sender, EventArgs e)
        {
            // Each trigger click writes its checkbox state straight into windLDROptionsData, so
            // the data changes as soon as the box is clicked.
            if (chkNewProject.Checked)
                windLDROptionsData.IsNewprojectCreated = true;
            else
                windLDROptionsData.IsNewprojectCreated = false;
        }

        private void chkPlcChanged_Click(object sender, EventArgs e)
        {
            if (chkPlcChanged.Checked)
                windLDROptionsData.IsPLCChange = true;
            else
                windLDROptionsData.IsPLCChange = false;
        }

        private void chkOpenedUploaded_Click(object sender, EventArgs e)
        {
            if (chkOpenedUploaded.Checked)
                windLDROptionsData.IsProjectOpenedUploaded = true;
            else
                windLDROptionsData.IsProjectOpenedUploaded = false;
        }

        private void lblGeneralTopOptions_Click(object sender, EventArgs e)
        {

        }

        #endregion
        #endregion
        #endregion
    }
}
