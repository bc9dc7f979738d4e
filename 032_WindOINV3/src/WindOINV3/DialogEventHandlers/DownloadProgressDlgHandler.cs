/*
 * Runs one device operation (download, upload, initialize, format, external-memory work,
 * expansion-module download or a target-information query) behind a modal progress dialog, chosen
 * by the mode string passed to the constructor. The constructor builds the dialog, sets its title,
 * wires progress events and shows it modally, so the constructor returns only after the dialog
 * closes. The Shown handler starts a worker thread for the mode, while progress events from
 * DeviceCommunicationManager and, for multi-drop, WNVManager are marshalled onto the dialog's
 * controls. The isExcuting flag links the worker to the Close button and FormClosing, which abort
 * or refuse to close while it is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Serialization;

using WindLDR;
using WindLDR.Globals.Functions; 
using WindLDR.Globals.ResourceManagement;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;


namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Used once per operation: construct it, and by the time the constructor returns the dialog
    /// has been shown and closed, so UploadSuccess can be read straight after.
    /// </summary>
    internal class DownloadProgressDlgHandler
    {
        /// <summary>
        /// Worker thread started in the Shown handler; it stays null in TARGETINFO mode, which runs
        /// on the UI thread, and when the dialog is never shown.
        /// </summary>
        private Thread subThread=null;
        /// <summary>
        /// Owner window for the modal dialog and for the IP-address prompt; the cast means the
        /// window passed in must be a Form.
        /// </summary>
        private Form parentWindow=null;

        /// <summary>
        /// The progress dialog itself, created by DialogFactory in Init.
        /// </summary>
        public DownloadProgressDialog downloadProgressDialog = null;
        /// <summary>
        /// Mode string compared literally, for example "DOWNLOAD", "CFUPLOAD" or "EXPANSION
        /// MODULE"; a value matching no branch gets the target-information title in Init and starts
        /// no worker in Shown.
        /// </summary>
        private string Mode = string.Empty;
        /// <summary>
        /// The initial instance is replaced by the one passed to the constructor before anything
        /// reads it.
        /// </summary>
        private CommunicationCDC communicationCDC = new CommunicationCDC();
        /// <summary>
        /// Written only by the two upload workers, so it stays false in every other mode.
        /// </summary>
        private bool uploadSuccess = false;
        /// <summary>
        /// Set true while a worker operation is running. While it is true, the Close button
        /// requests an abort instead of closing, and FormClosing cancels the close. Every worker
        /// except ShowExpansionModuleDownloadDialog and the two download workers clears it only on
        /// its normal path. If one of them throws, the flag stays true.
        /// </summary>
        private bool isExcuting = false;

        /// <summary>
        /// Meaningful only after the constructor has returned and the upload worker has finished.
        /// </summary>
        public bool UploadSuccess { get { return uploadSuccess; } }

        //***Constructor***
        public DownloadProgressDlgHandler(string mode, CommunicationCDC commCDC, IWin32Window window)
        {
            // The cast throws InvalidCastException if the window is not a Form.
            parentWindow = (Form)window;
            // The handler keeps this reference, so workers read and fill the same object the
            // caller passed in.
            communicationCDC = commCDC;
            Mode = mode;

            // The backup timer is switched off only for the two download modes; FormClosed
            // switches it back on for the same modes, so the two checks must stay in step.
            if (Mode == "DOWNLOAD" || Mode == "CFDOWNLOAD")
            {
                WINDLDR.MainController.Instance.BackUpTimerSwitching(false);
            }

            // Init ends by showing the dialog modally, so anything placed after this call runs
            // only once the dialog has closed.
            Init();
        }


        //***Function***
        private void Init()
        {
            // The factory is stateful: the dialog type is set first and CreateDialog then builds
            // that type; the as cast yields null if it builds anything else.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DownloadProgressDialog;
            this.downloadProgressDialog = DialogFactory.Default.CreateDialog() as DownloadProgressDialog;
            // Localized strings are applied before the title is set below, so the mode-specific
            // title is not overwritten.
            MultiLanguage.Default.UpdateStrings(this.downloadProgressDialog);

            // Both managers get the progress dialog as their parent window so any window they
            // raise during the operation sits over it; the expansion-module worker later replaces
            // this for DeviceCommunicationManager.
            DeviceCommunicationManager.Default.parentWindow = this.downloadProgressDialog;

            // Clears any abort request left from an earlier operation, since the Close button may
            // have set it through SetAbortFlag.
            WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.IsAbort = false;
            WNVManager.Default.parentWindow = this.downloadProgressDialog;
            // The multi-drop checks come first, so a multi-drop DOWNLOAD or UPLOAD gets the
            // multi-drop title rather than the single-unit one.
            if (this.communicationCDC.m_eMultiDrop == e_MultiDrop.MultiDropWithAll && Mode == "DOWNLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_50");
            }
            else if (this.communicationCDC.m_eMultiDrop == e_MultiDrop.MultiDropWithAll && Mode == "UPLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_50");
            }
            else if (Mode == "DOWNLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_ONLINE_DOWNLOAD_PROGRESS_50");
            }
            else if (Mode == "CFDOWNLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_ONLINE_DOWNLOAD_TO_EXTERNAL_MEMORY_PROGRESS_50");
            }
            else if (Mode == "UPLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_50");
            }
            else if (Mode == "CFUPLOAD")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_ONLINE_UPLOAD_FROM_EXTERNAL_MEMORY_PROGRESS_50");
            }
            else if (Mode == "INITIALIZE")
            {
                // INITIALIZE takes its title from the caller-supplied caption instead of a
                // resource string.
                this.downloadProgressDialog.Text = communicationCDC.m_sCaption;
            }
            else if (Mode == "CFINITIALIZE")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_CLEAR_STORAGED_DATA_IN_EXTERNAL_MEMORY_50");
            }
            else if (Mode == "FORMAT")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_FORMAT_TITLE_50");
            }
            else if (Mode == "EXPANSION MODULE")
            {
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_DOWNLOAD_DIALOG_TITLE_50");
            }
            else
            {
                // Reached by TARGETINFO and by any unrecognised mode.
                this.downloadProgressDialog.Text = XMLResourceManager.Default.GetMLString("WNV_TARGET_INFORMATION_50");
            }
            // ListView's DoubleBuffered property is protected, so it is set through reflection;
            // double buffering cuts flicker when rows are added or rewritten often from the
            // worker.
            this.downloadProgressDialog.lstProgress.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.downloadProgressDialog.lstProgress, true, null);

            // Events are wired before the dialog is shown, so the Shown handler is attached by the
            // time ShowDialog raises it.
            SubscribeEvents();
            // The dialog is shown only when the optional IP-address prompt was not cancelled;
            // otherwise the constructor returns without showing it, and UploadSuccess stays false.
            if (UpdateProjectData(communicationCDC))
            {
                ShowMessageBox(parentWindow);
            }  
        }

        /// <summary>
        /// Asks for a target IP address only for port type 3, a single target (not multi-drop to
        /// all) and any mode other than DOWNLOAD, and returns false only when that prompt does not
        /// end with OK. The parameter hides the field of the same name, so the ref argument is the
        /// parameter variable rather than the field.
        /// </summary>
        bool UpdateProjectData(CommunicationCDC communicationCDC)
        {
            if (communicationCDC.m_byPortType == 3 &&
                 communicationCDC.m_eMultiDrop != e_MultiDrop.MultiDropWithAll &&
                 Mode != "DOWNLOAD")
            {
                TargetIPAddressSingleUnitDlgHandler targetIPAddressSingleUnitDialogEventHandler =
                    new TargetIPAddressSingleUnitDlgHandler(ref communicationCDC, parentWindow);

                // The prompt's result is read right after the handler is constructed, so the
                // handler's constructor is where the prompt is shown and answered.
                if (targetIPAddressSingleUnitDialogEventHandler.TargetIPAddressSingleUnitDialog
                    .DialogResult != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }


        private delegate void ShowDialog(Form dialog);
        /// <summary>
        /// Marshals onto the UI thread of the given form if needed, then shows
        /// downloadProgressDialog modally with that form as owner; the argument is the owner, not
        /// the form being shown.
        /// </summary>
        private void ShowMessageBox(Form dialog)
        {
            if (dialog.InvokeRequired)
            {
                ShowDialog d = new ShowDialog(ShowMessageBox);
                dialog.Invoke(d, new object[] { dialog });
            }
            else
            {
                downloadProgressDialog.ShowDialog(dialog);
            }

        }

        private delegate void SetButton(DevComponents.DotNetBar.ButtonX control, string text, bool enabled);
        /// <summary>
        /// Sets a button's enabled state and text, marshalling through Invoke when called from a
        /// worker thread; Invoke blocks the worker until the UI thread has applied the change.
        /// </summary>
        private void ShowButton(DevComponents.DotNetBar.ButtonX control, string text, bool enabled)
        {
            if (control.InvokeRequired)
            {
                SetButton d = new SetButton(ShowButton);
                control.Invoke(d, new object[] { control, text, enabled });
            }
            else
            {
                control.Enabled = enabled;
                control.Text = text;
            }

        }

        private delegate void SetFilesProgressBar(int percentage, string text, bool visible, int range);
        /// <summary>
        /// Updates the per-file progress bar from any thread. Maximum is set before Value so a
        /// value such as 7 is valid against a new range of 10 even if the old maximum was smaller.
        /// Any exception is discarded, so a failed update never stops the operation reporting it.
        /// </summary>
        void m_pActiveSession_FileProgressControlEvent(int percent, string text, bool visible, int range)
        {
            try
            {
                if (this.downloadProgressDialog.progressBarFiles.InvokeRequired == true)
                {
                    SetFilesProgressBar d = new SetFilesProgressBar(m_pActiveSession_FileProgressControlEvent);
                    // Invoke goes through the dialog, whose UI thread is the one owning the bar,
                    // and replays the same arguments.
                    this.downloadProgressDialog.Invoke(d, new object[] { percent, text, visible, range });
                }
                else
                {
                    this.downloadProgressDialog.progressBarFiles.Maximum = range;
                    this.downloadProgressDialog.progressBarFiles.Visible = visible;
                    this.downloadProgressDialog.progressBarFiles.Value = percent;
                    this.downloadProgressDialog.progressBarFiles.Text = text;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private delegate void SetListView(string item, string subItem, bool updateLastItem);
        /// <summary>
        /// Adds a row (operation text plus status) to the progress list, or with updateLastItem
        /// true rewrites only the status column of the last row; the list is then scrolled so the
        /// newest row is visible.
        /// </summary>
        void m_pActiveSession_ListViewControlEvent(string item, string subItem, bool updateLastItem)
        {
            try
            {
                if (this.downloadProgressDialog.lstProgress.InvokeRequired == true)
                {
                    SetListView d = new SetListView(m_pActiveSession_ListViewControlEvent);
                    this.downloadProgressDialog.lstProgress.Invoke(d, new object[] { item, subItem, updateLastItem });
                }
                else
                {
                    // Appending and rewriting use the same arguments, so a caller can post
                    // "Connecting" / "..." and later replace just "..." with a result.
                    if (updateLastItem == false)
                    {
                        ListViewItem lItem = new ListViewItem();
                        lItem.Text = item;
                        lItem.SubItems.Add(subItem);
                        
                        this.downloadProgressDialog.lstProgress.Items.Add(lItem);
                    }
                    else
                        this.downloadProgressDialog.lstProgress.Items[this.downloadProgressDialog.lstProgress.Items.Count - 1].SubItems[1].Text = subItem;
                    
                    this.downloadProgressDialog.lstProgress.TopItem = this.downloadProgressDialog.lstProgress.Items[this.downloadProgressDialog.lstProgress.Items.Count - 1];
                }
            }
            catch (System.Exception)
            {
            }
        }

        private delegate void SetProgressBar(int percentage);
        /// <summary>
        /// Sets the overall progress bar and its caption from any thread; for example 42 shows as
        /// "42%".
        /// </summary>
        void m_pActiveSession_ProgressControlEvent(int l_ipercent)
        {
            try
            {
                if (this.downloadProgressDialog.progressBarX.InvokeRequired == true)
                {
                    SetProgressBar d = new SetProgressBar(m_pActiveSession_ProgressControlEvent);
                    this.downloadProgressDialog.Invoke(d, new object[] { l_ipercent });
                }
                else
                {
                    this.downloadProgressDialog.progressBarX.Value = l_ipercent;
                    this.downloadProgressDialog.progressBarX.Text = l_ipercent.ToString() + "%";
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// DeviceCommunicationManager events are always wired; WNVManager events only in multi-drop
        /// mode, where the PCCF workers report through WNVManager. Both sources feed the same three
        /// handlers.
        /// </summary>
        public void SubscribeEvents()
        {
            DeviceCommunicationManager.Default.ProgressControlEvent += new Session.ProgressControl(this.m_pActiveSession_ProgressControlEvent);
            DeviceCommunicationManager.Default.ListViewControlEvent += new Session.ListViewControl(this.m_pActiveSession_ListViewControlEvent);
            DeviceCommunicationManager.Default.FileProgressControlEvent += new Session.FileProgressControl(this.m_pActiveSession_FileProgressControlEvent);

            if (communicationCDC.m_eMultiDrop == e_MultiDrop.MultiDropWithAll)
            {
                WNVManager.Default.ProgressControlEvent += new WNVManager.ProgressControl(this.m_pActiveSession_ProgressControlEvent);
                WNVManager.Default.ListViewControlEvent += new WNVManager.ListViewControl(this.m_pActiveSession_ListViewControlEvent);
                WNVManager.Default.FileProgressControlEvent += new WNVManager.FileProgressControl(this.m_pActiveSession_FileProgressControlEvent);
            }

            this.downloadProgressDialog.btnClose.Click += new System.EventHandler(btnClose_Click);
            this.downloadProgressDialog.Shown += new EventHandler(downloadProgressDialog_Shown);
            this.downloadProgressDialog.FormClosing += new FormClosingEventHandler(downloadProgressDialog_FormClosing);
            this.downloadProgressDialog.FormClosed += new FormClosedEventHandler(downloadProgressDialog_FormClosed);
        }

        /// <summary>
        /// While a worker is running the close is cancelled, so the window's own close box cannot
        /// end the operation. Otherwise a thread that is still alive has its active session
        /// disconnected first and is then aborted, and shared download state is reset.
        /// </summary>
        private void downloadProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isExcuting == false)
            {
                if (subThread != null)
                {
                    if (subThread.IsAlive)
                    {
                        if (DeviceCommunicationManager.Default.m_pActiveSession != null)
                        {
                            // The session is disconnected before the abort so the device link is
                            // closed from here rather than left to the aborted thread.
                            DeviceCommunicationManager.Default.m_pActiveSession.Disconnect();
                        }
                        subThread.Abort();
                    }
                }

                // These resets run on every permitted close, whatever the mode and whether or not
                // the operation succeeded.
                WindOINV4.MonitorManager.WNVMonitorManager.Instance.IsDownloadStart = false;
                WNVManager.Default.ExpansionModuleDownloadData.ExpansionModuleDataSetting = new ExpansionModuleCustomizeSettingCDC();
                // Project error messages are shown again after the dialog only when the current OI
                // type has analog modules enabled.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled())
                {
                    WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Restores the backup timer that the constructor switched off for the two download modes;
        /// a failure here is logged rather than thrown from the close event.
        /// </summary>
        private void downloadProgressDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
              try
            {
                if (Mode == "DOWNLOAD" || Mode == "CFDOWNLOAD")
                {
                    WINDLDR.MainController.Instance.BackUpTimerSwitching(true);
                }
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));                
            }
            
        }

        /// <summary>
        /// Runs after the dialog is visible, so worker threads start only once their progress
        /// events have a window to update. TARGETINFO is queried synchronously on the UI thread and
        /// then opens the target-information handler only on success; every other recognised mode
        /// starts one worker thread.
        /// </summary>
        void downloadProgressDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                if (Mode == "TARGETINFO")
                {
                    // Because this query blocks the UI thread, the dialog cannot repaint or react
                    // to Close until it returns.
                    if (DeviceCommunicationManager.Default.QueryTargetDeviceInfo(communicationCDC, true))
                    {
                        this.downloadProgressDialog.btnClose.Enabled = true;
                        // The handler is constructed only for its side effects; the reference is
                        // not used afterwards.
                        TargetInformationDialogEventHandler targetInformationDialogEventHandler =
                            new TargetInformationDialogEventHandler(communicationCDC);
                    }
                    else
                    {
                        this.downloadProgressDialog.btnClose.Enabled = true;
                    }

                    this.downloadProgressDialog.btnClose.Text = XMLResourceManager.Default.GetMLString("WNV_CLOSE_50");
                }
                else if (Mode == "DOWNLOAD")
                {
                    // Unlike the other modes, DOWNLOAD does not enable Close before starting; the
                    // worker enables it through ShowButton when it finishes.
                    if (communicationCDC.m_eMultiDrop == e_MultiDrop.MultiDropWithAll)
                    {
                        subThread = new Thread(new ThreadStart(ShowDownloadToPCCFProgressDialog));
                        // Each worker's culture is taken from
                        // GlobalFunctions.ConvertCurrentCulture and must be set before Start to
                        // take effect for the whole thread.
                        subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                        subThread.Start();
                    }
                    else
                    {
                        subThread = new Thread(new ThreadStart(ShowDownloadProgressDialog));
                        subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                        subThread.Start();
                    }

                }
                else if (Mode == "UPLOAD")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    if (communicationCDC.m_eMultiDrop == e_MultiDrop.MultiDropWithAll)
                    {
                        subThread = new Thread(new ThreadStart(ShowUploadFromPCCFProgressDialog));
                        subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                        subThread.Start();
                    }
                    else
                    {
                        subThread = new Thread(new ThreadStart(ShowUploadProgressDialog));
                        subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                        subThread.Start();
                    }
                }
                else if (Mode == "INITIALIZE")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    subThread = new Thread(new ThreadStart(ShowInitializeProgressDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }
                else if (Mode == "FORMAT")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    subThread = new Thread(new ThreadStart(ShowFormatCFProgressDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }
                else if (Mode == "CFINITIALIZE")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    subThread = new Thread(new ThreadStart(ShowCFInitializeProgressDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }
                else if (Mode == "CFDOWNLOAD")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    subThread = new Thread(new ThreadStart(ShowCFDownloadProgressDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }
                else if (Mode == "CFUPLOAD")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    subThread = new Thread(new ThreadStart(ShowCFUploadProgressDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }
                else if (Mode == "EXPANSION MODULE")
                {
                    this.downloadProgressDialog.btnClose.Enabled = true;
                    // This worker reads WNVManager's stored CommunicationCDC rather than the
                    // handler's own object.
                    subThread = new Thread(new ThreadStart(ShowExpansionModuleDownloadDialog));
                    subThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(subThread);
                    subThread.Start();
                }

            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Multi-drop download worker, run through WNVManager. On success the communication object
        /// is stored back on WNVManager; Close is re-enabled either way, and the temporary font
        /// file and the OpenNetWorkDL folder are removed after the attempt.
        /// </summary>
        void ShowDownloadToPCCFProgressDialog()
        {
            try
            {

                this.isExcuting = true;
                if (WNVManager.Default.DownloadDataToPCCF(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                if (File.Exists(communicationCDC.m_sTemporaryFontDownloadFilePath))
                {
                    File.Delete(communicationCDC.m_sTemporaryFontDownloadFilePath);
                }

                // For example, with a temporary folder of C:\Temp this gives C:\Temp\OpenNetWorkDL
                // on Windows; the folder is deleted recursively.
                string tempDLDirectory = WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + @"OpenNetWorkDL";
                if (Directory.Exists(tempDLDirectory))
                {
                    Directory.Delete(tempDLDirectory, true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                // Unlike most workers, this one also clears the flag and re-enables Close when an
                // exception is caught.
                this.isExcuting = false;
                ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
            }
        }
        /// <summary>
        /// Multi-drop upload worker through WNVManager; it records the result in uploadSuccess for
        /// the caller to read after the constructor returns.
        /// </summary>
        void ShowUploadFromPCCFProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (WNVManager.Default.UploadDataFromPCCF(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    uploadSuccess = true;
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    uploadSuccess = false;
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                 //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Single-target download worker. After DownloadData it updates the stored file hashes on
        /// success, sets the monitor's end flag to the result, and removes temporary files; the
        /// finally block empties the two file lists whatever happens.
        /// </summary>
        void ShowDownloadProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                // For Linux-series targets, delegates for building ZNV and ZNX files are
                // registered on Helper before the download; they are assigned only while still
                // null, so the first registration stays in place.
                if (Helper.GetOIType(communicationCDC.m_eOIType).IsLinuxSeries())
                {
                    if(Helper.ToCreateZNV == null)
                    {
                        Helper.ToCreateZNV = new Helper.CreateZNV(WNVManager.Default.CreateZNVFile);
                    }

                    if (Helper.ToCreateZNX == null)
                    {
                        Helper.ToCreateZNX = new Helper.CreateZNX(WNVManager.Default.CreateZNXFile);
                    }
                }

                if (DeviceCommunicationManager.Default.DownloadData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    // DownloadSucceed reads DownloadFileList, so it must run before the finally
                    // block clears that list.
                    DownloadSucceed();
                    
                    //Call WNVMonitorManager
                    WindOINV4.MonitorManager.WNVMonitorManager.Instance.IsDownloadEnd = true;
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);

                     //Call WNVMonitorManager
                    WindOINV4.MonitorManager.WNVMonitorManager.Instance.IsDownloadEnd = false;
                }

                if (File.Exists(communicationCDC.m_sTemporaryFontDownloadFilePath))
                {
                    File.Delete(communicationCDC.m_sTemporaryFontDownloadFilePath);
                }

                // The RECIPE path is made by plain concatenation, so m_sProjectPath must already
                // end with a separator; for example "D:\Proj\" gives "D:\Proj\RECIPE".
                if (communicationCDC.m_eDownloadCFRecipeData == eCheckState.E_CHECKED)
                {
                    Helper.RemoveFolder(communicationCDC.m_sProjectPath + @"RECIPE");
                }

                string tempDLDirectory = WNVManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + @"OpenNetWorkDL";
                if (Directory.Exists(tempDLDirectory))
                {
                    Directory.Delete(tempDLDirectory, true);
                }

                this.isExcuting = false;
                return;
            }

            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                this.isExcuting = false;
                ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
            }
            finally
            {
                // Both lists are cleared even after an exception, so the next download does not
                // resend files listed for this one.
                communicationCDC.ConprosysFileList.Clear();
                communicationCDC.DownloadFileList.Clear();
            }
        }

        /// <summary>
        /// Records a hash for each downloaded file in WNVManager's
        /// LastDownloadProjectFilesHashDict, only for single-target downloads. With option 3 the
        /// dictionary is emptied first, so it holds only this download's files; otherwise new
        /// hashes are merged into the existing entries.
        /// </summary>
        void DownloadSucceed()
        {
            if (communicationCDC.m_eMultiDrop != e_MultiDrop.MultiDropWithAll)
            {
                if (communicationCDC.m_byOption == 3)
                {
                    WNVManager.Default.LastDownloadProjectFilesHashDict.Clear();
                }

                // Project and external-memory file names are keyed by file name alone, while
                // DownloadFileList entries are keyed by full path.
                UpdateLastDownloadFileInformation(communicationCDC.m_arrFileNames, false);
                UpdateLastDownloadFileInformation(communicationCDC.m_arrCFFileNames, false);

                List<string> downloadFiles = communicationCDC.DownloadFileList.Select(file => file.FullPath).ToList();
                UpdateLastDownloadFileInformation(downloadFiles, true);
            }
        }

        /// <summary>
        /// For each path, computes its hash with WNVHelperFunction.GetFileHashCode and adds or
        /// replaces the dictionary entry under either the full path or the bare file name. An empty
        /// list changes nothing. With bare names, "a\x.bin" and "b\x.bin" share the key "x.bin", so
        /// the later one wins.
        /// </summary>
        void UpdateLastDownloadFileInformation(List<string> downloadFiles, bool isUseFullPath=false)
        {
            string fileKey = string.Empty;
            string fileHashCode = string.Empty;

            foreach (string fileName in downloadFiles)
            {
                if (isUseFullPath)
                {
                    fileKey = fileName;
                }
                else
                {
                    fileKey = Path.GetFileName(fileName);
                }

                fileHashCode = WNVHelperFunction.GetFileHashCode(fileName);

                if (WNVManager.Default.LastDownloadProjectFilesHashDict.ContainsKey(fileKey))
                {
                    WNVManager.Default.LastDownloadProjectFilesHashDict[fileKey] = fileHashCode;
                }
                else
                {
                    WNVManager.Default.LastDownloadProjectFilesHashDict.Add(fileKey, fileHashCode);
                }
            }
        }

        /// <summary>
        /// Single-target upload worker. On success it rebuilds WNVManager's list of IP-address
        /// browser entries from every Ethernet interface in the uploaded project settings and
        /// reports the result through uploadSuccess.
        /// </summary>
        void ShowUploadProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.UploadData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;

                    // The list is cleared first, so it holds only the interfaces of the project
                    // just uploaded.
                    WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Clear();

                    EthernetInterfaceCDC eternetInterface = new EthernetInterfaceCDC();
                    for (int i = 0; i<WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
                    {
                        // The exact runtime types are compared, so an interface of a subclass of
                        // EthernetInterfaceCDC is not picked up.
                        if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == eternetInterface.GetType())
                        {
                            IPAddressBrowser IPaddressBowser = new IPAddressBrowser();
                            byte[] address = Helper.GetAddressFromNetworkbyte(((EthernetInterfaceCDC)(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).IPAddress);
                            IPaddressBowser.IPAddress = address[0].ToString() + "." + address[1].ToString() + "." + address[2].ToString() + "." + address[3].ToString();
                            IPaddressBowser.Set_IPAddress = address[0].ToString() + "." + address[1].ToString() + "." + address[2].ToString() + "." + address[3].ToString();

                            address = Helper.GetAddressFromNetworkbyte(((EthernetInterfaceCDC)(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).SubNetMask);
                            IPaddressBowser.strSubnetMask = address[0].ToString() + "." + address[1].ToString() + "." + address[2].ToString() + "." + address[3].ToString();

                            address = Helper.GetAddressFromNetworkbyte(((EthernetInterfaceCDC)(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DefaultGateway);
                            IPaddressBowser.strDefaultGateWay = address[0].ToString() + "." + address[1].ToString() + "." + address[2].ToString() + "." + address[3].ToString();
                            WNVManager.Default.IPAddressCDC.IPAddressBrowserInfo.Add(IPaddressBowser);
                        }
                    }

                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    uploadSuccess = true;
                    this.isExcuting = false;
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    uploadSuccess = false;
                    this.isExcuting = false;
                }
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Initialize worker: calls InitializeData, stores the communication object on WNVManager
        /// on success, and re-enables Close either way.
        /// </summary>
        void ShowInitializeProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.InitializeData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// External-memory initialize worker with the same pattern, through InitializeCFData.
        /// </summary>
        void ShowCFInitializeProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.InitializeCFData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// External-memory download worker with the same pattern, through DownloadCFData; unlike
        /// the single-target download, it does not update file hashes or clean temporary files.
        /// </summary>
        void ShowCFDownloadProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.DownloadCFData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// External-memory upload worker with the same pattern, through UploadCFData; it does not
        /// set uploadSuccess.
        /// </summary>
        void ShowCFUploadProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.UploadCFData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// External-memory format worker with the same pattern, through FormatCFData.
        /// </summary>
        void ShowFormatCFProgressDialog()
        {
            try
            {
                this.isExcuting = true;

                if (DeviceCommunicationManager.Default.FormatCFData(communicationCDC))
                {
                    WNVManager.Default.CommunicationCDC = communicationCDC;
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }
                else
                {
                    ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                }

                this.isExcuting = false;
            }
            catch (System.Exception exc)
            {
                 //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Expansion-module download worker. Its finally block clears isExcuting on every path,
        /// including an exception, so Close behaves normally afterwards.
        /// </summary>
        void ShowExpansionModuleDownloadDialog()
        {
            try
            {
                this.isExcuting = true;
                // This replaces the progress dialog that Init set as DeviceCommunicationManager's
                // parent window with the handler's owner window.
                DeviceCommunicationManager.Default.parentWindow = this.parentWindow;
                // The compare delegate is registered once; an existing registration is kept.
                if (Helper.ToCompareExpansionModuleData == null)
                {
                    Helper.ToCompareExpansionModuleData = new Helper.CompareExpansionModuleData(WNVManager.Default.CompareExpansionModuleData);
                }

                DeviceCommunicationManager.Default.DownloadExpansionModuleSoftware(WNVManager.Default.CommunicationCDC);
                ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
            }
            catch (System.Exception exc)
            {
                //#####{[LOGERROR IN ERRORLOGHANDLER]}#####
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));

            }
            finally
            {
                this.isExcuting = false;
            }
        }

        /// <summary>
        /// While an operation runs, Close either aborts the thread at once (when the device is
        /// changing mode) or only asks the worker to stop and greys out the button until the worker
        /// re-enables it. When nothing is running it closes the dialog, which then runs the
        /// FormClosing cleanup.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (isExcuting == true)
            {
                // When the device is changing mode but subThread is null, the click does nothing.
                if (DeviceCommunicationManager.Default.GetChangingModeStatus() == true)
                {
                    if (subThread != null)
                    {
                        // This path aborts the thread before resetting the device-side progress
                        // state, then re-enables Close at once. Thread.Abort skips the worker's
                        // later steps, so isExcuting is cleared here.
                        subThread.Abort();
                        this.isExcuting = false;
                        DeviceCommunicationManager.Default.AbortProgress(false);
                        ShowButton(this.downloadProgressDialog.btnClose, XMLResourceManager.Default.GetMLString("WNV_CLOSE_50"), true);
                    }
                }
                else
                {
                    // The abort flag is only a request; the worker's ShowButton call turns Close
                    // back on when the operation returns.
                    DeviceCommunicationManager.Default.SetAbortFlag(true);
                    this.downloadProgressDialog.btnClose.Enabled = false;
                }
            }
            else
            {
                // isExcuting is false here, so FormClosing lets this close go through.
                downloadProgressDialog.Close();
            }
        }
    }
}
