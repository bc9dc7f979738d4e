using TALVINIA.WNV.ExceptionManager;
using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Controls;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.Serialization;
using WindOINV4.CommonDialog;
using WindOINV4.MonitorManager;
using static WindOINV4.MonitorManager.MonitorControlHandler;
using WindOINV4.NV4Converter;
using WindOINV4.SerializationNV3Ver578;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using WINDLDR.NV3UserControls.Configuration;
using WINDLDR.NV3UserControls.Home;
using WINDLDR.NV3UserControls.Online;
using Manager = WINDLDR.NV3UserControls.Configuration.Manager;
using Timer = System.Windows.Forms.Timer;
using ErrorLogHandler = CommonClasses.DataClasses.ErrorLogHandler;



namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IObserver, INVServerToWindLDR
    {

        #region Initialize WNV Home Tab


        /// <summary>
        /// Initialize WNV Home Tab
        /// </summary>
        private void InitializeWNVHomeTab()
        {
            // Layout is suspended while the ribbon bars are added and positioned, so the panel
            // lays out once instead of after each Add.
            ribbonPanelWNVHome.SuspendLayout();
            //
            //'ribbonPanelWNVHome'    - WNV Clipboard Ribbon Bar
            //
            ribbonPanelWNVHome.Controls.Add(nvClipBoard.RibbonBarWNVClipboard);
            // The X offsets place the bars side by side in fixed order: Clipboard at 3, Screens at
            // 122, Drawing at 230, Part Objects at 359, Editing at 452 and Projects at 579. A bar
            // that grows wider than its gap will overlap the next bar, so resizing one means
            // moving the ones after it.
            nvClipBoard.RibbonBarWNVClipboard.Location = new System.Drawing.Point(3, 0);
            //
            //'ribbonPanelWNVHome'    - WNV Screen Ribbon Bar
            //
            ribbonPanelWNVHome.Controls.Add(nvHomeScreens.RibBarWNVScreen);
            nvHomeScreens.RibBarWNVScreen.Location = new System.Drawing.Point(122, 0);
            //
            //'ribbonPanelWNVHome'    - WNV Drawing RibbonBar
            //
            ribbonPanelWNVHome.Controls.Add(nvDrawing.RibbonBarWNVDrawing);
            nvDrawing.RibbonBarWNVDrawing.Location = new System.Drawing.Point(230, 0);
            //
            //'ribbonPanelWNVHome'    - WNV Part Objects Ribbon Bar
            //
            ribbonPanelWNVHome.Controls.Add(nvPartObject.RibbonBarPartObjects);
            nvPartObject.RibbonBarPartObjects.Location = new System.Drawing.Point(359, 0);
            //
            //'ribbonPanelWNVHome'    - WNV Editing Bar
            //
            ribbonPanelWNVHome.Controls.Add(nvEditing.RibbonBarEditing);
            nvEditing.RibbonBarEditing.Location = new System.Drawing.Point(452, 0);
            //
            //'ribbonPanelWNVHome'    - WNV Project RibbonBar
            //
            ribbonPanelWNVHome.Controls.Add(nvProjects.RibbonBarProjects);
            nvProjects.RibbonBarProjects.Location = new System.Drawing.Point(579, 0);
            //


            ribbonPanelWNVHome.ResumeLayout();
            // PerformLayout forces the layout that was held back while layout was suspended.
            ribbonPanelWNVHome.PerformLayout();


            // Handlers are wired only after the bars are in place on the panel.
            SetWNVHomeTabEvents();


            // Reverify starts disabled; it is meant to be enabled elsewhere, after a project
            // comparison has been made.
            nvProjects.ButtonReverify.Enabled = false;
            // The comparison component gets the Projects bar so it can reach its buttons,
            // including Reverify.
            wnvCompareProjects.NvProjects = nvProjects;
        }


        /// <summary>
        /// Set WNV Home Tab Events
        /// </summary>
        private void SetWNVHomeTabEvents()
        {

            SetWNVClipBoardEvents();

            SetWNVScreensEvents();

            SetWNVDrawingEvents();


            SetWNVPartObjectEvents();

            SetWNVEditingEvents();


            SetWNVProjectEvents();

        }


        /// <summary>
        /// Set WNV Clipboard Events
        /// </summary>
        private void SetWNVClipBoardEvents()
        {
            RegisterButtonClickEvent(nvClipBoard.ButtonWNVCopy, WNVScreenEntityManager.Default.menuCopyEntities);
            RegisterButtonClickEvent(nvClipBoard.ButtonWNVPaste, WNVScreenEntityManager.Default.menu_Paste);
            RegisterButtonClickEvent(nvClipBoard.ButtonWNVCut, WNVScreenEntityManager.Default.menu_CutEntities);
            RegisterButtonClickEvent(nvClipBoard.ButtonWNVDuplicate, WNVScreenEntityManager.Default.Duplicate);
        }


        /// <summary>
        /// Set WNV Screens Events
        /// </summary>
        private void SetWNVScreensEvents()
        {

            //Screen New Base Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVBaseScreen, btnWNVBaseScreen_Click);

            //Screen New Popup Screen
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVPopupScreen, btnWNVPopupScreen_Click);

            //Screen New Password Input Screen
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVPasswordInputScreen, BtnWNVPasswordInputScreen_Click);

            // Screen Open
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpen, btnWNVOpen_Click);

            //Open Base Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpenBaseScreen, btnWNVOpenBaseScreen_Click);

            //'Open Popup Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpenPopupScreen, btnWNVOpenPopupScreen_Click);

            //Open Password Input Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpenPasswordInputScreen, BtnWNVOpenPasswordInputScreen_Click);


            //Open Previous Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpenPreviousScreen, btnWNVOpenPreviousScreen_Click);

            //'Open Next Screen Event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVOpenNextScreen, btnWNVOpenNextScreen_Click);

            //Screen Delete
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVDelete, btnWNVDelete_Click);

            //'Screen Reuse
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVReuse, btnWNVReuse_Click);

            // New Base screen (Drop Down) event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVNew, btnWNVBaseScreen_Click);

            // Previously opened (Drop Down) event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVPrevious, btnWNVOpenPreviousScreen_Click);

            // NextOpen screen (Drop Down) event
            RegisterButtonClickEvent(nvHomeScreens.ButtonWNVNext, btnWNVOpenNextScreen_Click);

        }


        /// <summary>
        /// Set WNV Drawing Events
        /// </summary>
        private void SetWNVDrawingEvents()
        {
            //Drawing Line event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVLine, btnDrawing_Click);

            //Drawing Polyline event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVPolyline, btnDrawing_Click);

            //Drawing Polygon event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVPolygon, btnDrawing_Click);

            //Drawing Rectangle event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVRectangle, btnDrawing_Click);

            //Drawing Circle event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVCircle, btnDrawing_Click);

            //Drawing Pie event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVPie, btnDrawing_Click);

            //Drawing Arc event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVArc, btnDrawing_Click);

            //Drawing Triangle
            RegisterButtonClickEvent(nvDrawing.ButtonWNVTriangle, btnDrawing_Click);

            //Drawing Diamond
            RegisterButtonClickEvent(nvDrawing.ButtonWNVDiamond, btnDrawing_Click);

            //Drawing Pentaon
            RegisterButtonClickEvent(nvDrawing.ButtonWNVPentagon, btnDrawing_Click);

            //Drawing Hexagon
            RegisterButtonClickEvent(nvDrawing.ButtonWNVHexagon, btnDrawing_Click);

            //Drawing Octagon
            RegisterButtonClickEvent(nvDrawing.ButtonWNVOctagon, btnDrawing_Click);

            //Drawing Fill
            RegisterButtonClickEvent(nvDrawing.ButtonWNVFill, btnDrawing_Click);

            //Drawing Picture
            RegisterButtonClickEvent(nvDrawing.ButtonWNVPicture, btnDrawing_Click);

            //Drawing Text
            RegisterButtonClickEvent(nvDrawing.ButtonWNVText, btnDrawing_Click);



            //Drawing Fill
            RegisterButtonClickEvent(nvDrawing.ButtonWNVFill, btnDrawing_Click);

            // Shapes(Drop Down) event
            RegisterButtonClickEvent(nvDrawing.ButtonWNVShapes, btnShapes_Click);

        }



        /// <summary>
        /// Set WNV Part Object Events
        /// </summary>
        private void SetWNVPartObjectEvents()
        {
            //PartObjects bit Button event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVBitButton, btnDrawing_Click);

            //'PartObjects Word Button event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVWordButton, btnDrawing_Click);

            //PartObjects Key event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVKey, btnDrawing_Click);

            //PartObjects MultiState Lamp event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVMultiStateLamp, btnDrawing_Click);

            //'PartObjects Bit Write Command event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVBitWriteCommand, btnDrawing_Click);

            //PartObjects Word Write Command event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVWordWriteCommand, btnDrawing_Click);


            // Print command event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVPrintCommand, btnDrawing_Click);


            //PartObjects Timer event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVTimer, btnDrawing_Click);

            //PartObjects Global Goto Screen event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVGotoScreen, btnDrawing_Click);

            //PartObjects Goto Screen event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVGoToScreenCommand, btnDrawing_Click);

            //PartObjects Script event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVScriptCommand, btnDrawing_Click);



            // Message Display
            RegisterButtonClickEvent(nvPartObject.ButtonMessageDisplay, btnDrawing_Click);

            // Print
            RegisterButtonClickEvent(nvPartObject.ButtonWNVPrint, btnDrawing_Click);

            //PartObjects MessageSwitch event
            RegisterButtonClickEvent(nvPartObject.ButtonMessageSwitchDisplay, btnDrawing_Click);

            //NumericalDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonNumericalDisplay, btnDrawing_Click);

            //Calendar event
            RegisterButtonClickEvent(nvPartObject.ButtonCalendar, btnDrawing_Click);

            //PilotLamp event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVPilotLamp, btnDrawing_Click);

            // MultiButton
            RegisterButtonClickEvent(nvPartObject.ButtonWNVMultiButton, btnDrawing_Click);

            // MultiCommand
            RegisterButtonClickEvent(nvPartObject.ButtonMultiCommand, btnDrawing_Click);

            //KeyPad event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVKeyPad, btnDrawing_Click);

            //CharacterInput event
            RegisterButtonClickEvent(nvPartObject.ButtonCharacterInput, btnDrawing_Click);

            //INumeric Input
            RegisterButtonClickEvent(nvPartObject.ButtonINumericInput, btnDrawing_Click);

            //PictureDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonPictureDisplay, btnDrawing_Click);

            //VideoDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonVideoDisplay, btnDrawing_Click);

            //AlramLogDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonAlramLogDisplay, btnDrawing_Click);

            //DataLogDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonDataLogDisplay, btnDrawing_Click);

            // Meter
            RegisterButtonClickEvent(nvPartObject.ButtonMeter, btnDrawing_Click);

            //PieChart event
            RegisterButtonClickEvent(nvPartObject.ButtonPieChart, btnDrawing_Click);

            //BarChart event
            RegisterButtonClickEvent(nvPartObject.ButtonBarChart, btnDrawing_Click);

            //AlarmListDisplay event
            RegisterButtonClickEvent(nvPartObject.ButtonAlarmListDisplay, btnDrawing_Click);

            //Potentiometer event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVPotentiometer, btnDrawing_Click);

            //LineChart event
            RegisterButtonClickEvent(nvPartObject.ButtonLineChart, btnDrawing_Click);

            //Selector Switch event
            RegisterButtonClickEvent(nvPartObject.ButtonWNVSelectorSwitch, btnDrawing_Click);

            //QR code display
            RegisterButtonClickEvent(nvPartObject.ButtonQRCodeDisplay, btnDrawing_Click);

        }


        /// <summary>
        /// Set WNV Editing Events
        /// </summary>
        private void SetWNVEditingEvents()
        {

            // Editing Auto resize 
            RegisterButtonClickEvent(nvEditing.BtnAutoResize, btnAutoResize_Click);

            // Editing Increment Address 
            RegisterButtonClickEvent(nvEditing.BtnIncrementAddress, this.btnIncrementAddress_Click);

            // Editing Increment Bit Number
            RegisterButtonClickEvent(nvEditing.btnIncrementBitNumber, btnIncrementBitNumber_Click);

            //Editing Search
            RegisterButtonClickEvent(nvEditing.BtnSearch, btnWNVSearch_Click);

            //Editing Replace
            RegisterButtonClickEvent(nvEditing.BtnReplace, btnWNVReplace_Click);

            //Editing Select Button
            RegisterButtonClickEvent(nvEditing.BtnSelect, buttonSelect_Click);

            // These two value controls take plain event subscriptions, not
            // RegisterButtonClickEvent. Running this method twice would attach each handler twice.
            nvEditing.IntegerIncrementAddress.ValueChanged += new EventHandler(integerIncrementAddress_ValueChanged);
            nvEditing.integerIncrementBitNumber.ValueChanged += new EventHandler(integerIncrementBitNumber_ValueChanged);

            // Subscribes to a singleton event; the form is never unsubscribed here, so WNVManager
            // keeps a reference to the form.
            WNVManager.Default.OnActiveScreenChanged += new EventHandler(OnActiveScreenChanged);

            //NV903 Edit Group
            RegisterButtonClickEvent(nvEditing.BtnGroup, WNVScreenEntityManager.Default.menuItemGroup_Click);

            //NV903 Edit Ungroup
            RegisterButtonClickEvent(nvEditing.BtnUnGroup, WNVScreenEntityManager.Default.menuItemUngroup_Click);

            //Editing Align Left
            RegisterButtonClickEvent(nvEditing.BtnAlignLeft, alignLeftEvent);

            //Editing Align Center
            RegisterButtonClickEvent(nvEditing.BtnAlignCenter, alignCenterEvent);

            //Editing Align Right
            RegisterButtonClickEvent(nvEditing.BtnAlignRight, alignRightEvent);

            //Editing Align Top
            RegisterButtonClickEvent(nvEditing.BtnAlignTop, alignTopEvent);

            //Editing Align Middle
            RegisterButtonClickEvent(nvEditing.BtnAlignMiddle, alignMiddleEvent);

            //Editing Align Bottom
            RegisterButtonClickEvent(nvEditing.BtnAlignBottom, alignBottomEvent);

            //Editing Horizontal Spacing
            RegisterButtonClickEvent(nvEditing.BtnHorizontalSpacing, spacingHorizontalEvent);

            //Editing Vertical Spacing
            RegisterButtonClickEvent(nvEditing.BtnVerticalSpacing, spacingVerticalEvent);

            //Editing Rotate Left
            RegisterButtonClickEvent(nvEditing.BtnRotateLeft, roteLeftEvent);

            //Editing Rotate Right
            RegisterButtonClickEvent(nvEditing.BtnRotateRight, roteRightEvent);

            //Editing Flip Vertical
            RegisterButtonClickEvent(nvEditing.BtnFlipVertical, flipVerticalEvent);

            //Editing Flip Horizontal
            RegisterButtonClickEvent(nvEditing.BtnFlipHorizontal, flipHorizontalEvent);

            //Editing Bring to front
            RegisterButtonClickEvent(nvEditing.BtnBringToFront, setToFrontEvent);

            //Editing Send To Back
            RegisterButtonClickEvent(nvEditing.BtnSendToBack, setToBackEvent);

        }


        /// <summary>
        /// Set WNV Project Events
        /// </summary>
        private void SetWNVProjectEvents()
        {

            // Project – Download 
            RegisterButtonClickEvent(nvProjects.ButtonDownload, btnDownload_Click);

            // Project - Project Data
            RegisterButtonClickEvent(nvProjects.ButtonProjectData, btnDownload_Click);


            // Project - Download memory card 
            RegisterButtonClickEvent(nvProjects.ButtonDownloadMemoryCard, btnDownloadMemoryCard_Click);

            // Project - Download memory card running 
            RegisterButtonClickEvent(nvProjects.ButtonDownloadMemoryCardRunning, btnDownloadMemoryCardRunning_Click);

            // Project – WNV3 Upload
            RegisterButtonClickEvent(nvProjects.ButtonWNV3Upload, btnWNV3Upload_Click);

            // Project - WNV3 Upload Project
            RegisterButtonClickEvent(nvProjects.ButtonWNV3UploadProject, btnWNV3Upload_Click);

            // Project - WNV3 Upload Memory card
            RegisterButtonClickEvent(nvProjects.ButtonWNV3UploadMemoryCard, btnWNV3UploadMemoryCard_Click);
            // Project – Target Information
            RegisterButtonClickEvent(nvProjects.ButtonTargetInformation, btnTargetInformation_Click);

            // Project – Communication Settings
            RegisterButtonClickEvent(nvProjects.ButtonCommunicationSettings, btnCommunicationSettings_Click);


            // ButtonDownloadExpansionModule
            RegisterButtonClickEvent(nvProjects.ButtonDownloadExpansionModule, BtnDownloadExpansionModule_Click);


            // Project - Compare Project (Drop Down)
            RegisterButtonClickEvent(nvProjects.ButtonCompare, btnCompareProject_Click);
            // The drop-down button and its menu item both run the same comparison handler.
            RegisterButtonClickEvent(nvProjects.ButtonCompareProjects, btnCompareProject_Click);

            RegisterButtonClickEvent(nvProjects.ButtonReverify, btnReVerify_Click);

            // These are static delegates, so the comparison code calls back into this form
            // instance for saving, opening a project and showing results. The last form to run
            // this method wins.
            WNVCompareProjects.saveProject = SaveProject;
            WNVCompareProjects.openProject = btnOpenWLR_Click;
            WNVCompareProjects.showComparisonResult = ShowComparisonResult;
        }

        #endregion


        /// <summary>
        /// Initialize WNV Configuration Tab
        /// </summary>
        private void InitializeWNVConfigurationTab()
        {
            ribbonPanelWNVConfiguration.SuspendLayout();
            //
            //'ribbonPanelWNVConfiguration'    - WNV Project Ribbon Bar
            //
            ribbonPanelWNVConfiguration.Controls.Add(nvProject.RibbonBarUserAccount);
            // The Configuration bars are not placed left to right in the order they are added:
            // System Setup sits at 3, User Account at 542 and Manager at 657.
            nvProject.RibbonBarUserAccount.Location = new System.Drawing.Point(542, 0);
            //
            //'ribbonPanelWNVConfiguration'    - WNV System Setup Ribbon Bar
            //
            ribbonPanelWNVConfiguration.Controls.Add(nvSystemSetup.RibbonBarSystemSetup);
            nvSystemSetup.RibbonBarSystemSetup.Location = new System.Drawing.Point(3, 0);
            //
            //'ribbonPanelWNVConfiguration'    - WNV Manager Ribbon Bar
            //
            ribbonPanelWNVConfiguration.Controls.Add(nvManager.RibbonBarManager);
            nvManager.RibbonBarManager.Location = new System.Drawing.Point(657, 0);
            //
            ribbonPanelWNVConfiguration.ResumeLayout();
            ribbonPanelWNVConfiguration.PerformLayout();

            // Handlers are attached after layout, as in the Home tab.
            SetEventsWNVConfigurationTab();
        }


        /// <summary>
        /// On Activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Activate(object sender, EventArgs e)
        {
            try
            {
                if (null == this.timerGetTagInfo)
                {
                    // The tag polling timer is created only once, on the first activation, and
                    // later activations reuse it. It first fires 100 ms after creation and then
                    // every 100 ms on a thread-pool thread, not the UI thread, so GetTagInfo must
                    // not touch controls directly. Keep the reference in the field, or the timer
                    // can be garbage collected and stop firing.
                    this.timerGetTagInfo = new System.Threading.Timer(new TimerCallback(WNVManager.Default.GetTagInfo), null, 100, 100);
                }
                // When a dialog has been shown, the active screen may have been covered or
                // changed, so it is redrawn once on return. The flag is then cleared so later
                // activations without a new dialog skip the redraw.
                if (DialogFactory.Default.IsDialogCreated == true)
                {
                    // There may be no open screen, for example in an empty project, so the redraw
                    // is guarded against null.
                    if (WNVManager.Default.ActiveScreen != null)
                    {
                        WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                    }
                    DialogFactory.Default.IsDialogCreated = false;
                }

                // This inner try keeps WindLDR communication failures apart: they go to the
                // WindLDR/WCF log, not the general error log, and the redraw above has already
                // run.
                try
                {
                    if (CurrentOITypeHelper.Instance.CurrentOIType != null)
                    {
                        // Polling is switched on only when all three conditions hold: the current
                        // panel type supports control functions, WindLDR exists and WindLDR has
                        // finished starting. Nothing here sets the flag back to false; that is
                        // left to other code.
                        if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() && WNVManager.Default.IsWindLDRExists() && WNVManager.Default.IsWindLDRStartingComplete)
                        {
                            WNVManager.Default.IsGetTagInfoExecute = true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    WNVManager.Default.ShowWindLDRWCFRelatedLog(ex);
                }
            }
            catch (Exception ex)
            {
                // Any other failure during activation is logged and never rethrown, so activating
                // the window can never crash the form.
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Set Events WNV Configuration Tab
        /// </summary>
        private void SetEventsWNVConfigurationTab()
        {
            // System Setup - Project Setting
            RegisterButtonClickEvent(nvSystemSetup.ButtonProjectSetting, btnProjectSetting_Click);

            // System Setup - Alarm Log
            RegisterButtonClickEvent(nvSystemSetup.ButtonAlarmLog, btnAlarmLogSettings_Click);

            // System Setup - Data Log
            RegisterButtonClickEvent(nvSystemSetup.ButtonDataLog, btnDataLogSettings_Click);

            // System Setup - Operation log
            RegisterButtonClickEvent(nvSystemSetup.ButtonOperationLog, btnOperationLog_click);

            // System Setup - Data Storage Area
            RegisterButtonClickEvent(nvSystemSetup.ButtonDataStorageArea, btnDataStorageArea_Click);

            // System Setup - Preventive Maintenance
            RegisterButtonClickEvent(nvSystemSetup.ButtonPreventiveMaintainance, btnPreventiveMaintainance_Click);

            // System Setup - Email
            RegisterButtonClickEvent(nvSystemSetup.ButtonEmail, BtnEmail_Click);

            // System Setup - SNS(Drop Down)
            RegisterButtonClickEvent(nvSystemSetup.ButtonSNS, BtnSNS_Click);

            //System Setup - FTP / File Transfer(Drop Down)
            RegisterButtonClickEvent(nvSystemSetup.ButtonFTPFileTransfer, BtnFTPFileTransfer_Click);

            // System Setup - Data Copy
            RegisterButtonClickEvent(nvSystemSetup.ButtonDataCopy, BtnDataCopy_Click);

            // System Setup - Recipe 
            RegisterButtonClickEvent(nvSystemSetup.ButtonRecipe, btnReceipeSetting_Click);

            // System Setup - Global Script
            RegisterButtonClickEvent(nvSystemSetup.ButtonGlobalScript, btnGlobalScript_click);

            // System Setup - Sound
            RegisterButtonClickEvent(nvSystemSetup.ButtonSound, btnSound_click);

            #region "User Account"
            // Project - User Account
            RegisterButtonClickEvent(this.nvProject.ButtonUserAccount, btnUserAccount_click);
            #endregion "User Account"

            // System Setup - Multimedia
            RegisterButtonClickEvent(nvSystemSetup.ButtonMultimedia, btnMultimedia_Click);

            // Manager - Picture Manager
            RegisterButtonClickEvent(nvManager.ButtonPictureManager, btnPictureManager_Click);

            // Manager - Text Manager
            RegisterButtonClickEvent(nvManager.ButtonTextManager, btnShowTextManager_Click);

            // Manager - Script Manager
            RegisterButtonClickEvent(nvManager.ButtonScriptManager, btnShowScriptManager_Click);

            // Manager - Protocol Manager
            RegisterButtonClickEvent(nvManager.ButtonWNVProtocolManager, btnProtocolManager_Click);

            // Manager - Email Address
            RegisterButtonClickEvent(nvManager.ButtonEMailAddress, btnShowEMailAddress_Click);

            // Manager - FTP Server Manager
            RegisterButtonClickEvent(nvManager.ButtonFTPServerManager, btnShowFTPServerManager_Click);
        }


        #region Initialize WNV Online Tab

        /// <summary>
        /// Initialize WNV Online Tab
        /// </summary>
        private void InitializeWNVOnlineTab()
        {
            ribbonPanelWNVOnline.SuspendLayout();

            //
            //'ribbonPanelWNVOnline'    - WNV Transfer Ribbon Bar
            //
            ribbonPanelWNVOnline.Controls.Add(nvTransfer.RibbonBarTransfer);
            // Online bars sit at fixed offsets: Transfer at 3, TouchScreen at 163, Monitor at 338,
            // Simulation at 797 and Communication at 900. The wide gap before Simulation leaves
            // room for the Monitor bar.
            nvTransfer.RibbonBarTransfer.Location = new System.Drawing.Point(3, 0);
            //
            //'ribbonPanelWNVOnline'    - WNV TouchScreen Ribbon Bar
            //
            ribbonPanelWNVOnline.Controls.Add(nvTouchScreen.RibbonBarTouchScreen);
            nvTouchScreen.RibbonBarTouchScreen.Location = new System.Drawing.Point(163, 0);
            //
            //'ribbonPanelWNVOnline'    - WNV Monitor Ribbon Bar
            //
            ribbonPanelWNVOnline.Controls.Add(nvRibbonMonitor.RibbonBarMonitor);
            nvRibbonMonitor.RibbonBarMonitor.Location = new System.Drawing.Point(338, 0);

            //
            //'ribbonPanelWNVOnline'    - WNV Simulation Ribbon Bar
            //
            ribbonPanelWNVOnline.Controls.Add(nvSimulation.RibbonBarSimulation);
            nvSimulation.RibbonBarSimulation.Location = new System.Drawing.Point(797, 0);

            //
            //'ribbonPanelWNVOnline'    - WNV Communication Ribbon Bar
            //
            ribbonPanelWNVOnline.Controls.Add(nvCommunication.RibbonBarCommunication);
            nvCommunication.RibbonBarCommunication.Location = new System.Drawing.Point(900, 0);
            //


            ribbonPanelWNVOnline.ResumeLayout();
            ribbonPanelWNVOnline.PerformLayout();


            SetEventsWNVOnlineTab();

        }


        /// <summary>
        /// Set Events WNV Online Tab
        /// </summary>
        private void SetEventsWNVOnlineTab()
        {

            SetTransferEvents();

            SetTouchScreenEvents();

            // This method has an empty body; it is kept in the sequence so the order of the Online
            // tab setup stays the same.
            SetMonitorEvents();

            SetCommunicationEvents();

            SetSimulationEvents();
        }

        /// <summary>
        /// Set Transfer Events
        /// </summary>
        private void SetTransferEvents()
        {
            //OnlineUpload
            // "Upload" - Download
            RegisterButtonClickEvent(nvTransfer.ButtonOnlineDownload, btnDownload_Click);
            // "Upload" - Download Project Data
            RegisterButtonClickEvent(nvTransfer.ButtonOnlineProjectData, btnDownload_Click);

            // Project - Download memory card 
            RegisterButtonClickEvent(nvTransfer.ButtonOnlineDownloadMemoryCard, btnDownloadMemoryCard_Click);
            // Project - Download memory card running 
            RegisterButtonClickEvent(nvTransfer.ButtonOnlineDownloadMemoryCardRunning, btnDownloadMemoryCardRunning_Click);


            //OnlineDownload
            // "Download" - WNV3 Upload
            RegisterButtonClickEvent(nvTransfer.ButtonOnlineUpload, btnWNV3Upload_Click);
            // WNV3 Upload Project
            RegisterButtonClickEvent(nvTransfer.ButtonWNV3OnlineUpload, btnWNV3Upload_Click);
            // Download from MemoryCard
            RegisterButtonClickEvent(nvTransfer.ButtonWNV3OnlineUploadMemoryCard, btnWNV3UploadMemoryCard_Click);


            // Download Expansion Module
            RegisterButtonClickEvent(nvTransfer.ButtonDownloadExpansionModule, this.BtnDownloadExpansionModule_Click);

        }

        /// <summary>
        /// Set Touch Screen Events
        /// </summary>
        private void SetTouchScreenEvents()
        {

            //"Ribbon "TouchScreen" - Target information"
            RegisterButtonClickEvent(nvTouchScreen.ButtonOnlineTarget, btnTargetInformation_Click);

            //"Ribbon- TouchScreen - Clear All Data"
            RegisterButtonClickEvent(nvTouchScreen.ButtonClearAllData, btnClearAllData_Click);

            //"Ribbon- TouchScreen - Clear AlarmLog Data"
            RegisterButtonClickEvent(nvTouchScreen.ButtonClearAlarmLogData, btnClearAlarmLogData_Click);

            //"Ribbon- TouchScreen - Clear DataLog Data"
            RegisterButtonClickEvent(nvTouchScreen.ButtonClearDataLogData, btnClearDataLogData_Click);

            //"Ribbon- TouchScreen - Clear OperationLog Data"
            RegisterButtonClickEvent(nvTouchScreen.ButtonClearOperationLogData, btnClearOperationLogData_Click);

            //"Ribbon- TouchScreen - Clear Operation LRK & LK Data"
            RegisterButtonClickEvent(nvTouchScreen.ButtonClearLKRAndLKData, btnClearLKRAndLKData_Click);
            
            // TouchScreen - Clear MemoryCard Data

            RegisterButtonClickEvent(nvTouchScreen.ButtonClearMemoryCardData, btnClearMemoryCardData_Click);

            // TouchScreen - Format MemoryCard Data

            RegisterButtonClickEvent(nvTouchScreen.ButtonFormatMemoryCard, btnFormatMemoryCard_Click);
        }

        /// <summary>
        /// Sets the monitor events.
        /// </summary>
        private void SetMonitorEvents()
        {

        }

        /// <summary>
        /// Set Communication Events
        /// </summary>
        private void SetCommunicationEvents()
        {
            //"Ribbon Communication -  "Communication Setup""
            RegisterButtonClickEvent(nvCommunication.ButtonCommunicationSetup, btnCommunicationSettings_Click);
        }

        #region Set Ribbon Occur Event

        /// <summary>
        /// Set Simulation Events
        /// </summary>
        private void SetSimulationEvents()
        {
            //Simulation Bar Start Simulator On Other process
            RegisterButtonClickEvent(nvSimulation.BtnSimulator, btnSimulator_Click);
            //Simulation Bar Clear Simulator Logs And Start Simulator On Other process
            RegisterButtonClickEvent(nvSimulation.BtnSimulatorByClearingData, btnSimulatorByClearingData_Click);
            //Load Simulator With Default PLC Data
            RegisterButtonClickEvent(nvSimulation.BtnSimulatorByLoadingData, btnSimulatorByLoadingData_Click);
        }

        #endregion

        #endregion

        /// <summary>
        ///  True - Simulator is running , false- Simulator is not running.
        /// </summary>
        /// <returns></returns>
        private bool IsSimulatorExisted()
        {
            // The result starts as false, so it stays false unless the process lookup below
            // succeeds.
            bool isSimulatorExisted = false;
            // Both the process id and the window handle must be known before the simulator counts
            // as running; -1 in either one means no simulator has been started or it has been
            // reset, and the process lookup is skipped.
            if (WNVManager.Default.SimulatorProcessID != -1 &&
                WNVManager.Default.SimulatorHwnd != -1)
            {
                try
                {
                    // Process.GetProcessById throws ArgumentException when no process with that id
                    // is running, so reaching the next line means the id is still alive. The
                    // returned Process object is not kept. The id may have been reused by another
                    // program after the simulator exited, so a true result only means some process
                    // has that id.
                    Process.GetProcessById(WNVManager.Default.SimulatorProcessID);
                    isSimulatorExisted = true;
                }
                catch
                {

                }
            }
            // Returns false on every failure path, including an exception from the lookup, which
            // the empty catch swallows on purpose.
            return isSimulatorExisted;
        }

        private void btnSimulator_Click(object sender, EventArgs e)
        {
            try
            {
                // The two flags select the launch mode. (false, false) is a plain start, (false,
                // true) clears the simulator data first, and (true, false) loads default PLC data,
                // matching the three buttons registered in SetSimulationEvents.
                StartSimulatorProcess(false, false);
            }
            catch (Exception ex)
            {
                // Exceptions from the launch are logged and not rethrown, so a failed start never
                // escapes the click handler.
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnSimulatorByClearingData_Click(object sender, EventArgs e)
        {
            try
            {
                StartSimulatorProcess(false, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnSimulatorByLoadingData_Click(object sender, EventArgs e)
        {
            try
            {
                StartSimulatorProcess(true, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }


        /// <summary>
        /// Checking Simulator Click Interval Is Valid Or Not.
        /// </summary>
        /// <returns></returns>
        private bool IsClickIntervalValid()
        {
            // Used as a debounce for the simulator buttons: returns true only when more than 3
            // seconds have passed since simulatorClickTimeStamp. A click 2.5 s after the stamp
            // gives false and one at 3.2 s gives true; exactly 3.0 s still gives false because the
            // comparison is strict. If the stamp has never been set and holds DateTime.MinValue,
            // the difference is huge and the first click always passes.
            return ((DateTime.Now - simulatorClickTimeStamp).TotalSeconds > 3);
        }

    }
}
