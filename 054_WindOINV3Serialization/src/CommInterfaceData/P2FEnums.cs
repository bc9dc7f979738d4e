namespace WindOINV3.Serialization.CommInterfaceData
{
    // Sizes and default values of the fixed-layout blocks in P2FStructure. The sizes match the
    // SizeConst of the fields they allocate.

    public enum eProtocol123InfoLength
    {
        P2F_SOCKET123_MAX_DUMMY = 3
    }

    public enum eUSBInfoLength
    {
        P2F_SOCKETUSB_MAX_DUMMY = 4
    }

    public enum eEthernetInfoLength
    {
        DUMMY = 2,
        ID = 4,
        HOST_NAME = 32
    }

    public enum eWifiPassworkInfoLength
    {
        HOST_NAME = 64
    }

    public enum eIPAddressInfoLength
    {
        EXTENSION = 8,
        ETHER_PARA_STRING = 12,
        DEVICE_NAME = 20
    }

    public enum eAllowRemoteControlFunction
    {
        OFF = 0,
        ON = 1
    }

    public enum eAllowOnlySpecifiedIP
    {
        ON = 1
    }

    /// <summary>
    /// bit0: operation memory data, bit1: user log, bit2: PLC log.
    /// </summary>
    public enum eAllowOperateDataLogging
    {
        OFF_ON_ON = 6
    }

    /// <summary>
    /// bit0: device memory data, bit1: spot editing information.
    /// </summary>
    public enum eAllowDeviceDataEditowLogging
    {
        OFF_ON = 2
    }

    /// <summary>
    /// bit0: HMI device monitor, bit1: file transfer.
    /// </summary>
    public enum eAllowFileTransceiver
    {
        OFF_ON = 2
    }

    /// <summary>
    /// bit0: PLC device monitor, bit1: operation monitor.
    /// </summary>
    public enum eAllowDeviceMoniteor
    {
        OFF_ON = 2
    }

    public enum eRemoteFunctionOption
    {
        None = 0
    }

    public enum eDataLinkLayerInformation
    {
        Auto = 0
    }

    public enum eDHCPStatus
    {
        Disabled = 0
    }

    public enum eOfflineDevicesCommNo
    {
        EXTERNAL_DEVICE_1 = 1
    }

    public enum eProtocol1
    {
        YASKAWA_SHUTTLE = 0
    }

    public enum eManufacture
    {
        YASKAWA = 0
    }

    public enum eProtocol2
    {
        HOST = 0
    }

    public enum eUsePassThrough
    {
        USE = 1
    }

    public enum eMode1N
    {
        USE = 1
    }

    public enum eMax1N
    {
        DEVICE = 16
    }

    public enum eEndian
    {
        BIG = 0
    }

    public enum eHostKind
    {
        COMMON = 0
    }

    public enum eDeviceStatement
    {
        MELSEC_Q_L = 0
    }

    public enum eUseConnectionInfo
    {
        CONNECTION = 0
    }

    public enum eMaxNumberofConnection
    {
        COUNT_1 = 1
    }

    public enum eIPType
    {
        InTheIPAddress = 0
    }

    public enum eIPNumber
    {
        Count = 32
    }

    public enum eIPSize
    {
        WordSize = 16
    }

    public enum eSpecifySlaveNoByDeviceAddress
    {
        Off = 0
    }

    public enum eWifiAuthenMethodInfo
    {
        WPA_PSK = 0
    }

    public enum ePrinterPaper
    {
        MINIMUM = 0
    }

    public static class DefaultValueInfo
    {
        public enum eIsUseLineGateway
        {
            Yes = 1
        }
    }

    // OI-Link protocol stored in CommunicationInterface.OILinkProtocol (1 and 2 are the two link
    // modes ProjectSettingDlgHandler checks).
    public enum E_OILinkType
    {
        None = 0,
        NetLink = 1,
        NetMulti = 2
    }
}
