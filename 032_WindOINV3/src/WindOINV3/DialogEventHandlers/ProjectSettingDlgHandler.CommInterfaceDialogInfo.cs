/*
 * Copies the communication settings from the project setting dialog, and from the locally held
 * interface objects, into the project setting CDC, and refills emptied numeric inputs when they
 * lose focus. SetCommInterfaceDialogInformation first settles the ethernet port, processing
 * interval and default page on objLocalEthernetInterface. It then walks the CDC's interface list
 * once per interface kind and writes protocol and line settings onto each entry of that kind. The
 * OI link type and link list are built up across the three serial passes, so the order of those
 * passes decides the result. The method ends by calling SetEthernetProtocolDialogInfo. Each Leave
 * handler puts a control's minimum back when its text is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using TCE;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Serialization;
using Data.Core;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handles all the events for ProjectSettingDialog and performs functional opertations
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Method to set the dialog information to project setting CDC
        /// </summary>
        private void SetCommInterfaceDialogInformation()
        {
            // The dialog field must hold a ProjectSettingDialog: with any other type the as-cast
            // yields null and the first member access below throws.
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;
            // Set before any property is written, so every assignment in this method is made while
            // the CDC's actor is Dialog.
            projectSettingCDC.eActor = eActor.Dialog;
            // These instances are built only so their GetType() can be compared with the list
            // entries. Matching uses exact type equality, so an entry of a derived type would not
            // match.
            Serial1InterfaceCDC serial1 = new Serial1InterfaceCDC();
            Serial2InterfaceCDC serial2 = new Serial2InterfaceCDC();
            Serial3InterfaceCDC serial3 = new Serial3InterfaceCDC();
            EthernetInterfaceCDC ethernet = new EthernetInterfaceCDC();
            USBInterfaceCDC usb = new USBInterfaceCDC();
            USB1InterfaceCDC usb1 = new USB1InterfaceCDC();
            ParallelInterfaceCDC parallel = new ParallelInterfaceCDC();

            // A disabled port control is not read at all; the port is forced to 80 in that case.
            if (projectSettingDlg.numPortNO.Enabled == true)
            {
                objLocalEthernetInterface.PortNo = projectSettingDlg.numPortNO.Value;
            }
            else
            {
                objLocalEthernetInterface.PortNo = 80;
            }

            // When the control is disabled, the interval follows the current OI type's ethernet
            // default instead of the control's value.
            if (projectSettingDlg.numExceutionInterface.Enabled == true)
            {
                objLocalEthernetInterface.ProcessingInterval = projectSettingDlg.numExceutionInterface.Value;
            }
            else
            {
                objLocalEthernetInterface.ProcessingInterval = CurrentOITypeHelper.Instance.CurrentOIType.GetEthernetProcessingInterval();
            }

            // The built-in system pages are picked by combo position, and which positions map to
            // fixed pages depends on the access mode. Remote control and monitor has three fixed
            // pages, monitor only has two, and disabled has one. Any later position is taken from
            // the combo's SelectedValue, and an empty string is stored when nothing is selected.
            if (projectSettingDlg.chkUseSystemWebPage.Checked && projectSettingDlg.rbRemoteControlAndMonitor.Checked)
            {
                // SelectedIndex is zero-based, so adding one makes case 1 the first item. With no
                // selection the index is -1, the switch value is 0, and the default branch runs;
                // Convert.ToString of a null SelectedValue gives an empty string. Example: index 3
                // becomes 4, so the page name comes from SelectedValue.
                switch ((projectSettingDlg.cmbDefaultShowingPage.SelectedIndex + 1))
                {
                    case 1:
                        objLocalEthernetInterface.DefaultShowingPageName = "top.html";
                        break;
                    case 2:
                        objLocalEthernetInterface.DefaultShowingPageName = "remote_monitor.html";
                        break;
                    case 3:
                        objLocalEthernetInterface.DefaultShowingPageName = "remote_control.html";
                        break;
                    default:
                        objLocalEthernetInterface.DefaultShowingPageName = Convert.ToString(projectSettingDlg.cmbDefaultShowingPage.SelectedValue);
                        break;
                }
            }
            else if (projectSettingDlg.chkUseSystemWebPage.Checked && projectSettingDlg.rbRemoteMonitorOnly.Checked)
            {
                // Only the first two positions are fixed here, so position 3 (index 2) is read
                // from SelectedValue rather than mapped to a page.
                switch (projectSettingDlg.cmbDefaultShowingPage.SelectedIndex + 1)
                {
                    case 1:
                        objLocalEthernetInterface.DefaultShowingPageName = "top.html";
                        break;
                    case 2:
                        objLocalEthernetInterface.DefaultShowingPageName = "remote_monitor.html";
                        break;
                    default:
                        objLocalEthernetInterface.DefaultShowingPageName = Convert.ToString(projectSettingDlg.cmbDefaultShowingPage.SelectedValue);
                        break;
                }

            }
            else if (projectSettingDlg.chkUseSystemWebPage.Checked && projectSettingDlg.rbDisable.Checked)
            {
                // Only the first position is fixed, so any other index, including -1 for no
                // selection, reads SelectedValue.
                if (projectSettingDlg.cmbDefaultShowingPage.SelectedIndex + 1 == 1)
                {
                    objLocalEthernetInterface.DefaultShowingPageName = "top.html";
                }
                else
                {
                    objLocalEthernetInterface.DefaultShowingPageName = Convert.ToString(projectSettingDlg.cmbDefaultShowingPage.SelectedValue);
                }
            }
            else
            {
                // Without system web pages, no position is fixed and the name always comes from
                // SelectedValue. The null check keeps ToString from being called on null.
                if (projectSettingDlg.cmbDefaultShowingPage.SelectedValue != null)
                    objLocalEthernetInterface.DefaultShowingPageName = projectSettingDlg.cmbDefaultShowingPage.SelectedValue.ToString();
                else 
                    objLocalEthernetInterface.DefaultShowingPageName = string.Empty;
            }

            // process to set the details of SerialOne interface to project setting CDC
            projectSettingCDC.OILinkType = eOILinkType.Not_Selected;
            // A new list is made on each call, so link types from an earlier save never build up.
            // The serial passes below only add to it.
            projectSettingCDC.OILinkInfoList = new List<eOILinkType>();

            // Linear scan of the interface list. The break stops after the first Serial1 entry, so
            // only that entry is updated.
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == serial1.GetType())
                {
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalInterfaceCOM1.Protocol;

                    // Because the list was just created, Serial1 copies every link type from the
                    // OI link tab without checking for earlier entries. The serial passes after it
                    // do check.
                    if (((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.NakonMaster))
                    {
                        projectSettingCDC.OILinkType = eOILinkType.Not_Selected;

                        foreach (var objectType in OILinkTabControl.OILinkInfoList)
                        {
                            projectSettingCDC.OILinkInfoList.Add(objectType);
                        }
                    }
                    else if (((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.Connect))
                    {
                        // The link type is the slave/master combo position plus one, so the first
                        // item maps to enum value 1. With no selection, index -1 gives
                        // (eOILinkType)0.
                        projectSettingCDC.OILinkType = (eOILinkType)(OILinkTabControl.cmbSlaveMasterType.SelectedIndex + 1);
                    }

                    // Each setting goes to two places: the CDC-level field with the SP suffix and
                    // the matching interface entry.
                    projectSettingCDC.BaudRateSP = objLocalInterfaceCOM1.BaudRate;
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BaudRate = objLocalInterfaceCOM1.BaudRate;

                    projectSettingCDC.BitRateSP = objLocalInterfaceCOM1.DataBit;
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BitRate = objLocalInterfaceCOM1.DataBit;

                    projectSettingCDC.StopBitSP = objLocalInterfaceCOM1.StopBit;
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).StopBit = objLocalInterfaceCOM1.StopBit;

                    projectSettingCDC.FlowControlSP = objLocalInterfaceCOM1.FlowControl;
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).FlowControl = objLocalInterfaceCOM1.FlowControl;

                    // Port is a single CDC field shared by all three serial passes, so the last
                    // serial interface found sets projectSettingCDC.Port.
                    projectSettingCDC.Port = objLocalInterfaceCOM1.Port;
                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).Port = objLocalInterfaceCOM1.Port;

                    ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).ParityBit = objLocalInterfaceCOM1.ParityBit;

                    // Stops after the first Serial1 entry.
                    break;
                }
            }

            // process to set the details of SerialTwo interface to project setting CDC
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == serial2.GetType())
                {
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalInterfaceCOM2.Protocol;

                    if (((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.NakonMaster))
                    {
                        // Serial2 copies the tab's link list only when Serial1 left it empty. This
                        // keeps the same link types from being added twice.
                        if (projectSettingCDC.OILinkInfoList.Count == 0 )
                        {
                            projectSettingCDC.OILinkType = eOILinkType.Not_Selected;
                            foreach (var objectType in OILinkTabControl.OILinkInfoList)
                            {
                                projectSettingCDC.OILinkInfoList.Add(objectType);
                            }
                        }
                    }
                    else if (((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.Connect))
                    {
                        // A Connect protocol on Serial2 replaces any link type Serial1 set,
                        // because the assignment is unconditional.
                        projectSettingCDC.OILinkType = (eOILinkType)(OILinkTabControl.cmbSlaveMasterType.SelectedIndex + 1);
                    }

                    // Serial2 writes the CDC-level fields with the MP suffix, not the SP ones used
                    // by Serial1.
                    projectSettingCDC.BaudRateMP = objLocalInterfaceCOM2.BaudRate;
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BaudRate = objLocalInterfaceCOM2.BaudRate;

                    projectSettingCDC.BitRateMP = objLocalInterfaceCOM2.DataBit;
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BitRate = objLocalInterfaceCOM2.DataBit;

                    projectSettingCDC.StopBitMP = objLocalInterfaceCOM2.StopBit;
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).StopBit = objLocalInterfaceCOM2.StopBit;

                    projectSettingCDC.FlowControlMP = objLocalInterfaceCOM2.FlowControl;
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).FlowControl = objLocalInterfaceCOM2.FlowControl;

                    projectSettingCDC.Port = objLocalInterfaceCOM2.Port;
                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).Port = objLocalInterfaceCOM2.Port;

                    ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).ParityBit = objLocalInterfaceCOM2.ParityBit;
                    // Stops after the first Serial2 entry.
                    break;
                }
            }
            // After both serial passes, if the tab's check returns false and the list is still
            // empty, the tab's link list is copied in and the link type is cleared.
            if (!OILinkTabControl.CheckForOILinkIsSet(projectSettingCDC) && projectSettingCDC.OILinkInfoList.Count == 0)
            {
                projectSettingCDC.OILinkType = eOILinkType.Not_Selected;
                foreach (var objectType in OILinkTabControl.OILinkInfoList)
                {
                    projectSettingCDC.OILinkInfoList.Add(objectType);
                }
            }

            // process to set the details of SerialThree interface to project setting CDC
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Serial3 repeats the Serial2 pass. Its NakonMaster branch still adds link types
                // only when the list is empty.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == serial3.GetType())
                {
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalInterfaceCOM3.Protocol;

                    if (((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.NakonMaster))
                    {
                        if (projectSettingCDC.OILinkInfoList.Count == 0)
                        {
                            projectSettingCDC.OILinkType = eOILinkType.Not_Selected;

                            foreach (var objectType in OILinkTabControl.OILinkInfoList)
                            {
                                projectSettingCDC.OILinkInfoList.Add(objectType);
                            }
                        }
                    }
                    else if (((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol.Equals(eSelectableProtocol.Connect))
                    {
                        // A Connect protocol here replaces the link type left by Serial1 or
                        // Serial2.
                        projectSettingCDC.OILinkType = (eOILinkType)(OILinkTabControl.cmbSlaveMasterType.SelectedIndex + 1);
                    }

                    // Serial3 writes the same MP fields as Serial2, so when both interfaces exist
                    // the Serial3 values are the ones kept.
                    projectSettingCDC.BaudRateMP = objLocalInterfaceCOM3.BaudRate;
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BaudRate = objLocalInterfaceCOM3.BaudRate;

                    projectSettingCDC.BitRateMP = objLocalInterfaceCOM3.DataBit;
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).BitRate = objLocalInterfaceCOM3.DataBit;

                    projectSettingCDC.StopBitMP = objLocalInterfaceCOM3.StopBit;
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).StopBit = objLocalInterfaceCOM3.StopBit;

                    projectSettingCDC.FlowControlMP = objLocalInterfaceCOM3.FlowControl;
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).FlowControl = objLocalInterfaceCOM3.FlowControl;

                    projectSettingCDC.Port = objLocalInterfaceCOM3.Port;
                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).Port = objLocalInterfaceCOM3.Port;

                    ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).ParityBit = objLocalInterfaceCOM3.ParityBit;

                    // Stops after the first Serial3 entry.
                    break;
                }
            }

            // Last fallback: with no link type chosen and nothing in the list, a single Slave
            // entry is added. For example, when no serial protocol is NakonMaster or Connect and
            // the tab's list is empty, the list ends as just Slave.
            if (projectSettingCDC.OILinkType == eOILinkType.Not_Selected && projectSettingCDC.OILinkInfoList.Count == 0)
            {
                projectSettingCDC.OILinkInfoList.Add(eOILinkType.Slave);
            }

            // process to set the details of USB interface to project setting CDC
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // This loop has no break, so every USB entry receives the protocol. The same holds
                // for USB1 and Parallel below.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == usb.GetType())
                {
                    ((USBInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalInterfaceUSB.Protocol;
                }
            }

            // process to set the details of USB1 interface to project setting CDC
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Every USB1 entry gets objLocalInterfaceUSB1's protocol.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == usb1.GetType())
                {
                    ((USB1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalInterfaceUSB1.Protocol;
                }
            }

            // process to set the details of Parallel interface to project setting CDC
            for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Every Parallel entry gets objLocalParallel's protocol.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == parallel.GetType())
                {
                    ((ParallelInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i]).SelectableProtocol = objLocalParallel.Protocol;
                }
            }

            // process to set the details of ethernet interface to project setting CDC
             for (int i = 0; i < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Most ethernet values come from objLocalEthernetInterface, which was filled
                // earlier in this method. The home page, value/device address choice, minutes,
                // device address and goto-screen tool are read directly from the dialog controls.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == ethernet.GetType())
                {
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).IsUseLineGateWay = objLocalEthernetInterface.IsUseLineGateWay;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).IPAddress = objLocalEthernetInterface.IpAddress;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).SubNetMask = objLocalEthernetInterface.SubnetMask;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DefaultGateway = objLocalEthernetInterface.DefaultGateway;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).MaintenancePortNumber = objLocalEthernetInterface.MaintenancePortNumber;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).ForbidMaintenanceCommunication = objLocalEthernetInterface.ForbidMaintenanceCommunication;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).ForbidWebServerFunctionCommunication = objLocalEthernetInterface.ForbidWebServerFunctionCommunication;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).CustomWebServerFunctionCommunication = objLocalEthernetInterface.CustomWebServerFunctionCommunication;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DefaultShowingPageName = objLocalEthernetInterface.DefaultShowingPageName;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).RemoteControlAndMonitor = objLocalEthernetInterface.RemoteControlAndMonitor;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).RemoteMonitorOnly = objLocalEthernetInterface.RemoteMonitorOnly;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).Disable = objLocalEthernetInterface.Disable;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).GoBackToHomepage = projectSettingDialog.chkGoBackToHomepage.Checked;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).Value = projectSettingDialog.rbValue.Checked;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DeviceAddress = projectSettingDialog.rbDeviceAddress.Checked;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).Minutes = projectSettingDialog.numMinutes.Value;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DeviceAddressName = NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtDeviceAddress.Text, (Document)null);
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).ShowGotoScreenTool = projectSettingDialog.chkShowGotoScreenTool.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).PortNo = objLocalEthernetInterface.PortNo;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).ProcessingInterval = objLocalEthernetInterface.ProcessingInterval;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DHCPSetting = objLocalEthernetInterface.DHCPSetting;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DefaultShowingPageName = objLocalEthernetInterface.DefaultShowingPageName;
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).DNSServerDHCP = objLocalEthernetInterface.DNSServerDHCP;
                    
                    // DNS server addresses are kept only for a static DNS setting. Under any other
                    // setting both are stored as 0, so stale addresses are not saved.
                    if (objLocalEthernetInterface.DNSServerDHCP == eDHCPSetting.E_STATIC)
                    {
                        (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).PreferredDNSServer = objLocalEthernetInterface.PreferredDNSServer;
                        (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).AlternateDNSServer = objLocalEthernetInterface.AlternateDNSServer;
                    }
                    else
                    {
                        (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).PreferredDNSServer = 0;
                        (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).AlternateDNSServer = 0;
                    }
					
                    (((EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i])).ConnectSpeed = objLocalEthernetInterface.ConnectSpeed;
                }
            }
            // The DHCP setting is also stored on the communication interface itself. This runs
            // even when the list has no ethernet entry.
            projectSettingCDC.CommunicationInterface.DHCPSetting = objLocalEthernetInterface.DHCPSetting;
            // Runs only after every interface entry has been updated.
            SetEthernetProtocolDialogInfo();
        }

        /// <summary>
        /// Runs when the transmission wait input loses focus. It is the only Leave handler here
        /// that also writes to the CDC.
        /// </summary>
        public void ipTransmissionWait_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;


            // An empty text is replaced by the minimum in both Value and Text. The invariant
            // culture keeps the shown number free of locale formatting.
            if (projectSettingDlg.ipTransmissionWait.Text.Length == 0)
            {
                projectSettingDlg.ipTransmissionWait.Value = projectSettingDlg.ipTransmissionWait.Minimum;
                projectSettingDlg.ipTransmissionWait.Text = Convert.ToString(projectSettingDlg.ipTransmissionWait.Minimum, CultureInfo.InvariantCulture);
            }

            // The value is stored as a short on every Leave, not only when the text was empty.
            projectSettingCDC.TransmissionWait = (short)projectSettingDlg.ipTransmissionWait.Value;
        }

        /// <summary>
        /// When the time-out input is left empty, its Minimum is restored to Value and Text.
        /// Nothing is written to the CDC here.
        /// </summary>
        public void ipTimeOut_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipTimeOut.Text.Length == 0)
            {
                projectSettingDlg.ipTimeOut.Value = projectSettingDlg.ipTimeOut.Minimum;
                projectSettingDlg.ipTimeOut.Text = Convert.ToString(projectSettingDlg.ipTimeOut.Minimum, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// When the retry count input is left empty, its Minimum is restored in both Value and
        /// Text. Nothing is written to the CDC here.
        /// </summary>
        public void ipRetryCycles_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipRetryCycles.Text.Length == 0)
            {
                projectSettingDlg.ipRetryCycles.Value = projectSettingDlg.ipRetryCycles.Minimum;
                projectSettingDlg.ipRetryCycles.Text = Convert.ToString(projectSettingDlg.ipRetryCycles.Minimum, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// This control exposes MinValue instead of Minimum. Its text is formatted with the current
        /// culture, since no culture is passed.
        /// </summary>
        public void ipDefaultScreen_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipDefaultScreen.Text.Length == 0)
            {
                projectSettingDlg.ipDefaultScreen.Value = projectSettingDlg.ipDefaultScreen.MinValue;
                projectSettingDlg.ipDefaultScreen.Text = Convert.ToString(projectSettingDlg.ipDefaultScreen.MinValue);
            }
        }

        /// <summary>
        /// When the start time input is left empty, MinValue is restored to both Value and Text.
        /// </summary>
        public void ipStartTime_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipStartTime.Text.Length == 0)
            {
                projectSettingDlg.ipStartTime.Value = projectSettingDlg.ipStartTime.MinValue;
                projectSettingDlg.ipStartTime.Text = Convert.ToString(projectSettingDlg.ipStartTime.MinValue);
            }
        }

        /// <summary>
        /// Text is built from Value just after Value was set to MinValue, rather than from MinValue
        /// directly.
        /// </summary>
        public void ipTime_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipTime.Text.Length == 0)
            {
                projectSettingDlg.ipTime.Value = projectSettingDlg.ipTime.MinValue;
                projectSettingDlg.ipTime.Text = Convert.ToString(projectSettingDlg.ipTime.Value);
            }
        }

        /// <summary>
        /// Same reset as ipTime: when the text is empty, Value becomes MinValue and Text is built
        /// from Value.
        /// </summary>
        public void ipTime2_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipTime2.Text.Length == 0)
            {
                projectSettingDlg.ipTime2.Value = projectSettingDlg.ipTime2.MinValue;
                projectSettingDlg.ipTime2.Text = Convert.ToString(projectSettingDlg.ipTime2.Value);
            }
        }
        /// <summary>
        /// When the text is empty, MinValue is restored to both Value and Text.
        /// </summary>
        public void ipTime3_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipTime3.Text.Length == 0)
            {
                projectSettingDlg.ipTime3.Value = projectSettingDlg.ipTime3.MinValue;
                projectSettingDlg.ipTime3.Text = Convert.ToString(projectSettingDlg.ipTime3.MinValue);
            }
        }
      
        /// <summary>
        /// When the execution period input is left empty, its MinValue is restored to both Value
        /// and Text.
        /// </summary>
        public void ipExecPeriodCntrlFn_Leave(object sender, EventArgs e)
        {
            ProjectSettingDialog projectSettingDlg = projectSettingDialog as ProjectSettingDialog;

            if (projectSettingDlg.ipExecPeriodCntrlFn.Text.Length == 0)
            {
                projectSettingDlg.ipExecPeriodCntrlFn.Value = projectSettingDlg.ipExecPeriodCntrlFn.MinValue;
                projectSettingDlg.ipExecPeriodCntrlFn.Text = Convert.ToString(projectSettingDlg.ipExecPeriodCntrlFn.MinValue);
            }
        }
    }
}
