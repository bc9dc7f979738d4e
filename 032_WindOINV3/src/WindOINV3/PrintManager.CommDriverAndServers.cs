/*
 * Fills a PrintProjectSettingCDC with localized labels and display text for the communication and
 * server parts of the project settings: per-interface protocols, communication drivers, the driver
 * network table, user communication, USB autorun, web server, FTP server, cyclic script and
 * external memory. Each method takes the print CDC, gets label text from
 * XMLResourceManager.Default.GetMLString or RemoveSuffix, and reads live values from
 * WNVManager.Default.projectSettingCDC and CurrentOITypeHelper. Some methods work on lists that
 * must already be filled in the print CDC, such as CommDriverNetworkList and UserCommProtocolList.
 * They filter, renumber or clear those rows in place and then store the row count. Several methods
 * also overwrite a raw value with its display form in the same field, so running one again would
 * feed already converted text back into the conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.TagManager;
using static WindOINV3.CDC.PrintProjectSettingCDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using System.Linq;

namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Builds one ProtocolCases entry for an interface and appends it to
        /// projectCDC.ProtocolList. USB_2, USB_3, USB_4 and InterfaceExtension fill ProtocolCase5.
        /// The three user communication protocols fill ProtocolCase3, adding Ethernet details taken
        /// from the protocol class chosen by protocolIndex. Any other protocol adds nothing. For
        /// user communication, Interface must be the EthernetProtocolNInterfaceCDC whose N is
        /// protocolIndex + 1, or the cast throws InvalidCastException.
        /// </summary>
        private void GetProtocolData(InterfaceBaseCDC Interface, PrintProjectSettingCDC projectCDC, int protocolIndex)
        {
            ProtocolCases protocolCases = new ProtocolCases();
            eSelectableProtocol selectableProtocol = Interface.SelectableProtocol;
            // The selected protocol is recorded on the entry before branching, so it is set
            // whichever case object gets filled.
            protocolCases.ProtocolFunction = selectableProtocol;
            // This first switch handles only the four USB/extension protocols and returns. Every
            // other protocol drops through to the second switch.
            switch (selectableProtocol)
            {
                case eSelectableProtocol.USB_2:
                case eSelectableProtocol.USB_3:               
                case eSelectableProtocol.USB_4:
                case eSelectableProtocol.InterfaceExtension:
                    {
                        InterfaceTypeCase5 protocolCase5 = protocolCases.ProtocolCase5;
                        protocolCase5.InterfaceNameLabel = Helper.GetCommInterfaceName(Interface.CommunicationInterfaceType);
                        // RemoveSuffix is used for some labels and GetMLString for others
                        // (TargetLabel, MICROLabel). Keep the same helper when changing a label
                        // key so the printed text keeps its current form.
                        protocolCase5.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                        protocolCase5.SelectableProtocol = Helper.GetProtocolString(selectableProtocol);
                        projectCDC.ProtocolList.Add(protocolCases);
                        return;
                    }
            }
            switch (selectableProtocol)
            {
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    {
                        InterfaceTypeCase3 protocolCase3 = protocolCases.ProtocolCase3;
                        protocolCase3.InterfaceNameLabel = Helper.GetCommInterfaceName(Interface.CommunicationInterfaceType);
                        protocolCase3.FunctionLabel = RemoveSuffix("WNV_COMMFUNCTION_50");
                        protocolCase3.SelectableProtocol = Helper.GetProtocolString(Interface.SelectableProtocol);
                        protocolCase3.OperationModeLabel = RemoveSuffix("WNV_COMM_OPERATION_MODE_50");
                        protocolCase3.TargetLabel = XMLResourceManager.Default.GetMLString("WNV_COMM_TARGET_50");
                        protocolCase3.IPAddressLabel = RemoveSuffix("WNV_IPADRESS_50");
                        protocolCase3.PortNoLabel = RemoveSuffix("WNV_HOSTPORT_NO_50");
                        protocolCase3.MICROLabel = XMLResourceManager.Default.GetMLString("WNV_COMM_MICRO_OI_50");
                        // protocolIndex picks the concrete Ethernet protocol class. Cases 0 to 6
                        // map to EthernetProtocol1 to EthernetProtocol7. Each case reads the
                        // check-state and device fields whose names end in the same number, so
                        // index 2 reads ChangeIPAddressAndPortNoDeviceCheckProtocol3 and
                        // ChangeIPAddressAndPortNoDeviceProtocol3.
                        switch (protocolIndex)
                        {
                            case 0:
                                {
                                    EthernetProtocol1InterfaceCDC interfaceCDC = (EthernetProtocol1InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    // The IP address is formatted from the interface's
                                    // IPAddressOperationMode value through GetIPAddressString, not
                                    // read as a ready-made string.
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    // The printed checkbox text comes from the check state being
                                    // E_CHECKED. The stored ChangeIPByDevice value is copied from
                                    // a separate device field on the same interface.
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol1 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol1;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 1:
                                {
                                    EthernetProtocol2InterfaceCDC interfaceCDC = (EthernetProtocol2InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol2 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol2;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 2:
                                {
                                    EthernetProtocol3InterfaceCDC interfaceCDC = (EthernetProtocol3InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol3 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol3;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 3:
                                {
                                    EthernetProtocol4InterfaceCDC interfaceCDC = (EthernetProtocol4InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol4 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol4;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 4:
                                {
                                    EthernetProtocol5InterfaceCDC interfaceCDC = (EthernetProtocol5InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol5 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol5;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 5:
                                {
                                    EthernetProtocol6InterfaceCDC interfaceCDC = (EthernetProtocol6InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol6 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol6;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            case 6:
                                {
                                    EthernetProtocol7InterfaceCDC interfaceCDC = (EthernetProtocol7InterfaceCDC)Interface;
                                    protocolCase3.OperationMode = interfaceCDC.OperationMode;
                                    protocolCase3.OperationModeText = Helper.GetStringForOperationMode(interfaceCDC.OperationMode);
                                    protocolCase3.IPAddress = GetIPAddressString(interfaceCDC.IPAddressOperationMode);
                                    protocolCase3.PortNoTCP = interfaceCDC.PortNoTCP;
                                    protocolCase3.ChangeIPByDeviceStr = GetOutputCheckboxString(interfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol7 == eCheckState.E_CHECKED, "WNV_COMM_TARGET_CHANGE_IPPORT_50");
                                    protocolCase3.ChangeIPByDevice = interfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol7;
                                    protocolCase3.PortNoUDP = interfaceCDC.PortNoUDP;
                                    projectCDC.ProtocolList.Add(protocolCases);
                                    return;
                                }
                            // If protocolIndex is outside 0 to 6, the method returns without
                            // adding the entry, even though the user communication labels on
                            // ProtocolCase3 were already set.
                            default:
                                return;
                        }
                    }
            }
        }
        /// <summary>
        /// Lists the external communication drivers for printing. It walks the project's
        /// LstCommunicationDriver by position and adds an ExternalCommInfo for each driver that is
        /// not skipped. The position decides the printed interface name. Labels are set first, and
        /// ExternalCommCount is stored last, from the list it built.
        /// </summary>
        private void GetProSettingCommDriverData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.CommunicationDriverLabel = XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_TAB_TITLE_50");
            proSettingCDC.ManufacturerLabel = RemoveSuffix("WNV_COMM_DRIVER_INFO_DIALOG_MANUFACTURER_50");
            proSettingCDC.CommDriverLabel = RemoveSuffix("WNV_COMM_DRIVER_INFO_DIALOG_COMM_DRIVER_50");
            for (int index = 0; index < WNVManager.Default.projectSettingCDC.LstCommunicationDriver.Count; ++index)
            {
                ExternalCommInfo externalCommInfo = new ExternalCommInfo();
                CommunicationDriverCDC communicationDriverCdc = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[index];
                // The manufacturer list for the model is queried again on every pass, and element
                // 0 must exist. A driver whose Protocol equals this first entry is left out of the
                // print list.
                string manufacturer = ConfigurationDataBase.Default.OItypeData.QueryManufacturerListforModel()[0];

                // When the OI type has control devices enabled, position 3 is skipped entirely.
                // For example, with four drivers and control devices on, only positions 0, 1 and 2
                // can produce rows.
                if ((!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() || index != 3))
                {
                    if (communicationDriverCdc.Protocol != manufacturer)
                    {
                        // Position 0 is labelled USB_2, 1 is USB_3, 2 is USB_4 and 3 is
                        // InterfaceExtension. A position of 4 or more still adds a row, but with
                        // ExternalCommNameLabel left as the new ExternalCommInfo holds it.
                        switch (index)
                        {
                            case 0:
                                externalCommInfo.ExternalCommNameLabel = Helper.GetProtocolString(eSelectableProtocol.USB_2);
                                break;
                            case 1:
                                externalCommInfo.ExternalCommNameLabel = Helper.GetProtocolString(eSelectableProtocol.USB_3);
                                break;
                            case 2:
                                externalCommInfo.ExternalCommNameLabel = Helper.GetProtocolString(eSelectableProtocol.USB_4);
                                break;
                            case 3:
                                externalCommInfo.ExternalCommNameLabel = Helper.GetProtocolString(eSelectableProtocol.InterfaceExtension);
                                break;
                        }

                        // The manufacturer is derived from the driver's protocol string, and that
                        // protocol string is also printed as the driver name.
                        externalCommInfo.Manufacturer = NV3HelperFunctions.GetManufacturerFromProtocol(communicationDriverCdc.Protocol);
                        externalCommInfo.CommDriver = communicationDriverCdc.Protocol;
                        proSettingCDC.ExternalCommList.Add(externalCommInfo);
                    }
                }
            }
            // The count covers only the rows actually added, so skipped positions do not count.
            proSettingCDC.ExternalCommCount = proSettingCDC.ExternalCommList.Count;
        }
        /// <summary>
        /// Prepares the already filled CommDriverNetworkList for printing. It removes rows whose
        /// communication is DISABLED and, with control devices enabled, also removes the first
        /// remaining row. Then, for each row, it resolves the driver and blanks the IP/port or
        /// slave number where they do not apply.
        /// </summary>
        private void GetProSettingCommDriverNetworkData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.CommDriverNetworkLabel = XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_NETWORK_TAB_50");
            proSettingCDC.CommDriverNetworkIDLabel = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_ID_50");
            proSettingCDC.CommDriverNetworkNameLabel = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_NAME_50");
            proSettingCDC.CommDriverNetworkCommLabel = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50");
            proSettingCDC.CommDriverNetworkDriverLabel = XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_2_50");
            proSettingCDC.CommDriverNetworkSlaveLabel = XMLResourceManager.Default.GetMLString("WNV_SLAVE_NO_50");
            proSettingCDC.CommDriverNetworkIPLabel = XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_50");
            proSettingCDC.CommDriverNetworkPortLabel = XMLResourceManager.Default.GetMLString("WNV_PORT_NO_2_50");
            // Disabled rows are removed before anything else. This matters because later code uses
            // each row's ExternalDeviceCommunication value as an index into the driver list.
            proSettingCDC.CommDriverNetworkList.RemoveAll(cd => cd.ExternalDeviceCommunication == eExternalDeviceCommunication.DISABLED);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                // This removes whichever row is first after the DISABLED filter, which is not
                // necessarily the first configured device. If the filter left the list empty,
                // indexing element 0 throws.
                proSettingCDC.CommDriverNetworkList.Remove(proSettingCDC.CommDriverNetworkList[0]);
            }
            foreach (PrintCommDriverNetworkCDC commDriverNetworkCdc in proSettingCDC.CommDriverNetworkList)
            {
                commDriverNetworkCdc.ExternalDeviceCommunicationStr = Helper.GetStringForExternalDeviceCommunication(commDriverNetworkCdc.ExternalDeviceCommunication);
                // The driver list is indexed by the enum's numeric value minus one. For example, a
                // row whose ExternalDeviceCommunication value is 2 takes its driver from
                // LstCommunicationDriver[1]. The enum numbering and the list order must stay in
                // step.
                commDriverNetworkCdc.CommunicationDriver = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[(int)commDriverNetworkCdc.ExternalDeviceCommunication - 1].Protocol;
                byte interfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(commDriverNetworkCdc.CommunicationDriver);
                int communicationType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(commDriverNetworkCdc.CommunicationDriver);
                // True only for row D1, and only when Ethernet_CH1 or Ethernet_CH2 uses
                // AB_LOGIX_Remote_Master. Both interfaces are looked up again for every row.
                bool IsEnabledFeature =
                    (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.Ethernet_CH1)].SelectableProtocol == eSelectableProtocol.AB_LOGIX_Remote_Master
                    || WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.Ethernet_CH2)].SelectableProtocol == eSelectableProtocol.AB_LOGIX_Remote_Master)
                    && commDriverNetworkCdc.ExternalDeviceCommunication == eExternalDeviceCommunication.D1;

                // IP address and port survive only when the feature flag is false, the interface
                // type is 2 and the communication type is not 0. For example, interface type 2
                // with communication type 1 keeps them, while interface type 1 clears them.
                if (IsEnabledFeature || interfaceType != 2
                    || communicationType == 0)
                {
                    commDriverNetworkCdc.IpAddress = string.Empty;
                    commDriverNetworkCdc.PortNo = null;
                }

                // The slave number survives only when the feature flag is false, the communication
                // type is 2 and the interface type is 1. IP/port needs interface type 2 and the
                // slave number needs interface type 1, so a row never keeps both. When the feature
                // flag is true, both are cleared.
                if (IsEnabledFeature || communicationType != 2
                    || interfaceType != 1)
                {
                    commDriverNetworkCdc.SlaveNo = null;
                }
            }
            // The count is taken after the filtering, so it matches the number of rows that will
            // print.
            proSettingCDC.CommDriverNetworkCount = proSettingCDC.CommDriverNetworkList.Count;
        }
        /// <summary>
        /// Sets the user communication labels and inching support. It then checks every
        /// communication interface for any of the three user communication protocols. Only if one
        /// is found are the pre-filled protocol rows renumbered and their inching intervals
        /// adjusted.
        /// </summary>
        private void GetProSettingUserCommData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.UserCommunicationLabel = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50");
            proSettingCDC.ProtocolNOLabel = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50");
            proSettingCDC.ProtocolNameLabel = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOLNAME_50");
            proSettingCDC.ReseiveTimeOutLabel = XMLResourceManager.Default.GetMLString("WNV_RECEIVE_TIME_OUT_50");
            proSettingCDC.InchingFunLabel = XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_COLUMN_50");
            proSettingCDC.InchingIntervalLabel = XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_INTERVAL_50");          
            proSettingCDC.IsSupportInching = CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled();
            // The flag is reset before the scan, so it ends true only if an interface in the
            // current project uses user communication. The loop stops at the first match.
            proSettingCDC.IsUserCommunicationInUse = false;
            foreach (InterfaceBaseCDC interfaceBase in WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                if (interfaceBase.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1
                    || interfaceBase.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2
                    || interfaceBase.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3)
                {
                    proSettingCDC.IsUserCommunicationInUse = true;
                    break;
                }
            }
            if (proSettingCDC.IsUserCommunicationInUse)
            {
                for (int i = 0; i < proSettingCDC.UserCommProtocolList.Count; i++)
                {
                    // Numbers are 1-based strings taken from list position, replacing whatever
                    // ProtocolNO held.
                    proSettingCDC.UserCommProtocolList[i].ProtocolNO = (i + 1).ToString();
                    // Only the first row keeps its inching interval. For example, with three rows,
                    // rows "2" and "3" get InchingInterval 0 and row "1" is unchanged.
                    if (i > 0) { proSettingCDC.UserCommProtocolList[i].InchingInterval = 0; }
                }
            }
            // The count is stored even when user communication is not in use, and in that case the
            // rows are left unnumbered.
            proSettingCDC.UserCommunicationCount = proSettingCDC.UserCommProtocolList.Count;
        }
        private void GetProSettingAutorunData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.AutoRunLabel = XMLResourceManager.Default.GetMLString("WNV_USB_FLASH_DRIVE_50");
            // The autorun checkbox reads the live project setting, while the popup checkbox reads
            // ShowPopUp from the print CDC itself.
            proSettingCDC.EnableUSBAutorunStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.AutoRun == eCheckState.E_CHECKED, "WNV_ENABLE_USB_AUTO_RUN_50");
            proSettingCDC.OpenPopupScreenStr = GetOutputCheckboxString(proSettingCDC.ShowPopUp == eCheckState.E_CHECKED, "WNV_OPEN_POPUP_WHEN_USB_50");
            proSettingCDC.PopupScreenNoLabel = RemoveSuffix("WNV_USB_SCREEN_NO_50");
            proSettingCDC.CordinateLabel =RemoveSuffix("WNV_COORDINATES_50") ;
            proSettingCDC.CordinateXLabel = RemoveSuffix("WNV_GOTOBUTTON_PROPERTIES_X_50");
            proSettingCDC.CordinateYLabel = RemoveSuffix("WNV_USB_YCORDINATE_50");
        }
        /// <summary>
        /// Sets the web server section. Most options come from the print CDC, but the Disable
        /// radio, the device address and the custom page checkbox come from the Ethernet_EX
        /// interface. That interface must be an EthernetInterfaceCDC, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void GetProSettingWebServerData(PrintProjectSettingCDC proSettingCDC)
        {
            EthernetInterfaceCDC interfaceCdc = (EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.Ethernet_EX)];
            proSettingCDC.WebServerLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_50");
            // The logic is inverted: the system web page prints as checked when
            // ForbidWebServerFunctionCommunication is E_UNCHECKED.
            proSettingCDC.UseSystemWebPageStr = GetOutputCheckboxString(proSettingCDC.ForbidWebServerFunctionCommunication == eCheckState.E_UNCHECKED, "WNV_PROJECT_SETTINGS_WEBSERVER_USE_SYSTEM_WEB_PAGE_50");
            proSettingCDC.EnableConMonStr = GetOutputRadioString(proSettingCDC.RemoteControlAndMonitor, "WNV_PROJECT_SETTINGS_WEBSERVER_ENABLEREMOTECONTROL_50");
            proSettingCDC.EnabelMonOnlyStr = GetOutputRadioString(proSettingCDC.RemoteMonitorOnly, "WNV_PROJECT_SETTINGS_WEBSERVER_ENABLEREMOTEMONITOR_50");
            proSettingCDC.DisableConMonStr = GetOutputRadioString(interfaceCdc.Disable, "WNV_PROJECT_SETTINGS_WEBSERVER_DISABLE_50");
            proSettingCDC.GoBackToSysInfoStr = GetOutputCheckboxString(proSettingCDC.GoBackToHomepage, "WNV_PROJECT_SETTINGS_WEBSERVER_GOBACKTOHOMEPAGE_50");
            proSettingCDC.SysInfoValueStr = GetOutputRadioString(proSettingCDC.SysInfoValue, "WNV_PROJECT_SETTINGS_WEBSERVER_VALUE_50");
            proSettingCDC.SysInfoMinLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_MINUTES_50");
            proSettingCDC.SysInfoDeviceStr = GetOutputRadioString(proSettingCDC.SysInfoDevice, "WNV_PROJECT_SETTINGS_WEBSERVER_DEVICEADDRESS_50");
            // The device address shown for system information is converted to display form from
            // the interface's DeviceAddressName.
            proSettingCDC.SysInfoDeviceValue = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(interfaceCdc.DeviceAddressName, true);
            proSettingCDC.UseGotoScreenToolStr = GetOutputCheckboxString(proSettingCDC.ShowGotoScreenTool == eCheckState.E_CHECKED, "WNV_PROJECT_SETTINGS_WEBSERVER_DISPLAY_GOTOSCREEN_MENU_50");
            proSettingCDC.UseCusWebPageStr = GetOutputCheckboxString(interfaceCdc.CustomWebServerFunctionCommunication == eCheckState.E_CHECKED, "WNV_PROJECT_SETTINGS_WEBSERVER_USE_CUSTOM_WEB_PAGE_50");
            proSettingCDC.ExecutionIntervalLabel =RemoveSuffix("WNV_PROJECT_SETTINGS_WEBSERVER_EXECUTIONINTERVAL_50");
            proSettingCDC.WebPortNoLabel = RemoveSuffix("WNV_PROJECT_SETTINGS_WEBSERVER_PORTNO_50");
            proSettingCDC.DefaultShowPageLabel = RemoveSuffix("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_50");
            string defaultShowPageName = String.Empty;
            // The three known page file names become localized page names, and any other name,
            // including a custom page, is printed unchanged. The result is written back into
            // DefaultShowingPageName, so the raw file name is lost after this runs.
            switch (proSettingCDC.DefaultShowingPageName)
            {
                case "top.html":
                    defaultShowPageName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_HOME_50");
                    break;
                case "remote_monitor.html":
                    defaultShowPageName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_MONITOR_50");
                    break;
                case "remote_control.html":
                    defaultShowPageName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_CONTROL_50");
                    break;
                default:
                    defaultShowPageName = proSettingCDC.DefaultShowingPageName;
                    break;
            }
            proSettingCDC.DefaultShowingPageName = defaultShowPageName;
        }
        /// <summary>
        /// Sets the FTP server section: the enable checkbox, port and timeout labels, the
        /// value/device radio pair, the target checkbox and the drive name shown as the target. It
        /// also overwrites FtpDeviceName with its display form.
        /// </summary>
        private void GetProSettingFTPServerData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.FtpServerLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_TAB_50");
            proSettingCDC.EnableFTPServerStr = GetOutputCheckboxString(proSettingCDC.EnableFTPSever == eCheckState.E_CHECKED, "WNV_ENABLED_FTP_SERVER_FUNCTION_50");
            proSettingCDC.FtpPortNoLabel = RemoveSuffix("WNV_PORT_NUMBER_FTP_SERVER_FUNCTION_50");
            proSettingCDC.InacTimeoutLabel = RemoveSuffix("WNV_INACTIVITY_TIMEOUT_FTP_SERVER_FUNCTION_50");
            // The raw device name is replaced in place by its display address.
            proSettingCDC.FtpDeviceName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.FtpDeviceName, true);
            // The value and device radios come from one bool, so exactly one of them prints as
            // selected.
            proSettingCDC.FtpValueStr = GetOutputRadioString(proSettingCDC.FtpValue, "WNV_VALUE_FTP_SERVER_FUNCTION_50");
            // This sets the same label, from the same key, as the web server method, so the order
            // in which the two run does not change it.
            proSettingCDC.SysInfoMinLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_MINUTES_50");
            proSettingCDC.FtpDeviceStr = GetOutputRadioString(!proSettingCDC.FtpValue, "WNV_DEVICE_FTP_SERVER_FUNCTION_50");
            proSettingCDC.SpecifyTargetStr = GetOutputCheckboxString(proSettingCDC.ChkSpecifyTarget, "WNV_SPECIFY_TARGET_FTP_SERVER_FUNCTION_50");

            // Drive A is shown only when the OI type supports SD card or USB1 and the project's
            // FTP settings select SD. In every other case drive B is shown.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable() && WNVManager.Default.projectSettingCDC.FTPServerCDC.IsSDSelected)
            {
                proSettingCDC.SpecifyTargetValue = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName();
            }
            else
            {
                proSettingCDC.SpecifyTargetValue = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName();
            }
            proSettingCDC.FtpLocationLabel = RemoveSuffix("WNV_LOCATION_FTP_SERVER_FUNCTION_50");
        }
        /// <summary>
        /// Sets the expansion module section: a cyclic script checkbox that is checked only when
        /// OptionSettings equals 1, the script labels, the script ID and name, and the execution
        /// interval.
        /// </summary>
        private void GetProSettingExpansionModData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.ExpansionModuleLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EXPANSION_MODULE_50");
            proSettingCDC.UseCyclicStr = GetOutputCheckboxString(proSettingCDC.OptionSettings == 1, "WNV_PROJECT_SETTINGS_USE_CYCLIC_SCRIPT_50");
            proSettingCDC.ScriptIDLabel = RemoveSuffix("WNV_PROJECT_SETTINGS_SCRIPT_ID_50");
            proSettingCDC.ScriptNameLabel =RemoveSuffix("WNV_PROJECT_SETTINGS_SCRIPT_NAME_50");
            proSettingCDC.ExcuIntervalLabel = RemoveSuffix("WNV_PROJECT_SETTINGS_EXECUTION_INTERVAL_50");
            proSettingCDC.Plus10SecLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_10MSEC_50");
            // A stored script ID of 0 is printed as 1, and any other ID is used as is.
            proSettingCDC.ScriptID = (WNVManager.Default.projectSettingCDC.ScriptID == 0) ? 1 : WNVManager.Default.projectSettingCDC.ScriptID;
            // The name is looked up for the adjusted ID. An ID with no script entry prints an
            // empty name instead of reaching the indexer.
            proSettingCDC.ScriptName = WNVManager.Default.ScriptListWNV.Keys.Contains(proSettingCDC.ScriptID)
                                        ? WNVManager.Default.ScriptListWNV[proSettingCDC.ScriptID].ScriptName : String.Empty;
            proSettingCDC.ExcuInterval = (WNVManager.Default.projectSettingCDC.ExecutionPeriod == 10) ? 10 : WNVManager.Default.projectSettingCDC.ExecutionPeriod;
        }
        /// <summary>
        /// Sets the external memory section. The remove-files checkbox reads UseEraseFunction on
        /// the print CDC, while the four erase-all checkboxes read the live project settings. The
        /// trigger device is then converted to its display address in place.
        /// </summary>
        private void GetProSettingExternalMemoryData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.ExternalMemoryLabel = XMLResourceManager.Default.GetMLString("WNV_MEMCARD_MEMCARDTITLE_50");
            proSettingCDC.ExternalFolderLabel = RemoveSuffix("WNV_MEMCARD_MEMCARDFOLDER_50");
            proSettingCDC.RemoveFileStr = GetOutputCheckboxString(proSettingCDC.UseEraseFunction == eCheckState.E_CHECKED, "WNV_MEMCARD_REMOVEFILE_STOREDMEM_50");
            proSettingCDC.AllScreenShotStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EraseAllCaptureFile == eCheckState.E_CHECKED, "WNV_MEMCARD_ALL_SCREENSHOT_50");
            proSettingCDC.AllAlarmLogFileStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EraseAllAlarmLogFiles == eCheckState.E_CHECKED, "WNV_MEMCARD_ALL_ALARMLOG_50");
            proSettingCDC.AllDataLogFileStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EraseAllLoggingFiles == eCheckState.E_CHECKED, "WNV_MEMCARD_ALL_DATALOG_50");
            proSettingCDC.AllOperaLogFileStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EraseAllOperationLogFiles == eCheckState.E_CHECKED, "WNV_MEMCARD_ALL_OPLOG_50");
            proSettingCDC.ExtDeviceLabel = RemoveSuffix("WNV_MEMCARD_TRIGGER_DEVICE_50");
            proSettingCDC.EraseTriggerDeviceCFCard = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.EraseTriggerDeviceCFCard, true);
        }
    }
}
