/*
 * Works out which communication protocols the user may pick for one interface of the project, and
 * reports whether any interface already uses a given protocol. UpdateProtocolStatusStruct first
 * resets the shared bStructProtocolStatus flags to their defaults. It then refreshes the project's
 * host interface type from its protocol and passes the chosen interface kind to one of three
 * host-type routines. Those routines switch single flags through small setter helpers.
 * IsValidProtocolForInterface only reads the flags, so it reflects whichever interface was last
 * passed to UpdateProtocolStatusStruct, while GetIfInterfacesUseGivenProtocol reads
 * projectSettingCDC's interface list and ignores the flags.
 */
using WindOINV3.CDC;
using System.Windows.Forms;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Maps each protocol to its flag in bStructProtocolStatus; a protocol with no case here is
        /// never selectable. Wireless LAN and USB speaker go by the Wi-Fi and speaker flags, which
        /// only SetProtocolStatusForWifiUSB can turn on.
        /// </summary>
        private bool IsValidProtocolForInterface(eSelectableProtocol protocol)
        {
            // Starts false so that a protocol with no case falls through to default and is
            // reported as not selectable.
            var result = false;

            switch (protocol)
            {
                case eSelectableProtocol.E_PROTOCOL_NA:
                    result = bStructProtocolStatus.bNA;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    result = bStructProtocolStatus.bHost1;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    result = bStructProtocolStatus.bHost2;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    result = bStructProtocolStatus.bHost3;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    result = bStructProtocolStatus.bHost4;
                    break;

                case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                    result = bStructProtocolStatus.bOILinkMaster;
                    break;

                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    result = bStructProtocolStatus.bOILinkSlave;
                    break;

                case eSelectableProtocol.E_PROTOCOL_PRINTER:
                    result = bStructProtocolStatus.bPrinter;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                    result = bStructProtocolStatus.bUserCommunication1;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                    result = bStructProtocolStatus.bUserCommunication2;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    result = bStructProtocolStatus.bUserCommunication3;
                    break;

                case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                    result = bStructProtocolStatus.bExtendHostCommunication;
                    break;

                // Example: a USB interface on a model where IsSupportWifiUSB is false, with no
                // host, takes the SetProtocolStatusStructForProtocol123 path. That path leaves
                // isCanUseWifi at its reset value false, so Wireless LAN is refused.
                case eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN:
                    result = bStructProtocolStatus.isCanUseWifi;
                    break;

                case eSelectableProtocol.E_PROTOCOL_USB_SPEAKER:
                    result = bStructProtocolStatus.isCanUseSpeaker;
                    break;

                default:
                    break;
            }

            return result;
        }

        #region 根据指定的接口，更新当前接口下，用户可见的【条目】

        /// <summary>
        /// Restores the baseline before every update: every wired protocol is on, and Wi-Fi and
        /// speaker are off. The host routines change only some flags, so without this reset the
        /// values left by the previously examined interface would carry over into the next one.
        /// </summary>
        private void InitializeProtocolStatusStruct()
        {
            bStructProtocolStatus.bNA = true;
            bStructProtocolStatus.bHost1 = true;
            bStructProtocolStatus.bHost2 = true;
            bStructProtocolStatus.bHost3 = true;
            bStructProtocolStatus.bHost4 = true;
            bStructProtocolStatus.bOILinkMaster = true;
            bStructProtocolStatus.bOILinkSlave = true;
            bStructProtocolStatus.bPrinter = true;
            bStructProtocolStatus.bUserCommunication1 = true;
            bStructProtocolStatus.bUserCommunication2 = true;
            bStructProtocolStatus.bUserCommunication3 = true;
            bStructProtocolStatus.bExtendHostCommunication = true;
            bStructProtocolStatus.isCanUseWifi = false;
            bStructProtocolStatus.isCanUseSpeaker = false;
        }

        /// <summary>
        /// 确定“通讯设置”下的通讯口页面中，通讯口1-4、OILink、打印机、用户2、用户3的是否启用
        /// </summary>
        public void UpdateProtocolStatusStruct(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // Read first. The switch below uses the project's host type to choose the routine, and
            // this interface kind chooses the branch inside that routine.
            var eInterfaceType = objInterfaceBaseCDC.CommunicationInterfaceType;

            InitializeProtocolStatusStruct();

            // Overwrites the stored interface type with the one derived from the project's current
            // protocol, so the switch below cannot act on a stale type.
            projectSettingCDC.CommunicationInterface.InterfaceType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(projectSettingCDC.Protocol);

            // A host type with no case here leaves every flag at its reset value: all wired
            // protocols are allowed, and Wi-Fi and speaker are not.
            switch (projectSettingCDC.CommunicationInterface.InterfaceType)
            {
                case TCE.WindOI.NV4.CommonDialog.InterfaceCommType.eIFT_None:
                    UpdateProtocolStatusStructForNoHost(eInterfaceType);
                    break;

                case TCE.WindOI.NV4.CommonDialog.InterfaceCommType.eIFT_SerialHost:
                    UpdateProtocolStatusStructForSerialHost(eInterfaceType);
                    break;

                case TCE.WindOI.NV4.CommonDialog.InterfaceCommType.eIFT_HostByEthernet:
                    UpdateProtocolStatusStructForEthernetHost(eInterfaceType);
                    break;
            }
        }

        /// <summary>
        /// Rules for a project without a host link. Example: Serial 1 turns off only OILink master
        /// and slave, and SerialPrint turns off only the printer. Disconnection, Serial 3, Serial 4
        /// and both Ethernet ports keep every default.
        /// </summary>
        private void UpdateProtocolStatusStructForNoHost(eCommunicationInterfaceType eInterfaceType)
        {
            switch (eInterfaceType)
            {
                case eCommunicationInterfaceType.DisConnection:
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                case eCommunicationInterfaceType.Serial4:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    bStructProtocolStatus.bOILinkMaster = false;
                    bStructProtocolStatus.bOILinkSlave = false;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Serial 2 ties OILink master and slave to the model and always turns off the
                    // printer; see SetProtocolStatusStructForSerial1.
                    this.SetProtocolStatusStructForSerial1();
                    break;

                case eCommunicationInterfaceType.SerialPrint:
                    bStructProtocolStatus.bPrinter = false;
                    break;

                case eCommunicationInterfaceType.EthernetPrimary:
                case eCommunicationInterfaceType.EthernetSecondary:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    // Here USB and CDP check IsSupportWifiUSB, while the serial-host and
                    // Ethernet-host routines check IsLinuxSeries for the same two cases.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                    {
                        // SetProtocolStatusForWifiUSB only raises flags, so Host, OILink, printer
                        // and extended host stay selectable from the reset on this path.
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        this.SetProtocolStatusStructForProtocol123(false);
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                    // Worked result for Wi-Fi: Host1-4, OILink, printer, extended host and all
                    // user protocols become false. Wi-Fi and speaker keep their reset false, so
                    // only N/A remains selectable.
                    this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI);
                    break;

                case eCommunicationInterfaceType.CDP:
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
                    {
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        // Without Wi-Fi/USB support, CDP clears the same flags as Wi-Fi, except
                        // that the printer follows the model's printer support.
                        this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.CDP);
                    }
                    break;

                case eCommunicationInterfaceType.HDMI:
                case eCommunicationInterfaceType.VGA:
                case eCommunicationInterfaceType.COM4:
                case eCommunicationInterfaceType.DVI:
                    // Display-type interfaces lose OILink, printer and extended host, while
                    // Host1-4 and the user protocols stay selectable.
                    SetProtocolStatusStructForProtocol123(false);
                    break;
            }
        }

        /// <summary>
        /// Called for Serial 2 interfaces. Master and slave both take the single model-level answer
        /// from GetProtocolStatusForOILinkMasterSlave, so they are enabled or disabled together,
        /// and the printer is always turned off.
        /// </summary>
        private void SetProtocolStatusStructForSerial1()
        {
            bool bOILinkSlave = CurrentOITypeHelper.Instance.CurrentOIType.GetProtocolStatusForOILinkMasterSlave();
            bStructProtocolStatus.bOILinkMaster = bOILinkSlave;
            bStructProtocolStatus.bOILinkSlave = bOILinkSlave;
            bStructProtocolStatus.bPrinter = false;
        }

        /// <summary>
        /// Sets every Host, OILink, extended-host and user protocol to protocolStatus. bNA, Wi-Fi and speaker
        /// are not touched. For CDP the printer depends on model support instead of protocolStatus.
        /// </summary>
        private void SetProtocolStatusStruct(bool protocolStatus, eCommunicationInterfaceType communicationInterfaceType)
        {
            bStructProtocolStatus.bHost1 = protocolStatus;
            bStructProtocolStatus.bHost2 = protocolStatus;
            bStructProtocolStatus.bHost3 = protocolStatus;
            bStructProtocolStatus.bHost4 = protocolStatus;
            bStructProtocolStatus.bOILinkMaster = protocolStatus;
            bStructProtocolStatus.bOILinkSlave = protocolStatus;

            // For CDP the printer follows model support, so a CDP port can still offer the printer
            // while every other wired protocol is cleared.
            if (eCommunicationInterfaceType.CDP == communicationInterfaceType)
            {
                bStructProtocolStatus.bPrinter = CurrentOITypeHelper.Instance.CurrentOIType.GetProtocolStatusForPrinter();
            }
            else
            {
                bStructProtocolStatus.bPrinter = protocolStatus;
            }


            // Every caller in this file passes false, so this method disables the group as a
            // whole.
            bStructProtocolStatus.bExtendHostCommunication = protocolStatus;
            bStructProtocolStatus.bUserCommunication1 = protocolStatus;
            bStructProtocolStatus.bUserCommunication2 = protocolStatus;
            bStructProtocolStatus.bUserCommunication3 = protocolStatus;
        }

        /// <summary>
        /// 此方法假设，bHost1，bHost2，bHost3，bHost4，是否需要设置为false，是不需要调整的，也就是返回默认值
        /// </summary>
        private void SetProtocolStatusStructForProtocol123(bool set)
        {
            // Touches only OILink, printer and extended host. Host1-4, the user protocols, bNA,
            // Wi-Fi and speaker keep whatever the reset gave them, and every caller here passes
            // false.
            bStructProtocolStatus.bOILinkMaster = set;
            bStructProtocolStatus.bOILinkSlave = set;
            bStructProtocolStatus.bPrinter = set;
            bStructProtocolStatus.bExtendHostCommunication = set;
        }

        /// <summary>
        /// Only raises flags and never clears one; Host, OILink, printer and extended host keep
        /// their current values, which are the reset values on every call path in this file.
        /// </summary>
        private void SetProtocolStatusForWifiUSB()
        {
            bStructProtocolStatus.bNA = true;
            bStructProtocolStatus.bUserCommunication1 = true;
            bStructProtocolStatus.bUserCommunication2 = true;
            bStructProtocolStatus.bUserCommunication3 = true;
            // On the no-host path this runs only when IsSupportWifiUSB is true, so Wi-Fi becomes
            // selectable there. On the serial-host and Ethernet-host paths it is gated by
            // IsLinuxSeries instead, so Wi-Fi can still end up false.
            bStructProtocolStatus.isCanUseWifi = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB();
            // Speaker support is asked separately, so a model with Wi-Fi/USB support but no USB
            // speaker allows Wireless LAN and refuses USB speaker.
            bStructProtocolStatus.isCanUseSpeaker = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportUSBSpeaker();
        }

        /// <summary>
        /// Serial-host rules differ from the no-host ones in two ways. Serial 1 loses the printer
        /// instead of OILink, and Serial 4 has no case here, so it keeps all defaults.
        /// </summary>
        private void UpdateProtocolStatusStructForSerialHost(eCommunicationInterfaceType eInterfaceType)
        {
            switch (eInterfaceType)
            {
                case eCommunicationInterfaceType.DisConnection:
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                case eCommunicationInterfaceType.SerialPrint:
                    bStructProtocolStatus.bPrinter = false;
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    this.SetProtocolStatusStructForSerial1();
                    break;

                case eCommunicationInterfaceType.EthernetPrimary:
                case eCommunicationInterfaceType.EthernetSecondary:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:

                    // This host type uses IsLinuxSeries, not IsSupportWifiUSB, to decide whether
                    // USB opens Wi-Fi and speaker.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        this.SetProtocolStatusStructForProtocol123(false);
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                    this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI);
                    break;

                case eCommunicationInterfaceType.CDP:
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.CDP);
                    }
                    break;

                case eCommunicationInterfaceType.HDMI:
                case eCommunicationInterfaceType.VGA:
                case eCommunicationInterfaceType.COM4:
                case eCommunicationInterfaceType.DVI:
                    SetProtocolStatusStructForProtocol123(false);
                    break;
            }
        }

        /// <summary>
        /// Ethernet-host rules: Serial 1 and the display-type interfaces keep all defaults here,
        /// unlike the other two routines, and Serial 2 also depends on the stored OILinkProtocol.
        /// </summary>
        private void UpdateProtocolStatusStructForEthernetHost(eCommunicationInterfaceType eInterfaceType)
        {
            switch (eInterfaceType)
            {
                case eCommunicationInterfaceType.DisConnection:
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // When OILinkProtocol is 1 or 2, only OILink slave is cleared, and master and
                    // printer stay on. Any other value falls back to the Serial 2 rule that ties
                    // master and slave to the model and clears the printer.
                    if (2 == projectSettingCDC.CommunicationInterface.OILinkProtocol || 1 == projectSettingCDC.CommunicationInterface.OILinkProtocol)
                    {
                        bStructProtocolStatus.bOILinkSlave = false;
                    }
                    else
                    {
                        this.SetProtocolStatusStructForSerial1();
                    }
                    break;

                case eCommunicationInterfaceType.SerialPrint:
                    bStructProtocolStatus.bPrinter = false;
                    break;

                case eCommunicationInterfaceType.EthernetPrimary:
                case eCommunicationInterfaceType.EthernetSecondary:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    // Same Linux-series gate as the serial-host routine: on other models USB loses
                    // OILink, printer and extended host.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        this.SetProtocolStatusStructForProtocol123(false);
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                    this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI);
                    break;

                case eCommunicationInterfaceType.CDP:
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        this.SetProtocolStatusForWifiUSB();
                    }
                    else
                    {
                        this.SetProtocolStatusStruct(false, eCommunicationInterfaceType.CDP);
                    }
                    break;

                // Display-type interfaces make no change under an Ethernet host, so all wired
                // protocols stay selectable.
                case eCommunicationInterfaceType.HDMI:
                case eCommunicationInterfaceType.VGA:
                case eCommunicationInterfaceType.COM4:
                case eCommunicationInterfaceType.DVI:
                    break;
            }
        }
        #endregion 根据指定的接口，更新当前接口下，用户可见的【条目】

        /// <summary>
        /// Scans every interface's stored SelectableProtocol and stops at the first match, so
        /// duplicates change nothing and an empty list returns false. It does not consult
        /// bStructProtocolStatus, so a protocol can be in use even if the flags now refuse it.
        /// </summary>
        public bool GetIfInterfacesUseGivenProtocol(eSelectableProtocol a_eSelectableProtocol)
        {
            bool bReturnValue = false;
            // The count is read once before the loop, so the list must not change while the scan
            // runs.
            int nCount = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;
            eSelectableProtocol eProtocol;
            for (int i = 0; i < nCount; i++)
            {
                eProtocol = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol;
                if (a_eSelectableProtocol == eProtocol)
                {
                    bReturnValue = true;
                    break;
                }
            }

            return bReturnValue;
        }
    }
}
