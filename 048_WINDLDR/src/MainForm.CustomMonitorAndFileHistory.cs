/*
 * Holds the main window's code for the recent-files menu, the custom monitor menu commands, the
 * ladder font and display controls, undo/redo button states, the quick access toolbar, status bar
 * settings and a few command-line checks. The recent-files list (fileHistoryList) holds up to nine
 * paths and is paired with nine menu buttons. LoadFileHistory fills it from the INI store,
 * AddToFileHistory and the click handler change it, SaveFileHistory writes it back and
 * UpdateFileHistory redraws the buttons. Custom monitor operations put a name on
 * MainController.Instance.CustomMonitorName and then run a numbered file-menu command, reading the
 * name back when a rename changes it. Many methods branch on WNVManager.Default.IsWNV4, which
 * selects a different INI store, different editor modes and different toolbar handling.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Serialization;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;


#endregion

namespace WINDLDR
{
    /// <summary>
    /// Class MainForm.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    /// <seealso cref="WindLDR.CommonInterfaces.IWindLDRServerToWindLDR" />
    /// <seealso cref="WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV" />
    /// <seealso cref="WindOINV4.WCFNetNamedPipeService.IWindLDRServerToSimulator" />
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator

    {
        #region Public Methods

        /// <summary>
        /// Check whether PID instruction present in the program
        /// </summary>
        /// <returns></returns>
        public bool GetNumberOfPIDInstructionINProgram()
        {
            // Check if the current PLC supports PID Monitoring
            if (PLCTypeDependentFunctionality.Instance.SupportsPIDMonitor())
            {
                // Only PLC types that support PID monitoring are searched; otherwise the method
                // falls through to false. Every program in the main program's AllPrograms list is
                // scanned, rung by rung and element by element.
                foreach (var iProgram in mainForm.ScreenManager.GetMainProgram().AllPrograms)
                {
                    foreach (var iRung in iProgram.AllRungs)
                    {
                        // Commented-out rungs are skipped, so a PID coil that sits only in a
                        // disabled rung does not make the result true.
                        if (!iRung.IsRungCommented())
                        {
                            foreach (var irungelement in iRung.RungElementList)
                            {
                                {
                                    // The first element whose coil type is one of these three ends
                                    // the whole search with true. No count is kept, despite the
                                    // method's name, and the remaining rungs are not visited.
                                    if (
                                        irungelement.GetCoilType().Equals(EnumCollection.EnumCoilType.RCoilType) ||
                                        irungelement.GetCoilType().Equals(EnumCollection.EnumCoilType.KD3IT0CoilType) ||
                                        irungelement.GetCoilType().Equals(EnumCollection.EnumCoilType.KD3IT1CoilType))
                                        return true;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when PID monitoring is unsupported, the main program has no programs or
            // rungs, or no uncommented rung holds one of the three coil types.
            return false;
        }


        /// <summary>
        /// Does nothing while the editor is in Ladder mode. In every other mode it hands the file
        /// name over and runs file-menu command 5015.
        /// </summary>
        internal void OpenCustomMonitorDialog(string customFileName)
        {
            if (enumEditorMode != WindLDR.Globals.Enums.EnumEditorMode.Ladder)
            {
                // The name is stored on the shared MainController before the command runs, because
                // this is the only way this code passes it on. Reversing the two lines would run
                // the command with whatever name was stored before.
                MainController.Instance.CustomMonitorName = customFileName;
                MainController.Instance.ExcuteFileMenuCommand(5015);
            }
        }

        internal void OnClickCustomMonitorFileNames(object sender, EventArgs e)
        {

            // The sender must be a ButtonItem whose Tag is non-null, or the cast or ToString
            // throws. Only the part of the tag that GetTextPart returns as RightMostText is used
            // as the monitor name.
            MainController.Instance.CustomMonitorName = GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.RightMostText);
            MainController.Instance.ExcuteFileMenuCommand(5015);
        }

        internal void DeleteCustomMonitorData(String customName)
        {
            // The loop walks the sub-items from the last one down to index 1, so index 0 is never
            // examined. It removes only the first match found from the end. The Contains test
            // matches partial text, so a name like "Mon" also matches an entry whose text contains
            // "Mon2".
            for (int subItemsCount = this.ButtonCustomMonitor.SubItems.Count; subItemsCount > 1; subItemsCount--)
            {
                if (this.ButtonCustomMonitor.SubItems[subItemsCount - 1].Text.Contains(customName))
                {
                    this.ButtonCustomMonitor.SubItems.RemoveAt(subItemsCount - 1);
                    break;
                }
            }
            // Repaints the menu button so the removed entry disappears before the slower command
            // below runs.
            this.ButtonCustomMonitor.Refresh();


            // After the local entry is gone, the name is passed to command 7001.
            // RebuildAllCustomMonitorMenuItems then regenerates the whole custom monitor menu from
            // MainController's data, replacing whatever the loop above left.
            MainController.Instance.CustomMonitorName = customName;
            MainController.Instance.ExcuteFileMenuCommand(7001);
            MainController.Instance.RebuildAllCustomMonitorMenuItems();
        }

        internal void DeleteAllCustomMonitorData()
        {
            // Command 7002 takes no name. The menu entries are then cleared locally, instead of
            // being rebuilt as the single-delete path does.
            MainController.Instance.ExcuteFileMenuCommand(7002);
            ClearCustomMonitorMenuitems();
        }

        internal void RenameCustomMonitorData(String oldCustomName, ref string newCustomName)
        {
            // The old name goes in through CustomMonitorName, and whatever value the command
            // leaves there is returned as the new name.
            MainController.Instance.CustomMonitorName = oldCustomName;
            MainController.Instance.ExcuteFileMenuCommand(7003);
            // If the command leaves CustomMonitorName unchanged, the caller gets the old name back
            // in newCustomName.
            newCustomName = MainController.Instance.CustomMonitorName;
            // The menu is rebuilt after the name is read back, so the rebuilt entries reflect the
            // rename.
            MainController.Instance.RebuildAllCustomMonitorMenuItems();
        }

        internal void ExportCustomMonitorData(String customName)
        {
            // Same hand-over pattern as the other single-name operations: store the name, then run
            // command 7004.
            MainController.Instance.CustomMonitorName = customName;
            MainController.Instance.ExcuteFileMenuCommand(7004);
        }

        internal void ExportAllCustomMonitorData()
        {
            // Command 7005 takes no name, so CustomMonitorName keeps whatever value it had.
            MainController.Instance.ExcuteFileMenuCommand(7005);
        }

        internal void ImportCustomMonitorData()
        {
            // Import runs command 7006 without setting a name. The menu is not rebuilt here.
            MainController.Instance.ExcuteFileMenuCommand(7006);
        }

        #endregion Public Methods

        #region File History

        /// <summary>
        /// Initialize File history list
        /// </summary>
        private void InitializeFileHistoryList()
        {
            // Create a string array with the additional File history names.
            this.fileHistoryButtonItems = new List<ButtonItem>(9);
            // The list starts with nine empty strings, not as an empty list. This keeps index
            // writes such as fileHistoryList[fileNo - 1] in LoadFileHistory in range, and an empty
            // string stands for an unused slot.
            this.fileHistoryList = new List<string>(9);

            ButtonItem fileHistoryItem;
            // Creates nine buttons whose name and text are the slot index "0" to "8". Each button
            // stays hidden until UpdateFileHistory gives it a path. Every call adds another nine
            // items to menuFileMRU and attaches the handlers again.
            for (int item = 0; item < 9; item++)
            {
                this.fileHistoryList.Add(string.Empty);
                fileHistoryItem = new ButtonItem(item.ToString(), item.ToString());
                // The click handler reads the path back from the button's Tag, which
                // UpdateFileHistory sets.
                fileHistoryItem.Click += MenuFileHistory_Click;
                // The tooltip font is reset each time the tooltip's visibility changes, because
                // the tooltip control may be created or shown after the ribbon font is known.
                fileHistoryItem.ToolTipVisibleChanged += item_ToolTipVisibleChanged;
                fileHistoryItem.Visible = false;
                this.fileHistoryButtonItems.Add(fileHistoryItem);
                // Add each file history item to the file menu.
                menuFileMRU.SubItems.Add(fileHistoryItem);
            }
        }

        /// <summary>
        /// To set the file history item tooltip font same as previous UV screen.
        /// </summary>
        /// <param name="sender"> Sender file History menu item</param>
        /// <param name="e"> Mouse entry on the FH menu item.</param>
        void item_ToolTipVisibleChanged(object sender, EventArgs e)
        {
            (((ButtonItem)sender).ToolTipControl).Font = ribbonMain.Font;
        }


        /// <summary>
        /// This method reads the AUTO Comment Import for SIDI from the INI file.
        /// </summary>
        private void LoadAutoCommentImportSettingsFromINI()
        {
            // Read Auto Comment Import state if AutoCommentImport From SDR/SIR should be done or not.
            WindLDROptionsData.Instance.IsAutocommentimportSIDI = ((windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImportForSDRSIR", 1) == 1) ? true : false);
            // Read Auto Comment Import state if new project is created should be done or not.
            WindLDROptionsData.Instance.IsNewprojectCreated = ((windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_NewProject", 1) == 1) ? true : false);
            // Read Auto Comment Import state when a program / Firmware project is opened or uploaded.
            WindLDROptionsData.Instance.IsProjectOpenedUploaded = ((windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", 1) == 1) ? true : false);
            // Read Auto Comment Import state when it is Model Change.
            WindLDROptionsData.Instance.IsPLCChange = ((windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", 1) == 1) ? true : false);
        }

        /// <summary>
        /// This method reads the file history paths from the ini file.
        /// </summary>
        private void LoadFileHistory()
        {
            // Rebuilds the nine empty slots and buttons before reading, so the indexes written
            // below always exist.
            this.InitializeFileHistoryList();
            // fileNo runs from 1 to 9, giving the keys FILE01 through FILE09.
            for (int fileNo = 1; fileNo <= 9; fileNo++)
            {
                string filePath;
                // The WNV4 mode reads from NV4PREFERENCES.INI through ConfigurationDataBase.
                // Otherwise the values come from this form's windLDRIniFile. Both use the "File"
                // section and the same key names.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    filePath = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI",
                        "File",
                        "FILE0" + fileNo, string.Empty);
                }
                else
                {
                    filePath = this.windLDRIniFile.ReadValue("File", "FILE0" + fileNo.ToString(), string.Empty);
                }

                // The first empty entry stops loading. For example, if FILE01 and FILE02 hold
                // paths, FILE03 is empty and FILE04 holds a path, only two paths are loaded and
                // FILE04 is ignored.
                if (filePath.Equals(string.Empty))
                {
                    break;
                }

                // Slot fileNo - 1 receives the path, so FILE01 fills index 0, which becomes the
                // top menu entry.
                this.fileHistoryList[fileNo - 1] = filePath;
            }

            // Redraws all nine buttons, which shows the filled slots and hides the empty ones.
            this.UpdateFileHistory();
        }



        #endregion

        #region Input Format

        /// <summary>
        /// Initializes the enabled/disabled state caption of Ladder Menu items
        /// </summary>
        private void InitializeLadderPreferances()
        {
            // Skips everything when no main program is loaded, leaving the controls as they were.
            if (ScreenManager.GetMainProgram() != null)
            {
                // These three checkboxes take their values straight from the stored ladder
                // preferences. Event handlers are not detached here, unlike in
                // UpdateLadderPreferencesOnMainForm.
                this.ChkTagName.Checked = WindLDROptionsData.LadderPreferences.CanShowTagName;
                this.ChkAllocationNo.Checked = WindLDROptionsData.LadderPreferences.CanShowAllocationNumber;
                this.ChkMnemonics.Checked = WindLDROptionsData.LadderPreferences.CanDisplayMnemonics;
                this.IntInputLineWidth.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.LadderLineWidth);

                // The stored column count is applied only when it is not below the control's
                // MinValue. A smaller stored value leaves the control showing its previous value
                // instead of being assigned out of range.
                if (WindLDROptionsData.LadderPreferences.RPRColumnNo >= Convert.ToInt32(this.IntInputNoOfColumns.MinValue))
                {
                    this.IntInputNoOfColumns.Value = WindLDROptionsData.LadderPreferences.RPRColumnNo;
                }

                //To set the commentated line count.
                this.IntInputCommentLines.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.CommentLinesPerCoil);
            }
        }

        private void ChangeColor(LabelItem labelItem, Color color)
        {
            // Runs on the UI thread because SetBackColor calls it through Invoke.
            labelItem.BackColor = color;
        }

        private void SetBackColor(LabelItem labelItem, Color color)
        {
            // Returns early when the color already matches, which avoids a blocking cross-thread
            // Invoke for a change that would do nothing.
            if (labelItem.BackColor == color)
            {
                return;
            }

            SetToolStripItemColorCallback d = new SetToolStripItemColorCallback(ChangeColor);
            // Control.Invoke runs ChangeColor on the thread that owns the form and waits until it
            // finishes, so callers on worker threads can use this method.
            this.Invoke(d, new object[] { labelItem, color });
        }

        /// <summary>
        /// Sets the connection picture.
        /// </summary>
        /// <param name="isError">Invalid connection</param>
        public void SetPicture(bool isError)
        {
            // Public entry point that forwards to SetPic, which does the thread marshalling.
            SetPic(isError);
        }

        private void SetPic(bool isError)
        {
            SetToolStripConnectionImageCallback d = new SetToolStripConnectionImageCallback(ChangeConnectionImage);
            // The bool is passed as the single delegate argument. Invoke blocks the calling thread
            // until ChangeConnectionImage has run on the UI thread.
            this.Invoke(d, isError);
        }

        /// <summary>
        /// Changes the connection image.
        /// </summary>
        /// <param name="isError">Invalid connection or installed, but device was not found</param>
        private void ChangeConnectionImage(bool isError)
        {
            // isConnectionImageShown records which image is currently shown, so the image is
            // replaced only when the state flips. For example, two error calls in a row set the
            // disconnect image once, and the next non-error call switches back to connect.
            if (isError && isConnectionImageShown)
            {
                MainForm.mainForm.pictureBox1.Image = Properties.Resources.disconnect;
                isConnectionImageShown = false;
            }
            else if (!isError && !isConnectionImageShown)
            {
                MainForm.mainForm.pictureBox1.Image = Properties.Resources.connect;
                isConnectionImageShown = true;
            }
            // Refreshes on every call, even when no image was swapped.
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Method to Get the font item
        /// </summary>
        /// <returns></returns>
        private Font GetCurrentSelectedFontSettings()
        {
            // Null means no font has been built yet. It is replaced by the stored rung font at the
            // end if it is still null.
            Font selectedFontItem = null;

            //By default Font style will be Regular.
            FontStyle currentFontStyle = FontStyle.Regular;

            // Each checked style is ORed with defaultStyleForSelectedFont and with the styles
            // gathered so far. For example, with a default of Regular and both Bold and Italic
            // checked, the result is Bold | Italic. When nothing is checked, the style stays
            // Regular and the default style is not added.
            if (this.ButtonFontBold.Checked)
            {
                currentFontStyle = this.defaultStyleForSelectedFont | FontStyle.Bold;
            }

            if (this.ButtonFontItalic.Checked)
            {
                currentFontStyle = this.defaultStyleForSelectedFont | currentFontStyle | FontStyle.Italic;
            }

            if (this.ButtonFontUnderline.Checked)
            {
                currentFontStyle = this.defaultStyleForSelectedFont | currentFontStyle | FontStyle.Underline;
            }

            // A font is built only when both combo boxes have a non-empty selection. Otherwise the
            // method falls back to the stored rung font.
            if ((this.CmbFontName.SelectedItem != null)
                 && (this.CmbFontSize.SelectedItem != null)
                 && (!this.CmbFontName.SelectedItem.ToString().Equals(string.Empty))
                 && (!this.CmbFontSize.SelectedItem.ToString().Equals(string.Empty)))
            {
                // Any exception from FontFamily, Font or Convert.ToSingle is swallowed and leaves
                // selectedFontItem null, which triggers the fallback below.
                try
                {
                    //To check whether Bold/Italic/Bold Italic style is Applicable to selected font family.
                    if (!(new FontFamily(this.CmbFontName.SelectedItem.ToString()).IsStyleAvailable(currentFontStyle)))
                    {
                        //If Bold/Italic/Bold Italic style is not Applicable to selected font family, set default font style to Selected Font family.
                        currentFontStyle = this.defaultStyleForSelectedFont;
                    }

                    // The size text is parsed with Convert.ToSingle using the current culture, and
                    // the font is created in points. For example, "10" gives a 10-point font in
                    // the chosen family and style.
                    selectedFontItem = new Font(this.CmbFontName.SelectedItem.ToString(),
                                                Convert.ToSingle(this.CmbFontSize.SelectedItem.ToString()),
                                                currentFontStyle,
                                                GraphicsUnit.Point);
                }
                catch
                {
                }
            }
            // Covers both an empty combo selection and a font that failed to build. The stored
            // RungFont object itself is returned, not a copy.
            if (selectedFontItem == null)
            {
                selectedFontItem = WindLDROptionsData.LadderPreferences.RungFont;
            }

            return selectedFontItem;
        }

        /// <summary>
        /// Method to Get the default font style for selected font family.
        /// </summary>
        /// <param name="fontFamilyName">Name of the font family.</param>
        private void GetDefaultStyleForSelectedFont(string fontFamilyName)
        {
            // The FontFamily constructor throws ArgumentException for a name that is not
            // installed, and nothing here catches it.
            FontFamily fontFamilyObject = new FontFamily(fontFamilyName);

            // Prefers Regular, then Italic, then Bold. If the family offers none of these,
            // defaultStyleForSelectedFont keeps its earlier value.
            if (fontFamilyObject.IsStyleAvailable(System.Drawing.FontStyle.Regular))
            {
                this.defaultStyleForSelectedFont = FontStyle.Regular;
            }
            else if (fontFamilyObject.IsStyleAvailable(System.Drawing.FontStyle.Italic))
            {
                this.defaultStyleForSelectedFont = FontStyle.Italic;
            }
            else if (fontFamilyObject.IsStyleAvailable(System.Drawing.FontStyle.Bold))
            {
                this.defaultStyleForSelectedFont = FontStyle.Bold;
            }
        }

        #endregion

        #region Ladder Preferences

        /// <summary>
        /// To update FBD Preferences on Main Form.
        /// </summary>
        public void UpdateFBDPreferencesOnMainForm()
        {
            // The tag-name checkbox follows the FBD preference in an FBD program and the ladder
            // preference otherwise.
            if (GlobalFunctions.IsFBDProgram())
            {
                this.ChkTagName.Checked = WindLDROptionsData.FbdPreferences.ShowFBDTagName;
            }
            else
            {
                this.ChkTagName.Checked = WindLDROptionsData.LadderPreferences.CanShowTagName;
            }
            // The mnemonics checkbox always takes the FBD ShowComment value, even when the program
            // is ladder.
            this.ChkMnemonics.Checked = WindLDROptionsData.FbdPreferences.ShowComment;
        }

        /// <summary>
        /// To update Ladder Preferences on Main Form.
        /// </summary>
        public void UpdateLadderPreferencesOnMainForm()
        {
            // Holds the shared preferences object, so every value below comes from the same
            // source.
            LadderPreferences ladderPref = WindLDROptionsData.LadderPreferences;

            // Every change handler is detached first, so the programmatic updates below do not
            // fire the handlers and write the same values back into the preferences. The list must
            // match the reattach block at the end. A handler detached here but not reattached
            // there would stop responding to the user.
            this.CmbFontName.Click -= this.cmbFontName_Click;
            this.CmbFontSize.Click -= this.LadderFontParameters_Changed;
            this.ButtonFontBold.Click -= this.btnFontBold_Click;
            this.ButtonFontItalic.Click -= this.btnFontItalic_Click;
            this.ButtonFontUnderline.Click -= this.btnFontUnderline_Click;
            this.ChkTagName.CheckedChanged -= this.cbxTagName_CheckedChanged;
            this.ChkAllocationNo.CheckedChanged -= this.cbxAllocationNo_CheckedChanged;
            this.ChkMnemonics.CheckedChanged -= this.cbxMnemonics_CheckedChanged;
            this.IntInputNoOfColumns.ValueChanged -= this.nudNoOfColumns_ValueChanged;
            this.IntInputLineWidth.ValueChanged -= this.nudLineWidth_ValueChanged;
            this.IntInputCommentLines.ValueChanged -= this.nudCommentLines_ValueChanged;

            // When a font name is already selected and its text differs from the rung font's
            // family name, both combo boxes are moved to the stored font.
            if (this.CmbFontName.SelectedItem != null)
            {
                if (!ladderPref.RungFont.FontFamily.Name.Equals(this.CmbFontName.SelectedItem.ToString()))
                {
                    // FindStringExact returns -1 when no item matches, and assigning -1 clears the
                    // selection.
                    this.CmbFontName.SelectedIndex = (CmbFontName.ComboBoxEx.FindStringExact(ladderPref.RungFont.Name));
                    this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(ladderPref.RungFont.Size.ToString()));
                }
            }
            else
            {
                // With nothing selected, the loop walks the font list. It builds a font for each
                // family that supports the stored style and stops at the first one whose Name
                // equals the rung font's name.
                int selectedIndex = 0;
                FontStyle fontStyle = ladderPref.RungFont.Style;

                for (selectedIndex = 0; selectedIndex < this.CmbFontName.Items.Count; selectedIndex++)
                {
                    Font fontItem = null;
                    //To check whether Bold/Italic/Bold Italic style is Applicable to selected font family.
                    if ((new FontFamily(this.CmbFontName.Items[selectedIndex].ToString())).IsStyleAvailable(fontStyle))
                    {
                        // The size makes a round trip through a string into Convert.ToSingle. The
                        // style is the rung font's own style, not the one from the toolbar
                        // buttons.
                        fontItem = new Font(this.CmbFontName.Items[selectedIndex].ToString(),
                                            Convert.ToSingle(ladderPref.RungFont.Size.ToString()),
                                            fontStyle);
                    }

                    if ((fontItem != null) && fontItem.Name.Equals(ladderPref.RungFont.Name))
                    {
                        break;
                    }
                }

                // selectedIndex holds the position where the loop stopped.
                this.CmbFontName.SelectedIndex = selectedIndex;
                this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(ladderPref.RungFont.Size.ToString()));
            }

            // The size combo is corrected only when its value differs from the stored size. The
            // lookup uses the rounded size: for example, 9.75 becomes 10, and 10.5 becomes 10
            // because Math.Round rounds halves to the even number.
            if (this.CmbFontSize.SelectedItem != null)
            {
                if (ladderPref.RungFont.Size != Convert.ToSingle(this.CmbFontSize.SelectedItem.ToString()))
                {
                    this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(Math.Round(ladderPref.RungFont.Size).ToString()));
                }
            }
            else
            {
                // With no size selected, the rounded stored size is looked up the same way.
                this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(Math.Round(ladderPref.RungFont.Size).ToString()));
            }

            // The three style buttons mirror the stored font's bold, italic and underline flags.
            this.ButtonFontBold.Checked = ladderPref.RungFont.Bold;
            this.ButtonFontItalic.Checked = ladderPref.RungFont.Italic;
            this.ButtonFontUnderline.Checked = ladderPref.RungFont.Underline;

            // A fixed column setting shows the stored column count. When the setting is not fixed,
            // the control shows 10.
            if (ladderPref.IsRPRFixed)
            {
                this.IntInputNoOfColumns.Value = ladderPref.RPRColumnNo;
            }
            else
            {
                this.IntInputNoOfColumns.Value = 10;
            }

            // The line width and comment-line controls are written only when they differ from the
            // stored values.
            if (this.IntInputLineWidth.Value != ladderPref.LadderLineWidth)
            {
                this.IntInputLineWidth.Value = Convert.ToInt32(ladderPref.LadderLineWidth);
            }

            if (this.IntInputCommentLines.Value != ladderPref.CommentLinesPerCoil)
            {
                this.IntInputCommentLines.Value = Convert.ToInt32(ladderPref.CommentLinesPerCoil);
            }


            // The mnemonics checkbox follows the ladder preference for ladder programs and the FBD
            // ShowComment preference for FBD programs.
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                if (this.ChkMnemonics.Checked != ladderPref.CanDisplayMnemonics)
                {
                    this.ChkMnemonics.Checked = ladderPref.CanDisplayMnemonics;
                }
            }
            else
            {
                if (this.ChkMnemonics.Checked != WindLDROptionsData.FbdPreferences.ShowComment)
                {
                    this.ChkMnemonics.Checked = WindLDROptionsData.FbdPreferences.ShowComment;
                }
            }

            // The tag-name checkbox is set to the opposite of the allocation-number setting, so
            // exactly one of the two boxes ends up checked.
            if (this.ChkTagName.Checked != !ladderPref.CanShowAllocationNumber)
            {
                this.ChkTagName.Checked = !ladderPref.CanShowAllocationNumber;
            }

            if (this.ChkAllocationNo.Checked != ladderPref.CanShowAllocationNumber)
            {
                this.ChkAllocationNo.Checked = ladderPref.CanShowAllocationNumber;
            }

            // Enables the column input only when the column setting is fixed. This runs while the
            // handlers are still detached.
            EnabledisableColumnButton();

            // Reattaches the same handlers, in the same order, that were detached at the start.
            this.CmbFontName.Click += this.cmbFontName_Click;
            this.CmbFontSize.Click += this.LadderFontParameters_Changed;
            this.ButtonFontBold.Click += this.btnFontBold_Click;
            this.ButtonFontItalic.Click += this.btnFontItalic_Click;
            this.ButtonFontUnderline.Click += this.btnFontUnderline_Click;
            this.ChkTagName.CheckedChanged += this.cbxTagName_CheckedChanged;
            this.ChkAllocationNo.CheckedChanged += this.cbxAllocationNo_CheckedChanged;
            this.ChkMnemonics.CheckedChanged += this.cbxMnemonics_CheckedChanged;
            this.IntInputNoOfColumns.ValueChanged += this.nudNoOfColumns_ValueChanged;
            this.IntInputLineWidth.ValueChanged += this.nudLineWidth_ValueChanged;
            this.IntInputCommentLines.ValueChanged += this.nudCommentLines_ValueChanged;
        }

        /// <summary>
        /// To update Ladder Preference - No Of Columns.
        /// </summary>
        public void EnabledisableColumnButton()
        {
            LadderPreferences ladderPref = WindLDROptionsData.LadderPreferences;
            // The column count can be edited only when IsRPRFixed is true.
            this.IntInputNoOfColumns.Enabled = ladderPref.IsRPRFixed;
        }

        #endregion


        #region Undo/ Redo

        /// <summary>
        /// Enables the disable undo redo tool strip button.
        /// </summary>
        /// <param name="stack">The stack.</param>
        /// <param name="buttonUndoRedo">The button undo redo.</param>
        private void EnableDisableUndoRedoToolStripButton(WindLDR.CommonInterfaces.RungManagement.IStack stack, ButtonItem buttonUndoRedo)
        {
            // The WNV4 mode allows undo/redo in the Ladder and FBD editors, while the other mode
            // allows it in Ladder and Simulation. Any other editor mode disables the button.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                if (EditorMode == EnumEditorMode.Ladder || EditorMode == EnumEditorMode.FBD)
                {
                    // The button is enabled only when the stack exists and holds at least one
                    // entry. A null stack counts as empty.
                    var isStackEnabled = (stack != null && stack.GetSizeOfStack() > 0);
                    buttonUndoRedo.Enabled = isStackEnabled;
                }
                else
                {
                    buttonUndoRedo.Enabled = false;
                }
                return;
            }

            // Same rule as the WNV4 branch, but checked against the Ladder and Simulation modes.
            if (EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Ladder || EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation)
            {
                bool enableButton = stack != null && stack.GetSizeOfStack() > 0;
                buttonUndoRedo.Enabled = enableButton;
            }
            else
            {
                buttonUndoRedo.Enabled = false;

            }

        }

        #endregion


        #region Statusbar State

        /// <summary>
        /// This method loads the state of the statusbar toggle buttons from the ini file.
        /// </summary>
        private void LoadStatusbarStateFromINI()
        {
            // A new dictionary replaces any earlier one on each call. Each of the 24 keys is read
            // from the StatusBarState section and defaults to true, so a missing INI entry shows
            // that status bar item. Each key is listed once because Dictionary.Add throws on a
            // duplicate key.
            statusbarDictionary = new Dictionary<string, bool>();
            statusbarDictionary.Add("btnStbrPLCSelection", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrPLCSelection", true));
            statusbarDictionary.Add("btnStbrCommunicationSettings", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrCommunicationSettings", true));
            statusbarDictionary.Add("btnStbrNetworkSettings", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrNetworkSettings", true));
            statusbarDictionary.Add("lblStbrMode", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrMode", true));
            statusbarDictionary.Add("btnStbrMonitorNotation", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrMonitorNotation", true));
            statusbarDictionary.Add("btnStbrRunStopStatus", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrRunStopStatus", true));
            statusbarDictionary.Add("btnStbrTimerCounterChangeStatus", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrTimerCounterChangeStatus", true));
            statusbarDictionary.Add("btnStbrPLCGeneralAndError", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrPLCGeneralAndError", true));
            statusbarDictionary.Add("lblStbrPowerLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrPowerLED", true));
            statusbarDictionary.Add("lblStbrRunLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrRunLED", true));
            statusbarDictionary.Add("lblStbrErrLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrErrLED", true));
            statusbarDictionary.Add("lblStbrStatLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrStatLED", true));
            statusbarDictionary.Add("lblStbrSDLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrSDLED", true));
            statusbarDictionary.Add("lblStbrBATLED", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrBATLED", true));
            statusbarDictionary.Add("lblStbrRungPosition", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrRungPosition", true));
            statusbarDictionary.Add("lblStbrLinePosition", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrLinePosition", true));
            statusbarDictionary.Add("lblStbrColumnPosition", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrColumnPosition", true));
            statusbarDictionary.Add("lblStbrProgramSize", this.windLDRIniFile.ReadValue("StatusBarState", "lblStbrProgramSize", true));
            statusbarDictionary.Add("btnMenuSnapToGrid", this.windLDRIniFile.ReadValue("StatusBarState", "btnMenuSnapToGrid", true));
            statusbarDictionary.Add("btnMenuGridSettings", this.windLDRIniFile.ReadValue("StatusBarState", "btnMenuGridSettings", true));
            statusbarDictionary.Add("btnStbrStatusbarZoom", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrStatusbarZoom", true));
            statusbarDictionary.Add("btnStbrZoomSlider", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbrZoomSlider", true));
            statusbarDictionary.Add("btnStbForceIO", this.windLDRIniFile.ReadValue("StatusBarState", "btnStbForceIO", true));
            statusbarDictionary.Add("btnMenuSetPageBoundryDisplay", this.windLDRIniFile.ReadValue("StatusBarState", "btnMenuSetPageBoundryDisplay", true));
        }
        #endregion


        #region Apllication Menu Commands and Tooltip

        #endregion

    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.FileHistory.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using DevComponents.DotNetBar;
    using WindLDR.CommonClasses;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.MessageHandler;
    using WINDLDR.NV3UserControls.Home;
    using WINDLDR.NV3UserControls.Online;
    using WindLDR.TagManager;
    using WindOINV3;
    using WindOINV3.Common;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;
    using WindOINV3.ProjectDB;
    using WindOINV4.CommonDialog;
    using WindOINV4.MonitorManager;
    using WindOINV4.NV4Converter;
    using WindOINV4.SerializationNV3Ver578;
    using WindOINV4.TagManager;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV4.WindLDRManager;
    using Application = System.Windows.Forms.Application;
    using MessageBox = System.Windows.Forms.MessageBox;
    using Size = System.Drawing.Size;

    partial class MainForm
    {
        private void UpdateFileHistory()
        {
            // The underlined font draws the slot digit and is disposed after all nine slots are
            // drawn.
            var underlinedFont = new Font(ribbonMain.Font, FontStyle.Underline);
            // Always draws nine slots. If the list has fewer entries, the missing slots get an
            // empty name and are hidden below.
            for (int i = 0; i < 9; i++)
            {
                var fileName = string.Empty;
                if (i < fileHistoryList.Count)
                {
                    fileName = fileHistoryList[i];
                }

                // Each button gets a new bitmap that is maxButtonItemWidth wide and one
                // ribbon-font line tall, with an alpha channel.
                var menuItemBackgroundBitmap = new Bitmap(maxButtonItemWidth, ribbonMain.Font.Height, PixelFormat.Format32bppArgb);
                try
                {
                    var buttonItemGraphics = Graphics.FromImage(menuItemBackgroundBitmap);
                    buttonItemGraphics.PageUnit = GraphicsUnit.Point;
                    buttonItemGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    buttonItemGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    // File names are truncated to 250 in the WNV4 mode and to maxButtonItemWidth
                    // otherwise.
                    string truncatedFileName = GlobalFunctions.TruncateFileName(fileName, buttonItemGraphics, ribbonMain.Font, WindOINV3.WNVManager.Default.IsWNV4 ? 250 : maxButtonItemWidth);
                    var point = new Point(0, 0);
                    // The one-based slot number is drawn at the left edge, and the truncated name
                    // starts at x = 9.
                    TextRenderer.DrawText(buttonItemGraphics, Convert.ToString(i + 1), underlinedFont, point, Color.Black);
                    point = new Point(9, 0);
                    TextRenderer.DrawText(buttonItemGraphics, truncatedFileName, ribbonMain.Font, point, Color.Black);
                    // The tooltip shows the full path, truncated only to the width of the primary
                    // screen.
                    var truncatedFilePath = GlobalFunctions.TruncateFilePath(fileName, buttonItemGraphics, ribbonMain.Font, Screen.PrimaryScreen.Bounds.Width);
                    buttonItemGraphics.Dispose();

                    // The button receives a clone of the bitmap, and the original is disposed in
                    // the finally block. The button's previous image is disposed after the
                    // replacement, so redraws do not accumulate bitmaps.
                    var buttonItem = fileHistoryButtonItems[i];
                    var previousImage = buttonItem.Image;
                    buttonItem.Image = (Image)menuItemBackgroundBitmap.Clone();
                    if (previousImage != null)
                    {
                        previousImage.Dispose();
                    }
                    // The untruncated path is kept in Tag, and MenuFileHistory_Click opens it from
                    // there.
                    buttonItem.Tag = fileName;
                    // The leading "&" makes the slot digit the menu access key. Slot index 2 with
                    // a file named Plant gives the text "&3 Plant".
                    buttonItem.Text = "&" + Convert.ToString(i + 1) + " " + truncatedFileName;
                    buttonItem.Tooltip = truncatedFilePath;
                    buttonItem.Refresh();
                    // Slots with a path are shown and enabled. Empty slots are hidden and
                    // disabled, so they cannot be clicked.
                    if (fileName != string.Empty)
                    {
                        buttonItem.Visible = true;
                        buttonItem.Enabled = true;
                    }
                    else
                    {
                        buttonItem.Visible = false;
                        buttonItem.Enabled = false;
                    }
                }
                finally
                {
                    if (menuItemBackgroundBitmap != null)
                    {
                        menuItemBackgroundBitmap.Dispose();
                    }
                }
            }
            underlinedFont.Dispose();
        }

        private void SaveFileHistory()
        {
            // The non-WNV4 mode writes every list entry to FILE01, FILE02 and so on, empty ones
            // included. Keys beyond the list's count keep their old values.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                for (int fileNo = 0; fileNo < fileHistoryList.Count; fileNo++)
                {
                    string fileHistoryPath = this.fileHistoryList[fileNo];
                    this.windLDRIniFile.WriteValue("File", "FILE0" + (fileNo + 1).ToString(), fileHistoryPath);
                }
                return;
            }

            // The WNV4 mode always handles all nine keys. It writes existing entries and removes
            // the rest. For example, with four paths, FILE01 to FILE04 are written and FILE05 to
            // FILE09 are removed.
            string filePath = string.Empty;
            for (int i = 0; i < 9; i++)
            {
                if (i < fileHistoryList.Count)
                {
                    filePath = fileHistoryList[i];
                    ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "File",
                        "FILE0" + (i + 1).ToString(CultureInfo.InvariantCulture), filePath);
                }
                else
                {
                    ConfigurationDataBase.Default.RemoveEntry("NV4PREFERENCES.INI", "File", "FILE0" + (i + 1).ToString(CultureInfo.InvariantCulture));
                }
            }

            // The NV4 profile is saved to disk only after all nine keys are set or removed.
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        private void MenuFileHistory_Click(object sender, EventArgs e)
        {
            // The non-WNV4 mode opens the path from the button's Tag directly, with no existence
            // check or monitoring prompt.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                MainController.Instance.OpenFileFromFileHistory((sender as ButtonItem).Tag.ToString());
                return;
            }

            // In the WNV4 mode the user is first asked whether to stop monitoring.
            // IsMonitorContinued returns true when the user chooses to keep monitoring, and the
            // click is then dropped.
            var errorforCommunication = XMLResourceManager.Default.GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
            if (!IsMonitorContinued(errorforCommunication))
            {
                var fileName = ((sender as ButtonItem).Tag).ToString();
                // A path that no longer exists is reported instead of opened.
                if (File.Exists(fileName))
                {
                    MainController.Instance.OpenFileFromFileHistory(fileName);
                    // Updates the Home tab controls after the project from history has been
                    // opened.
                    EnableDisableHomeTabControlOnProjectClose();
                }
                else
                {
                    // The error text is formatted with the missing path. The entry is then
                    // removed, the menu is redrawn and the shortened list is saved, so the stale
                    // path does not come back at the next start.
                    errorforCommunication = XMLResourceManager.Default.GetMLString("WNV_INVALID_PROJECT_FILE_PATH");
                    MessageBox.Show(string.Format(errorforCommunication, fileName), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fileHistoryList.Remove(fileName);
                    UpdateFileHistory();
                    SaveFileHistory();
                }
            }
        }

        private bool IsMonitorContinued(string errorforCommunication)
        {
            var isMonitorMode = false;
            // Asks only in the WNV4 mode while the monitor manager is monitoring or simulating. In
            // every other case the method returns false and the caller goes ahead.
            if (WindOINV3.WNVManager.Default.IsWNV4 && (WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorMode == WindOINV3.CDC.MonitorMode.Monitoring || WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorMode == WindOINV3.CDC.MonitorMode.Simulating))
            {
                var screenCaption = XMLResourceManager.Default.GetMLString("WNV_CLOSE_PROJECT_WHEN_MONITORING_CAPTION_50");
                // A temporary TopMost form serves as the message box owner so the prompt appears
                // above other windows. It is disposed as soon as the box closes.
                var ownerForm = new Form { TopMost = true };
                var dialogResult = MessageBox.Show(ownerForm, errorforCommunication, screenCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                ownerForm.Dispose();
                if (dialogResult == DialogResult.Yes)
                {
                    // Answering Yes ends monitoring and returns false, so the caller continues
                    // with its action.
                    WindOINV4.MonitorManager.WNVMonitorManager.Instance.EndMonitor();
                }
                else
                {
                    // Answering No returns focus to the main window, records Cancel in
                    // FileHistoryDlgResult, sends a "Cancel" status message and returns true, so
                    // the caller abandons its action.
                    Focus();
                    FileHistoryDlgResult = DialogResult.Cancel;
                    MainController.Instance.SendCloseExitProjectMessageStatusToNV2("Cancel");
                    isMonitorMode = true;
                }
            }
            return isMonitorMode;
        }

        public void EnableSaveButton(bool a_bFlag)
        {
        }

        /// <summary>
        /// Sets the color of a LabelItem on the main window.
        /// </summary>
        /// <param name="toolStripItem">The tool strip item whose color need to be changed.</param>
        /// <param name="color">The color that need to be set for the tool strip item.</param>
        public void SetColor(LabelItem toolStripItem, Color color)
        {
            // Public wrapper around SetBackColor, which skips unchanged colors and marshals the
            // change to the UI thread.
            SetBackColor(toolStripItem, color);
        }

        private void EnableDisableUndoRedoToolStripButton(bool enableButton, ButtonItem buttonUndoRedo)
        {
            // The non-WNV4 mode sets the passed button directly in the Ladder and Simulation modes
            // and disables it in all other modes.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                if (EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Ladder || EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation)
                {
                    buttonUndoRedo.Enabled = enableButton;
                }
                else
                {
                    buttonUndoRedo.Enabled = false;
                }
                return;
            }

            // In the WNV4 Ladder and FBD modes, only the quick access toolbar entry whose Text
            // equals the button's Text is changed. buttonUndoRedo itself keeps its state. In other
            // modes the ribbon button is disabled.
            if (EditorMode == EnumEditorMode.Ladder || EditorMode == EnumEditorMode.FBD)
            {
                foreach (ButtonItem toolStripItem in ribbonMain.QuickToolbarItems)
                {
                    if (toolStripItem.Text == buttonUndoRedo.Text)
                    {
                        toolStripItem.Enabled = enableButton;
                        break;
                    }
                }
            }
            else
            {
                buttonUndoRedo.Enabled = false;
            }
        }

        public void EnableDisableUndoRedoToolStripButton_WNV(Stack<WindOINV3.Common.ICommand> undoStack, ButtonItem buttonUndo, Stack<WindOINV3.Common.ICommand> redoStack, ButtonItem buttonRedo)
        {
            BaseItem toolUndo = null, toolRedo = null;
            bool undoFlag = false, redoFlag = false;
            // A stack counts as usable only when it is non-null and holds at least one command.
            // The undo and redo flags are worked out separately.
            if (undoStack != null && undoStack.Any())
            {
                undoFlag = true;
            }
            if (redoStack != null && redoStack.Any())
            {
                redoFlag = true;
            }
            // Toolbar entries are matched to the undo and redo buttons by Text. The scan stops
            // once both have been found.
            for (int i = 0; i < ribbonMain.QuickToolbarItems.Count; i++)
            {
                if (ribbonMain.QuickToolbarItems[i] is ButtonItem)
                {
                    if (string.Equals(ribbonMain.QuickToolbarItems[i].Text, buttonUndo.Text))
                    {
                        toolUndo = ribbonMain.QuickToolbarItems[i];
                        ribbonMain.QuickToolbarItems[i].Enabled = undoFlag;
                    }
                    else if (string.Equals(ribbonMain.QuickToolbarItems[i].Text, buttonRedo.Text))
                    {
                        toolRedo = ribbonMain.QuickToolbarItems[i];
                        ribbonMain.QuickToolbarItems[i].Enabled = redoFlag;
                    }
                    if (toolUndo != null && toolRedo != null)
                    {
                        break;
                    }
                }
            }
            // The ribbon buttons get the same flags as their toolbar entries, whether or not a
            // toolbar entry was found.
            buttonUndo.Enabled = undoFlag;
            buttonRedo.Enabled = redoFlag;
        }

        public void EnableDisableUndoRedoToolStripButton_WNV(Stack<WindOINV3.Common.ICommand> stack, ButtonItem buttonUndoRedo)
        {
            // Uses the same non-null, non-empty rule for one stack. A null button is tolerated: no
            // toolbar entry matches it and the final assignment is skipped.
            var isStackEnabled = (stack != null && stack.Count() > 0);
            for (int i = 0; i < ribbonMain.QuickToolbarItems.Count; i++)
            {
                if (ribbonMain.QuickToolbarItems[i] is ButtonItem && buttonUndoRedo != null && ribbonMain.QuickToolbarItems[i].Text == buttonUndoRedo.Text)
                {
                    ribbonMain.QuickToolbarItems[i].Enabled = isStackEnabled;
                    break;
                }
            }

            if (buttonUndoRedo != null)
            {
                buttonUndoRedo.Enabled = isStackEnabled;
            }
        }

        /// <summary>
        /// Initialize menu tooltip texts
        /// </summary>
        private void InitializeApplicationmenuTooltip()
        {
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The non-WNV4 mode assigns tooltips from the multilingual resource keys and
                // returns before the WNV4 set is applied.
                XMLResourceManager xMLResourceManager = XMLResourceManager.Default;
                this.btnPrint.Tooltip = xMLResourceManager.GetMLString("Apltip_Print_01");
                this.btnNew.Tooltip = xMLResourceManager.GetMLString("Apltip_CreateNewFile");
                this.btnOpen.Tooltip = xMLResourceManager.GetMLString("Apltip_OpenFile");
                this.btnSave.Tooltip = xMLResourceManager.GetMLString("Apltip_SaveFile");
                this.btnClose.Tooltip = xMLResourceManager.GetMLString("Apltip_Close");
                this.btnPrintPreview.Tooltip = xMLResourceManager.GetMLString("Apltip_PrintPreview");
                this.btnPrintDocument.Tooltip = xMLResourceManager.GetMLString("Apltip_Print");
                this.btnPrintSettings.Tooltip = xMLResourceManager.GetMLString("Apltip_PrintSettings");
                this.btnFunctionAreaSettingsMain.Tooltip = xMLResourceManager.GetMLString("Apltip_FASList");
                this.btnCrossReferenceMain.Tooltip = xMLResourceManager.GetMLString("Apltip_CRList");
                this.btnTagName.Tooltip = xMLResourceManager.GetMLString("Apltip_TagNameList");
                this.btnExDataRegisterMain.Tooltip = xMLResourceManager.GetMLString("Apltip_ExDRList");
                this.btnClose.Tooltip = xMLResourceManager.GetMLString("Apltip_Close");
                this.btnProperty.Tooltip = xMLResourceManager.GetMLString("APLICATION_MENU_PROPERTY_TOOLTIP_0");
                this.btnRedo.Tooltip = xMLResourceManager.GetMLString("Apltip_REDO");
                this.btnUndo.Tooltip = xMLResourceManager.GetMLString("Apltip_UNDO");
                this.buttonFile.Tooltip = xMLResourceManager.GetMLString("Apltip_File");
                this.btnMenuSetPageBoundryDisplay.Tooltip = xMLResourceManager.GetMLString("PRINT_PAGE_BORDERS_1");
                this.btnMenuSnapToGrid.Tooltip = xMLResourceManager.GetMLString("SNAP_TO_GRID_TPP");
                this.btnMenuGridSettings.Tooltip = xMLResourceManager.GetMLString("GRID_SETTINGS_TPP");
                return;
            }

            // The WNV4 mode uses its own resource keys, including tooltips for the Help tab
            // buttons.
            var xmlMlRes = XMLResourceManager.Default;
            btnNew.Tooltip = xmlMlRes.GetMLString("Apltip_CreateNewFile_WNV3");
            btnOpen.Tooltip = xmlMlRes.GetMLString("Apltip_OpenFile_WNV3");
            btnSave.Tooltip = xmlMlRes.GetMLString("Apltip_SaveFile_WNV3");
            btnSaveAs.Tooltip = xmlMlRes.GetMLString("Apltip_SaveFileAs_WNV3");
            btnClose.Tooltip = xmlMlRes.GetMLString("Apltip_Close_WNV3");
            btnPrint.Tooltip = xmlMlRes.GetMLString("Apltip_Print_01");
            // Ampersands are stripped because in menu text they mark access keys and would
            // otherwise appear literally in the tooltip.
            btnExit.Tooltip = xmlMlRes.GetMLString("WNV_WNV4_EXIT_50").Replace("&", "");
            buttonOptions.Tooltip = xmlMlRes.GetMLString("WNV_WNV4_OPTION_50").Replace("&", "");
            btnPrintDocument.Tooltip = xmlMlRes.GetMLString("Apltip_Print");
            btnPrintSettings.Tooltip = xmlMlRes.GetMLString("Apltip_PrintSettings");
            btnRedo.Tooltip = xmlMlRes.GetMLString("Apltip_REDO");
            btnUndo.Tooltip = xmlMlRes.GetMLString("Apltip_UNDO");
            buttonFile.Tooltip = xmlMlRes.GetMLString("Apltip_File");


            //Help Tab//
            btnWNVHelp.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_NV4HELP_50");
            btnWNVHMISpecialRelay.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_HMI_SPECIAL_RELAY_50");
            btnWNVHMISpecialDataRegister.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_HMI_SPECIAL_DATA_REGISTER_50");
            btnWNVSystemArea.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_HMI_SYSTEM_AREA_50");
            btnUSBDriver.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_USB_DRIVE_INSTALL_50");
            btnReadme.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_README_50");
            btnRevisionHistory.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_REVISION_HISTORY_50");
            btnVersionInfo.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_VERSION_INFORMATION_50");
            btnSoftwareRegistration.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_SOFTWARE_REGISTRATION_50");
            btnDownloadCenter.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_DOWNLOAD_CENTER_50");
            btnContactQA.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_CONTACT_QA_50");
            btnUpdateSettings.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_UPDATES_SETTINGS_50");
            btnCheckUpdates.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_CHECKFORUPDATE_50");
            btnAboutWNV.Tooltip = xmlMlRes.GetMLString("WNV_WNV4OPTION_ABOUTNV4_50");
        }

        /// <summary>
        /// Loads the Quick Access tool bar items based on the layout string passed as argument.
        /// </summary>
        public void SetQuickAccessbarButtons(string QATLayoutString)
        {
            // The frequent-command list and the default item list are rebuilt on every call before
            // the layout is applied.
            ResetQatFrequentCommand();
            SetDefaultQatItems();

            // With no saved layout, Undo, Redo, Download and Start Monitor are removed from the
            // defaults, so only New, Open and Save are added to the toolbar.
            if (string.IsNullOrEmpty(QATLayoutString))
            {
                defaultQATItems.Remove(btnUndo);
                defaultQATItems.Remove(btnRedo);
                defaultQATItems.Remove(nvProjects.btnDownload);
                defaultQATItems.Remove(nvRibbonMonitor.buttonStartMonitor);
                foreach (BaseItem button in defaultQATItems)
                {
                    ribbonMain.AddItemToQuickAccessToolbar(button);
                }
            }
            else
            {
                // A saved layout string is handed to RefreshQATItems, and
                // SetCustomizationDataForWindLDROptions is then called.
                RefreshQATItems(QATLayoutString);
                SetCustomizationDataForWindLDROptions();

            }
            // Key tips are assigned last, after the toolbar contents are final.
            AssignKeyTipsToQATItems();
        }

        private void ResetQatFrequentCommand()
        {
            // The frequent-command list is cleared and refilled with seven commands in a fixed
            // order. The Undo and Redo captions are set before those buttons are added.
            ribbonMain.QatFrequentCommands.Clear();
            ribbonMain.QatFrequentCommands.Add(btnNew);
            ribbonMain.QatFrequentCommands.Add(btnOpen);
            ribbonMain.QatFrequentCommands.Add(btnSave);

            btnUndo.Text = XMLResourceManager.Default.GetMLString("UNDO_0");
            ribbonMain.QatFrequentCommands.Add(btnUndo);

            btnRedo.Text = XMLResourceManager.Default.GetMLString("REDO_0");
            ribbonMain.QatFrequentCommands.Add(btnRedo);

            ribbonMain.QatFrequentCommands.Add(nvProjects.btnDownload);

            ribbonMain.QatFrequentCommands.Add(nvRibbonMonitor.buttonStartMonitor);
        }

        private void SetDefaultQatItems()
        {
            // A new list is built on each call, so removing items in the empty-layout case of
            // SetQuickAccessbarButtons does not carry over to the next call.
            defaultQATItems = new List<BaseItem>();
            defaultQATItems.Add(btnNew);
            defaultQATItems.Add(btnOpen);
            defaultQATItems.Add(btnSave);
            defaultQATItems.Add(btnUndo);
            defaultQATItems.Add(btnRedo);
            defaultQATItems.Add(nvProjects.btnDownload);

            // The New and Open captions are changed on the same button objects already added to
            // the list, so the list holds the renamed buttons.
            btnNew.Text = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWPROJECT_50");
            btnOpen.Text = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPROJECT_50");
            defaultQATItems.Add(nvRibbonMonitor.buttonStartMonitor);

        }

        private static bool CheckArgument(string[] arguments, string argument)
        {
            // A null array gives false. Leading whitespace in each argument is ignored, and a
            // prefix match is enough: "-a" matches " -abc".
            if (arguments != null)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    if (arguments[i].TrimStart().StartsWith(argument))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first argument that ends with ".pn4", ignoring case, so "Sample.PN4" counts.
        /// It stores that argument in the static FilePathFromCommandLine as a side effect and stops
        /// searching.
        /// </summary>
        public static bool CheckArgumentForPN4(string[] arguments)
        {
            bool IsArgumentFound = false;
            if (arguments != null)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    if (arguments[i].EndsWith(".pn4", true, null))
                    {
                        FilePathFromCommandLine = arguments[i];
                        IsArgumentFound = true;
                        break;
                    }
                }
            }
            return IsArgumentFound;
        }

        /// <summary>
        /// Uses the same trimmed prefix match as CheckArgument, but returns the index of the first
        /// match. It returns -1 when nothing matches or the array is null.
        /// </summary>
        private static int GetArgumentIndex(string[] arguments, string argument)
        {
            if (arguments != null)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    if (arguments[i].TrimStart().StartsWith(argument))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Enable / disable based on the flag passed
        /// </summary>
        /// <param name="a_bFlag">if set to <c>true</c> [a_b flag].</param>
        public void EnableMenus(bool a_bFlag, bool isCloseProject = false)
        {
            
                // When the PLC type is OffLine, Save, Save As and Close stay disabled whatever the
                // flag says. For any other PLC type they follow a_bFlag.
                btnSave.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);
              
              
                btnSaveAs.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);             
                btnClose.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);               
                // The print commands always follow the flag.
                btnPrint.Enabled = a_bFlag;
                btnPrintSettings.Enabled = a_bFlag;
                btnPrintDocument.Enabled = a_bFlag;
                // The monitor and simulator buttons ignore a_bFlag. They are disabled only when
                // the call comes from closing a project.
                nvRibbonMonitor.buttonStartMonitor.Enabled = !isCloseProject;
                nvSimulation.BtnSimulator.Enabled = !isCloseProject;
                // Rebuilds the quick access toolbar from its current layout string so the toolbar
                // reflects the new states.
                SetQuickAccessbarButtons(ribbonMain.QatLayout);
            
        }

        /// <summary>
        /// Adds to file history. Checks handle for both default and LRU list
        /// </summary>
        /// <param name="newFileName">New name of the file.</param>
        public void AddToFileHistory(string newFileName)
        {
            // Moves an existing path to the top or inserts a new one there, keeping at most nine
            // entries, most recent first.
            bool found = false;
            for (int i = 0; i < fileHistoryList.Count; i++)
            {
                // A path that is already first leaves the list unchanged.
                if (i == 0 && newFileName == fileHistoryList[i])
                {
                    found = true;
                    break;
                }
                else if (newFileName == fileHistoryList[i])
                {
                    found = true;
                    // Entries above the match move down one place, and the match goes to the top.
                    // For example, [A, B, C] with C added becomes [C, A, B].
                    for (int j = i; j > 0; j--)
                    {
                        fileHistoryList[j] = fileHistoryList[j - 1];
                    }
                    fileHistoryList[0] = newFileName;
                    break;
                }
            }

            if (!found)
            {
                // A path not in the list is inserted at index 0, pushing every other entry down.
                fileHistoryList.Insert(0, newFileName);
            }

            // After an insert, the tenth entry is dropped. Because slots start as nine empty
            // strings, this first pushes out trailing empty slots.
            if (fileHistoryList.Count > 9)
            {
                fileHistoryList.RemoveAt(9);
            }
            // The list is saved before the menu is redrawn.
            SaveFileHistory();
            UpdateFileHistory();
        }

        public void RemoveFromFileHistory(string fileName)
        {
            // Removes only the first matching entry and redraws the menu only when something was
            // removed. Nothing is saved here, so the stored list keeps the path until the next
            // save.
            if (fileHistoryList.Remove(fileName))
            {
                UpdateFileHistory();
            }
        }

        public void SetSearchData(string[] searchData)
        {
            // Stores the caller's array reference as it is. GetSearchData returns that same array.
            this.searchData = searchData;
        }

        public string[] GetSearchData()
        {
            return searchData;
        }

        protected void ProcessCmdKey_Escape()
        {
            
                // Escape clears a non-null Tag on the active document and restores the default
                // cursor. In an FBD program it also sets IsTextObjectCursor on the view returned
                // by GetSelectedView(-1), if one exists.
                if (GetActiveDocument() != null && GetActiveDocument().Tag != null)
                {
                    GetActiveDocument().Tag = null;
                    GetActiveDocument().Cursor = Cursors.Default;
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        var circuitDrawingView = mainForm.FBDScreenManager.GetSelectedView(-1);
                        if(circuitDrawingView != null)
                        { 
                            circuitDrawingView.IsTextObjectCursor = true;
                        }
                    }
                }
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {

                    // In the WNV4 mode, if the first selected component is in reshape mode,
                    // reshaping is ended.
                    if (WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
                    {
                        var drawComponent = WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents[0];
                        if (drawComponent.IsReshapeModeActive)
                        {
                            WindOINV3.WNVManager.Default.ActiveScreen.QuitReshape();
                            foreach (var item in WindOINV3.WNVManager.Default.ActiveScreen.Components.List)
                            {
                                // After QuitReshape, each component on the active screen whose
                                // component name equals the reshaped one is marked selected again,
                                // so the selection survives the end of reshaping.
                                if (item.GetComponent().Name.Equals(drawComponent.GetComponent().Name))
                                {
                                    ((WindOINV3.Drawing.DrawObjects.DrawComponent)item).IsSelected = true;
                                }
                            }
                        }
                    }
                }
            





        }
    }
}
