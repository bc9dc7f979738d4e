/*
 * Converts the host communication 3 driver settings between a project settings object and a
 * fixed-layout binary record. SetProtocolData copies the driver entry into an in-memory struct,
 * turning the protocol name into driver codes through the configuration database, and WriteData
 * then emits that struct field by field. ReadData fills the struct from a stream, and
 * GetProtocolData copies it back into a settings object. The port extension values travel in a
 * second struct that is written and read in the middle of the record, so the read and write
 * sequences must stay in the same order, and GetObjectSize must match the bytes they move.
 */
namespace WindOINV3.Serialization.CommInterfaceData
{
    #region USING_DIRECTIVES

    using System.IO;
    using System.Runtime.InteropServices;

    using WindOINV3.Global;
    using WindOINV3.ProjectDB;
    using WindOINV3.CDC;
    using System.Collections.Generic;
    using WindLDR.Globals;
    using WindOINV3.Common;
    #endregion USING_DIRECTIVES
    public class HostCom3ProtocolDataSO : ProtocolDataBaseSO
    {
        /// <summary>
        /// Filled only by PrepareExtensionInfo, one serializer object per extension item, in item
        /// order.
        /// </summary>
        List<ExtensionBaseSO> extensionBaseClassArray;
        /// <summary>
        /// Holds every field of the record between conversion and serialization; the settings-side
        /// methods and the stream-side methods meet only through this struct.
        /// </summary>
        protected P2FStructure.PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        private P2FStructure.IP_ADDRESS_STRUCT IPAddressStruct;
        /// <summary>
        /// Port extension values kept apart from the main struct but serialized inside the same
        /// record, between its padding byte and its connection info fields.
        /// </summary>
        P2FStructure.EXTENSION_DATA_STRUCT extensionDataStruct;
        /// <summary>
        /// Replaced by the settings object passed to SetProtocolData and handed to the extension
        /// read and write helpers.
        /// </summary>
        private ProjectSettingCDC objProjectSettingCDC;
        public static string protocol3 = string.Empty;

        #region Constructor
        public HostCom3ProtocolDataSO()
        {
            // Default structs are built here so that WriteData or ReadData can run before
            // SetProtocolData; a record written without SetProtocolData carries whatever these
            // constructors set.
            this.protocolDataStruct = new P2FStructure.PROTOCOL_DATA_STRUCT_HOST(true);
            this.IPAddressStruct = new P2FStructure.IP_ADDRESS_STRUCT(true);
            this.extensionBaseClassArray = new List<ExtensionBaseSO>();
            this.extensionDataStruct = new P2FStructure.EXTENSION_DATA_STRUCT(true);
            this.objProjectSettingCDC = new WindOINV3.CDC.ProjectSettingCDC();
        }
        #endregion Constructor
        #region Public_Methods
        /// <param name="bw">BinaryWriter object</param>
        public override void WriteData(ref WindOINV3.Common.HelperClasses.BinaryWriterEx bw)
        {
            // Fields go out in the exact order ReadData consumes them; inserting, removing or
            // reordering a write here shifts every later field for the reader and changes the size
            // GetObjectSize must report.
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
            // The padding is written using the array's actual length, while GetObjectSize counts
            // it as 15 bytes, so the array must keep 15 elements for the two to agree.
            for (int counter = 0; counter < this.protocolDataStruct.dummy1.Length; counter++)
            {
                bw.WriteByte(this.protocolDataStruct.dummy1[counter]);
            }
            // Both device structs go through the shared InterfaceBaseSO helper, whose
            // ReadDeviceData counterpart ReadData calls at the same position.
            InterfaceBaseSO.WriteDeviceData(ref bw, ref this.protocolDataStruct.errorInfoDevice1N);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref this.protocolDataStruct.stationErrorInfoDevice1N);
            // maxDev1N is written with WriteShort, two bytes, so its value must fit a 16-bit
            // signed range.
            bw.WriteShort(this.protocolDataStruct.maxDev1N);
            // Second padding run, counted as 6 bytes by GetObjectSize, so the array must hold 6
            // elements.
            for (int counter = 0; counter < this.protocolDataStruct.dummy2.Length; counter++)
            {
                bw.WriteByte(this.protocolDataStruct.dummy2[counter]);
            }
            bw.WriteByte(this.protocolDataStruct.endian);
            bw.WriteByte(this.protocolDataStruct.hostKind);
            bw.WriteByte(this.protocolDataStruct.deviceStatement);
            bw.WriteByte(this.protocolDataStruct.dummy);
            // The extension block writes eight 4-byte values, 32 bytes, taken from
            // extensionDataStruct as last filled by SetDriverExtension or ReadExtensionData.
            WriteExtensionData(bw, this.objProjectSettingCDC);

            // The connection info fields follow the extension block, so a reader must consume
            // those 32 bytes before reaching them.
            bw.WriteByte(this.protocolDataStruct.useConnectionInfo);
            bw.WriteByte(this.protocolDataStruct.dummy5);
            // Unsigned 16-bit count, set in SetProtocolData by casting the int
            // NumberOfMaxConnections.
            bw.WriteUShort(this.protocolDataStruct.numberofMaxConnction);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref this.protocolDataStruct.topDeviceofConnecInfo);
        }

        /// <param name="br">BinaryReader object</param>
        public override void ReadData(ref WindOINV3.Common.HelperClasses.BinaryReaderEx br)
        {
            // Each read mirrors the write at the same position in WriteData, so any change to one
            // method has to be made to the other.
            this.protocolDataStruct.externalDeviceCommNo = br.ReadByte();
            this.protocolDataStruct.protocol1 = br.ReadByte();
            this.protocolDataStruct.manufacturer = br.ReadByte();
            this.protocolDataStruct.protocol2 = br.ReadByte();
            this.protocolDataStruct.usePathThrough = br.ReadByte();
            this.protocolDataStruct.retryCount = br.ReadByte();
            this.protocolDataStruct.timeOut = br.ReadByte();
            this.protocolDataStruct.transmitWait = br.ReadByte();
            this.protocolDataStruct.parameter1 = br.ReadByte();
            this.protocolDataStruct.parameter2 = br.ReadByte();
            this.protocolDataStruct.parameter3 = br.ReadByte();
            this.protocolDataStruct.parameter4 = br.ReadByte();
            this.protocolDataStruct.mode1N = br.ReadByte();
            // Reads into the array already created by the struct constructor, consuming as many
            // bytes as that array holds.
            for (int counter = 0; counter <
                this.protocolDataStruct.dummy1.Length; counter++)
            {
                this.protocolDataStruct.dummy1[counter] =
                    br.ReadByte();
            }
            // Device structs are filled in place by reference through the helper paired with
            // WriteDeviceData.
            InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.errorInfoDevice1N);
            InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.stationErrorInfoDevice1N);
            this.protocolDataStruct.maxDev1N = br.ReadShort();
            for (int counter = 0; counter <
                this.protocolDataStruct.dummy2.Length; counter++)
            {
                this.protocolDataStruct.dummy2[counter] =
                    br.ReadByte();
            }
            this.protocolDataStruct.endian = br.ReadByte();
            this.protocolDataStruct.hostKind = br.ReadByte();
            this.protocolDataStruct.deviceStatement = br.ReadByte();
            this.protocolDataStruct.dummy = br.ReadByte();
            // Fills only extensionDataStruct; the values reach a settings object when
            // GetProtocolData calls GetDriverExtension.
            ReadExtensionData(br, this.objProjectSettingCDC);

            // After the extension block come the connection info flag, a padding byte, the 16-bit
            // connection count and the top connection info device.
            this.protocolDataStruct.useConnectionInfo = br.ReadByte();
            this.protocolDataStruct.dummy5 = br.ReadByte();
            this.protocolDataStruct.numberofMaxConnction = br.ReadUShort();
            InterfaceBaseSO.ReadDeviceData(ref br, ref this.protocolDataStruct.topDeviceofConnecInfo);

            // The manufacturer, protocol1 and protocol2 codes just read are turned back into a
            // protocol name through the configuration database. The name is kept in a static
            // field, so it is shared by every instance and holds whatever the most recent ReadData
            // produced. GetProtocolData looks the name up again from this object's own protocol
            // codes.
            HostCom3ProtocolDataSO.protocol3 = QueryProtocolName(this.protocolDataStruct);
        }

        /// <summary>
        /// Sums the marshalled size of each field instead of measuring a written stream. With one
        /// byte per field written through WriteByte and two for the short and ushort, the part
        /// outside the three device structs is 13 + 15 + 2 + 6 + 4 + 32 + 1 + 1 + 2 = 76 bytes.
        /// </summary>
        public override uint GetObjectSize()
        {
            // The literal 32 covers the extension block: three ints, four uints and one trailing
            // int, eight values of 4 bytes each.
            return
                (uint)(Marshal.SizeOf(this.protocolDataStruct.externalDeviceCommNo)
                + Marshal.SizeOf(this.protocolDataStruct.protocol1)
                + Marshal.SizeOf(this.protocolDataStruct.manufacturer)
                + Marshal.SizeOf(this.protocolDataStruct.protocol2)
                + Marshal.SizeOf(this.protocolDataStruct.usePathThrough)
                + Marshal.SizeOf(this.protocolDataStruct.retryCount)
                + Marshal.SizeOf(this.protocolDataStruct.timeOut)
                + Marshal.SizeOf(this.protocolDataStruct.transmitWait)
                + Marshal.SizeOf(this.protocolDataStruct.parameter1)
                + Marshal.SizeOf(this.protocolDataStruct.parameter2)
                + Marshal.SizeOf(this.protocolDataStruct.parameter3)
                + Marshal.SizeOf(this.protocolDataStruct.parameter4)
                + Marshal.SizeOf(this.protocolDataStruct.mode1N)
                + (Marshal.SizeOf(this.protocolDataStruct.dummy1[0])
                * 15)
                + Marshal.SizeOf(this.protocolDataStruct.errorInfoDevice1N)
                + Marshal.SizeOf(this.protocolDataStruct.stationErrorInfoDevice1N)
                + Marshal.SizeOf(this.protocolDataStruct.maxDev1N)
                + (Marshal.SizeOf(this.protocolDataStruct.dummy2[0])
                * 6)
                + Marshal.SizeOf(this.protocolDataStruct.endian)
                + Marshal.SizeOf(this.protocolDataStruct.hostKind)
                + Marshal.SizeOf(this.protocolDataStruct.deviceStatement)
                + Marshal.SizeOf(this.protocolDataStruct.dummy)
                + 32
                + Marshal.SizeOf(this.protocolDataStruct.useConnectionInfo)
                + Marshal.SizeOf(this.protocolDataStruct.dummy5)
                + Marshal.SizeOf(this.protocolDataStruct.numberofMaxConnction)
                + Marshal.SizeOf(this.protocolDataStruct.topDeviceofConnecInfo));
        }

        /// <summary>
        /// Copies the struct into the host communication 3 entry of the given settings object; call
        /// it after ReadData so the struct holds the decoded record.
        /// </summary>
        public override void GetProtocolData(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // The protocol name is looked up from this object's own protocol bytes.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Protocol = QueryProtocolName(this.protocolDataStruct);

            // The pass-through byte is decoded by the base helper GetPassThroughCheckState;
            // SetProtocolData encodes it with SetPassThroughCheckState.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].EnablePassThroughCheck = GetPassThroughCheckState(this.protocolDataStruct.usePathThrough);
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].RetryCount = this.protocolDataStruct.retryCount;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TimeOut = this.protocolDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TransmissionWait = this.protocolDataStruct.transmitWait;
            // The endian byte is passed as its decimal text, so a stored 1 becomes "1";
            // SetProtocolData stores the setting's numeric value cast to byte, so both directions
            // meet on that number.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].StorageMethodOfNumericData = Helper.GetStorageMethodOfNumericData(this.protocolDataStruct.endian.ToString(), false);
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter1 = this.protocolDataStruct.parameter1;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter2 = this.protocolDataStruct.parameter2;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter3 = this.protocolDataStruct.parameter3;
            // Parameter4 is converted through GetCheckState in both directions, while parameters 1
            // to 3 are copied as plain numbers.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter4 = GetCheckState(this.protocolDataStruct.parameter4);

            // Four checkboxes are packed into mode1N at positions 0 to 3. For example, a value
            // with positions 1 and 3 set checks ShowCommunicationError and MonitorEachStation and
            // leaves the other two unchecked; other positions are not read here.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].ContinueCommunicationCheck = BitOperations.GetBitAtPosition((ushort)this.protocolDataStruct.mode1N, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].ShowCommunicationErrorCheck = BitOperations.GetBitAtPosition((ushort)this.protocolDataStruct.mode1N, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].RetryAutomaticallyCheck = BitOperations.GetBitAtPosition((ushort)this.protocolDataStruct.mode1N, 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorEachStationCheck = BitOperations.GetBitAtPosition((ushort)this.protocolDataStruct.mode1N, 3) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // Device structs are turned back into address settings through SerializationManager;
            // SetProtocolData does the inverse with GetDeviceInfo.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorAllDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.protocolDataStruct.errorInfoDevice1N, "ALL");
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TopDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.protocolDataStruct.stationErrorInfoDevice1N, "ALL");
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].OccupiedDevices = this.protocolDataStruct.maxDev1N;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].InterfaceType = this.protocolDataStruct.hostKind;
            // The byte is cast straight to the enum, so a value with no named member still yields
            // an enum value without error.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].DeviceAddressFormat = (eDeviceAddressFormat)this.protocolDataStruct.deviceStatement;

            // Copies the extension values into HostPortExtensionCDC; the extension struct's
            // trailing dummy is not carried across.
            GetDriverExtension(objProjectSettingCDC);

            // Only the exact value 1 counts as checked; 0 and any other byte give unchecked.
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorConnectStatusCheck = (this.protocolDataStruct.useConnectionInfo == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].NumberOfMaxConnections = (int)this.protocolDataStruct.numberofMaxConnction;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorConnectStatusDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.protocolDataStruct.topDeviceofConnecInfo, "ALL");
        }

        /// <summary>
        /// Fills the struct from the settings object; it must run before WriteData for the written
        /// record to reflect these settings.
        /// </summary>
        public override void SetProtocolData(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
        {
            // Kept for the extension read and write helpers called from WriteData and ReadData.
            this.objProjectSettingCDC = objProjectSettingCDC;

            // The communication number is fixed at 3 whatever the settings hold.
            protocolDataStruct.externalDeviceCommNo = 3;
            string strProtocol = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Protocol;

            // An empty protocol name is replaced by the default manufacturer name before the
            // lookups, so the codes come from that default; the settings object itself keeps the
            // empty string.
            if (strProtocol == string.Empty)
            {
                strProtocol = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
            }
            // protocol1 comes from one of two lookups depending on multi-link support, while
            // manufacturer and protocol2 are looked up from the same name either way.
            if (ConfigurationDataBase.Default.OItypeData.IsMultiLinkSupportedByDriver(strProtocol))
            {
                this.protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCodeN(strProtocol);
            }
            else
            {
                this.protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCode(strProtocol);
            }
            this.protocolDataStruct.manufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(strProtocol);
            this.protocolDataStruct.protocol2 = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(strProtocol);
            // SetPassThroughCheckState is the counterpart of the GetPassThroughCheckState call in
            // GetProtocolData.
            this.protocolDataStruct.usePathThrough = SetPassThroughCheckState(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].EnablePassThroughCheck);
            // These byte casts keep only the low 8 bits in an unchecked context, so a RetryCount
            // of 300 would be stored as 44.
            this.protocolDataStruct.retryCount = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].RetryCount;
            this.protocolDataStruct.timeOut = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TimeOut;
            this.protocolDataStruct.transmitWait = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TransmissionWait;
            // The storage method is stored as its numeric value, which GetProtocolData hands back
            // to Helper as decimal text.
            this.protocolDataStruct.endian = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].StorageMethodOfNumericData;
            this.protocolDataStruct.parameter1 = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter1;
            this.protocolDataStruct.parameter2 = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter2;
            this.protocolDataStruct.parameter3 = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter3;
            // Parameter4 is stored through GetCheckState rather than cast like parameters 1 to 3.
            this.protocolDataStruct.parameter4 = GetCheckState(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].Parameter4);

            // Each checkbox sets or clears its own position of mode1N, the inverse of the reads in
            // GetProtocolData.
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, 0, (objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].ContinueCommunicationCheck == eCheckState.E_CHECKED) ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, 1, (objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].ShowCommunicationErrorCheck == eCheckState.E_CHECKED) ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, 2, (objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].RetryAutomaticallyCheck == eCheckState.E_CHECKED) ? true : false);
            BitOperations.SetBitAtPosition(ref this.protocolDataStruct.mode1N, 3, (objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorEachStationCheck == eCheckState.E_CHECKED) ? true : false);

            // GetDeviceInfo fills each device struct in place from the address setting.
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorAllDevice, ref this.protocolDataStruct.errorInfoDevice1N);
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].TopDevice, ref this.protocolDataStruct.stationErrorInfoDevice1N);
            // Assigned without a cast; WriteData writes it as a 16-bit short.
            this.protocolDataStruct.maxDev1N = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].OccupiedDevices;
            this.protocolDataStruct.hostKind = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].InterfaceType;
            this.protocolDataStruct.deviceStatement = (byte)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].DeviceAddressFormat;

            // Copies HostPortExtensionCDC into extensionDataStruct, which WriteData later writes;
            // the extension dummy keeps its previous value.
            SetDriverExtension(objProjectSettingCDC);

            // Encoded by the base helper SetConnectInfoCheckState; GetProtocolData reads back only
            // the value 1 as checked.
            this.protocolDataStruct.useConnectionInfo = SetConnectInfoCheckState(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorConnectStatusCheck);
            // The ushort cast wraps in an unchecked context, so 70000 would be stored as 4464 and
            // a negative count as a large value.
            this.protocolDataStruct.numberofMaxConnction = (ushort)objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].NumberOfMaxConnections;
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].MonitorConnectStatusDevice, ref this.protocolDataStruct.topDeviceofConnecInfo);
        }

        /// <summary>
        /// Copies seven values into the extension struct; its dummy is left as it was.
        /// </summary>
        void SetDriverExtension(ProjectSettingCDC objProjectSettingCDC)
        {
            this.extensionDataStruct.timeOut = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.TimeOut;
            this.extensionDataStruct.portNo = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.PortNo;
            this.extensionDataStruct.processingInterval = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ProcessingInterval;
            this.extensionDataStruct.clientAddress1 = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress1;
            this.extensionDataStruct.clientAddress2 = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress2;
            this.extensionDataStruct.clientAddress3 = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress3;
            this.extensionDataStruct.clientAddress4 = objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress4;
        }
        /// <summary>
        /// Writes three ints, four uints and a trailing int, 32 bytes, in the order
        /// ReadExtensionData reads them.
        /// </summary>
        void WriteExtensionData(WindOINV3.Common.HelperClasses.BinaryWriterEx bw, ProjectSettingCDC objProjectSettingCDC)
        {
            bw.WriteInt(this.extensionDataStruct.timeOut);
            bw.WriteInt(this.extensionDataStruct.portNo);
            bw.WriteInt(this.extensionDataStruct.processingInterval);
            bw.WriteUInt(this.extensionDataStruct.clientAddress1);
            bw.WriteUInt(this.extensionDataStruct.clientAddress2);
            bw.WriteUInt(this.extensionDataStruct.clientAddress3);
            bw.WriteUInt(this.extensionDataStruct.clientAddress4);
            bw.WriteInt(this.extensionDataStruct.dummy);
        }
        /// <summary>
        /// Reads the same eight 4-byte values in the order WriteExtensionData writes them.
        /// </summary>
        void ReadExtensionData(WindOINV3.Common.HelperClasses.BinaryReaderEx br, ProjectSettingCDC objProjectSettingCDC)
        {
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
        /// Builds one serializer object per extension item of the settings object, choosing the
        /// class by the item's data type, and inserts it at the item's index so the list follows
        /// item order.
        /// </summary>
        void PrepareExtensionInfo(ProjectSettingCDC objProjectSettingCDC)
        {
            ExtensionBaseCDC objExtensionBaseCDC = null;
            ExtensionBaseSO objExtensionBaseSO = null;
            // The loop bound is ExtensionItemNo rather than the length of the item array.
            for (int noOfExtension = 0; noOfExtension < objProjectSettingCDC.ExtensionCDC.ExtensionItemNo; noOfExtension++)
            {
                objExtensionBaseCDC = objProjectSettingCDC.ExtensionCDC.ArrExtensionBaseClassArray[noOfExtension];
                switch (objExtensionBaseCDC.ExtensionDataType)
                {
                    case eExtensionDataType.IP4Address:
                        objExtensionBaseSO = new IPV4AddressSO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    case eExtensionDataType.IntShort:
                        objExtensionBaseSO = new INT16SO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    case eExtensionDataType.IntLong:
                        objExtensionBaseSO = new INT32SO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    case eExtensionDataType.UIntShort:
                        objExtensionBaseSO = new UINT16SO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    case eExtensionDataType.UIntLong:
                        objExtensionBaseSO = new UINT32SO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    case eExtensionDataType.E_BOOL:
                        objExtensionBaseSO = new BOOLSO();
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                    // Text items also copy their maximum length into the char serializer, since
                    // text values carry that length and the other types do not.
                    case eExtensionDataType.Text:
                        objExtensionBaseSO = new CharSO();
                        (objExtensionBaseSO as CharSO).maxTextLength = (objExtensionBaseCDC as CharCDC).MaxTextLength;
                        this.extensionBaseClassArray.Insert(noOfExtension, objExtensionBaseSO);
                        break;
                }
            }
        }
        #endregion Public_Methods
        #region Private_Methods
        /// <summary>
        /// Inverse of SetDriverExtension, copying the seven extension values from the struct back
        /// into HostPortExtensionCDC.
        /// </summary>
        void GetDriverExtension(ProjectSettingCDC objProjectSettingCDC)
        {
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.TimeOut = this.extensionDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.PortNo = this.extensionDataStruct.portNo;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ProcessingInterval = this.extensionDataStruct.processingInterval;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress1 = this.extensionDataStruct.clientAddress1;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress2 = this.extensionDataStruct.clientAddress2;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress3 = this.extensionDataStruct.clientAddress3;
            objProjectSettingCDC.LstCommunicationDriver[(int)eCommDriverIndex.HostCommunication3].HostPortExtensionCDC.ClientAddress4 = this.extensionDataStruct.clientAddress4;
        }
        #endregion Private_Methods
    }
}
