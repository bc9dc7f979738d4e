/*
 * Handles the external device communication part of the project settings dialog: it builds the
 * list of communication entries, validates a target address text box, and reacts to manufacturer
 * and protocol selection changes. Both selection handlers first ask IsMonitorContinued whether
 * online monitoring has to stop. If the user keeps monitoring, they restore the previous combo
 * value under the isInMonitorProcess flag and return. Otherwise they edit the working list
 * tempCommunicationDriverCDCList at the selected entry, reload protocol parameters and controls,
 * and refresh any serial interface that points at that entry. The three group tables pair a maker
 * code with a machine code per protocol, and InitGroup123Info must fill them before the
 * IsProtocolFromGroupNSelected counters are used.
 */
using System;
using System.Windows.Forms;

using WindOINV3.CDC;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.CDC;
using WindOINV3.Serialization;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV4.TagManager;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using ResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager;

using WindOINV4.NV4Converter;
using WindOINV4.MonitorManager;


namespace WindOINV3.DialogEventHandlers
{
	/// <summary>
	/// Handles all the events occuring in ProjectSettingDialog
	/// </summary>
	public partial class ProjectSettingDlgHandler : IDialogDestroy
	{
		#region Events

        /// <summary>
        /// Checks the text box content with NV3HelperFunctions.ValidateDeviceAddressInTCE against
        /// deviceTypefilter and returns true on success. If the box is empty or the value is
        /// rejected, it brings the offending row into view, moves focus to the box and shows an
        /// error with the given title. a_iListSelectedRowIndex must be a valid index into
        /// lstInterfaceCofigList, otherwise the indexer throws before the message is shown.
        /// </summary>
        private bool ValidatetxtTargetChangeIPPort(TextBox txtBox, string title, string deviceTypefilter, int a_iListSelectedRowIndex)
        {
           
            bool isValidated = false;
           
            string stationRange  = string.Empty;
            string strMsg = string.Empty;
            // An empty box is reported with its own message and never reaches the validator, so
            // its text stays unchanged.
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                strMsg = ResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
            }
            else if (NV3HelperFunctions.ValidateDeviceAddressInTCE(txtBox.Text, deviceTypefilter, out stationRange, false, true))
            {
                // Writing stationRange back leaves the box holding the validator's form of the
                // value rather than what the user typed.
                txtBox.Text = stationRange;
                isValidated = true;
            }
            else
            {
                strMsg = ResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
            }


          
            if (isValidated == false)
            {
                // The tab switch comes before the focus calls, so the message box opens with the
                // offending row and text box visible.
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
                // The list gets focus before its row is selected, and the text box takes focus
                // last, so the caret ends up in the box that failed.
                projectSettingDialog.lstInterfaceCofigList.Focus();
                projectSettingDialog.lstInterfaceCofigList.Items[a_iListSelectedRowIndex].Selected = true;
                projectSettingDialog.lstInterfaceCofigList.Items[a_iListSelectedRowIndex].Focused = true;
                txtBox.Focus();

                MessageBox.Show(strMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            return isValidated;
        }
		/// <summary>
		/// Rebuilds lstExternalCommunication as one full-width column with one entry per external
		/// device communication slot, each labelled with the localized prefix and a 1-based number.
		/// The handlers below use an entry's list index directly as the index into
		/// tempCommunicationDriverCDCList.
		/// </summary>
		private void InitExternalCommunicationList()
		{
			// Clear removes the columns as well as the items, so the column has to be added again
			// on every call.
			projectSettingDialog.lstExternalCommunication.Clear();
			projectSettingDialog.lstExternalCommunication.Columns.Add("");
			projectSettingDialog.lstExternalCommunication.Columns[0].Width = projectSettingDialog.lstExternalCommunication.Width;

			for (int index = 0; index < 4; index++)
			{
				ListViewItem lvItem = new ListViewItem(ResourceManager.Default.GetMLString("WNV_EXT_DEVICE_COMMUNICATION_50")
					+ (index + 1).ToString());
                // The fourth slot (index 3) is left out only when the current OI type has control
                // devices enabled. With them enabled the list shows entries 1 to 3; with them
                // disabled it shows entries 1 to 4.
                if ((CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() == false) || (index != 3))
                {
                    projectSettingDialog.lstExternalCommunication.Items.Add(lvItem);
                }
			}
		}

        /// <summary>
        /// Allocates the group tables with one row per protocol and two columns: column 0 holds the
        /// maker code and column 1 the machine code. It then fills both columns. This must run
        /// before any IsProtocolFromGroupNSelected call, which would otherwise read a null array.
        /// The two fill calls write different columns, so their order does not matter.
        /// </summary>
        private void InitGroup123Info()
        {
            arrGroup1 = new int[5, 2]; arrGroup2 = new int[2, 2]; arrGroup3 = new int[5, 2];
            GetPCMakerCode(); GetMachineCode();
        }
     
        /// <summary>
        /// Adds one to group1Used for each row of arrGroup1 whose maker code equals the maker code
        /// of the protocol stored at indexExtDevComm and whose row also holds that protocol's
        /// machine code. The counter is only ever increased here, so the caller must zero it before
        /// counting. A null or empty protocol never counts.
        /// </summary>
        private void IsProtocolFromGroup1Selected(int indexExtDevComm)
        {
            for (int ind = 0; ind < arrGroup1.GetLength(0); ind++)
            {
                if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[indexExtDevComm].Protocol) && (arrGroup1[ind, 0] == ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol)))
                {
                    // Both columns are compared with the machine code, including the maker code
                    // column. The break stops at the first hit, so a row adds at most one. For
                    // example, a protocol whose maker code equals arrGroup1[2,0] and whose machine
                    // code equals arrGroup1[2,1] raises group1Used by one.
                    for (int j = 0; j < arrGroup1.GetLength(1); j++)
                    {
                        if (arrGroup1[ind, j] == ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol))
                        {
                            group1Used = group1Used + 1;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same test as the group 1 check, run against the two rows of arrGroup2 and counted into
        /// group2Used.
        /// </summary>
        private void IsProtocolFromGroup2Selected(int indexExtDevComm)
        {
            for (int ind = 0; ind < arrGroup2.GetLength(0); ind++)
            {
                if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[indexExtDevComm].Protocol) && (arrGroup2[ind, 0] == ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol)))
                {
                    for (int j = 0; j < arrGroup2.GetLength(1); j++)
                    {
                        if (arrGroup2[ind, j] == ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol))
                        {
                            group2Used = group2Used + 1;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same test as the group 1 check, run against the five rows of arrGroup3 and counted into
        /// group3Used. The LSIS row holds the same codes in group 1 and group 3, so an LSIS entry
        /// that matches one check also matches the other.
        /// </summary>
        private void IsProtocolFromGroup3Selected(int indexExtDevComm)
        {
            for (int ind = 0; ind < arrGroup3.GetLength(0); ind++)
            {
                if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[indexExtDevComm].Protocol) && (arrGroup3[ind, 0] == ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol)))
                {
                    for (int j = 0; j < arrGroup3.GetLength(1); j++)
                    {
                        if (arrGroup3[ind, j] == ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(tempCommunicationDriverCDCList[indexExtDevComm].Protocol))
                        {
                            group3Used = group3Used + 1;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills column 1 of each group table with the machine code of a fixed protocol, first
        /// turning the protocol enum value into its protocol name. Each protocol must land in the
        /// same row that GetPCMakerCode uses, because the checks read column 0 and column 1 of one
        /// row as a pair.
        /// </summary>
        private void GetMachineCode()
        {
            string protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode (Convert.ToInt32 (eSelectableProtocol.SIEMENS));
            arrGroup1[0, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode (protocolName);

            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.PLCTCP));
            arrGroup1[1, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);

            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.LSIS));
            arrGroup1[2, 1]=ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);

            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.MITSUBISHI));
            arrGroup1[3,1]=ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode (Convert.ToInt32 (eSelectableProtocol.OMRON));
            arrGroup1[4, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);

            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.DLMS));
            arrGroup2[0,1]=ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.NF2000));
            arrGroup2[1,1]=ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            // LSIS is looked up a second time because it also occupies a row in group 3.
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.LSIS));
            arrGroup3[0, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.EIP));
            arrGroup3[1, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.AB_ETHERNET));
            arrGroup3[2, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.AB_DF1));
            arrGroup3[3, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.RTUTCP));
            arrGroup3[4, 1] = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocolName);
        }

        /// <summary>
        /// Fills column 0 of each group table with the protocol's maker code through
        /// QueryIntDriverPCMakerCode, in the same row order as GetMachineCode. The group checks
        /// compare this column with the result of QueryDriverPCMakerCode, a different query, so
        /// both must give the same value for a match to occur.
        /// </summary>
        private void GetPCMakerCode()
        {
            string protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.SIEMENS));
            arrGroup1[0,0]= ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.PLCTCP));
            arrGroup1[1,0]=ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.LSIS));
            arrGroup1[2,0]=ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.MITSUBISHI));
            arrGroup1[3,0]=ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.OMRON));
            arrGroup1[4, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);

            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.DLMS));
            arrGroup2[0,0]=ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.NF2000));
            arrGroup2[1,0]=ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.LSIS));
            arrGroup3[0, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.EIP));
            arrGroup3[1, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.AB_ETHERNET));
            arrGroup3[2, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.AB_DF1));
            arrGroup3[3, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
            
            protocolName = ConfigurationDataBase.Default.OItypeData.QueryProtocolStringFromCode(Convert.ToInt32(eSelectableProtocol.RTUTCP));
            arrGroup3[4, 0] = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(protocolName);
        }


        /// <summary>
        /// Returns true when the change should be undone because monitoring keeps running. That
        /// happens only under WNV4, when the change does not come from a list click, the monitor
        /// mode is single- or multi-station online, and the user answers No. Answering Yes ends the
        /// monitor and returns false. Every case in which no question is asked also returns false.
        /// </summary>
        private bool IsMonitorContinued(string errorforCommunication)
        {
            bool isContinued = false;
            if (isExtDevListClicked == false && WNVManager.Default.IsWNV4)
            {
               
                if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.SingleStationOnline || WNVMonitorManager.Instance.MonitorMode == MonitorMode.MultiStationOnline)
                {
                    string caption = ResourceManager.Default.GetMLString("WNV_CLOSE_PROJECT_WHEN_MONITORING_CAPTION_50");
                    // A throwaway TopMost form serves as the owner so the question opens above
                    // other windows. The using statement disposes it once the answer is in, and it
                    // covers the whole if/else below.
                    using (Form ownerForm = new Form() { TopMost = true })
                    if (MessageBox.Show(ownerForm, errorforCommunication, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        WNVMonitorManager.Instance.EndMonitor();
                    }
                    else
                    {
                        isContinued = true;
                    }
                }
            }
            return isContinued;
        }
        /// <summary>
        /// Applies the protocol chosen in comboProtocol to the selected external device entry.
        /// isInMonitorProcess is set while the combo is being reset in code, so any re-entry of
        /// this handler during that time does nothing.
        /// </summary>
        private void comboProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isInMonitorProcess == false)
                {
                    string errorforCommunication = ResourceManager.Default.GetMLString("WNV_CHANGE_HOST_IF_WHEN_MONITORING_CONFIRMATION_50");
                    // The user kept monitoring, so the stored protocol is put back with the flag
                    // set, and the selection change this causes is ignored.
                    if (IsMonitorContinued(errorforCommunication))
                    {
                        isInMonitorProcess = true;
                        SetProtocolComboBox(selectedExtDeviceComm);
                        isInMonitorProcess = false;
                        return;
                    }

                    SetConnectionTypeTxtBox(selectedExtDeviceComm);
                    // The device table file name comes from the newly selected protocol and feeds
                    // FetchSifData. That call receives the working list and parameters by
                    // reference, and the parameter defaults read below come from it.
                    strDevTableFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(projectSettingDialog.comboProtocol.SelectedItem.ToString());

                    WNVManager.Default.FetchSifData(strDevTableFileName, ref tempCommunicationDriverCDCList, selectedExtDeviceComm, ref parameters);
                    
                    SetParameterInfo(parameters);
                    EnablePassThroughCheckbox(selectedExtDeviceComm);

                    projectSettingDialog.gpPLCHost.Enabled = WNVManager.Default.IsgpPLCHostEnable;

                    SetMonitorConnecStatusInfo();
                    defaultCOMBaudRate = WNVManager.Default.DefaultCOMBaudRate;

                    // This visibility is set before the rebuild block below, which reads it to
                    // decide whether to load host port extension defaults.
                    projectSettingDialog.btnCommDriverExtSetting.Visible = WNVManager.Default.SetHostPortExtensionVisiblity(projectSettingDialog.comboProtocol.SelectedItem.ToString());
                            

                    if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0 || isDlgCalledFromStatusBar)
                    {
                        // The entry is rebuilt only when the chosen protocol differs from the
                        // stored one, so picking the same protocol again keeps all its settings. A
                        // null stored Protocol throws here and ends up in the catch.
                        if (!tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol.Equals(projectSettingDialog.comboProtocol.SelectedItem.ToString()))
                        {
                            // Cache
                            short occupiedDevices = tempCommunicationDriverCDCList[selectedExtDeviceComm].OccupiedDevices;
                            eDriverConnectionType hostIFDriverCommunicationType = tempCommunicationDriverCDCList[selectedExtDeviceComm].HostIFDriverCommunicationType;
                            short minSlaveNo = tempCommunicationDriverCDCList[selectedExtDeviceComm].MinSlaveNo;
                            short maxSlaveNo = tempCommunicationDriverCDCList[selectedExtDeviceComm].MaxSlaveNo;
                            PassThroughCheckBoxState enablePassThroughCheck = tempCommunicationDriverCDCList[selectedExtDeviceComm].EnablePassThroughCheck;


                            // A fresh CommunicationDriverCDC drops every protocol-specific
                            // setting. Only the five values cached just above are carried over to
                            // the new object.
                            tempCommunicationDriverCDCList[selectedExtDeviceComm] = new CommunicationDriverCDC();


                            tempCommunicationDriverCDCList[selectedExtDeviceComm].OccupiedDevices = occupiedDevices;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].MinSlaveNo = minSlaveNo;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].MaxSlaveNo = maxSlaveNo;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].HostIFDriverCommunicationType = hostIFDriverCommunicationType;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].EnablePassThroughCheck = enablePassThroughCheck;

                            // When the host port extension button is shown, the new entry gets
                            // fixed starting values for timeout, port number, processing interval
                            // and the four client addresses. Each address is converted by
                            // Helper.FormatAddressToNetworkbyte.
                            if (projectSettingDialog.btnCommDriverExtSetting.Visible == true)
                            {
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.TimeOut = 2;
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.PortNo = 502;
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.ProcessingInterval = 10;
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.ClientAddress1 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.1");
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.ClientAddress2 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.2");
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.ClientAddress3 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.3");
                                tempCommunicationDriverCDCList[selectedExtDeviceComm].HostPortExtensionCDC.ClientAddress4 = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.4");
                            }



                            SetDefaultValueToStorageMethod32bitComboBox(projectSettingDialog.comboProtocol.SelectedItem.ToString());
                            // parameters must hold at least four entries here; the first three
                            // defaults are narrowed to short.
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].Parameter1 = (short)parameters[0].Default;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].Parameter2 = (short)parameters[1].Default;
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].Parameter3 = (short)parameters[2].Default;

                            // The fourth default drives a checkbox. A value of 1 or 2 gives
                            // E_CHECKED, and any other value, such as 0 or 3, gives E_UNCHECKED.
                            if (parameters[3].Default == 1 || parameters[3].Default == 2)
                            {                                           
                                    tempCommunicationDriverCDCList[selectedExtDeviceComm].Parameter4 = eCheckState.E_CHECKED;
                            }
                            else
                            {                                              
                                    tempCommunicationDriverCDCList[selectedExtDeviceComm].Parameter4 = eCheckState.E_UNCHECKED;
                            }

                            // Protocol is set before InterfaceType because the interface type is
                            // looked up from it.
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol = projectSettingDialog.comboProtocol.SelectedItem.ToString();
                            tempCommunicationDriverCDCList[selectedExtDeviceComm].InterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol);

                            ReflashInterfaceSetting();
                        }

                        // Runs for every selected entry, whether or not the protocol changed.
                        SetMonitoredStationIPMaxValues(selectedExtDeviceComm);
                    }

                    // These two calls run on every applied change, even when the stored protocol
                    // already matched and the entry was not rebuilt.
                    UpdateCommunicationDriverControls(selectedExtDeviceComm);
                    // clear Row ,when protocol chnaged on driver tab
                    ResetRowOnProtocolChangeOnDriverTab(selectedExtDeviceComm);

                    // previousSelectedDriver keeps the combo text as it was last applied.
                    previousSelectedDriver = projectSettingDialog.comboProtocol.Text;


                    SetSpcifySlaveNoByDeviceInfo();

                    // The EIP conflict message only informs the user. The new protocol is already
                    // stored by this point and nothing is rolled back.
                    if (!isExtDevListClicked && openNetworkTab.chkEIP.Checked && ValidationIsEIPAndProtocol(tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol))
                    {

                        MessageBox.Show(ResourceManager.Default.GetMLString("EIP_AB_ETHERNET_CONFLICT_ERROR"),
                           ResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so steps that finished before it stay
                // applied to the working list and the controls.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        

        /// <summary>
        /// Resets every serial interface (COM1 to COM3) whose protocol maps to the selected
        /// external device entry, then refreshes the interface tab if its selected row is one of
        /// those ports. The mapping returns a 1-based eExternalDeviceCommunication value, so entry
        /// index 0 matches value 1, index 1 matches value 2, and so on.
        /// </summary>
        private void ReflashInterfaceSetting()
        {
            if ((int)GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM1.Protocol) == selectedExtDeviceComm + 1)
            {
                resetInterfaceSetting(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, objLocalInterfaceCOM1.Protocol);
            }

            if ((int)GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM2.Protocol) == selectedExtDeviceComm + 1)
            {
                resetInterfaceSetting(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, objLocalInterfaceCOM2.Protocol);
            }

            if ((int)GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM3.Protocol) == selectedExtDeviceComm + 1)
            {
                resetInterfaceSetting(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, objLocalInterfaceCOM3.Protocol);
            }

            // Only the serial interface rows are mapped. Any other selected interface type leaves
            // extdevice at DISABLED.
            if (projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0)
            {
                int indexInterface = Convert.ToInt32(projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index);
                eExternalDeviceCommunication extdevice = eExternalDeviceCommunication.DISABLED;

                switch (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexInterface].CommunicationInterfaceType)
                {
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                        {
                            extdevice = GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM1.Protocol);
                            break;
                        }

                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                        {
                            extdevice = GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM2.Protocol);
                            break;
                        }

                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                        {
                            extdevice = GetCmbBxExternalDeviceCommForInterfaceTab(objLocalInterfaceCOM3.Protocol);
                            break;
                        }
                }

                // The tab is refreshed only when the selected interface row uses the entry that
                // just changed.
                if(selectedExtDeviceComm + 1 == (int)extdevice)
                {
                    ReflashCommunicationInterfaceTab();
                }
                
            }
        }

        /// <summary>
        /// Copies baud rate, bit rate, parity, flow control, port and stop bit from a serial
        /// interface object into the controls for its own port, chosen by the object's runtime
        /// type. An object of any other type changes nothing.
        /// </summary>
        private void InterfaceSettingForSerial1Sertial2Serial3(InterfaceBaseCDC Interface)
        {
            if (Interface is Serial1InterfaceCDC)
            {
                SetBaudRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).BaudRate);
                SetBitRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).BitRate);
                SetParityBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).ParityBit);
                SetFlowControl(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).FlowControl);
                SetSerialInterface(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).Port);
                SetStopBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1, 1, ((Serial1InterfaceCDC)Interface).StopBit);
            }
            else if (Interface is Serial2InterfaceCDC)
            {
                SetBaudRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).BaudRate);
                SetBitRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).BitRate);
                SetParityBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).ParityBit);
                SetFlowControl(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).FlowControl);
                SetSerialInterface(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).Port);
                SetStopBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, 1, ((Serial2InterfaceCDC)Interface).StopBit);
            }
            else if (Interface is Serial3InterfaceCDC)
            {
                SetBaudRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).BaudRate);
                SetBitRate(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).BitRate);
                SetParityBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).ParityBit);
                SetFlowControl(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).FlowControl);
                SetSerialInterface(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).Port);
                SetStopBit(eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, 1, ((Serial3InterfaceCDC)Interface).StopBit);
            }

        }

        /// <summary>
        /// Handles a manufacturer change with the same monitoring guard as the protocol handler. If
        /// the user keeps monitoring, the stored manufacturer is put back with isInMonitorProcess
        /// set, so the resulting event is ignored.
        /// </summary>
        private void cmbManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string errorforCommunication = ResourceManager.Default.GetMLString("WNV_CHANGE_HOST_IF_WHEN_MONITORING_CONFIRMATION_50");
                if (isInMonitorProcess == false)
                {
                    if (IsMonitorContinued(errorforCommunication))
                    {
                        isInMonitorProcess = true;
                        SetManufacturer(selectedExtDeviceComm);
                        isInMonitorProcess = false;
                        return;
                    }


                    OnManufacturerChange();

                    if (!isDlgCalledFromStatusBar)
                    {
                        // Outside the status bar path a list entry must be selected. With none
                        // selected, SelectedItems[0] throws and the catch logs it.
                        ResetRowOnProtocolChangeOnDriverTab(projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                    }
                    else
                    {
                        ResetRowOnProtocolChangeOnDriverTab(selectedExtDeviceComm);
                    }

                    SetSpcifySlaveNoByDeviceInfo();

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Refreshes the drivers for the chosen manufacturer, then takes one of two paths. It
        /// either resets the entry to the default manufacturer state, or shows the driver controls
        /// and loads the protocol combo. protocolName holds the value returned by
        /// QueryDefaultManufacturer.
        /// </summary>
        private void OnManufacturerChange()
        {
            GetDriversForMfr();
            string protocolName = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();

            // The branch is taken exactly when the selected manufacturer equals that default
            // value.
            if ((tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol != projectSettingDialog.cmbManufacturer.SelectedItem.ToString() && (projectSettingDialog.cmbManufacturer.SelectedItem.ToString() == protocolName)) ||
                (projectSettingDialog.cmbManufacturer.SelectedItem.ToString() == protocolName))
            {
                // Without a selected list row the existing entry is kept, and only its Protocol
                // and InterfaceType are overwritten below.
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    
                    tempCommunicationDriverCDCList[selectedExtDeviceComm] = new CommunicationDriverCDC();
                }
                ShowHideControlsForCommunicationDriver(false);

                if (!isDlgCalledFromStatusBar && projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // The manufacturer string itself is stored as Protocol. Both branches look up
                    // InterfaceType from the default manufacturer value, which equals the
                    // selection here.
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Protocol = projectSettingDialog.cmbManufacturer.SelectedItem.ToString();
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].InterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer());
                }
                else
                {
                    tempCommunicationDriverCDCList[selectedExtDeviceComm].Protocol = projectSettingDialog.cmbManufacturer.SelectedItem.ToString();
                    tempCommunicationDriverCDCList[selectedExtDeviceComm].InterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(protocolName);
                }

            }
            else
            {
                // For any other manufacturer the driver controls are shown and the protocol combo
                // is loaded, either for the status bar entry or for the selected list entry. When
                // neither applies, the combo is left as it is.
                ShowHideControlsForCommunicationDriver(true);
                if (isDlgCalledFromStatusBar)
                {
                    SetProtocolComboBox(selectedExtDeviceComm);
                }
                else if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    SetProtocolComboBox(projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                }
            }
        }
		#endregion Events

	}
}
