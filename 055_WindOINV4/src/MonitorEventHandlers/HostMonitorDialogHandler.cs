using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorManager;
using WindOINV4.MonitorManager.Properties;
using WindOINV4.TagManager;

namespace WindOINV4.MonitorEventHandlers
{
    /// <summary>
    /// Keeps one modeless host monitor window that is hidden rather than disposed, rebuilt on each
    /// open, with its position and size stored in the preferences file.
    /// </summary>
    public class HostMonitorDialogHandler
    {
        #region Members & Properties
        /// <summary>
        /// Host Monitor Dialog controlled by this handler
        /// </summary>
        private HostMonitorDialog hostMonitorDialog;

        // For multiple languages
        private string objectsString = XMLResourceManager.Default.GetMLString("WNV_HOST_MONITOR_OBJECTS_50");

        /// <summary>
        /// Maps each connect button to its index in the network setting list, which is also its
        /// index in IsConnectList; it is rebuilt on every refresh.
        /// </summary>
        private Dictionary<ButtonX, int> externalDeviceDic = new Dictionary<ButtonX, int>();

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public HostMonitorDialogHandler()
        {
            this.hostMonitorDialog = new HostMonitorDialog();
            
            SetHostMonitorDialog();
            MultiLanguage.Default.UpdateStrings(this.hostMonitorDialog);
            SubscribeEvents();
            hostMonitorDialog.Owner = MonitorDelegate.Instance.ToGetMainForm();
        }
        #endregion

        #region Functions
        /// <summary>
        /// This method is used to set the properties for hostMonitorDialog
        /// </summary>
        void SetHostMonitorDialog()
        {
            Point dialogPosition;
            Size dialogSize;
            // Uses the saved bounds when they exist; otherwise the dialog opens at its minimum
            // size, centred on the primary screen's working area.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out dialogPosition, out dialogSize, "HOSTMONITORDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                this.hostMonitorDialog.StartPosition = FormStartPosition.Manual;
                this.hostMonitorDialog.Location = dialogPosition;
                this.hostMonitorDialog.Size = dialogSize;
            }
            else
            {
                this.hostMonitorDialog.Size = this.hostMonitorDialog.MinimumSize;
                // Example: a working width of 1920 and a dialog width of 400 gives X = (1920 -
                // 400) / 2 = 760.
                int dialogLocationX = (Screen.PrimaryScreen.WorkingArea.Width - this.hostMonitorDialog.Width) / 2 /*Position the dialog at center of the primary screen*/;
                int dialogLocationY = (Screen.PrimaryScreen.WorkingArea.Height - this.hostMonitorDialog.Height) / 2 /*Position the dialog at center of the primary screen*/;
                this.hostMonitorDialog.Location = new Point(dialogLocationX, dialogLocationY);
            }
        }
        /// <summary>
        /// This method is used to save the Host Monitor dialog position and size
        /// </summary>
        void SaveHostMonitorDialogInfomation()
        {
            ConfigurationDataBase.Default.SetDialogPositionAndSize(this.hostMonitorDialog.Location, this.hostMonitorDialog.Size, "HOSTMONITORDIALOGSTATE", "NV4PREFERENCES.INI");
        }

        /// <summary>
        /// This method is used to Open Host Monitor Dialog.
        /// </summary>
        public void OpenHostMonitorDialog(Form owner)
        {
            // The flag is set before the refresh so the monitor manager knows host monitoring is
            // active while the buttons are rebuilt from its data.
            WNVMonitorManager.Instance.IsUseHostMonitor = true;
            this.RefreshDialog();
            this.SetHostMonitorDialog();
            this.hostMonitorDialog.Owner = owner;
            this.hostMonitorDialog.Show();
        }

        /// <summary>
        /// To subscribe to events of host monitor dialog
        /// </summary>
        void SubscribeEvents()
        {
            this.hostMonitorDialog.FormClosing += new FormClosingEventHandler(hostMonitorDialog_FormClosing);
        }

        /// <summary>
        /// To refresh the controls within the panel
        /// </summary>
        public void RefreshDialog()
        {
            for (int i = this.hostMonitorDialog.pnlExternalDevices.Controls.Count - 1; i >= 0; i--)
            {
                this.hostMonitorDialog.pnlExternalDevices.Controls[i].Dispose();
            }
            this.hostMonitorDialog.pnlExternalDevices.Controls.Clear();
            this.AddControls();
            // The displayed buttons now match the current connect states, so the pending-change
            // marker is reset.
            WNVMonitorManager.Instance.HostMonitorData.IsChanged = false;
        }

        /// <summary>
        /// To add controls on Host Monitor Dialog
        /// </summary>
        public void AddControls()
        {
            // ** Add controls on the Control Device address
            // Nothing to do because CD is not listed in the list of External Device ** //

            // ** Add controls on the External Device address **//

            List<bool> isConnectList = WNVMonitorManager.Instance.HostMonitorData.IsConnectList;
            List<NetworkSettingForDeviceCDC> networkSettingList = MonitorDelegate.Instance.ToGetNetworkSettingList();
            this.externalDeviceDic = new Dictionary<ButtonX, int>();
            NetworkSettingForDeviceCDC networkSettingItem;
            ExternalDeviceButton externalDeviceButton;
            int objectsCount = 0;
            Dictionary<String, Data.Core.Document> documents = TCE.TCEManager.Instance.DocMgr.Documents;

            // External devices
            for (int i = 0; i < networkSettingList.Count; i++)
            {
                networkSettingItem = networkSettingList[i];
                if (networkSettingItem.ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                {
                    // When the current panel type enables a control device, index 0 is taken as
                    // that device and left out of the list.
                    if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() || i != 0)
                    {
                        string tempExternalDevicename = networkSettingItem.ExternalDeviceID.ToString() + ":" + networkSettingItem.ExternalDeviceName;
                        String hgHostText = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText + " " + tempExternalDevicename;
                        // The key combines the host program-file display text, the device ID and
                        // the device name. A device without a matching document is still listed;
                        // only AB native tag, AB Micro800 and DRAVEVIO protocol devices are left out.
                        if (!documents.ContainsKey(hgHostText) || !(documents[hgHostText].PrgFile.IsABNativeTag() ||
                                                                    documents[hgHostText].PrgFile.IsABMicro800ControllerTag() ||
                                                                    documents[hgHostText].PrgFile.IsDRAVEVIOProtocol()))
                        {
                            externalDeviceButton = new ExternalDeviceButton();
                            // Rows are stacked by the count of buttons actually added, not by list
                            // index, so skipped devices leave no gaps.
                            externalDeviceButton.Location = new Point(20, objectsCount * externalDeviceButton.Height);
                            // isConnectList is indexed by the network setting index i, so it must
                            // have at least as many entries as networkSettingList.
                            externalDeviceButton.btnExternalDevice.Image = isConnectList[i] ? Resources.ConnectExternalDevice : Resources.DisconnectExternalDevice;
                            externalDeviceButton.lblDeviceName.Text = tempExternalDevicename;
                            externalDeviceButton.btnExternalDevice.Click += new EventHandler(btnExternalDevice_Click);
                            externalDeviceDic.Add(externalDeviceButton.btnExternalDevice, i);
                            this.hostMonitorDialog.pnlExternalDevices.Controls.Add(externalDeviceButton);
                            objectsCount++;
                        }
                    }
                }
            }

            this.hostMonitorDialog.stlObjects.Text = objectsCount.ToString() + " " + objectsString;
        }

        /// <summary>
        /// To handle Click Event of Connect Buttons on Host Monitor Dialog
        /// </summary>
        private void btnExternalDevice_Click(object sender, EventArgs e)
        {
            int isConnectedIndex;
            ButtonX buttonX = (ButtonX)sender;
            if (this.externalDeviceDic.TryGetValue(buttonX, out isConnectedIndex))
            {
                // The toggle is applied to a copy and passed to SetChangingStatus, so the live
                // list is never edited directly; the button image changes only when the dialog is
                // refreshed.
                List<bool> isConnectedList = new List<bool>(WNVMonitorManager.Instance.HostMonitorData.IsConnectList);
                isConnectedList[isConnectedIndex] = !isConnectedList[isConnectedIndex];
                WNVMonitorManager.Instance.HostMonitorData.SetChangingStatus(isConnectedList);
            }
        }

        /// <summary>
        /// To hide the dialog instead of closing it when its "X" button is clicked.
        /// </summary>
        private void hostMonitorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.CloseHostMonitorDialog();
            // Cancelling a user or in-code close keeps the form and its handlers alive so
            // OpenHostMonitorDialog can show it again; the close path still hides it, saves its
            // bounds and resets the ribbon button. Owner or application shutdown is not cancelled.
            e.Cancel = e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None;/*for avoiding the close event of the form*/
        }

        /// <summary>
        /// To close the host monitor form
        /// </summary>
        public void CloseHostMonitorDialog()
        {
            if (this.hostMonitorDialog != null)
            {
                this.hostMonitorDialog.Hide();
            }
            WNVMonitorManager.Instance.IsUseHostMonitor = false;
            this.SaveHostMonitorDialogInfomation();

            // The ribbon's host monitor button is set to off so it matches the hidden dialog.
            MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem.Invoke(false, "ButtonOnlineHost");
        }
        #endregion
    }
}
