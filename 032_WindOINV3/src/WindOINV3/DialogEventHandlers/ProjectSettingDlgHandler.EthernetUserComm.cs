/*
 * Keeps the project settings dialog's controls in step with the settings they edit: web server
 * options, monitored station limits, the USB popup screen, the memory card folder name, and
 * Ethernet user communication protocols. For the Ethernet protocols,
 * InitEthernetUserCommunicationInterface fills objLocalEthernetProtocolInterface with seven
 * entries, and each handler finds its entry by looking up PROTOCOL_INDEX with the interface type
 * of the row selected in lstInterfaceCofigList. Control events write into that entry, and
 * UpdateControlsForEthernetProtocol123 reads it back into the controls. IsProtocolType guards
 * every PROTOCOL_INDEX lookup, so rows of other interface types never touch the list.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
	public partial class ProjectSettingDlgHandler : IDialogDestroy
	{
		/// <summary>
		/// Enables or disables the web server rows together: they are usable when either the custom
		/// or the system web page option is checked. Values are left as they are; only the enabled
		/// state changes.
		/// </summary>
		private void EnableDisableCommonSettings()
		{
			if (projectSettingDialog.chkUseCustomWebPage.Checked || projectSettingDialog.chkUseSystemWebPage.Checked)
			{
				projectSettingDialog.lblExcecuteInterface.Enabled = true;
				projectSettingDialog.lblPortNoWebServer.Enabled = true;
				projectSettingDialog.lblDefaultShowingPage.Enabled = true;
				projectSettingDialog.numExceutionInterface.Enabled = true;
				projectSettingDialog.numPortNO.Enabled = true;
				projectSettingDialog.cmbDefaultShowingPage.Enabled = true;
			}
			else
			{
				projectSettingDialog.lblExcecuteInterface.Enabled = false;
				projectSettingDialog.lblPortNoWebServer.Enabled = false;
				projectSettingDialog.lblDefaultShowingPage.Enabled = false;
				projectSettingDialog.numExceutionInterface.Enabled = false;
				projectSettingDialog.numPortNO.Enabled = false;
				projectSettingDialog.cmbDefaultShowingPage.Enabled = false;
			}
		}

		/// <summary>
		/// For 1:N drivers the upper limit is the inclusive slave range, so MinSlaveNo 1 and
		/// MaxSlaveNo 32 give 32; every other connection type allows exactly 1. Both change
		/// handlers are detached first, so applying MaxValue and the stored OccupiedDevices count
		/// does not run them. MaxValue is set before Value so the new bound is already in place.
		/// </summary>
		private void SetMonitoredStationIPMaxValues(int index)
		{
			projectSettingDialog.ipNoMonitoredStation.TextChanged -= ipNoMonitoredStation_TextChanged;
			projectSettingDialog.ipNoMonitoredStation.ValueChanged -= ipNoMonitoredStation_ValueChanged;
			projectSettingDialog.ipNoMonitoredStation.MaxValue = ((tempCommunicationDriverCDCList[index].HostIFDriverCommunicationType == eDriverConnectionType.E_1_N_COMMUNICATION) ? (tempCommunicationDriverCDCList[index].MaxSlaveNo - tempCommunicationDriverCDCList[index].MinSlaveNo + 1) : 1);
			projectSettingDialog.ipNoMonitoredStation.Value = (int)tempCommunicationDriverCDCList[index].OccupiedDevices;
			projectSettingDialog.ipNoMonitoredStation.ValueChanged += ipNoMonitoredStation_ValueChanged;
			projectSettingDialog.ipNoMonitoredStation.TextChanged += ipNoMonitoredStation_TextChanged;
			OnChangeStatusDevice(index);
		}

		/// <summary>
		/// Always updates the dependent controls. The check state is written only to the driver
		/// entry of the first selected row in lstExternalCommunication; with no selection, nothing
		/// is stored.
		/// </summary>
		private void chkMonitoringError_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableMonitoringCommunicationErrorControls(projectSettingDialog.chkMonitoringError.Checked);
			if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
			{
				tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].MonitorEachStationCheck = ((projectSettingDialog.chkMonitoringError.Checked != true) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
			}
		}

		/// <summary>
		/// Opens the tag/device selection dialog restricted to "WORD_RW" for the status device box.
		/// Any exception is logged and swallowed, so the dialog stays open.
		/// </summary>
		private void btnStatusDevice_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForInternal(projectSettingDialog.txtStatusDevice, "WORD_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Same pattern as the status device button, but it fills the batch monitor device box.
		/// </summary>
		private void btnBatchMonitorDevice_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForInternal(projectSettingDialog.txtBatchMonitorDevice, "WORD_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Mirrors chkMonitoringError_CheckedChanged: the controls always follow the check box, and
		/// the state is saved only when a row is selected.
		/// </summary>
		private void chkIgnoreCommunication_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisable1NErrorCheckControls(projectSettingDialog.chkIgnoreCommunication.Checked);
			if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
			{
				tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].ContinueCommunicationCheck = ((projectSettingDialog.chkIgnoreCommunication.Checked != true) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
			}
		}

		/// <summary>
		/// Reruns the grid selection handler with null arguments so the tab shows the current
		/// selection; that handler must therefore not rely on its sender or event args.
		/// </summary>
		private void tabUserCommunication_Click(object sender, EventArgs e)
		{
			try
			{
				GrdUserCommunicationList_SelectionChanged(null, null);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void cmbProtocol_SelectedValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fills the "each station" device box on the sub host tab through the same "WORD_RW"
		/// device dialog; errors are only logged.
		/// </summary>
		private void btnEachStationNo_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForInternal(subHostTabControl.txtEachStationNo, "WORD_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Same as the "each station" button, but for the "all stations" device box.
		/// </summary>
		private void btnAllStationNo_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForInternal(subHostTabControl.txtAllStationNo, "WORD_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void TxtFolderName_TextChanged(object sender, EventArgs e)
		{
			// Linux-series OI types reject a wider set of characters, and several of those entries
			// are character ranges rather than single characters.
			string fileNotValidChars = (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? "[ ]|[\"-$]|[&-*]|[/]|[.]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]" : "[ ]|[\"]|[']|[*]|[.]|[/]|[:]|[<]|[>]|[?]|[\\x5C]|[|]");
			(sender as TextBox).TextChanged -= TxtFolderName_TextChanged;
			// The handler is detached while the text is reformatted, because rewriting Text would
			// raise TextChanged again and re-enter this method.
			Helper.FormatLinuxFileName(sender as TextBox, fileNotValidChars);
			TextBox textBox = sender as TextBox;
			// Input that is only whitespace counts as blank, so the folder name box on the memory
			// card tab page is emptied.
			if (string.IsNullOrEmpty((sender as TextBox).Text.ToString().Trim()))
			{
				MemoryCardTabTabPage.txtFolderName.Text = string.Empty;
			}
			textBox.TextChanged += TxtFolderName_TextChanged;
		}

		private void chkOpenPopupWhenUSB_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisablePopupScreenWhenUSBControls(projectSettingDialog.chkOpenPopupWhenUSB.Checked);
		}

		/// <summary>
		/// Disabling first restores the defaults (screen 1 at 0,0), so a hidden popup setting
		/// cannot keep old values.
		/// </summary>
		private void EnableDisablePopupScreenWhenUSBControls(bool enable)
		{
			if (!enable)
			{
				projectSettingDialog.ipScreenNo.Value = 1;
				projectSettingDialog.ipXCordinate.Value = 0;
				projectSettingDialog.ipYCordinate.Value = 0;
			}
			projectSettingDialog.lblScreenNo.Enabled = enable;
			projectSettingDialog.ipScreenNo.Enabled = enable;
			projectSettingDialog.lblCordinates.Enabled = enable;
			projectSettingDialog.ipXCordinate.Enabled = enable;
			projectSettingDialog.lblYCordinates.Enabled = enable;
			projectSettingDialog.ipYCordinate.Enabled = enable;
		}

		/// <summary>
		/// Copies the USB flash drive options into projectSettingCDC, turning each check box into
		/// an eCheckState. The integer inputs are narrowed to short for the CDC fields.
		/// </summary>
		private void SetUSBFlashDriveInfoInCDC()
		{
			projectSettingCDC.AutoRun = ((projectSettingDialog.chkEnableUSBAutoRun.Checked == true) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			projectSettingCDC.ShowPopUp = ((projectSettingDialog.chkOpenPopupWhenUSB.Checked == true) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			projectSettingCDC.PopupScreenNo = (short)projectSettingDialog.ipScreenNo.Value;
			projectSettingCDC.CordinateX = (short)projectSettingDialog.ipXCordinate.Value;
			projectSettingCDC.CordinateY = (short)projectSettingDialog.ipYCordinate.Value;
		}

		/// <summary>
		/// Uses sender, so any coordinate input can share this handler; a box left empty falls back
		/// to 0, the same default used when the popup is disabled.
		/// </summary>
		private void ipXCordinate_Leave(object sender, EventArgs e)
		{
			IntegerInput integerInput = sender as IntegerInput;
			if (integerInput.Text == string.Empty)
			{
				integerInput.Value = 0;
			}
		}

		/// <summary>
		/// An empty screen number falls back to 1, which matches the default set in
		/// EnableDisablePopupScreenWhenUSBControls.
		/// </summary>
		private void ipScreenNo_Leave(object sender, EventArgs e)
		{
			IntegerInput integerInput = sender as IntegerInput;
			if (integerInput.Text == string.Empty)
			{
				integerInput.Value = 1;
			}
		}

		/// <summary>
		/// Layout for Ethernet protocols 1–3: the protocol and operation mode rows are shown, and
		/// every serial port field and the IP/DNS panel are hidden.
		/// </summary>
		private void SetControlStatusForUserComm_Protocol123()
		{
			projectSettingDialog.lblCommProtocol.Visible = true;
			projectSettingDialog.cmbProtocol.Visible = true;
			projectSettingDialog.lblOperationMode.Visible = true;
			projectSettingDialog.cmbOperationMode.Visible = true;
			projectSettingDialog.cmbBaudRate.Visible = false;
			projectSettingDialog.cmbDataBits.Visible = false;
			projectSettingDialog.cmbStopBit.Visible = false;
			projectSettingDialog.cmbParityBit.Visible = false;
			projectSettingDialog.cmbFlowControl.Visible = false;
			projectSettingDialog.cmbSerialInterface.Visible = false;
			projectSettingDialog.lblBaudRate.Visible = false;
			projectSettingDialog.lblDataBits.Visible = false;
			projectSettingDialog.lblStopBits.Visible = false;
			projectSettingDialog.lblParity.Visible = false;
			projectSettingDialog.lblFlowControl.Visible = false;
			projectSettingDialog.lblSerialInterface.Visible = false;
			projectSettingDialog.pnlIpAndDns.Visible = false;
		}

		/// <summary>
		/// Enables or disables the whole Ethernet user communication block, including the operation
		/// mode selector, target address/port and Micro OI port.
		/// </summary>
		private void EnableDisableEthernetUserCommControls(bool enable)
		{
			projectSettingDialog.lblOperationMode.Enabled = enable;
			projectSettingDialog.cmbOperationMode.Enabled = enable;
			projectSettingDialog.lblTarget.Enabled = enable;
			projectSettingDialog.lblTargetLine.Enabled = enable;
			projectSettingDialog.lblTargetIPAddress.Enabled = enable;
			projectSettingDialog.ipAddressTarget.Enabled = enable;
			projectSettingDialog.lblTargetPortNo.Enabled = enable;
			projectSettingDialog.ipTargetPortNo.Enabled = enable;
			projectSettingDialog.chkTargetChangeIPPort.Enabled = enable;
			projectSettingDialog.txtTargetChangeIPPort.Enabled = enable;
			projectSettingDialog.btnTargetChangeIPPort.Enabled = enable;
			projectSettingDialog.lblMicroOI.Enabled = enable;
			projectSettingDialog.lblMicroOILine.Enabled = enable;
			projectSettingDialog.lblMicroOIPortNo.Enabled = enable;
			projectSettingDialog.ipMicroOIPortNo.Enabled = enable;
		}

		/// <summary>
		/// Shows or hides the full block at once;
		/// ShowHideEthernetUserCommControlsAccordingToOperationType then narrows it down by
		/// operation mode.
		/// </summary>
		private void ShowHideEthernetUserCommControls(bool show)
		{
			projectSettingDialog.lblOperationMode.Visible = show;
			projectSettingDialog.cmbOperationMode.Visible = show;
			projectSettingDialog.lblTarget.Visible = show;
			projectSettingDialog.lblTargetLine.Visible = show;
			projectSettingDialog.lblTargetIPAddress.Visible = show;
			projectSettingDialog.ipAddressTarget.Visible = show;
			projectSettingDialog.lblTargetPortNo.Visible = show;
			projectSettingDialog.ipTargetPortNo.Visible = show;
			projectSettingDialog.chkTargetChangeIPPort.Visible = show;
			projectSettingDialog.txtTargetChangeIPPort.Visible = show;
			projectSettingDialog.btnTargetChangeIPPort.Visible = show;
			projectSettingDialog.lblMicroOI.Visible = show;
			projectSettingDialog.lblMicroOILine.Visible = show;
			projectSettingDialog.lblMicroOIPortNo.Visible = show;
			projectSettingDialog.ipMicroOIPortNo.Visible = show;
		}

		/// <summary>
		/// Loads the stored entry into the controls, but only when the row index is inside
		/// InterfaceBaseCDC, the protocol passes IsEthernetProtocol and the row's interface type is
		/// one of the protocol types. Otherwise the controls keep their current values.
		/// </summary>
		public void UpdateControlsForEthernetProtocol123(int a_iListSelectedRowIndex, eSelectableProtocol a_eSelectedProtocol)
		{
			eCommunicationInterfaceType eCommunicationInterfaceType = (eCommunicationInterfaceType)(-1);
			if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count && IsEthernetProtocol(a_eSelectedProtocol))
			{
				eCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
				if (IsProtocolType(eCommunicationInterfaceType))
				{
					int key = PROTOCOL_INDEX[eCommunicationInterfaceType];
					LocalEthernetProtocolInterface localEthernetProtocolInterface = objLocalEthernetProtocolInterface[key];
					projectSettingDialog.cmbOperationMode.SelectedIndex = GetIndexFromOperationType(localEthernetProtocolInterface.operationMode);
					projectSettingDialog.ipAddressTarget.SetAddressBytes(Helper.GetAddressFromNetworkbyte(localEthernetProtocolInterface.iPAddressOperationMode));
					projectSettingDialog.ipTargetPortNo.Value = localEthernetProtocolInterface.portNoTCP;
					projectSettingDialog.chkTargetChangeIPPort.Checked = localEthernetProtocolInterface.changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED;
					projectSettingDialog.ipMicroOIPortNo.Value = localEthernetProtocolInterface.portNoUDP;
					// The change-device text is read from the entry of the interface currently
					// selected in lstInterfaceCofigList, not from the row passed in.
					int currentKey = PROTOCOL_INDEX[GetCurrentSelectedInterface()];
					NV3HelperFunctions.UpdateTextBoxValues(projectSettingDialog.txtTargetChangeIPPort, objLocalEthernetProtocolInterface[currentKey].changeIPAddressAndPortNoDeviceProtocol);
					// Visibility and the change-device enable state are applied last, after the
					// stored values are in place.
					ShowHideEthernetUserCommControlsAccordingToOperationType(localEthernetProtocolInterface.operationMode);
					EnableDisableChangeIPAddressAndPortByDeviceControls(localEthernetProtocolInterface.changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED);
				}
			}
		}

		private bool IsEthernetProtocol(eSelectableProtocol a_eSelectedProtocol)
		{
			// Returns false for the five listed protocols and true for anything else, including
			// values outside these cases; for example ModbusTCP_Master gives false.
			if (a_eSelectedProtocol == eSelectableProtocol.User_Define || a_eSelectedProtocol == eSelectableProtocol.MemoryLink || a_eSelectedProtocol == eSelectableProtocol.InternalConnect || a_eSelectedProtocol == eSelectableProtocol.ModbusTCP_Slave || a_eSelectedProtocol == eSelectableProtocol.ModbusTCP_Master)
			{
				return false;
			}
			return true;
		}

		private bool IsProtocolType(eCommunicationInterfaceType interFace)
		{
			bool result = false;
			// Accepts seven interface types: three Ethernet TCP ports, memory link, internal
			// Ethernet and Modbus slave/master. The count matches the seven entries created at
			// init, and the -1 value from GetCurrentSelectedInterface is rejected.
			if (interFace == eCommunicationInterfaceType.USER_DEFINE_CI_EXT_ETHERNET_TCP_P1 || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_EXT_ETHERNET_TCP_P2 || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_EXT_ETHERNET_TCP_P3 || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_MEMORYLINK || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_INTERNAL_ETH || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_MODBUS_SLAVE || interFace == eCommunicationInterfaceType.USER_DEFINE_CI_MODBUS_MASTER)
			{
				result = true;
			}
			return result;
		}

		private void ShowHideEthernetUserCommControlsAccordingToOperationType(eOperationModeType OperationModeType)
		{
			// TCP client shows the target rows and hides the Micro OI port, TCP server does the
			// reverse, UDP shows both and Undefined hides both. Any other value leaves visibility
			// unchanged.
			switch (OperationModeType)
			{
			case eOperationModeType.E_TCP_Client:
				ShowHideControlsForClientAndServer(show: true);
				break;
			case eOperationModeType.E_TCP_Server:
				ShowHideControlsForClientAndServer(show: false);
				break;
			case eOperationModeType.E_UDP:
				ShowHideControlsForUDP(show: true);
				break;
			case eOperationModeType.Undefined:
				ShowHideControlsForUDP(show: false);
				break;
			}
		}

		/// <summary>
		/// Sets the target rows and the Micro OI rows to the same visibility.
		/// </summary>
		private void ShowHideControlsForUDP(bool show)
		{
			projectSettingDialog.lblTarget.Visible = show;
			projectSettingDialog.lblTargetLine.Visible = show;
			projectSettingDialog.lblTargetIPAddress.Visible = show;
			projectSettingDialog.ipAddressTarget.Visible = show;
			projectSettingDialog.lblTargetPortNo.Visible = show;
			projectSettingDialog.ipTargetPortNo.Visible = show;
			projectSettingDialog.chkTargetChangeIPPort.Visible = show;
			projectSettingDialog.txtTargetChangeIPPort.Visible = show;
			projectSettingDialog.btnTargetChangeIPPort.Visible = show;
			projectSettingDialog.lblMicroOI.Visible = show;
			projectSettingDialog.lblMicroOILine.Visible = show;
			projectSettingDialog.lblMicroOIPortNo.Visible = show;
			projectSettingDialog.ipMicroOIPortNo.Visible = show;
		}

		/// <summary>
		/// The target rows take show and the Micro OI rows take its opposite, so exactly one group
		/// is visible.
		/// </summary>
		private void ShowHideControlsForClientAndServer(bool show)
		{
			projectSettingDialog.lblTarget.Visible = show;
			projectSettingDialog.lblTargetLine.Visible = show;
			projectSettingDialog.lblTargetIPAddress.Visible = show;
			projectSettingDialog.ipAddressTarget.Visible = show;
			projectSettingDialog.lblTargetPortNo.Visible = show;
			projectSettingDialog.ipTargetPortNo.Visible = show;
			projectSettingDialog.chkTargetChangeIPPort.Visible = show;
			projectSettingDialog.txtTargetChangeIPPort.Visible = show;
			projectSettingDialog.btnTargetChangeIPPort.Visible = show;
			projectSettingDialog.lblMicroOI.Visible = !show;
			projectSettingDialog.lblMicroOILine.Visible = !show;
			projectSettingDialog.lblMicroOIPortNo.Visible = !show;
			projectSettingDialog.ipMicroOIPortNo.Visible = !show;
		}

		/// <summary>
		/// Inverse of GetOperationTypeFromIndex, following the combo item order built in
		/// InitEthernetUserCommunicationInterface. Undefined and unknown modes map to index 0 (TCP
		/// client).
		/// </summary>
		private int GetIndexFromOperationType(eOperationModeType OperationMode)
		{
			int result = 0;
			switch (OperationMode)
			{
			case eOperationModeType.E_TCP_Client:
				result = 0;
				break;
			case eOperationModeType.E_TCP_Server:
				result = 1;
				break;
			case eOperationModeType.E_UDP:
				result = 2;
				break;
			}
			return result;
		}

		/// <summary>
		/// Index 0 gives client, 1 gives server and 2 gives UDP. Any other index, such as -1 when
		/// nothing is selected, gives Undefined.
		/// </summary>
		private eOperationModeType GetOperationTypeFromIndex(int index)
		{
			eOperationModeType result = eOperationModeType.Undefined;
			switch (index)
			{
			case 0:
				result = eOperationModeType.E_TCP_Client;
				break;
			case 1:
				result = eOperationModeType.E_TCP_Server;
				break;
			case 2:
				result = eOperationModeType.E_UDP;
				break;
			}
			return result;
		}

		/// <summary>
		/// Resets the entry only when the requested mode differs from the stored one. Reselecting
		/// the same mode therefore keeps the address, ports and change-device settings.
		/// </summary>
		private void SetDefaultEthernetProtocol123Controls(eCommunicationInterfaceType InterfaceType, eSelectableProtocol Protocol, eOperationModeType OperationModeType)
		{
			if (!IsProtocolType(InterfaceType))
			{
				return;
			}
			int protocolIndex = PROTOCOL_INDEX[InterfaceType];
			if (OperationModeType != objLocalEthernetProtocolInterface[protocolIndex].operationMode)
			{
				// Clears both the stored values and the visible controls, so a client address is
				// not carried over into server or UDP mode.
				objLocalEthernetProtocolInterface[protocolIndex].iPAddressOperationMode = 0uL;
				objLocalEthernetProtocolInterface[protocolIndex].portNoTCP = 0;
				objLocalEthernetProtocolInterface[protocolIndex].portNoUDP = 0;
				objLocalEthernetProtocolInterface[protocolIndex].changeIPAddressAndPortNoDeviceCheckProtocol = eCheckState.E_UNCHECKED;
				objLocalEthernetProtocolInterface[protocolIndex].changeIPAddressAndPortNoDeviceProtocol = string.Empty;
				SetEthernetProtocol123ControlSettingsToDefault();
			}
		}

		private void SetEthernetProtocol123ControlSettingsToDefault()
		{
			projectSettingDialog.ipAddressTarget.SetAddressBytes(Helper.GetAddressFromNetworkbyte(0uL));
			projectSettingDialog.ipTargetPortNo.Value = 0;
			projectSettingDialog.chkTargetChangeIPPort.Checked = false;
			projectSettingDialog.ipMicroOIPortNo.Value = 0;
		}

		private void InitEthernetUserCommunicationInterface()
		{
			projectSettingDialog.ipAddressTarget.Text = "0.0.0.0";
			projectSettingDialog.cmbOperationMode.Items.Clear();
			// The insertion order fixes the index mapping used by GetIndexFromOperationType, so
			// client must come first, then server, then UDP.
			projectSettingDialog.cmbOperationMode.Items.Add(Helper.GetStringForOperationMode(eOperationModeType.E_TCP_Client));
			projectSettingDialog.cmbOperationMode.Items.Add(Helper.GetStringForOperationMode(eOperationModeType.E_TCP_Server));
			// UDP is added only for OI types that enable it, so index 2 exists only on those
			// types.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsUDPOperationModeEnable())
			{
				projectSettingDialog.cmbOperationMode.Items.Add(Helper.GetStringForOperationMode(eOperationModeType.E_UDP));
			}
			// Creates one entry for each of the seven interface types accepted by IsProtocolType.
			// This must run before any handler indexes the list.
			for (int i = 0; i < 7; i++)
			{
				objLocalEthernetProtocolInterface.Add(new LocalEthernetProtocolInterface());
			}
		}

		private void txtTargetChangeIPPort_TextChanged(object sender, EventArgs e)
		{
			eCommunicationInterfaceType a_eConInterface = GetCurrentSelectedInterface();
			SetChangeIPAddressAndPortDevice(a_eConInterface);
		}

		/// <summary>
		/// Stores the text box content, converted to a CDC device address, in the entry for the
		/// given interface. Interfaces that are not protocol types are ignored.
		/// </summary>
		private void SetChangeIPAddressAndPortDevice(eCommunicationInterfaceType l_eCurInterface)
		{
			if (IsProtocolType(l_eCurInterface))
			{
				int key = PROTOCOL_INDEX[l_eCurInterface];
				objLocalEthernetProtocolInterface[key].changeIPAddressAndPortNoDeviceProtocol =NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtTargetChangeIPPort.Text);
			}
		}

		/// <summary>
		/// Converts the dotted address text to its network-byte value and stores it. A conversion
		/// error is logged instead of being thrown out of the control event.
		/// </summary>
		private void ipAddressTarget_FieldChangedEvent(object sender, GartaVan.Controls.IPAddressControlLib.FieldChangedEventArgs e)
		{
			try
			{
				eCommunicationInterfaceType eCommunicationInterfaceType = GetCurrentSelectedInterface();
				if (IsProtocolType(eCommunicationInterfaceType))
				{
					int key = PROTOCOL_INDEX[eCommunicationInterfaceType];
					objLocalEthernetProtocolInterface[key].iPAddressOperationMode = Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipAddressTarget.Text);
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Keeps the stored Micro OI (UDP) port in step with the control for the selected
		/// interface.
		/// </summary>
		private void ipMicroOIPortNo_ValueChanged(object sender, EventArgs e)
		{
			eCommunicationInterfaceType eCommunicationInterfaceType = GetCurrentSelectedInterface();
			if (IsProtocolType(eCommunicationInterfaceType))
			{
				int key = PROTOCOL_INDEX[eCommunicationInterfaceType];
				objLocalEthernetProtocolInterface[key].portNoUDP = projectSettingDialog.ipMicroOIPortNo.Value;
			}
		}

		/// <summary>
		/// Keeps the stored target (TCP) port in step with the control for the selected interface.
		/// </summary>
		private void ipTargetPortNo_ValueChanged(object sender, EventArgs e)
		{
			eCommunicationInterfaceType eCommunicationInterfaceType = GetCurrentSelectedInterface();
			if (IsProtocolType(eCommunicationInterfaceType))
			{
				int key = PROTOCOL_INDEX[eCommunicationInterfaceType];
				objLocalEthernetProtocolInterface[key].portNoTCP = projectSettingDialog.ipTargetPortNo.Value;
			}
		}

		/// <summary>
		/// Opens the device dialog for the box holding the device that changes the target IP
		/// address and port.
		/// </summary>
		private void btnTargetChangeIPPort_Click(object sender, EventArgs e)
		{
			try
			{
				NV3HelperFunctions.ShowTCEDialogForInternal(projectSettingDialog.txtTargetChangeIPPort, "WORD_RW");
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// The flag is stored and the related controls are toggled only for protocol interfaces;
		/// for other rows the click does nothing here.
		/// </summary>
		private void chkTargetChangeIPPort_CheckedChanged(object sender, EventArgs e)
		{
			eCommunicationInterfaceType eCommunicationInterfaceType = GetCurrentSelectedInterface();
			if (IsProtocolType(eCommunicationInterfaceType))
			{
				int key = PROTOCOL_INDEX[eCommunicationInterfaceType];
				objLocalEthernetProtocolInterface[key].changeIPAddressAndPortNoDeviceCheckProtocol = ((projectSettingDialog.chkTargetChangeIPPort.Checked != true) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
				EnableDisableChangeIPAddressAndPortByDeviceControls(projectSettingDialog.chkTargetChangeIPPort.Checked);
			}
		}

		/// <summary>
		/// Unchecking also empties the device text box, and the box and its browse button are
		/// disabled.
		/// </summary>
		private void EnableDisableChangeIPAddressAndPortByDeviceControls(bool enable)
		{
			if (!enable)
			{
				projectSettingDialog.txtTargetChangeIPPort.Clear();
			}
			projectSettingDialog.txtTargetChangeIPPort.Enabled = enable;
			projectSettingDialog.btnTargetChangeIPPort.Enabled = enable;
		}

		/// <summary>
		/// The order matters: the reset has to compare the new mode against the old stored one
		/// before operationMode is overwritten, or the change would never be detected.
		/// </summary>
		private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			eCommunicationInterfaceType curInterface = GetCurrentSelectedInterface();
			eSelectableProtocol selectedItemFromProtocolCombo = GetSelectedItemFromProtocolCombo();
			eOperationModeType operationTypeFromIndex = GetOperationTypeFromIndex(projectSettingDialog.cmbOperationMode.SelectedIndex);
			SetDefaultEthernetProtocol123Controls(curInterface, selectedItemFromProtocolCombo, operationTypeFromIndex);
			if (IsProtocolType(curInterface))
			{
				int key = PROTOCOL_INDEX[curInterface];
				objLocalEthernetProtocolInterface[key].operationMode = operationTypeFromIndex;
			}
			ShowHideEthernetUserCommControlsAccordingToOperationType(operationTypeFromIndex);
		}

		/// <summary>
		/// Falls back to row 0 when nothing is selected. If that row is past the end of
		/// InterfaceBaseCDC (for example when the list is empty), the method returns -1, which no
		/// protocol check accepts.
		/// </summary>
		private eCommunicationInterfaceType GetCurrentSelectedInterface()
		{
			int rowIndex = 0;
			if (projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0 && projectSettingDialog.lstInterfaceCofigList.SelectedItems[0] != null)
			{
				rowIndex = Convert.ToInt32(projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index);
			}
			eCommunicationInterfaceType result = (eCommunicationInterfaceType)(-1);
			if (rowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
			{
				result = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[rowIndex].CommunicationInterfaceType;
			}
			return result;
		}
	}
}
