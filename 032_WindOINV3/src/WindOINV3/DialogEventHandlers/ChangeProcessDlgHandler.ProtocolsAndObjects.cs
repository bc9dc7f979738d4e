/*
 * Adjusts a project's communication settings and screens when the project's OI type changes,
 * comparing the current OI type helper with the isOld... flags that hold what the previous type
 * supported. ChangeP2FForOITypeChange first walks every communication interface and resets
 * protocols the new type cannot carry. It then walks the host communication drivers and resets any
 * that no interface still uses, and finishes with the FTxJ and user-communication conversions.
 * ChangeO2FForOITypeChange resizes each non-security screen and its overlays, converts its
 * components and reports progress through AddProcess, SetPercent and SetLastProcess, waiting
 * briefly on a flag after each call. It also assigns getMiniSize, which CheckMiniSize calls, so
 * that method depends on a screen conversion having set the delegate first.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.KeyBrowserDataClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager.Fonts;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using HGHelper = WindOINV3.Common.MultiOIType.HGHelper;
using MessageBox = System.Windows.Forms.MessageBox;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ChangeProcessDlgHandler
    {
        /// <summary>
        /// Changes the Project's protocol settings.
        /// </summary>
        /// <param name="projectSettingCDC">Project file's ProjectSettingCDC class.</param>
        private void ChangeP2FForOITypeChange(ref ProjectSettingCDC projectSettingCDC)
        {
            // The current OI type is the target of the conversion; each branch below compares one
            // of its capabilities with the matching isOld... flag.
            HGHelper oiTypeHelper = CurrentOITypeHelper.Instance.CurrentOIType;
            // The reset runs before the interface and driver lists are read, so both loops work on
            // the already-reset settings.
            ResetProtocol(ref projectSettingCDC);
            List<InterfaceBaseCDC> tempInterfaceList = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC;
            List<CommunicationDriverCDC> tempDriverList = projectSettingCDC.LstCommunicationDriver;
            // FindIndex returns -1 when there is no Ethernet interface, and the Wi-Fi fallbacks
            // below assign to this index, so they need that interface to be present.
            int indexOfEthernet = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FindIndex(i => i.CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);

            // Only the first matching case for each interface runs, and each case either leaves
            // the interface alone or resets the fields the new OI type cannot support.
            for (int i = 0; i < tempInterfaceList.Count; i++)
            {
                switch (tempInterfaceList[i].CommunicationInterfaceType)
                {
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                        // Serial 1 and Serial 2 differ only in the cast used to read the port and
                        // in the delegate that fills that port's default data.
                        ConvertCommInterfaceSerial12(tempInterfaceList[i], oiTypeHelper, ((Serial1InterfaceCDC)tempInterfaceList[i]).Port, ref projectSettingCDC, new SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial1InterfaceDataInCDC));
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                        ConvertCommInterfaceSerial12(tempInterfaceList[i], oiTypeHelper, ((Serial2InterfaceCDC)tempInterfaceList[i]).Port, ref projectSettingCDC, new SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial2InterfaceDataInCDC));
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                        // There are four COM3 combinations. If the old type lacked COM3 and the
                        // new one has it, a saved tempCOM3Interface is restored when one exists.
                        // If both types agree, nothing changes. If the old type had COM3 and the
                        // new one does not, the interface is converted.
                        if (!isOldSupportCOM3 && oiTypeHelper.IsCOM3Enable())
                        {
                            if (tempCOM3Interface != null)
                            {
                                tempInterfaceList[i] = tempCOM3Interface;
                            }
                        }
                        else if (isOldSupportCOM3 && oiTypeHelper.IsCOM3Enable()
                            || !isOldSupportCOM3 && !oiTypeHelper.IsCOM3Enable())
                        {
                        }
                        else
                        {
                            ConvertCommInterfaceSerial3(tempInterfaceList[i], oiTypeHelper, ((Serial3InterfaceCDC)tempInterfaceList[i]).Port, ref projectSettingCDC, new SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial3InterfaceDataInCDC));
                        }
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                        // Both Wi-Fi adjustments write to element 3 of the interface list, not to
                        // the current element, and the cast requires that element to be an
                        // EthernetInterfaceCDC.
                        if (!oiTypeHelper.IsConnectSpeedSetingVisiable())
                        {
                            ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[3]).ConnectSpeed = eConnectSpeed.NA;
                        }

                        if (!oiTypeHelper.IsSupportWifiUSB())
                        {
                            ((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[3]).IsUseLineGateWay = eCheckState.Invisible;
                        }
                        break;
                    case eCommunicationInterfaceType.USB2:
                        // A Wi-Fi protocol the new type cannot use is cleared to NA, and the
                        // Ethernet slot is replaced with a fresh WifiInterfaceCDC. Otherwise an
                        // unsupported USB2 speaker protocol is just cleared.
                        if (!oiTypeHelper.IsSupportWifiUSB()
                            && tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingWifi)
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                            projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfEthernet] = new WifiInterfaceCDC();
                        }
                        else if (!oiTypeHelper.IsSupportUSBSpeaker()
                            && tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingUSB2)
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                        }
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                        // When any sound setting names a file and the target is Linux series, USB1
                        // is forced to the USB2 protocol whatever it held before. This branch
                        // takes priority over every check below it.
                        if (WNVManager.Default.projectCDC.SoundSettingsCDC.SoundSettingsList.Any(u => !string.IsNullOrEmpty(u.FileName))
                            && oiTypeHelper.IsLinuxSeries())
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.ProtocolSettingUSB2;
                            // The warning is queued in CharMessageLst with the other conversion
                            // messages rather than shown on the spot.
                            IError error = new WindLDR.MessageHandler.Error(MessOfSpeakertoUSB2, Severity.Warning, ErrorCategory.DataError, ProjectDialog.PROJECT_SETTINGS, null);
                            CharMessageLst.Add(error);
                        }
                        else if (!oiTypeHelper.IsPrintEnable()
                            && tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_PRINTER)
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                            // Clearing the printer protocol also resets the project's printer
                            // protocol data, so no printer settings are left pointing at an
                            // interface that no longer carries them.
                            ConfigurationDataBase.Default.OItypeData.SetDefaultPrinterProtocolCDC(false, ref projectSettingCDC);
                        }
                        else if (!oiTypeHelper.IsUSB2SupporUserCommunication()
                            && (tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingIC
                            || tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingCSV
                            || tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingTAG))
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                        }
                        else if (!oiTypeHelper.IsSupportWifiUSB()
                            && tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingWifi)
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                            projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexOfEthernet] = new WifiInterfaceCDC();
                        }
                        else if (!oiTypeHelper.IsSupportUSBSpeaker()
                            && tempInterfaceList[i].SelectableProtocol == eSelectableProtocol.ProtocolSettingUSB2)
                        {
                            tempInterfaceList[i].SelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                        }
                        break;
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                        InterfaceBaseCDC ethernetInterface = tempInterfaceList[i];
                        // An interface/protocol pair the selected OI type does not accept is reset
                        // to its Ethernet defaults. This break leaves the outer switch, so the
                        // protocol checks below are skipped.
                        if (!IsCommunicationInterfaceSupported(oiHostType.SelectedOIType,
                            ethernetInterface.CommunicationInterfaceType,
                            ethernetInterface.SelectableProtocol))
                        {
                            ConfigurationDataBase.Default.OItypeData
                                .SetDefaultEthernetProtocolData(ref ethernetInterface, ethernetInterface.CommunicationInterfaceType);
                            break;
                        }

                        switch (ethernetInterface.SelectableProtocol)
                        {
                            case eSelectableProtocol.ProtocolSetting1:
                            case eSelectableProtocol.ProtocolSetting2:
                            case eSelectableProtocol.ProtocolSetting3:
                            case eSelectableProtocol.ProtocolSetting4:
                                // The driver index comes from the last character of the enum name,
                                // so ProtocolSetting3 gives "3" and index 2. This holds only while
                                // these names end in a single digit from 1 to 4.
                                int intDecSelectedCommuDriverIndex = Convert.ToInt32(ethernetInterface.SelectableProtocol
                                .ToString()
                                .Substring(ethernetInterface.SelectableProtocol.ToString().Length - 1)) - 1;
                                // A driver set to the "not used" protocol gives the interface
                                // nothing to talk to, so only the Ethernet interface is reset.
                                // This break leaves the inner switch only.
                                if (tempDriverList[intDecSelectedCommuDriverIndex].Protocol == XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50"))
                                {
                                    ConfigurationDataBase.Default.OItypeData
                                        .SetDefaultEthernetProtocolData(ref ethernetInterface, ethernetInterface.CommunicationInterfaceType);
                                    break;
                                }

                                // The port string is empty and the port is NotUse, so in
                                // IsCommunicationInterfaceSupportProtocol only the Ethernet rule
                                // decides. That rule passes only when the host interface kind is
                                // not 0, 1 or 3.
                                byte hostIFInterface = ConfigurationDataBase.Default.OItypeData
                                    .QueryInterfaceType(tempDriverList[intDecSelectedCommuDriverIndex].Protocol);

                                if (IsCommunicationInterfaceSupportProtocol(hostIFInterface,
                                    string.Empty,
                                    ePort.NotUse,
                                    ethernetInterface.CommunicationInterfaceType,
                                    oiTypeHelper)
                                    && IsProtocolAvailable(tempDriverList[intDecSelectedCommuDriverIndex].Protocol)
                                    && IsManufacturerSupported(tempDriverList[intDecSelectedCommuDriverIndex].Protocol))
                                {
                                    //  No changes required to current settings
                                }
                                else
                                {
                                    // If any of the three checks fails, both the driver that this
                                    // Ethernet interface uses and the interface itself go back to
                                    // their defaults.
                                    ConfigurationDataBase.Default.OItypeData
                                        .SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, ethernetInterface.SelectableProtocol);
                                    ConfigurationDataBase.Default.OItypeData
                                        .SetDefaultEthernetProtocolData(ref ethernetInterface, ethernetInterface.CommunicationInterfaceType);
                                }
                                break;
                            case eSelectableProtocol.ProtocolSettingIC:
                            case eSelectableProtocol.ProtocolSettingCSV:
                            case eSelectableProtocol.ProtocolSettingTAG:
                                // For user protocols the only conversion is dropping a UDP
                                // operation mode the new type no longer offers.
                                if (!oiTypeHelper.IsUDPOperationModeEnable() && IsUDPOperationModeSelected(ethernetInterface))
                                {
                                    ConfigurationDataBase.Default.OItypeData.SetDefaultEthernetProtocolData(ref ethernetInterface, ethernetInterface.CommunicationInterfaceType);
                                }
                                break;

                            default:
                                // No changes required to current settings
                                break;
                        }
                        break;

                    default:
                        // No need to do anything
                        break;
                }
            }

            // Second pass: driver index i stands for ProtocolSetting(i+1) through
            // GetSelectableProtocol, so a driver that is in use but no longer assigned to any
            // interface after the first pass is reset here.
            for (int i = 0; i < tempDriverList.Count; i++)
            {
                if (!XMLResourceManager.Default.GetMLString("WNV_NOT_USE_PROTOCOL_50").Equals(tempDriverList[i].Protocol))
                {
                    if (IsCommunicationDriverAllocated(GetSelectableProtocol(i), tempInterfaceList) == false)
                    {
                        // Change HostIF's Interface type.
                        if (!isOldFTxJ && oiTypeHelper.IsControlFunctionEnabled())
                        {
                            for (int j = 0; j < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; j++)
                            {
                                if (projectSettingCDC.objHostIFNetworkCDC.NetworkList[j].ExternalDeviceCommunication == eExternalDeviceCommunication.UserDefinedProtocol4)
                                {
                                    IError error = new WindLDR.MessageHandler.Error(string.Format(MessOfDeletedExternalID, "4", j.ToString()), Severity.Warning, ErrorCategory.DataError, ProjectDialog.PROJECT_SETTINGS, null);
                                    CharMessageLst.Add(error);
                                }
                            }
                        }
                        ConfigurationDataBase.Default.OItypeData.SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, GetSelectableProtocol(i));
                    }
                }
                else
                {
                    // Only for the first driver, and only when it is set to "not used", serial
                    // ports 1 and 2 running OI link master or slave are reset. This reads
                    // tempInterfaceList[1], so the list needs at least two entries.
                    if (i == 0)
                    {
                        if (tempInterfaceList[0].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                        {
                            if (tempInterfaceList[0].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER
                                || tempInterfaceList[0].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                            {
                                // The OI link defaults are applied once for each serial port found
                                // with an OI link protocol, so with both ports matching they are
                                // applied twice.
                                this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                                this.ResetSerialDefaultValue(tempInterfaceList[0], ref projectSettingCDC, new SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial1InterfaceDataInCDC));
                            }
                        }

                        if (tempInterfaceList[1].CommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                        {
                            if (tempInterfaceList[1].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER
                                || tempInterfaceList[1].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                            {
                                this.SetDefaultOILinkProtocolData(ref projectSettingCDC);
                                this.ResetSerialDefaultValue(tempInterfaceList[1], ref projectSettingCDC, new SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial2InterfaceDataInCDC));
                            }
                        }
                    }
                }
            }
            // The conversion runs in the direction of the change, and a static NV3HelperFunctions
            // flag records that direction. When the control function setting is the same before
            // and after, neither conversion runs.
            if (!isOldFTxJ && oiTypeHelper.IsControlFunctionEnabled())
            {
                NV3HelperFunctions.IsChangeToFTxJ = true;
                ConvertOtherTypeToFTxJ(ref projectSettingCDC);
            }
            else if (isOldFTxJ && !oiTypeHelper.IsControlFunctionEnabled())
            {
                NV3HelperFunctions.IsChangeFromFTxJ = true;
                ConvertFTxJToOtherType(ref projectSettingCDC);
            }
            // User communication is always converted last, after the FTxJ conversions have
            // finished.
            ConvertUserCommunication(oiTypeHelper, ref projectSettingCDC);
        }

        /// <summary>
        /// Changes user communication only when the old type supported inching and the new one does
        /// not. In that case every protocol's inching goes back to interval 10, the "NA" setting
        /// and an empty command list, and otherwise nothing changes.
        /// </summary>
        private void ConvertUserCommunication(HGHelper hgHelper, ref ProjectSettingCDC projectSettingCDC)
        {
            List<ProtocolCDC> arrProtocolCdc = projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC;
            if (isOldSupportInching && !hgHelper.IsInchingEnabled())
            {
                foreach (var item in arrProtocolCdc)
                {
                    item.InchingInterval = 10;
                    item.InchingUse = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50");
                    item.InchingCommandList.Clear();
                }
            }
        }


        /// <summary>
        /// Gets current select able protocol.
        /// </summary>
        /// <param name="index">Index of selected protocol.</param>
        /// <returns>Returns the selectable protocol.</returns>
        private eSelectableProtocol GetSelectableProtocol(int index)
        {
            // new eSelectableProtocol() is the enum's zero value, and it is returned for any index
            // outside 0 to 3.
            eSelectableProtocol selectedProtocol = new eSelectableProtocol();
            switch (index)
            {
                case 0:
                    selectedProtocol = eSelectableProtocol.ProtocolSetting1;
                    break;
                case 1:
                    selectedProtocol = eSelectableProtocol.ProtocolSetting2;
                    break;
                case 2:
                    selectedProtocol = eSelectableProtocol.ProtocolSetting3;
                    break;
                case 3:
                    selectedProtocol = eSelectableProtocol.ProtocolSetting4;
                    break;
            }

            return selectedProtocol;
        }

        /// <summary>
        /// Checks whether the UDP Port 2(OperationMode)
        ///  has selected any option or not.
        /// </summary>
        /// <param name="ethernetProtocol">current ethernetProtocol class.</param>
        /// <returns>return wether the OperationMode is selected or not</returns>
        private bool IsUDPOperationModeSelected(InterfaceBaseCDC ethernetProtocol)
        {
            // Each case casts to the class that matches the interface type, so the object's
            // runtime class must agree with its CommunicationInterfaceType. Any type that is not
            // an Ethernet protocol returns false.
            bool isSelected = false;
            switch (ethernetProtocol.CommunicationInterfaceType)
            {
                //EthernetProtocol(1)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    isSelected = ((EthernetProtocol1InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(2)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    isSelected = ((EthernetProtocol2InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(3)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    isSelected = ((EthernetProtocol3InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(4)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    isSelected = ((EthernetProtocol4InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(5)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    isSelected = ((EthernetProtocol5InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(6)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    isSelected = ((EthernetProtocol6InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;

                //EthernetProtocol(7)
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    isSelected = ((EthernetProtocol7InterfaceCDC)ethernetProtocol).OperationMode == eOperationModeType.E_UDP;
                    break;
            }

            return isSelected;
        }

        /// <summary>
        /// Check whether it support the protocol or not
        /// </summary>
        /// <param name="hostIFInterface">Indicates the kind of host interface.</param>
        /// <param name="serialInfoPortStr">Data of the selected serial port.</param>
        /// <param name="interfacePort">Indicates the selected port.</param>
        /// <param name="interfaceType">Type of the interface</param>
        /// <param name="hgHelper">Current OI helper</param>
        /// <returns>flag</returns>
        private bool IsCommunicationInterfaceSupportProtocol(byte hostIFInterface, string serialInfoPortStr, ePort interfacePort, eCommunicationInterfaceType interfaceType, HGHelper hgHelper)
        {
            bool isCommunicationInterfaceSupport = false;
            bool isCommSupportRSPort = false;
            bool isSetSorpIOPort0 = false;
            bool isSetSorpIOPort1 = false;
            bool isSetSorpIOPort2 = false;

            // Host interface kinds 0, 1 and 3 are treated as ones that need a serial port, and
            // this single flag drives both the serial rules and the Ethernet rule below.
            if (hostIFInterface == 0
               || hostIFInterface == 1
               || hostIFInterface == 3)
            {
                isCommSupportRSPort = true;
            }

            // The digits in the port string enable ports: "0" enables RS232C, "1" RS485/422 2-wire
            // and "2" RS485/422 4-wire. For example, "02" allows RS232C and 4-wire, and an empty
            // string allows none of them.
            isSetSorpIOPort0 = serialInfoPortStr.Contains("0");
            isSetSorpIOPort1 = serialInfoPortStr.Contains("1");
            isSetSorpIOPort2 = serialInfoPortStr.Contains("2");

            // With COM interfaces and COM3, Serial 1 may use any listed port, Serial 2 only
            // RS232C, and every other type only the RS485/422 ports. Without COM3 any listed port
            // is accepted.
            if (hgHelper.IsCOMInterface())
            {
                if (isCommSupportRSPort)
                {
                    if (hgHelper.IsCOM3Enable())
                    {
                        if (interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                        {
                            isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, isSetSorpIOPort0, isSetSorpIOPort1, isSetSorpIOPort2);
                        }
                        else if (interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                        {
                            isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, isSetSorpIOPort0, false, false);
                        }
                        else
                        {
                            isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, false, isSetSorpIOPort1, isSetSorpIOPort2);
                        }
                    }
                    else
                    {
                        isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, isSetSorpIOPort0, isSetSorpIOPort1, isSetSorpIOPort2);
                    }
                }
            }
            else
            {
                // Without COM interfaces, Serial 1 accepts only RS232C and Serial 2 only the
                // RS485/422 ports. Any other interface type stays false.
                if (isCommSupportRSPort)
                {
                    if (interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                    {
                        isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, isSetSorpIOPort0, false, false);
                    }
                    else if (interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                    {
                        isCommunicationInterfaceSupport = IsInterfaceSupportOrNot(interfacePort, false, isSetSorpIOPort1, isSetSorpIOPort2);
                    }
                }
            }

            // For Ethernet types the serial result is overwritten, so support is simply the
            // opposite of the serial flag. For example, host kind 2 gives true and host kind 1
            // gives false.
            if (interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6
                || interfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7)
            {
                isCommunicationInterfaceSupport = !isCommSupportRSPort;
            }

            return isCommunicationInterfaceSupport;
        }
        /// <summary>
        /// Determines whether provided port is supported.
        /// </summary>
        /// <param name="interfacePort">Interface port.</param>
        /// <param name="isRS232Support">RS232 support flag.</param>
        /// <param name="isRS485_422_2WIRESupport">RS485 in 2-wire set flag.</param>
        /// <param name="isRS485_422_4WIRESupport">Rs485 in 4-wire set flag.</param>
        /// <returns>Returns true if communication interface is supported else false.</returns>
        private bool IsInterfaceSupportOrNot(ePort interfacePort, bool isRS232Support, bool isRS485_422_2WIRESupport, bool isRS485_422_4WIRESupport)
        {
            bool isInterfaceSupported = false;
            // Any port other than these three, such as NotUse, returns false.
            switch (interfacePort)
            {
                case ePort.E_RS232C:
                    isInterfaceSupported = isRS232Support;
                    break;
                case ePort.E_RS485_422_2WIRE:
                    isInterfaceSupported = isRS485_422_2WIRESupport;
                    break;
                case ePort.E_RS485_422_4WIRE:
                    isInterfaceSupported = isRS485_422_4WIRESupport;
                    break;
            }

            return isInterfaceSupported;
        }

        /// <summary>
        /// Changes the Project's OIType settings. 
        /// </summary>
        private void ChangeM2FForOITypeChange()
        {
            ConvertTextManagerFontSize();
        }

        /// <summary>
        /// Changes the Project's OI type settings.
        /// </summary>
        /// <param name="completedFile">Total number of completed files.</param>
        private void ChangeO2FForOITypeChange(ref int completedFile)
        {
            // The progress counter is passed by ref and rises by one for each converted screen, so
            // the caller sees the running total after the call.
            DrawList<IDrawScreen> tempScreenEntityList = WNVScreenEntityManager.Default.ScreenList;
            string startProcessName = string.Empty;

            // The line-space list is prepared once, before the loop, and only when the OI type
            // gains outline fonts it did not have before.
            if (isOldSupportFreeFont == false
                && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                WNV4OutlineFont.Default.PrepareLineSpaceList();
            }

            foreach (IDrawScreen entity in tempScreenEntityList.List)
            {
                // Security screens are skipped entirely and add nothing to the progress count.
                if (WindOINV3.CDC.Helper.IsSecurityScreen(entity.GetComponent()))
                {
                    continue;
                }

                IDrawScreen currentScreen = entity;

                // The as-cast gives null for any other component type, and the next line
                // dereferences it, so every non-security screen must carry a
                // ScreenPropertyComponent.
                ScreenPropertyComponent screenEntity = entity.GetComponent() as ScreenPropertyComponent;
                // Marking the screen modified and unsaved makes the converted screen count as
                // changed, so its new sizes have to be saved.
                screenEntity.IsScreenSaved = false;
                screenEntity.IsModified = true;
                screenEntity.IsScreenInternallySaved = false;
                // Sets the delegate that CheckMiniSize uses to look up a component's minimum size.
                getMiniSize = new GetStartAndEndPointByMinimumSize(WNVManager.Default.mainForm.GetMinSize);
                // With zooming, a popup is scaled and then raised to the popup minimum size.
                // Without zooming, it is only cut down to the base screen size. For example, with
                // an 800x480 base screen, a 1024x300 popup becomes 800x300.
                if (screenEntity.Type == "Popup Screen")
                {
                    startProcessName = XMLResourceManager.Default.GetMLString("WNV_CONVERT_POPUP_SCREEN");
                    if (isZoomingConversion)
                    {
                        Point popUpScrSize = this.ConvertCoordinate(
                            screenEntity.Width,
                            screenEntity.Height,
                            true,
                            default(Size));
                        screenEntity.Width = popUpScrSize.X;
                        screenEntity.Height = popUpScrSize.Y;
                        Size popUpScreenMinSize = ConfigurationDataBase.Default
                            .ScreeenData.QueryScreenMinWidthAndHeight("Popup Screen");
                        if (screenEntity.Width < popUpScreenMinSize.Width)
                        {
                            screenEntity.Width = popUpScreenMinSize.Width;
                        }

                        if (screenEntity.Height < popUpScreenMinSize.Height)
                        {
                            screenEntity.Height = popUpScreenMinSize.Height;
                        }
                    }
                    else
                    {
                        screenEntity.Width = screenEntity.Width > this.baseScreenSize.Width ? this.baseScreenSize.Width : screenEntity.Width;
                        screenEntity.Height = screenEntity.Height > this.baseScreenSize.Height ? this.baseScreenSize.Height : screenEntity.Height;
                    }
                }
                else if (screenEntity.Type == "Base Screen")
                {
                    // Base screens always take the full base screen size, whatever their old size
                    // was.
                    startProcessName = XMLResourceManager.Default.GetMLString("WNV_CONVERT_BASE_SCREEN");
                    screenEntity.Width = this.baseScreenSize.Width;
                    screenEntity.Height = this.baseScreenSize.Height;
                }

                // The first two characters of the file name are dropped to form the displayed
                // screen name, so the name must be at least two characters long.
                string screenName = Path.GetFileNameWithoutExtension(screenEntity.FilePath).Substring(2);
                this.AddProcess(startProcessName + screenName, XMLResourceManager.Default.GetMLString("WNV_CONVERT_IN_PROCESS"));
                // Waits at most ONE_SECOND for the progress display to pick up the entry. WaitOne
                // also returns on timeout, so the conversion never blocks for longer.
                this.addProcessFlag.WaitOne(ChangeProcessDlgHandler.ONE_SECOND);

                // To set Overlay Screen's start point.
                foreach (OverlayScreens overlayScreenObj in screenEntity.OverlayScreenList)
                {
                    // Each overlay's position is converted with the same zoom mode as the screen,
                    // so overlays keep their place on the resized screen.
                    Point screenEndPoint = this.ConvertCoordinate(
                        overlayScreenObj.CoordinateX,
                        overlayScreenObj.CoordinateY,
                        this.isZoomingConversion,
                        default(Size));
                    overlayScreenObj.CoordinateX = screenEndPoint.X;
                    overlayScreenObj.CoordinateY = screenEndPoint.Y;
                }

                this.ChangeComponents(screenEntity.ComponentsCollection, currentScreen, false);
                currentScreen = null;
                // Pre-increment means the first screen reports one completed file before the
                // percentage is worked out.
                this.SetPercent(this.GetPercent(++completedFile));
                this.SetLastProcess(string.Empty, XMLResourceManager.Default.GetMLString("WNV_CONVERT_COMPLETED"));

                // Waits for both the percentage and the last-process updates, each for at most
                // ONE_SECOND, before the next screen starts.
                this.setPrecentFlag.WaitOne(ChangeProcessDlgHandler.ONE_SECOND);
                this.setLastProcessFlag.WaitOne(ChangeProcessDlgHandler.ONE_SECOND);
            }
        }

        /// <summary>
        /// Check whether it is available or not.
        /// </summary>
        /// <param name="gotoScreenButtonCDC">current gotoScreenButtonCDC class.</param>
        /// <returns>return whether it is available or not</returns>
        private bool IsGotoScreenButtonAvailable(GotoScreenButtonCDC gotoScreenButtonCDC)
        {
            // Only the two photo-frame commands depend on the OI type. They are unavailable
            // without multimedia, and every other command stays available.
            bool isAvailable = true;
            if (gotoScreenButtonCDC.ScreenCommand == eScreenCommand.ChangePhotoFrameScreen
                || gotoScreenButtonCDC.ScreenCommand == eScreenCommand.PausePhotoFrameSlideShow)
            {
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                {
                    isAvailable = false;
                }
            }

            return isAvailable;
        }

        /// <summary>
        /// Convert the coordinate for gotoScreen button.
        /// </summary>
        /// <param name="gotoScreenButtonCDC">current gotoScreenButtonCDC class.</param>
        /// <param name="isZoomingConvert">whether isZooming or not</param>
        private void ConvertCoordinateForGotoScreenButton(GotoScreenButtonCDC gotoScreenButtonCDC, bool isZoomingConvert)
        {
            // Convert its coordinate
            Point convertedPoint = ConvertCoordinate(gotoScreenButtonCDC.CoordX, gotoScreenButtonCDC.CoordY, isZoomingConvert, default(Size));
            // The converted coordinates are narrowed to short to fit the button's fields.
            gotoScreenButtonCDC.CoordX = (short)convertedPoint.X;
            gotoScreenButtonCDC.CoordY = (short)convertedPoint.Y;
        }

        /// <summary>
        /// Check whether it is available or not.
        /// </summary>
        /// <param name="keyButtonCDC">KeyButtonCDC class</param>
        /// <returns>flag</returns>
        private bool IsKeyButtonAvailable(KeyButtonCDC keyButtonCDC)
        {
            bool isAvailable = true;

            // Only the first matching rule applies: codes 65024–65061 need multimedia, code 65476
            // needs copy-files support, and codes in hiraganaKeyList need the font dictionary. For
            // example, code 65030 on a type with multimedia falls through to the later checks.
            if (keyButtonCDC.KeyCode >= 65024 && keyButtonCDC.KeyCode <= 65061
                && !CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                isAvailable = false;
            }
            else if (keyButtonCDC.KeyCode == 65476
                && !CurrentOITypeHelper.Instance.CurrentOIType.IsCopyFilesEnable())
            {
                isAvailable = false;
            }
            else if (!CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled()
                    && this.hiraganaKeyList.Any(key => key.keyCode == keyButtonCDC.KeyCode))
            {
                isAvailable = false;
            }

            return isAvailable;
        }

        /// <summary>
        /// Convert the path for keyButton.
        /// </summary>
        /// <param name="keyButtonCDC">current KeyButtonCDC class.</param>
        private void ConvertPathForKeyButton(KeyButtonCDC keyButtonCDC)
        {
            // Only key codes 65472 to 65475 carry source and destination paths that are converted
            // here.
            if (keyButtonCDC.KeyCode == 65472
                || keyButtonCDC.KeyCode == 65473
                || keyButtonCDC.KeyCode == 65474
                || keyButtonCDC.KeyCode == 65475)
            {
                // The source and destination paths are checked on their own, and each changes only
                // when it begins with "A:\" and the new type lacks SD memory card/USB1 support.
                // Replace rewrites every "A:\" in the path, not only the prefix.
                if (!string.IsNullOrEmpty(keyButtonCDC.SourcePath) && keyButtonCDC.SourcePath.StartsWith("A:\\"))
                {
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
                    {
                        keyButtonCDC.SourcePath = keyButtonCDC.SourcePath.Replace("A:\\", "B:\\");
                    }
                }

                if (!string.IsNullOrEmpty(keyButtonCDC.DestinationPath) && keyButtonCDC.DestinationPath.StartsWith("A:\\"))
                {
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
                    {
                        keyButtonCDC.DestinationPath = keyButtonCDC.DestinationPath.Replace("A:\\", "B:\\");
                    }
                }
            }
        }

        /// <summary>
        /// To assign the default start and end point by minimum size.
        /// </summary>
        /// <param name="startPoint">Start point of a component.</param>
        /// <param name="endPoint">End point of a component.</param>
        /// <param name="comp">Comp IComponent Argument.</param>
        private void CheckMiniSize(Point startPoint, ref Point endPoint, IComponent comp)
        {
            // getMiniSize fills height first and then width. Its shown assignment is made in
            // ChangeO2FForOITypeChange.
            int minWidth = 0, minHeight = 0;
            this.getMiniSize(comp, ref minHeight, ref minWidth);
            // The span |end - start| is raised to at least min - 1 by moving the end point in the
            // positive direction, even when it lies before the start. For example, start.X 10,
            // end.X 12 and minWidth 10 give 2 < 9, so end.X grows by 7 to 19.
            if (System.Math.Abs(endPoint.X - startPoint.X) < minWidth - 1)
            {
                endPoint.X += (minWidth - 1) - System.Math.Abs(endPoint.X - startPoint.X);
            }

            if (System.Math.Abs(endPoint.Y - startPoint.Y) < minHeight - 1)
            {
                endPoint.Y += (minHeight - 1) - System.Math.Abs(endPoint.Y - startPoint.Y);
            }
        }

        /// <summary>
        /// Zoom length of component  of which length contains array.
        /// </summary>
        /// <param name="isUnequalPoint">unequal point flag</param>
        /// <param name="sourceRatioX">SourceRatioX argument</param>
        /// <param name="sourceRatioY">SourceRatioY argument</param>
        /// <param name="bkWidth">BackGround Width same as source Width argument</param>
        /// <param name="bkHeight">BackGround Height same as source Height argument</param>
        /// <param name="endPoint">default end point of component</param>
        /// <param name="startPoint">default start point of component</param>
        /// <returns>new point</returns>
        private Point ZoomSpecialGroupComponentLength(bool isUnequalPoint, int sourceRatioX, int sourceRatioY, int bkWidth, int bkHeight, Point endPoint = default(Point), Point startPoint = default(Point))
        {
            // For unequal points, each ratio is scaled by the component's span over the background
            // size using integer division. For example, ratio 1600, span 100 and width 800 give
            // 200, and a zero width or height throws. Otherwise the two ratios are converted as a
            // point with zooming.
            Point newPoint = new Point();
            if (isUnequalPoint)
            {
                int xRatio = sourceRatioX * System.Math.Abs(endPoint.X - startPoint.X) / bkWidth;
                int yRatio = sourceRatioY * System.Math.Abs(endPoint.Y - startPoint.Y) / bkHeight;
                newPoint = new Point(xRatio, yRatio);
            }
            else
            {
                newPoint = this.ConvertCoordinate(sourceRatioX, sourceRatioY, true, default(Size));
            }

            return newPoint;
        }
    }
}
