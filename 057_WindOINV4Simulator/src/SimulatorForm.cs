/*
 * Hosts the simulator window: it reads start-up parameters, opens a named-pipe client back to the
 * process that launched it, starts the simulator through SimulatorFormHandler.Default, and
 * forwards left-button presses on the screen image to it as coordinate packets. Load must run
 * before Shown, because Shown starts the simulator using the handler state that Load fills in
 * (window, pipe proxy, title offsets, configuration). PreFilterMessage sees every message on the
 * UI thread through the filter registered in the constructor, and pairs button-down with button-up
 * through the isClicked field. Toolbar clicks are passed to MonitorControlHandler or
 * SimulatorFormHandler, and each handler logs exceptions instead of letting them escape. Closing
 * is cancelled first and then redone by hand once the async stop and save steps are done.
 */
using TALVINIA.WNV.ExceptionManager;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using Enums = WindLDR.Globals.Enums;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.ScriptManager;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV4.MonitorManager;
using WindOINV4.Simulator.Properties;
using WindOINV4.SimulatorUtility;
using WindOINV4.WCFNetNamedPipeService;

namespace WindOINV4.Simulator
{
    public partial class SimulatorForm : Form, IMessageFilter
    {
        private WindOINV3.DialogManager.SimulatorSettings simulatorSettingDialog;
        public delegate void ReprotProcessBar(int value);
        public ReprotProcessBar ToReprotProcessBar;
        /// <summary>
        /// Last cursor sample, rebuilt by GetMouseInfo on every filtered message; the release
        /// packet reuses it with mouseClicked changed to 2.
        /// </summary>
        private SimulatorFormHandler.MouseInfo mouseInfo;
        /// <summary>
        /// True from the moment a press is forwarded until its release is forwarded, so each press
        /// sent to the simulator gets exactly one matching release.
        /// </summary>
        private bool isClicked;

        #region Constructors
        public SimulatorForm()
        {
            InitializeComponent();
            // Registers this form as an application message filter, so PreFilterMessage runs for
            // every message on this thread before it is dispatched, including clicks on child
            // controls such as imageBox.
            Application.AddMessageFilter(this);
            Helper.HelpBtnClicked = WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked;
            WindOINV4.WNVHelp.WNVHelpFile.DialogType = typeof(SimulatorForm);
        }

        /// <summary>
        /// Takes F1 away from the normal key handling: it calls the help callback set up in the
        /// constructor and returns true so no control sees the key; every other key goes to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if (keyData == Keys.F1)
            {
                Helper.HelpBtnClicked(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }

            return result;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Parses the command line and closes at once if no NV4 window handle was passed, since the
        /// pipe address below is built from that handle string. Any exception marks the firmware as
        /// not started and is logged, so the window stays open without a running simulator.
        /// </summary>
        private void SimulatorForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The language comes from the LANGUAGE/Language entry of NV4.INI, falling back to
                // English when the entry is absent.
                WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "LANGUAGE", "Language", Enums.Languages.English.ToString());
                SimulatorFormHandler.Default.GetCommandLineParameter();
                if (string.IsNullOrEmpty(SimulatorFormHandler.Default.NV4WindowHandle))
                {
                    this.Close();
                    return;
                }

                SimulatorFormHandler.Default.SimulatorWindow = this;
                // The client area's screen origin minus the form's outer position gives the border
                // width and the caption-plus-border height; GetMouseInfo subtracts these to turn
                // screen cursor positions into client positions. Example: Left 100 and client left
                // 108 give FormTitleWidth 8.
                System.Drawing.Rectangle rect = this.RectangleToScreen(this.ClientRectangle);
                SimulatorFormHandler.Default.FormTitleWidth = rect.Left - this.Left;
                SimulatorFormHandler.Default.FormTitleHeight = rect.Top - this.Top;
                SimulatorFormHandler.Default.ClientProxy = new WindOINV4.WCFNetNamedPipeService.ClientProxyUtility<ISimulatorServerToClient>("net.pipe://localhost/simulator" + SimulatorFormHandler.Default.NV4WindowHandle);
                CommonDelegateBACnet.Instance.InitializeBACNetManager();
                // Sets the PN4 encryption check only when it is unset, so a check that is already
                // assigned is kept.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsPN4EncryptedOrNot == null)
                {
                    WindLDR.Globals.Functions.GlobalFunctions.IsPN4EncryptedOrNot = new Func<System.IO.MemoryStream, bool>(WindOINV3.WNVManager.Default.IsPN4fileEncryptedOrNot);
                }

                SimulatorFormHandler.Default.InitialConfigurationAndForm(this.Handle.ToInt32());
            }
            catch (System.Exception ex)
            {
                SimulatorFormHandler.Default.IsFwStart = false;
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Refresh paints the form before the start-up sequence, which then runs in the order
        /// InitialSimulator, CreateSimulatorDriver, StartSimulator; a failure at any step sets
        /// IsFwStart to false and is logged.
        /// </summary>
        private void SimulatorForm_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                SimulatorFormHandler.Default.InitialSimulator();
                SimulatorFormHandler.Default.CreateSimulatorDriver();
                SimulatorFormHandler.Default.StartSimulator();
            }
            catch (System.Exception ex)
            {
                SimulatorFormHandler.Default.IsFwStart = false;                
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Always returns false, so every message is still dispatched normally after inspection;
        /// the filter only watches and forwards, and does so only while this form is the active
        /// form.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            bool result = false;
            try
            {
                if (Form.ActiveForm != null && Form.ActiveForm.Handle == this.Handle)
                {
                    // 0x0201 and 0x0202 are the Win32 left-button-down and left-button-up
                    // messages. A press while the firmware process is gone shows the handler's
                    // error text and closes the window.
                    if (msg.Msg == 0x0201 && !SimulatorFormHandler.Default.IsFWProcessExist())
                    {
                        MessageBox.Show(SimulatorFormHandler.Default.ErrorMessage1);
                        this.Close();
                    }

                    // Coordinates are only sent once a project is loaded, and never after the form
                    // has been disposed.
                    if (!this.IsDisposed && SimulatorFormHandler.Default.IsProjectLoaded)
                    {
                        mouseInfo = GetMouseInfo();
                        // The hit rectangle starts at 0,0 because GetMouseInfo already gives
                        // coordinates relative to the image's top-left corner.
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, imageBox.Width, imageBox.Height);
                        // A release is accepted even outside the image when a press was forwarded,
                        // so dragging off the image still sends the matching release.
                        if (IsMouseInBoundary(mouseInfo, rect) || (msg.Msg == 0x0202 && this.isClicked))
                        {
                            if (msg.Msg == 0x0201 && !this.isClicked)
                            {
                                SimulatorFormHandler.Default.SendMouseData(mouseInfo, rect);
                                this.isClicked = true;
                            }
                            else if (msg.Msg == 0x0202 && this.isClicked)
                            {
                                // The UI thread is held for 60 ms before the release is sent, so
                                // press and release never reach the simulator back to back.
                                System.Threading.Thread.Sleep(60);
                                mouseInfo.mouseClicked = 2;
                                SimulatorFormHandler.Default.SendMouseData(mouseInfo, rect);
                                this.isClicked = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }

            return result;
        }

        /// <summary>
        /// e.Cancel is set before anything else because this handler is async: once the first await
        /// yields, the close has to be already cancelled. If the user declines the stop-association
        /// prompt, isClose stays false and the window remains open. Otherwise the finally block
        /// unhooks this handler and calls Close again, so the second close is not cancelled, and
        /// then disposes the form.
        /// </summary>
        private async void SimulatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isClose = true;
            try
            {
                e.Cancel = true;
                if (e.CloseReason == CloseReason.UserClosing && SimulatorFormHandler.Default.IsAssociationStarted && SimulatorFormHandler.Default.ShowStopAssociationConfirmMessageWhenCloseSimulator() != DialogResult.OK)
                {
                    isClose = false;
                }

                if (isClose)
                {
                    if (SimulatorFormHandler.Default.IsAssociationStarted)
                    {
                        await SimulatorFormHandler.Default.StopAssociationSimulation();
                    }

                    // Membrane key menu and device data are saved before the firmware is
                    // terminated and the TCP server and both script-debug pipe servers are torn
                    // down.
                    SimulatorFormHandler.Default.SaveMembraneKeyMenu();
                    SimulatorFormHandler.Default.SaveDeviceData();
                    SimulatorFormHandler.Default.TerminateFW();
                    SimulatorFormHandler.Default.ClearTCPServer();
                    NamedPipedUtility.TerminatePipeSever(ScriptHandler.Instance.SendScriptDebugPipeName);
                    NamedPipedUtility.TerminatePipeSever(ScriptHandler.Instance.ReceiveDebugPipeName);

                    // The proxy calls run on a pool thread, and the wait is capped at 5000 ms, so
                    // closing continues even when the peer does not answer. A fault inside the
                    // task is thrown from Wait and ends up in the catch block; the finally block
                    // still closes the form.
                    System.Threading.Tasks.Task.Factory.StartNew(
                            new Action(() =>
                                    {
                                        ISimulatorServerToClient clientProxy = SimulatorFormHandler.Default.ClientProxy.CreateClientProxy();
                                        // Tells the launching process to reset its simulator
                                        // button state and sends -1, -1 as simulator info before
                                        // the proxy is closed and cleared.
                                        clientProxy.SetNVSimulatorRibbonButtonState();
                                        clientProxy.SetSimulatorInfo(-1, -1);
                                        SimulatorFormHandler.Default.ClientProxy.Close();
                                        SimulatorFormHandler.Default.ClientProxy = null;
                                    }))
                            .Wait(5000);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
            finally
            {
                if (isClose)
                {
                    this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.SimulatorForm_FormClosing);
                    this.Close();
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// The image format follows the chosen extension, compared in upper case so case does not
        /// matter: ".jpg" gives JPEG, ".bmp" gives BMP, and any other extension, PNG included,
        /// gives PNG.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.RestoreDirectory = true;
                saveFileDlg.Filter = "PNG|*.png|BMP|*.bmp|JPG|*.jpg";
                saveFileDlg.FileName = SimulatorFormHandler.Default.CreateDefaultCaptureName();
                if (DialogResult.OK == saveFileDlg.ShowDialog())
                {
                    ImageFormat format = ImageFormat.Png;
                    switch (System.IO.Path.GetExtension(saveFileDlg.FileName).ToUpperInvariant())
                    {
                        case ".BMP": format = ImageFormat.Bmp; break;
                        case ".JPG": format = ImageFormat.Jpeg; break;
                        default: break;
                    }
                    // Saves whatever image the picture box holds now, at its current size.
                    this.imageBox.Image.Save(saveFileDlg.FileName, format);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// A running association must be stopped first; declining the prompt cancels the reload.
        /// dlgResult stays None unless the launching process reports unsaved changes, and that
        /// value is passed to IsSimulatorValid, which can veto the reload with a message shown as
        /// an error.
        /// </summary>
        private async void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = string.Empty;
                DialogResult dlgResult = System.Windows.Forms.DialogResult.None;
                bool isReload = true;
                if (SimulatorFormHandler.Default.IsAssociationStarted)
                {
                    if (SimulatorFormHandler.Default.ShowStopAssociationConfirmMessageWhenReloadProject() == DialogResult.OK)
                    {
                        await SimulatorFormHandler.Default.StopAssociationSimulation();
                    }
                    else
                    {
                        isReload = false;
                    }
                }

                if (isReload)
                {
                    ISimulatorServerToClient clientProxy = SimulatorFormHandler.Default.ClientProxy.CreateClientProxy();
                    if (clientProxy.IsProjectNeedSaving())
                    {
                        dlgResult = SimulatorFormHandler.Default.ShowSaveProjectConfirmMessage();
                    }

                    if (!clientProxy.IsSimulatorValid(ref errorMessage, dlgResult))
                    {
                        MessageBox.Show(errorMessage, SimulatorFormHandler.Default.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The reload flag on ScriptHandler is raised and device data saved before
                    // StartReload is called.
                    ScriptHandler.Instance.IsSimulateReload = true;
                    SimulatorFormHandler.Default.SaveDeviceData();
                    SimulatorFormHandler.Default.StartReload();
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Settings are applied only when the dialog returns OK and an image is already shown;
        /// without an image the dialog's values are thrown away. The dialog is disposed in either
        /// case.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                this.simulatorSettingDialog = new WindOINV3.DialogManager.SimulatorSettings();
                this.simulatorSettingDialog.ShowDialog();
                if (simulatorSettingDialog.DialogResult == DialogResult.OK && this.imageBox.Image != null)
                {
                    SimulatorFormHandler.Default.SaveDeviceFlg = this.simulatorSettingDialog.SaveDeviceFlg;
                    // ScreenZoom receives the dialog's zoom value divided by 100, and
                    // ChangeScreenSizeBySetting then resizes the screen from it.
                    SimulatorFormHandler.Default.ScreenZoom = simulatorSettingDialog.ScreenZoom / 100;
                    SimulatorFormHandler.Default.ChangeScreenSizeBySetting();
                }

                this.simulatorSettingDialog.Dispose();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// A debugger dialog that is already visible is only brought to the front; otherwise the
        /// item container menu is hidden and disabled before the dialog is shown.
        /// </summary>
        private void btnScriptDebugger_Click(object sender, EventArgs e)
        {
            try
            {
                if (WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.IsScriptDebuggerDialogVisible())
                {
                    WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.BringScriptDebuggerDialogToFront();
                }
                else
                {
                    MonitorControlHandler.Instance.HideAndDisableItemContainerMenu();
                    WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.ShowScriptDebuggerDialog();
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// This and the navigation handlers that follow each pass the click to the matching
        /// MonitorControlHandler method, which holds the screen and history logic; exceptions are
        /// logged.
        /// </summary>
        private void btnScreens_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonScreen_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonCustom_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonBatch_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonBack_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonForward_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonFirst_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonLast_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonPrevious_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.ButtonNext_Handler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Starts or stops the link with the WindLDR simulation through the handler; the await
        /// keeps the UI thread free while it runs.
        /// </summary>
        private async void btnWindLDR_Click(object sender, EventArgs e)
        {
            try
            {
                await SimulatorFormHandler.Default.AssociationSimulationHandler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void textBoxScreenNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.TextBoxScreenNo_TextChangedHandler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void textBoxScreenNo_LostFocus(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.TextBoxScreenNo_LostFocusHandler();
                // After the handler runs, focus is parked on lblHideForFocus, a 1x1 label drawn in
                // the menu color, so no visible control keeps it.
                this.lblHideForFocus.Focus();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void textBoxScreenNo_GotFocus(object sender, EventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.TextBoxScreenNo_GotFocusHandler();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void textBoxScreenNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                MonitorControlHandler.Instance.TextBoxScreenNo_KeyDownHandler(e);
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Converts the screen cursor position into coordinates relative to the image's top-left
        /// corner, and also stores the result in the mouseInfo field. AutoScrollPosition is
        /// negative when scrolled, so subtracting it adds the scroll distance back. Example: cursor
        /// X 500, Location.X 100, title width 8, scroll X -20, MembranebuttonOffsetX 80 gives 500 -
        /// 100 - 8 + 20 - 80 = 332. Y also subtracts the height of panelMenu, which sits above the
        /// image.
        /// </summary>
        private SimulatorFormHandler.MouseInfo GetMouseInfo()
        {
            var formAutoScrollPosition = this.AutoScrollPosition;
            mouseInfo = new SimulatorFormHandler.MouseInfo
            {
                mouseClicked = 0x00000001,
                X = Cursor.Position.X - Location.X - SimulatorFormHandler.Default.FormTitleWidth
                                    - formAutoScrollPosition.X - SimulatorFormHandler.Default.MembranebuttonOffsetX,
                Y = Cursor.Position.Y - Location.Y - SimulatorFormHandler.Default.FormTitleHeight - this.panelMenu.Height
                                     - formAutoScrollPosition.Y
            };
            return mouseInfo;
        }

        /// <summary>
        /// Rectangle.Contains includes the left and top edges but not the right and bottom ones,
        /// and the extra check rejects zero, so with an 800x800 image (1,1) through (799,799) pass
        /// while (0,5) and (800,10) fail.
        /// </summary>
        private bool IsMouseInBoundary(SimulatorFormHandler.MouseInfo mouseInfo, Rectangle rect)
        {
            return rect.Contains(new Point(mouseInfo.X, mouseInfo.Y))
                && (mouseInfo.X > 0 && mouseInfo.Y > 0);
        }
        #endregion
    }
}
