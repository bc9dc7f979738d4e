/*
 * Converts one communication-driver entry of a project setting, the one at index NUM_03, to a
 * fixed binary record and back. SetProtocolData fills protocolDataStruct and extensionDataStruct
 * from the CDC, turning the protocol name into numeric codes through the configuration database,
 * and WriteData then emits every field in a fixed order. ReadData consumes the same fields in the
 * same order and derives the protocol name again, and GetProtocolData copies the struct values
 * back into the CDC entry. GetObjectSize must report exactly the number of bytes WriteData emits
 * and ReadData consumes, because the record has no length prefix or field tags.
 */
namespace WindOINV3.Serialization.CommInterfaceData
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Common;
    using Common.HelperClasses;
    using Global;
    using ProjectDB;
    using WindLDR.Globals;

    /// <summary>
    /// Serializer object for Host COM 4 Protocol driver data
    /// </summary>
    public class HostCom4ProtocolDataSO : ProtocolDataBaseSO
    {
        #region Private Member Declaration

        /// <summary>
        /// Extension serializer objects built by PrepareExtensionInfo, kept in the same order as
        /// the extension items of the project setting.
        /// </summary>
        private List<ExtensionBaseSO> extensionBaseClassArray;
        /// <summary>
        /// Holds every fixed field of the record; SetProtocolData and ReadData fill it, and
        /// WriteData and GetProtocolData read it.
        /// </summary>
        protected P2FStructure.PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        private P2FStructure.IP_ADDRESS_STRUCT IPAddressStruct;
        /// <summary>
        /// Holds the host port extension block, which sits in the middle of the record between the
        /// dummy byte and useConnectionInfo.
        /// </summary>
        private P2FStructure.EXTENSION_DATA_STRUCT extensionDataStruct;
        /// <summary>
        /// Starts as an empty ProjectSettingCDC and is replaced by the caller's object in
        /// SetProtocolData; WriteData and ReadData pass it on to the extension helpers.
        /// </summary>
        private WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the HostCom4ProtocolDataSO class.
        /// </summary>
        public HostCom4ProtocolDataSO()
        {
            // The structs are created through their bool constructors, so any arrays such as
            // dummy1 and dummy2 exist before the first ReadData or WriteData loops over them.
            this.protocolDataStruct = new P2FStructure.PROTOCOL_DATA_STRUCT_HOST(true);
            this.IPAddressStruct = new P2FStructure.IP_ADDRESS_STRUCT(true);
            this.extensionBaseClassArray = new List<ExtensionBaseSO>();
            this.extensionDataStruct = new P2FStructure.EXTENSION_DATA_STRUCT(true);
            this.objProjectSettingCDC = new WindOINV3.CDC.ProjectSettingCDC();
        }
        #endregion

        /// <summary>
        /// Default protocol for Com4
        /// </summary>
        public static string protocol4 = string.Empty;

        #region Public Member Methods

        /// <summary>
        /// Write default data for Host COM4 protocol driver data
        /// </summary> 
        /// <param name="bw">BinaryWriterEx object</param>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            // Field order here must stay identical to ReadData and to the sum in GetObjectSize;
            // moving or adding a field shifts every later byte of the record.
            bw.WriteByte(this.protocolDataStruct.externalDeviceCommNo);
            bw.WriteByte(this.protocolDataStruct.protocol1);
            bw.WriteByte(this.protocolDataStruct.manufacturer);
            bw.WriteByte(this.protocolDataStruct.protocol2);
            bw.WriteByte(this.protocolDataStruct.usePathThrough);
            bw.WriteByte(this.protocolDataStruct.retryCount);
            bw.WriteByte(this.protocolDataStruct.timeOut);
            bw.WriteByte(this.protocolDataStruct.transmitWait);
            bw.WriteByte(this.protocolDataStruct.parameter1);
            bw.WriteByte(this.protocolDataStruct.parameter2);
            bw.WriteByte(this.protocolDataStruct.parameter3);
            bw.WriteByte(this.protocolDataStruct.parameter4);
            bw.WriteByte(this.protocolDataStruct.mode1N);
            // Pads with the current contents of dummy1, so bytes read from a file are written back
            // unchanged.
            for (int temp = 0; temp < this.protocolDataStruct.dummy1.Length; temp++)
            {
                bw.WriteByte(this.protocolDataStruct.dummy1[temp]);
            }

            // The two device descriptors are serialized by the shared InterfaceBaseSO helpers, so
            // their layout is whatever those helpers define and Marshal.SizeOf reports.
            InterfaceBaseSO.WriteDeviceData(ref bw, ref this.protocolDataStruct.errorInfoDevice1N);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref this.protocolDataStruct.stationErrorInfoDevice1N);
            // maxDev1N takes two bytes, which is why GetObjectSize counts it through
            // Marshal.SizeOf rather than as a single byte.
            bw.WriteShort(this.protocolDataStruct.maxDev1N);
            for (int temp = 0; temp < this.protocolDataStruct.dummy2.Length; temp++)
            {
                bw.WriteByte(this.protocolDataStruct.dummy2[temp]);
            }

            bw.WriteByte(this.protocolDataStruct.endian);
            bw.WriteByte(this.protocolDataStruct.hostKind);
            bw.WriteByte(this.protocolDataStruct.deviceStatement);
            bw.WriteByte(this.protocolDataStruct.dummy);

            // The extension block is written here, between the dummy byte and useConnectionInfo,
            // and not at the end of the record; ReadData reads it at the same point.
            this.WriteExtensionData(bw, this.objProjectSettingCDC);

            bw.WriteByte(this.protocolDataStruct.useConnectionInfo);
            bw.WriteByte(this.protocolDataStruct.dummy5);
            // The connection count is stored as an unsigned 16-bit value; SetProtocolData casts
            // the CDC int down to ushort before it gets here.
            bw.WriteUShort(this.protocolDataStruct.numberofMaxConnction);
            WindOINV3.Serialization.CommInterfaceData.InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.topDeviceofConnecInfo);
        }

        /// <summary>
        /// Read data for Host COM4 protocol driver data
        /// </summary>
        /// <param name="br">BinaryReader object</param>
        public override void ReadData(ref BinaryReaderEx br)
        {
            // Each read mirrors one write in WriteData, in the same order and width; a mismatch
            // would misalign every field after it without raising an error.
            protocolDataStruct.externalDeviceCommNo = br.ReadByte();
            protocolDataStruct.protocol1 = br.ReadByte();
            protocolDataStruct.manufacturer = br.ReadByte();
            protocolDataStruct.protocol2 = br.ReadByte();
            protocolDataStruct.usePathThrough = br.ReadByte();
            protocolDataStruct.retryCount = br.ReadByte();
            protocolDataStruct.timeOut = br.ReadByte();
            protocolDataStruct.transmitWait = br.ReadByte();
            protocolDataStruct.parameter1 = br.ReadByte();
            protocolDataStruct.parameter2 = br.ReadByte();
            protocolDataStruct.parameter3 = br.ReadByte();
            protocolDataStruct.parameter4 = br.ReadByte();
            protocolDataStruct.mode1N = br.ReadByte();

            // The padding bytes are kept in dummy1 instead of being skipped, so a later WriteData
            // reproduces them.
            for (int temp = 0; temp < this.protocolDataStruct.dummy1.Length; temp++)
            {
                this.protocolDataStruct.dummy1[temp] = br.ReadByte();
            }

            // The device descriptors are read in place through ref, filling the nested structs of
            // protocolDataStruct directly.
            WindOINV3.Serialization.CommInterfaceData.InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.errorInfoDevice1N);
            WindOINV3.Serialization.CommInterfaceData.InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.stationErrorInfoDevice1N);

            protocolDataStruct.maxDev1N = br.ReadShort();

            for (int temp = 0; temp < this.protocolDataStruct.dummy2.Length; temp++)
            {
                this.protocolDataStruct.dummy2[temp] = br.ReadByte();
            }

            protocolDataStruct.endian = br.ReadByte();
            protocolDataStruct.hostKind = br.ReadByte();
            protocolDataStruct.deviceStatement = br.ReadByte();
            protocolDataStruct.dummy = br.ReadByte();

            // Fills extensionDataStruct only; the values reach the CDC later, when GetProtocolData
            // calls GetDriverExtension.
            this.ReadExtensionData(br, this.objProjectSettingCDC);

            protocolDataStruct.useConnectionInfo = br.ReadByte();
            protocolDataStruct.dummy5 = br.ReadByte();
            protocolDataStruct.numberofMaxConnction = br.ReadUShort();
            WindOINV3.Serialization.CommInterfaceData.InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.topDeviceofConnecInfo);
            // Turns the three stored codes back into a protocol name, so the name survives a save
            // and load without being stored in the file.
            // Kept in a static field, so the last file read sets the protocol for every instance;
            // GetProtocolData looks the name up again from this object's own protocol codes.
            protocol4 = QueryProtocolName(this.protocolDataStruct);
        }

        /// <summary>
        /// Gets the object size of Host COM4 protocol driver data structure
        /// </summary>
        /// <returns>unint value </returns>
        public override uint GetObjectSize()
        {
            // Adds up the byte width of each field in the order WriteData writes them, using
            // Marshal.SizeOf for the unmanaged size of each value.
            return (uint)(Marshal.SizeOf(this.protocolDataStruct.externalDeviceCommNo) +
                         Marshal.SizeOf(this.protocolDataStruct.protocol1) +
                         Marshal.SizeOf(this.protocolDataStruct.manufacturer) +
                         Marshal.SizeOf(this.protocolDataStruct.protocol2) +
                         Marshal.SizeOf(this.protocolDataStruct.usePathThrough) +
                         Marshal.SizeOf(this.protocolDataStruct.retryCount) +
                         Marshal.SizeOf(this.protocolDataStruct.timeOut) +
                         Marshal.SizeOf(this.protocolDataStruct.transmitWait) +
                         Marshal.SizeOf(this.protocolDataStruct.parameter1) +
                         Marshal.SizeOf(this.protocolDataStruct.parameter2) +
                         Marshal.SizeOf(this.protocolDataStruct.parameter3) +
                         Marshal.SizeOf(this.protocolDataStruct.parameter4) +
                         Marshal.SizeOf(this.protocolDataStruct.mode1N) +
                         Marshal.SizeOf(this.protocolDataStruct.dummy1[0]) * 15 +
                         Marshal.SizeOf(this.protocolDataStruct.errorInfoDevice1N) +
                         Marshal.SizeOf(this.protocolDataStruct.stationErrorInfoDevice1N) +
                         Marshal.SizeOf(this.protocolDataStruct.maxDev1N) + Marshal.SizeOf(this.protocolDataStruct.dummy2[0]) * 6 +
                         Marshal.SizeOf(this.protocolDataStruct.endian) +
                         Marshal.SizeOf(this.protocolDataStruct.hostKind) +
                         Marshal.SizeOf(this.protocolDataStruct.deviceStatement) +
                         Marshal.SizeOf(this.protocolDataStruct.dummy) + 32 +
                         Marshal.SizeOf(this.protocolDataStruct.useConnectionInfo) +
                         Marshal.SizeOf(this.protocolDataStruct.dummy5) +
                         Marshal.SizeOf(this.protocolDataStruct.numberofMaxConnction) +
                         Marshal.SizeOf(this.protocolDataStruct.topDeviceofConnecInfo));
        }

        /// <summary>
        /// Gets the protocol data
        /// </summary>
        /// <param name="objProjectSettingCDC">project settin CDC object</param> 
        public override void GetProtocolData(CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            #region  ProjectSetting driver three number properties value binding to CDC

            // Derives the protocol name again from this object's own protocol codes, rather than
            // from the static protocol4, so each instance reports its own driver.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Protocol = QueryProtocolName(this.protocolDataStruct);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].EnablePassThroughCheck = GetPassThroughCheckState(this.protocolDataStruct.usePathThrough);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].RetryCount = this.protocolDataStruct.retryCount;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TimeOut = this.protocolDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TransmissionWait = this.protocolDataStruct.transmitWait;
            // The endian byte is first turned into a decimal string with Convert.ToString, and
            // that string is what the helper maps to a storage method.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].StorageMethodOfNumericData = CDC.Helper.GetStorageMethodOfNumericData(Convert.ToString(this.protocolDataStruct.endian), false);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter1 = this.protocolDataStruct.parameter1;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter2 = this.protocolDataStruct.parameter2;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter3 = this.protocolDataStruct.parameter3;
            // parameter4 is a check state stored as a byte; GetCheckState converts it here, and
            // SetProtocolData uses the opposite overload when saving.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter4 = GetCheckState(this.protocolDataStruct.parameter4);
            
            // Four flags share the mode1N byte, one bit each at the positions CONT_COMM,
            // SHOW_COMM, RETRY_COMM and MONITOR_STN_EBL; a set bit means checked.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].ContinueCommunicationCheck = (BitOperations.GetBitAtPosition(this.protocolDataStruct.mode1N, CDC.CommonConstants.CONT_COMM) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].ShowCommunicationErrorCheck = (BitOperations.GetBitAtPosition(this.protocolDataStruct.mode1N, CDC.CommonConstants.SHOW_COMM) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].RetryAutomaticallyCheck = (BitOperations.GetBitAtPosition(this.protocolDataStruct.mode1N, CDC.CommonConstants.RETRY_COMM) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED);
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorEachStationCheck = (BitOperations.GetBitAtPosition(this.protocolDataStruct.mode1N, CDC.CommonConstants.MONITOR_STN_EBL) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED);
            // MonitorAllDevice comes from errorInfoDevice1N and TopDevice from
            // stationErrorInfoDevice1N; SetProtocolData uses the same pairing, and the two methods
            // must stay in step.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorAllDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.errorInfoDevice1N, "");
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TopDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.stationErrorInfoDevice1N, "");
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].OccupiedDevices = this.protocolDataStruct.maxDev1N;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].InterfaceType = this.protocolDataStruct.hostKind;
            // The stored byte is cast straight to the enum, while SetProtocolData stores only 1
            // for RACK_SLOT and 0 for every other format.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].DeviceAddressFormat = (CDC.eDeviceAddressFormat)this.protocolDataStruct.deviceStatement;
            // Copies the host port extension values that ReadExtensionData placed in
            // extensionDataStruct into the HostPortExtensionCDC of the same driver entry.
            this.GetDriverExtension(objProjectSettingCDC);
            // Only the value NUM_01 counts as checked; any other stored byte, including values
            // other than 0, reads back as unchecked.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorConnectStatusCheck = this.protocolDataStruct.useConnectionInfo == CDC.Constants.NUM_01 ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].NumberOfMaxConnections = (int)this.protocolDataStruct.numberofMaxConnction;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorConnectStatusDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.topDeviceofConnecInfo, "");

            #endregion
        }

        /// <summary>
        /// Sets the protocol data
        /// </summary>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        public override void SetProtocolData(CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // Keeps the caller's CDC so that the later WriteData hands the same object to
            // WriteExtensionData.
            this.objProjectSettingCDC = objProjectSettingCDC;
            #region  ProjectSetting driver three number properties value binding to CDC

            // The external device comm number is always written as 4, whatever the CDC entry
            // holds.
            protocolDataStruct.externalDeviceCommNo = 4;
            string temp = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Protocol;
            // An empty protocol name falls back to the default manufacturer name from the
            // configuration database, so the record never goes out without protocol codes.
            if (temp == string.Empty)
            {
                temp = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
            }
            // Drivers that support multi-link take their host interface code from
            // QueryDriverHostIFCodeN and all others from QueryDriverHostIFCode; both results go
            // into protocol1.
            if (ConfigurationDataBase.Default.OItypeData.IsMultiLinkSupportedByDriver(temp))
            {
                protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCodeN(temp);
            }
            else
            {
                protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCode(temp);
            }
            // Manufacturer and protocol2 codes are looked up by the same name, so all three codes
            // describe one driver.
            protocolDataStruct.manufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(temp);
            protocolDataStruct.protocol2 = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(temp);
            // When the current OI type has control devices enabled, the pass-through state is
            // forced to CheckedDisabled and the CDC's own setting is ignored.
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() == true)
            {
                protocolDataStruct.usePathThrough = SetPassThroughCheckState(CDC.PassThroughCheckBoxState.CheckedDisabled);
            }
            else
            {
                protocolDataStruct.usePathThrough = SetPassThroughCheckState(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].EnablePassThroughCheck);
            }
            // These casts keep only the low byte in the default unchecked context; a retry count
            // of 300, for example, would be stored as 44.
            protocolDataStruct.retryCount = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].RetryCount;
            protocolDataStruct.timeOut = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TimeOut;
            protocolDataStruct.transmitWait = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TransmissionWait;
            protocolDataStruct.endian = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].StorageMethodOfNumericData;
            protocolDataStruct.parameter1 = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter1;
            protocolDataStruct.parameter2 = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter2;
            protocolDataStruct.parameter3 = (byte)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter3;
            protocolDataStruct.parameter4 = GetCheckState(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].Parameter4);

            // SetBitAtPosition changes mode1N in place through ref, so bits other than these four
            // keep whatever value they already had.
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, CDC.CommonConstants.CONT_COMM, objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].ContinueCommunicationCheck == CDC.eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, CDC.CommonConstants.SHOW_COMM, objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].ShowCommunicationErrorCheck == CDC.eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, CDC.CommonConstants.RETRY_COMM, objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].RetryAutomaticallyCheck == CDC.eCheckState.E_CHECKED ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, CDC.CommonConstants.MONITOR_STN_EBL, objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorEachStationCheck == CDC.eCheckState.E_CHECKED ? true : false);
            // GetDeviceInfo fills each device descriptor from its CDC device address, writing into
            // the struct field through ref.
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorAllDevice, ref this.protocolDataStruct.errorInfoDevice1N);
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].TopDevice, ref this.protocolDataStruct.stationErrorInfoDevice1N);
            this.protocolDataStruct.maxDev1N = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].OccupiedDevices;
            this.protocolDataStruct.hostKind = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].InterfaceType;
            // Only RACK_SLOT is stored as 1; every other address format collapses to 0.
            this.protocolDataStruct.deviceStatement = (CDC.eDeviceAddressFormat.RACK_SLOT == objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].DeviceAddressFormat) ? (byte)1 : (byte)0;

            // Copies the host port extension values into extensionDataStruct, which WriteData
            // writes later through WriteExtensionData.
            this.SetDriverExtension(objProjectSettingCDC);
            protocolDataStruct.useConnectionInfo = this.SetConnectInfoCheckState(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorConnectStatusCheck);
            // The int connection count is cast to ushort, so only its low 16 bits are kept.
            protocolDataStruct.numberofMaxConnction = (ushort)objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].NumberOfMaxConnections;
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].MonitorConnectStatusDevice, ref this.protocolDataStruct.topDeviceofConnecInfo);
            #endregion
        }

        #endregion

        #region  Private Member Methods

        /// <summary>
        /// Sets the protocol extension data
        /// </summary>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        private void SetDriverExtension(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // Copies seven host port values from the CDC; the dummy field of extensionDataStruct
            // is not set here and keeps its earlier value.
            this.extensionDataStruct.timeOut = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.TimeOut;
            this.extensionDataStruct.portNo = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.PortNo;
            this.extensionDataStruct.processingInterval = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ProcessingInterval;
            this.extensionDataStruct.clientAddress1 = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress1;
            this.extensionDataStruct.clientAddress2 = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress2;
            this.extensionDataStruct.clientAddress3 = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress3;
            this.extensionDataStruct.clientAddress4 = objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress4;
        }

        /// <summary>
        /// Write protocol extension data to Binary Writer object
        /// </summary>
        /// <param name="bw">Binary writer object</param>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        private void WriteExtensionData(BinaryWriterEx bw, CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // Eight four-byte values in fixed order, matching ReadExtensionData and the 32 bytes
            // counted in GetObjectSize.
            bw.WriteInt(this.extensionDataStruct.timeOut);
            bw.WriteInt(this.extensionDataStruct.portNo);
            bw.WriteInt(this.extensionDataStruct.processingInterval);
            bw.WriteUInt(this.extensionDataStruct.clientAddress1);
            bw.WriteUInt(this.extensionDataStruct.clientAddress2);
            bw.WriteUInt(this.extensionDataStruct.clientAddress3);
            bw.WriteUInt(this.extensionDataStruct.clientAddress4);
            // The trailing dummy value pads the block to its full size and is written back as it
            // was read.
            bw.WriteInt(this.extensionDataStruct.dummy);
        }

        /// <summary>
        /// Read protocol extension data to Binary Reader object
        /// </summary>
        /// <param name="br">Binary Reader object</param>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        private void ReadExtensionData(BinaryReaderEx br, CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // Reads the block in the same order WriteExtensionData writes it; the project setting
            // argument is not consulted.
            this.extensionDataStruct.timeOut = br.ReadInt32();
            this.extensionDataStruct.portNo = br.ReadInt32();
            this.extensionDataStruct.processingInterval = br.ReadInt32();
            this.extensionDataStruct.clientAddress1 = br.ReadUInt();
            this.extensionDataStruct.clientAddress2 = br.ReadUInt();
            this.extensionDataStruct.clientAddress3 = br.ReadUInt();
            this.extensionDataStruct.clientAddress4 = br.ReadUInt();
            this.extensionDataStruct.dummy = br.ReadInt32();
        }

        /// <summary>
        /// Prepares the extension serializer objects matching the extension items of the project setting
        /// </summary>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        private void PrepareExtensionInfo(CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            CDC.ExtensionBaseCDC objExtensionBaseCDC = null;
            ExtensionBaseSO objExtensionBaseSO = null;
            // Walks the first ExtensionItemNo entries of the extension array and creates one
            // serializer object for each recognised data type.
            for (int i = 0; i < objProjectSettingCDC.ExtensionCDC.ExtensionItemNo; i++)
            {
                objExtensionBaseCDC = objProjectSettingCDC.ExtensionCDC.ArrExtensionBaseClassArray[i];
                switch (objExtensionBaseCDC.ExtensionDataType)
                {
                    case CDC.eExtensionDataType.IPV4AddressCDC:
                        objExtensionBaseSO = new IPV4AddressSO();
                        // Insert at position i needs the list to already hold i entries, so it
                        // relies on every earlier item having matched one of the cases.
                        this.extensionBaseClassArray.Insert(i, (IPV4AddressSO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.INT16CDC:
                        objExtensionBaseSO = new INT16SO();
                        this.extensionBaseClassArray.Insert(i, (INT16SO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.INT32CDC:
                        objExtensionBaseSO = new INT32SO();
                        this.extensionBaseClassArray.Insert(i, (INT32SO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.UINT16CDC:
                        objExtensionBaseSO = new UINT16SO();
                        this.extensionBaseClassArray.Insert(i, (UINT16SO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.UINT32CDC:
                        objExtensionBaseSO = new UINT32SO();
                        this.extensionBaseClassArray.Insert(i, (UINT32SO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.BOOLCDC:
                        objExtensionBaseSO = new BOOLSO();
                        this.extensionBaseClassArray.Insert(i, (BOOLSO)objExtensionBaseSO);
                        break;
                    case CDC.eExtensionDataType.CHARCDC:
                        objExtensionBaseSO = new CharSO();
                        ((CharSO)objExtensionBaseSO).maxTextLength = ((CDC.CharCDC)objExtensionBaseCDC).MaxTextLength;
                        this.extensionBaseClassArray.Insert(i, (CharSO)objExtensionBaseSO);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the protocol extension data
        /// </summary>
        /// <param name="objProjectSettingCDC">project settin CDC object</param>
        private void GetDriverExtension(CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // The reverse of SetDriverExtension: the same seven host port values are copied from
            // extensionDataStruct into the CDC entry at index NUM_03.
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.TimeOut = this.extensionDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.PortNo = this.extensionDataStruct.portNo;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ProcessingInterval = this.extensionDataStruct.processingInterval;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress1 = this.extensionDataStruct.clientAddress1;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress2 = this.extensionDataStruct.clientAddress2;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress3 = this.extensionDataStruct.clientAddress3;
            objProjectSettingCDC.LstCommunicationDriver[CDC.Constants.NUM_03].HostPortExtensionCDC.ClientAddress4 = this.extensionDataStruct.clientAddress4;
        }
        #endregion
    }
}
