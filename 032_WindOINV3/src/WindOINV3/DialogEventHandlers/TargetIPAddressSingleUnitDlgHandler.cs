/*
 * Drives a modal dialog for editing a single target IP address and its maintenance port, then
 * saves the result to the project configuration. The constructor picks a communication object, and
 * Init builds the dialog, wires its buttons, loads the stored address and port through
 * FillTargetIPList, and shows the dialog modally, so construction blocks until it closes. The
 * handler keeps an address list in lstIPAddresses, indexed as target, subnet mask and gateway. On
 * OK, UpdateProjectData reads that list to build one IPAddressBrowser entry, which replaces the
 * browser list and is written to the configuration database. The browse button opens a second IP
 * dialog and copies its first entry back into the fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{ 
    class TargetIPAddressSingleUnitDlgHandler
    {
        #region Members

        /// <summary>
        /// Dialog created by the factory in Init; every handler below reads and writes its
        /// controls.
        /// </summary>
        private TargetIPAddressSettingsSingleUnitDialog targetIPAddressSingleUnitDialog;
        /// <summary>
        /// Communication data whose IP browser list and maintenance port are overwritten on OK.
        /// </summary>
        private CommunicationCDC communicationCDC;
        /// <summary>
        /// Four-byte addresses by index: 0 is the target, 1 the subnet mask, 2 the gateway;
        /// UpdateProjectData reads all three.
        /// </summary>
        private List<byte[]> lstIPAddresses;
        private Form parentWindow;

        #endregion

        #region Constructor
        /// <summary>
        /// A null commCDC is replaced by a fresh instance held only in the field, so the caller's
        /// variable stays null; any exception during setup, including while the dialog is shown, is
        /// logged instead of thrown.
        /// </summary>
        public TargetIPAddressSingleUnitDlgHandler(ref CommunicationCDC commCDC, IWin32Window window)
        {
            try
            {


                if (commCDC != null)
                {
                    this.communicationCDC = commCDC;
                }
                else
                {
                    communicationCDC = new CommunicationCDC();
                }
                // The cast assumes the window is a Form; anything else throws and lands in the
                // catch below.
                parentWindow = (Form)window;

                Init();
            }
            catch (Exception exception)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Properties

        public TargetIPAddressSettingsSingleUnitDialog TargetIPAddressSingleUnitDialog
        {
            get
            {
                return targetIPAddressSingleUnitDialog;
            }

            set
            {
                targetIPAddressSingleUnitDialog = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        private void Init()
        {
            // The factory is stateful: the type must be set before CreateDialog, or a different
            // dialog would be built.
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.TargetIPAddressSettingsSingleUnitDialog;
            targetIPAddressSingleUnitDialog = (TargetIPAddressSettingsSingleUnitDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(targetIPAddressSingleUnitDialog);

            // Events are wired before the dialog is shown, because ShowMessageBox blocks until it
            // closes.
            SubscribeEvents();
            // Creates the IP data holder if missing, so UpdateProjectData finds it when OK is
            // pressed.
            if (communicationCDC.m_IPAddressCDC == null)
            {
                communicationCDC.m_IPAddressCDC = new IPAddressCDC();
            }
            FillTargetIPList();

            ShowMessageBox(parentWindow);
        }

        // To use in Invoke call to avoid Control is on a different thread error
        private delegate void ShowDialog(Form dialog);
        private void ShowMessageBox(Form parentWindow)
        {
            // When called off the UI thread, the call re-enters itself through Invoke on the
            // parent's thread and returns, so ShowDialog always runs on the thread that owns the
            // parent.
            if (parentWindow.InvokeRequired)
            {
                ShowDialog ShowDialog = new ShowDialog(ShowMessageBox);
                parentWindow.Invoke(ShowDialog, parentWindow);
                return;
            }
            targetIPAddressSingleUnitDialog.ShowDialog(parentWindow);
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            targetIPAddressSingleUnitDialog.btnTargetIPAddress.Click += new EventHandler(btnTargetIPAddress_Click);
            targetIPAddressSingleUnitDialog.btnOK.Click += new EventHandler(btnOK_Click);
            targetIPAddressSingleUnitDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            targetIPAddressSingleUnitDialog.inputPortNumber.Leave += new EventHandler(InputPortNumber_Leave);
        }

        /// <summary>
        /// When the port field is left empty, resets it to 2537 so the port value read on OK is
        /// never blank.
        /// </summary>
        private void InputPortNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(targetIPAddressSingleUnitDialog.inputPortNumber.Text))
                {
                    targetIPAddressSingleUnitDialog.inputPortNumber.Value = (int)2537;
                }
            }
            catch (Exception exception)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Button cancel click events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            targetIPAddressSingleUnitDialog.Close();
        }

        /// <summary>
        /// Button OK click events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstIPAddresses == null)
                {
                    lstIPAddresses = new List<byte[]>();
                }
                // The first check rejects an address with blank parts, the second rejects the
                // all-zero address; both refocus the field and return, leaving the dialog open.
                if (Helper.CheckForBlankAddresses(targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text.Split('.'), false))
                {
                    targetIPAddressSingleUnitDialog.ipTargetIPAddress.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"), XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text == "0.0.0.0")
                {
                    targetIPAddressSingleUnitDialog.ipTargetIPAddress.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"), XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // After FillTargetIPList the list already holds three entries, so normally only
                // the target at index 0 is replaced; the empty-list branch fills four entries, the
                // target twice and then two zero addresses.
                if (lstIPAddresses.Count == 0)
                {
                    this.lstIPAddresses.Add(targetIPAddressSingleUnitDialog.ipTargetIPAddress.GetAddressBytes());
                    this.lstIPAddresses.Add(targetIPAddressSingleUnitDialog.ipTargetIPAddress.GetAddressBytes());
                    this.lstIPAddresses.Add(this.GetAddressBytesFromString("0.0.0.0"));
                    this.lstIPAddresses.Add(this.GetAddressBytesFromString("0.0.0.0"));
                }
                else
                {
                    lstIPAddresses[0] = targetIPAddressSingleUnitDialog.ipTargetIPAddress.GetAddressBytes();
                }
                // Project data is written before the adapter check, so it is saved even when the
                // early return below keeps the dialog open.
                UpdateProjectData();
                if (WNVManager.Default.IsSelectedAdapterAlive())
                {
                    DeviceCommunicationManager.Default.CheckAndAddIPAddress(this.targetIPAddressSingleUnitDialog,new List<string>() {(targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text) } );
                }
                else
                {
                    return;
                }

                // DialogResult is set to OK only on this path; every early return leaves the
                // dialog open for correction.
                targetIPAddressSingleUnitDialog.DialogResult = DialogResult.OK;
                targetIPAddressSingleUnitDialog.Close();
            }
            catch(Exception exception)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Builds one IPAddressBrowser from lstIPAddresses and the port field. The address is
        /// stored both as dotted text and as a value packed by Helper.FormatAddressToNetworkbyte.
        /// It then becomes the browser list's only entry and is saved to the configuration
        /// database. Entries 0 to 2 must each hold at least four bytes, or ElementAt throws.
        /// </summary>
        private void UpdateProjectData()
        {
            
            WindOINV3.CDC.IPAddressBrowser IPBrowser = new WindOINV3.CDC.IPAddressBrowser();
            if(communicationCDC.m_IPAddressCDC == null)
            {
                communicationCDC.m_IPAddressCDC = new IPAddressCDC();
            }
            // Clearing first leaves the browser list holding only the entry added at the end of
            // this method.
            this.communicationCDC.m_IPAddressCDC.IPAddressBrowserInfo.Clear();
            // The same port value goes to both the communication object and the browser entry.
            this.communicationCDC.CurrentMaintenancePortNumber = targetIPAddressSingleUnitDialog.inputPortNumber.Value;
            IPBrowser.IPAddress = GetAddressBytes(lstIPAddresses[0]);
            IPBrowser.Set_IPAddress = IPBrowser.IPAddress;
            IPBrowser.strSubnetMask = GetAddressBytes(lstIPAddresses[1]);
            IPBrowser.strDefaultGateWay = GetAddressBytes(lstIPAddresses[2]);
            IPBrowser.MaintenancePortNumber = targetIPAddressSingleUnitDialog.inputPortNumber.Value;
            IPBrowser.IP_Address = Helper.FormatAddressToNetworkbyte(
                                                                                                                                                                lstIPAddresses[0].ElementAt<byte>(0), 
                                                                                                                                                                lstIPAddresses[0].ElementAt<byte>(1), 
                                                                                                                                                                lstIPAddresses[0].ElementAt<byte>(2), 
                                                                                                                                                                lstIPAddresses[0].ElementAt<byte>(3));
            IPBrowser.SetIPAddress = IPBrowser.IP_Address;
            IPBrowser.SubnetMask = Helper.FormatAddressToNetworkbyte(
                                                                                                                                                                lstIPAddresses[1].ElementAt<byte>(0), 
                                                                                                                                                                lstIPAddresses[1].ElementAt<byte>(1), 
                                                                                                                                                                lstIPAddresses[1].ElementAt<byte>(2),
                                                                                                                                                                lstIPAddresses[1].ElementAt<byte>(3));
            IPBrowser.DefaultGateway = Helper.FormatAddressToNetworkbyte(
                                                                                                                                                                lstIPAddresses[2].ElementAt<byte>(0), 
                                                                                                                                                                lstIPAddresses[2].ElementAt<byte>(1), 
                                                                                                                                                                lstIPAddresses[2].ElementAt<byte>(2),
                                                                                                                                                                lstIPAddresses[2].ElementAt<byte>(3));
            communicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Add(IPBrowser);
            ConfigurationDataBase.Default.OItypeData.WriteIPAddressSingleUnitSettings(IPBrowser);
        }

        /// <summary>
        /// Button target IP address click events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTargetIPAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh holder is seeded and handed to the browse dialog, so its selection comes
                // back through this object, not through communicationCDC.
                WindOINV3.CDC.IPAddressCDC IPAddressCDCData = new WindOINV3.CDC.IPAddressCDC();

                // When the current address is not blank, it is passed in as one preselected entry
                // with the current port; int.Parse throws on non-numeric port text, which the
                // catch logs.
                if (!Helper.CheckForBlankAddresses(targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text.Split('.'), true))
                {
                    WindOINV3.CDC.IPAddressBrowser ipBrowser = new WindOINV3.CDC.IPAddressBrowser();
                    ipBrowser.IPAddress = targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text;
                    ipBrowser.MaintenancePortNumber = int.Parse(targetIPAddressSingleUnitDialog.inputPortNumber.Text);
                    ipBrowser.IsSelected = true;
                    IPAddressCDCData.IPAddressBrowserInfo.Add(ipBrowser);
                }
                TargetIPAddressDlgHandler targetIPAddressDlgHandler = new TargetIPAddressDlgHandler(IPAddressCDCData, false, true);
                // The result is read after the handler's constructor returns; on OK the first
                // entry's address and port are copied back into the dialog fields.
                if(targetIPAddressDlgHandler.TargetIPAddressDialog.DialogResult == DialogResult.OK)
                {
                    targetIPAddressSingleUnitDialog.ipTargetIPAddress.Text = IPAddressCDCData.IPAddressBrowserInfo[0].IPAddress;
                    targetIPAddressSingleUnitDialog.inputPortNumber.Text = IPAddressCDCData.IPAddressBrowserInfo[0].MaintenancePortNumber.ToString();
                }


            }
            catch(Exception exception)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        public string GetAddressBytes(byte[] bytes)
        {
            StringBuilder strbld = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                strbld.Append(bytes[i]);
                strbld.Append(".");
            }
            strbld.Remove(strbld.Length - 1, 1);
            return strbld.ToString();
        }

        /// <summary>
        /// Loads the stored address and the value read as time, which becomes the port. Subnet and
        /// gateway start as zero addresses, so UpdateProjectData always saves zeros for them.
        /// </summary>
        public void FillTargetIPList()
        {
            string strIPAddress;
            int time;

            ConfigurationDataBase.Default.OItypeData.ReadIPAddressSingleUnitSettings(out strIPAddress, out time);
            lstIPAddresses = new List<byte[]>();
            this.lstIPAddresses.Add(this.GetAddressBytesFromString(strIPAddress));
            this.lstIPAddresses.Add(this.GetAddressBytesFromString("0.0.0.0"));
            this.lstIPAddresses.Add(this.GetAddressBytesFromString("0.0.0.0"));
            targetIPAddressSingleUnitDialog.ipTargetIPAddress.SetAddressBytes(lstIPAddresses[0]);
            targetIPAddressSingleUnitDialog.inputPortNumber.Value = time;
        }

        /// <summary>
        /// Parses the first four dot-separated parts as bytes. Input with fewer than four parts
        /// returns four zero bytes, extra parts are ignored, and a part outside 0 to 255 or
        /// non-numeric makes Convert.ToByte throw.
        /// </summary>
        public byte[] GetAddressBytesFromString(string strIPAddress)
        {
            string[] bytes = strIPAddress.Split('.');
            byte[] returnBytes = new byte[4];
            if (bytes.Length > 3)
            {
                returnBytes[0] = Convert.ToByte(bytes[0], CultureInfo.CurrentCulture);
                returnBytes[1] = Convert.ToByte(bytes[1], CultureInfo.CurrentCulture);
                returnBytes[2] = Convert.ToByte(bytes[2], CultureInfo.CurrentCulture);
                returnBytes[3] = Convert.ToByte(bytes[3], CultureInfo.CurrentCulture);
            }

            return returnBytes;
        }
        #endregion
    }
}
