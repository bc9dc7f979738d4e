/*
 * Converts the serial communication interface settings of a project against what the OI type
 * selected in oiHostType supports. SERIAL_1 and SERIAL_2 interfaces go through
 * ConvertCommInterfaceSerial12 and SetProtocolCommunicationData, and SERIAL_3 goes through
 * ConvertCommInterfaceSerial3. Each unsupported combination is either carried to another serial
 * port or reset to the not-used protocol by ResetSerialDefaultValue. A SERIAL_2 interface is
 * staged as SERIAL_3 in the tempCOM3Interface field, while a SERIAL_3 interface is written into
 * slot 1 of the interface list. The caller passes a SetDefaultInterfaceCDC delegate that fills
 * defaults for the concrete serial type. projectSettingCDC travels by ref so that host drivers, OI
 * link data and extended host data are reset along with the interface.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.ProjectDB;
    using GartaVan.AutoMapperHelpCommon;

    public partial class ChangeProcessDlgHandler
    {
        /// <summary>
        /// Clears one serial interface to the not-used protocol, then sets the project-wide
        /// Protocol1/Protocol2 values. SERIAL_1 gets 0 and 1, and every other interface type gets 0
        /// and 0. These fields live on projectSettingCDC, so resetting any single serial interface
        /// also changes them for the whole project.
        /// </summary>
        private void ResetSerialDefaultValue(InterfaceBaseCDC interfaceBaseCDC, ref ProjectSettingCDC projectSettingCDC, SetDefaultInterfaceCDC setDefaultSerialCDC)
        {
            this.ResetSerialDefaultValueForInterfaceBaseCDC(interfaceBaseCDC, setDefaultSerialCDC);

            if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
            {
                projectSettingCDC.Protocol1 = 0;
                projectSettingCDC.Protocol2 = 1;
            }
            else if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
            {
                projectSettingCDC.Protocol1 = 0;
                projectSettingCDC.Protocol2 = 0;
            }
            else
            {
                // Any interface type other than SERIAL_1 and SERIAL_2, including SERIAL_3, gets
                // the same values as SERIAL_2.
                projectSettingCDC.Protocol1 = 0;
                projectSettingCDC.Protocol2 = 0;
            }
        }

        /// <summary>
        /// Sets the protocol to E_PROTOCOL_NA, finds the driver table file registered for the
        /// localized not-used protocol name, and reloads that profile. It then lets the caller's
        /// delegate fill the interface from that file. The delegate gets a ref to this method's own
        /// parameter, so a replacement object it assigns is not seen by the caller.
        /// </summary>
        private void ResetSerialDefaultValueForInterfaceBaseCDC(InterfaceBaseCDC interfaceBaseCDC, SetDefaultInterfaceCDC setDefaultSerialCDC)
        {
            interfaceBaseCDC.SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
            string driverFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50"));
            ConfigurationDataBase.Default.ResetProfileFromName(driverFileName);
            setDefaultSerialCDC(driverFileName, ref interfaceBaseCDC);
        }

        /// <summary>
        /// Turns the OI link off and leaves exactly one entry, IGAR12LinkedWithLDR, in the link
        /// list. Clearing first keeps repeated calls from adding duplicates.
        /// </summary>
        private void SetDefaultOILinkProtocolData(ref ProjectSettingCDC projectSettingCDC)
        {
            projectSettingCDC.OILinkType = eOILinkType.NoLink;
            projectSettingCDC.OILinkInfoList.Clear();
            projectSettingCDC.OILinkInfoList.Add(eOILinkType.IGAR12LinkedWithLDR);
        }

        /// <summary>
        /// Handles SERIAL_1 and SERIAL_2 interfaces. If the selected OI type does not support the
        /// interface/protocol pair, related project data is cleaned up and the interface is reset
        /// to not-used. Otherwise SetProtocolCommunicationData runs the protocol-specific checks.
        /// </summary>
        private void ConvertCommInterfaceSerial12(InterfaceBaseCDC interfaceBaseCDC, HGHelper hgHelper, ePort interfacePort, ref ProjectSettingCDC projectSettingCDC, SetDefaultInterfaceCDC setDefaultSerialCDC)
        {
            if (!this.IsCommunicationInterfaceSupported(this.oiHostType.SelectedOIType, interfaceBaseCDC.CommunicationInterfaceType, interfaceBaseCDC.SelectableProtocol))
            {
                if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.OILink || interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.IGARLinkedWithLDR)
                {
                    // A SERIAL_2 OI link setting is staged for COM3 only when the old COM3
                    // handling is off and COM3 is enabled. isOILink true lets the COM3 copy
                    // succeed without the port and availability checks.
                    if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2 && !this.isOldSupportCOM3 && hgHelper.IsCOM3Enable()) 
                    {
                        this.CopyOrMoveToCommInterfaceSerial3(interfaceBaseCDC, hgHelper, ref projectSettingCDC, isOILink: true);
                    }
                    else
                    {
                        this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                    }
                }
                else if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.PC_Host_Link)
                {
                    // Replaces the extended host data with a new object, since the PC host link
                    // protocol is being dropped from this port.
                    projectSettingCDC.ExtendHostCommunicationCDC = new ExtendHostCommunicationCDC();
                }

                // The source interface is reset even after a COM3 copy, so from here on the
                // settings survive only in tempCOM3Interface.
                this.ResetSerialDefaultValue(interfaceBaseCDC, ref projectSettingCDC, setDefaultSerialCDC);
                return;
            }

            SetProtocolCommunicationData(interfaceBaseCDC, hgHelper, interfacePort, ref projectSettingCDC, setDefaultSerialCDC);
        }

        /// <summary>
        /// Handles a SERIAL_3 interface by moving its protocol into slot 1 of the interface list as
        /// a Serial2InterfaceCDC copy, but only while slot 1 is E_PROTOCOL_NA. Whether or not that
        /// happens, the SERIAL_3 interface itself is reset to not-used at the end. The casts
        /// require interfaceBaseCDC to be a Serial3InterfaceCDC, otherwise an InvalidCastException
        /// is thrown.
        /// </summary>
        private void ConvertCommInterfaceSerial3(InterfaceBaseCDC interfaceBaseCDC, HGHelper hgHelper, ePort interfacePort, ref ProjectSettingCDC projectSettingCDC, SetDefaultInterfaceCDC setDefaultSerialCDC)
        {
            // Cleared only when a host protocol's manufacturer is unsupported, which blocks the
            // copy into slot 1.
            bool availableCheck = true;
            // Both E_PROTOCOL_NA and the raw value -1 skip the move and go straight to the reset
            // below.
            if (interfaceBaseCDC.SelectableProtocol != eSelectableProtocol.E_PROTOCOL_NA && (int)interfaceBaseCDC.SelectableProtocol != -1)
            {
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[1].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA)
                {
                    if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.OILink)
                    {
                        // OI link is carried into slot 1 only if some interface already uses
                        // HostProtocol1; otherwise the OI link data is cleared.
                        bool isInterfaceHostProtocol1 = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(
                            item => item.SelectableProtocol == eSelectableProtocol.HostProtocol1);

                        if (isInterfaceHostProtocol1)
                        {
                            projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[1] = this.GetCopiedComInterfaceSerial2(
                                (Serial3InterfaceCDC)interfaceBaseCDC, hgHelper, ref projectSettingCDC);
                        }
                        else
                        {
                            this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                        }
                    }
                    else if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.PC_Host_Link &&
                        !this.IsCommunicationInterfaceSupported(this.oiHostType.SelectedOIType, interfaceBaseCDC.CommunicationInterfaceType, interfaceBaseCDC.SelectableProtocol))
                    {
                        // PC_Host_Link is dropped here only when SERIAL_3 does not support it; a
                        // supported PC_Host_Link falls through to the else branch and is copied.
                        projectSettingCDC.ExtendHostCommunicationCDC = new ExtendHostCommunicationCDC();
                    }
                    else
                    {
                        // Protocols other than the four host protocols, such as IGARLinkedWithLDR
                        // or a supported PC_Host_Link, skip the driver checks and are copied
                        // directly.
                        if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.HostProtocol1 || interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.HostProtocol2 ||
                            interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.HostProtocol3 || interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.HostProtocol4)
                        {
                            // The driver index is the last character of the enum name minus one.
                            // For example, HostProtocol3 gives "3", which selects
                            // LstCommunicationDriver[2]. This depends on the member names ending
                            // in a single digit from 1 to 4.
                            int index = Convert.ToInt32(
                              interfaceBaseCDC.SelectableProtocol.ToString().Substring(interfaceBaseCDC.SelectableProtocol.ToString().Length - 1)) - 1;

                            // An unsupported manufacturer resets that host driver and blocks the
                            // copy. An unsupported pass-through only turns the pass-through check
                            // off and still allows the copy.
                            if (!this.IsManufacturerSupported(projectSettingCDC.LstCommunicationDriver[index].Protocol))
                            {
                                ConfigurationDataBase.Default.OItypeData.SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, interfaceBaseCDC.SelectableProtocol);
                                availableCheck = false;
                            }
                            else if (!this.IsPassThroughSupported(projectSettingCDC.LstCommunicationDriver[index].Protocol))
                            {
                                projectSettingCDC.LstCommunicationDriver[index].EnablePassThroughCheck = PassThroughCheckBoxState.E_DEFAULT_OFF;
                            }
                        }

                        if (availableCheck)
                        {
                            projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[1] = this.GetCopiedComInterfaceSerial2(
                                  (Serial3InterfaceCDC)interfaceBaseCDC, hgHelper, ref projectSettingCDC);
                        }
                    }
                }
            }

            this.ResetSerialDefaultValue(interfaceBaseCDC, ref projectSettingCDC, setDefaultSerialCDC);
        }

        /// <summary>
        /// Builds the SERIAL_2 version of a SERIAL_3 interface. If the selected OI type supports
        /// the protocol on SERIAL_2, the mapped fields are copied and the port list is rebuilt as
        /// COM1 and COM2 with COM1 as default. Otherwise a new Serial2InterfaceCDC reset to the
        /// not-used protocol is returned, which also resets Protocol1/Protocol2. interfaceSrc must
        /// be a Serial3InterfaceCDC for the cast to succeed.
        /// </summary>
        private Serial2InterfaceCDC GetCopiedComInterfaceSerial2(InterfaceBaseCDC interfaceSrc, HGHelper hgHelper, ref ProjectSettingCDC projectSettingCDC)
        {
            Serial2InterfaceCDC interfaceCopy = null;
            if (this.IsCommunicationInterfaceSupported(this.oiHostType.SelectedOIType, eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2, interfaceSrc.SelectableProtocol))
            {
                interfaceCopy = AutoMapperManager.Mapping<Serial3InterfaceCDC, Serial2InterfaceCDC>((Serial3InterfaceCDC)interfaceSrc);
                interfaceCopy.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2;
                // The mapped port list was SERIAL_3's, so it is cleared before the SERIAL_2 ports
                // are added.
                interfaceCopy.AvailablePortArray.Clear();
                interfaceCopy.AvailablePortArray.Add(ePort.COM1);
                interfaceCopy.AvailablePortArray.Add(ePort.COM2);
                interfaceCopy.SerialInfoForHostIFDriverObj.DefaultPort = ePort.COM1;
            }
            else
            {
                interfaceCopy = new Serial2InterfaceCDC();
                this.ResetSerialDefaultValue(interfaceCopy, ref projectSettingCDC, ConfigurationDataBase.Default.OItypeData.SetSerial2InterfaceDataInCDC);
            }

            return interfaceCopy;
        }

        /// <summary>
        /// Checks a SERIAL_1/SERIAL_2 interface whose pair the OI type supports against its actual
        /// protocol. Host protocols are checked through their driver entry, OI link protocols
        /// through driver 0, and fixed-port protocols through a constant port string. Any protocol
        /// not named in the switch is left unchanged. On failure the interface is staged for COM3
        /// (SERIAL_2 only) or reset to not-used.
        /// </summary>
        private void SetProtocolCommunicationData(InterfaceBaseCDC interfaceBaseCDC, HGHelper hgHelper, ePort interfacePort, ref ProjectSettingCDC projectSettingCDC, SetDefaultInterfaceCDC setDefaultSerialCDC)
        {
            string serialInfoPortStr = string.Empty;
            byte hostIFInterface;
            int index;
            string driverFileName;
            switch (interfaceBaseCDC.SelectableProtocol)
            {
                // Reapplies the not-used defaults without touching Protocol1/Protocol2, unlike
                // ResetSerialDefaultValue.
                case eSelectableProtocol.E_PROTOCOL_NA:
                    driverFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50"));
                    ConfigurationDataBase.Default.ResetProfileFromName(driverFileName);
                    setDefaultSerialCDC(driverFileName, ref interfaceBaseCDC);
                    break;
                case eSelectableProtocol.HostProtocol1:
                case eSelectableProtocol.HostProtocol2:
                case eSelectableProtocol.HostProtocol3:
                case eSelectableProtocol.HostProtocol4:
                    // Same index rule as in ConvertCommInterfaceSerial3; for example,
                    // HostProtocol1 maps to LstCommunicationDriver[0].
                    index = Convert.ToInt32(interfaceBaseCDC.SelectableProtocol.ToString().Substring(interfaceBaseCDC.SelectableProtocol.ToString().Length - 1)) - 1;

                    // A host slot whose driver is the not-used protocol needs no check and is left
                    // as is.
                    if (projectSettingCDC.LstCommunicationDriver[index].Protocol != XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50"))
                    {
                        serialInfoPortStr = ConfigurationDataBase.Default.OItypeData.QuerySerialinfoPort(projectSettingCDC.LstCommunicationDriver[index].Protocol);
                        hostIFInterface = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(projectSettingCDC.LstCommunicationDriver[index].Protocol);
                        // The driver fails if its interface type and port string do not fit this
                        // interface and port, if it is missing from its manufacturer's protocol
                        // list, or if its manufacturer is unsupported.
                        if (!this.IsCommunicationInterfaceSupportProtocol(hostIFInterface, serialInfoPortStr, interfacePort, interfaceBaseCDC.CommunicationInterfaceType, hgHelper) ||
                            !this.IsProtocolAvailable(projectSettingCDC.LstCommunicationDriver[index].Protocol) ||
                            !this.IsManufacturerSupported(projectSettingCDC.LstCommunicationDriver[index].Protocol))
                        {
                            if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2 && !this.isOldSupportCOM3 && hgHelper.IsCOM3Enable())
                            {
                                // The real availability result is passed, so a protocol missing
                                // from its manufacturer list is not copied and a new not-used COM3
                                // interface is staged instead.
                                this.CopyOrMoveToCommInterfaceSerial3(interfaceBaseCDC, hgHelper, ref projectSettingCDC, false, interfacePort, hostIFInterface, serialInfoPortStr, this.IsProtocolAvailable(projectSettingCDC.LstCommunicationDriver[index].Protocol));
                            }
                            else
                            {
                                ConfigurationDataBase.Default.OItypeData.SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, interfaceBaseCDC.SelectableProtocol);
                            }

                            // Runs after both branches, so the SERIAL_2 interface is cleared even
                            // when its settings were staged for COM3.
                            this.ResetSerialDefaultValue(interfaceBaseCDC, ref projectSettingCDC, setDefaultSerialCDC);
                        }
                        else if (!this.IsPassThroughSupported(projectSettingCDC.LstCommunicationDriver[index].Protocol))
                        {
                            projectSettingCDC.LstCommunicationDriver[index].EnablePassThroughCheck = PassThroughCheckBoxState.E_DEFAULT_OFF;
                        }
                    }

                    break;
                case eSelectableProtocol.OILink:
                case eSelectableProtocol.IGARLinkedWithLDR:
                    // OI link protocols depend on host driver 0. If that driver is not available
                    // for its manufacturer, host protocol 1 and the OI link data are reset, but
                    // this interface keeps its protocol.
                    if (!this.IsProtocolAvailable(projectSettingCDC.LstCommunicationDriver[0].Protocol))
                    {
                        ConfigurationDataBase.Default.OItypeData.SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, eSelectableProtocol.HostProtocol1);
                        this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                    }

                    break;
                case eSelectableProtocol.OILinkN4:
                case eSelectableProtocol.IGARLinkedWithLDRN4:
                case eSelectableProtocol.OILinkN5:
                case eSelectableProtocol.PC_Host_Link:
                    // These protocols have no driver entry, so a fixed port string and interface
                    // type 1 are checked instead of values queried from the driver table.
                    serialInfoPortStr = "012";
                    hostIFInterface = 1;
                    if (!this.IsCommunicationInterfaceSupportProtocol(hostIFInterface, serialInfoPortStr, interfacePort, interfaceBaseCDC.CommunicationInterfaceType, hgHelper))
                    {
                        if (interfaceBaseCDC.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2 && !this.isOldSupportCOM3 && hgHelper.IsCOM3Enable())
                        {
                            // Availability is passed as true because these protocols are not
                            // looked up in a manufacturer list.
                            this.CopyOrMoveToCommInterfaceSerial3(interfaceBaseCDC, hgHelper, ref projectSettingCDC, false, interfacePort, hostIFInterface, serialInfoPortStr, true);
                        }
                        else if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.PC_Host_Link)
                        {
                            projectSettingCDC.ExtendHostCommunicationCDC = new ExtendHostCommunicationCDC();
                        }

                        this.ResetSerialDefaultValue(interfaceBaseCDC, ref projectSettingCDC, setDefaultSerialCDC);
                    }

                    break;
            }
        }

        /// <summary>
        /// Stages a SERIAL_2 interface as SERIAL_3 in the tempCOM3Interface field instead of
        /// returning it. A mapped copy is made when SERIAL_3 supports the protocol on the selected
        /// OI type, and either the port check passes with the protocol available or the call is for
        /// an OI link. Otherwise a new not-used Serial3InterfaceCDC is staged, which also resets
        /// Protocol1/Protocol2. interfaceBaseCDC must be a Serial2InterfaceCDC.
        /// </summary>
        private void CopyOrMoveToCommInterfaceSerial3(InterfaceBaseCDC interfaceBaseCDC, HGHelper hgHelper, ref ProjectSettingCDC projectSettingCDC, bool isOILink = false, ePort interfacePort = (ePort)(-1), byte hostIFInterface = 0, string serialInfoPortStr = "", bool isProtocolAvailable = false)
        {
            if (this.IsCommunicationInterfaceSupported(this.oiHostType.SelectedOIType, eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, interfaceBaseCDC.SelectableProtocol) &&
                 (this.IsCommunicationInterfaceSupportProtocol(hostIFInterface, serialInfoPortStr, interfacePort, eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3, hgHelper) && isProtocolAvailable || isOILink))
            {
                this.tempCOM3Interface = AutoMapperManager.Mapping<Serial2InterfaceCDC, Serial3InterfaceCDC>((Serial2InterfaceCDC)interfaceBaseCDC);
                this.tempCOM3Interface.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3;
                ((Serial3InterfaceCDC)this.tempCOM3Interface).AvailablePortArray.Remove(ePort.Port_Disable);
                ((Serial3InterfaceCDC)this.tempCOM3Interface).SerialInfoForHostIFDriverObj.DefaultPort = ePort.COM1;
            }
            else
            {
                this.tempCOM3Interface = new Serial3InterfaceCDC();
                this.ResetSerialDefaultValue(this.tempCOM3Interface, ref projectSettingCDC, ConfigurationDataBase.Default.OItypeData.SetSerial3InterfaceDataInCDC);
                // A failed OI link move also clears the OI link data, because the caller resets
                // the SERIAL_2 interface afterwards.
                if (isOILink)
                {
                    this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                }
            }
        }

        /// <summary>
        /// Reports whether any interface in the list already uses the protocol. HostProtocol1 also
        /// counts as allocated when some interface uses IGARLinkedWithLDR. An empty list gives
        /// false.
        /// </summary>
        private bool IsCommunicationDriverAllocated(eSelectableProtocol protocol, List<InterfaceBaseCDC> interfacelist)
        {
            bool allocated = false;
            bool isInterfaceIGARLinkedWithLDR = interfacelist.Any(item => item.SelectableProtocol == eSelectableProtocol.IGARLinkedWithLDR);
            if (interfacelist.Any(item => item.SelectableProtocol == protocol) || 
                (protocol == eSelectableProtocol.HostProtocol1 && isInterfaceIGARLinkedWithLDR))
            {
                allocated = true;
            }

            return allocated;
        }

        /// <summary>
        /// Checks that a protocol name is listed for its own manufacturer. The driver's maker code
        /// is converted to an int and mapped to a manufacturer name, and that manufacturer's
        /// protocol list is searched. Find returns null when no entry matches, which yields false.
        /// </summary>
        private bool IsProtocolAvailable(string protocol)
        {
            string manufacturerName = ConfigurationDataBase.Default.OItypeData.QueryMfrFromID(Convert.ToInt32(ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol)));
            List<string> list = new List<string>();
            list = ConfigurationDataBase.Default.OItypeData.QueryProtocolListForMfr(manufacturerName);
            return !string.IsNullOrEmpty(list.Find(e => e == protocol));
        }
    }
}
