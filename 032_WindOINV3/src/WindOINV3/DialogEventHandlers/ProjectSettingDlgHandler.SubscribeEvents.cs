/*
 * Connects the project-settings dialog's controls to the handler methods of this partial class so
 * that user actions reach the settings logic. Most controls live on the dialog, but some belong to
 * objects held by this handler: the memory-card, email, SNTP, open-network and sub-host tab pages,
 * the temporary editors used over the network grid, the tag-file group and the total-flow config
 * object. Several handlers are shared by more than one control, so those handlers receive the
 * raising control as sender. Font-setting subscriptions are handed off to
 * SubscribeFontSettingsEvents, and the Wi-Fi, MQTT and EtherNet/IP wiring depends on the current
 * OI type's capabilities as read at the moment of the call. Every referenced control and page must
 * already exist before SubscribeEvents runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using Point = System.Drawing.Point;

#pragma warning disable 612
#pragma warning disable 618

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : Common.CommonInterface.IDialogDestroy
    {
        /// <summary>
        /// Each line adds a delegate with +=, so a second call would attach every handler again and
        /// each event would run it twice. This should run once per dialog instance. A null control
        /// or page field throws at its line, and no subscription after that line is made.
        /// </summary>
        void SubscribeEvents()
        {
            // Confirm and cancel are wired to separate handlers (btnCancel at the end of this
            // block), so the two exit paths share no code through this wiring.
            projectSettingDialog.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // Each option checkbox gets its own CheckedChanged handler, which runs whenever its
            // Checked state flips, whether the user clicked it or code set it.
            projectSettingDialog.chkAutoOFF.CheckedChanged += new System.EventHandler(this.chkAutoOFF_CheckedChanged);
            projectSettingDialog.chkHavleBrightness.CheckedChanged += new System.EventHandler(this.chkHavleBrightness_CheckedChanged);
            projectSettingDialog.chkTouchSound.CheckedChanged += new System.EventHandler(this.chkTouchSound_CheckedChanged);
            // The beep and sound-file options share one handler, so it runs for events from either
            // button and sees the raising one as sender.
            projectSettingDialog.rdbBeepSound.CheckedChanged += new System.EventHandler(this.rdbSoundType_CheckedChanged);
            projectSettingDialog.rdbSoundFile.CheckedChanged += new System.EventHandler(this.rdbSoundType_CheckedChanged);
            // Leave runs once when focus exits the sound ID box, not on every intermediate value
            // while the user is typing.
            projectSettingDialog.ipSoundID.Leave += new System.EventHandler(this.ipSoundID_Leave);
            // The sound ID button is wired separately from the Leave handler above, so picking an
            // ID with the button and typing one reach the settings through different methods.
            projectSettingDialog.btnSoundID.Click += new System.EventHandler(this.btnSoundID_Click);
            projectSettingDialog.chkLogoPicture.CheckedChanged += new System.EventHandler(this.ChkLogoPicture_StateChanged);
            // Logo picture import and export use separate click handlers, next to the checkbox
            // handler on the line above.
            projectSettingDialog.btnStartPicImport.Click += new System.EventHandler(this.BtnLogoPictureImport_Click);
            projectSettingDialog.btnStartPicExport.Click += new System.EventHandler(this.BtnLogoPictureExport_Click);
            projectSettingDialog.chkControlByDevice.CheckedChanged += new System.EventHandler(this.chkControlByDevice_CheckedChanged);
            projectSettingDialog.chkUseSystemArea.CheckedChanged += new System.EventHandler(this.chkUseSystemArea_CheckedChanged);
            projectSettingDialog.chkWriteValueFixPeriod.CheckedChanged += new System.EventHandler(this.chkWriteValueFixPeriod_CheckedChanged);
            projectSettingDialog.chkDisableSwitch.CheckedChanged += new System.EventHandler(this.chkDisableSwitch_CheckedChanged);
            projectSettingDialog.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            //Internal Device Configure
            projectSettingDialog.lstInterfaceCofigList.SelectedIndexChanged += new System.EventHandler(lstInterfaceCofigList_SelectedIndexChanged);
            // MouseMove is added alongside the list's SelectedIndexChanged, so this handler runs
            // repeatedly while the pointer moves over the interface list, even if the selection
            // does not change.
            projectSettingDialog.lstInterfaceCofigList.MouseMove += new System.Windows.Forms.MouseEventHandler(lstInterfaceCofigList_MouseMove);
            // Each serial communication combo (protocol, baud rate, data bits, stop bit, flow
            // control, interface, parity) has its own SelectedIndexChanged handler.
            projectSettingDialog.cmbProtocol.SelectedIndexChanged += new System.EventHandler(cmbProtocol_SelectedIndexChanged);
            projectSettingDialog.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(cmbBaudRate_SelectedIndexChanged);
            projectSettingDialog.cmbDataBits.SelectedIndexChanged += new System.EventHandler(cmbDataBits_SelectedIndexChanged);
            projectSettingDialog.cmbStopBit.SelectedIndexChanged += new System.EventHandler(cmbStopBit_SelectedIndexChanged);
            projectSettingDialog.cmbFlowControl.SelectedIndexChanged += new System.EventHandler(cmbFlowControl_SelectedIndexChanged);
            projectSettingDialog.cmbSerialInterface.SelectedIndexChanged += new System.EventHandler(cmbSerialInterface_SelectedIndexChanged);
            projectSettingDialog.cmbParityBit.SelectedIndexChanged += new System.EventHandler(cmbParityBit_SelectedIndexChanged);
            // The IP address controls raise FieldChangedEvent with FieldChangedEventArgs, which is
            // why these subscriptions use the generic EventHandler<T> instead of plain
            // EventHandler.
            projectSettingDialog.ipAddress.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipAddress_FieldChangedEvent);
            projectSettingDialog.ipSubnetMast.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipSubnetMast_FieldChangedEvent);
            projectSettingDialog.ipDefaultGateway.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipDefaultGateway_FieldChangedEvent);
            projectSettingDialog.ipAlternateDNSServer.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipAlternateDNSServer_FieldChangedEvent);
            projectSettingDialog.ipPreferredDNSServer.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipPreferredDNSServer_FieldChangedEvent);

            // The maintenance port box reacts on ValueChanged, so every committed value change
            // reaches the handler, not only the value present when focus leaves.
            projectSettingDialog.inputMaintenancePortNumber.ValueChanged += new System.EventHandler(inputMaintenancePortNumber_ValueChanged);
            projectSettingDialog.chkForbidMaintenence.CheckedChanged += new System.EventHandler(this.chkForbidMaintenence_CheckedChanged);
            // The default button has its own click handler, separate from the per-field handlers
            // above.
            projectSettingDialog.btnDefault.Click += new System.EventHandler(btnDefault_Click);
            //UDP/IP Host参数
            projectSettingDialog.rdIPAddressAuto.CheckedChanged += new System.EventHandler(rdUseIPAddress_CheckedChanged);
            // The automatic and fixed IP address options share rdUseIPAddress_CheckedChanged, so a
            // switch between them reaches the same code whichever button raises the event.
            projectSettingDialog.rdUseIPAddress.CheckedChanged += new System.EventHandler(rdUseIPAddress_CheckedChanged);
            // The DNS pair follows the same pattern with rdUseDNS_CheckedChanged.
            projectSettingDialog.rdDNSIPAddressAuto.CheckedChanged += new System.EventHandler(rdUseDNS_CheckedChanged);
            projectSettingDialog.rdUseDNSIPAddress.CheckedChanged += new System.EventHandler(rdUseDNS_CheckedChanged);
            projectSettingDialog.checkboxGateway.CheckedChanged += new System.EventHandler(checkBoxGateway_CheckedChanged);
            // The operation mode combo has its own handler, separate from the protocol and serial
            // combos wired above.
            projectSettingDialog.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(cmbOperationMode_SelectedIndexChanged);
            // The target IP/port change feature gets a checkbox, a button, two port boxes, an
            // address control and a text box, each with its own handler.
            projectSettingDialog.chkTargetChangeIPPort.CheckedChanged += new System.EventHandler(chkTargetChangeIPPort_CheckedChanged);
            projectSettingDialog.btnTargetChangeIPPort.Click += new System.EventHandler(btnTargetChangeIPPort_Click);
            projectSettingDialog.ipTargetPortNo.ValueChanged += new System.EventHandler(ipTargetPortNo_ValueChanged);
            projectSettingDialog.ipMicroOIPortNo.ValueChanged += new System.EventHandler(ipMicroOIPortNo_ValueChanged);
            projectSettingDialog.ipAddressTarget.FieldChangedEvent += new System.EventHandler<GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs>(ipAddressTarget_FieldChangedEvent);
            // txtTargetChangeIPPort gets both TextChanged and Leave: TextChanged runs on each
            // edit, and Leave runs once when the user moves away. Typing "12" and tabbing out
            // gives two TextChanged calls and one Leave.
            projectSettingDialog.txtTargetChangeIPPort.TextChanged += new System.EventHandler(txtTargetChangeIPPort_TextChanged);
            projectSettingDialog.txtTargetChangeIPPort.Leave += new System.EventHandler(txtTargetChangeIPPort_Leave);

            // The screen and time inputs use only Leave, so their handlers see the final value
            // once focus exits, not each keystroke.
            projectSettingDialog.ipDefaultScreen.Leave += new System.EventHandler(ipDefaultScreen_Leave);
            projectSettingDialog.ipStartTime.Leave += new System.EventHandler(ipStartTime_Leave);
            projectSettingDialog.ipTime.Leave += new System.EventHandler(ipTime_Leave);
            projectSettingDialog.ipTime2.Leave += new System.EventHandler(ipTime2_Leave);
            projectSettingDialog.ipTime3.Leave += new System.EventHandler(ipTime3_Leave);
            projectSettingDialog.ipExecPeriodCntrlFn.Leave += new System.EventHandler(ipExecPeriodCntrlFn_Leave);
            // The default and changed connection-speed options share
            // rdConnectSpeedDefault_CheckedChanged.
            projectSettingDialog.rdConnectSpeedDefault.CheckedChanged += new System.EventHandler(rdConnectSpeedDefault_CheckedChanged);
            projectSettingDialog.rdConnectSpeedChanged.CheckedChanged += new System.EventHandler(rdConnectSpeedDefault_CheckedChanged);
            // The transmission wait, timeout and retry-cycle boxes each get both Leave and
            // ValueChanged. Changing the timeout twice and tabbing away calls
            // ipTimeOut_ValueChanged twice and ipTimeOut_Leave once.
            projectSettingDialog.ipTransmissionWait.Leave += new System.EventHandler(ipTransmissionWait_Leave);
            projectSettingDialog.ipTransmissionWait.ValueChanged += new System.EventHandler(ipTransmissionWait_ValueChanged);
            projectSettingDialog.ipTimeOut.Leave += new System.EventHandler(ipTimeOut_Leave);
            projectSettingDialog.ipTimeOut.ValueChanged += new System.EventHandler(ipTimeOut_ValueChanged);
            projectSettingDialog.ipRetryCycles.Leave += new System.EventHandler(ipRetryCycles_Leave);
            projectSettingDialog.ipRetryCycles.ValueChanged += new System.EventHandler(ipRetryCycles_ValueChanged);
            // The retry-cycle combo and the 32-bit selector use SelectedValueChanged rather than
            // SelectedIndexChanged.
            projectSettingDialog.cbRetryCycles.SelectedValueChanged += new System.EventHandler(cbRetryCycles_SelectedValueChanged);
            projectSettingDialog.ip32bit.SelectedValueChanged += new System.EventHandler(ip32bit_SelectedValueChanged);
            projectSettingDialog.chkParameter4.CheckedChanged += new System.EventHandler(this.chkParameter4__CheckedChanged);
            // chkEnablePassThrough also gets VisibleChanged, so its handler runs when the box is
            // shown or hidden, not only when it is toggled.
            projectSettingDialog.chkEnablePassThrough.CheckedChanged += new System.EventHandler(this.chkEnablePassThrough_CheckedChanged);
            projectSettingDialog.chkEnablePassThrough.VisibleChanged += new System.EventHandler(this.chkEnablePassThrough_VisibleChanged);
            // Each of the three parameter boxes gets ValueChanged, Leave and KeyPress. KeyPress
            // runs before the typed character is applied, so its handler can set
            // KeyPressEventArgs.Handled to stop that character from being entered.
            projectSettingDialog.ndParameter1.ValueChanged += new System.EventHandler(this.ndParameter1_ValueChanged);
            projectSettingDialog.ndParameter1.Leave += new System.EventHandler(ndParameter1_Leave);
            projectSettingDialog.ndParameter1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndParameter1_KeyPress);
            projectSettingDialog.ndParameter2.ValueChanged += new System.EventHandler(this.ndParameter2_ValueChanged);
            projectSettingDialog.ndParameter2.Leave += new System.EventHandler(ndParameter2_Leave);
            projectSettingDialog.ndParameter2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndParameter2_KeyPress);
            projectSettingDialog.ndParameter3.ValueChanged += new System.EventHandler(this.ndParameter3_ValueChanged);
            projectSettingDialog.ndParameter3.Leave += new System.EventHandler(ndParameter3_Leave);
            projectSettingDialog.ndParameter3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndParameter3_KeyPress);
            // Each communication-error option has its own CheckedChanged handler.
            projectSettingDialog.chkIgnoreCommunication.CheckedChanged += new System.EventHandler(this.chkIgnoreCommunication_CheckedChanged);
            projectSettingDialog.chkDisplayErrorMsg.CheckedChanged += new System.EventHandler(this.chkDisplayErrorMsg_CheckedChanged);
            projectSettingDialog.chkMonitoringError.CheckedChanged += new System.EventHandler(this.chkMonitoringError_CheckedChanged);
            projectSettingDialog.chkAutoRetry.CheckedChanged += new System.EventHandler(this.chkAutoRetry_CheckedChanged);

            // The batch monitor device has a picker button and a text box, and both lead to the
            // same setting through separate handlers.
            projectSettingDialog.btnBatchMonitorDevice.Click += new System.EventHandler(this.btnBatchMonitorDevice_Click);
            projectSettingDialog.txtBatchMonitorDevice.TextChanged += new System.EventHandler(this.txtBatchMonitorDevice_TextChanged);
            // The monitored-station count box gets ValueChanged, TextChanged and Leave, so
            // handlers run for committed values, for raw text edits and on focus exit.
            projectSettingDialog.ipNoMonitoredStation.ValueChanged += new System.EventHandler(this.ipNoMonitoredStation_ValueChanged);
            projectSettingDialog.ipNoMonitoredStation.TextChanged += new System.EventHandler(this.ipNoMonitoredStation_TextChanged);
            projectSettingDialog.ipNoMonitoredStation.Leave += new System.EventHandler(this.ipNoMonitoredStation_Leave);
            // The status device pairs a button with a text box in the same way as the batch
            // monitor device above.
            projectSettingDialog.btnStatusDevice.Click += new System.EventHandler(this.btnStatusDevice_Click);
            projectSettingDialog.txtStatusDevice.TextChanged += new System.EventHandler(this.txtStatusDevice_TextChanged);

            //EXTERNAL COMMUNICATION
            projectSettingDialog.btnCommDriverExtSetting.Click += new System.EventHandler(this.btnCommDriverExtSetting_Click);
            // Selecting an external communication entry, a manufacturer or a protocol each goes to
            // its own SelectedIndexChanged handler.
            projectSettingDialog.lstExternalCommunication.SelectedIndexChanged += new System.EventHandler(this.lstExternalCommunication_SelectedIndexChanged);
            projectSettingDialog.cmbManufacturer.SelectedIndexChanged += new System.EventHandler(this.cmbManufacturer_SelectedIndexChanged);
            projectSettingDialog.comboProtocol.SelectedIndexChanged += new System.EventHandler(this.comboProtocol_SelectedIndexChanged);

            // The network list grid sends selection, cell click, double-click, row enter and
            // leave, row and column state, and scroll events to separate handlers. When the
            // current row moves, RowLeave for the old row is raised before RowEnter for the new
            // one.
            projectSettingDialog.dgvNetworkList.SelectionChanged += new System.EventHandler(this.dgvNetworkList_SelectionChanged);
            projectSettingDialog.dgvNetworkList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetworkList_CellDoubleClick);
            projectSettingDialog.dgvNetworkList.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetworkList_RowLeave);
            projectSettingDialog.dgvNetworkList.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvNetworkList_RowStateChanged);
            projectSettingDialog.dgvNetworkList.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.dgvNetworkList_ColumnStateChanged);
            projectSettingDialog.dgvNetworkList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetworkList_RowEnter);
            projectSettingDialog.dgvNetworkList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetworkList_CellClick);
            projectSettingDialog.dgvNetworkList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvNetworkList_Scroll);
            // The host interface driver tab's Click event is wired to
            // tabCommunicationDriver_Click.
            this.projectSettingDialog.tabHostIFDriver.Click += new System.EventHandler(this.tabCommunicationDriver_Click);
            // tempTextBoxColExtDevName is a field of this handler, not a dialog control. Its own
            // LostFocus and the dialog's LostFocusEventForTextBoxColExtDevName both call the same
            // method, so that handler can be reached from either source.
            tempTextBoxColExtDevName.LostFocus += new System.EventHandler(tempTextBoxColExtDevName_LostFocus);
            this.projectSettingDialog.LostFocusEventForTextBoxColExtDevName += new System.EventHandler(tempTextBoxColExtDevName_LostFocus);
            // The device-name editor also reports each text edit, separately from its focus loss.
            tempTextBoxColExtDevName.TextChanged += new System.EventHandler(tempTextBoxColExtDevName_TextChanged);
            // The temporary communication combo used by the external device grid reports only
            // focus loss.
            tempExternalDeviceCommCmbBx.LostFocus += new System.EventHandler(this.tempExternalDeviceCommCmbBx_LostFocus);
            // The screen properties strip is a DevComponents TabStrip, so its event uses that
            // library's SelectedTabChangedEventHandler delegate.
            projectSettingDialog.tabScreenProperties.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabScreenProperties_SelectedTabChanged);

            //Lost Focus event for NumericUpDown Control 
            tempSlaveNoNumUpDwn.LostFocus += new System.EventHandler(tempSlaveNoNumUpDwn_LostFocus);
            // The IP address editor uses Leave, while the slave number and port number editors
            // around it use LostFocus.
            iPAddressBox.Leave += new System.EventHandler(iPAddressBox_Leave);
            tempPortNoNumUpDwn.LostFocus += new System.EventHandler(tempPortNoNumUpDwn_LostFocus);

            // The clear button and a double-click on the expansion settings list have their own
            // handlers.
            projectSettingDialog.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            projectSettingDialog.lstViewExpansionSettings.DoubleClick += new System.EventHandler(this.lstViewExpansionSettings_DoubleClick);

            // Event handlers for (.....) button.
            projectSettingDialog.btnDevice1.Click += new System.EventHandler(this.btnDevice1_Click);
            // Each device browse button has its own click handler, so each maps to one fixed
            // device field.
            projectSettingDialog.btnDevice2.Click += new System.EventHandler(this.btnDevice2_Click);
            projectSettingDialog.btnDevice3.Click += new System.EventHandler(this.btnDevice3_Click);
            projectSettingDialog.btnDevice4.Click += new System.EventHandler(this.btnDevice4_Click);

            // The user communication tab's Click, the grid's double-click and the grid's key
            // presses go to separate handlers.
            projectSettingDialog.tabUserCommunication.Click += new System.EventHandler(this.tabUserCommunication_Click);
            projectSettingDialog.grdUserCommunicationList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUserCommunicationList_CellDoubleClick);
            projectSettingDialog.grdUserCommunicationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdUserCommunicationList_KeyDown);

            // Browse and clear for the user communication file are separate handlers.
            projectSettingDialog.btnUserCommBrowse.Click += new System.EventHandler(this.btnUserCommBrowse_Click);
            projectSettingDialog.btnUserCommClear.Click += new System.EventHandler(this.btnUserCommClear_Click);

            // The command list and the data list each get DoubleClick and SelectedIndexChanged
            // handlers of their own.
            projectSettingDialog.listViewUserCommandList.DoubleClick += new System.EventHandler(this.listViewUserCommandList_DoubleClick);
            projectSettingDialog.listViewUserCommandList.SelectedIndexChanged += new System.EventHandler(this.listViewUserCommandList_SelectedIndexChanged);
            projectSettingDialog.listViewDataList.DoubleClick += new System.EventHandler(this.listViewDataList_DoubleClick);
            projectSettingDialog.listViewDataList.SelectedIndexChanged += new System.EventHandler(this.listViewDataList_SelectedIndexChanged);
            // Expanding a user command and copying a user protocol are separate actions, each with
            // its own handler.
            projectSettingDialog.btnExpendUserCommand.Click += new System.EventHandler(this.btnExpendUserCommand_Click);
            projectSettingDialog.btnCopyUserProtocol.Click += new System.EventHandler(this.btnCopyUserProtocol_Click);

            // The command-list buttons and the data-list buttons below share six handlers (add,
            // edit, copy, up, down, delete). Each handler therefore serves both lists and receives
            // the clicked button as sender.
            projectSettingDialog.btnUserCommandAdd.Click += new System.EventHandler(this.btnAdd_Click);
            projectSettingDialog.btnUserCommandEdit.Click += new System.EventHandler(this.btnEdit_Click);
            projectSettingDialog.btnUserCommandCopy.Click += new System.EventHandler(this.btnCopy_Click);
            projectSettingDialog.btnUserCommandUp.Click += new System.EventHandler(this.btnUp_Click);
            projectSettingDialog.btnUserCommandDown.Click += new System.EventHandler(this.btnDown_Click);
            projectSettingDialog.btnUserCommandDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // These data-list buttons reuse the same handlers attached to the command-list buttons
            // above.
            projectSettingDialog.btnUserDataAdd.Click += new System.EventHandler(this.btnAdd_Click);
            projectSettingDialog.btnUserDataEdit.Click += new System.EventHandler(this.btnEdit_Click);
            projectSettingDialog.btnUserDataCopy.Click += new System.EventHandler(this.btnCopy_Click);
            projectSettingDialog.btnUserDataUp.Click += new System.EventHandler(this.btnUp_Click);
            projectSettingDialog.btnUserDataDown.Click += new System.EventHandler(this.btnDown_Click);
            projectSettingDialog.btnUserDataDelete.Click += new System.EventHandler(this.btnDelete_Click);

            // txtInput, ipReceivingTimeOut and ipInchingInterval share EditControl_Leave. Only
            // txtInput also reports each text edit.
            projectSettingDialog.txtInput.Leave += new System.EventHandler(this.EditControl_Leave);
            projectSettingDialog.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            projectSettingDialog.ipReceivingTimeOut.Leave += new System.EventHandler(this.EditControl_Leave);
            projectSettingDialog.ipInchingInterval.Leave += new System.EventHandler(this.EditControl_Leave);
            
            // PLC Card
            MemoryCardTabTabPage.chkUseEraseFunction.CheckedChanged += new System.EventHandler(this.chkUseEraseFunction_CheckedChanged);
            // MemoryCardTabTabPage is held by this handler, so it must be created before this line
            // runs.
            MemoryCardTabTabPage.btnTriggerDevice.Click += new System.EventHandler(this.btnTriggerDevice_Click);
            // Each edit of the folder name raises TxtFolderName_TextChanged.
            MemoryCardTabTabPage.txtFolderName.TextChanged += new System.EventHandler(this.TxtFolderName_TextChanged);

            // move popup
            projectSettingDialog.chkOpenPopupWhenUSB.CheckedChanged += new System.EventHandler(
                this.chkOpenPopupWhenUSB_CheckedChanged);

            #region - GM-6P20 Change -
            // The sub-host tab has its own pair of station-number buttons: one for all stations,
            // one for each station.
            subHostTabControl.btnAllStationNo.Click += new System.EventHandler(this.btnAllStationNo_Click);
            subHostTabControl.btnEachStationNo.Click += new System.EventHandler(this.btnEachStationNo_Click);

            // This cmbProtocol belongs to subHostTabControl and uses SelectedValueChanged. The
            // dialog's own cmbProtocol wired earlier uses SelectedIndexChanged with a different
            // handler.
            subHostTabControl.cmbProtocol.SelectedValueChanged += new System.EventHandler(this.cmbProtocol_SelectedValueChanged);
            #endregion

            // Font Scale
            SubscribeFontSettingsEvents();

            //handle logic after receive message
            projectSettingDialog.chkHandleLogicOptions.CheckedChanged += new System.EventHandler(this.chkHandleLogicOptions_CheckedChanged);

            //function
            projectSettingDialog.chkUseSystemWebPage.CheckedChanged +=
                new System.EventHandler(chkUseSystemWebPage_CheckedChanged);
            // The system and custom web page options have separate handlers, unlike the radio
            // pairs above that share one.
            projectSettingDialog.chkUseCustomWebPage.CheckedChanged += 
                new System.EventHandler(chkUseCustomWebPage_CheckedChanged);
           

            // Each of the three remote-access modes (disabled, monitor only, control and monitor)
            // has its own CheckedChanged handler.
            projectSettingDialog.rbDisable.CheckedChanged +=
                new System.EventHandler(rbDisable_CheckedChanged);
            projectSettingDialog.rbRemoteMonitorOnly.CheckedChanged += 
                new System.EventHandler(rbEnableRemoteMonitor_CheckedChanged);
            projectSettingDialog.rbRemoteControlAndMonitor.CheckedChanged += 
                new System.EventHandler(rbRemoteControl_CheckedChanged);
            
            // The go-back-to-homepage option has its own handler, next to the screen and
            // coordinate inputs below.
            projectSettingDialog.chkGoBackToHomepage.CheckedChanged +=
                new System.EventHandler(chkGoBackToHomepage_CheckedChanged);

            // Value versus device-address selection has a handler per option, plus a button for
            // picking the device address.
            projectSettingDialog.rbValue.CheckedChanged +=
                new System.EventHandler(rbValue_CheckedChanged);
            projectSettingDialog.rbDeviceAddress.CheckedChanged +=
                new System.EventHandler(rbDeviceAddress_CheckedChanged);
            projectSettingDialog.btnDeviceAddress.Click += 
                new System.EventHandler(btnDeviceAddress_Click);

            // The screen number and coordinate boxes react on Leave, so they see the finished
            // entry.
            projectSettingDialog.ipScreenNo.Leave +=
                new System.EventHandler(ipScreenNo_Leave);
            projectSettingDialog.ipXCordinate.Leave +=
                new System.EventHandler(ipXCordinate_Leave);
            projectSettingDialog.ipYCordinate.Leave +=
                new System.EventHandler(ipXCordinate_Leave);

            // The FTP server area has an enable checkbox, a value or device-address choice, a
            // specify-target option, an address picker and a location text box.
            projectSettingDialog.chkenableFunction.CheckedChanged +=
                new System.EventHandler(chkenableFunction_CheckedChanged);
            projectSettingDialog.rbValueFtpServer.CheckedChanged += 
                new System.EventHandler(rbValueFtpServer_CheckedChanged);
            projectSettingDialog.rbDeviceAddressFtpServer.CheckedChanged += 
                new System.EventHandler(rbDeviceAddressFtpServer_CheckedChanged);
            projectSettingDialog.chkSpecifyTarget.CheckedChanged += 
                new System.EventHandler(chkSpecifyTarget_CheckedChanged);
            projectSettingDialog.btnDeviceAddressFtpServer.Click += 
                new System.EventHandler(btnDeviceAddressFtpServer_Click);
            // Each edit of the location text raises TxtLocation_TextChanged.
            projectSettingDialog.txtLocation.TextChanged += 
                new System.EventHandler(TxtLocation_TextChanged);


            //Email tab
            emailTabTabPage.btnTopDeviceAddress.Click += 
                new System.EventHandler(btnTopDeviceAddress_Click);
            // The copy-as-default button and checkbox on the email page have separate handlers.
            emailTabTabPage.btnCopyAsTheDefaultValue.Click +=
                new System.EventHandler(btnCopyAsTheDefaultValue_Click);
            // Each edit of the top device address raises its own TextChanged handler, apart from
            // the shared TextBox_TextChanged used below.
            emailTabTabPage.txtTopDeviceAddress.TextChanged +=
              new System.EventHandler(txtTopDeviceAddress_TextChanged);
            // Authentication and device-address-based settings on the email page are separate
            // checkbox handlers.
            emailTabTabPage.chkSettingByValueOfDeviceAddress.CheckedChanged +=
                new System.EventHandler(this.ChkSettingByValueOfDeviceAddress_CheckedChanged);

            emailTabTabPage.chkAuthentication.CheckedChanged +=
              new System.EventHandler(this.ChkAuthentication_CheckedChanged);

            emailTabTabPage.chkCopyAsTheDefaultValue.CheckedChanged +=
                new System.EventHandler(this.ChkCopyAsTheDefaultValue_CheckedChanged);

            // The sender address, sender name, account name and password boxes all share
            // TextBox_KeyDown, TextBox_KeyPress and TextBox_TextChanged. Typing one character
            // raises KeyDown, then KeyPress, then TextChanged if the character was not suppressed.
            emailTabTabPage.txtSenderEmailAddress.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            emailTabTabPage.txtSenderEmailAddress.TextChanged +=
                new System.EventHandler(this.TextBox_TextChanged);
            emailTabTabPage.txtSenderEmailAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);

            emailTabTabPage.txtSenderName.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            emailTabTabPage.txtSenderName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            emailTabTabPage.txtSenderName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            emailTabTabPage.txtAccountName.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            emailTabTabPage.txtAccountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            emailTabTabPage.txtAccountName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            emailTabTabPage.txtPassword.KeyDown +=
              new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            emailTabTabPage.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            emailTabTabPage.txtPassword.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // The email page also sends its own KeyDown and KeyPress to the shared text-box
            // handlers, so these handlers can receive the page itself as sender, not only a text
            // box.
            emailTabTabPage.KeyDown +=
            new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            emailTabTabPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);

            // The host name and IP address options share DisplayType_CheckedChanged.
            emailTabTabPage.rdoHostName.CheckedChanged += new System.EventHandler(this.DisplayType_CheckedChanged);
            emailTabTabPage.rdoIPAddress.CheckedChanged += new System.EventHandler(this.DisplayType_CheckedChanged);
            // The secure connection option has its own handler.
            emailTabTabPage.chkUseSecureConnection.CheckedChanged += new System.EventHandler(this.ChkUseSecureConnection_CheckedChanged);
            // TextBox_TextChanged serves email, SNTP and Wi-Fi text boxes alike, so any logic in
            // it applies to all of them.
            emailTabTabPage.txtHostName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // Cyclic Script
            projectSettingDialog.chkUseCyclicScript.CheckedChanged += new EventHandler(this.ChkUseCyclicScript_CheckedChanged);
            // The script ID is handled through its picker button, ValueChanged, and LostFocus on
            // the input.
            projectSettingDialog.btnScriptID.Click += new EventHandler(this.BtnScriptID_Click);
            projectSettingDialog.ipScriptID.ValueChanged += new EventHandler(this.IpScriptID_ValueChanged);
            projectSettingDialog.ipScriptID.LostFocus += new EventHandler(this.IntegerInputScriptID_LostFocus);

            // WLR 通信拡張モジュール
            this.projectSettingDialog.btnWLRExpansionModule.Click += new EventHandler(this.btnWLRExpansionModule_Click);

            // ver12.0.2
            // BACNET
            openNetworkTab.chkBACnet.CheckedChanged += this.chkBACnet_CheckedChanged;
            // These BACnet lines use method-group conversion instead of new EventHandler(...). The
            // result is the same delegate subscription.
            openNetworkTab.btnBACSetting.Click += this.btnBACSetting_Click;

            // SNTP Server
            sntpTab.chkHostName.CheckedChanged += new EventHandler(this.SNTPServer_CheckedChanged);
            // The SNTP host-name and IP-address options share SNTPServer_CheckedChanged.
            sntpTab.chkIPAddress.CheckedChanged += new EventHandler(this.SNTPServer_CheckedChanged);
            // The time zone, cycle and daylight-time controls each have their own handler.
            sntpTab.cboTimeZone.SelectedIndexChanged += new EventHandler(this.CboTimeZone_SelectedIndexChanged);
            sntpTab.chkCycle.CheckedChanged += new EventHandler(this.ChkCycle_CheckedChanged);
            sntpTab.chkDaylightTime.CheckedChanged += new EventHandler(this.ChkDaylightTime_CheckChanged);
            sntpTab.txtHostName.TextChanged += new EventHandler(this.TextBox_TextChanged);

            // Wi-Fi
            if ((CurrentOITypeHelper.Instance.CurrentOIType).IsSupportWifiUSB())
            {
                // The Wi-Fi controls are wired only if IsSupportWifiUSB() is true at the time of
                // this call. If the OI type later gains Wi-Fi support, these controls stay
                // unsubscribed until SubscribeEvents runs again.
                projectSettingDialog.wifiControlForUSBA.chkShowWifiPassword.CheckedChanged +=
                    new EventHandler(this.ChkShowWifiPassword_CheckedChanged);
                // The password and SSID boxes feed the shared TextBox_TextChanged.
                projectSettingDialog.wifiControlForUSBA.txtWifiPassword.TextChanged += new EventHandler(this.TextBox_TextChanged);
                projectSettingDialog.wifiControlForUSBA.txtWifiSSID.TextChanged += new EventHandler(this.TextBox_TextChanged);
                // The USB-B Wi-Fi control is wired exactly like the USB-A one, so both use the
                // same password-toggle and text handlers.
                projectSettingDialog.wifiControlForUSBB.chkShowWifiPassword.CheckedChanged +=
                    new EventHandler(this.ChkShowWifiPassword_CheckedChanged);
                projectSettingDialog.wifiControlForUSBB.txtWifiPassword.TextChanged += new EventHandler(this.TextBox_TextChanged);
                projectSettingDialog.wifiControlForUSBB.txtWifiSSID.TextChanged += new EventHandler(this.TextBox_TextChanged);
            }

            // MQTT
            if ((CurrentOITypeHelper.Instance.CurrentOIType).IsMQTTEnabled())
            {
                // The MQTT settings button is wired only when IsMQTTEnabled() holds at this point.
                openNetworkTab.btnMQTTSetting.Click += new EventHandler(this.btnMQTTSetting_Click);
            }

            //EIP
            if ((CurrentOITypeHelper.Instance.CurrentOIType).IsEtherNetIPEnabled())
            {
                // The EtherNet/IP checkbox and settings button are wired only when
                // IsEtherNetIPEnabled() is true at this point.
                openNetworkTab.chkEIP.CheckedChanged += new EventHandler(this.ChkEIP_CheckedChanged);
                openNetworkTab.btnEIPSetting.Click += new EventHandler(this.BtnEIPSetting_Click);
            }

            //SysConfigView
            tagFileGroup.selectTagFileBtn.Click += new EventHandler(this.selectTagFileBtn_Click);

            // This subscription is unconditional, so dravevioTotalFlowConfigApp must be non-null
            // for every OI type, or the call throws on this last line.
            dravevioTotalFlowConfigApp.configureButton.Click += new EventHandler(this.configureButton_Click);
        }

    }
}
