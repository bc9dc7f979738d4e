/*
 * Shows the modal communication settings dialog and loads its controls from the
 * COMMUNICATIONSETTINGS section of NV4PREFERENCES.INI and from the list of network adapters. On OK
 * it writes the choices both to the CommunicationCDC held by WNVManager.Default and back to the
 * INI file. Init wires the event handlers before LoadDialogInformation, so the loading assignments
 * already trigger the CheckedChanged handlers that enable and disable controls. When a project is
 * open on a Linux-series OI type, Ethernet is forced and USB disabled in several places, and with
 * isCheckAdapter true only the adapter choice stays editable. The dialog is not disposed here and
 * stays reachable through the public field after ShowDialog returns.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public class CommunicationSettingsDialogHandler
    {
        public CommunicationSettingDialog communicationSettingsDialog;
        public CommunicationCDC CommCDC;
        private bool IsCheckAdapter;

        #region Constructor - Destructor
        /// <summary>
        /// Construction blocks until the dialog closes, because Init ends with ShowDialog.
        /// Afterwards communicationSettingsDialog.DialogResult is OK only if btnOk_Click got
        /// through SetDialogInformation.
        /// </summary>
        public CommunicationSettingsDialogHandler(CommunicationCDC commCDC, bool isCheckAdapter = false)
        {
            CommCDC = commCDC;
            IsCheckAdapter = isCheckAdapter;
            Init();
        }
        #endregion

        private void Init()
        {
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.CommunicationSettingDialog;
            communicationSettingsDialog = (CommunicationSettingDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(communicationSettingsDialog);
            SubscribeEvents();
            LoadDialogInformation();
            communicationSettingsDialog.ShowDialog();
        }


        public void LoadDialogInformation()
        {
            // The first argument is true unless a project is open on a Linux-series OI type. It is
            // passed with the saved "Port Name", which reads as empty when missing, to
            // Helper.GetCommunicationPortName.
            string sPortName = CDC.Helper.GetCommunicationPortName((!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed), ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
            // Ethernet is selected whenever a project is open on a Linux-series OI type, whatever
            // port was saved. Otherwise only the exact name "Ethernet" selects it, and any other
            // result, including empty, selects USB. Because the handlers are already attached,
            // this assignment runs rbEthernet_CheckedChanged or rbUSB_CheckedChanged.
            if ((CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && !DeviceCommunicationManager.Default.isProjectClosed) || sPortName == "Ethernet")
            {
                communicationSettingsDialog.rbEthernet.Checked = true;
            }
            else
            {
                communicationSettingsDialog.rbUSB.Checked = true;
            }
            // A missing "Plus Time" reads as 0, as in ConfigurationDataBase.GetCommunicationSettings.
            communicationSettingsDialog.ipTimeOut.Value = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Plus Time", 0);
            // Only the exact value "0" selects rbFT1A. "1", a missing key or any other text checks
            // chkExternalMemory instead, which runs chkExternalMemory_CheckedChanged and disables
            // the port and Ethernet controls.
            if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", string.Empty) == "0")
            {
                communicationSettingsDialog.rbFT1A.Checked = true;
            }
            else
            {
                communicationSettingsDialog.chkExternalMemory.Checked = true;
            }

            string ipAddress = string.Empty;
            // Control Adapter
            List<string> lstAdapter = DeviceCommunicationManager.Default.GetAdapterName(out ipAddress);
            // Adapter names are appended to the combo's items, and the saved NetworkAdapter name
            // is then selected by matching one of those items.
            communicationSettingsDialog.cmbAdapter.Items.AddRange(lstAdapter.ToArray());
            string sCommunicationadapter = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "NetworkAdapter", string.Empty);
            communicationSettingsDialog.cmbAdapter.SelectedItem = sCommunicationadapter;
            // InitEnableDisable runs after the radio and check box assignments above, so its
            // enable states override the ones their CheckedChanged handlers set.
            if (IsCheckAdapter)
            {
                this.InitEnableDisable();
            }
            // Monitor Interval
            int monitorInterval = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "MonitorInterval", 1000);
            communicationSettingsDialog.ipMonitorInterval.Value = monitorInterval;

            // USB can be chosen unless a project is open on a Linux-series OI type; in that case
            // rbEthernet was already checked above.
            communicationSettingsDialog.rbUSB.Enabled = (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed);
        }

        private void InitEnableDisable()
        {
            communicationSettingsDialog.grpCommunication.Enabled = false;
            communicationSettingsDialog.grpPort.Enabled = false;
            communicationSettingsDialog.lblTimeOut.Enabled = false;
            communicationSettingsDialog.ipTimeOut.Enabled = false;
            communicationSettingsDialog.lblAdapter.Enabled = true;
            communicationSettingsDialog.cmbAdapter.Enabled = true;
        }

        public void SubscribeEvents()
        {
            communicationSettingsDialog.btnOk.Click += new EventHandler(btnOk_Click);
            communicationSettingsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            communicationSettingsDialog.rbEthernet.CheckedChanged += new EventHandler(rbEthernet_CheckedChanged);
            communicationSettingsDialog.rbUSB.CheckedChanged += new EventHandler(rbUSB_CheckedChanged);
            communicationSettingsDialog.chkExternalMemory.CheckedChanged += new EventHandler(chkExternalMemory_CheckedChanged);
            // Both controls share one handler, which reads chkExternalMemory.Checked rather than
            // the sender, so either change applies the same rule again.
            communicationSettingsDialog.rbFT1A.CheckedChanged += new EventHandler(chkExternalMemory_CheckedChanged);
            communicationSettingsDialog.cmbAdapter.DropDown += CmbAdapter_DropDown;
        }

        private void CmbAdapter_DropDown(object sender, EventArgs e)
        {
            try
            {
                ComboBox senderComboBox = (ComboBox)sender;
                int width = senderComboBox.DropDownWidth;
                System.Drawing.Graphics g = senderComboBox.CreateGraphics();
                System.Drawing.Font font = senderComboBox.Font;

                // For example, a 120-pixel drop-down whose widest item measures 180.6 pixels, with
                // more items than MaxDropDownItems and a 17-pixel scroll bar, becomes 180 + 17 +
                // 10 = 207 pixels wide. The width only grows: items narrower than the current
                // width leave it unchanged.
                int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
                int newWidth;

                // Each item is cast to string. A non-string item throws, the exception is logged
                // below, and DropDownWidth keeps its old value.
                foreach (string s in ((ComboBox)sender).Items)
                {
                    newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth + 10;
                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }
                g.Dispose();
                senderComboBox.DropDownWidth = width;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void chkExternalMemory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When external memory is checked, the whole port group and the Ethernet-only
                // controls are disabled. When it is unchecked, the port group is enabled again and
                // the Ethernet controls follow the USB/Ethernet choice.
                if (communicationSettingsDialog.chkExternalMemory.Checked)
                {
                    communicationSettingsDialog.grpPort.Enabled = false;
                    communicationSettingsDialog.lblTimeOut.Enabled = false;
                    communicationSettingsDialog.ipTimeOut.Enabled = false;
                    communicationSettingsDialog.lblMinUnit.Enabled = false;
                    communicationSettingsDialog.lblAdapter.Enabled = false;
                    communicationSettingsDialog.cmbAdapter.Enabled = false;
                }
                else
                {
                    communicationSettingsDialog.grpPort.Enabled = true;
                    // When a project is open on a Linux-series OI type, USB is disabled and
                    // Ethernet checked, which also runs rbEthernet_CheckedChanged.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && !DeviceCommunicationManager.Default.isProjectClosed)
                    {
                        communicationSettingsDialog.rbUSB.Enabled = false;
                        communicationSettingsDialog.rbEthernet.Checked = true;
                    }
                    // These five controls are enabled only when USB is not checked, the same
                    // states rbUSB_CheckedChanged and rbEthernet_CheckedChanged set.
                    communicationSettingsDialog.lblTimeOut.Enabled = !communicationSettingsDialog.rbUSB.Checked;
                    communicationSettingsDialog.ipTimeOut.Enabled = !communicationSettingsDialog.rbUSB.Checked;
                    communicationSettingsDialog.lblMinUnit.Enabled = !communicationSettingsDialog.rbUSB.Checked;
                    communicationSettingsDialog.lblAdapter.Enabled = !communicationSettingsDialog.rbUSB.Checked;
                    communicationSettingsDialog.cmbAdapter.Enabled = !communicationSettingsDialog.rbUSB.Checked;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void rbUSB_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                communicationSettingsDialog.ipTimeOut.Enabled = false;
                communicationSettingsDialog.lblTimeOut.Enabled = false;
                communicationSettingsDialog.lblMinUnit.Enabled = false;
                communicationSettingsDialog.lblAdapter.Enabled = false;
                communicationSettingsDialog.cmbAdapter.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void rbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                communicationSettingsDialog.ipTimeOut.Enabled = true;
                communicationSettingsDialog.lblTimeOut.Enabled = true;
                communicationSettingsDialog.lblMinUnit.Enabled = true;
                communicationSettingsDialog.lblAdapter.Enabled = true;
                communicationSettingsDialog.cmbAdapter.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                communicationSettingsDialog.DialogResult = DialogResult.Cancel;
                communicationSettingsDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The adapter is checked only while its combo is enabled. An adapter that
                // IsSelectedAdapterAlive rejects shows an error and returns before
                // SetDialogInformation, so nothing is saved and the dialog stays open.
                if (communicationSettingsDialog.cmbAdapter.Enabled)
                {
                    // The check uses the combo's Text, while SetDialogInformation saves its
                    // SelectedItem.
                    if (!DeviceCommunicationManager.Default.IsSelectedAdapterAlive(communicationSettingsDialog.cmbAdapter.Text))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_NETWORK_ADAPTER_INVAILD"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                SetDialogInformation();
                communicationSettingsDialog.DialogResult = DialogResult.OK;
                communicationSettingsDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        public void SetDialogInformation()
        {
            // These writes go to the CommunicationCDC held by WNVManager.Default, not to the
            // CommCDC field passed to the constructor.
            WNVManager.Default.CommunicationCDC.m_sPortName = (communicationSettingsDialog.rbUSB.Checked) ? "USB" : "Ethernet";
            WNVManager.Default.CommunicationCDC.m_eMultiDrop = (communicationSettingsDialog.rbFT1A.Checked) ? e_MultiDrop.FT1ARS485 : e_MultiDrop.MemoryLinkCabel;
            // The CDC gets the timeout multiplied by 60000, so 5 becomes 300000. The INI file
            // keeps the unscaled 5, which LoadDialogInformation reads back into ipTimeOut
            // unchanged.
            WNVManager.Default.CommunicationCDC.m_dwEthernetPlusTime = communicationSettingsDialog.ipTimeOut.Value * 60000;
            // Port type is 2 for USB and 3 otherwise.
            WNVManager.Default.CommunicationCDC.m_byPortType = (byte)((communicationSettingsDialog.rbUSB.Checked) ? 2 : 3);
            string Port = ((communicationSettingsDialog.rbEthernet.Checked) ? "Ethernet" : "USB");
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", Port);
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Plus Time", communicationSettingsDialog.ipTimeOut.Value.ToString());
            // The value is 0 for rbFT1A and 1 otherwise, matching the "0" test in
            // LoadDialogInformation.
            int tempvalue = ((communicationSettingsDialog.rbFT1A.Checked) ? 0 : 1);
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", tempvalue.ToString());
            // The adapter is saved only when its combo is enabled, so the stored NetworkAdapter
            // stays as it was when USB or external memory is chosen. If no item is selected,
            // SelectedItem is null and ToString throws. btnOk_Click then logs it and the dialog
            // stays open, with the CDC fields and the earlier INI values already set.
            if (communicationSettingsDialog.cmbAdapter.Enabled)
            {
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "NetworkAdapter", communicationSettingsDialog.cmbAdapter.SelectedItem.ToString());
            }
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "MonitorInterval", communicationSettingsDialog.ipMonitorInterval.Value);
            // Called once, after every key has been set.
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }
    }
}
