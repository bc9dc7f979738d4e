/*
 * Runs a modal dialog for adding or editing one target IP address entry and, on OK, writes that
 * entry into the IPAddressCDC list passed in by the caller. The constructor stores the caller's
 * data, ListView and mode, then Init builds the dialog, reads the first Ethernet interface's
 * addresses and maintenance port from the project settings, fills the controls for the mode, sets
 * enable states, wires events and blocks in ShowDialog. The two Ethernet-settings modes show a
 * panel for changing the target's IP address, subnet mask, gateway and port. The two
 * monitor-settings modes hide that panel and keep only the target address and maintenance port. OK
 * runs a chain of checks that stops at the first failure with a message box: blanks, duplicates in
 * the ListView, a combined address check against the project interface, and port clashes. Only
 * when all pass is the entry added, or replaces the one at the selected index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Holds the per-dialog state for one add or edit session. All work, including the modal
    /// ShowDialog, happens inside the constructor, so the instance is finished by the time the
    /// constructor returns.
    /// </summary>
    internal class TargetIPAddressSettingsDlgHandler
    {
        #region Variables

        /// <summary>
        /// Created by the dialog factory in Init and used by every other method. It stays null
        /// until Init runs.
        /// </summary>
        TargetIPAddressSettingsDialog targetIPAddressSettingsDialog = null;

        /// <summary>
        /// Byte arrays describing the entry being edited: [0] target address bytes, [1] maintenance
        /// port as UTF-16 text bytes, [2] to [4] IP, subnet and gateway bytes, and [5] port number
        /// as UTF-16 text bytes. In the Ethernet edit path, [1] and [5] are read even when the list
        /// is null.
        /// </summary>
        List<byte[]> lstIPAddresses;

        /// <summary>
        /// Receives the new or edited entry on OK. The constructor stores the caller's reference,
        /// so additions and replacements are seen by the caller.
        /// </summary>
        IPAddressCDC ipAddressCDC;

        /// <summary>
        /// Caller's list of registered targets. It supplies the selected row index for edits and is
        /// the list searched by the duplicate-address checks.
        /// </summary>
        ListView lstTargetList;

        /// <summary>
        /// Index into ipAddressCDC.IPAddressBrowserInfo of the entry being edited. It stays -1 for
        /// add modes and is set from the ListView's first selected row by the edit initialisers
        /// before EnableDisableButtons and btnOK_Click read it.
        /// </summary>
        int selectedIndex = -1;

        /// <summary>
        /// Mode chosen by the caller. It selects the initialiser in Init, whether the
        /// change-settings panel is used, which duplicate checks run, and whether OK adds or
        /// replaces.
        /// </summary>
        TargetIPAddressSettingsState invokedFromDialog;

        /// <summary>
        /// Address bytes taken from the project's first Ethernet interface by
        /// SetIPAddressWithProjectSettings. They stay null if no such interface exists.
        /// </summary>
        byte[] bytesIPAddress;
        byte[] bytesSubnetMask;
        byte[] bytesDefaultGateway;
        /// <summary>
        /// Maintenance port of the same Ethernet interface. It seeds both port inputs in the add
        /// paths and stays 0 when no Ethernet interface is found.
        /// </summary>
        int maintenancePortNumber;

        #endregion

        #region Properties

        public TargetIPAddressSettingsDialog TargetIPAddressSettingsDialog
        {
            get { return targetIPAddressSettingsDialog; }
            set { targetIPAddressSettingsDialog = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The ref parameter is only read and its reference stored, so null arguments leave the
        /// matching field at its default. Init runs last because it reads all of these fields and
        /// then blocks in ShowDialog until the user closes the dialog.
        /// </summary>
        public TargetIPAddressSettingsDlgHandler(List<byte[]> lstIPAddressesByte, ref IPAddressCDC objIPAddressCDC
            , ListView lstTargetListTemp, TargetIPAddressSettingsState isAddorEdit)
        {
            if (lstIPAddressesByte != null)
            {
                lstIPAddresses = lstIPAddressesByte;
            }

            if (objIPAddressCDC != null)
            {
                ipAddressCDC = objIPAddressCDC;
            }

            if (lstTargetListTemp != null)
            {
                lstTargetList = lstTargetListTemp;
            }

            invokedFromDialog = isAddorEdit;
            Init();
        }

        #endregion
        #region Methods

        #region Initialize

        /// <summary>
        /// Initializes the Target IP Address Settings Dialog.
        /// </summary>
        private void Init()
        {
            // The factory produces the dialog selected by its DialogType property, so the type
            // must be set immediately before CreateDialog; the result is cast to the concrete
            // dialog class.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TargetIPAddressSettingsDialog;
            TargetIPAddressSettingsDialog = (TargetIPAddressSettingsDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(TargetIPAddressSettingsDialog);
            // Must run before the switch, because InitAddressAndPort and
            // InitAddressesFromCommSettigs read the byte arrays and port this fills in.
            SetIPAddressWithProjectSettings();

            // Ethernet modes keep the change-settings panel and adjust a label for some languages.
            // Monitor modes hide the panel. The edit variants then overwrite the defaults with the
            // selected entry's values.
            switch (invokedFromDialog)
            {
                case TargetIPAddressSettingsState.FromEthSettingDialogAdd:
                    AdjustPostion();
                    InitAddressesFromCommSettigs();
                    break;
                case TargetIPAddressSettingsState.FromEthSettingDialogEdit:
                    AdjustPostion();
                    InitAddressesFromSelectedList();
                    break;
                case TargetIPAddressSettingsState.FromMonitorSettingDialogAdd:
                    InitAddressAndPort();
                    break;
                case TargetIPAddressSettingsState.FromMonitorSettingDialogEdit:
                    InitAddressAndPort();
                    SetSelectedAddressAndPort();
                    break;
            }

            // Runs after the initialisers because the Ethernet edit branch reads selectedIndex,
            // which InitAddressesFromSelectedList sets.
            EnableDisableButtons();
            // Events are wired only after the controls are filled, so setting Checked and address
            // values during setup does not trigger the handlers.
            SubscribeEvents();
            // Modal call. It returns only after btnOK_Click or btnCancel_Click closes the dialog,
            // or the user closes it another way.
            TargetIPAddressSettingsDialog.ShowDialog();
        }

        /// <summary>
        /// Adjusts the position of the label.
        /// </summary>
        private void AdjustPostion()
        {
            // Only these two UI languages get a custom location and width for lblLine1. For every
            // other language the designer layout is left unchanged.
            if (WindLDROptionsData.Instance.SelectedLanguage == WindLDR.Globals.Enums.Languages.FrenchFrance.ToString())
            {
                TargetIPAddressSettingsDialog.lblLine1.Location = new System.Drawing.Point(229, 15);
                TargetIPAddressSettingsDialog.lblLine1.Width = 238;
            }
            else if (WindLDROptionsData.Instance.SelectedLanguage == WindLDR.Globals.Enums.Languages.TraditionalChineseTaiwan.ToString())
            {
                TargetIPAddressSettingsDialog.lblLine1.Location = new System.Drawing.Point(209, 15);
                TargetIPAddressSettingsDialog.lblLine1.Width = 258;
            }
        }

        #endregion

        #region Enable/Disable Buttons

        /// <summary>
        /// Enable and disable check box options checks
        /// </summary>
        private void EnableDisableButtons()
        {
            // Sets the initial radio and check-box state. Only the two Ethernet modes are handled
            // here, because in monitor modes these controls sit on the hidden panel.
            if (invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogAdd)
            {
                // A new Ethernet entry starts with the communication-settings option and every
                // change box cleared, so all change inputs start disabled.
                TargetIPAddressSettingsDialog.rdUseCommunication.Checked = true;
                TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked = false;
                TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked = false;
                TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked = false;
                TargetIPAddressSettingsDialog.chkChangePortNumber.Checked = false;
                EnableDisableIPRadioButtons();
            }
            else if (invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogEdit)
            {
                // Selects each radio button from the stored IpSetting of the edited entry, using
                // the index set earlier by InitAddressesFromSelectedList.
                TargetIPAddressSettingsDialog.rdUseCommunication.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IpSetting == IPSettingMethod.UseCommunicationSettingValue;
                TargetIPAddressSettingsDialog.rdUseSetting.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IpSetting == IPSettingMethod.UseThisSettingValue;
                // The change boxes are restored only when the entry used its own setting values.
                // Otherwise they keep their designer state and are disabled by
                // EnableDisableIPRadioButtons.
                if (TargetIPAddressSettingsDialog.rdUseSetting.Checked)
                {
                    TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IsChangeIPAddress;
                    TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IsChangeSubnetMask;
                    TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IsChangeDefaultGateway;
                    TargetIPAddressSettingsDialog.chkChangePortNumber.Checked = ipAddressCDC.IPAddressBrowserInfo[selectedIndex].IsChangePortNumber;
                }
                EnableDisableIPRadioButtons();
            }
        }

        /// <summary>
        /// Enable/Disable Change Network SettingsBrowser group
        /// </summary>
        private void EnableDisableChangeNetWorkSettings()
        {
            // Each input is enabled only when "use this setting" is selected and its own box is
            // checked. For example, with rdUseSetting checked and chkChangeSubnetMask clear,
            // ipSubNetMask is disabled while the others follow their boxes.
            bool checkedValue = TargetIPAddressSettingsDialog.rdUseSetting.Checked;
            TargetIPAddressSettingsDialog.ipAddress.Enabled = checkedValue && TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked;
            TargetIPAddressSettingsDialog.ipSubNetMask.Enabled = checkedValue && TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked;
            TargetIPAddressSettingsDialog.ipDefaultGateway.Enabled = checkedValue && TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked;
            TargetIPAddressSettingsDialog.inputPortNumber.Enabled = checkedValue && TargetIPAddressSettingsDialog.chkChangePortNumber.Checked;
        }

        /// <summary>
        /// Enable/Disable Network Setting Method option selection
        /// </summary>
        private void EnableDisableIPRadioButtons()
        {
            // The four change boxes and lblComm are enabled only while "use this setting" is
            // selected. The input enable states are then recomputed so they stay consistent with
            // the boxes.
            bool checkedValue = TargetIPAddressSettingsDialog.rdUseSetting.Checked;
            TargetIPAddressSettingsDialog.chkChangeIPAddress.Enabled = checkedValue;
            TargetIPAddressSettingsDialog.chkChangeSubnetMask.Enabled = checkedValue;
            TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Enabled = checkedValue;
            TargetIPAddressSettingsDialog.chkChangePortNumber.Enabled = checkedValue;
            TargetIPAddressSettingsDialog.lblComm.Enabled = checkedValue;

            EnableDisableChangeNetWorkSettings();
        }

        #endregion

        #region Initialize Controls

        /// <summary>
        /// Initializes both IP and Port Address from communication settings.
        /// </summary>
        private void InitAddressAndPort()
        {
            // Monitor modes seed the target address and maintenance port from the project's
            // Ethernet interface. In the edit mode, SetSelectedAddressAndPort then overwrites
            // them.
            TargetIPAddressSettingsDialog.ipTargetIPAddress.SetAddressBytes(bytesIPAddress);
            TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Value = maintenancePortNumber;

            // Hides and disables the change-settings panel and shrinks the dialog, so only the
            // target address and maintenance port remain visible.
            targetIPAddressSettingsDialog.setpanel.Visible = false;
            targetIPAddressSettingsDialog.setpanel.Enabled = false;
            targetIPAddressSettingsDialog.Size = new System.Drawing.Size(331, 140);
        }

        /// <summary>
        /// Sets an Address and a Port for Target IpAddress dialog box.
        /// </summary>
        private void SetSelectedAddressAndPort()
        {
            // Takes the first selected ListView row as the index to replace on OK. With no
            // selection, selectedIndex stays at its previous value.
            if (lstTargetList.SelectedIndices.Count > 0)
            {
                selectedIndex = lstTargetList.SelectedIndices[0];
            }

            if (lstIPAddresses != null)
            {
                TargetIPAddressSettingsDialog.ipTargetIPAddress.SetAddressBytes(lstIPAddresses[0]);
                // The maintenance port is stored as UTF-16 text bytes, so it is decoded and
                // assigned through Text rather than Value.
                TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Text = System.Text.Encoding.Unicode.GetString(lstIPAddresses[1]);
            }

        }

        /// <summary>
        /// Initializes the addresses from communication settings.
        /// </summary>
        private void InitAddressesFromCommSettigs()
        {
            // For a new Ethernet entry, both the target and the "set" IP address start from the
            // project's address. The subnet and gateway also come from the project.
            TargetIPAddressSettingsDialog.ipTargetIPAddress.SetAddressBytes(bytesIPAddress);
            SetValuesToIPAddressControls(bytesIPAddress, bytesSubnetMask, bytesDefaultGateway);
            TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Value = maintenancePortNumber;
            // Both port inputs start at the project's maintenance port number.
            TargetIPAddressSettingsDialog.inputPortNumber.Value = maintenancePortNumber;
        }

        /// <summary>
        /// Sets addresses from selected items to Target IpAddress controls.
        /// </summary>
        private void InitAddressesFromSelectedList()
        {
            // Unlike SetSelectedAddressAndPort, this resets selectedIndex to -1 when nothing is
            // selected. EnableDisableButtons and btnOK_Click then use that value directly as a
            // list index.
            if (lstTargetList.SelectedIndices.Count > 0)
            {
                selectedIndex = lstTargetList.SelectedIndices[0];
            }
            else
            {
                selectedIndex = -1;
            }

            if (lstIPAddresses != null)
            {
                TargetIPAddressSettingsDialog.ipTargetIPAddress.SetAddressBytes(lstIPAddresses[0]);
                // Elements 2 to 4 of the caller's list hold the IP, subnet and gateway bytes of
                // the edited entry.
                SetValuesToIPAddressControls(lstIPAddresses[2], lstIPAddresses[3], lstIPAddresses[4]);
            }

            // Elements 1 and 5 hold the two port numbers as UTF-16 text bytes, decoded into the
            // inputs' Text.
            TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Text = System.Text.Encoding.Unicode.GetString(lstIPAddresses[1]);
            TargetIPAddressSettingsDialog.inputPortNumber.Text = System.Text.Encoding.Unicode.GetString(lstIPAddresses[5]);
        }

        /// <summary>
        /// Sets communication address, subnet mask and default gateway to the controls in target ip settings dialog
        /// </summary>
        private void SetValuesToIPAddressControls(byte[] ipAddress, byte[] subnetMask, byte[] defaultGateway)
        {
            // Fills the three change-settings address controls in a fixed order: IP address,
            // subnet mask, default gateway.
            TargetIPAddressSettingsDialog.ipAddress.SetAddressBytes(ipAddress);
            TargetIPAddressSettingsDialog.ipSubNetMask.SetAddressBytes(subnetMask);
            TargetIPAddressSettingsDialog.ipDefaultGateway.SetAddressBytes(defaultGateway);
        }

        #endregion

        #region IP Address

        /// <summary>
        /// Sets the default settings for IPAddress
        /// </summary>
        private void SetIPAddressWithProjectSettings()
        {
            // This instance is used only for its runtime type in the comparison below.
            EthernetInterfaceCDC objEthernetInterfaceCDC = new EthernetInterfaceCDC();
            for (int i = 0; i < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Exact type equality, so subclasses of EthernetInterfaceCDC are not matched here.
                // The loop stops at the first match, so only the first Ethernet interface is used.
                if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == objEthernetInterfaceCDC.GetType())
                {
                    // The stored addresses are converted by Helper.GetAddressFromNetworkbyte
                    // before being kept as byte arrays for the address controls.
                    bytesIPAddress = Helper.GetAddressFromNetworkbyte(
                        ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).IPAddress);
                    bytesSubnetMask = Helper.GetAddressFromNetworkbyte(
                       ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SubNetMask);
                    bytesDefaultGateway = Helper.GetAddressFromNetworkbyte(
                       ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).DefaultGateway);
                    maintenancePortNumber =
                        ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.
                        CommunicationInterface.InterfaceBaseCDC[i]).MaintenancePortNumber;
                    break;
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Subscribe the control events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Typing in the target address drives the mirroring in ipTargetIPAddress_FieldChanged.
            TargetIPAddressSettingsDialog.ipTargetIPAddress.FieldChangedEvent += new EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipTargetIPAddress_FieldChanged);
            // Both radio buttons share one handler, so either change recomputes all enable states.
            TargetIPAddressSettingsDialog.rdUseCommunication.CheckedChanged += new EventHandler(RdIPSettingMethod_CheckedChanged);
            TargetIPAddressSettingsDialog.rdUseSetting.CheckedChanged += new EventHandler(RdIPSettingMethod_CheckedChanged);
            TargetIPAddressSettingsDialog.chkChangeIPAddress.CheckedChanged += new EventHandler(chkIPAddress_CheckedChanged);
            TargetIPAddressSettingsDialog.chkChangeSubnetMask.CheckedChanged += new EventHandler(chkSubnetMask_CheckedChanged);
            TargetIPAddressSettingsDialog.chkChangeDefaultGateway.CheckedChanged += new EventHandler(chkDefaultGateway_CheckedChanged);
            TargetIPAddressSettingsDialog.chkChangePortNumber.CheckedChanged += new EventHandler(chkPortNumber_CheckedChanged);
            // Both port inputs share one Leave handler, which refills an empty input.
            TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Leave += new EventHandler(PortNumber_Leave);
            TargetIPAddressSettingsDialog.inputPortNumber.Leave += new EventHandler(PortNumber_Leave);
            TargetIPAddressSettingsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            TargetIPAddressSettingsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        #endregion

        #region Invalid checks

        /// <summary>
        /// Method that checks for all error conditions of Target Ip settings dialog when OK button is clicked.
        /// </summary>
        private bool ValidateAddress()
        {
            // The subnet mask bytes are read once, before any check runs. The subnet-validity
            // check below uses this snapshot.
            byte[] subnetMask = new byte[4];
            subnetMask = TargetIPAddressSettingsDialog.ipSubNetMask.GetAddressBytes();
            bool isAddIPAddress = false;
            // Despite its name, this flag is true while validation has passed and false after any
            // failure. Every later step tests it, so the first failure shows its message and skips
            // the remaining checks.
            bool isValidationFailed = true;

            // Add modes pass true to the duplicate checks, edit modes false. The value is
            // forwarded to Helper.IsIPAddressAlreadyRegistered.
            if (invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogAdd || invokedFromDialog == TargetIPAddressSettingsState.FromMonitorSettingDialogAdd)
            {
                isAddIPAddress = true;
            }
            // Target-address checks run first, then the combined check against the project
            // interface. Each runs only if the previous one passed.
            isValidationFailed = ValidateTargetIPAddress(isAddIPAddress);
            if (isValidationFailed)
            {
                isValidationFailed = IsValidIPCombineWithProjectSettings();
            }
            if (isValidationFailed)
            {
                // The remaining checks cover only the change-settings panel, so they run only in
                // Ethernet modes and only when "use this setting" is selected.
                if (invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogAdd || invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogEdit)
                {
                    if (isValidationFailed && TargetIPAddressSettingsDialog.rdUseSetting.Checked)
                    {
                        // Blank checks go in the fixed order IP address, subnet mask, default
                        // gateway, each only if its change box is checked. The IP check passes
                        // true to CheckForBlankAddresses while the subnet and gateway checks pass
                        // false.
                        if (TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked && Helper.CheckForBlankAddresses(TargetIPAddressSettingsDialog.ipAddress.Text.Split('.'), true))
                        {
                            TargetIPAddressSettingsDialog.ipAddress.Focus();
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            isValidationFailed = false;
                        }
                        else if (isValidationFailed && TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked && Helper.CheckForBlankAddresses(TargetIPAddressSettingsDialog.ipSubNetMask.Text.Split('.'), false))
                        {
                            TargetIPAddressSettingsDialog.ipSubNetMask.Focus();
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            isValidationFailed = false;
                        }
                        else if (isValidationFailed && TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked && Helper.CheckForBlankAddresses(TargetIPAddressSettingsDialog.ipDefaultGateway.Text.Split('.'), false))
                        {
                            TargetIPAddressSettingsDialog.ipDefaultGateway.Focus();
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            isValidationFailed = false;
                        }
                        else if (isValidationFailed && TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked && Helper.ValidateSubNetMask(subnetMask))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_SUBETMASK_ERR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            TargetIPAddressSettingsDialog.ipSubNetMask.Focus();
                            isValidationFailed = false;
                        }
                        else
                        {
                            // The new IP address is searched in the ListView with both flag values
                            // passed to IsIPAddressAlreadyRegistered, and either match rejects it
                            // with the address substituted into the warning text.
                            if (isValidationFailed && TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked && (Helper.IsIPAddressAlreadyRegistered(TargetIPAddressSettingsDialog.ipAddress.Text, lstTargetList, true, isAddIPAddress) || Helper.IsIPAddressAlreadyRegistered(TargetIPAddressSettingsDialog.ipAddress.Text, lstTargetList, false, isAddIPAddress)))
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_ALREADY_REGISTERED_50").Replace("{0}", TargetIPAddressSettingsDialog.ipAddress.Text),
                                    XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                TargetIPAddressSettingsDialog.ipAddress.Focus();
                                isValidationFailed = false;
                            }

                            // The port check runs last and only when the port change box is
                            // checked. ErrorCheckForInvalidPortNumber returns true on failure,
                            // hence the negation; focus moves to the port input whether or not it
                            // fails.
                            if (isValidationFailed && TargetIPAddressSettingsDialog.chkChangePortNumber.Checked)
                            {
                                isValidationFailed = !ErrorCheckForInvalidPortNumber();
                                TargetIPAddressSettingsDialog.inputPortNumber.Focus();
                            }
                        }
                    }
                }
            }

            // True only when every applicable check passed. btnOK_Click saves the entry only in
            // that case.
            return isValidationFailed;
        }

        /// <summary>
        /// Is valid IP & Port combine with prject setting.
        /// </summary>
        private bool IsValidIPCombineWithProjectSettings()
        {
            bool isSuccess = true;
            // Finds the project interface of the common type. When it is not found (-1), the check
            // is skipped and true is returned.
            int indexOfInterface =
                    Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.CommonInterface);
            // Applies only when "use this setting" is selected with at least one of the IP, subnet
            // or gateway boxes checked, and the project interface's DHCP setting is E_AUTO.
            if (TargetIPAddressSettingsDialog.rdUseSetting.Checked && (TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked
                || TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked || TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked)
                && indexOfInterface != -1 && ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfInterface]).DHCPSetting == eDHCPSetting.E_AUTO)
            {
                var isUseLineGateway = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfInterface]).IsUseLineGateWay == eCheckState.E_CHECKED;
                var communicationIPAddress = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfInterface]).IPAddress;
                var communicationSubnetMask = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfInterface]).SubNetMask;
                var communicationDefaultGateway = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfInterface]).DefaultGateway;

                // Builds the effective setting from the dialog's values for checked boxes and the
                // project's values for the rest. For example, with only the IP box checked, the
                // dialog IP is checked together with the project subnet.
                var settingIP = TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked ? TargetIPAddressSettingsDialog.ipAddress.Text : EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(communicationIPAddress));
                var settingSubnet = TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked ? TargetIPAddressSettingsDialog.ipSubNetMask.Text : EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(communicationSubnetMask));

                // If the gateway box is clear, the project gateway is used only when the
                // interface's line-gateway option is checked. Otherwise an empty string is passed
                // as the gateway.
                var settingGateway = TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked
                ? TargetIPAddressSettingsDialog.ipDefaultGateway.Text
                : (isUseLineGateway
                    ? EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(communicationDefaultGateway))
                    : string.Empty);

                // The utility returns an error type and the offending address. The message is
                // built before the test, but it is shown only when the type is not None.
                var (errorType, errorIP) = EthernetCheckUtility.IsValidForAllIpSetting(settingIP, settingSubnet, settingGateway);
                var errorMessage = EthernetCheckUtility.CreateIPErrorMessage(errorType, errorIP, false);

                if (errorType != EthernetCheckUtility.EthernetErrorType.None)
                {
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TargetIPAddressSettingsDialog.btnOK.Focus();
                }

                // Returns true only when the combined check reported no error.
                isSuccess = errorType == EthernetCheckUtility.EthernetErrorType.None;
            }

            return isSuccess;

        }

        /// <summary>
        /// Method that check for port number validations.
        /// </summary>
        private bool ErrorCheckForInvalidPortNumber()
        {
            bool isValidationFail = false;
            // Collects every port the project already assigns, plus the dialog's port, then flags
            // reserved values and duplicates. The TabIndex values only affect the ordering of the
            // flagged list.
            List<AssignedPortNumber> assignedPortNumberList = new List<AssignedPortNumber>();

            // The dialog's own port goes in first with tab 0, so any project port equal to it
            // counts as a duplicate.
            assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                portNumber: TargetIPAddressSettingsDialog.inputPortNumber.Value, index: -1,
                owner: AssignedPortNumber.PortOwner.MonitorSetting));
            // Adds UDP ports of the protocol interfaces and returns the first Ethernet interface,
            // whose web-server flags and port are read below.
            EthernetInterfaceCDC ethernetProtocol = AddPortNoOfEthernetProtocolToList(assignedPortNumberList);

            for (int i = 0; i < WNVManager.Default.projectSettingCDC.LstCommunicationDriver.Count; i++)
            {
                // Only drivers whose Protocol string is exactly "Modbus TCP Server" contribute
                // their host port.
                if (WNVManager.Default.projectSettingCDC.LstCommunicationDriver[i].Protocol == "Modbus TCP Server")
                {
                    assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 1,
                        portNumber: WNVManager.Default.projectSettingCDC.LstCommunicationDriver[i].HostPortExtensionCDC
                            .PortNo, index: i, owner: AssignedPortNumber.PortOwner.MonitorSetting));
                }
            }

            // The web-server port counts only when either the custom or the forbid web-server flag
            // is checked.
            if (ethernetProtocol.CustomWebServerFunctionCommunication == eCheckState.E_CHECKED
                || ethernetProtocol.ForbidWebServerFunctionCommunication == eCheckState.E_CHECKED)
            {
                assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 3, portNumber: ethernetProtocol.PortNo,
                    index: -1, owner: AssignedPortNumber.PortOwner.MonitorSetting));
            }

            if (WNVManager.Default.projectSettingCDC.FTPServerCDC.EnableFunction == eCheckState.E_CHECKED)
            {
                assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 4,
                    portNumber: WNVManager.Default.projectSettingCDC.FTPServerCDC.PortNo, index: -1,
                    owner: AssignedPortNumber.PortOwner.MonitorSetting));
            }

            // An entry is flagged if its port equals one of the listed fixed values, or if the
            // port occurs more than once in the list. For example, a dialog port of 502 and a
            // Modbus server port of 502 give a count of 2, so both entries are flagged.
            List<AssignedPortNumber> invalidPortNumbers =
                (from invalidPortNumber in assignedPortNumberList
                 where invalidPortNumber.PortNumber == 2538 || invalidPortNumber.PortNumber == 2101 || invalidPortNumber.PortNumber == 2539 || invalidPortNumber.PortNumber == 2540 || invalidPortNumber.PortNumber == 2541 || invalidPortNumber.PortNumber == 44818
                       || assignedPortNumberList.Count(portNo => portNo.PortNumber == invalidPortNumber.PortNumber) > 1
                 orderby invalidPortNumber.TabIndex
                 select invalidPortNumber).ToList();

            // Any flagged entry shows one generic invalid-port message and returns true, meaning
            // the check failed.
            if (invalidPortNumbers != null && invalidPortNumbers.Count > 0)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_INVALID_PORT_NO_50"), "WindO/I-NV4",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                isValidationFail = true;
            }

            return isValidationFail;
        }

        /// <summary>
        /// Method for add Ehernet protocol port number to validation list.
        /// </summary>
        /// <param name="assignedPortNumberList">List of assigned port number  to associate controllers</param>
        private EthernetInterfaceCDC AddPortNoOfEthernetProtocolToList(List<AssignedPortNumber> assignedPortNumberList)
        {
            // Walks all interfaces once. The first EthernetInterfaceCDC found (checked with is, so
            // subclasses match) is remembered and returned; it is null if there is none.
            EthernetInterfaceCDC ethernetProtocol = null;
            for (int i = 0; i < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                if (ethernetProtocol == null
                    && WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                        i] is EthernetInterfaceCDC)
                {
                    ethernetProtocol = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i];
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol1InterfaceCDC)
                {
                    // Each of the seven protocol interface types contributes its UDP port only
                    // when its operation mode is E_UDP. The entries use tab 0 and the interface's
                    // list index.
                    if (((EthernetProtocol1InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol1InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol2InterfaceCDC)
                {
                    if (((EthernetProtocol2InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol2InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol3InterfaceCDC)
                {
                    if (((EthernetProtocol3InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol3InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol4InterfaceCDC)
                {
                    if (((EthernetProtocol4InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol4InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol5InterfaceCDC)
                {
                    if (((EthernetProtocol5InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol5InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol6InterfaceCDC)
                {
                    if (((EthernetProtocol6InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol6InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
                else if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[
                            i] is EthernetProtocol7InterfaceCDC)
                {
                    if (((EthernetProtocol7InterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).OperationMode == eOperationModeType.E_UDP)
                    {
                        assignedPortNumberList.Add(new AssignedPortNumber(tabIndex: 0,
                            portNumber: ((EthernetProtocol7InterfaceCDC)WNVManager.Default.projectSettingCDC.
                                CommunicationInterface.InterfaceBaseCDC[i]).PortNoUDP, index: i,
                            owner: AssignedPortNumber.PortOwner.MonitorSetting));
                    }
                }
            }

            return ethernetProtocol;
        }
        /// <summary>
        /// Validates the target ip address for invalid conditions.
        /// </summary>
        private bool ValidateTargetIPAddress(bool isAddIPAddress)
        {
            bool isValidationFailed = true;
            // The target address is tested for blanks first. A blank address stops the check
            // before any duplicate search.
            if (Helper.CheckForBlankAddresses(TargetIPAddressSettingsDialog.ipTargetIPAddress.Text.Split('.'), true))
            {
                TargetIPAddressSettingsDialog.ipTargetIPAddress.Focus();
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50"),
                    XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                isValidationFailed = false;
            }
            else if (((invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogAdd
                || invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogEdit) &&
                (Helper.IsIPAddressAlreadyRegistered(TargetIPAddressSettingsDialog.ipTargetIPAddress.Text,
                lstTargetList, false, isAddIPAddress) || Helper.IsIPAddressAlreadyRegistered(
                TargetIPAddressSettingsDialog.ipTargetIPAddress.Text, lstTargetList, true, isAddIPAddress)) ||
                ((invokedFromDialog == TargetIPAddressSettingsState.FromMonitorSettingDialogAdd ||
                invokedFromDialog == TargetIPAddressSettingsState.FromMonitorSettingDialogEdit)
                && Helper.IsIPAddressAlreadyRegistered(TargetIPAddressSettingsDialog.ipTargetIPAddress.Text,
                lstTargetList, false, isAddIPAddress))))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_ALREADY_REGISTERED_50")
                    .Replace("{0}", TargetIPAddressSettingsDialog.ipTargetIPAddress.Text),
                    XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes to OK rather than the address field after a duplicate warning.
                TargetIPAddressSettingsDialog.btnOK.Focus();
                isValidationFailed = false;
            }


            return isValidationFailed;
        }

        /// <summary>
        /// Port Number leave event.
        /// </summary>
        private void PortNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not an integer input, ip is null and the resulting exception is
                // caught and logged below.
                DevComponents.Editors.IntegerInput ip = sender as DevComponents.Editors.IntegerInput;
                if (string.IsNullOrEmpty(ip.Text))
                {
                    // An emptied port input is reset to this fixed value when it loses focus, so
                    // the OK handler never reads an empty port.
                    ip.Value = 2537;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        #endregion

        #region Custom Events

        /// <summary>
        /// ;RdIPSettingMethod control checked changed event.
        /// </summary>
        private void RdIPSettingMethod_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputes all enable states whenever either radio button changes.
                EnableDisableIPRadioButtons();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// chkChangeIPAddress  check changed event.
        /// </summary>
        private void chkIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each change box enables its input from its own Checked state alone. The
                // rdUseSetting condition is covered because the boxes are disabled while the
                // communication option is selected.
                var chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                TargetIPAddressSettingsDialog.ipAddress.Enabled = chk.Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// chkChangeSubnetMask  check changed event.
        /// </summary>
        private void chkSubnetMask_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                TargetIPAddressSettingsDialog.ipSubNetMask.Enabled = chk.Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// chkChangeDefaultGateway  check changed event.
        /// </summary>
        private void chkDefaultGateway_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                TargetIPAddressSettingsDialog.ipDefaultGateway.Enabled = chk.Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// chkChangePortNumber  check changed event.
        /// </summary>
        private void chkPortNumber_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                TargetIPAddressSettingsDialog.inputPortNumber.Enabled = chk.Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// IP Address field changed event.
        /// </summary>
        private void ipTargetIPAddress_FieldChanged(object sender, GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs e)
        {
            try
            {
                // The change box is enabled only while "use this setting" is selected. While it
                // stays unchecked, every edit of the target address is copied into the "set" IP
                // address, so that field follows the target until the user opts to change it.
                if (TargetIPAddressSettingsDialog.chkChangeIPAddress.Enabled &&
                       !TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked)
                {
                    byte[] ips = TargetIPAddressSettingsDialog.ipTargetIPAddress.GetAddressBytes();
                    TargetIPAddressSettingsDialog.ipAddress.SetAddressBytes(ips);
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Saves the entry only after ValidateAddress passes. On any failure the dialog stays open
        /// for correction, and exceptions are logged rather than shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateAddress())
                {
                    IPAddressBrowser objIPAddressBrowserInfo = new IPAddressBrowser();
                    // Addresses are stored in the padded text form from Helper.GetPaddedIPAddress,
                    // and then Helper.SetStringIPAddressToLong fills in their numeric forms.
                    objIPAddressBrowserInfo.IPAddress = Helper.GetPaddedIPAddress(TargetIPAddressSettingsDialog.ipTargetIPAddress.Text);
                    objIPAddressBrowserInfo.MaintenancePortNumber = TargetIPAddressSettingsDialog.inputMaintenancePortNumber.Value;
                    objIPAddressBrowserInfo.IpSetting = TargetIPAddressSettingsDialog.rdUseCommunication.Checked ? IPSettingMethod.UseCommunicationSettingValue : IPSettingMethod.UseThisSettingValue;
                    // The change flags are stored as false whenever the communication option is
                    // selected, even if a box was left checked.
                    objIPAddressBrowserInfo.IsChangeIPAddress = TargetIPAddressSettingsDialog.rdUseSetting.Checked && TargetIPAddressSettingsDialog.chkChangeIPAddress.Checked;
                    objIPAddressBrowserInfo.IsChangeSubnetMask = TargetIPAddressSettingsDialog.rdUseSetting.Checked && TargetIPAddressSettingsDialog.chkChangeSubnetMask.Checked;
                    objIPAddressBrowserInfo.IsChangeDefaultGateway = TargetIPAddressSettingsDialog.rdUseSetting.Checked && TargetIPAddressSettingsDialog.chkChangeDefaultGateway.Checked;
                    objIPAddressBrowserInfo.IsChangePortNumber = TargetIPAddressSettingsDialog.rdUseSetting.Checked && TargetIPAddressSettingsDialog.chkChangePortNumber.Checked;
                    // The change-panel address and port values are stored even when their change
                    // flags are false.
                    objIPAddressBrowserInfo.Set_IPAddress = Helper.GetPaddedIPAddress(TargetIPAddressSettingsDialog.ipAddress.Text);
                    objIPAddressBrowserInfo.strSubnetMask = Helper.GetPaddedIPAddress(TargetIPAddressSettingsDialog.ipSubNetMask.Text);
                    objIPAddressBrowserInfo.strDefaultGateWay = Helper.GetPaddedIPAddress(TargetIPAddressSettingsDialog.ipDefaultGateway.Text);
                    objIPAddressBrowserInfo.PortNo = TargetIPAddressSettingsDialog.inputPortNumber.Value;
                    Helper.SetStringIPAddressToLong(objIPAddressBrowserInfo);

                    // Add modes append a new entry. Edit modes replace the entry at selectedIndex,
                    // which the edit initialisers set from the ListView selection.
                    if (invokedFromDialog == TargetIPAddressSettingsState.FromEthSettingDialogAdd ||
                        invokedFromDialog == TargetIPAddressSettingsState.FromMonitorSettingDialogAdd)
                    {
                        ipAddressCDC.IPAddressBrowserInfo.Add(objIPAddressBrowserInfo);
                    }
                    else
                    {
                        ipAddressCDC.IPAddressBrowserInfo[selectedIndex] = objIPAddressBrowserInfo;
                    }
                    // Setting DialogResult to OK before Close is what returns OK from ShowDialog
                    // in Init.
                    TargetIPAddressSettingsDialog.DialogResult = DialogResult.OK;
                    TargetIPAddressSettingsDialog.Close();
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves ipAddressCDC untouched and makes ShowDialog return Cancel.
            TargetIPAddressSettingsDialog.DialogResult = DialogResult.Cancel;
            TargetIPAddressSettingsDialog.Close();
        }

    }
}
