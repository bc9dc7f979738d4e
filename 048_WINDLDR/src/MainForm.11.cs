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
using WindLDR.DataLogDownloader;
using WindLDR.FBDScreenManager;
using WindLDR.RungManager;
using WindLDR.RungManager.HelperClass;
using WindLDR.Validations;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonControls;
using WindLDR.CommonControls.Controls;
using WindLDR.CommonControls.Controls.Designer.SignalLight.Template;
using WindLDR.CommonControls.Conversion;
using WindLDR.Communication;
using WindLDR.ConfigurationManagement;
using WindLDR.Diagnostics.Governors;
using WindLDR.Diagnostics.MemoryMapMon;
using WindLDR.Diagnostics.RunStopToken;
using WindLDR.Diagnostics.Util;
using WindLDR.EDS;
using WindLDR.Enums;
using WindLDR.Function;
using WindLDR.Globals;
using WindLDR.Globals.Annotations;
using WindLDR.Globals.CustomExceptions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Interfaces;
using WindLDR.Globals.LicenseManagement.LicenseProvider;
using WindLDR.Globals.LicenseManagement.LicenseTokenOperations;
using WindLDR.Globals.Multitasking.Common;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.RungManager.Helper;
using WindLDR.Globals.WindLDROptions;
using WindLDR.IOConfigurationManager;
using WindLDR.LadderEditor;
using WindLDR.Managers;
using WindLDR.Networking;
using WindLDR.ProjectManagement;
using WindLDR.Properties;
using WindLDR.RibbonButtons.HelperClass;
using WindLDR.RungManager.Interfaces;
using WindLDR.RungManager.Managers;
using WindLDR.Serialization.FileManagement;
using WindLDR.Services;
using WindLDR.SimulatorOperations.MessageHandler;
using WindLDR.SimulatorOperations.MonitorSimulationManager;
using WindLDR.SimulatorOperations.MonitorSimulationManager.HelperClasses;
using WindLDR.ProjectManagement.HelperClass;
using WindLDR.ProjectManagement.Thread;
using WindLDR.Serialization;
using WindLDR.Serialization.PropertySheetManagement;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using EnumCollection;
using ProjectCopyManagement.Controls;
using WindLDR.ProgramConversion.Managers;
using WindLDR.SimulatorOperations.MessageHandler.HelperClasses;
using WindLDR.Templates.BasicInstructionsTemplates.Timer;
using WindLDR.Templates.Controls;
using WindLDR.Templates.FBLibrary;
using WindLDR.TestbenchTool.Manager;
using WindLDR.TestbenchTool.Simulator;
using WindLDR.Validations.MessageHandling;
using WindLDR.CommonControls.Controls.Designer.SignalLight;
using WindLDR.CommonControls.Controls.Designer.SignalLight.Decorators;
using WindLDR.CommonControls.Controls.Designer.SignalLight.ToolboxDesign;
using WindLDR.Diagnostics.StbrPLCGeneralAndError;
using WindLDR.Diagnostics.TimerCounterChange;
using WindLDR.FunctionAreaSettingManager;
using WindLDR.FunctionAreaSettingManager.DDTManager;
using WindLDR.ConfigurationManagement.OptionsListView;
using WindLDR.Diagnostics;
using WindLDR.Validations.Excep;

using DataLogDownloader;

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
                // Returns true at the first PID-related coil found. Commented-out rungs are
                // skipped. The result is always false when the PLC type does not support PID
                // monitoring. Despite the name, no count is returned.
                foreach (var iProgram in mainForm.ScreenManager.GetMainProgram().AllPrograms)
                {
                    foreach (var iRung in iProgram.AllRungs)
                    {
                        if (!iRung.IsRungCommented())
                        {
                            foreach (var irungelement in iRung.RungElementList)
                            {
                                {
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

            return false;
        }


        internal void OpenCustomMonitorDialog(string customFileName)
        {
            if (enumEditorMode != WindLDR.Globals.Enums.EnumEditorMode.Ladder)
            {
                // In Ladder mode this method does nothing. The name is assigned before the command
                // so the command runs with it in place.
                MainController.Instance.CustomMonitorName = customFileName;
                MainController.Instance.ExcuteFileMenuCommand(5015);
            }
        }

        internal void OnClickCustomMonitorFileNames(object sender, EventArgs e)
        {

            // The sub-item's Tag is a string, and only its right-most text part is used as the
            // monitor name. A null Tag throws here.
            MainController.Instance.CustomMonitorName = GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.RightMostText);
            MainController.Instance.ExcuteFileMenuCommand(5015);
        }

        internal void DeleteCustomMonitorData(String customName)
        {
            // Walks the sub-items from the last one down to index 1. Index 0 is never examined or
            // removed. Only the first match from the end is removed, and the match is by
            // substring, so a name contained in a longer item's text also matches it.
            for (int subItemsCount = this.ButtonCustomMonitor.SubItems.Count; subItemsCount > 1; subItemsCount--)
            {
                if (this.ButtonCustomMonitor.SubItems[subItemsCount - 1].Text.Contains(customName))
                {
                    this.ButtonCustomMonitor.SubItems.RemoveAt(subItemsCount - 1);
                    break;
                }
            }
            this.ButtonCustomMonitor.Refresh();


            // Set the name before running the command so the command runs with this name in place.
            // The whole custom monitor menu is rebuilt afterwards regardless of whether a sub-item
            // was removed above.
            MainController.Instance.CustomMonitorName = customName;
            MainController.Instance.ExcuteFileMenuCommand(7001);
            MainController.Instance.RebuildAllCustomMonitorMenuItems();
        }

        internal void DeleteAllCustomMonitorData()
        {
            // The command runs first, then the menu items are cleared without a rebuild.
            MainController.Instance.ExcuteFileMenuCommand(7002);
            ClearCustomMonitorMenuitems();
        }

        internal void RenameCustomMonitorData(String oldCustomName, ref string newCustomName)
        {
            // The new name is whatever CustomMonitorName holds once the command returns. If the
            // command leaves it unchanged, newCustomName receives the old name.
            MainController.Instance.CustomMonitorName = oldCustomName;
            MainController.Instance.ExcuteFileMenuCommand(7003);
            newCustomName = MainController.Instance.CustomMonitorName;
            MainController.Instance.RebuildAllCustomMonitorMenuItems();
        }

        internal void ExportCustomMonitorData(String customName)
        {
            MainController.Instance.CustomMonitorName = customName;
            MainController.Instance.ExcuteFileMenuCommand(7004);
        }

        internal void ExportAllCustomMonitorData()
        {
            MainController.Instance.ExcuteFileMenuCommand(7005);
        }

        internal void ImportCustomMonitorData()
        {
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
            // Capacity alone adds no elements. Adding string.Empty to each of the nine slots is
            // what lets LoadFileHistory assign by index (fileHistoryList[fileNo - 1]) without
            // going out of range.
            this.fileHistoryList = new List<string>(9);

            ButtonItem fileHistoryItem;
            for (int item = 0; item < 9; item++)
            {
                this.fileHistoryList.Add(string.Empty);
                fileHistoryItem = new ButtonItem(item.ToString(), item.ToString());
                fileHistoryItem.Click += MenuFileHistory_Click;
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
        /// This method will update the file history entries
        /// in the file menu with the list passed in.
        /// </summary>
        private void UpdateFileHistory()
        {
            Font underLineFontStyle = new Font(ribbonMain.Font, FontStyle.Underline);
            for (int item = 0; item < 9; item++)
            {
                string itemText = string.Empty;

                // Guards slots beyond the list's length, which are treated as empty.
                if (item < fileHistoryList.Count)
                {
                    itemText = (string)fileHistoryList[item];
                }

                // The bitmap is maxButtonItemWidth wide and one font height tall. The page unit is
                // set to points, so the truncation below measures text in points.
                using (Bitmap bmpButtonImage = new Bitmap(maxButtonItemWidth, (int)ribbonMain.Font.Height, PixelFormat.Format32bppArgb))
                {
                    Graphics grDrawing = System.Drawing.Graphics.FromImage(bmpButtonImage);
                    grDrawing.PageUnit = GraphicsUnit.Point;
                    grDrawing.SmoothingMode = SmoothingMode.HighQuality;
                    grDrawing.TextRenderingHint = TextRenderingHint.AntiAlias;

                    //Truncating the path length to maxButtonItemWidth.
                    string buttonItemText = GlobalFunctions.TruncateFileName(itemText, grDrawing, ribbonMain.Font, maxButtonItemWidth);
                    Point drawPoint = new Point(0, 0);
                    // The slot number is drawn underlined at x = 0 and the file name at x = 9. For
                    // example, slot 0 shows an underlined "1" followed by the name.
                    TextRenderer.DrawText(grDrawing, Convert.ToString(item + 1), underLineFontStyle, drawPoint, Color.Black);
                    drawPoint = new Point(9, 0);
                    TextRenderer.DrawText(grDrawing, buttonItemText, ribbonMain.Font, drawPoint, Color.Black);

                    // The tooltip keeps more of the path, truncated to the primary screen width
                    // instead of the button width.
                    string buttonTooltip = GlobalFunctions.TruncateFilePath(itemText, grDrawing, ribbonMain.Font, Screen.PrimaryScreen.Bounds.Width);

                    ButtonItem buttonItem = fileHistoryButtonItems[item];
                    // Clone the bitmap because the original is disposed when the using block ends.
                    buttonItem.Image = (Bitmap)bmpButtonImage.Clone();
                    // Tag keeps the full, untruncated path. MenuFileHistory_Click opens the file
                    // from this value.
                    buttonItem.Tag = itemText;
                    // The "&" makes the following digit the keyboard access key. For example, slot
                    // 0 gets "&1 " followed by the truncated name.
                    buttonItem.Text = "&" + Convert.ToString(item + 1) + " " + buttonItemText;
                    buttonItem.Tooltip = buttonTooltip;
                    buttonItem.Refresh();

                    // Empty slots are both hidden and disabled, so they cannot be reached by
                    // access key either.
                    if (itemText != string.Empty)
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
            }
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
            this.InitializeFileHistoryList();
            // Reads keys FILE01 to FILE09 in order. Reading stops at the first missing or empty
            // key, so an entry stored after a gap is never loaded and its slot stays empty.
            for (int fileNo = 1; fileNo <= 9; fileNo++)
            {
                string filePath = this.windLDRIniFile.ReadValue("File", "FILE0" + fileNo.ToString(), string.Empty);

                if (filePath.Equals(string.Empty))
                {
                    break;
                }

                this.fileHistoryList[fileNo - 1] = filePath;
            }

            this.UpdateFileHistory();
        }

        /// <summary>
        /// This method saves the file history list to the ini file.
        /// </summary>
        private void SaveFileHistory()
        {
            // Every slot is written, including empty ones, so an empty slot overwrites the stored
            // path for that key. The key names match the ones LoadFileHistory reads only while the
            // list holds at most nine entries. For example, slot 0 is written as FILE01 and slot 8
            // as FILE09.
            for (int fileNo = 0; fileNo < fileHistoryList.Count; fileNo++)
            {
                string filePath = this.fileHistoryList[fileNo];
                this.windLDRIniFile.WriteValue("File", "FILE0" + (fileNo + 1).ToString(), filePath);
            }
        }

        /// <summary>
        /// This event handler method gets called to open the
        /// file selected from the file history list.
        /// </summary>
        /// <param name="sender">Applictaion Menu Item</param>
        /// <param name="e">Event arguments of Application Menu Item Click event</param>
        private void MenuFileHistory_Click(object sender, EventArgs e)
        {
            // Tag was set to the full path by UpdateFileHistory. Hidden slots hold string.Empty.
            MainController.Instance.OpenFileFromFileHistory(((ButtonItem)(sender as ButtonItem)).Tag.ToString());
        }

        #endregion

        #region Input Format

        /// <summary>
        /// Initializes the enabled/disabled state caption of Ladder Menu items
        /// </summary>
        private void InitializeLadderPreferances()
        {
            // Nothing is updated while no main program exists.
            if (ScreenManager.GetMainProgram() != null)
            {
                this.ChkTagName.Checked = WindLDROptionsData.LadderPreferences.CanShowTagName;
                this.ChkAllocationNo.Checked = WindLDROptionsData.LadderPreferences.CanShowAllocationNumber;
                this.ChkMnemonics.Checked = WindLDROptionsData.LadderPreferences.CanDisplayMnemonics;
                this.IntInputLineWidth.Value = Convert.ToInt32(WindLDROptionsData.LadderPreferences.LadderLineWidth);

                // A stored column count below the control's minimum is not applied, and the
                // control keeps its current value.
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
            labelItem.BackColor = color;
        }

        private void SetBackColor(LabelItem labelItem, Color color)
        {
            // Skipping an unchanged color avoids a cross-thread Invoke. Invoke runs ChangeColor on
            // the UI thread and blocks the caller until it finishes.
            if (labelItem.BackColor == color)
            {
                return;
            }

            SetToolStripItemColorCallback d = new SetToolStripItemColorCallback(ChangeColor);
            this.Invoke(d, new object[] { labelItem, color });
        }

        /// <summary>
        /// Sets the connection picture.
        /// </summary>
        /// <param name="isError">Invalid connection</param>
        public void SetPicture(bool isError)
        {
            SetPic(isError);
        }

        private void SetPic(bool isError)
        {
            SetToolStripConnectionImageCallback d = new SetToolStripConnectionImageCallback(ChangeConnectionImage);
            // The bool is passed as the single delegate argument. The call blocks until the image
            // update has run on the UI thread.
            this.Invoke(d, isError);
        }

        /// <summary>
        /// Changes the connection image.
        /// </summary>
        /// <param name="isError">Invalid connection or installed, but device was not found</param>
        private void ChangeConnectionImage(bool isError)
        {
            // The image is swapped only when the state changes, tracked by isConnectionImageShown.
            // Repeated calls with the same state just refresh the picture box.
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
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Method to Get the font item
        /// </summary>
        /// <returns></returns>
        private Font GetCurrentSelectedFontSettings()
        {
            Font selectedFontItem = null;

            //By default Font style will be Regular.
            FontStyle currentFontStyle = FontStyle.Regular;

            // Each checked style is OR-ed onto the family's default style. For example, with a
            // default of Regular and Bold and Italic checked, the result is Bold | Italic. With a
            // default of Italic and only Bold checked, the result is Italic | Bold.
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

            if ((this.CmbFontName.SelectedItem != null)
                 && (this.CmbFontSize.SelectedItem != null)
                 && (!this.CmbFontName.SelectedItem.ToString().Equals(string.Empty))
                 && (!this.CmbFontSize.SelectedItem.ToString().Equals(string.Empty)))
            {
                // An invalid family name or a non-numeric size throws here. The exception is
                // swallowed, and selectedFontItem stays null so the stored rung font is returned
                // instead.
                try
                {
                    //To check whether Bold/Italic/Bold Italic style is Applicable to selected font family.
                    if (!(new FontFamily(this.CmbFontName.SelectedItem.ToString()).IsStyleAvailable(currentFontStyle)))
                    {
                        //If Bold/Italic/Bold Italic style is not Applicable to selected font family, set default font style to Selected Font family.
                        currentFontStyle = this.defaultStyleForSelectedFont;
                    }

                    selectedFontItem = new Font(this.CmbFontName.SelectedItem.ToString(),
                                                Convert.ToSingle(this.CmbFontSize.SelectedItem.ToString()),
                                                currentFontStyle,
                                                GraphicsUnit.Point);
                }
                catch
                {
                }
            }
            // Also reached when either combo box has no selection or an empty entry.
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
            FontFamily fontFamilyObject = new FontFamily(fontFamilyName);

            // Styles are tried in the order Regular, Italic, Bold. If the family offers none of
            // them, defaultStyleForSelectedFont keeps its previous value.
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
            if (GlobalFunctions.IsFBDProgram())
            {
                // In an FBD program the tag name box follows the FBD preference, otherwise the
                // ladder preference.
                this.ChkTagName.Checked = WindLDROptionsData.FbdPreferences.ShowFBDTagName;
            }
            else
            {
                this.ChkTagName.Checked = WindLDROptionsData.LadderPreferences.CanShowTagName;
            }
            // The mnemonics box always shows the FBD comment setting, even for a ladder program.
            // Handlers are not detached here, so these assignments raise CheckedChanged.
            this.ChkMnemonics.Checked = WindLDROptionsData.FbdPreferences.ShowComment;
        }

        /// <summary>
        /// To update Ladder Preferences on Main Form.
        /// </summary>
        public void UpdateLadderPreferencesOnMainForm()
        {
            LadderPreferences ladderPref = WindLDROptionsData.LadderPreferences;

            // Detach the ribbon handlers before copying preferences into the controls. Otherwise
            // each programmatic change to Checked, Value or SelectedIndex would run the user-edit
            // handlers and write back into the preferences being displayed. Every handler removed
            // here must be added again at the end. If an exception is thrown in between, the
            // handlers stay detached.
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

            if (this.CmbFontName.SelectedItem != null)
            {
                // The selection is changed only when the family differs from the selected name.
                // Size is corrected separately below.
                if (!ladderPref.RungFont.FontFamily.Name.Equals(this.CmbFontName.SelectedItem.ToString()))
                {
                    this.CmbFontName.SelectedIndex = (CmbFontName.ComboBoxEx.FindStringExact(ladderPref.RungFont.Name));
                    this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(ladderPref.RungFont.Size.ToString()));
                }
            }
            else
            {
                int selectedIndex = 0;
                FontStyle fontStyle = ladderPref.RungFont.Style;

                // With no font selected, scan for the first family that supports the rung font's
                // style and whose name equals the rung font's name. The loop index at the break is
                // the index that gets selected.
                for (selectedIndex = 0; selectedIndex < this.CmbFontName.Items.Count; selectedIndex++)
                {
                    Font fontItem = null;
                    //To check whether Bold/Italic/Bold Italic style is Applicable to selected font family.
                    if ((new FontFamily(this.CmbFontName.Items[selectedIndex].ToString())).IsStyleAvailable(fontStyle))
                    {
                        fontItem = new Font(this.CmbFontName.Items[selectedIndex].ToString(),
                                            Convert.ToSingle(ladderPref.RungFont.Size.ToString()),
                                            fontStyle);
                    }

                    if ((fontItem != null) && fontItem.Name.Equals(ladderPref.RungFont.Name))
                    {
                        break;
                    }
                }

                this.CmbFontName.SelectedIndex = selectedIndex;
                this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(ladderPref.RungFont.Size.ToString()));
            }

            if (this.CmbFontSize.SelectedItem != null)
            {
                if (ladderPref.RungFont.Size != Convert.ToSingle(this.CmbFontSize.SelectedItem.ToString()))
                {
                    // The size is rounded so it matches a whole-number entry in the size list. For
                    // example, 9.75 becomes "10". Math.Round rounds halves to even, so 10.5
                    // becomes "10". FindStringExact returns -1 when nothing matches, which leaves
                    // no size selected.
                    this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(Math.Round(ladderPref.RungFont.Size).ToString()));
                }
            }
            else
            {
                this.CmbFontSize.SelectedIndex = (CmbFontSize.ComboBoxEx.FindStringExact(Math.Round(ladderPref.RungFont.Size).ToString()));
            }

            this.ButtonFontBold.Checked = ladderPref.RungFont.Bold;
            this.ButtonFontItalic.Checked = ladderPref.RungFont.Italic;
            this.ButtonFontUnderline.Checked = ladderPref.RungFont.Underline;

            if (ladderPref.IsRPRFixed)
            {
                this.IntInputNoOfColumns.Value = ladderPref.RPRColumnNo;
            }
            else
            {
                // When the column count is not fixed, the box shows 10 instead of the stored
                // RPRColumnNo.
                this.IntInputNoOfColumns.Value = 10;
            }

            if (this.IntInputLineWidth.Value != ladderPref.LadderLineWidth)
            {
                this.IntInputLineWidth.Value = Convert.ToInt32(ladderPref.LadderLineWidth);
            }

            if (this.IntInputCommentLines.Value != ladderPref.CommentLinesPerCoil)
            {
                this.IntInputCommentLines.Value = Convert.ToInt32(ladderPref.CommentLinesPerCoil);
            }


            // In a ladder program the mnemonics box follows CanDisplayMnemonics. In an FBD program
            // it follows the FBD comment setting.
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

            // The tag name box is driven as the inverse of CanShowAllocationNumber here, not from
            // CanShowTagName. The two boxes therefore always end up opposite after this method.
            if (this.ChkTagName.Checked != !ladderPref.CanShowAllocationNumber)
            {
                this.ChkTagName.Checked = !ladderPref.CanShowAllocationNumber;
            }

            if (this.ChkAllocationNo.Checked != ladderPref.CanShowAllocationNumber)
            {
                this.ChkAllocationNo.Checked = ladderPref.CanShowAllocationNumber;
            }

            EnabledisableColumnButton();

            // Reattach exactly the handlers removed above. Adding one that was not removed would
            // subscribe it twice.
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
            // The column count can be edited only while the column count is fixed.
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
            // Undo and redo are available only in Ladder or Simulation mode. A null or empty stack
            // disables the button.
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

        /// <summary>
        /// Enables the disable undo redo tool strip button.
        /// </summary>
        /// <param name="enableButton">if set to <c>true</c> [enable button].</param>
        /// <param name="buttonUndoRedo">The button undo redo.</param>
        private void EnableDisableUndoRedoToolStripButton(bool enableButton, ButtonItem buttonUndoRedo)
        {
            // Outside Ladder and Simulation modes, the requested state is ignored and the button
            // is disabled.
            if (EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Ladder || EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation)
            {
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
            // A new dictionary is created on every load. Each key is both the INI key and the
            // dictionary key, and a missing INI key reads as true, so an item is shown by default.
            // Add throws on a repeated key, so each key may appear only once.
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
        /// <summary>
        /// This method initializes the Application buttontooltip
        /// </summary>
        private void InitializeApplicationmenuTooltip()
        {
            // Each tooltip is looked up by resource key from the default XML resource manager, so
            // the text follows the loaded language resources.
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
        }

        #endregion

    }
}
