/*
 * Partial MainForm code that reacts to ribbon and status-bar commands for the screen editor:
 * zooming every screen, creating, opening, deleting and reusing screens, stepping to the previous
 * or next screen, and opening the project-wide settings dialogs. Most handlers build a dialog
 * handler object and let it run, then refresh ribbon button states from the shared
 * WNVScreenEntityManager and WNVManager singletons. Previous/next stepping and
 * EnableDisableNextPreviousScreenButtons use the same grouping rule: password input screens form
 * their own sequence when the customized password input option is on, and every other screen is
 * grouped by its Type. The screen-changing handlers call EnableDisableNextPreviousScreenButtons
 * after the change so the navigation buttons match the new active screen.
 */
using System;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.ScreenReuse;
using WindOINV3.TriggerConditionManager;
using GartaVan;
using WindOINV3.Common;
using System.IO;
using System.Linq;
using WindLDR.Globals.Enums;
using WindOINV3.DeviceCommunication;
using System.Diagnostics;
using System.Collections.Generic;

namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm , IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
        #region Private Methods

        #region Event handlers

        #region Open Mainform
        /// <summary>
        /// update ui information as per current zoom setting
        /// </summary>
        /// <param name="intNewZoomValue"> zoom value</param>
        private void UpdateUIAccordingToZoom(int intNewZoomValue)
        {
            // Every screen in ScreenList is rescaled, and its drawing surface is grown or shrunk
            // by the change between the new zoom and the stored WNVScreenEntityManager.ZoomValue.
            for (int screenCounter = 0; screenCounter < WNVScreenEntityManager.Default.ScreenList.Count; screenCounter++)
            {
                // Zoom values below 50 leave every screen unchanged; only 50 and above are
                // applied.
                if (intNewZoomValue > 50 || intNewZoomValue == 50)
                {
                    DrawScreen drawScreen = WNVScreenEntityManager.Default.ScreenList[screenCounter] as DrawScreen;
                    // The scale factor is the percentage over 100, for example 75 gives 0.75, and
                    // connection points are then recomputed so connected shapes follow the new
                    // scale.
                    drawScreen.DrawSite.ResetScaleZoom(intNewZoomValue / 100.0F);
                    drawScreen.UpdateConnectionPointForAllShapeComponents();

                    // Each zoom point of difference moves height and width by 5 pixels: going from
                    // a stored 50 to 75 adds 5 × 25 = 125 to both, and going back from 75 to 50
                    // subtracts 125.
                    if (intNewZoomValue > WNVScreenEntityManager.Default.ZoomValue)
                    {
                        drawScreen.DrawSite.Height = drawScreen.DrawSite.Height + (5 * (intNewZoomValue - WNVScreenEntityManager.Default.ZoomValue));
                        drawScreen.DrawSite.Width = drawScreen.DrawSite.Width + (5 * (intNewZoomValue - WNVScreenEntityManager.Default.ZoomValue)); 
                    }
                    else
                    {
                        drawScreen.DrawSite.Height = drawScreen.DrawSite.Height - (5 * (WNVScreenEntityManager.Default.ZoomValue - intNewZoomValue));
                        drawScreen.DrawSite.Width = drawScreen.DrawSite.Width - (5 * (WNVScreenEntityManager.Default.ZoomValue - intNewZoomValue)); 
                    }
                }
            }

            // The status-bar label and the zoom menu entry show the stored ZoomValue, not the
            // intNewZoomValue argument.
            this.btnWNVStbrZoom.Text = WNVScreenEntityManager.Default.ZoomValue.ToString() + "%";
            string controlText = string.Empty;
            // The menu text comes from a resource key extracted from the TXT= expression; if that
            // extraction gives an empty key, the menu entry keeps its old text.
            controlText = GlobalFunctions.GetTextPart("TXT=WNV_STATUSBAR_CONTEXT_MENU_ZOOM_50", TextPart.ARGUMENT);
            if (!string.IsNullOrEmpty(controlText))
            {
                this.btnWNVStbrMenuZoom.Text = XMLResourceManager.Default.GetMLString(controlText) + "                " + WNVScreenEntityManager.Default.ZoomValue.ToString() + "%";
               
            }

            mainWNVStatusBar.Refresh();
            // Scroll bars are re-evaluated only when a screen is active; afterwards the stored
            // zoom is written to NV4PREFERENCES.INI as a fraction, for example 150 becomes 1.5,
            // and the profile is saved and reloaded.
            if (WNVManager.Default.ActiveScreen != null)
            {
                WNVManager.Default.ActiveScreen.EnableDisableScrollBars();
            }

            // update zoom level settings to ini file
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "ZOOM_FACTOR", "value", Convert.ToDecimal(Convert.ToDecimal(WNVScreenEntityManager.Default.ZoomValue * 0.01))); // DR 420268
            // save settings to NV4Preferences.ini file 
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }
        #endregion

        #region NEW ButtonWNV
        /// <summary>
        /// This function is used to handle the new base screen button.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVBaseScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // A new base screen becomes the active screen, so the next/previous buttons and
                // the clipboard buttons are recomputed against it.
                WNVScreenEntityManager.Default.CreateNewScreen("Base Screen", string.Empty, false);
                this.EnableDisableNextPreviousScreenButtons();
                // Arrange, Copy, Cut and Duplicate are enabled only when the now-active screen
                // already has selected components; if ActiveScreen is null here, the exception is
                // caught and logged.
                var enable = (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0);
                this.NVEditing.BtnArrange.Enabled = enable;
                this.NVClipBoard.ButtonWNVCopy.Enabled = enable;
                this.NVClipBoard.ButtonWNVCut.Enabled = enable;
                this.NVClipBoard.ButtonWNVDuplicate.Enabled = enable;
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This function is used to handle the new popup screen button.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVPopupScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the base screen handler, but it creates a screen of type "Popup
                // Screen".
                WNVScreenEntityManager.Default.CreateNewScreen("Popup Screen", string.Empty, false);
                this.EnableDisableNextPreviousScreenButtons();
                var enable = (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0);
                this.NVEditing.BtnArrange.Enabled = enable;
                this.NVClipBoard.ButtonWNVCopy.Enabled = enable;
                this.NVClipBoard.ButtonWNVCut.Enabled = enable;
                this.NVClipBoard.ButtonWNVDuplicate.Enabled = enable;
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This function is used to create new password input screen.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void BtnWNVPasswordInputScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // A password input screen is created as a "Popup Screen" with the third argument
                // set to true, which is its only difference from the popup handler.
                WNVScreenEntityManager.Default.CreateNewScreen("Popup Screen", string.Empty, true);
                this.EnableDisableNextPreviousScreenButtons();
                var enable = (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0);
                this.NVEditing.BtnArrange.Enabled = enable;
                this.NVClipBoard.ButtonWNVCopy.Enabled = enable;
                this.NVClipBoard.ButtonWNVCut.Enabled = enable;
                this.NVClipBoard.ButtonWNVDuplicate.Enabled = enable;
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Project SettingsButtons


        private void btnProjectSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // After the project settings dialog, focus goes to the status bar and then to the
                // active screen's drawing surface, so keyboard focus ends on the canvas when a
                // screen is open and on the status bar otherwise.
                WNVManager.Default.OpenProjectSetting(false, 0);
                mainForm.mainWNVStatusBar.Focus();
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.Focus();
                }
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }


        private void btnAlarmLogSettings_Click(object sender, EventArgs e)
        {
            // The alarm log dialog receives a new AlarmLogSettingsCDC constructed from the
            // manager's alarmlogSettingsCDC, not the manager's object itself.
            new AlarmLogSettingDlgHandler(new AlarmLogSettingsCDC(WNVManager.Default.alarmlogSettingsCDC));
        }
        /// <summary>
        /// Open the DataLog settings dialog.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        /// 
        private void btnDataLogSettings_Click(object sender, EventArgs e)
        {
            ChannelDataSettingCDC channelbrowserCDC = WNVManager.Default.ChannelDataSettingsCDC;
            // The data log dialog is given the manager's ChannelDataSettingsCDC object directly.
            new DataLogSettingDlgHandler(WNVManager.Default.ChannelDataSettingsCDC);
        }

        private void btnDataStorageArea_Click(object sender, EventArgs e)
        {
            // The data storage area dialog works on the project CDC; focus is then restored in the
            // same way as after the project settings dialog.
            new DataStorageAreaManagementDlgHandler(WNVManager.Default.projectCDC, true);
            mainForm.mainWNVStatusBar.Focus();
            if (WNVManager.Default.ActiveScreen != null)
            {
                WNVManager.Default.ActiveScreen.DrawSite.Focus();
            }
        }


        /// <summary>
        /// Open the Email settings dialog 
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        /// 
        private void BtnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Email and SNS settings share one dialog handler, and the EmailOrSNS value
                // selects which settings it edits.
                new EmailSNSSettingsDlgHandler(EmailOrSNS.EmailSetting);
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Open the SNS settings dialog 
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void BtnSNS_Click(object sender, EventArgs e)
        {
            try
            {
                new EmailSNSSettingsDlgHandler(EmailOrSNS.SNSSetting);
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Open the FTP FileTransfer dialog 
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void BtnFTPFileTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // The FTP file transfer dialog takes no settings object; any failure while it runs
                // is logged.
                new FTPFileTransferSettingDlgHandler();
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }


        }
        /// <summary>
        /// Open the DataCopy settings dialog .
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void BtnDataCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The data copy dialog is created without arguments, and exceptions from it are
                // logged rather than shown.
                new DataCopyDlgHandler();
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnReceipeSetting_Click(object sender, EventArgs e)
        {
            // The recipe settings take the alarm log monitor period before the dialog opens, so
            // both settings carry the same MonitorPeriod.
            WNVManager.Default.recipeSettingsCDC.MonitorPeriod = WNVManager.Default.alarmlogSettingsCDC.MonitorPeriod;
            new ReceipeSettingDlgHandler(WNVManager.Default.recipeSettingsCDC);
        }

        private void btnOperationLog_click(object sender, EventArgs e)
        {
            // Operation log settings are opened through WNVManager instead of a dialog handler
            // created here.
            WNVManager.Default.OpenOperationLogSettings();
        }

        private void btnTextManager_Click(object sender, EventArgs e)
        {
            // The text browser dialog edits the manager's MessageBrowserCDC.
            new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC);
        }
        #endregion

        private void btnProtocolManager_Click(object sender, EventArgs e)
        {
            try
            {
                // When the protocol library dialog returns, every screen's register
                // trigger-condition map is reset from TriggerConditionManager's temporary map so
                // that trigger conditions reflect protocol changes made in the dialog.
                new ProtocolLibDlgHandler(null, false);

                //Update all Trigger Condition
                WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.Default.TempRegTrigCondtnMap);
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnPictureManager_Click(object sender, EventArgs e)
        {
            // The picture manager is told which screen is active, by type and number; with no
            // active screen, the values it already held are left as they are.
            if (WNVManager.Default.ActiveScreen != null)
            {
                PictureManager.Default.ActiveScreenType = WNVManager.Default.ActiveScreen.GetComponent().Type;
                PictureManager.Default.ActiveScreenNumber = WNVManager.Default.ActiveScreen.GetComponent().Number;
            }
            // The picture manager dialog opens in both cases, with or without an active screen.
            PictureManager.Default.InvokePictureManagerDlg(false, true);
        }

        #region OPEN ButtonWNV
        /// <summary>
        /// This function is used to handle the open ButtonWNV.
        /// This function filter the screen type and screen number of the current opened screen and shows/hides tab for the same.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        public void btnWNVOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The open dialog lists screens of all types; the button updates below run after
                // the handler is constructed.
                OpenCloseDeleteScreenDlgHandler openCloseDeleteScreenDlgHandler = new OpenCloseDeleteScreenDlgHandler("All", eScreenDialogType.Open, false);

                bool isEnableEditTab = false;
                // The workspace screen list is initialised only when at least one screen exists.
                if (WNVScreenEntityManager.Default.ScreenList.Count > 0)
                {
                    WNVScreenEntityManager.Default.WorkSpaceScreenList.InitialScreenList();
                }
                // Each pass overwrites the same buttons, so the overlay button ends up matching
                // the last screen in ScreenList, and the popup and password input open buttons
                // match the last non-security and the last security screen respectively.
                for (int intCountVar = 0; intCountVar < WNVScreenEntityManager.Default.ScreenList.Count; intCountVar++)
                {
                    IScreen screen = (WNVScreenEntityManager.Default.ScreenList[intCountVar]).GetComponent();

                    if (WNVScreenEntityManager.Default.ScreenList.Count > 0)
                    {
                        // A screen counts as editable for the popup-type open buttons only when
                        // its Type is exactly "Popup Screen".
                        isEnableEditTab = ("Popup Screen" == screen.Type);
                        if (Helper.IsSecurityScreen(screen))
                            this.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = isEnableEditTab;
                        else
                            this.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = isEnableEditTab;
                        // Overlay screens are enabled only while the screen being examined is not
                        // a popup screen.
                        NVShowHide.ButtonOverlayScreens.Enabled = !isEnableEditTab;
                    }
                    else
                    {
                        isEnableEditTab = ("Base Screen" == screen.Type);
                        this.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = isEnableEditTab;
                    }
                }

                // With no screens at all, the base and popup open buttons are disabled.
                if (WNVScreenEntityManager.Default.ScreenList.Count == 0)
                {
                    this.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = false;
                    this.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This function is used to handle the open base screen ButtonWNV.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVOpenBaseScreen_Click(object sender, EventArgs e)
        {
            new OpenCloseDeleteScreenDlgHandler("Base Screen", eScreenDialogType.Open, false);
        }

        /// <summary>
        /// This function is used to handle the open popup screen ButtonWNV.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVOpenPopupScreen_Click(object sender, EventArgs e)
        {
            new OpenCloseDeleteScreenDlgHandler("Popup Screen", eScreenDialogType.Open, false);
        }

        /// <summary>
        /// This function is used to handle the open password input screen button.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void BtnWNVOpenPasswordInputScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // The password input variant passes the extra arguments null, false and true to
                // the open dialog handler; other open handlers use only the first three.
                new OpenCloseDeleteScreenDlgHandler("Popup Screen", eScreenDialogType.Open, false, null, false, true);
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wnvBar_Click(object sender, EventArgs e)
        {
            try
            {
                // The ribbon is switched to the project-settings-dialog state when the project is
                // closed, and to the initiating state otherwise.
                if (IsProjectClosed)
                {
                    WNVScreenEntityManager.Default.UpdateMainRibbonControl(ApplicationState.ProjSettingDialogOpen);
                }
                else
                {
                    WNVScreenEntityManager.Default.UpdateMainRibbonControl(ApplicationState.InitiatingWindLDR);
                }
            }
            catch (Exception Ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <param name="sender"></param>
        /// <param name="e"></param>

        #region Others
        

        /// <summary>
        /// This function is used to handle the Open Previous Screen functionality.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        /// 
        ///

        public void btnWNVOpenPreviousScreen_Click(object sender, EventArgs e)
        {
            // ActiveScreen must be non-null here; this handler has no null check and no exception
            // handling.
            IScreen activeScreen = WNVManager.Default.ActiveScreen.GetComponent();
            IDrawScreen NewScreen = null;
            // Password input screens form their own sequence only when the customized password
            // input option is on and the active screen is one of them.
            if (Helper.IsUseCustomizePasswordInputScreen() && Helper.IsPasswordInputScreen(activeScreen))
            {
                // The previous screen is the highest-numbered candidate below the active number:
                // with the active screen at 3 and candidates 1, 2 and 5, screen 2 is chosen.
                NewScreen = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (Helper.IsPasswordInputScreen(screen.GetComponent()) && screen.GetComponent().Number < activeScreen.Number)).OrderByDescending(screen => screen.GetComponent().Number).FirstOrDefault();
            }
            else
            {
                // Otherwise candidates share the active screen's Type and are never password input
                // screens, even when the customized option is off.
                NewScreen = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (!Helper.IsPasswordInputScreen(screen.GetComponent()) && screen.GetComponent().Type == activeScreen.Type && screen.GetComponent().Number < activeScreen.Number)).OrderByDescending(screen => screen.GetComponent().Number).FirstOrDefault();
            }
            // When no earlier screen exists, nothing opens and the button states are left as they
            // were.
            if (NewScreen != null)
            {
                WNVScreenEntityManager.Default.OpenOrShowScreen(NewScreen.GetComponent().Number, NewScreen.GetComponent().Type);
                this.EnableDisableNextPreviousScreenButtons();
            }
        }
        #endregion

        /// <summary>
        /// This function is used to handle the Open Next Screen functionality.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVOpenNextScreen_Click(object sender, EventArgs e)
        {
            // Mirror of the previous-screen handler, with the same null precondition on
            // ActiveScreen.
            IScreen activeScreen = WNVManager.Default.ActiveScreen.GetComponent();
            IDrawScreen NewScreen = null;
            if (Helper.IsUseCustomizePasswordInputScreen() && Helper.IsPasswordInputScreen(activeScreen))
            {
                // The next screen is the lowest-numbered candidate above the active number: with
                // the active screen at 3 and candidates 1, 2 and 5, screen 5 is chosen.
                NewScreen = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (Helper.IsPasswordInputScreen(screen.GetComponent()) && screen.GetComponent().Number > activeScreen.Number)).OrderBy(screen => screen.GetComponent().Number).FirstOrDefault();

            }
            else
            {
                // Same Type filter and password input exclusion as the previous-screen search, but
                // it looks upward.
                NewScreen = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (!Helper.IsPasswordInputScreen(screen.GetComponent()) && screen.GetComponent().Type == activeScreen.Type && screen.GetComponent().Number > activeScreen.Number)).OrderBy(screen => screen.GetComponent().Number).FirstOrDefault();
            }
            if (NewScreen != null)
            {
                WNVScreenEntityManager.Default.OpenOrShowScreen(NewScreen.GetComponent().Number, NewScreen.GetComponent().Type);
                this.EnableDisableNextPreviousScreenButtons();
            }
        }

        /// <summary>
        /// This function is used to handle the Reuse ButtonWNV.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        public void btnWNVReuse_Click(object sender, EventArgs e)
        {
            try
            {
                // The file dialog is disposed when the using block ends, whatever the result.
                using (OpenFileDialog o = new OpenFileDialog())
                {
                var activeDocument = mainForm.GetActiveDocument();
                if (activeDocument != null)
                {
                    activeDocument = mainForm.GetActiveDocument();
                }

                var program = mainForm.ScreenManager.GetMainProgram();

                // An unsaved new project starts browsing at the configured default location, if
                // one is set; a saved project starts in the folder of its save path.
                if (WNVManager.Default.IsFileNewForNV == true)
                {
                    if (!string.IsNullOrEmpty(WindOINV4OptionsCDC.Instance.DefaultFileLocation))
                    {
                        o.InitialDirectory = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
                    }
                }
                else
                {
                    o.InitialDirectory = System.IO.Path.GetDirectoryName(WNVManager.Default.CurrentProjectSavePath);
                }
                // Only .nft project files are offered, with the filter text passed through the
                // culture-specific formatter.
                o.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
                XMLResourceManager xmlResMgr = XMLResourceManager.Default;


                if (o.ShowDialog() == DialogResult.OK)
                {

                    string projectName;

                    // Reusing screens from a project that is already open is refused with a
                    // warning when IsWNV4 is set.
                    if (WNVManager.Default.IsWNV4 && WNVManager.Default.CheckIfProjectIsAlreadyOpen(o.FileName, out projectName))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SAME_PROJECT_REUSE_SCREEN_ERROR_50"),
                                        XMLResourceManager.Default.GetMLString("WNV_REUSING_SCREENS_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // When the command comes from a ribbon button inside an item container,
                        // the reuse info tuple is reset to false, an empty string and the current
                        // customized password input option before reuse starts.
                        if (sender is DevComponents.DotNetBar.ButtonItem && ((DevComponents.DotNetBar.ButtonItem)sender).Parent is DevComponents.DotNetBar.ItemContainer)
                        {
                            WNVManager.Default.ReusedInScreenTreeOrScreenListInfo = new Tuple<bool, string, bool>(
                                    false,
                                    string.Empty,
                                    Helper.IsUseCustomizePasswordInputScreen());
                        }
                        // The reuse handler receives both the chosen file and the originating
                        // sender.
                        new ScreenReuseHandler(o.FileName, sender);
                    }
                }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }
        #endregion

        #region DELETE ButtonWNV
        /// <summary>
        /// This function is used to handle the delete ButtonWNV.
        /// </summary>
        /// <param name="sender"> Sender</param>
        /// <param name="e">Event arguments.</param>
        private void btnWNVDelete_Click(object sender, EventArgs e)
        {
            // The delete dialog covers all screen types; the navigation buttons are recomputed
            // afterwards because the active screen may have changed.
            new OpenCloseDeleteScreenDlgHandler("All", eScreenDialogType.Delete, false);
            this.EnableDisableNextPreviousScreenButtons();
        }
        #endregion

        #endregion

        #region Overridden Methods

        /// <summary>
        /// This function enables/disables next and previous buttons on the home tab.
        /// </summary>
        public void EnableDisableNextPreviousScreenButtons()
        {
            // All four navigation buttons start disabled, so with no active screen, or with no
            // neighbour in its group, they stay disabled.
            nvHomeScreens.ButtonWNVOpenNextScreen.Enabled = false;
            nvHomeScreens.ButtonWNVOpenPreviousScreen.Enabled = false;
            nvHomeScreens.ButtonWNVPrevious.Enabled = false;
            nvHomeScreens.ButtonWNVNext.Enabled = false;
            // The group uses the same rule as previous/next stepping: password input screens only,
            // or screens of the active Type excluding password input screens.
            List<IDrawScreen> screenListByType = new List<IDrawScreen>();
            if (WNVManager.Default.ActiveScreen != null)
            {
                IScreen activeScreen = WNVManager.Default.ActiveScreen.GetComponent();
                if (Helper.IsUseCustomizePasswordInputScreen() && Helper.IsPasswordInputScreen(activeScreen))
                {
                    screenListByType = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (Helper.IsPasswordInputScreen(screen.GetComponent()))).ToList();
                }
                else
                {
                    screenListByType = WNVScreenEntityManager.Default.ScreenList.List.Where(screen => (!Helper.IsPasswordInputScreen(screen.GetComponent()) && screen.GetComponent().Type == activeScreen.Type)).ToList();
                }
                // A group of one screen has no neighbours, so the buttons stay off.
                if (screenListByType.Count > 1)
                {
                    // Next is enabled when any screen in the group has a higher number than the
                    // active screen, for example active 2 in group 1, 2, 4.
                    if (screenListByType.Where(screen => screen.GetComponent().Number > WNVManager.Default.ActiveScreen.GetComponent().Number).ToList().Count > 0)
                    {
                        nvHomeScreens.ButtonWNVOpenNextScreen.Enabled = true;
                        nvHomeScreens.ButtonWNVNext.Enabled = true;
                        // This method only ever enables the delete button; it never disables it.
                        nvHomeScreens.ButtonWNVDelete.Enabled = true;
                    }
                }
                // Previous is enabled when any screen in the group has a lower number, so both
                // directions can be on together.
                if (screenListByType.Count > 1)
                {
                    if (screenListByType.Where(screen => screen.GetComponent().Number < WNVManager.Default.ActiveScreen.GetComponent().Number).ToList().Count > 0)
                    {
                        nvHomeScreens.ButtonWNVOpenPreviousScreen.Enabled = true;
                        nvHomeScreens.ButtonWNVPrevious.Enabled = true;
                        nvHomeScreens.ButtonWNVDelete.Enabled = true;
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// The global script editor is opened through WNVManager, with no exception handling here.
        /// </summary>
        private void btnGlobalScript_click(object sender, EventArgs e)
        {
            WNVManager.Default.OpenGlobalScript();
        }
    }
}
