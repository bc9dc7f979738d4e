/*
 * Converts the settings of the communication driver at index 1 of a ProjectSettingCDC to and from
 * one fixed-layout binary record. SetProtocolData fills protocolDataStruct and extensionDataStruct
 * from the settings, and WriteData then emits their fields in a set order. ReadData consumes the
 * same order back into both structs, and GetProtocolData copies them into the settings object it
 * is given. GetObjectSize adds up the field sizes and must stay in step with both the writer and
 * the reader. Call SetProtocolData before WriteData, and ReadData before GetProtocolData;
 * otherwise they work with whatever the structs already hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;




namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Serializer for the host-side protocol record of driver entry 1; every settings access
    /// indexes LstCommunicationDriver[1], so the list needs at least two entries.
    /// </summary>
    public class HostCom2ProtocolDataSO : ProtocolDataBaseSO
    {
        // V4 array for storing Extension data.
        private List<ExtensionBaseSO> extensionBaseClassArray;

        /// <summary>
        /// Builds every struct before any read, write or size call, because those methods read
        /// dummy1.Length and dummy2.Length and index dummy1[0] and dummy2[0].
        /// </summary>
        public HostCom2ProtocolDataSO()
            : base()
        {
            protocolDataStruct = new P2FStructure.PROTOCOL_DATA_STRUCT_HOST(true);
            IPAddressStruct = new P2FStructure.IP_ADDRESS_STRUCT(true);
            extensionBaseClassArray = new List<ExtensionBaseSO>();
            extensionDataStruct = new P2FStructure.EXTENSION_DATA_STRUCT(true);
            // Placeholder settings object; SetProtocolData replaces it with the caller's instance.
            objProjectSettingCDC = new ProjectSettingCDC();
        }
        /// <summary>
        /// A value-type field, so the ref arguments passed to ReadDeviceData, GetDeviceInfo and
        /// SetBitAtPosition change this stored copy directly.
        /// </summary>
        protected P2FStructure.PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        private P2FStructure.IP_ADDRESS_STRUCT IPAddressStruct;
        /// <summary>
        /// Holds the host port extension block, which sits in the middle of the record between
        /// dummy and useConnectionInfo.
        /// </summary>
        private P2FStructure.EXTENSION_DATA_STRUCT extensionDataStruct;
        ProjectSettingCDC objProjectSettingCDC;

        /// <summary>
        /// The write order here, the read order in ReadData and the sum in GetObjectSize must match
        /// field for field. Moving or resizing one field without the other two shifts every later
        /// byte.
        /// </summary>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(protocolDataStruct.externalDeviceCommNo);
            bw.WriteByte(protocolDataStruct.protocol1);
            bw.WriteByte(protocolDataStruct.manufacturer);
            bw.WriteByte(protocolDataStruct.protocol2);
            bw.WriteByte(protocolDataStruct.usePathThrough);
            bw.WriteByte(protocolDataStruct.retryCount);
            bw.WriteByte(protocolDataStruct.timeOut);
            bw.WriteByte(protocolDataStruct.transmitWait);
            bw.WriteByte(protocolDataStruct.parameter1);
            bw.WriteByte(protocolDataStruct.parameter2);
            bw.WriteByte(protocolDataStruct.parameter3);
            bw.WriteByte(protocolDataStruct.parameter4);
            bw.WriteByte(protocolDataStruct.mode1N);
            // Writes the filler bytes exactly as held, so the array length fixed at construction
            // sets how many bytes go out.
            for (int i = 0; i < protocolDataStruct.dummy1.Length; i++)
            {
                bw.WriteByte(protocolDataStruct.dummy1[i]);
            }
            // Device structs go by ref to the shared InterfaceBaseSO helper, in the same order
            // that ReadData reads them back.
            InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.errorInfoDevice1N);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.stationErrorInfoDevice1N);
            // maxDev1N is written as a short, the only two-byte field before the extension block.
            bw.WriteShort(protocolDataStruct.maxDev1N);
            for (int i = 0; i < protocolDataStruct.dummy2.Length; i++)
                bw.WriteByte(protocolDataStruct.dummy2[i]);

            bw.WriteByte(protocolDataStruct.endian);
            bw.WriteByte(protocolDataStruct.hostKind);
            bw.WriteByte(protocolDataStruct.deviceStatement);
            bw.WriteByte(protocolDataStruct.dummy);
            // Extension values come from the last SetDriverExtension or ReadExtensionData call.
            WriteExtensionData(bw, objProjectSettingCDC);

            bw.WriteByte(protocolDataStruct.useConnectionInfo);
            bw.WriteByte(protocolDataStruct.dummy5);
            // Written unsigned, which matches ReadUShort in ReadData.
            bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
            InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.topDeviceofConnecInfo);
           
      
        }
        /// <summary>
        /// Static, so the last ReadData of any instance sets it for all of them. GetProtocolData
        /// looks the name up again from this object's own protocol codes.
        /// </summary>
        public static string protocol2 = string.Empty;

        /// <summary>
        /// Mirrors WriteData and overwrites the fields of the existing struct in place. The dummy
        /// arrays are refilled element by element, so their constructed lengths decide how many
        /// bytes are consumed.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx br)
        {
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

            for (int i = 0; i < protocolDataStruct.dummy1.Length; i++)
                protocolDataStruct.dummy1[i] = br.ReadByte();
            InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.errorInfoDevice1N);
            InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.stationErrorInfoDevice1N);
            protocolDataStruct.maxDev1N = br.ReadShort();
            for (int i = 0; i < protocolDataStruct.dummy2.Length; i++)
                protocolDataStruct.dummy2[i] = br.ReadByte();

            protocolDataStruct.endian = br.ReadByte();
            protocolDataStruct.hostKind = br.ReadByte();
            protocolDataStruct.deviceStatement = br.ReadByte();
            protocolDataStruct.dummy = br.ReadByte();
            // The extension block is read into extensionDataStruct at this exact point;
            // GetProtocolData later hands it to HostPortExtensionCDC through GetDriverExtension.
            ReadExtensionData(br, objProjectSettingCDC);

            protocolDataStruct.useConnectionInfo = br.ReadByte();
            protocolDataStruct.dummy5 = br.ReadByte();
            protocolDataStruct.numberofMaxConnction = br.ReadUShort();
            InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.topDeviceofConnecInfo);
            // Runs only after the whole record has been read, so the lookup sees the final
            // protocol codes.
            protocol2 = QueryProtocolName(protocolDataStruct);

        }

        /// <summary>
        /// Marshal.SizeOf on each boxed field returns its unmanaged size. For example, the thirteen
        /// byte-valued fields from externalDeviceCommNo to mode1N add 13, maxDev1N adds 2, and
        /// numberofMaxConnction adds 2. Each filler array counts as element size times length. The
        /// literal 32 stands for the extension block: eight 32-bit values written by
        /// WriteExtensionData. The device structs count at their marshalled size, so the total
        /// matches the written record only while WriteDeviceData writes that many bytes.
        /// </summary>
        public override uint GetObjectSize()
        {
            return (uint)(Marshal.SizeOf(protocolDataStruct.externalDeviceCommNo) + Marshal.SizeOf(protocolDataStruct.protocol1)
            + Marshal.SizeOf(protocolDataStruct.manufacturer) + Marshal.SizeOf(protocolDataStruct.protocol2)
            + Marshal.SizeOf(protocolDataStruct.usePathThrough) + Marshal.SizeOf(protocolDataStruct.retryCount)
            + Marshal.SizeOf(protocolDataStruct.timeOut) + Marshal.SizeOf(protocolDataStruct.transmitWait)
            + Marshal.SizeOf(protocolDataStruct.parameter1) + Marshal.SizeOf(protocolDataStruct.parameter2)
            + Marshal.SizeOf(protocolDataStruct.parameter3) + Marshal.SizeOf(protocolDataStruct.parameter4)
            + Marshal.SizeOf(protocolDataStruct.mode1N)
            + (Marshal.SizeOf(protocolDataStruct.dummy1[0]) * protocolDataStruct.dummy1.Length)
            + Marshal.SizeOf(protocolDataStruct.errorInfoDevice1N) + Marshal.SizeOf(protocolDataStruct.stationErrorInfoDevice1N)
            + Marshal.SizeOf(protocolDataStruct.maxDev1N) 
            + (Marshal.SizeOf(protocolDataStruct.dummy2[0]) * protocolDataStruct.dummy2.Length)
            + Marshal.SizeOf(protocolDataStruct.endian) + Marshal.SizeOf(protocolDataStruct.hostKind) + Marshal.SizeOf(protocolDataStruct.deviceStatement)
            + Marshal.SizeOf(protocolDataStruct.dummy) 
            + 32
            + Marshal.SizeOf(protocolDataStruct.useConnectionInfo)
            + Marshal.SizeOf(protocolDataStruct.dummy5) + Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) + Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo));
        }
        /// <summary>
        /// Writes into the settings object it is given, not into the stored field of the same name.
        /// </summary>
        public override void GetProtocolData( ProjectSettingCDC objProjectSettingCDC)
        { 
            objProjectSettingCDC.LstCommunicationDriver[1].Protocol = QueryProtocolName(protocolDataStruct);

            objProjectSettingCDC.LstCommunicationDriver[1].EnablePassThroughCheck = GetPassThroughCheckState(protocolDataStruct.usePathThrough);
            objProjectSettingCDC.LstCommunicationDriver[1].RetryCount = (short)protocolDataStruct.retryCount;
            objProjectSettingCDC.LstCommunicationDriver[1].TimeOut = (short)protocolDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[1].TransmissionWait = (short)protocolDataStruct.transmitWait;
            // Passes endian as a decimal string, so a stored byte 1 goes to the helper as "1".
            objProjectSettingCDC.LstCommunicationDriver[1].StorageMethodOfNumericData = Helper.GetStorageMethodOfNumericData(protocolDataStruct.endian.ToString(), false);
            objProjectSettingCDC.LstCommunicationDriver[1].Parameter1 = (short)protocolDataStruct.parameter1;
            objProjectSettingCDC.LstCommunicationDriver[1].Parameter2 = (short)protocolDataStruct.parameter2;
            objProjectSettingCDC.LstCommunicationDriver[1].Parameter3 = (short)protocolDataStruct.parameter3;
            objProjectSettingCDC.LstCommunicationDriver[1].Parameter4 = GetCheckState(protocolDataStruct.parameter4); 
            // Bits 0 to 3 of mode1N each map to one check box. For example, mode1N = 0x05 has bits
            // 0 and 2 set, which checks ContinueCommunication and RetryAutomatically and leaves
            // the other two unchecked.
            objProjectSettingCDC.LstCommunicationDriver[1].ContinueCommunicationCheck = BitOperations.GetBitAtPosition(protocolDataStruct.mode1N, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[1].ShowCommunicationErrorCheck = BitOperations.GetBitAtPosition(protocolDataStruct.mode1N, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[1].RetryAutomaticallyCheck = BitOperations.GetBitAtPosition(protocolDataStruct.mode1N, 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[1].MonitorEachStationCheck = BitOperations.GetBitAtPosition(protocolDataStruct.mode1N, 3)? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Device structs are turned back into address strings, the reverse of GetDeviceInfo in
            // SetProtocolData.
            objProjectSettingCDC.LstCommunicationDriver[1].MonitorAllDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( protocolDataStruct.errorInfoDevice1N, "ALL");
            objProjectSettingCDC.LstCommunicationDriver[1].TopDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.stationErrorInfoDevice1N, "ALL");
            objProjectSettingCDC.LstCommunicationDriver[1].OccupiedDevices = protocolDataStruct.maxDev1N;
            objProjectSettingCDC.LstCommunicationDriver[1].InterfaceType = protocolDataStruct.hostKind;
            // deviceStatement is cast straight to the enum. SetProtocolData stores only 0 for
            // General and 1 for anything else, so any other format comes back as the member with
            // value 1.
            objProjectSettingCDC.LstCommunicationDriver[1].DeviceAddressFormat = (eDeviceAddressFormat)protocolDataStruct.deviceStatement;
            // Copies the extension block before the connection-info fields.
            GetDriverExtension(objProjectSettingCDC);
            // Only a stored value of exactly 1 counts as checked; 0, 2 or any other value gives
            // unchecked.
            objProjectSettingCDC.LstCommunicationDriver[1].MonitorConnectStatusCheck = (protocolDataStruct.useConnectionInfo == 1) ?  eCheckState.E_CHECKED :  eCheckState.E_UNCHECKED;
            objProjectSettingCDC.LstCommunicationDriver[1].NumberOfMaxConnections = protocolDataStruct.numberofMaxConnction;
            objProjectSettingCDC.LstCommunicationDriver[1].MonitorConnectStatusDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.topDeviceofConnecInfo, "ALL");
        }
        /// <summary>
        /// Keeps the caller's settings object in the field, then rebuilds the struct from driver
        /// entry 1 so that WriteData has current values.
        /// </summary>
        public override void SetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            this.objProjectSettingCDC = objProjectSettingCDC;
            protocolDataStruct.externalDeviceCommNo = 2; // Always two.

            // Prepare the manufacturer and protocol structure based on the Protocol selection.
            // Get the protocol from User selection...
            string strProtocol = objProjectSettingCDC.LstCommunicationDriver[1].Protocol;
            // Only an empty string triggers the default; a null protocol fails this test and is
            // passed on unchanged to the queries below.
            if (strProtocol == string.Empty)
            {
                // If Protocol is empty, get the default protocol.
                strProtocol = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
            }

            // Drivers that support multi-link use the N variant of the host interface code for
            // protocol1; all others use the plain code.
            if (ConfigurationDataBase.Default.OItypeData.IsMultiLinkSupportedByDriver(strProtocol))
            {
                protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCodeN(strProtocol);
            }
            else
            {
                protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCode(strProtocol);
            }
            protocolDataStruct.manufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(strProtocol);
            protocolDataStruct.protocol2 = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(strProtocol);  
            protocolDataStruct.usePathThrough = SetPassThroughCheckState(objProjectSettingCDC.LstCommunicationDriver[1].EnablePassThroughCheck);
            // These narrowing casts wrap rather than clamp. For example, a RetryCount of 300
            // becomes 44 and -1 becomes 255.
            protocolDataStruct.retryCount = (byte)objProjectSettingCDC.LstCommunicationDriver[1].RetryCount;
            protocolDataStruct.timeOut = (byte)objProjectSettingCDC.LstCommunicationDriver[1].TimeOut;
            protocolDataStruct.transmitWait = (byte)objProjectSettingCDC.LstCommunicationDriver[1].TransmissionWait;
            protocolDataStruct.endian =(byte)objProjectSettingCDC.LstCommunicationDriver[1].StorageMethodOfNumericData;
            protocolDataStruct.parameter1 = (byte)objProjectSettingCDC.LstCommunicationDriver[1].Parameter1;
            protocolDataStruct.parameter2 = (byte)objProjectSettingCDC.LstCommunicationDriver[1].Parameter2;
            protocolDataStruct.parameter3 = (byte)objProjectSettingCDC.LstCommunicationDriver[1].Parameter3;
            protocolDataStruct.parameter4 = GetCheckState(objProjectSettingCDC.LstCommunicationDriver[1].Parameter4);
           
            // Sets bits 0 to 3 of mode1N at the same positions that GetProtocolData decodes.
            BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 0, (objProjectSettingCDC.LstCommunicationDriver[1].ContinueCommunicationCheck == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 1, (objProjectSettingCDC.LstCommunicationDriver[1].ShowCommunicationErrorCheck == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 2, (objProjectSettingCDC.LstCommunicationDriver[1].RetryAutomaticallyCheck == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 3, objProjectSettingCDC.LstCommunicationDriver[1].MonitorEachStationCheck == eCheckState.E_CHECKED);
          
            // Turns address strings into device structs written by ref; WriteData then serializes
            // them.
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[1].MonitorAllDevice, ref protocolDataStruct.errorInfoDevice1N);
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[1].TopDevice, ref protocolDataStruct.stationErrorInfoDevice1N);
            protocolDataStruct.maxDev1N = objProjectSettingCDC.LstCommunicationDriver[1].OccupiedDevices;    
            protocolDataStruct.hostKind = objProjectSettingCDC.LstCommunicationDriver[1].InterfaceType;
            // General is stored as 0 and every other format as 1.
            protocolDataStruct.deviceStatement = (eDeviceAddressFormat.General == objProjectSettingCDC.LstCommunicationDriver[1].DeviceAddressFormat) ? (byte)0 : (byte)1;
            // Must run before WriteData, which emits extensionDataStruct as it stands.
            SetDriverExtension(objProjectSettingCDC);
            protocolDataStruct.useConnectionInfo = SetConnectInfoCheckState(objProjectSettingCDC.LstCommunicationDriver[1].MonitorConnectStatusCheck);
            // The cast wraps values outside 0 to 65535; for example, 70000 becomes 4464.
            protocolDataStruct.numberofMaxConnction = (ushort)objProjectSettingCDC.LstCommunicationDriver[1].NumberOfMaxConnections;
            SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[1].MonitorConnectStatusDevice, ref protocolDataStruct.topDeviceofConnecInfo);



        }
        /// <summary>
        /// Copies seven host port values into extensionDataStruct; its dummy field keeps its
        /// current value.
        /// </summary>
        private void SetDriverExtension(ProjectSettingCDC objProjectSettingCDC)
        {

            extensionDataStruct.timeOut = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.TimeOut;
            extensionDataStruct.portNo = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.PortNo;
            extensionDataStruct.processingInterval = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ProcessingInterval;
            extensionDataStruct.clientAddress1 = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress1;
            extensionDataStruct.clientAddress2 = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress2;
            extensionDataStruct.clientAddress3 = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress3;
            extensionDataStruct.clientAddress4 = objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress4;

        }

        #region Common Extension Read Write Methods.
        /// <summary>
        /// Writes the Extension Data to the LDR File.
        /// </summary>
        private void WriteExtensionData(BinaryWriterEx bw, ProjectSettingCDC objProjectSettingCDC)
        {
            // Order and widths must match ReadExtensionData and the 32 bytes counted in
            // GetObjectSize.
            bw.WriteInt(extensionDataStruct.timeOut);
            bw.WriteInt(extensionDataStruct.portNo);
            bw.WriteInt(extensionDataStruct.processingInterval);
            bw.WriteUInt(extensionDataStruct.clientAddress1);
            bw.WriteUInt(extensionDataStruct.clientAddress2);
            bw.WriteUInt(extensionDataStruct.clientAddress3);
            bw.WriteUInt(extensionDataStruct.clientAddress4);
            bw.WriteInt(extensionDataStruct.dummy);
        }

        /// <summary>
        /// Reads the Extension Data from the LDR File.
        /// </summary>
        private void ReadExtensionData(BinaryReaderEx br, ProjectSettingCDC objProjectSettingCDC)
        {
            // Reads the eight values in the same order as WriteExtensionData writes them,
            // including the trailing dummy.
            extensionDataStruct.timeOut = br.ReadInt32();
            extensionDataStruct.portNo = br.ReadInt32();
            extensionDataStruct.processingInterval = br.ReadInt32();
            extensionDataStruct.clientAddress1 = br.ReadUInt();
            extensionDataStruct.clientAddress2 = br.ReadUInt();
            extensionDataStruct.clientAddress3 = br.ReadUInt();
            extensionDataStruct.clientAddress4 = br.ReadUInt();
            extensionDataStruct.dummy = br.ReadInt32();
        }

        /// <summary>
        /// Prepare the extension Info - Create the Class object for each item and insert it into the base class array.
        /// </summary>
        private void PrepareExtensionInfo(ProjectSettingCDC objProjectSettingCDC)
        {
            ExtensionBaseCDC extensionItem = null;
            ExtensionBaseSO extensionItemSO = null;

            // Walks the first ExtensionItemNo settings items and creates the serializer object
            // that matches each data type. Each one is inserted at the same index as its settings
            // item, so the two lists line up when this list starts empty and every type has a
            // case.
            for (int i = 0; i < objProjectSettingCDC.ExtensionCDC.ExtensionItemNo; i++)
            {
                extensionItem = (ExtensionBaseCDC)objProjectSettingCDC.ExtensionCDC.ArrExtensionBaseClassArray[i];

                switch (extensionItem.ExtensionDataType)
                {
                    case eExtensionDataType.E_IPV4ADDRESS:
                        extensionItemSO = new IPV4AddressSO();
                        extensionBaseClassArray.Insert(i, (IPV4AddressSO)extensionItemSO);
                        break;
                    case eExtensionDataType.E_INT16:
                        extensionItemSO = new INT16SO();
                        extensionBaseClassArray.Insert(i, (INT16SO)extensionItemSO);
                        break;
                    case eExtensionDataType.E_INT32:
                        extensionItemSO = new INT32SO();
                        extensionBaseClassArray.Insert(i, (INT32SO)extensionItemSO);
                        break;
                    case eExtensionDataType.E_UINT16:
                        extensionItemSO = new UINT16SO();
                        extensionBaseClassArray.Insert(i, (UINT16SO)extensionItemSO);
                        break;
                    case eExtensionDataType.E_UINT32:
                        extensionItemSO = new UINT32SO();
                        extensionBaseClassArray.Insert(i, (UINT32SO)extensionItemSO);
                        break;
                    case eExtensionDataType.BOOLEAN:
                        extensionItemSO = new BOOLSO();
                        extensionBaseClassArray.Insert(i, (BOOLSO)extensionItemSO);
                        break;
                    case eExtensionDataType.E_CHAR:
                        extensionItemSO = new CharSO();
                        /// Set the max length of the extension Character Type to Extension SO.
                        ((CharSO)extensionItemSO).maxTextLength = ((CharCDC)extensionItem).MaxTextLength;
                        extensionBaseClassArray.Insert(i, (CharSO)extensionItemSO);
                        break;
                    // Types without a case create no object and insert nothing at this index.
                    default:
                        break;
                }
            }
        }
        #endregion Common Extension Read Write Methods.


        /// <summary>
        /// Reverse of SetDriverExtension: copies the seven stored extension values into
        /// HostPortExtensionCDC of driver entry 1, leaving out dummy.
        /// </summary>
        private void GetDriverExtension(ProjectSettingCDC objProjectSettingCDC)
        {
            
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.TimeOut = extensionDataStruct.timeOut;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.PortNo = extensionDataStruct.portNo;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ProcessingInterval = extensionDataStruct.processingInterval;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress1 = extensionDataStruct.clientAddress1;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress2 = extensionDataStruct.clientAddress2;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress3 = extensionDataStruct.clientAddress3;
            objProjectSettingCDC.LstCommunicationDriver[1].HostPortExtensionCDC.ClientAddress4 = extensionDataStruct.clientAddress4;


        }
    }
}
