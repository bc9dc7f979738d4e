/*
 * Runs a modal dialog in which the user builds and chooses target IP addresses, working on a clone
 * of the passed IPAddressCDC and copying the edited list back only when OK succeeds. Either
 * constructor stores the clone and the caller's object, then Init creates the dialog, builds its
 * columns, fills the ListView from the clone and shows it modally, so every handler runs before
 * the constructor returns. Called from download, the view gains four IP-setting columns and allows
 * multiple selection; otherwise OK needs exactly one selected row and keeps only that entry. Add,
 * Edit, Search and IP-manager handlers open child dialogs that change the clone's list, then
 * rebuild rows and recompute button states through EnableDisableButtons, while
 * WNVManager.Default.IsTargetIPAddressInvokedForFirstTime tracks whether the list is still empty.
 */
#region Using directives

using System;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using Globals;
using WindOINV3.ProjectDB;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using System.Collections.Generic;
using WindOINV3.Common.MultiOIType;

#endregion

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class is used to dispaly the dialog
    /// </summary>
    public class TargetIPAddressDlgHandler
    {
        #region Local Variables

        TargetIPAddressDialog targetIPAddressDialog = null;
        /// <summary>
        /// Clone edited by every handler; the caller's object sees the changes only through
        /// UpdateProjectData on OK, so Cancel leaves it untouched.
        /// </summary>
        IPAddressCDC ipAddressCDCLocalCopy = null;

        /// <summary>
        /// Caller's object, which receives the clone's edited list in UpdateProjectData and has its
        /// IsSelected flags set in btnOK_Click.
        /// </summary>
        IPAddressCDC ipAddressCDC = null;
        /// <summary>
        /// Byte arrays describing the selected entry for the settings dialog; Add passes it too,
        /// but only btnEdit_Click rebuilds it.
        /// </summary>
        List<byte[]> lstIPAddresses = null;
        /// <summary>
        /// Passed to WNVManager.Default.ModifiedDownloadValidation in Validation.
        /// </summary>
        bool isModifedDataOnly = false;
        /// <summary>
        /// Project limit read in Init; once the row count reaches it, Add and IP Manager are
        /// disabled.
        /// </summary>
        int maxIPAddressCount = 0;
        /// <summary>
        /// Set only by the three-argument constructor; the first fill then restores each entry's
        /// IsSelected, and FillTargetIPList clears it so later refills do not.
        /// </summary>
        private bool isGotoSelect = false;

        /// <summary>
        /// The two-argument constructor always sets this; it decides the column count, multiple
        /// selection, the OK rule and which fields are converted back on save.
        /// </summary>
        bool isInvokedFromDownload = false;
        #endregion

        #region Properties
        public TargetIPAddressDialog TargetIPAddressDialog
        {
            get { return targetIPAddressDialog; }
            set { targetIPAddressDialog = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Download constructor: the flag is kept for Validation, and the dialog is shown and
        /// closed before this returns.
        /// </summary>
        public TargetIPAddressDlgHandler(IPAddressCDC objIPAddressCDC, bool isModifedDataOnly)
        {
            this.isModifedDataOnly = isModifedDataOnly;
            isInvokedFromDownload = true;
            if (objIPAddressCDC != null)
            {
                this.ipAddressCDCLocalCopy = (IPAddressCDC)objIPAddressCDC.Clone();
                this.ipAddressCDC = objIPAddressCDC;

            }
            Init();
        }


        /// <summary>
        /// The third parameter is never read; it only separates this overload, which also restores
        /// the saved selection on the first fill.
        /// </summary>
        public TargetIPAddressDlgHandler(IPAddressCDC objIPAddressCDC, bool isFromDownload, bool dummy)
        {
            isGotoSelect = true;
            isInvokedFromDownload = isFromDownload;
            if (objIPAddressCDC != null)
            {
                this.ipAddressCDCLocalCopy = (IPAddressCDC)objIPAddressCDC.Clone();
                this.ipAddressCDC = objIPAddressCDC;

            }
            Init();
        }

        /// <summary>
        /// To initialize
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.TargetIPAddressDialog;
            // The dialog type is set on the shared factory first, because CreateDialog builds
            // whatever type it currently holds.
            targetIPAddressDialog = (TargetIPAddressDialog)DialogFactory.Default.CreateDialog();

            //Translate controls
            MultiLanguage.Default.UpdateStrings(targetIPAddressDialog);
            maxIPAddressCount = ConfigurationDataBase.Default.ProjectData.QueryIPAddressesInProject();

            //To avoid flickering in ListView while resizing
            targetIPAddressDialog.lstTargetList.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(targetIPAddressDialog.lstTargetList, true, null);
            // Order matters: columns must exist before rows gain sub-items, and ShowDialog blocks
            // here until the dialog closes.
            SubscribeEvents();
            CreateTargetList();
            FillTargetIPList(ipAddressCDCLocalCopy);
            TargetIPAddressDialog.lstTargetList.MultiSelect = isInvokedFromDownload;
            TargetIPAddressDialog.ShowDialog();

        }

        /// <summary>
        /// Column indices 0 to 5 match the sub-item order in GetListViewItem and the six values
        /// btnEdit_Click gathers; outside download only the first two exist.
        /// </summary>
        private void CreateTargetList()
        {
            targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADTO_50"));
            targetIPAddressDialog.lstTargetList.Columns[0].Width = 100;

            targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_TARGET_PORT_NUMBER_50"));
            targetIPAddressDialog.lstTargetList.Columns[1].Width = 120;

            if (isInvokedFromDownload)
            {
                targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESS_50"));
                targetIPAddressDialog.lstTargetList.Columns[2].Width = 100;

                targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_SUBNETMASK_50"));
                targetIPAddressDialog.lstTargetList.Columns[3].Width = 100;

                targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_DEFAULTGATEWAY_50"));
                targetIPAddressDialog.lstTargetList.Columns[4].Width = 120;

                targetIPAddressDialog.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_PORT_NUMBER_50"));
                targetIPAddressDialog.lstTargetList.Columns[5].Width = 100;
            }
            targetIPAddressDialog.lstTargetList.Refresh();

        }

        /// <summary>
        /// Fills Target IP Address List
        /// </summary>
        public void FillTargetIPList(IPAddressCDC objIPAddressCDC)
        {
            // The flag comes from the clone's count; every call here passes the clone, so it
            // reflects the list being filled.
            WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = (ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count == 0);
            TargetIPAddressDialog.lstTargetList.Items.Clear();
            IPAddressBrowser ipAddressBrowser;
            // Three cases: not from download, or increment supported, lists entries as stored;
            // from download without increment and an empty list, seeds entries from the project's
            // Ethernet interfaces; otherwise lists entries without selection.
            if (!isInvokedFromDownload || CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported())
            {
                for (int idx = 0; idx < objIPAddressCDC.IPAddressBrowserInfo.Count; idx++)
                {
                    TargetIPAddressDialog.lstTargetList.Items.Add(
                        GetListViewItem(objIPAddressCDC.IPAddressBrowserInfo[idx],
                            isGotoSelect ? objIPAddressCDC.IPAddressBrowserInfo[idx].IsSelected : false));

                }
                // Cleared so only the first fill restores saved selection.
                isGotoSelect = false;
            }
            else if (WNVManager.Default.IsTargetIPAddressInvokedForFirstTime)
            {
                EthernetInterfaceCDC ethernetCDC = new EthernetInterfaceCDC();
                
                // Each Ethernet interface in the project settings becomes one entry; other
                // interface types are skipped, and with none the list stays empty.
                for (int index = 0; index < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; index++)
                {
                    if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[index] is EthernetInterfaceCDC)
                    {
                        
                        ipAddressBrowser = new IPAddressBrowser();

                        ethernetCDC = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[index];
                        // Each stored address is turned from network byte order into bytes and
                        // then into dotted text; mask and gateway follow the same steps.
                        byte[] IpAddress = Helper.GetAddressFromNetworkbyte(ethernetCDC.IPAddress);
                        ipAddressBrowser.IPAddress = Helper.GetAddressStringFromBytes(IpAddress);
                        // The address to set starts equal to the current address, so the row shows
                        // no change until edited.
                        ipAddressBrowser.Set_IPAddress = ipAddressBrowser.IPAddress;
                        
                        IpAddress = Helper.GetAddressFromNetworkbyte(ethernetCDC.SubNetMask);
                        ipAddressBrowser.strSubnetMask = Helper.GetAddressStringFromBytes(IpAddress);
                        
                        IpAddress = Helper.GetAddressFromNetworkbyte(ethernetCDC.DefaultGateway);
                        ipAddressBrowser.strDefaultGateWay = Helper.GetAddressStringFromBytes(IpAddress);
                        
                        ipAddressBrowser.MaintenancePortNumber = ethernetCDC.MaintenancePortNumber;
                        // Both port fields start from the interface's maintenance port.
                        ipAddressBrowser.PortNo = ethernetCDC.MaintenancePortNumber;

                        Helper.SetStringIPAddressToLong(ipAddressBrowser);

                        // Added to the clone so it is saved on OK; the next fill finds a non-empty
                        // list, so seeding is not repeated.
                        objIPAddressCDC.IPAddressBrowserInfo.Add(ipAddressBrowser);

                        TargetIPAddressDialog.lstTargetList.Items.Add(GetListViewItem(ipAddressBrowser));
                    }
                }
            }
            else
            {
                for (int idx = 0; idx < objIPAddressCDC.IPAddressBrowserInfo.Count; idx++)
                {
                    TargetIPAddressDialog.lstTargetList.Items.Add(GetListViewItem(objIPAddressCDC.IPAddressBrowserInfo[idx]));

                } 
            }
            
            EnableDisableButtons();
        }

        /// <summary>
        /// Builds one row whose sub-items follow the column order. Under ProgramSetting all four
        /// setting columns show the program-setting label; otherwise each shows its value only if
        /// its change flag is set. Example: only IsChangeSubnetMask false gives IP, port, set
        /// address, no-change label, gateway, new port.
        /// </summary>
        private ListViewItem GetListViewItem(IPAddressBrowser ipAddressBrowser, bool isSelected = false)
        {
            string strProSetting = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_PRO_SETTING_50");
            string strNoChange = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_NO_CHANGE_50");

            ListViewItem listItem = new ListViewItem(ipAddressBrowser.IPAddress);

            listItem.SubItems.Add(ipAddressBrowser.MaintenancePortNumber.ToString());

            if (isInvokedFromDownload)
            {

                if (ipAddressBrowser.IpSetting == IPSettingMethod.ProgramSetting)
                {
                    listItem.SubItems.Add(strProSetting);
                    listItem.SubItems.Add(strProSetting);
                    listItem.SubItems.Add(strProSetting);
                    listItem.SubItems.Add(strProSetting);
                }
                else
                {
                    if (ipAddressBrowser.IsChangeIPAddress)
                    {
                        listItem.SubItems.Add(ipAddressBrowser.Set_IPAddress);
                    }
                    else
                    {
                        listItem.SubItems.Add(strNoChange);
                    }
                    if (ipAddressBrowser.IsChangeSubnetMask)
                    {
                        listItem.SubItems.Add(ipAddressBrowser.strSubnetMask);
                    }
                    else
                    {
                        listItem.SubItems.Add(strNoChange);
                    }
                    if (ipAddressBrowser.IsChangeDefaultGateway)
                    {
                        listItem.SubItems.Add(ipAddressBrowser.strDefaultGateWay);
                    }
                    else
                    {
                        listItem.SubItems.Add(strNoChange);
                    }
                    if (ipAddressBrowser.IsChangePortNumber)
                    {
                        listItem.SubItems.Add(ipAddressBrowser.PortNo.ToString());
                    }
                    else
                    {
                        listItem.SubItems.Add(strNoChange);
                    }
                }
            }
            // Callers other than the first goto-select fill use the default false, so rebuilt rows
            // start unselected.
            listItem.Selected = isSelected;
            return listItem;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Subscribes the events
        /// </summary>
        private void SubscribeEvents()
        {
            this.targetIPAddressDialog.btnSearch.Click += new EventHandler(btnSearch_Click);
            this.TargetIPAddressDialog.btnAdd.Click += new EventHandler(btnAdd_Click);
            this.TargetIPAddressDialog.btnEdit.Click += new EventHandler(btnEdit_Click);
            this.TargetIPAddressDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.TargetIPAddressDialog.btnIPAddressManager.Click += new EventHandler(btnIPAddressManager_Click);
            this.TargetIPAddressDialog.lstTargetList.SelectedIndexChanged += new EventHandler(lstTargetList_SelectedIndexChanged);
            this.TargetIPAddressDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.TargetIPAddressDialog.FormClosing += new FormClosingEventHandler(TargetIPAddressDialog_FormClosing);
            this.TargetIPAddressDialog.btnOK.Click += new EventHandler(btnOK_Click); 
            // Double-click reuses the Edit handler.
            this.TargetIPAddressDialog.lstTargetList.DoubleClick += new EventHandler(btnEdit_Click);
        }

        /// <summary>
        /// Converts each entry's dotted strings back to network byte form, including set address,
        /// mask and gateway only when called from download, then hands the clone's list to the
        /// caller's object.
        /// </summary>
        private void UpdateProjectData()
        {
            for (int idx=0;idx<ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count;idx++)
            {
                ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].IP_Address = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].IPAddress);
                if (isInvokedFromDownload)
                {
                    ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].SetIPAddress = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].Set_IPAddress);
                    ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].SubnetMask = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].strSubnetMask);
                    ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].DefaultGateway = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(ipAddressCDCLocalCopy.IPAddressBrowserInfo[idx].strDefaultGateWay);
                }
            }
            ipAddressCDC.IPAddressBrowserInfo = ipAddressCDCLocalCopy.IPAddressBrowserInfo;
        }

        /// <summary>
        /// Edit needs exactly one selected row; Delete is enabled with one, disabled with none, and
        /// left as it was when several are selected.
        /// </summary>
        private void EnableDisableButtons()
        {
            int selCount = TargetIPAddressDialog.lstTargetList.SelectedItems.Count;

            if (selCount == 1)
            {
                TargetIPAddressDialog.btnDelete.Enabled = true;
                TargetIPAddressDialog.btnEdit.Enabled = true;
            }
            else
            {
                TargetIPAddressDialog.btnEdit.Enabled = false;
                if (selCount == 0)
                {
                    TargetIPAddressDialog.btnDelete.Enabled = false;
                }
            }

            // From download with increment support OK is always enabled; without it OK needs at
            // least one row; outside download OK needs exactly one selected row.
            if (isInvokedFromDownload)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported())
                {
                    targetIPAddressDialog.btnOK.Enabled = true;
                }
                else
                {
                    int iTagCount = TargetIPAddressDialog.lstTargetList.Items.Count;
                    TargetIPAddressDialog.btnOK.Enabled = (iTagCount != 0);
                }
            }
            else
            {
                targetIPAddressDialog.btnOK.Enabled = (selCount == 1);
            }

            // Example: with a limit of 10, ten rows disable Add and IP Manager, nine enable them.
            if (TargetIPAddressDialog.lstTargetList.Items.Count >= maxIPAddressCount)
            {
                TargetIPAddressDialog.btnAdd.Enabled = false;
                TargetIPAddressDialog.btnIPAddressManager.Enabled = false;
            }
            else
            {
                TargetIPAddressDialog.btnAdd.Enabled = true;
                TargetIPAddressDialog.btnIPAddressManager.Enabled = true;
            }
        }

        /// <summary>
        /// When the manager's check fails, the first row is selected and the list focused; indexing
        /// Items[0] needs at least one row, and an exception here is caught by btnOK_Click.
        /// </summary>
        private bool Validation()
        {
            bool isValid = true;
            if (!WNVManager.Default.ModifiedDownloadValidation(isModifedDataOnly, ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count))
            {
                TargetIPAddressDialog.lstTargetList.SelectedItems.Clear();
                TargetIPAddressDialog.lstTargetList.Items[0].Selected = true;
                TargetIPAddressDialog.lstTargetList.Items[0].Focused = true;
                TargetIPAddressDialog.lstTargetList.Select();
                isValid = false;
            }
            return isValid;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Increment support skips Validation. Outside download only the selected entry is kept,
        /// then data is saved and DialogResult set so the caller can read the outcome.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool isIPIncrementSupported = CurrentOITypeHelper.Instance.CurrentOIType.IsIPAddressIncrementSupported();

                if (isIPIncrementSupported || Validation())
                {
                    if (!isInvokedFromDownload)
                    {
                        // OK is enabled outside download only with one selected row, so
                        // SelectedItems[0] exists here.
                        int selectedIndex = TargetIPAddressDialog.lstTargetList.SelectedItems[0].Index;
                        IPAddressBrowser objIPBrowser = ipAddressCDCLocalCopy.IPAddressBrowserInfo[selectedIndex];
                        ipAddressCDCLocalCopy.IPAddressBrowserInfo = new List<IPAddressBrowser>();
                        ipAddressCDCLocalCopy.IPAddressBrowserInfo.Add(objIPBrowser);
                    }

                    UpdateProjectData();

                    if (isIPIncrementSupported)
                    {
                        for (int lstIndex = 0; lstIndex < ipAddressCDC.IPAddressBrowserInfo.Count; lstIndex++)
                        {
                            // Rows and entries share order, so index matches. Example: from
                            // download with rows 0 and 2 of 3 selected gives true, false, true;
                            // outside download every entry is marked true.
                            ipAddressCDC.IPAddressBrowserInfo[lstIndex].IsSelected = !isInvokedFromDownload || targetIPAddressDialog.lstTargetList.Items[lstIndex].Selected;
                        }
                    }
                    
                    targetIPAddressDialog.DialogResult = DialogResult.OK;
                    TargetIPAddressDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the dialog stays open, with nothing saved if the failure
                // came before UpdateProjectData.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Only sets the flag to true on an empty list; it never clears it.
        /// </summary>
        private void TargetIPAddressDialog_FormClosing(object sender, EventArgs e)
        {
            if (ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count == 0)
            {
                WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = true;
            }
        }
    

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The search dialog works on the clone's list; the view is refilled only if
                // entries exist afterwards.
                IPAddressSearchDlgHandler ipSearchDlgHandler = new IPAddressSearchDlgHandler(ipAddressCDCLocalCopy.IPAddressBrowserInfo);
                if (ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count > 0)
                {
                    FillTargetIPList(ipAddressCDCLocalCopy);
                }
                TargetIPAddressDialog.lstTargetList.SelectedItems.Clear();
                EnableDisableButtons();

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The settings state depends on the caller; the clone is passed by ref, so the child may
        /// change or replace it, and rows are rebuilt only on OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            TargetIPAddressSettingsState parentState = TargetIPAddressSettingsState.TargetIPWithoutSetting;
            if (isInvokedFromDownload)
            {
                parentState = TargetIPAddressSettingsState.TargetIPWithSetting;
            }

            //Add
            TargetIPAddressSettingsDlgHandler targetIPAddressSettingsDlgHandler = new TargetIPAddressSettingsDlgHandler(lstIPAddresses, ref ipAddressCDCLocalCopy, TargetIPAddressDialog.lstTargetList, parentState);

            if (targetIPAddressSettingsDlgHandler.TargetIPAddressSettingsDialog.DialogResult == DialogResult.OK)
            {
                WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = false;
                FillTargetIPList(ipAddressCDCLocalCopy);
            }

            TargetIPAddressDialog.lstTargetList.SelectedItems.Clear();
            EnableDisableButtons();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int count = isInvokedFromDownload ? 6 : 2;
            byte[] IpAddress = null;
            lstIPAddresses = new List<byte[]>();

            try
            {
                // The first selected index is used; with no selection this throws and the catch
                // below logs it.
                int iSelectedIndex = TargetIPAddressDialog.lstTargetList.SelectedIndices[0];

                char[] delimiter = { '.' };
                for (int idx = 0; idx < count; idx++)
                {
                    switch (idx)
                    {
                        case 0:
                            IpAddress = GetIpAddress(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].IPAddress.Split(delimiter));
                            break;

                        case 1:
                            IpAddress = System.Text.UnicodeEncoding.Unicode.GetBytes(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].MaintenancePortNumber.ToString());
                            break;

                        case 2:
                            IpAddress = GetIpAddress(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].Set_IPAddress.Split(delimiter));
                            break;

                        case 3:
                            IpAddress = GetIpAddress(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].strSubnetMask.Split(delimiter));
                            break;

                        case 4:
                            IpAddress = GetIpAddress(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].strDefaultGateWay.Split(delimiter));
                            break;

                        case 5:
                            IpAddress = System.Text.UnicodeEncoding.Unicode.GetBytes(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex].PortNo.ToString());
                            break;

                        default:
                            break;
                    }
                    lstIPAddresses.Add(IpAddress);
                }

                TargetIPAddressSettingsState parentState = TargetIPAddressSettingsState.TargetIPWithoutSettingEdit;

                if (isInvokedFromDownload)
                {
                    parentState = TargetIPAddressSettingsState.TargetIPWithSettingEdit;
                }

                //Edit
                TargetIPAddressSettingsDlgHandler targetIPAddressSettingsDlgHandler = new TargetIPAddressSettingsDlgHandler(lstIPAddresses, ref ipAddressCDCLocalCopy, TargetIPAddressDialog.lstTargetList, parentState);

                if (targetIPAddressSettingsDlgHandler.TargetIPAddressSettingsDialog.DialogResult == DialogResult.OK)
                {
                    WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = false;
                    // Only the edited row is replaced, keeping rows and clone entries aligned by
                    // index.
                    TargetIPAddressDialog.lstTargetList.Items[iSelectedIndex] = GetListViewItem(ipAddressCDCLocalCopy.IPAddressBrowserInfo[iSelectedIndex]);
                }

                TargetIPAddressDialog.lstTargetList.SelectedItems.Clear();
                EnableDisableButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Parses each part with the current culture; text that is not a number or exceeds 255
        /// throws, which the Edit handler's catch logs.
        /// </summary>
        private byte[] GetIpAddress(string[] ipAddress)
        {
            byte[] objByte = new byte[ipAddress.Length];
            for (int iIndex = 0; iIndex < ipAddress.Length; iIndex++)
            {
                objByte[iIndex] = Byte.Parse(ipAddress[iIndex], System.Globalization.CultureInfo.CurrentCulture);
            }
            return objByte;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iSelectedIndex;
            ListViewItem item;
            // Walks selected indices from last to first so removing a row never shifts an index
            // still to be removed. Example: rows 1 and 3 selected removes 3, then 1, from both
            // clone and view.
            for (int iIndex = TargetIPAddressDialog.lstTargetList.SelectedIndices.Count - 1; iIndex >= 0; iIndex--)
            {
                iSelectedIndex = TargetIPAddressDialog.lstTargetList.SelectedIndices[iIndex];
                item = TargetIPAddressDialog.lstTargetList.SelectedItems[iIndex];
                ipAddressCDCLocalCopy.IPAddressBrowserInfo.RemoveAt(iSelectedIndex);
                TargetIPAddressDialog.lstTargetList.Items.Remove(item);
            }
            EnableDisableButtons();
        }

        private void btnIPAddressManager_Click(object sender, EventArgs e)
        {
            // Local list hiding the field; the IP manager fills it and may add entries to the
            // clone's list.
            List<byte[]> lstIPAddresses = new List<byte[]>();
            int previousCount = ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count;
            IPAddressMgrDlgHandler ipAddressMgrDlgHandler = new IPAddressMgrDlgHandler(ref lstIPAddresses, ipAddressCDCLocalCopy.IPAddressBrowserInfo);
            // Only a net increase in entries triggers a refill and clears the first-time flag.
            if (ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count - previousCount > 0)
            {
                WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = false;
                FillTargetIPList(ipAddressCDCLocalCopy);
            }
            TargetIPAddressDialog.lstTargetList.SelectedItems.Clear();
            TargetIPAddressDialog.btnOK.Focus();
            EnableDisableButtons();
        }

        private void lstTargetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is recomputed from the clone; the caller's object keeps its old list
            // because UpdateProjectData is not run.
            WNVManager.Default.IsTargetIPAddressInvokedForFirstTime = (ipAddressCDCLocalCopy.IPAddressBrowserInfo.Count == 0);
            TargetIPAddressDialog.Close();
        }
        #endregion
    }
}
