/*
 * Keeps the File menu's list of up to nine recent project paths and handles several main-window
 * chores: Quick Access Toolbar setup, undo/redo enable state, command-line argument scanning, menu
 * enabling and Escape-key handling. The recent-file list lives in fileHistoryList, and its entries
 * pair by index with fileHistoryButtonItems, so InitializeFileHistoryList must run before any
 * method that indexes either list. LoadFileHistory reads the FILE01..FILE09 keys from
 * NV4PREFERENCES.INI. AddToFileHistory moves or inserts a path at the front, saves it and redraws.
 * A click on a menu entry opens the stored path or, if the file is gone, drops it from the list
 * and the INI file.
 */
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
using WindLDR.Config;
using WindLDR.DataLinksManagement;
using WindLDR.DialogManager;
using WindLDR.Documents;
using WindLDR.DrawToolBarManagement;
using WindLDR.EDS;
using WindLDR.EventsArgs;
using WindLDR.Exceptions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.WindO_INPerformanceData;
using WindLDR.LdrInformation;
using WindLDR.LdrInformation.Serialization;
using WindLDR.LogicComponents;
using WindLDR.MessageHandler;
using WindLDR.NV3_M_Server;
using WindLDR.NV3_M_Server.DataTransfer;
using WindLDR.NV3_M_Server.LadderManager;
using WindLDR.NV3UserControls.Home;
using WindLDR.NV3UserControls.Online;
using WindLDR.PanelView;
using WindLDR.PropertySheet;
using WindLDR.RepresentationManager;
using WindLDR.RepresentationManager.Seriliazation;
using WindLDR.RepresentationManager.Serialization;
using WindLDR.RepresentationManager.Serialization.PCommonFileMgr;
using WindLDR.RepresentationManager.Serialization.PCommonItemMgr;
using WindLDR.RepresentationManager.Serialization.PdlSerialize;
using WindLDR.RepresentationManager.Serialization.PHMIItemMgr;
using WindLDR.RepresentationManager.Serialization.PScreenItem;
using WindLDR.RepresentationManager.Serialization.PTextAlarmMgr;
using WindLDR.RepresentationManager.Serialization.PTsp;
using WindLDR.Resource;
using WindLDR.Service;
using WindLDR.Simulation;
using WindLDR.SLMP;
using WindLDR.Standards;
using WindLDR.Syscon;
using WindLDR.TagInformation;
using WindLDR.TagManager;
using WindLDR.View;
using WindLDR.WindLDRSetting;
using WindLDR.WindLDRSetting.Model;
using WindLDR.WindLDRSetting.View;
using WindLDR.WinPLCUpload;
using WindLDR.WNV4_DataTransfer;
using WindLDR.WNV4_DataTransfer.DataModel;
using WindLDR.WNV4_DataTransfer.DataModel.WindOIN_Skin;
using WindLDR.WNV4_DataTransfer.EventArgs;
using WindLDR.WNVLogicComponents;
using WindLDR.WNVLogicComponents.FBDPropertySheetManager;
using WindLDR.WNVManagement;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.Data.WNV4.WindOIN_Skin;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Events;
using WindOINV3.Drawing.Events.Container;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.New.Common;
using WindOINV3.Drawing.New.Controls;
using WindOINV3.Drawing.Properties;
using WindOINV3.NV3DataTransferManager;
using WindOINV3.NV4.NV4DataTransferManager;
using WindOINV3.ProjectDB;
using WindOINV3.ScriptManagerBase;
using WindOINV3.ScriptManagerBase.ViewModel;
using WindOINV3.WCFNetNamedPipe.Library;
using WindOINV4.CommonDialog;
using WindOINV4.MonitorManager;
using WindOINV4.NV4Converter;
using WindOINV4.PictureManager;
using WindOINV4.SerializationNV3Ver578;
using WindOINV4.TagManager;
using WindOINV4.TagManager.View;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp.Misc.HelpFiles;
using WindOINV4.WNVHelp.View;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using Size = System.Drawing.Size;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {

        /// <summary>
        /// Creates nine hidden menu buttons and nine empty path slots, so both lists start with
        /// exactly nine entries. Calling it again adds nine more buttons to menuFileMRU without
        /// removing the old ones.
        /// </summary>
        private void InitializeFileHistoryList()
        {
            fileHistoryButtonItems = new List<ButtonItem>(9);
            fileHistoryList = new List<string>(9);
            for (int i = 0; i < 9; i++)
            {
                fileHistoryList.Add(string.Empty);
                // Each button is named and captioned with its zero-based index; UpdateFileHistory
                // later replaces the caption with the numbered file name.
                var item = new ButtonItem(i.ToString(), i.ToString());
                item.Click += MenuFileHistory_Click;
                item.ToolTipVisibleChanged += item_ToolTipVisibleChanged;
                item.Visible = false;
                fileHistoryButtonItems.Add(item);
                menuFileMRU.SubItems.Add(item);
            }
        }

        /// <summary>
        /// Applies the ribbon font to each history button's tooltip whenever the tooltip's
        /// visibility changes, so the long path tooltip matches the ribbon text.
        /// </summary>
        private void item_ToolTipVisibleChanged(object sender, EventArgs e)
        {
            ((ButtonItem)sender).ToolTipControl.Font = ribbonMain.Font;
        }

        /// <summary>
        /// Redraws all nine history buttons from fileHistoryList. Slot i shows the path at index i,
        /// or stays hidden and disabled if the list is shorter or the entry is empty. Each button
        /// also gets an image with its 1-based number and shortened file name, a mnemonic caption,
        /// and the shortened full path as its tooltip.
        /// </summary>
        private void UpdateFileHistory()
        {
            var underlinedFont = new Font(ribbonMain.Font, FontStyle.Underline);
            for (int i = 0; i < 9; i++)
            {
                var fileName = string.Empty;
                // The list can hold fewer than nine entries after a removal, so missing slots are
                // treated as empty.
                if (i < fileHistoryList.Count)
                {
                    fileName = fileHistoryList[i];
                }

                // The bitmap is only a drawing surface; the button receives a clone of it, and the
                // finally block disposes this original on every path, including when drawing
                // throws.
                var menuItemBackgroundBitmap = new Bitmap(maxButtonItemWidth, ribbonMain.Font.Height, PixelFormat.Format32bppArgb);
                try
                {
                    var buttonItemGraphics = Graphics.FromImage(menuItemBackgroundBitmap);
                    buttonItemGraphics.PageUnit = GraphicsUnit.Point;
                    buttonItemGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    buttonItemGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    // Shortens the name to fit a width of 250 in the graphics page unit; this
                    // shortened text is used both for the drawn image and for the button caption.
                    string truncatedFileName = GlobalFunctions.TruncateFileName(fileName, buttonItemGraphics, ribbonMain.Font, 250);
                    var point = new Point(0, 0);
                    TextRenderer.DrawText(buttonItemGraphics, Convert.ToString(i + 1), underlinedFont, point, Color.Black);
                    // The file name is drawn starting at x = 9 so it sits to the right of the
                    // underlined slot number drawn at x = 0.
                    point = new Point(9, 0);
                    TextRenderer.DrawText(buttonItemGraphics, truncatedFileName, ribbonMain.Font, point, Color.Black);
                    // The tooltip path is shortened to the width of the primary screen, so very
                    // long paths still fit on one tooltip line.
                    var truncatedFilePath = GlobalFunctions.TruncateFilePath(fileName, buttonItemGraphics, ribbonMain.Font, Screen.PrimaryScreen.Bounds.Width);
                    buttonItemGraphics.Dispose();

                    var buttonItem = fileHistoryButtonItems[i];
                    // The old image is disposed only after the new clone is assigned, so the
                    // button never refers to a disposed image.
                    var previousImage = buttonItem.Image;
                    buttonItem.Image = (Image)menuItemBackgroundBitmap.Clone();
                    if (previousImage != null)
                    {
                        previousImage.Dispose();
                    }
                    // Tag keeps the full, untruncated path; MenuFileHistory_Click reads it to open
                    // the file.
                    buttonItem.Tag = fileName;
                    // The leading ampersand makes the slot number the keyboard mnemonic; for
                    // example, slot index 0 becomes "&1 name", so pressing 1 selects it.
                    buttonItem.Text = "&" + Convert.ToString(i + 1) + " " + truncatedFileName;
                    buttonItem.Tooltip = truncatedFilePath;
                    buttonItem.Refresh();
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

        private void LoadAutoCommentImportSettingsFromINI()
        {
            // Each of the four auto-comment-import options defaults to on; only a stored value of
            // exactly 1 yields true, so any other stored number turns the option off.
            WindLDROptionsData.Instance.IsAutocommentimportSIDI = windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImportForSDRSIR", 1) == 1 ? true : false;
            WindLDROptionsData.Instance.IsNewprojectCreated = windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_NewProject", 1) == 1 ? true : false;
            WindLDROptionsData.Instance.IsProjectOpenedUploaded = windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", 1) == 1 ? true : false;
            WindLDROptionsData.Instance.IsPLCChange = windLDRIniFile.ReadValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", 1) == 1 ? true : false;

        }

        /// <summary>
        /// Rebuilds the menu buttons, then fills the nine slots from keys FILE01 to FILE09 in
        /// order.
        /// </summary>
        private void LoadFileHistory()
        {
            InitializeFileHistoryList();
            for (int i = 1; i <= 9; i++)
            {
                var val = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI",
                    "File",
                    "FILE0" + i, string.Empty);
                // Reading stops at the first empty key, so an entry stored after a gap is never
                // loaded; for example, with FILE01 and FILE03 set but FILE02 empty, only FILE01 is
                // shown.
                if (val.Equals(string.Empty)) break;
                fileHistoryList[i - 1] = val;
            }

            UpdateFileHistory();
        }

        /// <summary>
        /// Writes slot i to key FILE0(i+1) and deletes the keys for slots beyond the list's length,
        /// then saves the INI file. Empty entries still in the list are written as empty values,
        /// and LoadFileHistory treats those as the end of the list.
        /// </summary>
        private void SaveFileHistory()
        {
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

            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        /// <summary>
        /// Opens the project stored in the clicked button's Tag. If monitoring or simulation is
        /// running and the user declines to stop it, nothing else happens.
        /// </summary>
        private void MenuFileHistory_Click(object sender, EventArgs e)
        {
            var errorforCommunication = XMLResourceManager.Default.GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
            if (!IsMonitorContinued(errorforCommunication))
            {
                var fileName = ((sender as ButtonItem).Tag).ToString();
                // A path that no longer exists is reported with the path filled into the localized
                // message, then removed from the list, the menu and the INI file, in that order.
                if (File.Exists(fileName))
                {
                    MainController.Instance.OpenFileFromFileHistory(fileName);
                    EnableDisableHomeTabControlOnProjectClose();
                }
                else
                {
                    errorforCommunication = XMLResourceManager.Default.GetMLString("WNV_INVALID_PROJECT_FILE_PATH");
                    MessageBox.Show(string.Format(errorforCommunication, fileName), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fileHistoryList.Remove(fileName);
                    UpdateFileHistory();
                    SaveFileHistory();
                }
            }
        }

        /// <summary>
        /// Returns true only when a WNV4 project is monitoring or simulating and the user answers
        /// No to stopping it; callers must then abandon the operation. Answering Yes ends
        /// monitoring and returns false, so the caller goes on.
        /// </summary>
        private bool IsMonitorContinued(string errorforCommunication)
        {
            var isMonitorMode = false;
            if (WindOINV3.WNVManager.Default.IsWNV4 && (WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorMode == WindOINV3.CDC.MonitorMode.Monitoring || WindOINV4.MonitorManager.WNVMonitorManager.Instance.MonitorMode == WindOINV3.CDC.MonitorMode.Simulating))
            {
                var screenCaption = XMLResourceManager.Default.GetMLString("WNV_CLOSE_PROJECT_WHEN_MONITORING_CAPTION_50");
                // A temporary TopMost owner form makes the confirmation appear above other
                // windows; it is disposed right after the dialog closes.
                var ownerForm = new Form { TopMost = true };
                var dialogResult = MessageBox.Show(ownerForm, errorforCommunication, screenCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                ownerForm.Dispose();
                if (dialogResult == DialogResult.Yes)
                {
                    WindOINV4.MonitorManager.WNVMonitorManager.Instance.EndMonitor();
                }
                else
                {
                    // On No, focus returns to the main window, FileHistoryDlgResult records
                    // Cancel, and the "Cancel" status is sent on through MainController.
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

        private void ChangeColor(LabelItem labelItem, Color color)
        {
            labelItem.BackColor = color;
        }

        /// <summary>
        /// Skips the call when the color is already set. Otherwise Control.Invoke runs ChangeColor
        /// synchronously on the thread that owns the form's handle, so callers on worker threads
        /// can use it.
        /// </summary>
        private void SetBackColor(LabelItem labelItem, Color color)
        {
            if (labelItem.BackColor == color)
            {
                return;
            }

            SetToolStripItemColorCallback delegateSetToolStripItemColorCallback = ChangeColor;
            Invoke(delegateSetToolStripItemColorCallback, new object[] { labelItem, color });
        }

        /// <summary>
        /// Sets the color of a LabelItem on the main window.
        /// </summary>
        /// <param name="toolStripItem">The tool strip item whose color need to be changed.</param>
        /// <param name="color">The color that need to be set for the tool strip item.</param>
        public void SetColor(LabelItem toolStripItem, Color color)
        {
            SetBackColor(toolStripItem, color);
        }

        /// <summary>
        /// Get default style for selected font. Selected font styles are checked in following order -
        /// regular, italic and bold.
        /// If font style selected is stronger, it sets it to default, else it is kept blank.
        /// </summary>
        /// <param name="fontFamilyName">selected font family name</param>
        private void GetDefaultStyleForSelectedFont(string fontFamilyName)
        {
            // The FontFamily constructor throws ArgumentException when the named family is not
            // installed.
            FontFamily fontFamily = new FontFamily(fontFamilyName);
            // Checks Regular, then Italic, then Bold and keeps the first available style; if none
            // of the three is available, defaultStyleForSelectedFont keeps its previous value.
            if (fontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                defaultStyleForSelectedFont = FontStyle.Regular;
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
            {
                defaultStyleForSelectedFont = FontStyle.Italic;
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
            {
                defaultStyleForSelectedFont = FontStyle.Bold;
            }
        }


        /// <summary>
        /// In Ladder and FBD editing the button is enabled only when the stack exists and holds at
        /// least one entry; in every other editor mode it is disabled.
        /// </summary>
        private void EnableDisableUndoRedoToolStripButton(IStack stack, ButtonItem buttonUndoRedo)
        {

            if (EditorMode == EnumEditorMode.Ladder || EditorMode == EnumEditorMode.FBD)
            {
                var isStackEnabled = (stack != null && stack.GetSizeOfStack() > 0);
                buttonUndoRedo.Enabled = isStackEnabled;
            }
            else
            {
                buttonUndoRedo.Enabled = false;
            }
        }

        /// <summary>
        /// In Ladder and FBD modes this changes only the first Quick Access Toolbar item whose Text
        /// equals the button's Text, not the button itself. In other modes it disables the button
        /// and leaves the toolbar copy unchanged.
        /// </summary>
        private void EnableDisableUndoRedoToolStripButton(bool enableButton, ButtonItem buttonUndoRedo)
        {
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
        /// <summary>
        /// Sets undo and redo together: each is enabled when its stack is non-null and non-empty.
        /// Both the ribbon buttons and their Quick Access Toolbar copies are updated, and the
        /// copies are found by matching Text, which ResetQatFrequentCommand sets from the UNDO_0
        /// and REDO_0 strings.
        /// </summary>
        public void EnableDisableUndoRedoToolStripButton_WNV(Stack<WindOINV3.Common.ICommand> undoStack, ButtonItem buttonUndo, Stack<WindOINV3.Common.ICommand> redoStack, ButtonItem buttonRedo)
        {
            BaseItem toolUndo = null, toolRedo = null;
            bool undoFlag = false, redoFlag = false;
            if (undoStack != null && undoStack.Any())
            {
                undoFlag = true;
            }
            if (redoStack != null && redoStack.Any())
            {
                redoFlag = true;
            }
            // Non-button toolbar items are skipped. The loop ends as soon as both the undo and
            // redo copies have been found; if either is missing, it scans the whole toolbar.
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
            buttonUndo.Enabled = undoFlag;
            buttonRedo.Enabled = redoFlag;
        }

        /// <summary>
        /// Single-stack form: enables the toolbar copy matched by Text and the button itself when
        /// the stack has entries. A null button leaves every item unchanged.
        /// </summary>
        public void EnableDisableUndoRedoToolStripButton_WNV(Stack<WindOINV3.Common.ICommand> stack, ButtonItem buttonUndoRedo)
        {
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
            // Items marked with an ampersand in the resource strings have it removed, because "&"
            // is a menu mnemonic marker and would otherwise show literally in a tooltip.
            var xmlMlRes = XMLResourceManager.Default;
            btnNew.Tooltip = xmlMlRes.GetMLString("Apltip_CreateNewFile_WNV3");
            btnOpen.Tooltip = xmlMlRes.GetMLString("Apltip_OpenFile_WNV3");
            btnSave.Tooltip = xmlMlRes.GetMLString("Apltip_SaveFile_WNV3");
            btnSaveAs.Tooltip = xmlMlRes.GetMLString("Apltip_SaveFileAs_WNV3");
            btnClose.Tooltip = xmlMlRes.GetMLString("Apltip_Close_WNV3");
            btnPrint.Tooltip = xmlMlRes.GetMLString("Apltip_Print_01");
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
            // Rebuilds the frequent-command list and the default item list first, so both reflect
            // the current localized button texts before the toolbar is filled.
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
                // A saved layout string is restored through RefreshQATItems, and the resulting
                // customization is then recorded in the WindLDR options.
                RefreshQATItems(QATLayoutString);
                SetCustomizationDataForWindLDROptions();

            }
            // Key tips are assigned last so they cover whichever items ended up on the toolbar.
            AssignKeyTipsToQATItems();
        }


        /// <summary>
        /// Clears and refills the frequent commands in a fixed order: New, Open, Save, Undo, Redo,
        /// Download, Start Monitor. Undo and Redo get their localized Text here before being added;
        /// the undo/redo enable methods later match toolbar items by this text.
        /// </summary>
        private void ResetQatFrequentCommand()
        {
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


        #region SECS-7200 && NV4-10823
        /// <summary>
        /// Replaces defaultQATItems with a fresh list of the same seven buttons and sets the
        /// localized New and Open captions.
        /// </summary>
        private void SetDefaultQatItems()
        {
            defaultQATItems = new List<BaseItem>();
            defaultQATItems.Add(btnNew);
            defaultQATItems.Add(btnOpen);
            defaultQATItems.Add(btnSave);
            defaultQATItems.Add(btnUndo);
            defaultQATItems.Add(btnRedo);
            defaultQATItems.Add(nvProjects.btnDownload);

            btnNew.Text = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_NEWPROJECT_50");
            btnOpen.Text = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OPENPROJECT_50");
            defaultQATItems.Add(nvRibbonMonitor.buttonStartMonitor);

        }
        #endregion



        /// <summary>
        /// Returns true when any argument, after leading whitespace is trimmed, starts with the
        /// given text; the match is a prefix match, and a null array yields false.
        /// </summary>
        private static bool CheckArgument(string[] arguments, string argument)
        {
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
        #region PN4-18987 : Argument to Open Project file in WNV when file Double Clicked  

        /// <summary>
        /// Finds the first argument ending in ".pn4", ignoring case, and stores it in the static
        /// FilePathFromCommandLine. Later matches are ignored, and with no match the stored path is
        /// left unchanged.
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

        #endregion PN4-18987 : Argument to Open Project file in WNV when file Double Clicked  

        /// <summary>
        /// Same prefix test as CheckArgument but returns the index of the first match, or -1 when
        /// there is none or the array is null.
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
            
                // Save, Save As and Close stay disabled whenever the PLC type is OffLine, whatever
                // the flag says; the three print commands follow the flag directly.
                btnSave.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);
              
              
                btnSaveAs.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);             
                btnClose.Enabled = (GlobalFunctions.PLCType == EnumPLCTypes.OffLine ? false : a_bFlag);               
                btnPrint.Enabled = a_bFlag;
                btnPrintSettings.Enabled = a_bFlag;
                btnPrintDocument.Enabled = a_bFlag;
                // Start Monitor and Simulator depend only on isCloseProject, not on a_bFlag, so
                // they are disabled only when a project is being closed.
                nvRibbonMonitor.buttonStartMonitor.Enabled = !isCloseProject;
                nvSimulation.BtnSimulator.Enabled = !isCloseProject;
                // The Quick Access Toolbar is rebuilt from its current layout string, so every
                // call clears and re-adds the toolbar items.
                SetQuickAccessbarButtons(ribbonMain.QatLayout);
            
        }

        /// <summary>
        /// Adds to file history. Checks handle for both default and LRU list
        /// </summary>
        /// <param name="newFileName">New name of the file.</param>
        public void AddToFileHistory(string newFileName)
        {
            // Moves an existing path to the front or inserts a new one there. For example, adding
            // C to [A, B, C, D] finds C at index 2, shifts B to index 2 and A to index 1, and puts
            // C at index 0, giving [C, A, B, D]. A path already at index 0 leaves the list
            // unchanged.
            bool found = false;
            for (int i = 0; i < fileHistoryList.Count; i++)
            {
                if (i == 0 && newFileName == fileHistoryList[i])
                {
                    found = true;
                    break;
                }
                else if (newFileName == fileHistoryList[i])
                {
                    found = true;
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
                // A new path is inserted at the front; when this makes ten entries, the entry at
                // index 9 is dropped, so the list never grows past nine.
                fileHistoryList.Insert(0, newFileName);
            }

            if (fileHistoryList.Count > 9)
            {
                fileHistoryList.RemoveAt(9);
            }
            // The history is saved before the menu is redrawn, so the INI file already holds the
            // new order.
            SaveFileHistory();
            UpdateFileHistory();
        }

        /// <summary>
        /// Removes the first matching path and redraws the menu only if something was removed; it
        /// does not call SaveFileHistory, so the INI file changes only at the next save.
        /// </summary>
        public void RemoveFromFileHistory(string fileName)
        {
            if (fileHistoryList.Remove(fileName))
            {
                UpdateFileHistory();
            }
        }

        public void SetSearchData(string[] searchData)
        {
            this.searchData = searchData;
        }

        public string[] GetSearchData()
        {
            return searchData;
        }

        /// <summary>
        /// Escape handling: clears the active document's Tag and restores its default cursor, and
        /// in FBD programs sets IsTextObjectCursor on the view that GetSelectedView(-1) returns,
        /// when there is one.
        /// </summary>
        protected void ProcessCmdKey_Escape()
        {
            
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
                // In WNV4 mode, if the first selected component is in reshape mode, reshaping is
                // ended and every component with the same name as that one is marked selected
                // again.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {

                    if (WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
                    {
                        var drawComponent = WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents[0];
                        if (drawComponent.IsReshapeModeActive)
                        {
                            WindOINV3.WNVManager.Default.ActiveScreen.QuitReshape();
                            foreach (var item in WindOINV3.WNVManager.Default.ActiveScreen.Components.List)
                            {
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
