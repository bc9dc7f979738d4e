/*
 * Runs a modal dialog that searches the network through DeviceCommunicationManager and lets the
 * user pick results to register through WNVManager. Constructing the handler builds the dialog,
 * starts the first search and then blocks in ShowDialog until the dialog closes. Each search runs
 * on a BackgroundWorker while a UI timer spins a circular progress control. When the worker
 * finishes it reports a single progress value of 1, and that handler shows the outcome, binds the
 * results to the grid and re-enables the research button. On select, the chosen rows are read back
 * from the grid and checked against the list of already registered addresses, with a prompt for
 * each duplicate, and the entries that remain are passed on before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public class IPAddressSearchDlgHandler
    {
        #region "private Variables"
        private IPAddressSearchDialog iPAddressSearchDialog;
        /// <summary>
        /// Holds the latest search results and is the grid's data. StartProgressCounting clears it,
        /// and the worker replaces the reference when a search runs. If the port check stops the
        /// search or the search throws, the list stays empty and the "not found" message is shown.
        /// </summary>
        private List<IPAddressSearchingCDC> lstIPAddressSearchResult = new List<IPAddressSearchingCDC>();
        /// <summary>
        /// Entries that are already registered. The constructor takes them and does not copy them.
        /// ValidateIPAddressList compares the selected addresses against them and may overwrite
        /// their addresses, and btnSelect_Click passes the same list to WNVManager.
        /// </summary>
        private List<IPAddressBrowser> ipAddressBrowserInfo;
        private BindingSource bindingSourceMain;
        /// <summary>
        /// Created anew for every search. It is set to null when the dialog closes, and the DoWork
        /// and ProgressChanged handlers test for null so that a search still running at close
        /// neither reports nor updates the dialog.
        /// </summary>
        BackgroundWorker backGroundWorker;
        Timer timer;
        /// <summary>
        /// Tick counter written into the spinner's Value. It wraps to 0 when the spinner reaches
        /// its Maximum and is reset again when a search completes.
        /// </summary>
        int circularProcess = 0;
        /// <summary>
        /// Set by the research button and cleared after each search completes. It decides whether
        /// focus returns to the research button or moves to the result grid.
        /// </summary>
        bool isResearchClicked;
        /// <summary>
        /// Written on the worker thread and read in ProgressChanged. It is true when
        /// GetAvailableUDPPort returns true, in which case no search is made and the port-number
        /// error is shown.
        /// </summary>
        bool isPortNoUsed;

        /// <summary>
        /// These messages are loaded once per handler instance. alreadyRegisteredErrMsg is used as
        /// a format string: ValidateIPAddressList fills its first placeholder with the duplicate
        /// address.
        /// </summary>
        string alreadyRegisteredErrMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_REGISTERED_50");
        string searchingCompleteMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_COMPLETE_MESSAGE_50");
        string searchingErrorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_ERRORMESSAGE_50");
        string portNoUsedErrorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_PORT_NUMBER_USEDERRORMESSAGE_50");
        #endregion
        #region "Public Properties"
        public IPAddressSearchDialog IPAddressSearchDialog
        {
            get { return iPAddressSearchDialog; }
            set { iPAddressSearchDialog = value; }
        }
        #endregion
        #region "Constructor"
        /// <summary>
        /// Constructor for IPAddressSearchDlgHandler class.
        /// </summary>
        /// <param name="ipAddressBrowserInfo"></param>
        /// <returns></returns>
        public IPAddressSearchDlgHandler(List<IPAddressBrowser> ipAddressBrowserInfo = null)
        {
            // Stored before Init runs, because Init does not return until the dialog closes, and
            // the select handling inside it needs this list.
            this.ipAddressBrowserInfo = ipAddressBrowserInfo;
            // Init ends in ShowDialog, so the constructor returns only after the user closes the
            // dialog. Any changes to the browser list have been made by then.
            Init();
        }
        #endregion
        #region "Private Methods"


        /// <summary>
        /// This function initializes all the global variables.
        /// </summary>
        /// <returns></returns>
        private void Init()
        {
            // Set the property SearchDialog for the Dialog Factory
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.IPAddressSearchDialog;
            // Create the IPAddressSearchDialog
            iPAddressSearchDialog = (IPAddressSearchDialog)DialogFactory.Default.CreateDialog();
            // Update the strings
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(iPAddressSearchDialog);
            System.Drawing.Point point;
            System.Drawing.Size size;
            // Restores the location and size that FormClosing saved under the same section and
            // file keys. When nothing is stored, the dialog keeps its default start position.
            if (WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDialogPositionAndSize(out point, out size, "SEARCHMICRO/IDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                iPAddressSearchDialog.StartPosition = FormStartPosition.Manual;
                iPAddressSearchDialog.Location = point;
                iPAddressSearchDialog.Size = size;
            }
            // The grid is later bound through this BindingSource rather than directly to the list.
            bindingSourceMain = new BindingSource();
            // Only the designer-defined columns are shown. GetSelectedIPAddressesForSearching
            // reads cells by index, so it depends on this fixed column layout.
            iPAddressSearchDialog.lstIPAddressSearching.AutoGenerateColumns = false;
            // Subscribe events
            SubscribeEvents();

            SetColumnHeaderText();

            // The first search starts before ShowDialog. The user therefore sees the spinner
            // straight away, and the research button is already disabled.
            StartProgressCounting();

            // Stays disabled until the grid's SelectionChanged handler sees at least one selected
            // row.
            iPAddressSearchDialog.btnSelect.Enabled = false;
            // Display the IPAddressSearch dialog
            IPAddressSearchDialog.ShowDialog();
        }
        /// <summary>
        /// This function subscribes events.
        /// </summary>
        /// <returns></returns>
        private void SubscribeEvents()
        {
            iPAddressSearchDialog.KeyDown += new System.Windows.Forms.KeyEventHandler(iPAddressSearchDialog_KeyDown);
            iPAddressSearchDialog.btnResearch.Click += new EventHandler(btnSearch_Click);
            iPAddressSearchDialog.btnSelect.Click += new EventHandler(btnSelect_Click);
            iPAddressSearchDialog.btnClose.Click += new EventHandler(btnClose_Click);
            iPAddressSearchDialog.lstIPAddressSearching.SelectionChanged += new EventHandler(lstIPAddressSearching_SelectedIndexChanged);
            iPAddressSearchDialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(iPAddressSearchDialog_FormClosing);
        }

        private void iPAddressSearchDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as the default button: it selects when a row is selected and closes
            // otherwise. The handlers are called with null event args, which neither of them
            // reads.
            if (e.KeyCode == Keys.Return)
            {
                if (iPAddressSearchDialog.btnSelect.Enabled)
                {
                    btnSelect_Click(iPAddressSearchDialog.btnSelect, null);
                    // Marked handled only on the select path. The close path leaves the key event
                    // unhandled.
                    e.Handled = true;
                    return;
                }
                btnClose_Click(iPAddressSearchDialog.btnClose, null);
            }
        }

        private void iPAddressSearchDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the position and size for the next time Init opens the dialog, on every
                // close, whether it came from Select, Close or the window frame.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(iPAddressSearchDialog.Location, iPAddressSearchDialog.Size, "SEARCHMICRO/IDIALOGSTATE", "NV4PREFERENCES.INI");
                if (backGroundWorker != null)
                {
                    // Disposing the worker sets the field to null, which is the signal the
                    // worker's handlers check to skip their UI updates.
                    backGroundWorker.Dispose();
                    backGroundWorker = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }
        /// <summary>
        /// Set column header text
        /// </summary>
        private void SetColumnHeaderText()
        {
            iPAddressSearchDialog.colIPAddress.HeaderText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_IP_ADDRESS_50");
            iPAddressSearchDialog.colOBMELIOAddress.HeaderText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_OBMELIO_ADDRESS_50");
            iPAddressSearchDialog.colTypeNumber.HeaderText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_TYPE_NUMBER_50");
            iPAddressSearchDialog.colTargetPortNumber.HeaderText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_PORT_NUMBER_50");
        }
        /// <summary>
        /// Function to handle the list item selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstIPAddressSearching_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the select button in step with the grid. The ClearSelection call after
                // each search raises this and disables the button again.
                if (iPAddressSearchDialog.lstIPAddressSearching.SelectedRows.Count > 0)
                {
                    iPAddressSearchDialog.btnSelect.Enabled = true;
                }
                else
                {
                    iPAddressSearchDialog.btnSelect.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Sets both Circular Progress
        /// </summary>
        private void StartProgressCounting()
        {
            // Reset before the new worker starts, so a port error from the previous search does
            // not carry over.
            isPortNoUsed = false;
            // Disabled so that a second search cannot start while this one runs. The
            // ProgressChanged handler re-enables it.
            iPAddressSearchDialog.btnResearch.Enabled = false;
            timer = new Timer();
            // A Windows Forms timer, so Tick runs on the UI thread and may set the spinner's Value
            // directly.
            timer.Interval = 10; // in miliseconds
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();

            iPAddressSearchDialog.circularProgress.ProgressTextFormat = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_SEARCH_PROGRESSBAR_SEARCH_50");
            iPAddressSearchDialog.circularProgress.Visible = true;
            // Cleared before the worker starts, so a search that is skipped or throws leaves an
            // empty result rather than the previous one.
            lstIPAddressSearchResult.Clear();
            backGroundWorker = new BackgroundWorker();
            backGroundWorker.WorkerReportsProgress = true;
            // Cancellation is switched off. Close only disposes the worker and relies on the null
            // checks in the worker's handlers.
            backGroundWorker.WorkerSupportsCancellation = false;
            backGroundWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
            backGroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackGroundWorker_ProgressChanged);
            backGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
            // ProgressChanged and RunWorkerCompleted are raised through the synchronization
            // context that is current here, on the UI thread, which lets them touch the dialog's
            // controls.
            backGroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// timer_Tick for circularProgress
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Steps the spinner by one per tick until it reaches Maximum, then wraps. For example,
            // with a Maximum of 100 the Value runs 1 to 100, and on the next tick both the Value
            // and the counter drop to 0.
            circularProcess++;
            if (iPAddressSearchDialog.circularProgress.Value < iPAddressSearchDialog.circularProgress.Maximum)
            {
                iPAddressSearchDialog.circularProgress.Value = circularProcess;
            }
            else
            {
                iPAddressSearchDialog.circularProgress.Value = 0;
                circularProcess = 0;
            }
        }
        /// <summary>
        /// BackGround Worker Do work event like searching IP Address using BGW
        /// </summary>
        private void BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The search runs only when this call returns false. Otherwise the result list
                // keeps the empty state it was given by StartProgressCounting.
                isPortNoUsed = DeviceCommunicationManager.Default.GetAvailableUDPPort();
                if (!isPortNoUsed)
                {
                    // Replaces the list reference from the worker thread. ProgressChanged reads it
                    // only after the worker's ReportProgress call.
                    lstIPAddressSearchResult = DeviceCommunicationManager.Default.SearchMICRO();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
            finally
            {
                // This stops the spinner animation once the search has finished, whether or not it
                // actually ran or failed.
                timer.Stop();

                // A progress value of 1 is used as a "finished" signal, not as a percentage. It is
                // skipped when the dialog has already disposed the worker and set the field to
                // null.
                if (backGroundWorker != null)
                    backGroundWorker.ReportProgress(1);
            }
        }

        /// <summary>
        /// BackGround Worker ProgressChanged event
        /// </summary>
        private void BackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (backGroundWorker != null)
                {
                    // Only the value 1 sent at the end of DoWork is acted on.
                    if (e.ProgressPercentage == 1)
                    {
                        iPAddressSearchDialog.circularProgress.Visible = false;
                        // The port error takes priority over the count check. When it is set, the
                        // search never ran and the list is empty anyway.
                        if (isPortNoUsed)
                        {
                            MessageBox.Show(portNoUsedErrorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        else if (lstIPAddressSearchResult.Count > 0)
                        {
                            MessageBox.Show(searchingCompleteMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(searchingErrorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Assigning a different source first guarantees that the next assignment
                        // changes DataSource. The grid then rebinds even when the result list is
                        // the same object as before.
                        bindingSourceMain.DataSource = new BindingSource();
                        bindingSourceMain.DataSource = lstIPAddressSearchResult;
                        iPAddressSearchDialog.lstIPAddressSearching.DataSource = bindingSourceMain;
                        // Leaves no row selected after binding, so the select button stays
                        // disabled until the user picks a row.
                        iPAddressSearchDialog.lstIPAddressSearching.ClearSelection();
                        iPAddressSearchDialog.btnResearch.Enabled = true;
                        if (isResearchClicked)
                        {
                            iPAddressSearchDialog.btnResearch.Focus();
                        }
                        else
                        {
                            iPAddressSearchDialog.lstIPAddressSearching.Focus();
                        }
                        isResearchClicked = false;


                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// BackGround Worker RunWorkerCompleted event
        /// </summary>
        void BackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Resets the spinner counter after the worker finishes. The next search then
                // starts its animation from 0.
                circularProcess = 0;
                iPAddressSearchDialog.circularProgress.Value = 0;
            }
            catch (Exception ex)
            {
                // Drops the worker only when resetting the spinner fails.
                if (backGroundWorker != null)
                {
                    backGroundWorker.Dispose();
                    backGroundWorker = null;
                }
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }
        /// <summary>
        /// Research button click event function
        /// </summary>
        /// <parameter>sender instance as sender and e instance of EventArgs as e</parameter>
        /// <returns>void</returns>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus moves to the dialog before the research button is disabled, so focus does
                // not remain on a control that is about to be disabled.
                iPAddressSearchDialog.Focus();
                isResearchClicked = true;
                // Unbinds the grid while the new search runs. ProgressChanged binds it again when
                // the search is done.
                iPAddressSearchDialog.lstIPAddressSearching.DataSource = null;
                StartProgressCounting();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Select button click event function
        /// </summary>
        /// <parameter>sender instance as sender and e instance of EventArgs as e</parameter>
        /// <returns>void</returns>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds new result objects from the grid cells rather than reusing the bound list
                // items.
                List<IPAddressSearchingCDC> ipAddressSearchList = GetSelectedIPAddressesForSearching();
                // When validation returns false, nothing is registered and the dialog stays open.
                if(ValidateIPAddressList(ipAddressSearchList))
                {
                    // Fetched once and passed with each selected entry to
                    // SetDefaultIPAddressBrowser, along with the registered browser list.
                    EthernetInterfaceCDC ethernetInterface = WNVManager.Default.GetEthernetInferface();
                    foreach (IPAddressSearchingCDC ipAddress in ipAddressSearchList)
                    {
                        WNVManager.Default.SetDefaultIPAddressBrowser(ipAddress, ethernetInterface, ipAddressBrowserInfo, true);
                    }

                    // Closes even when validation removed every entry and nothing was registered.
                    IPAddressSearchDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }
        private List<IPAddressSearchingCDC> GetSelectedIPAddressesForSearching()
        {
            List<IPAddressSearchingCDC> ipAddressSearchList = new List<IPAddressSearchingCDC>();
            // Cell indexes follow the grid's column order: 0 is the IP address, 1 the OBMELIO
            // address, 2 the type number and 3 the target port. The port cell is unboxed as an
            // int.
            foreach (DataGridViewRow row in IPAddressSearchDialog.lstIPAddressSearching.SelectedRows)
            {
                IPAddressSearchingCDC ipAddress = new IPAddressSearchingCDC(new IPAddressSearchingCDC()
                {
                    IPAddress = IPAddressSearchDialog.lstIPAddressSearching.Rows[row.Index].Cells[0].Value.ToString(),
                    TargetPortNumber = (int)IPAddressSearchDialog.lstIPAddressSearching.Rows[row.Index].Cells[3].Value,
                    TypeNumber = IPAddressSearchDialog.lstIPAddressSearching.Rows[row.Index].Cells[2].Value.ToString(),
                    OBMELIOAddress = IPAddressSearchDialog.lstIPAddressSearching.Rows[row.Index].Cells[1].Value.ToString()
                });
                ipAddressSearchList.Add(ipAddress);
            }
            return ipAddressSearchList;
        }
        private bool ValidateIPAddressList(List<IPAddressSearchingCDC> ipAddressSearchList)
        {
            bool isValid = true;
            string registeredIPAddress;
            string duplicateIPAddress;
            bool isAnotherIPAddressRegisteredMsgShown = false;
            string message = string.Empty;
            // Indexes of selected entries the user chose to drop. They are removed only after all
            // prompts, so the indexes stay valid during the loop.
            List<int> removeFromSearchList = new List<int>();
            for (int i = 0; i < ipAddressSearchList.Count; i++)
            {
                // After a Cancel, later selected entries are no longer checked.
                if (isValid)
                {
                    registeredIPAddress = ipAddressSearchList[i].IPAddress;

                    // The loop variable has the same name as the field but refers to one
                    // registered entry. The field itself is the list being walked.
                    foreach (IPAddressBrowser ipAddressBrowserInfo in ipAddressBrowserInfo)
                    {
                        duplicateIPAddress = string.Empty;
                        if (registeredIPAddress.Equals(ipAddressBrowserInfo.IPAddress))
                        {
                            duplicateIPAddress = ipAddressBrowserInfo.IPAddress;
                        }
                        else if(ipAddressBrowserInfo.IsChangeIPAddress)
                        {
                            if(registeredIPAddress.Equals(ipAddressBrowserInfo.Set_IPAddress))
                            {
                                duplicateIPAddress = ipAddressBrowserInfo.Set_IPAddress;
                            }

                        }

                        // After the user answers OK once, isAnotherIPAddressRegisteredMsgShown
                        // stops all further prompts, and the remaining duplicates are kept without
                        // asking.
                        if (!string.IsNullOrEmpty(duplicateIPAddress) && !isAnotherIPAddressRegisteredMsgShown)
                        {
                            message = alreadyRegisteredErrMsg;
                            message = string.Format(message, duplicateIPAddress);
                            DialogResult result = new CustomMessageBoxHandler("WindO/I-NV4", message, MessageBoxIcon.Warning).customMessageBox.ShowDialog();
                            // No drops this selected entry. Cancel aborts the whole selection. OK
                            // keeps it and silences later prompts. Yes writes the address into
                            // this registered entry and stops checking it against further entries.
                            if (result == DialogResult.No)
                            {
                                removeFromSearchList.Add(i);
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                isValid = false;
                            }
                            else if (result == DialogResult.OK)
                            {
                                isAnotherIPAddressRegisteredMsgShown = true;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                ipAddressBrowserInfo.IPAddress = registeredIPAddress;
                                ipAddressBrowserInfo.Set_IPAddress = registeredIPAddress;
                                break;
                            }
                        }
                    }

                }
            }
            if (isValid)
            {
                // Removes from the highest index down so that earlier indexes do not shift. For
                // example, with indexes [0, 2] on a list of three, index 2 is removed and then 0.
                // Removing 0 first would leave index 2 out of range.
                for (int i = removeFromSearchList.Count - 1; i >= 0; i--)
                {
                    ipAddressSearchList.RemoveAt(removeFromSearchList[i]);
                }
            }
            return isValid;
        }
        /// <summary>
        /// Close button click event function
        /// </summary>
        /// <parameter>sender instance as sender and e instance of EventArgs as e</parameter>
        /// <returns>void</returns>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposes the worker here so that a search still running does not report to a
                // closed dialog. FormClosing then finds the field already null.
                if (backGroundWorker != null)
                {
                    backGroundWorker.Dispose();
                    backGroundWorker = null;
                }
                IPAddressSearchDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
        }
        #endregion
    }
}
