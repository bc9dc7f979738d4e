/*
 * Lets the user pick device addresses from an imported CSV list and adds a monitor entry for each
 * selected address to a dictionary supplied by the caller. The constructor stores that dictionary,
 * localizes the dialog, wires the list, import and OK handlers, then shows the dialog modally, so
 * it returns only after the dialog closes. Importing fills the list box with the addresses that
 * pass validation, and selecting an item enables OK. OK creates entries, asks before replacing
 * keys that already exist, and closes the dialog. Each handler writes exceptions to the error log
 * instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.DialogManager;
using WindOINV3.Serialization;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV4.TagManager;
using WindOINV3.PictureManager.Handlers;

namespace WindOINV4.MonitorEventHandlers
{
    class DeviceListDialogHandler
    {
        #region Members & Properties

        /// <summary>
        /// Validated addresses from the last accepted import. A new list is built on each accepted
        /// import and bound as the list box data source.
        /// </summary>
        List<string> DeviceAddressList;

        /// <summary>
        /// The caller's dictionary, changed in place by btnOK_Click. Keys come from
        /// GetDeviceAddressForCDCValues applied to the list text.
        /// </summary>
        Dictionary<string, MonitorCDC> DataSource;

        public DeviceListDialog DeviceListDialog;

        public CustomMonitorDialog CustomMonitorDialog;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceListDialogHandler(Dictionary<string, MonitorCDC> dataSource, CustomMonitorDialog customMonitorDialog)
        {
            DeviceListDialog = new DeviceListDialog();
            DataSource = dataSource;
            CustomMonitorDialog = customMonitorDialog;
            MultiLanguage.Default.UpdateStrings(this.DeviceListDialog);
            // Handlers must be attached before ShowDialog, because ShowDialog blocks until the
            // dialog closes.
            SubscribeEvents();
            DeviceListDialog.ShowDialog();
        }

        /// <summary>
        /// To subscribe to the events of controls on the DeviceListDialog.
        /// </summary>
        void SubscribeEvents()
        {
            this.DeviceListDialog.lstDevice.SelectedIndexChanged += new EventHandler(lstDevice_SelectedIndexChanged);
            this.DeviceListDialog.btnListFile.Click += new EventHandler(btnListName_Click);
            this.DeviceListDialog.btnOK.Click += new EventHandler(btnOK_Click);
        }
        #endregion

        /// <summary>
        /// To handle the Click event of the btnListName: imports a csv list file.
        /// </summary>
        void btnListName_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = XMLResourceManager.Default.GetMLString("WNV_IMPORT_OPEN_TITLE_50");
                dialog.Filter = "*.csv|*.csv";
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<string> deviceAddresslist = MonitorManagerCDC.Instance.ReadCSV(dialog.FileName);//read from csv file
                    // The list is rebuilt even if every row fails validation, so an import with no
                    // valid rows shows an empty list.
                    DeviceAddressList = new List<string>();
                    Data.Core.Document mappedDocument;
                    string deviceAddress = string.Empty;
                    // With three invalid rows, the warning appears once for the first one, and the
                    // other two are dropped silently.
                    bool showErrorMessage = true;//For only showing error message box once.
                    foreach (string item in deviceAddresslist)
                    {
                        // Stores the validated deviceAddress output rather than the raw CSV text.
                        // Rows that fail are not added.
                        if (NV3HelperFunctions.ValidateDeviceAddressInTCE(item, "ALL", out deviceAddress, out mappedDocument, true))
                        {
                            DeviceAddressList.Add(deviceAddress);
                        }
                        else
                        {
                            if (showErrorMessage)
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MONITOR_IMPORT_INVALID_DEVICE_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            showErrorMessage = false;
                        }
                    }
                }
                // These lines also run when the file dialog is cancelled. The list box is then
                // rebound to the list from the previous accepted import.
                this.DeviceListDialog.lstDevice.DataSource = DeviceAddressList;
                this.DeviceListDialog.txtListFileName.Text = dialog.FileName;
            }
            catch (Exception ex)
            {
                // Logs the exception and swallows it, so a failed import leaves the dialog open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// To handle SelectedIndexChanged of the lstDevice's event
        /// </summary>
        void lstDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OK is enabled only while at least one item is selected.
                if (this.DeviceListDialog.lstDevice.SelectedItems.Count > 0)
                {
                    this.DeviceListDialog.btnOK.Enabled = true;
                }
                else
                {
                    this.DeviceListDialog.btnOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// To handle the Click Event of the btnOK.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceAddress = string.Empty;
                MonitorCDC monitorCDC;
                // Becomes true when a YesToAll, No or Cancel answer should end the loop after the
                // current conflict.
                bool isShowConfirmDialog = false;
                // True only for a single selection. The value is passed to the confirmation
                // handler.
                bool isMultipleOverwrite = true;
                // Set by NoToAll. Later addresses that already exist are then skipped without a
                // prompt, but new addresses are still added.
                bool isSkipAll = false;
                if (this.DeviceListDialog.lstDevice.SelectedItems.Count > 1)
                {
                    isMultipleOverwrite = false;
                }
                Data.Core.Document mappedDocument;
                for (int i = 0; i < this.DeviceListDialog.lstDevice.SelectedItems.Count; i++)
                {
                    // The dictionary key is derived from the list text, not the text itself.
                    deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.DeviceListDialog.lstDevice.SelectedItems[i].ToString());
                    NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceAddress, out mappedDocument);
                    // Unless selected program file is a AB native tags or AB Micro800 controller or ABBPCCC Controller, workflow will go inside if block
                    if (!((mappedDocument != null) && (mappedDocument.PrgFile.IsABNativeTag() || mappedDocument.PrgFile.IsABMicro800ControllerTag() || mappedDocument.PrgFile.IsDRAVEVIOProtocol())))
                    {
                        if (DataSource.ContainsKey(deviceAddress))
                        {
                            if (isSkipAll)
                            {
                                continue;
                            }
                            // Hides the list dialog while the confirmation box is shown.
                            DeviceListDialog.Visible = false;
                            ConfirmationMessageBoxHandler confirmationMessageBoxHandler = new ConfirmationMessageBoxHandler(isMultipleOverwrite, this.CustomMonitorDialog);
                            confirmationMessageBoxHandler.ShowConformationDialog(XMLResourceManager.Default.GetMLString("WNV_ERROR_EXISTED_DEVICE_ADDRESS_50").Replace("{0}", this.DeviceListDialog.lstDevice.SelectedItems[i].ToString()));
                            var tempDialogBoxResult = confirmationMessageBoxHandler.Result;
                            switch (tempDialogBoxResult)
                            {
                                // Overwrites or adds every remaining selection from index i onward
                                // without further prompts, still skipping excluded program types.
                                // With A existing, B new and C existing, answering YesToAll at A
                                // writes A, B and C, then the outer loop stops.
                                case ConfirmationDialogBoxResult.YesToAll:
                                    // For over write all functionality
                                    for (int j = i; j < this.DeviceListDialog.lstDevice.SelectedItems.Count; j++)
                                    {
                                        deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.DeviceListDialog.lstDevice.SelectedItems[j].ToString());
                                        NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceAddress, out mappedDocument);
                                        if (!((mappedDocument != null) && (mappedDocument.PrgFile.IsABNativeTag() || mappedDocument.PrgFile.IsABMicro800ControllerTag() || mappedDocument.PrgFile.IsDRAVEVIOProtocol())))
                                        {
                                            monitorCDC = WindOINV4.MonitorManager.WNVMonitorManager.MakeNewMonitorCDC(deviceAddress);
                                            if (monitorCDC != null)
                                            {
                                                if (DataSource.ContainsKey(deviceAddress))
                                                    DataSource[deviceAddress] = monitorCDC;
                                                else
                                                    DataSource.Add(deviceAddress, monitorCDC);
                                            }
                                            this.DeviceListDialog.DialogResult = DialogResult.OK;
                                            isShowConfirmDialog = true;
                                        }
                                    }
                                    break;
                                // Replaces only this address. isShowConfirmDialog stays false, so
                                // the loop continues and the next existing address prompts again.
                                case ConfirmationDialogBoxResult.Yes:
                                    // For over write one functionality
                                    this.DeviceListDialog.DialogResult = DialogResult.OK;
                                    monitorCDC = WindOINV4.MonitorManager.WNVMonitorManager.MakeNewMonitorCDC(deviceAddress);
                                    if (monitorCDC != null)
                                        DataSource[deviceAddress] = monitorCDC;
                                    break;
                                // This address is kept unchanged, and the loop continues with
                                // isSkipAll set.
                                case ConfirmationDialogBoxResult.NoToAll:
                                    // For Skip All functionality
                                    this.DeviceListDialog.DialogResult = DialogResult.OK;
                                    isSkipAll = true;
                                    break;
                                // No and Cancel both stop processing with a Cancel result. Entries
                                // added earlier in the loop stay in DataSource. For example, with
                                // A new and B existing, answering No at B keeps A and leaves later
                                // selections unprocessed.
                                case ConfirmationDialogBoxResult.No:
                                case ConfirmationDialogBoxResult.Cancel:
                                    this.DeviceListDialog.DialogResult = DialogResult.Cancel;
                                    isShowConfirmDialog = true;
                                    break;
                            }
                            // Yes and NoToAll continue with the next selection. YesToAll, No and
                            // Cancel end the loop here.
                            if (!isShowConfirmDialog)
                            {
                                continue;
                            }
                            // When all items are exists in monitor table and confirm msg box was shown
                            break;
                        }
                        // Reached only for addresses not yet in DataSource. If MakeNewMonitorCDC
                        // returns null, nothing is added, but the result is still OK.
                        monitorCDC = WindOINV4.MonitorManager.WNVMonitorManager.MakeNewMonitorCDC(deviceAddress);
                        if (monitorCDC != null)
                            DataSource.Add(deviceAddress, monitorCDC);
                        this.DeviceListDialog.DialogResult = DialogResult.OK;
                    }
                }
                // Skipped if an exception is thrown, so the dialog then stays open with the
                // entries added so far.
                this.DeviceListDialog.Close();
            }
            catch (Exception ex)
            {
                // Errors while adding entries are logged. Changes already made to DataSource are
                // not rolled back.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
    }
}
