/*
 * Runs a modal dialog for keeping a list of saved IP address entries, each with a subnet mask,
 * default gateway, port and comment, and hands the rows the user selects back to the caller. The
 * constructor stores the caller's lists, builds the dialog and loads rows from the configuration
 * database, then blocks in ShowDialog until a button handler closes it. Leave handlers copy edited
 * fields into the selected row, and Add and Delete change the rows. A shared modified flag decides
 * whether Close or Select offers to write the rows back to the database. Select either fills the
 * caller's byte-array list with one entry or, when browser info was passed in, appends every
 * chosen entry to that browser list.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Dialog Event Handler for IPAddressMgr Dialog.
    /// </summary>
    public class IPAddressMgrDlgHandler
    {
        #region Members
        /// <summary>
        /// Created by the dialog factory in Init, and every handler reads its controls, so no other
        /// method works before Init has run.
        /// </summary>
        private IPAddressMgrDialog iPAddressMgrDialog;
        /// <summary>
        /// Gets or sets property for iPAddressMgrDialog
        /// </summary>
        /// <value>dialog created by the handler</value>
        public IPAddressMgrDialog IPAddressMgrDialog
        {
            get { return iPAddressMgrDialog; }
            set { iPAddressMgrDialog = value; }
        }

        /// <summary>
        /// list that receives the selected ip address.
        /// </summary>
        private List<byte[]> lstIPAddressesList;

        /// <summary>
        /// Title and messages displayed by the dialog.
        /// </summary>
        private readonly string msgTitle = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_TITLE_50");
        /// <summary>
        /// Like the title above, each message is loaded once when the handler is built; field
        /// initializers run before the constructor body, so all are ready when Init shows the
        /// dialog.
        /// </summary>
        private readonly string blankErrMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50");
        /// <summary>
        /// Formatted with the project's registration limit when the rows chosen in Select would
        /// push the total past that limit.
        /// </summary>
        private readonly string selectRegisteredLimitErrMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_SELECT_REGISTEREDLIMIT_ERR_50");
        /// <summary>
        /// Asked as an OK/Cancel question before unsaved rows are written, both from btnClose_Click
        /// and from the Select path through ValidateIPAddressList.
        /// </summary>
        private readonly string updateWarningMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_UPDATED_WARNING_50");
        /// <summary>
        /// Filled with the duplicated address in two ways: ValidateIPAddressControls replaces "{0}"
        /// in it, while ValidateIPAddressList passes it to string.Format.
        /// </summary>
        private readonly string alreadyRegisteredErrMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_ALREADY_REGISTERED_50");
        /// <summary>
        /// Shown by ValidationForAdd when the list view already holds 256 rows and another Add is
        /// attempted.
        /// </summary>
        private readonly string registeredLimitErrMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_REGISTEREDLIMIT_ERR_50");
        private readonly string subnetMaskErrMsg = XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_SUBETMASK_ERR_50");

        /// <summary>
        /// set if data in IP address list has been modified.
        /// </summary>
        private bool isModified;

        /// <summary>
        /// number of ip addresses in configuration database.
        /// </summary>
        private int ipAddressCount;

        /// <summary>
        /// ip address settings information passed by the caller.
        /// </summary>
        private List<IPAddressBrowser> ipAddressBrowserInfo;

        /// <summary>
        /// set if multiple IP Addresses can be selected
        /// </summary>
        private bool isMultipleIPAddressSelectable;

        /// <summary>
        /// delegate for RectangleIssue
        /// </summary>
        public delegate void delegateForRectangleIssue();

        /// <summary>
        /// Chooses which checks ValidateIPAddressControls runs. A single-field scope checks only
        /// that field and returns focus to it, while ALL runs every check and moves focus to the
        /// Add button.
        /// </summary>
        private enum eCheckScope
        {
            INVALID = -1,
            IP_ADDRESS = 0,
            SUBNET_MASK = 1,
            DEFAULT_GATEWAY = 2,
            ALL = 3,
        }
        #endregion

        #region Constructors

        /// <summary>
        /// ctor for IPAddressMgrDlgHandler.
        /// </summary>
        /// <param name="lstIPAddresses" >address list</param>
        /// <param name="ipAddressBrowserInfo">information IP Address Browser</param>
        public IPAddressMgrDlgHandler(ref List<byte[]> lstIPAddresses, List<IPAddressBrowser> ipAddressBrowserInfo = null)
        {
            // A null argument is replaced by a private list, so the handler always has a list to
            // clear and fill on Select.
            if (lstIPAddresses == null)
            {
                lstIPAddressesList = new List<byte[]>();
            }
            else
            {
                // Otherwise the caller's own list object is kept, so in single mode the entry
                // added on Select is visible to the caller after the constructor returns.
                lstIPAddressesList = lstIPAddresses;
            }
            this.ipAddressBrowserInfo = ipAddressBrowserInfo;
            // Passing browser info switches to multi-select mode: Select can then be enabled for
            // several rows, and it appends to that browser list instead of filling the byte-array
            // list.
            this.isMultipleIPAddressSelectable = ipAddressBrowserInfo != null;

            // Init ends in ShowDialog, so the constructor does not return until the dialog has
            // been closed.
            Init();
        }
        #endregion

        #region methods
        /// <summary>
        /// initialize the dialog.
        /// </summary>
        private void Init()
        {
            // The factory builds whatever dialog type is currently set on its shared default
            // instance, so the type is set immediately before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.IPAddressMgrDialog;
            IPAddressMgrDialog = (IPAddressMgrDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(IPAddressMgrDialog);
            // The columns must exist before FillAddressList adds rows, because rows and handlers
            // alike address sub-items by column index.
            CreateIPAddressList();
            SubscribeEvents();

            // The three address fields start from the helper's value for 0. No row is selected
            // yet, so the Leave handlers will not copy these values into any row.
            IPAddressMgrDialog.ipIPAddress.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
            IPAddressMgrDialog.ipSubnetMask.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));
            IPAddressMgrDialog.ipDefaultGateway.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0));

            FillAddressList();
            // With no row selected after the fill, this leaves both Delete and Select disabled.
            EnableDisableButtons();
            // Blocks here until btnClose_Click or btnSelect_Click calls Close, or the user closes
            // the window.
            IPAddressMgrDialog.ShowDialog();
        }

        /// <summary>
        /// Fills list with Items from Database.
        /// </summary>
        private void FillAddressList()
        {
            IPAddressCDC ipAddressCDC = new IPAddressCDC();
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.ReadIPAddressBrowserSettings(ref ipAddressCDC);
            // The number of loaded entries is kept so that WriteIPAddressSettings can later remove
            // exactly that many before writing the current rows.
            ipAddressCount = ipAddressCDC.IPAddressBrowserInfo.Count;
            ListViewItem lvi;
            for (int rowIndex = 0; rowIndex < ipAddressCDC.IPAddressBrowserInfo.Count; rowIndex++)
            {
                // Sub-items are added in column order (address, mask, gateway, port, comment),
                // which GetSelectedIPAddresses and WriteIPAddressSettings rely on when they read
                // rows back.
                lvi = new ListViewItem(ipAddressCDC.IPAddressBrowserInfo[rowIndex].IPAddress);
                lvi.SubItems.Add(ipAddressCDC.IPAddressBrowserInfo[rowIndex].strSubnetMask);
                lvi.SubItems.Add(ipAddressCDC.IPAddressBrowserInfo[rowIndex].strDefaultGateWay);
                lvi.SubItems.Add(ipAddressCDC.IPAddressBrowserInfo[rowIndex].PortNo.ToString());
                lvi.SubItems.Add(ipAddressCDC.IPAddressBrowserInfo[rowIndex].strComment);

                IPAddressMgrDialog.lstIPAddressList.Items.Add(lvi);

            }
        }

        /// <summary>
        /// creates column header of list.
        /// </summary>
        private void CreateIPAddressList()
        {
            // Column order fixes the sub-item indices used throughout: 0 address, 1 subnet mask, 2
            // default gateway, 3 port, 4 comment. Each width is set right after its column is
            // added, because the index is valid only from then on.
            IPAddressMgrDialog.lstIPAddressList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_COLIPADDRESSS_50"));
            IPAddressMgrDialog.lstIPAddressList.Columns[0].Width = 100;
            IPAddressMgrDialog.lstIPAddressList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_COLSUBNETMASK_50"));
            IPAddressMgrDialog.lstIPAddressList.Columns[1].Width = 100;
            IPAddressMgrDialog.lstIPAddressList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_COLDEFAULTGATEWAY_50"));
            IPAddressMgrDialog.lstIPAddressList.Columns[2].Width = 120;
            IPAddressMgrDialog.lstIPAddressList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_PORT_NUMBER_50"));
            IPAddressMgrDialog.lstIPAddressList.Columns[3].Width = 100;
            IPAddressMgrDialog.lstIPAddressList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_COCOMMENT_50"));
            IPAddressMgrDialog.lstIPAddressList.Columns[4].Width = 80;

            // Refresh the list
            IPAddressMgrDialog.lstIPAddressList.Refresh();
        }

        /// <summary>
        /// subscribes events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Button clicks drive the changes to the list and the closing of the dialog, while the
            // selection events keep the edit fields in step with the selected row.
            IPAddressMgrDialog.btnAdd.Click += new EventHandler(btnAdd_Click);
            IPAddressMgrDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            IPAddressMgrDialog.btnClose.Click += new EventHandler(btnClose_Click);
            IPAddressMgrDialog.btnSelect.Click += new EventHandler(btnSelect_Click);

            IPAddressMgrDialog.lstIPAddressList.SelectedIndexChanged += new EventHandler(lstIPAddressList_SelectedIndexChanged);
            IPAddressMgrDialog.lstIPAddressList.GotFocus += new EventHandler(lstIPAddressList_GotFocus);

            // Each Leave handler writes its field back into the first selected row, so an edit is
            // stored only when focus leaves the field while a row is selected.
            IPAddressMgrDialog.ipIPAddress.Leave += new EventHandler(ipIPAddress_Leave);
            IPAddressMgrDialog.ipSubnetMask.Leave += new EventHandler(ipSubnetMask_Leave);
            IPAddressMgrDialog.ipDefaultGateway.Leave += new EventHandler(ipDefaultGateway_Leave);
            IPAddressMgrDialog.inputPortNumber.Leave += new EventHandler(InputPortNumber_Leave);
            IPAddressMgrDialog.txtComment.Leave += new EventHandler(txtComment_Leave);
        }

        /// <summary>
        /// validate data for add button.
        /// </summary>
        /// <returns>true on valid data, false on invalid data</returns>
        private bool ValidationForAdd()
        {
            // The field checks run first, and the row limit is tested only if they all pass, so at
            // most one error box appears per Add.
            bool isValid = ValidateIPAddressControls(eCheckScope.ALL);
            // Example: with 256 rows present, for instance 250 loaded and 6 added, the next Add is
            // refused; with 255 rows one more is still allowed.
            if (isValid && IPAddressMgrDialog.lstIPAddressList.Items.Count >= 256)
            {
                MessageBox.Show(registeredLimitErrMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IPAddressMgrDialog.btnAdd.Focus();
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Validate IpAddressControls according to checkScope.
        /// </summary>
        /// <param name="checkScope">checker scope</param>
        /// <returns>whether input is OK or not</returns>
        private bool ValidateIPAddressControls(eCheckScope checkScope)
        {
            // Starts true and is cleared by the first check that fails. Each later block tests it
            // first, so checking stops at the first failure and only one message box is shown.
            bool isIPAddressValid = true;
            if ((checkScope == eCheckScope.ALL) || (checkScope == eCheckScope.IP_ADDRESS))
            {
                // The dotted text is split into its parts and tested for blanks; the address check
                // passes true here, where the mask and gateway checks pass false.
                if (Helper.CheckForBlankAddresses(IPAddressMgrDialog.ipIPAddress.Text.Split(new[] { '.' }), true))
                {
                    MessageBox.Show(blankErrMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // In the ALL scope used by Add, focus goes to the Add button; in a field's own
                    // Leave check, focus goes back to that field.
                    if (checkScope == eCheckScope.ALL)
                    {
                        IPAddressMgrDialog.btnAdd.Focus();
                    }
                    else
                    {
                        IPAddressMgrDialog.ipIPAddress.Focus();
                    }
                    isIPAddressValid = false;
                }
            }
            if (isIPAddressValid)
            {
                if ((checkScope == eCheckScope.ALL) || (checkScope == eCheckScope.SUBNET_MASK))
                {
                    if (Helper.CheckForBlankAddresses(IPAddressMgrDialog.ipSubnetMask.Text.Split(new[] { '.' }), false))
                    {
                        MessageBox.Show(blankErrMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (checkScope == eCheckScope.ALL)
                        {
                            IPAddressMgrDialog.btnAdd.Focus();
                        }
                        else
                        {
                            IPAddressMgrDialog.ipSubnetMask.Focus();
                        }
                        isIPAddressValid = false;
                    }
                }
            }
            if (isIPAddressValid)
            {

                if ((checkScope == eCheckScope.ALL) || (checkScope == eCheckScope.DEFAULT_GATEWAY))
                {

                    if (Helper.CheckForBlankAddresses(IPAddressMgrDialog.ipDefaultGateway.Text.Split(new[] { '.' }), false))
                    {
                        MessageBox.Show(blankErrMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (checkScope == eCheckScope.ALL)
                        {
                            IPAddressMgrDialog.btnAdd.Focus();
                        }
                        else
                        {
                            IPAddressMgrDialog.ipDefaultGateway.Focus();
                        }
                        isIPAddressValid = false;
                    }
                }
            }
            if (isIPAddressValid)
            {
                if ((checkScope == eCheckScope.ALL) || (checkScope == eCheckScope.IP_ADDRESS))
                {
                    // The duplicate check runs only after all blank checks have passed. Its last
                    // argument is true only in the ALL scope, that is, for Add.
                    if (Helper.IsIPAddressAlreadyRegistered(IPAddressMgrDialog.ipIPAddress.Text, IPAddressMgrDialog.lstIPAddressList, false, checkScope == eCheckScope.ALL))
                    {
                        MessageBox.Show(alreadyRegisteredErrMsg.Replace("{0}", IPAddressMgrDialog.ipIPAddress.Text), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (checkScope == eCheckScope.ALL)
                        {
                            IPAddressMgrDialog.btnAdd.Focus();
                        }
                        else
                        {
                            IPAddressMgrDialog.ipIPAddress.Focus();
                        }
                        isIPAddressValid = false;
                    }
                }
            }
            if (isIPAddressValid)
            {
                if ((checkScope == eCheckScope.ALL) || (checkScope == eCheckScope.SUBNET_MASK))
                {
                    // A true result from ValidateSubNetMask is treated here as an invalid mask.
                    if (Helper.ValidateSubNetMask(IPAddressMgrDialog.ipSubnetMask.GetAddressBytes()))
                    {
                        MessageBox.Show(subnetMaskErrMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (checkScope == eCheckScope.ALL)
                        {
                            IPAddressMgrDialog.btnAdd.Focus();
                        }
                        else
                        {
                            IPAddressMgrDialog.ipSubnetMask.Focus();
                        }
                        isIPAddressValid = false;
                    }
                }
            }
            // Example: in SUBNET_MASK scope with a non-blank mask, the address, gateway and
            // duplicate checks are skipped, and ValidateSubNetMask alone decides the result.
            return isIPAddressValid;
        }

        /// <summary>
        /// Validate IP address List
        /// </summary>
        /// <param name="ipAddressList">List of IP address</param>
        private bool ValidateIPAddressList(List<List<byte[]>> ipAddressList)
        {
            // Returns false if any row was dropped. The caller also sees each drop, because the
            // list is changed in place.
            bool valid = true;
            string regstrddarry = String.Empty;
            // Only multi-select mode checks for duplicates and the registration limit; in single
            // mode only the save prompt at the end runs.
            if (this.isMultipleIPAddressSelectable)
            {
                // if IPAddress exist in the ipAddressBrowserInfo, remove it from ipAddressList.
                string strIPaddr;
                string selCmtIP = string.Empty;
                List<int> indicesToRemove = new List<int>();
                for (int i = 0; i < ipAddressList.Count; i++)
                {
                    // Element 0 of each entry holds the address bytes built by
                    // GetSelectedIPAddresses, turned back into dotted text so it can be compared
                    // with the stored strings.
                    strIPaddr = Helper.GetAddressStringFromBytes(ipAddressList[i][0]);
                    foreach (IPAddressBrowser ipAdd in ipAddressBrowserInfo)
                    {
                        selCmtIP = string.Empty;
                        // A selected row counts as a duplicate if its address equals either the
                        // existing entry's IPAddress or its Set_IPAddress.
                        if (strIPaddr.Equals(ipAdd.IPAddress))
                        {
                            selCmtIP = ipAdd.IPAddress;
                        }
                        else if (strIPaddr.Equals(ipAdd.Set_IPAddress))
                        {
                            selCmtIP = ipAdd.Set_IPAddress;
                        }

                        if (!string.IsNullOrEmpty(selCmtIP))
                        {
                            // The search stops at the first matching browser entry, so each index
                            // is added only once.
                            indicesToRemove.Add(i);
                            // One warning box is shown for each duplicate row, naming the matching
                            // address.
                            MessageBox.Show(
                                string.Format(this.alreadyRegisteredErrMsg, selCmtIP),
                                this.msgTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            valid = false;
                            break;
                        }
                    }
                }

                if (valid == false)
                {
                    // The indices were collected in ascending order, so removing from the end
                    // keeps the earlier ones valid. Example: in rows a–e, removing index 1 and
                    // then index 3 in forward order would delete e instead of d.
                    for (int i = indicesToRemove.Count - 1; i >= 0; i--)
                    {
                        ipAddressList.RemoveAt(indicesToRemove[i]);
                    }
                }


                // The limit comes from the project and covers the existing entries plus the newly
                // selected ones.
                int iplimitregistered = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryIPAddressesInProject();
                // Tested after duplicates have been removed, so dropped duplicates do not count
                // toward the limit.
                if (ipAddressList.Count + this.ipAddressBrowserInfo.Count > iplimitregistered)
                {
                    // If the existing entries already reach the limit, this start index is held at
                    // zero, so every newly selected row is dropped.
                    int fromRegisterIndex = Math.Max(0, iplimitregistered - this.ipAddressBrowserInfo.Count);
                    // Keeps the first rows up to the limit. Example: limit 8, 5 existing, 6
                    // selected gives 11 > 8; the start index is 8 − 5 = 3, so 3 rows are removed,
                    // 3 are kept, and the total is 8.
                    ipAddressList.RemoveRange(fromRegisterIndex, ipAddressList.Count - fromRegisterIndex);
                    MessageBox.Show(
                        string.Format(this.selectRegisteredLimitErrMsg, iplimitregistered.ToString()),
                        this.msgTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    valid = false;
                }
            }


            // The save prompt comes after the selection checks and is asked whatever they found.
            // Cancel leaves the database unchanged, but Select still goes on with the trimmed
            // list.
            if (isModified)
            {
                if (MessageBox.Show(updateWarningMsg, msgTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    WriteIPAddressSettings();
                }
            }
            return valid;
        }

        /// <summary>
        /// Get selected lp addresses from list view
        /// </summary>
        /// <returns>List of IP address, subnet mask, default gateway and port number of each selected item.</returns>
        private List<List<byte[]>> GetSelectedIPAddresses()
        {
            // Each inner list holds four arrays: the address, subnet mask and gateway bytes, then
            // the port text as UTF-16 bytes. The comment column is not returned.
            List<List<byte[]>> ipAddressList = new List<List<byte[]>>();
            byte[] bipAddress;
            byte[] bplctag = new byte[1];
            List<byte[]> ipInfo;
            string[] sipAddress;
            foreach (ListViewItem lvi in IPAddressMgrDialog.lstIPAddressList.SelectedItems)
            {
                ipInfo = new List<byte[]>();
                // The byte-array list held by the handler is emptied for each selected row, so in
                // single mode btnSelect_Click refills it from scratch. With no selected rows it is
                // left untouched.
                lstIPAddressesList.Clear();
                // With five columns, Count − 2 is 3, so this loop covers indices 0 to 2, the three
                // dotted addresses.
                for (int index = 0; index < lvi.SubItems.Count - 2; index++)
                {
                    sipAddress = lvi.SubItems[index].Text.Split(new[] { '.' });
                    bipAddress = new byte[sipAddress.Length];
                    for (int byteIndex = 0; byteIndex < sipAddress.Length; byteIndex++)
                    {
                        bipAddress[byteIndex] = byte.Parse(sipAddress[byteIndex]);
                    }
                    ipInfo.Add(bipAddress);
                }
                // Index Count − 2 is the port column. Its text is stored as UTF-16, two bytes per
                // character, so "2537" becomes eight bytes; btnSelect_Click decodes it with the
                // same encoding.
                bplctag = System.Text.Encoding.Unicode.GetBytes(lvi.SubItems[lvi.SubItems.Count - 2].Text);
                ipInfo.Add(bplctag);
                ipAddressList.Add(ipInfo);
            }
            return ipAddressList;
        }

        /// <summary>
        /// enables or disables buttons according to selection in list view.
        /// </summary>
        private void EnableDisableButtons()
        {
            int selCnt = IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count;
            // Delete works on any non-empty selection.
            IPAddressMgrDialog.btnDelete.Enabled = (selCnt != 0);
            if (isMultipleIPAddressSelectable)
            {
                // Multi-select mode enables Select for one or more selected rows.
                IPAddressMgrDialog.btnSelect.Enabled = (selCnt != 0);
                return;
            }
            // Single mode needs exactly one selected row, which is why btnSelect_Click reads only
            // the first entry of the converted selection.
            IPAddressMgrDialog.btnSelect.Enabled = (selCnt == 1);
        }

        /// <summary>
        /// Writes IP address settings to configuration database.
        /// </summary>
        private void WriteIPAddressSettings()
        {
            IPAddressCDC ipAddressCDC = new IPAddressCDC();
            // Removes as many entries as were counted at load, then writes every current list-view
            // row as the replacement set.
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.RemoveIPAddressBrowserSettings(ipAddressCount);
            int rowCount = IPAddressMgrDialog.lstIPAddressList.Items.Count;
            // This local is separate from the field of the same name; the rows written come from
            // the list view, not from the caller's browser info.
            IPAddressBrowser ipAddressBrowserInfo;
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                ipAddressBrowserInfo = new IPAddressBrowser();
                ipAddressBrowserInfo.IPAddress = IPAddressMgrDialog.lstIPAddressList.Items[rowIndex].SubItems[0].Text;
                ipAddressBrowserInfo.strSubnetMask = IPAddressMgrDialog.lstIPAddressList.Items[rowIndex].SubItems[1].Text;
                ipAddressBrowserInfo.strDefaultGateWay = IPAddressMgrDialog.lstIPAddressList.Items[rowIndex].SubItems[2].Text;
                // Convert.ToInt32 needs numeric port text and throws otherwise.
                ipAddressBrowserInfo.PortNo = Convert.ToInt32(IPAddressMgrDialog.lstIPAddressList.Items[rowIndex].SubItems[3].Text);
                ipAddressBrowserInfo.strComment = IPAddressMgrDialog.lstIPAddressList.Items[rowIndex].SubItems[4].Text;
                ipAddressCDC.IPAddressBrowserInfo.Add(ipAddressBrowserInfo);
            }
            WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.WriteIPAddressBrowserSettings(ipAddressCDC);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Perform validation, update list.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>        
        private void ipDefaultGateway_Leave(object sender, EventArgs e)
        {
            // The row is updated only when a row is selected, the gateway passes its blank check
            // and the text actually differs. The selection test comes first, so no validation box
            // appears when nothing is selected.
            if ((IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count > 0) && (ValidateIPAddressControls(eCheckScope.DEFAULT_GATEWAY)
                   && (!IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[2].Text.Equals(IPAddressMgrDialog.ipDefaultGateway.Text))))
            {
                isModified = true;
                IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[2].Text =
                    IPAddressMgrDialog.ipDefaultGateway.Text;
            }
            IPAddressMgrDialog.lstIPAddressList.Refresh();
        }

        /// <summary>
        /// Perform validation, update list.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void ipSubnetMask_Leave(object sender, EventArgs e)
        {
            // Follows the same pattern as the gateway handler; SUBNET_MASK scope checks both for
            // blanks and for a valid mask before column 1 is changed.
            if ((IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count > 0) && (ValidateIPAddressControls(eCheckScope.SUBNET_MASK)
                   && (!IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[1].Text.Equals(IPAddressMgrDialog.ipSubnetMask.Text))))
            {
                isModified = true;
                IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[1].Text =
                    IPAddressMgrDialog.ipSubnetMask.Text;
            }
            IPAddressMgrDialog.lstIPAddressList.Refresh();
        }

        /// <summary>
        /// Perform validation, update list.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void InputPortNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // The port is copied to column 3 without validation; WriteIPAddressSettings and
                // Select convert it to an int later.
                if ((IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count > 0)
                   && (!IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[3].Text.Equals(IPAddressMgrDialog.inputPortNumber.Text)))
                {
                    isModified = true;
                    IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[3].Text =
                        IPAddressMgrDialog.inputPortNumber.Text;
                }
                IPAddressMgrDialog.lstIPAddressList.Refresh();
            }
            
            // Catching All Types of Exceptions and Logging
            catch (Exception ex)
            {
                // Any exception here is logged rather than shown to the user.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            
        }

        /// <summary>
        /// Gets the comment from Input textbox
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void txtComment_Leave(object sender, EventArgs e)
        {
            try
            {
                // The comment goes into column 4 unchecked, and only a real change marks the list
                // as modified.
                if (IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count > 0 && !IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[4].Text.Equals(IPAddressMgrDialog.txtComment.Text))
                {
                    isModified = true;
                    IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[4].Text = IPAddressMgrDialog.txtComment.Text;
                }
                IPAddressMgrDialog.lstIPAddressList.Refresh();
            }
            
            // Catching All Types of Exceptions and Logging
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            
        }

        /// <summary>
        /// Perform validation, update list.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void ipIPAddress_Leave(object sender, EventArgs e)
        {
            // IP_ADDRESS scope runs the blank check and the duplicate check against the list
            // before column 0 is changed.
            if ((IPAddressMgrDialog.lstIPAddressList.SelectedItems.Count > 0) && (ValidateIPAddressControls(eCheckScope.IP_ADDRESS)
                   && (!IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[0].Text.Equals(IPAddressMgrDialog.ipIPAddress.Text))))
            {
                isModified = true;
                IPAddressMgrDialog.lstIPAddressList.SelectedItems[0].SubItems[0].Text =
                    IPAddressMgrDialog.ipIPAddress.Text;
            }
        }

        /// <summary>
        /// Update dialog controls. 
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void lstIPAddressList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row fills the edit fields, in multi-select mode as well.
                if (IPAddressMgrDialog.lstIPAddressList.SelectedIndices.Count > 0)
                {
                    // One four-byte buffer is reused for all three addresses, each parsed from its
                    // column's dotted text.
                    byte[] ipAddress = new byte[4];
                    ListViewItem item = IPAddressMgrDialog.lstIPAddressList.SelectedItems[0];
                    Helper.GetAddressBytesFromString(item.SubItems[0].Text, out ipAddress[0], out ipAddress[1], out ipAddress[2], out ipAddress[3]);
                    IPAddressMgrDialog.ipIPAddress.SetAddressBytes(ipAddress);
                    Helper.GetAddressBytesFromString(item.SubItems[1].Text, out ipAddress[0], out ipAddress[1], out ipAddress[2], out ipAddress[3]);
                    IPAddressMgrDialog.ipSubnetMask.SetAddressBytes(ipAddress);
                    Helper.GetAddressBytesFromString(item.SubItems[2].Text, out ipAddress[0], out ipAddress[1], out ipAddress[2], out ipAddress[3]);
                    IPAddressMgrDialog.ipDefaultGateway.SetAddressBytes(ipAddress);
                    IPAddressMgrDialog.inputPortNumber.Text = item.SubItems[3].Text;
                    IPAddressMgrDialog.txtComment.Text = item.SubItems[4].Text;
                }
                else if (IPAddressMgrDialog.lstIPAddressList.SelectedIndices.Count == 0)
                {
                    ClearControlsValue();
                }
                // The button states are recomputed on every selection change, whichever branch
                // ran.
                EnableDisableButtons();

            }
            
            // Catching All Types of Exceptions and Logging
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update dialog controls. 
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void lstIPAddressList_GotFocus(object sender, EventArgs e)
        {
            // Values typed into the fields are wiped if the list gains focus while nothing is
            // selected.
            if (IPAddressMgrDialog.lstIPAddressList.SelectedIndices.Count == 0)
            {
                ClearControlsValue();
            }
        }

        /// <summary>
        /// Clears the IPAddress controls
        /// </summary>
        private void ClearControlsValue()
        {
            // A new byte array is all zeros, so each address field is set to four zero bytes.
            byte[] ipAddress = new byte[4];
            IPAddressMgrDialog.ipIPAddress.SetAddressBytes(ipAddress);
            IPAddressMgrDialog.ipSubnetMask.SetAddressBytes(ipAddress);
            IPAddressMgrDialog.ipDefaultGateway.SetAddressBytes(ipAddress);
            // The port resets to 2537 and the comment to empty text.
            IPAddressMgrDialog.inputPortNumber.Value = 2537;
            IPAddressMgrDialog.txtComment.Text = string.Empty;
        }

        /// <summary>
        /// Perform validation, write IPAddress list to database, closes dialog .
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                (WindOINV3.Common.EthernetCheckUtility.EthernetErrorType Type, string Message) result =
                    WindOINV3.Common.EthernetCheckUtility.IsValidForAllIpSetting(this.IPAddressMgrDialog.ipIPAddress.Text,
                    this.IPAddressMgrDialog.ipSubnetMask.Text,
                    this.IPAddressMgrDialog.ipDefaultGateway.Text);

                string message =
                    WindOINV3.Common.EthernetCheckUtility.CreateIPErrorMessage(result.Type, result.Message, false);

                if (result.Type != WindOINV3.Common.EthernetCheckUtility.EthernetErrorType.No_Error)
                {
                    MessageBox.Show(message, this.msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WindOINV3.Common.EthernetCheckUtility.SetErrorControlForIPError(result.Type,
                        this.IPAddressMgrDialog.ipIPAddress,
                        this.IPAddressMgrDialog.ipSubnetMask,
                        this.IPAddressMgrDialog.ipDefaultGateway);
                    return;
                }
                // The selected rows are converted only after that check passes.
                // ValidateIPAddressList may drop duplicates or rows over the limit from this list,
                // and it may save pending edits.
                List<List<byte[]>> ipAddressList = GetSelectedIPAddresses();
                ValidateIPAddressList(ipAddressList);

                if (isMultipleIPAddressSelectable)
                {
                    // Each remaining entry is appended to the caller's browser list, with element
                    // 3 decoded from UTF-16 and converted to an int for both port fields. If every
                    // row was dropped, nothing is appended, but the dialog still closes.
                    foreach (List<byte[]> ipInfo in ipAddressList)
                    {
                        var addi = new IPAddressBrowser();
                        addi.IPAddress = Helper.GetAddressStringFromBytes(ipInfo[0]);
                        addi.Set_IPAddress = addi.IPAddress;
                        addi.strSubnetMask = Helper.GetAddressStringFromBytes(ipInfo[1]);
                        addi.strDefaultGateWay = Helper.GetAddressStringFromBytes(ipInfo[2]);
                        addi.MaintenancePortNumber = Convert.ToInt32(System.Text.Encoding.Unicode.GetString(ipInfo[3]));
                        addi.PortNo = Convert.ToInt32(System.Text.Encoding.Unicode.GetString(ipInfo[3]));
                        ipAddressBrowserInfo.Add(addi);
                    }
                }
                else
                {
                    // Select is enabled only for exactly one row in single mode, so entry 0 holds
                    // that row's four arrays; they are copied into the list emptied by
                    // GetSelectedIPAddresses.
                    foreach (byte[] ipInfo in ipAddressList[0])
                    {
                        lstIPAddressesList.Add(ipInfo);
                    }
                }
                // Close ends ShowDialog, so the constructor returns after this call.
                IPAddressMgrDialog.Close();
            }

            // Catching All Types of Exceptions and Logging
            catch (Exception ex)
            {
                // A parse or conversion failure while reading the rows lands here; it is logged,
                // and the dialog stays open because Close was not reached.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            
        }

        /// <summary>
        /// Perform validation, add IP address to list, clear controls.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A passing row is built from the edit fields in column order and marks the list
                // as modified; on failure, the validation message has already been shown.
                if (ValidationForAdd())
                {
                    ListViewItem lvi = new ListViewItem(IPAddressMgrDialog.ipIPAddress.Text);
                    lvi.SubItems.Add(IPAddressMgrDialog.ipSubnetMask.Text);
                    lvi.SubItems.Add(IPAddressMgrDialog.ipDefaultGateway.Text);
                    lvi.SubItems.Add(IPAddressMgrDialog.inputPortNumber.Text);
                    lvi.SubItems.Add(IPAddressMgrDialog.txtComment.Text);
                    IPAddressMgrDialog.lstIPAddressList.Items.Add(lvi);
                    isModified = true;
                }
                // Deselect
                IPAddressMgrDialog.lstIPAddressList.SelectedItems.Clear();
                IPAddressMgrDialog.lstIPAddressList.Refresh();
                // The selection was cleared whether or not a row was added, so Delete and Select
                // end up disabled here.
                EnableDisableButtons();
            }
            
            // Catching All Types of Exceptions and Logging
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Delete selected item, clear controls.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Every selected row is removed, and each removal marks the list as modified. Nothing
            // is written until Close or Select gets OK at the save prompt.
            foreach (ListViewItem lvi in IPAddressMgrDialog.lstIPAddressList.SelectedItems)
            {
                IPAddressMgrDialog.lstIPAddressList.Items.Remove(lvi);
                isModified = true;
            }
            IPAddressMgrDialog.lstIPAddressList.Refresh();
            EnableDisableButtons();
        }

        /// <summary>
        /// Closes Dialog.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EvengtArgs</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Unsaved changes trigger a single prompt: OK writes all rows, Cancel discards them,
            // and the dialog closes in both cases.
            if (isModified)
            {
                if (MessageBox.Show(updateWarningMsg, msgTitle,
                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    WriteIPAddressSettings();
                }
            }
            IPAddressMgrDialog.Close();
        }
        #endregion
    }
}
