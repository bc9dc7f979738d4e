/*
 * Builds the TCE initialization settings and adjusts Ethernet device entries from the four
 * host-port protocol objects held in protocolDataBaseSOList. SetProjectSettingCDCForInitTCE
 * rebuilds the network list and the per-driver protocols on the ProjectSettingCDC held by
 * SerializationManager170.Default, so those parts of that shared object are overwritten on every
 * run. SetValueForEthParameter walks the same first-port IP address list and rewrites the
 * extension bytes of entries bound to an Omron CS1W host port. Both methods expect the protocol
 * list to hold the four host-port objects at indexes 0 to 3 in port order.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.NV4Converter.V150.CommInterfaceData;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Structures;
using System.Text;

namespace WindOINV4.NV4Converter.V170.Core
{
    /// <summary>
    /// This class handles the serialization/deserialization of the P2F file in the Wind-O machine.
    /// </summary>
    public class CommInterfaceDataFileSO170 : CommInterfaceDataFileSOBaseV170
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommInterfaceDataFileSO170"/> class.
        /// </summary>
        /// <param name="projectName">Project name.</param>
        public CommInterfaceDataFileSO170(string projectName)
            : base(projectName)
        {
        }

        #endregion

        #region Protected methods

        #region V1.6 : ProjectSettingCDC for TCE

        /// <summary>
        /// Set ProjectSettingCDC for TCE to not use in v1.4.4 or higher.
        /// </summary>
        protected override void SetProjectSettingCDCForInitTCE()
        {
            // Indexes 0 to 3 are cast to the first to fourth host-port types below; an entry of
            // another type throws InvalidCastException and a list with fewer than four entries
            // throws ArgumentOutOfRangeException.
            List<ProtocolDataBaseSOBase> lstProtocolDataBase = protocolDataBaseSOList;
            // This object belongs to the singleton manager, so every change made here is seen by
            // any later reader of SerializationManager170.Default.ProjectSettingCDCForIniTCE.
            ProjectSettingCDC projectSettingCDCForIniTCE = SerializationManager170.Default.ProjectSettingCDCForIniTCE;

            // Clearing first means the list ends up holding only the entries built below, with
            // nothing left over from an earlier run.
            projectSettingCDCForIniTCE.objHostIFNetworkCDC.NetworkList.Clear();

            //Ethernet settings
            for (int count = 0; count < 32; count++)
            {
                // Only the first 32 entries of the first port's IP list are used and any beyond
                // that are ignored; an empty list leaves the network list empty.
                if (((HostCom1ProtocolDataSO150)lstProtocolDataBase[0]).GetIpAddressListForTCE().Count > count)
                {
                    IP_ADDRESS_STRUCT tempIpAddressStruct = ((HostCom1ProtocolDataSO150)lstProtocolDataBase[0]).GetIpAddressListForTCE()[count];

                    NetworkSettingForDeviceCDC networkSetting = new NetworkSettingForDeviceCDC();
                    networkSetting.ExternalDeviceID = count;
                    // For a 32-bit value BitConverter yields bytes in machine order, so on
                    // little-endian hardware the least significant byte becomes the first octet:
                    // 0x0100A8C0 gives 192.168.0.1.
                    networkSetting.IpAddress = new System.Net.IPAddress(BitConverter.GetBytes(tempIpAddressStruct.IPAddress)).ToString();
                    networkSetting.PortNo = (int)tempIpAddressStruct.port;
                    networkSetting.SlaveNo = (int)tempIpAddressStruct.deviceNo;
                    // Trim strips NUL characters from both ends of the decoded buffer, so a name
                    // made only of NUL bytes becomes empty.
                    networkSetting.ExternalDeviceName = Encoding.ASCII.GetString(tempIpAddressStruct.deviceName).Trim('\0');
                    if (string.IsNullOrEmpty(networkSetting.ExternalDeviceName))
                    {
                        // An unnamed device falls back to its index as text; for example, entry 3
                        // is named "3".
                        networkSetting.ExternalDeviceName = networkSetting.ExternalDeviceID.ToString();
                    }
                    networkSetting.ExternalDeviceCommunication = (eExternalDeviceCommunication)tempIpAddressStruct.externalCommDeviceNo;

                    // Entries are added for indexes 0, 1, 2 and so on without gaps, so Insert at
                    // count always lands at the end of the freshly cleared list.
                    projectSettingCDCForIniTCE.objHostIFNetworkCDC.NetworkList.Insert(count, networkSetting);
                }
            }
            // Each of the four communication drivers takes the protocol of the matching host port;
            // LstCommunicationDriver must already hold at least four drivers.
            projectSettingCDCForIniTCE.LstCommunicationDriver[0].Protocol = ((HostCom1ProtocolDataSO150)lstProtocolDataBase[0]).GetProtocolForTCE();
            projectSettingCDCForIniTCE.LstCommunicationDriver[1].Protocol = ((HostCom2ProtocolDataSO150)lstProtocolDataBase[1]).GetProtocolForTCE();
            projectSettingCDCForIniTCE.LstCommunicationDriver[2].Protocol = ((HostCom3ProtocolDataSO150)lstProtocolDataBase[2]).GetProtocolForTCE();
            projectSettingCDCForIniTCE.LstCommunicationDriver[3].Protocol = ((HostCom4ProtocolDataSO150)lstProtocolDataBase[3]).GetProtocolForTCE();
            // The top-level protocol mirrors the first driver's protocol, so it must be set after
            // the driver assignments above.
            projectSettingCDCForIniTCE.Protocol = projectSettingCDCForIniTCE.LstCommunicationDriver[0].Protocol;

        }
        #endregion

        /// <summary>
        /// This method Sets the values for blank re-order parameter for Ethernet.
        /// </summary>
        protected override void SetValueForEthParameter()
        {
            // Same ordering precondition as above: index 0 must be the first host-port object,
            // whose IP list is scanned.
            List<ProtocolDataBaseSOBase> lstProtocolDataBase = protocolDataBaseSOList;

            // One 8-byte buffer is reused for every matching entry; all eight bytes are
            // overwritten before each copy, so nothing carries over between entries.
            byte[] iVal = new byte[8];

            // The four port structures are read once up front and are compared against each
            // entry's external communication number below.
            PROTOCOL_DATA_STRUCT_HOST hostCommProtocolDataStruct0 = HostCom1ProtocolDataSOBase.ProtocolDataStruct;
            PROTOCOL_DATA_STRUCT_HOST hostCommProtocolDataStruct1 = HostCom2ProtocolDataSOBase.ProtocolDataStruct;
            PROTOCOL_DATA_STRUCT_HOST hostCommProtocolDataStruct2 = HostCom3ProtocolDataSOBase.ProtocolDataStruct;
            PROTOCOL_DATA_STRUCT_HOST hostCommProtocolDataStruct3 = HostCom4ProtocolDataSOBase.ProtocolDataStruct;

            for (int count = 0; count < 32; count++)
            {
                if (((HostCom1ProtocolDataSO150)lstProtocolDataBase[0]).GetIpAddressListForTCE().Count > count)
                {
                    IP_ADDRESS_STRUCT tempIpAddressStruct = ((HostCom1ProtocolDataSO150)lstProtocolDataBase[0]).GetIpAddressListForTCE()[count];

                    // Holds the extension's four 16-bit words as ints while they are rebuilt.
                    List<int> exDevBlankReOrder = new List<int> { 0, 0, 0, 0 };

                    // The entry's external communication number selects which host port's
                    // manufacturer and protocol are tested.
                    eExternalDeviceCommunication externalDeviceCommunicationPort = (eExternalDeviceCommunication)tempIpAddressStruct.externalCommDeviceNo;

                    // An entry is rewritten only when the port it points to is an Omron port using
                    // one of the three listed CS1W Protocol2 values; all other entries keep their
                    // extension bytes as they are.
                    if ((externalDeviceCommunicationPort == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_1
                      && hostCommProtocolDataStruct0.Manufacturer == (byte)eManufacturer.Omron
                      &&
                      (hostCommProtocolDataStruct0.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_udp
                      || hostCommProtocolDataStruct0.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_tcp
                      || hostCommProtocolDataStruct0.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_fins_udp))
                      ||
                      (externalDeviceCommunicationPort == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_2
                      && hostCommProtocolDataStruct1.Manufacturer == (byte)eManufacturer.Omron
                      &&
                      (hostCommProtocolDataStruct1.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_udp
                      || hostCommProtocolDataStruct1.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_tcp
                      || hostCommProtocolDataStruct1.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_fins_udp))
                      ||
                      (externalDeviceCommunicationPort == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_3
                      && hostCommProtocolDataStruct2.Manufacturer == (byte)eManufacturer.Omron
                      &&
                      (hostCommProtocolDataStruct2.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_udp
                      || hostCommProtocolDataStruct2.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_tcp
                      || hostCommProtocolDataStruct2.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_fins_udp))
                      ||
                      (externalDeviceCommunicationPort == eExternalDeviceCommunication.EXTERNAL_DEVICE_COMMUNICATION_4
                      && hostCommProtocolDataStruct3.Manufacturer == (byte)eManufacturer.Omron
                      &&
                      (hostCommProtocolDataStruct3.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_udp
                      || hostCommProtocolDataStruct3.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_hostlink_tcp
                      || hostCommProtocolDataStruct3.Protocol2 == (byte)eHostComPort2Protocol.Cs1w_fins_udp)))
                    {
                        // Words 0, 2 and 3 are read back unchanged and word 1 is forced to 32, so
                        // the net effect is that only bytes 2 and 3 change; ToUInt16 at offset 6
                        // needs at least 8 extension bytes.
                        exDevBlankReOrder[0] = BitConverter.ToUInt16(tempIpAddressStruct.extension, 0);
                        exDevBlankReOrder[1] = 32;
                        exDevBlankReOrder[2] = BitConverter.ToUInt16(tempIpAddressStruct.extension, 4);
                        exDevBlankReOrder[3] = BitConverter.ToUInt16(tempIpAddressStruct.extension, 6);

                        // Each int is split with GetBytes and, on little-endian hardware, its two
                        // low-order bytes are kept, restoring a 16-bit little-endian word; for
                        // example, extension 01 00 05 00 07 00 09 00 becomes 01 00 20 00 07 00 09
                        // 00.
                        byte[] blankReOrderValue = BitConverter.GetBytes(exDevBlankReOrder[0]);
                        iVal[0] = blankReOrderValue[0];
                        iVal[1] = blankReOrderValue[1];

                        blankReOrderValue = BitConverter.GetBytes(exDevBlankReOrder[1]);
                        iVal[2] = blankReOrderValue[0];
                        iVal[3] = blankReOrderValue[1];

                        blankReOrderValue = BitConverter.GetBytes(exDevBlankReOrder[2]);
                        iVal[4] = blankReOrderValue[0];
                        iVal[5] = blankReOrderValue[1];

                        blankReOrderValue = BitConverter.GetBytes(exDevBlankReOrder[3]);
                        iVal[6] = blankReOrderValue[0];
                        iVal[7] = blankReOrderValue[1];

                        // The copy runs over the extension's own length, so it relies on the
                        // extension being exactly 8 bytes long to match iVal.
                        for (int j = 0; j < tempIpAddressStruct.extension.Length; j++)
                        {
                            tempIpAddressStruct.extension[j] = iVal[j];
                        }
                    }
                }
            }
        }
        #endregion
    }
}
