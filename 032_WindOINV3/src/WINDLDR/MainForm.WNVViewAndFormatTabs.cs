/*
 * Starts the simulator as a separate process once a chain of checks has passed, and builds the
 * View and Format ribbon panels by placing their ribbon bars at fixed offsets and wiring each
 * button, check box and numeric input to a handler. Each Initialize method adds its bars to the
 * panel inside a suspended layout and then calls the matching SetEvents method, so the bar fields
 * must already hold their controls before it runs. Most click handlers wrap one call in a
 * try/catch that records the exception through ErrorLogHandler as a developer error instead of
 * letting it reach the UI. State shared across these methods includes the ribbon bar fields,
 * activeUserName and simulatorClickTimeStamp.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;

using WINDLDR.NV3UserControls.View;
using WINDLDR.NV3UserControls.Format;
using WindOINV3;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common;
using WindOINV3.GlobalLibrary;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogEventHandlers;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using DevComponents.DotNetBar;

namespace WINDLDR
{
    #region Class Documentation
    /// <summary>
    /// Main form of the application.
    /// </summary>
    #endregion
    public partial class MainForm : Office2007RibbonForm, IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
        #region Global Simulation

        /// <summary>
        /// The checks run in order: operating system, click interval, project save, then
        /// validation, and each one that fails ends the launch. A failed interval check ends it
        /// with no message at all. The two flags reach the simulator as the second and third
        /// command line arguments, written as 1 or 0.
        /// </summary>
        private void StartSimulatorProcess(bool isLoadDeviceData,bool isClearDeviceData)
        {
            // A true result means Windows XP or older, which leads to the error message in the
            // else branch instead of a launch.
            if (!WindOINV3.CDC.Helper.IsWinXPOrLower())
            {
                if (IsClickIntervalValid())
                {
                    // The time stamp is updated before saving and validation, so it changes even
                    // when a later step stops the launch.
                    simulatorClickTimeStamp = DateTime.Now;
                    if (IsProjectSaved())
                    {
                        // The flag is reset before validation so that only a message raised by
                        // this validation run can stop the launch at the check below.
                        IsErrorMessageShown = false;
                        ValidateProjectBeforeDownloading(true, false);
                        if (!isErrorMessageShown)
                        {
                            
                            // This runs before the existence check, so that check sees the process
                            // state after the cleanup.
                            WindOINV4.SimulatorUtility.SimulatorGarbageProcessManager.KillAllGarbageSimulatorProcess();
                            // When a simulator is already running, a second one is not started;
                            // the user is warned and the existing window is brought to the front.
                            if (IsSimulatorExisted())
                            {
                                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                        .GetMLString("WNV_SIMULATOR_ERROR_MSG5_50"),
                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                        .GetMLString("WNV_MESSAGE_TITLE_50"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.SetForegroundWindow(WNVManager.Default.SimulatorHwnd);
                            }
                            else
                            {
                                // The pipe server is started before the process so that it already
                                // exists when the simulator starts. It is keyed by this form's
                                // window handle, the same string passed as the simulator's first
                                // argument.
                                WCFPipeServerManager.Default.StartWCFPipeServer(this.Handle.ToString(), WindOINV3.SimulatorImplementer.Instance, WCFPipeServerManager.ServerType.WNVInterface);
                                
                                // The simulator executable is expected in the same folder as the
                                // running application.
                                string appPath = Directory.GetParent(Application.ExecutablePath).FullName;
                                char seperator = Path.DirectorySeparatorChar;              
                                // For example, with isLoadDeviceData true and isClearDeviceData
                                // false the arguments are the handle string followed by " 1 0".
                                System.Diagnostics.Process.Start(appPath + @seperator + "WindOINV4.Simulator.exe", this.Handle.ToString()+" "+(isLoadDeviceData?1:0)+" "+(isClearDeviceData?1:0));
                                WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.SetForegroundWindow(WNVManager.Default.SimulatorHwnd);
                            }
                        }
                    }
                    else
                    {
                        // Reached when IsProjectSaved returns false, so nothing has been killed or
                        // started at this point.
                        string strMessageTitle = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                                        .GetMLString("WNV_MESSAGE_TITLE_50");
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                                        .GetMLString("WNV_SIMULATOR_ERROR_MSG3_50"),
                                        strMessageTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
            }
            else
            {
                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                               .GetMLString("WNV_SIMULATOR_ERROR_MSG6_50"),
                               WindLDR.Globals.ResourceManagement.XMLResourceManager.Default
                               .GetMLString("WNV_MESSAGE_TITLE_50"),
                               MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Returns whatever SaveProjectBeforeSimulator returns, and only writes the download files
        /// when that result is true. A false result skips the writing and leads the caller to show
        /// its warning.
        /// </summary>
        private bool IsProjectSaved()
        {
            bool bIsProjectOpened = SaveProjectBeforeSimulator();
            if (bIsProjectOpened)
            {
                WNVManager.Default.SaveNecessaryFilesForDownload();

            }
            return bIsProjectOpened;
        }


        #endregion

        #region WNVViewTab related
        /// <summary>
        /// The five bars are laid out left to right at x offsets 3, 210, 523, 900 and 949. Widening
        /// one bar means moving the offsets of every bar after it. Layout is suspended while the
        /// bars are added so the panel lays out once, at ResumeLayout and PerformLayout. Event
        /// wiring comes last, after the controls are in place.
        /// </summary>
        private void InitializeWNVViewTab()
        {
            this.ribbonPanelWNVView.SuspendLayout();
            this.ribbonPanelWNVView.Controls.Add(nvWorkSpace.RibbonBarWorkSpace);
            this.nvWorkSpace.RibbonBarWorkSpace.Location = new System.Drawing.Point(3, 0);

            this.ribbonPanelWNVView.Controls.Add(this.nvShowHide.RibbonBarShowHide);
            this.nvShowHide.RibbonBarShowHide.Location = new System.Drawing.Point(210, 0);
            this.ribbonPanelWNVView.Controls.Add(this.nvScreens.RibbonBarViewScreens);
            this.nvScreens.RibbonBarViewScreens.Location = new System.Drawing.Point(523, 0);
            this.ribbonPanelWNVView.Controls.Add(this.nvZoom.RibbonBarZoom);
            this.nvZoom.RibbonBarZoom.Location = new System.Drawing.Point(900, 0);
            this.ribbonPanelWNVView.Controls.Add(this.nvWindow.RibbonBarWindow);
            this.nvWindow.RibbonBarWindow.Location = new System.Drawing.Point(949, 0);
            this.ribbonPanelWNVView.ResumeLayout();
            this.ribbonPanelWNVView.PerformLayout();

            SetEventsWNVViewTab();
        }
        /// <summary>
        /// Wires each of the five View tab groups in the same left to right order as the bars are
        /// placed.
        /// </summary>
        private void SetEventsWNVViewTab()
        {
            SetEventsWorkSpace();
            SetEventShowHide();
            SetEventsViewScreens();
            SetEventNVZoom();
            SetEventNVWindow();
        }
        /// <summary>
        /// Connects every workspace button to its own click handler through
        /// RegisterButtonClickEvent.
        /// </summary>
        private void SetEventsWorkSpace()
        {
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVToolBox, new EventHandler(btnWNVToolBox_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVLDRToolBox, new EventHandler(btnWNVLDRToolBox_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowObjectList, new EventHandler(btnWNVShowObjectList_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowCrossRef, new EventHandler(btnWNVShowCrossRef_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowProjectWindow, new EventHandler(btnWNVShowProjectWindow_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowPartList, new EventHandler(btnWNVShowPartList_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowScreenDiagram, new EventHandler(btnWNVShowScreenDiagram_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVProjectComparison, new EventHandler(btnWNVProjectComparison_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowScreenList, new EventHandler(btnWNVShowScreenList_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowTCE, new EventHandler(btnWNVShowTCE_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWNVShowInfoWindow, new EventHandler(btnWNVShowInfoWindow_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonWebPageEditor, new EventHandler(btnLaunchWebPageEditor_Click));
            RegisterButtonClickEvent(nvWorkSpace.ButtonControlFunction, new EventHandler(BtnControlFunction_Click));            
        }

        /// <summary>
        /// Constructing the dialog handler is the whole action. Any exception is logged as a
        /// developer error and does not propagate.
        /// </summary>
        private void btnShowEMailAddress_Click(object sender, EventArgs e)
        {
            try
            {
                new EMailAddressBookDlgHandler(null, null);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
        }
        /// <summary>
        /// Opens the FTP server manager dialog by constructing its handler with the arguments 0 and
        /// false. Failures are logged the same way as the other handlers.
        /// </summary>
        private void btnShowFTPServerManager_Click(object sender, EventArgs e)
        {
            try
            {
                new FTPServerManagerDlgHandler(0, false);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
        }

        /// <summary>
        /// The WindLDR window is shown only when a current OI type exists and it reports the
        /// control function as enabled. Otherwise the click does nothing.
        /// </summary>
        private void BtnControlFunction_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType != null &&
                    CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    WNVManager.Default.ShowWindLDRWindow();
                }
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
        }

        /// <summary>
        /// Passes null to LaunchWebPageEditor. Exceptions are logged and swallowed.
        /// </summary>
        private void btnLaunchWebPageEditor_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.LaunchWebPageEditor(null);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
        }

        /// <summary>
        /// Nothing here catches an exception thrown while the text browser dialog handler is being
        /// built, so it reaches the event's caller.
        /// </summary>
        private void btnShowTextManager_Click(object sender, EventArgs e)
        {
            new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC);
        }

        /// <summary>
        /// Opens the script manager through the project window tree manager. Exceptions are logged
        /// as developer errors.
        /// </summary>
        private void btnShowScriptManager_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.ProjectWindowTreeManager.ShowScriptManagerDialog(-1, false, true);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
        }

       

        /// <summary>
        /// The nine check boxes go through RegisterCheckBoxChangeEvent, so calling this method
        /// again leaves one subscription each.
        /// </summary>
        private void SetEventShowHide()
        {
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxPartName, new CheckBoxChangeEventHandler(chkPartName_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxDeviceAddress, new CheckBoxChangeEventHandler(chkDeviceAddress_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxTriggerCondition, new CheckBoxChangeEventHandler(chkTriggerCondition_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxPopupScreen, new CheckBoxChangeEventHandler(chkPopUpScreen_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxCommand, new CheckBoxChangeEventHandler(chkCommand_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxFrontLayer, new CheckBoxChangeEventHandler(chkFrontLayer_CheckedChanged));            
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxInput, new CheckBoxChangeEventHandler(checkBoxInput_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxDisplay, new CheckBoxChangeEventHandler(checkBoxDisplay_CheckedChanged));
            RegisterCheckBoxChangeEvent(nvShowHide.CheckBoxGridLine, new CheckBoxChangeEventHandler(checkBoxGridLine_CheckedChanged));

            // The overlay popup handler is attached with += alone, so every call of this method
            // adds one more subscription to it.
            nvShowHide.ButtonOverlayScreens.PopupOpen += new DotNetBarManager.PopupOpenEventHandler(buttonOverlayScreens_PopupOpen);
        }

        /// <summary>
        /// The previous and next buttons share one click handler, which has to tell them apart by
        /// sender. These direct += subscriptions, the static getSelectedUser one included, add a
        /// duplicate each time the method is called again.
        /// </summary>
        private void SetEventsViewScreens()
        {
            RegisterButtonClickEvent(nvScreens.ButtonFocusOrder, new EventHandler(btnFocusOrder_Click));
            RegisterButtonClickEvent(nvScreens.ButtonReset, new EventHandler(btnReset_Click));
            RegisterButtonClickEvent(nvScreens.ButtonON, new EventHandler(btnON_Click));
            nvScreens.TextBoxStateNumber.LostFocus += new EventHandler(TextBoxStateNumber_LostFocus);
            nvScreens.ButtonPreviousScreen.Click += new EventHandler(ButtonItemChangeStateNumber_Click);
            nvScreens.ButtonNextScreen.Click += new EventHandler(ButtonItemChangeStateNumber_Click);
            nvScreens.ComboBoxItmWNVRibbonViewTextGroup.SelectedIndexChanged += new EventHandler(cmbBxItmWNVStbrTextGroup_SelectedIndexChanged);
            nvScreens.ComboBoxActiveUser.SelectedIndexChanged += new EventHandler(ComboBoxActiveUser_SelectedIndexChanged);
            WindOINV3.CDC.Helper.getSelectedUser += GetUsernameFromRibbon;
            
        }

        /// <summary>
        /// Supplied to Helper.getSelectedUser so other code can read the user name currently held
        /// by the ribbon. The value comes from activeUserName.
        /// </summary>
        private string GetUsernameFromRibbon()
        {
            return this.activeUserName;
        }

        /// <summary>
        /// Stores the name that GetUsernameFromRibbon later returns.
        /// </summary>
        public void SetUsernameFromRibbon(string activeUserName)
        {
            this.activeUserName = activeUserName;
        }

        /// <summary>
        /// Connects the zoom button to its click handler.
        /// </summary>
        private void SetEventNVZoom()
        {
            RegisterButtonClickEvent(nvZoom.ButtonZoom, new EventHandler(btnWNVStbrZoom_Click));
        }

        /// <summary>
        /// Connects the close-all button to the handler that closes every open screen.
        /// </summary>
        private void SetEventNVWindow()
        {
            RegisterButtonClickEvent(nvWindow.ButtonCloseAll, new EventHandler(btnCloseAllScreen_Click));
        }     
        /// <summary>
        /// Removing before adding keeps one subscription per handler, even when a fresh delegate is
        /// passed each time. Delegates with the same target and method compare equal, and removing
        /// a handler that was never added does nothing.
        /// </summary>
        private void RegisterCheckBoxChangeEvent(CheckBoxItem item, CheckBoxChangeEventHandler handler)
        {
            item.CheckedChanged -= handler;
            item.CheckedChanged += handler;
        }
        #endregion

        #region WNVFormatTab related
        #region Class Instance member
        /// <summary>
        /// The setter only replaces the field. It does not add the new instance's ribbon bar to the
        /// panel or wire its events, so those steps have to be repeated for a replacement.
        /// </summary>
        public ShapeStyle NvShapeStyle
        {
            get { return nvShapeStyle; }
            set { nvShapeStyle = value; }
        }

        /// <summary>
        /// Like the other format properties, assigning here swaps the instance without re-adding or
        /// re-wiring its bar.
        /// </summary>
        public TextStyle NvTextStyle
        {
            get { return nvTextStyle; }
            set { nvTextStyle = value; }
        }

        public Arrange NvFormatArrange
        {
            get { return nvFormatArrange; }
            set { nvFormatArrange = value; }
        }

        /// <summary>
        /// Wraps the nvFormatsize field. A new value is not placed on the panel or wired to events.
        /// </summary>
        public FormatSize NvFromatsize
        {
            get { return nvFormatsize; }
            set { nvFormatsize = value; }
        }
        #endregion
        /// <summary>
        /// The four Format bars sit at x offsets 3, 230, 318 and 620. Here the events are wired
        /// before ResumeLayout, while layout is still suspended.
        /// </summary>
        private void InitializeWNVFormatTab()
        {
            
            this.ribbonPanelWNVFormat.SuspendLayout();
            this.ribbonPanelWNVFormat.Controls.Add(this.nvShapeStyle.RibbonBarShapeStyle);
            this.nvShapeStyle.RibbonBarShapeStyle.Location = new System.Drawing.Point(3, 0);
            this.ribbonPanelWNVFormat.Controls.Add(this.nvTextStyle.RibbonBarTextStyle);
            this.nvTextStyle.RibbonBarTextStyle.Location = new System.Drawing.Point(230, 0);
            this.ribbonPanelWNVFormat.Controls.Add(this.nvFormatArrange.RibbonBarArrange);
            this.nvFormatArrange.RibbonBarArrange.Location = new System.Drawing.Point(318, 0);
            this.ribbonPanelWNVFormat.Controls.Add(this.nvFormatsize.RibbonBarSize);
            this.nvFormatsize.RibbonBarSize.Location = new System.Drawing.Point(620, 0);
            SetWNVRibbonFormatEvents();
            this.ribbonPanelWNVFormat.ResumeLayout();
            this.ribbonPanelWNVFormat.PerformLayout();
        }
        /// <summary>
        /// The foreground and background color buttons share one handler, and the three text style
        /// buttons and three text color buttons each share one as well. Those handlers must tell
        /// the buttons apart by sender. The ValueChanged and Leave subscriptions use += directly,
        /// so calling this method twice attaches them twice.
        /// </summary>
        private void SetWNVRibbonFormatEvents()
        {
            #region Ribbon Format::ShapeStyle
            RegisterButtonClickEvent(nvShapeStyle.btnDot, lineWidth1Dot);
            RegisterButtonClickEvent(nvShapeStyle.btnTwoDot, lineWidth2Dot);
            RegisterButtonClickEvent(nvShapeStyle.btnThreeDot, lineWidth3Dot);
            RegisterButtonClickEvent(nvShapeStyle.btnFiveDot, lineWidth5Dot);

            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeSolid, lineTypeSolidEvent);
            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeDot, lineTypeDotEvent);
            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeDash, lineTypeDsahEvent);
            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeLongDash, lineTypeLongDashEvent);
            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeLongDashDot, lineTypeLongDashDotEvent);
            RegisterButtonClickEvent(nvShapeStyle.btnLineTypeLongDashDotDot, lineTypeLongDashDotDotEvent);

            RegisterButtonClickEvent(nvShapeStyle.btnPattern, new EventHandler(WNVScreenEntityManager.Default.btnPattern_Click));
            RegisterButtonClickEvent(nvShapeStyle.btnForeClr, new EventHandler(WNVScreenEntityManager.Default.btnForeBackClr_Click));
            RegisterButtonClickEvent(nvShapeStyle.btnBackClr, new EventHandler(WNVScreenEntityManager.Default.btnForeBackClr_Click));

            #endregion

            #region Ribbon Format::TextStyle
            RegisterButtonClickEvent(nvTextStyle.btnTextStyleRegular, new EventHandler(WNVScreenEntityManager.Default.btnTextStyle_Click));
            RegisterButtonClickEvent(nvTextStyle.btnTextStyleBold, new EventHandler(WNVScreenEntityManager.Default.btnTextStyle_Click));
            RegisterButtonClickEvent(nvTextStyle.btnTextStyleShadow, new EventHandler(WNVScreenEntityManager.Default.btnTextStyle_Click));

            RegisterButtonClickEvent(nvTextStyle.btnTextColor, new EventHandler(WNVScreenEntityManager.Default.btnTextColor_Click));
            RegisterButtonClickEvent(nvTextStyle.btnTextBackColor, new EventHandler(WNVScreenEntityManager.Default.btnTextColor_Click));
            RegisterButtonClickEvent(nvTextStyle.btnTextShadowColor, new EventHandler(WNVScreenEntityManager.Default.btnTextColor_Click));
            #endregion

            #region Ribbon Format::Arrange
            // X and Y share one value-changed handler on the screen entity manager.
            this.nvFormatArrange.intInptArrangeX.ValueChanged += new EventHandler(WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged);
            this.nvFormatArrange.intInptArrangeY.ValueChanged += new EventHandler(WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged);
            RegisterButtonClickEvent(nvFormatArrange.btnGroup, new EventHandler(WNVScreenEntityManager.Default.menuItemGroup_Click));
            RegisterButtonClickEvent(nvFormatArrange.btnUnGroup, new EventHandler(WNVScreenEntityManager.Default.menuItemUngroup_Click));

            RegisterButtonClickEvent(nvFormatArrange.btnAlignLeft, alignLeftEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnAlignCenter, alignCenterEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnAlignRight, alignRightEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnAlignTop, alignTopEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnAlignMiddle, alignMiddleEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnAlignBottom, alignBottomEvent);

            RegisterButtonClickEvent(nvFormatArrange.btnMakeHorizontalSpacingEqual, spacingHorizontalEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnMakeVerticalSpacingEqual, spacingVerticalEvent);

            RegisterButtonClickEvent(nvFormatArrange.btnRotateLeft90, roteLeftEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnRotateRight90, roteRightEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnFlipVertical, flipVerticalEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnFlipHorizontal, flipHorizontalEvent);

            RegisterButtonClickEvent(nvFormatArrange.btnBringToFront, setToFrontEvent);
            RegisterButtonClickEvent(nvFormatArrange.btnSendToBack, setToBackEvent);
            #endregion

            #region Ribbon Format::Size
            // Width and height changes go to separate handler fields rather than one shared
            // method.
            this.nvFormatsize.intInptWidth.ValueChanged += this.widthChangeEnvent;
            this.nvFormatsize.intInptHeight.ValueChanged += this.heigthChangeEvent;

            RegisterButtonClickEvent(nvFormatsize.btnMakeSameWidth, this.makeSamewidthEnvent);
            RegisterButtonClickEvent(nvFormatsize.btnMakeSameHeight, this.makeSameHeigthEvent);
            #endregion

            // The Leave handlers cover an input left blank, which a value-changed handler alone
            // would not restore.
            this.nvFormatsize.intInptWidth.Leave += new EventHandler(FormatSize_Leave);
            this.nvFormatsize.intInptHeight.Leave += new EventHandler(FormatSize_Leave);

            this.nvFormatArrange.intInptArrangeX.Leave += new EventHandler(FormatArrange_Leave);
            this.nvFormatArrange.intInptArrangeY.Leave += new EventHandler(FormatArrange_Leave);

            SetDialogLauncherEvents();
        }

        /// <summary>
        /// When either coordinate box is left blank, UpdateRibbonFormatArrangeCoordinates is
        /// called; when both hold text nothing happens. For example, leaving X as "12" and Y as ""
        /// triggers the update.
        /// </summary>
        void FormatArrange_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nvFormatArrange.intInptArrangeX.Text) || string.IsNullOrEmpty(this.nvFormatArrange.intInptArrangeY.Text))
            {
                UpdateRibbonFormatArrangeCoordinates();                
            }
        }

        /// <summary>
        /// Same rule for size: a blank width or height on leaving triggers
        /// UpdateRibbonFormatSizeWidthHeight, for example width "40" with height "".
        /// </summary>
        void FormatSize_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nvFormatsize.intInptWidth.Text) || string.IsNullOrEmpty(this.nvFormatsize.intInptHeight.Text))
            {
                UpdateRibbonFormatSizeWidthHeight();
            }
        }

        /// <summary>
        /// All four Format bars share the same three launcher handlers, which work out the bar from
        /// sender.
        /// </summary>
        private void SetDialogLauncherEvents()
        {
            this.nvShapeStyle.RibbonBarShapeStyle.DialogLauncherMouseDown += new MouseEventHandler(Ribbon_DialogLauncherMouseDown);
            this.nvTextStyle.RibbonBarTextStyle.DialogLauncherMouseDown += new MouseEventHandler(Ribbon_DialogLauncherMouseDown);
            this.nvFormatArrange.RibbonBarArrange.DialogLauncherMouseDown += new MouseEventHandler(Ribbon_DialogLauncherMouseDown);
            this.nvFormatsize.RibbonBarSize.DialogLauncherMouseDown += new MouseEventHandler(Ribbon_DialogLauncherMouseDown);

            this.nvShapeStyle.RibbonBarShapeStyle.DialogLauncherMouseEnter += new EventHandler(RibbonBar_DialogLauncherMouseEnter);
            this.nvShapeStyle.RibbonBarShapeStyle.DialogLauncherMouseLeave += new EventHandler(RibbonBar_DialogLauncherMouseLeave);
            this.nvTextStyle.RibbonBarTextStyle.DialogLauncherMouseEnter += new EventHandler(RibbonBar_DialogLauncherMouseEnter);
            this.nvTextStyle.RibbonBarTextStyle.DialogLauncherMouseLeave += new EventHandler(RibbonBar_DialogLauncherMouseLeave);
            this.nvFormatArrange.RibbonBarArrange.DialogLauncherMouseEnter += new EventHandler(RibbonBar_DialogLauncherMouseEnter);
            this.nvFormatArrange.RibbonBarArrange.DialogLauncherMouseLeave += new EventHandler(RibbonBar_DialogLauncherMouseLeave);
            this.nvFormatsize.RibbonBarSize.DialogLauncherMouseEnter += new EventHandler(RibbonBar_DialogLauncherMouseEnter);
            this.nvFormatsize.RibbonBarSize.DialogLauncherMouseLeave += new EventHandler(RibbonBar_DialogLauncherMouseLeave);
        }

        /// <summary>
        /// The sender is cast to RibbonBar, which holds because only ribbon bars are subscribed.
        /// The tooltip text is that bar's DialogLauncherKeyTip.
        /// </summary>
        void RibbonBar_DialogLauncherMouseEnter(object sender, EventArgs e)
        {
            RibbonBar ribbonBar = (RibbonBar)sender;
            toolTipForRibbons.SetToolTip(ribbonBar, ribbonBar.DialogLauncherKeyTip);
            toolTipForRibbons.Active = true;
        }

        /// <summary>
        /// Deactivating the shared tooltip hides it without clearing the text set on entry.
        /// </summary>
        void RibbonBar_DialogLauncherMouseLeave(object sender, EventArgs e)
        {
            toolTipForRibbons.Active = false;
        }

        /// <summary>
        /// Only a left click with an active screen and at least one selected component is handled.
        /// The loop stops at the first part or command object, and then no properties dialog opens.
        /// For example, with three components selected where the second is a part, the loop breaks
        /// there and LaunchProperties is not called. A right click or an empty selection does
        /// nothing.
        /// </summary>
        void Ribbon_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            bool isPartOrCommand = false;
            if (e.Button == MouseButtons.Left && WindOINV3.WNVManager.Default.ActiveScreen != null && WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.Count != 0)
            {
                foreach (IDrawComponent component in WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List)
                {
                    if (WindOINV3.WNVScreenEntityManager.Default.IsPartObjectCommand(component.GetComponent()))
                    {
                        isPartOrCommand = true;
                        break;
                    }
                }

                if (!isPartOrCommand)
                {
                    WindOINV3.WNVScreenEntityManager.Default.LaunchProperties(sender, e);
                }
            }
        }
        #endregion
    }
}
