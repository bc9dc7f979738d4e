/*
 * Converts the settings of driver 0 in LstCommunicationDriver and its host network list between
 * the project settings object and a fixed binary layout. SetProtocolData copies driver settings,
 * the extension values and 32 network entries into private structs, and WriteData then emits an IP
 * address section followed by a protocol section. ReadData consumes that layout in the same order,
 * and GetProtocolData copies the structs back into the settings object. The structs are the state
 * shared by both directions, and the static protocol1 name, refreshed after each read, decides how
 * network entries are decoded.
 */
namespace WindOINV3.Serialization.CommInterfaceData
{
#region References
using Common.HelperClasses;
using ProjectDB;
using System;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;
using System.Collections.Generic;
using static WindOINV3.CDC.Helper;
using CDC;
using System.Text;
using Common;
using System.Net;
using System.Runtime.InteropServices;
#endregion



/// <summary>
/// Holds one protocol struct, the IP address header, up to 32 IP entries and an extension block.
/// Each Set/Write and Read/Get pair must agree on field order and widths, and GetObjectSize must
/// agree with the protocol part of WriteData.
/// </summary>
public class HostCom1ProtocolDataSO : ProtocolDataBaseSO
{
  #region Variables

  /// <summary>
  /// Filled only by PrepareExtensionInfo, with one serialization object per item in the settings'
  /// extension list.
  /// </summary>
  List<ExtensionBaseSO> extensionBaseClassArray = null;

  /// <summary>
  /// Protocol section written after the IP address section; the field order in WriteData and
  /// ReadProtocolData defines its binary layout.
  /// </summary>
  protected PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
  protected IP_ADDRESSINFO_STRUCT IPAddressInfoStruct;
  /// <summary>
  /// WriteHostCommCommonDataStruct indexes entries 0 to 31 directly, so this list needs at least 32
  /// entries before a write. SetIPAddressAndParameterInfo, or a read on a fresh instance, leaves it
  /// with exactly 32.
  /// </summary>
  protected List<IP_ADDRESS_STRUCT> IPAddressList = null;
  private IP_ADDRESS_STRUCT IPAddressStruct;
  /// <summary>
  /// Extension block of eight four-byte values. SetDriverExtension or ReadExtensionData fills it,
  /// WriteExtensionData writes it, and GetDriverExtension copies it back.
  /// </summary>
  private EXTENSION_DATA_STRUCT extensionDataStruct;
  /// <summary>
  /// Replaced by the caller's settings object in SetProtocolData; until then it is the empty
  /// instance created in the constructor.
  /// </summary>
  protected WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC = null;
  #endregion
  
  #region Constructors
  /// <summary>
  /// The lists start empty, so WriteData cannot run until SetProtocolData or ReadData has put 32
  /// entries into IPAddressList.
  /// </summary>
  public HostCom1ProtocolDataSO()
  {
    protocolDataStruct = new PROTOCOL_DATA_STRUCT_HOST(true);
    IPAddressStruct = new IP_ADDRESS_STRUCT(true);
    IPAddressInfoStruct = new IP_ADDRESSINFO_STRUCT(true);
    extensionBaseClassArray = new List<ExtensionBaseSO>();
    IPAddressList = new List<IP_ADDRESS_STRUCT>();
    extensionDataStruct = new EXTENSION_DATA_STRUCT(true);
    objProjectSettingCDC = new WindOINV3.CDC.ProjectSettingCDC();
  }
  #endregion

  #region Methods
  /// <summary>
  /// Emits the IP address section first, then the protocol bytes, padding runs, device addresses,
  /// the 32-byte extension block and the connection fields. ReadData reads the same fields in the
  /// same order and widths, so adding, removing or resizing a field here means changing
  /// ReadProtocolData and GetObjectSize too.
  /// </summary>
  public override void WriteData(ref BinaryWriterEx bw)
  {
    WriteHostCommCommonDataStruct(bw);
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
    for (int ni = 0; ni < protocolDataStruct.dummy1.Length; ni++)
    {
      bw.WriteByte(protocolDataStruct.dummy1[ni]); // dummy (1)
    }

    InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.errorInfoDevice1N);
    InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.stationErrorInfoDevice1N);

    // maxDev1N is the only two-byte field before the second padding run; ReadProtocolData reads it
    // back with ReadShort.
    bw.WriteShort(protocolDataStruct.maxDev1N); 
    for (int ni = 0; ni < protocolDataStruct.dummy2.Length; ni++)
    {
      bw.WriteByte(protocolDataStruct.dummy2[ni]); // dummy (2)
    }
    bw.WriteByte(protocolDataStruct.endian); 
    bw.WriteByte(protocolDataStruct.hostKind);
    bw.WriteByte(protocolDataStruct.deviceStatement);
    bw.WriteByte(protocolDataStruct.dummy);// dummy (3)

    // The settings argument is passed through, but the values written come from
    // extensionDataStruct, filled earlier by SetDriverExtension or ReadExtensionData.
    WriteExtensionData(bw, objProjectSettingCDC);

    bw.WriteByte(protocolDataStruct.useConnectionInfo);
    bw.WriteByte(protocolDataStruct.dummy5);
    // Written as an unsigned 16-bit value, so the cast in SetProtocolData keeps only the low 16
    // bits of NumberOfMaxConnections.
    bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
    InterfaceBaseSO.WriteDeviceData(ref bw, ref protocolDataStruct.topDeviceofConnecInfo);
  }

  /// <summary>
  /// Writes the IP header and then 32 entries. Each entry is written as address, port, device
  /// number, externalCommDeviceNo, extension bytes, name bytes and parameter-string bytes, and the
  /// array lengths fix the size of each entry.
  /// </summary>
  private void WriteHostCommCommonDataStruct(BinaryWriterEx bw)
  {
    bw.WriteShort(IPAddressInfoStruct.IPType);
    bw.WriteShort(IPAddressInfoStruct.IPNumber);
    bw.WriteShort(IPAddressInfoStruct.IPSize);
    bw.WriteByte(IPAddressInfoStruct.dummy);
    bw.WriteByte(IPAddressInfoStruct.specifySlaveNoByDeviceAddress);
    InterfaceBaseSO.WriteDeviceData(ref bw, ref IPAddressInfoStruct.topDeviceAddressSlaveNo);
    for (int ni = 0; ni < IPAddressInfoStruct.Dummy1.Length; ni++)
    {
      bw.WriteByte(IPAddressInfoStruct.Dummy1[ni]); // dummy
    }

    // Fixed at 32 regardless of IPAddressList.Count; a list shorter than 32 makes the indexer
    // throw ArgumentOutOfRangeException.
    for (int J = 0; J < 32; J++)
    {
      IP_ADDRESS_STRUCT ipAddress = IPAddressList[J];
      bw.WriteUInt(ipAddress.IPAddress);
      bw.WriteUShort(ipAddress.port);
      bw.WriteByte(ipAddress.deviceNo);
      bw.WriteByte(ipAddress.externalCommDeviceNo);
      for (int ni = 0; ni < ipAddress.extension.Length; ni++)
      {
        bw.WriteByte(ipAddress.extension[ni]);
      }
      for (int ni = 0; ni < ipAddress.deviceName.Length; ni++)
      {
        bw.WriteByte(ipAddress.deviceName[ni]);
      }
      for (int ni = 0; ni < ipAddress.etherParaString.Length; ni++)
      {
        bw.WriteByte(ipAddress.etherParaString[ni]);
      }
    }
  }
  /// <summary>
  /// Reads in the order WriteData writes: the IP address section first, then the protocol section.
  /// </summary>
  public override void ReadData(ref BinaryReaderEx br)
  {
    ReadHostCommCommonDataStruct(br);
    ReadProtocolData(ref br);
  }
  /// <summary>
  /// Virtual, so a derived class can change how the protocol section is read. The final GetProtocol
  /// call refreshes the static protocol1 name from the bytes just read, and
  /// GetIPAddressAndParameterInfo later relies on that name.
  /// </summary>
  protected virtual void ReadProtocolData(ref BinaryReaderEx br)
  {
    ReadProtocol(ref br);
    protocolDataStruct.usePathThrough = br.ReadByte();
    protocolDataStruct.retryCount = br.ReadByte();
    protocolDataStruct.timeOut = br.ReadByte();
    protocolDataStruct.transmitWait = br.ReadByte();
    protocolDataStruct.parameter1 = br.ReadByte();
    protocolDataStruct.parameter2 = br.ReadByte();
    protocolDataStruct.parameter3 = br.ReadByte();
    protocolDataStruct.parameter4 = br.ReadByte();
    protocolDataStruct.mode1N = br.ReadByte();
    for (int ni = 0; ni < protocolDataStruct.dummy1.Length; ni++)
    {
      protocolDataStruct.dummy1[ni] = br.ReadByte(); // dummy(1)
    }

    InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.errorInfoDevice1N);
    InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.stationErrorInfoDevice1N);

    protocolDataStruct.maxDev1N = br.ReadShort(); 
    for (int ni = 0; ni < protocolDataStruct.dummy2.Length; ni++)
    {
      protocolDataStruct.dummy2[ni] = br.ReadByte(); // dummy(2)
    }

    protocolDataStruct.endian = br.ReadByte();
    protocolDataStruct.hostKind = br.ReadByte();
    protocolDataStruct.deviceStatement = br.ReadByte();
    protocolDataStruct.dummy = br.ReadByte();// dummy(3)

    // Consumes the 32-byte extension block at the same position where WriteData emits it.
    ReadExtensionData(br, objProjectSettingCDC);

    protocolDataStruct.useConnectionInfo = br.ReadByte();
    protocolDataStruct.dummy5 = br.ReadByte();
    protocolDataStruct.numberofMaxConnction = br.ReadUShort();
    InterfaceBaseSO.ReadDeviceData(ref br, ref protocolDataStruct.topDeviceofConnecInfo);
    GetProtocol();
  } 

  /// <summary>
  /// Reads the four leading protocol bytes in the order WriteData writes them; because it is
  /// virtual, a derived class can override this part on its own.
  /// </summary>
  protected virtual void ReadProtocol(ref BinaryReaderEx br)
  {
    protocolDataStruct.externalDeviceCommNo = br.ReadByte();
    protocolDataStruct.protocol1 = br.ReadByte();
    protocolDataStruct.manufacturer = br.ReadByte();
    protocolDataStruct.protocol2 = br.ReadByte();
  } 

  /// <summary>
  /// Assigns the static protocol1, so the name is shared by every instance and reflects whichever
  /// instance called this last.
  /// </summary>
  protected void GetProtocol()
  {
    protocol1 = QueryProtocolName(protocolDataStruct);
  }

  /// <summary>
  /// Mirrors WriteHostCommCommonDataStruct field for field. Each of the 32 entries is a new struct
  /// appended to IPAddressList, so a fresh instance ends with exactly 32 entries.
  /// </summary>
  protected virtual void ReadHostCommCommonDataStruct(BinaryReaderEx br)
  {
    IPAddressInfoStruct.IPType = br.ReadShort();
    IPAddressInfoStruct.IPNumber = br.ReadShort();
    IPAddressInfoStruct.IPSize = br.ReadShort();
    IPAddressInfoStruct.dummy = br.ReadByte();
    IPAddressInfoStruct.specifySlaveNoByDeviceAddress = br.ReadByte();
    InterfaceBaseSO.ReadDeviceData(ref br, ref IPAddressInfoStruct.topDeviceAddressSlaveNo);
    for (int ni = 0; ni < IPAddressInfoStruct.Dummy1.Length; ni++)
    {
      IPAddressInfoStruct.Dummy1[ni] = br.ReadByte(); // dummy
    }

    for (int J = 0; J < 32; J++)
    {
      IP_ADDRESS_STRUCT ipAddress = new IP_ADDRESS_STRUCT(true);
      ipAddress.IPAddress = br.ReadUInt();
      ipAddress.port = br.ReadUShort();
      ipAddress.deviceNo = br.ReadByte();
      ipAddress.externalCommDeviceNo = br.ReadByte();
      for (int ni = 0; ni < ipAddress.extension.Length; ni++)
      {
        ipAddress.extension[ni] = br.ReadByte();
      }
      // Reads exactly 20 name bytes, so deviceName needs at least 20 elements. An entry keeps the
      // size WriteData writes only while deviceName.Length is 20.
      for (int ni = 0; ni < 20; ni++)
      {
        ipAddress.deviceName[ni] = br.ReadByte();
      }
      for (int ni = 0; ni < ipAddress.etherParaString.Length; ni++)
      {
        ipAddress.etherParaString[ni] = br.ReadByte();
      }
      IPAddressList.Add(ipAddress);
    }
  }

  /// <summary>
  /// Sums the byte widths of the protocol section only; the IP address section is not counted.
  /// Marshal.SizeOf gives 1 for each byte field and 2 for maxDev1N. The literals 15 and 6 must
  /// equal the lengths of dummy1 and dummy2 that WriteData loops over. The literal 32 is the
  /// extension block: three ints, four uints and one int, at four bytes each.
  /// </summary>
  public override uint GetObjectSize()
  {
    return (uint)(Marshal.SizeOf(protocolDataStruct.externalDeviceCommNo) +
          Marshal.SizeOf(protocolDataStruct.protocol1) +
          Marshal.SizeOf(protocolDataStruct.manufacturer) +
          Marshal.SizeOf(protocolDataStruct.protocol2) +
          Marshal.SizeOf(protocolDataStruct.usePathThrough) +
          Marshal.SizeOf(protocolDataStruct.retryCount) +
          Marshal.SizeOf(protocolDataStruct.timeOut) +
          Marshal.SizeOf(protocolDataStruct.transmitWait) +
          Marshal.SizeOf(protocolDataStruct.parameter1) +
          Marshal.SizeOf(protocolDataStruct.parameter2) +
          Marshal.SizeOf(protocolDataStruct.parameter3) +
          Marshal.SizeOf(protocolDataStruct.parameter4) +
          Marshal.SizeOf(protocolDataStruct.mode1N) +
          Marshal.SizeOf(protocolDataStruct.dummy1[0]) * 15 +
          Marshal.SizeOf(protocolDataStruct.errorInfoDevice1N) +
          Marshal.SizeOf(protocolDataStruct.stationErrorInfoDevice1N) +
          Marshal.SizeOf(protocolDataStruct.maxDev1N) +
          Marshal.SizeOf(protocolDataStruct.dummy2[0]) * 6 +
          Marshal.SizeOf(protocolDataStruct.endian) +
          Marshal.SizeOf(protocolDataStruct.hostKind) +
          Marshal.SizeOf(protocolDataStruct.deviceStatement) +
          Marshal.SizeOf(protocolDataStruct.dummy) +
          32 +
          Marshal.SizeOf(protocolDataStruct.useConnectionInfo) +
          Marshal.SizeOf(protocolDataStruct.dummy5) +
          Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) +
          Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo));
  }
  #endregion

  #region PM methods
  /// <summary>
  /// Copies the decoded structs into driver 0 of the settings object, so LstCommunicationDriver
  /// must already hold at least one entry. mode1N holds four flags in bits 0 to 3. For example,
  /// mode1N = 5 (binary 0101) checks ContinueCommunication and RetryAutomatically and unchecks the
  /// other two.
  /// </summary>
  public override void GetProtocolData(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    objProjectSettingCDC.LstCommunicationDriver[0].Protocol = QueryProtocolName(protocolDataStruct);
    objProjectSettingCDC.LstCommunicationDriver[0].EnablePassThroughCheck = GetPassThroughCheckState(protocolDataStruct.usePathThrough);
    objProjectSettingCDC.LstCommunicationDriver[0].RetryCount = protocolDataStruct.retryCount;
    objProjectSettingCDC.LstCommunicationDriver[0].TimeOut = protocolDataStruct.timeOut;
    objProjectSettingCDC.LstCommunicationDriver[0].TransmissionWait = protocolDataStruct.transmitWait;
    // endian is passed as its decimal text, so a stored byte 1 arrives as "1".
    objProjectSettingCDC.LstCommunicationDriver[0].StorageMethodOfNumericData = WindOINV3.CDC.Helper.GetStorageMethodOfNumericData(protocolDataStruct.endian.ToString(), false);
    objProjectSettingCDC.LstCommunicationDriver[0].Parameter1 = protocolDataStruct.parameter1;
    objProjectSettingCDC.LstCommunicationDriver[0].Parameter2 = protocolDataStruct.parameter2;
    objProjectSettingCDC.LstCommunicationDriver[0].Parameter3 = protocolDataStruct.parameter3;
    objProjectSettingCDC.LstCommunicationDriver[0].Parameter4 = GetCheckState(protocolDataStruct.parameter4);
    objProjectSettingCDC.LstCommunicationDriver[0].ContinueCommunicationCheck = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)protocolDataStruct.mode1N, 0) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.LstCommunicationDriver[0].ShowCommunicationErrorCheck = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)protocolDataStruct.mode1N, 1) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.LstCommunicationDriver[0].RetryAutomaticallyCheck = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)protocolDataStruct.mode1N, 2) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.LstCommunicationDriver[0].MonitorEachStationCheck = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)protocolDataStruct.mode1N, 3) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.LstCommunicationDriver[0].MonitorAllDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.errorInfoDevice1N, "ALL");
    objProjectSettingCDC.LstCommunicationDriver[0].TopDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.stationErrorInfoDevice1N, "ALL");
    objProjectSettingCDC.LstCommunicationDriver[0].OccupiedDevices = protocolDataStruct.maxDev1N;
    objProjectSettingCDC.LstCommunicationDriver[0].InterfaceType = protocolDataStruct.hostKind;
    // The byte is cast straight to the enum here. SetProtocolData stores only 1 or 0, so after a
    // round trip only the enum values numbered 0 and 1 can appear.
    objProjectSettingCDC.LstCommunicationDriver[0].DeviceAddressFormat = (WindOINV3.CDC.eDeviceAddressFormat)(int)protocolDataStruct.deviceStatement;

    GetDriverExtension(objProjectSettingCDC);
    GetIPAddressAndParameterInfo(objProjectSettingCDC);

    // Only the exact byte value 1 counts as checked; any other value, such as 2, reads as
    // unchecked.
    objProjectSettingCDC.LstCommunicationDriver[0].MonitorConnectStatusCheck = (protocolDataStruct.useConnectionInfo == 1) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.LstCommunicationDriver[0].NumberOfMaxConnections = (int)protocolDataStruct.numberofMaxConnction;
    objProjectSettingCDC.LstCommunicationDriver[0].MonitorConnectStatusDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(protocolDataStruct.topDeviceofConnecInfo, "ALL");
  }

  /// <summary>
  /// Rebuilds both network lists from IPAddressList: each stored entry becomes one NetworkList item
  /// and one ArrEthernetParamInfo item at the same index. Both lists are cleared first and ii rises
  /// from 0, so each Insert(ii) appends. Slots past IPAddressList.Count are skipped, so a list of
  /// 10 entries gives 10 items in each list.
  /// </summary>
  private void GetIPAddressAndParameterInfo(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    objProjectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo.Clear();
    objProjectSettingCDC.objHostIFNetworkCDC.NetworkList.Clear();

    objProjectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck = (IPAddressInfoStruct.specifySlaveNoByDeviceAddress == 1) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
    objProjectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(IPAddressInfoStruct.topDeviceAddressSlaveNo, "ALL");

    for (int ii = 0; ii < 32; ii++)
    {
      if (IPAddressList.Count > ii)
      {
        IP_ADDRESS_STRUCT ipAddressParameterStruct = IPAddressList[ii];
        WindOINV3.CDC.NetworkSettingForDeviceCDC network = new WindOINV3.CDC.NetworkSettingForDeviceCDC();
        network.ExternalDeviceID = ii;
        // BitConverter uses machine byte order, and the IPAddress constructor reads the bytes as
        // network order. On a little-endian machine, 0x0100A8C0 yields bytes C0 A8 00 01 and the
        // text 192.168.0.1.
        network.IpAddress = new IPAddress(BitConverter.GetBytes(ipAddressParameterStruct.IPAddress)).ToString();
        network.PortNo = ipAddressParameterStruct.port;
        network.SlaveNo = ipAddressParameterStruct.deviceNo;
        // Trailing NUL padding is trimmed; an all-NUL name becomes empty and falls back to the
        // index, so entry 5 is named "5".
        network.ExternalDeviceName = Encoding.ASCII.GetString(ipAddressParameterStruct.deviceName).Trim('\0');
        if (string.IsNullOrEmpty(network.ExternalDeviceName))
        {
          network.ExternalDeviceName = network.ExternalDeviceID.ToString();
        }
        network.ExternalDeviceCommunication = (WindOINV3.CDC.eExternalDeviceCommunication)(int)ipAddressParameterStruct.externalCommDeviceNo;
        objProjectSettingCDC.objHostIFNetworkCDC.NetworkList.Insert(ii, network);

        WindOINV3.CDC.ParameterInfo ethernetParameterStruct = new WindOINV3.CDC.ParameterInfo();
        // Parameters 0 and 1 are read as 16-bit values from bytes 0-1 and 2-3, reversing
        // SetIPAddressAndParameterInfo. On a little-endian machine, bytes 2C 01 give "300".
        ethernetParameterStruct.EthernetParameterList[0] = BitConverter.ToUInt16(ipAddressParameterStruct.extension, 0).ToString();
        ethernetParameterStruct.EthernetParameterList[1] = BitConverter.ToUInt16(ipAddressParameterStruct.extension, 2).ToString();
        string protocolString = string.Empty;
        // The protocol name that picks the layout comes from the driver named by this entry's
        // externalCommDeviceNo. HostCom2 to HostCom4 use static fields of other classes, which
        // hold whatever was last assigned to them; any other value falls back to protocol1.
        switch ((WindOINV3.CDC.eExternalDeviceCommunication)ipAddressParameterStruct.externalCommDeviceNo)
        {
          case WindOINV3.CDC.eExternalDeviceCommunication.HostCom1:
            protocolString = protocol1;
            break;
          case WindOINV3.CDC.eExternalDeviceCommunication.HostCom2:
            protocolString = HostCom2ProtocolDataSO.protocol2;
            break;
          case WindOINV3.CDC.eExternalDeviceCommunication.HostCom3:
            protocolString = HostCom3ProtocolDataSO.protocol3;
            break;
          case WindOINV3.CDC.eExternalDeviceCommunication.HostCom4:
            protocolString = HostCom4ProtocolDataSO.protocol4;
            break;
          default:
            protocolString = protocol1;
            break;
        }

        // When the driver's maker code is 30, bytes 4 to 7 and etherParaString hold character data
        // that is turned into strings. Otherwise, bytes 4-5 and 6-7 are two more 16-bit numbers.
        if (IsDRAVEVIOProtocol(protocolString))
        {
          int startIndex = 4;
          int length = 4;
          byte[] bytes = new byte[4];
          Array.Copy(ipAddressParameterStruct.extension, startIndex, bytes, 0, length);
          ethernetParameterStruct.EthernetParameterList[2] = ConvertByteArrayToString(bytes); //IP Address Mask(Interconnect Parameter 1);
          ethernetParameterStruct.EthernetParameterList[3] = ConvertByteArrayToString(ipAddressParameterStruct.etherParaString); //Interconnect Parameter 2
        }
        else
        {
          ethernetParameterStruct.EthernetParameterList[2] = BitConverter.ToUInt16(ipAddressParameterStruct.extension, 4).ToString(); //IP Address Mask(Interconnect Parameter 1);
          ethernetParameterStruct.EthernetParameterList[3] = BitConverter.ToUInt16(ipAddressParameterStruct.extension, 6).ToString(); //Interconnect Parameter 2
        }
        objProjectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo.Insert(ii, ethernetParameterStruct);
      }
    }
  }

  /// <summary>
  /// Fills every struct from the settings object so that WriteData can run next; the object is also
  /// kept in objProjectSettingCDC. Driver 0 supplies the protocol fields, and both network lists
  /// must hold 32 entries.
  /// </summary>
  public override void SetProtocolData(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    this.objProjectSettingCDC = objProjectSettingCDC;
    // The port number byte is fixed at 1 for this class.
    protocolDataStruct.externalDeviceCommNo = 1;

    string selectedprotocol = objProjectSettingCDC.LstCommunicationDriver[0].Protocol;
    // An empty name falls back to the result of QueryDefaultManufacturer, and that name drives the
    // four code lookups below.
    if (selectedprotocol == string.Empty)
      selectedprotocol = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
    // Drivers that report multi-link support take their host interface code from the N variant of
    // the lookup.
    if (ConfigurationDataBase.Default.OItypeData.IsMultiLinkSupportedByDriver(selectedprotocol))
    {
      protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCodeN(selectedprotocol);
    }
    else
    {
      protocolDataStruct.protocol1 = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCode(selectedprotocol);
    }
    protocolDataStruct.manufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(selectedprotocol);
    protocolDataStruct.protocol2 = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(selectedprotocol);

    protocolDataStruct.usePathThrough = SetPassThroughCheckState(objProjectSettingCDC.LstCommunicationDriver[0].EnablePassThroughCheck);
    // These byte casts keep only the low 8 bits, so a RetryCount of 300 is stored as 44.
    protocolDataStruct.retryCount = (byte)objProjectSettingCDC.LstCommunicationDriver[0].RetryCount;
    protocolDataStruct.timeOut = (byte)objProjectSettingCDC.LstCommunicationDriver[0].TimeOut;
    protocolDataStruct.transmitWait = (byte)objProjectSettingCDC.LstCommunicationDriver[0].TransmissionWait;
    protocolDataStruct.endian = (byte)objProjectSettingCDC.LstCommunicationDriver[0].StorageMethodOfNumericData;
    protocolDataStruct.parameter1 = (byte)objProjectSettingCDC.LstCommunicationDriver[0].Parameter1;
    protocolDataStruct.parameter2 = (byte)objProjectSettingCDC.LstCommunicationDriver[0].Parameter2;
    protocolDataStruct.parameter3 = (byte)objProjectSettingCDC.LstCommunicationDriver[0].Parameter3;
    protocolDataStruct.parameter4 = GetCheckState(objProjectSettingCDC.LstCommunicationDriver[0].Parameter4);
    // Bits 0 to 3 of mode1N are set from the four flags through SetBitAtPosition; these are the
    // same bits GetProtocolData reads back.
    WindOINV3.Common.BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 0, objProjectSettingCDC.LstCommunicationDriver[0].ContinueCommunicationCheck == WindOINV3.CDC.eCheckState.E_CHECKED);
    WindOINV3.Common.BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 1, objProjectSettingCDC.LstCommunicationDriver[0].ShowCommunicationErrorCheck == WindOINV3.CDC.eCheckState.E_CHECKED);
    WindOINV3.Common.BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 2, objProjectSettingCDC.LstCommunicationDriver[0].RetryAutomaticallyCheck == WindOINV3.CDC.eCheckState.E_CHECKED);
    WindOINV3.Common.BitOperations.SetBitAtPosition(ref protocolDataStruct.mode1N, 3, objProjectSettingCDC.LstCommunicationDriver[0].MonitorEachStationCheck == WindOINV3.CDC.eCheckState.E_CHECKED);
    SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[0].MonitorAllDevice, ref protocolDataStruct.errorInfoDevice1N);
    SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[0].TopDevice, ref protocolDataStruct.stationErrorInfoDevice1N);
    protocolDataStruct.maxDev1N = objProjectSettingCDC.LstCommunicationDriver[0].OccupiedDevices;
    protocolDataStruct.hostKind = objProjectSettingCDC.LstCommunicationDriver[0].InterfaceType;
    // Only WordStatement1_1 maps to 1; every other format is stored as 0.
    protocolDataStruct.deviceStatement = (byte)(WindOINV3.CDC.eDeviceAddressFormat.WordStatement1_1 == objProjectSettingCDC.LstCommunicationDriver[0].DeviceAddressFormat ? 1 : 0);

    SetDriverExtension(objProjectSettingCDC);
    SetIPAddressAndParameterInfo(objProjectSettingCDC);

    protocolDataStruct.useConnectionInfo = SetConnectInfoCheckState(objProjectSettingCDC.LstCommunicationDriver[0].MonitorConnectStatusCheck);
    protocolDataStruct.numberofMaxConnction = (ushort)objProjectSettingCDC.LstCommunicationDriver[0].NumberOfMaxConnections;
    SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.LstCommunicationDriver[0].MonitorConnectStatusDevice, ref protocolDataStruct.topDeviceofConnecInfo);
  }

  /// <summary>
  /// Rebuilds IPAddressList from exactly 32 network entries, so NetworkList and
  /// ArrEthernetParamInfo must each have at least 32 items. A DISABLED entry is still added as a
  /// new default struct, which keeps the list at 32 so that WriteHostCommCommonDataStruct can index
  /// every slot.
  /// </summary>
  private void SetIPAddressAndParameterInfo(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    IPAddressInfoStruct.specifySlaveNoByDeviceAddress = (byte)((objProjectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck == WindOINV3.CDC.eCheckState.E_CHECKED) ? 1 : 0);
    SerializationManager.Default.GetDeviceInfo(objProjectSettingCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress, ref IPAddressInfoStruct.topDeviceAddressSlaveNo);

    IPAddressList.Clear();
    for (int ii = 0; ii < 32; ii++)
    {
      WindOINV3.CDC.NetworkSettingForDeviceCDC network = objProjectSettingCDC.objHostIFNetworkCDC.NetworkList[ii];

      IP_ADDRESS_STRUCT ipAddressParameterStruct = new IP_ADDRESS_STRUCT(true); 
      if (network.ExternalDeviceCommunication != WindOINV3.CDC.eExternalDeviceCommunication.DISABLED)
      {
        // The enum's integer value minus one picks the driver whose protocol decides the extension
        // layout, so value 1 selects LstCommunicationDriver[0]. That index must exist in
        // LstCommunicationDriver.
        int comPort = (int)network.ExternalDeviceCommunication - 1;
        bool isDRAVEVIOProtocol = IsDRAVEVIOProtocol(objProjectSettingCDC.LstCommunicationDriver[comPort].Protocol);
        byte IP_Addr1 = 0;
        byte IP_Addr2 = 0;
        byte IP_Addr3 = 0;
        byte IP_Addr4 = 0;
        // The dotted text is split into four bytes, which are then packed into the uint that
        // WriteHostCommCommonDataStruct writes.
        GetAddressBytesFromString(network.IpAddress, out IP_Addr1, out IP_Addr2, out IP_Addr3, out IP_Addr4);
        ipAddressParameterStruct.IPAddress = (uint)FormatAddressToNetworkbyte(IP_Addr1, IP_Addr2, IP_Addr3, IP_Addr4);

        ipAddressParameterStruct.port = (ushort)network.PortNo;
        ipAddressParameterStruct.deviceNo = (byte)network.SlaveNo;
        ipAddressParameterStruct.externalCommDeviceNo = (byte)network.ExternalDeviceCommunication;
        WindOINV3.CDC.ParameterInfo ethernetParameterStruct = objProjectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[ii];
        // Each numeric parameter is parsed with Convert.ToInt32, so non-numeric text throws
        // FormatException. Only the two low bytes are kept: on a little-endian machine "300"
        // stores 2C 01, and "70000" keeps 0x1170, which reads back as 4464.
        byte[] buff = BitConverter.GetBytes(Convert.ToInt32(ethernetParameterStruct.EthernetParameterList[0]));
        ipAddressParameterStruct.extension[0] = buff[0];
        ipAddressParameterStruct.extension[1] = buff[1];
        byte[] buff1 = BitConverter.GetBytes(Convert.ToInt32(ethernetParameterStruct.EthernetParameterList[1]));
        ipAddressParameterStruct.extension[2] = buff1[0];
        ipAddressParameterStruct.extension[3] = buff1[1];
        // Here the strings are stored one character at a time, each as its low 8 bits. Parameter 2
        // goes from extension[4] onward and parameter 3 from etherParaString[0]. A string longer
        // than the space left throws IndexOutOfRangeException.
        if (isDRAVEVIOProtocol)
        {
          int index = 0;
          for (int i = 0; i < ethernetParameterStruct.EthernetParameterList[2].Length; i++)
          {
            index = i + 4;
            ipAddressParameterStruct.extension[index] = (byte)ethernetParameterStruct.EthernetParameterList[2][i];
          }
          for (int i = 0; i < ethernetParameterStruct.EthernetParameterList[3].Length; i++)
          {
            ipAddressParameterStruct.etherParaString[i] = (byte)ethernetParameterStruct.EthernetParameterList[3][i];
          }
        }
        else
        {
          byte[] buff2 = BitConverter.GetBytes(Convert.ToInt32(ethernetParameterStruct.EthernetParameterList[2]));
          ipAddressParameterStruct.extension[4] = buff2[0];
          ipAddressParameterStruct.extension[5] = buff2[1];
          byte[] buff3 = BitConverter.GetBytes(Convert.ToInt32(ethernetParameterStruct.EthernetParameterList[3]));
          ipAddressParameterStruct.extension[6] = buff3[0];
          ipAddressParameterStruct.extension[7] = buff3[1];
        }
        // Each name character is stored as its low 8 bits; the name must be no longer than
        // deviceName or the index throws.
        for (int i = 0; i < network.ExternalDeviceName.Length; i++)
        {
          ipAddressParameterStruct.deviceName[i] = (byte)network.ExternalDeviceName[i];
        }
      }
      // IPAddressList is cleared before this loop, so WriteData uses the 32 entries built here.
      IPAddressList.Add(ipAddressParameterStruct);
    }
  }

  /// <summary>
  /// Returns true only when the driver's maker code is 30; a null or empty name skips the lookup
  /// and returns false.
  /// </summary>
  private bool IsDRAVEVIOProtocol(string protocol)
  {
    int pcCmakerCode = -1;
    if (!string.IsNullOrEmpty(protocol))
      pcCmakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
    return pcCmakerCode == 30;
  }

  /// <summary>
  /// Copies driver 0's seven extension settings into extensionDataStruct for WriteExtensionData;
  /// its dummy field is not set here.
  /// </summary>
  private void SetDriverExtension(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    extensionDataStruct.timeOut = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.TimeOut;
    extensionDataStruct.portNo = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.PortNo;
    extensionDataStruct.processingInterval = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ProcessingInterval;
    extensionDataStruct.clientAddress1 = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress1;
    extensionDataStruct.clientAddress2 = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress2;
    extensionDataStruct.clientAddress3 = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress3;
    extensionDataStruct.clientAddress4 = objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress4;
  }

  /// <summary>
  /// Writes eight four-byte values, 32 bytes in all, which is the literal 32 that GetObjectSize
  /// adds. ReadExtensionData reads them back in the same order.
  /// </summary>
  private void WriteExtensionData(BinaryWriterEx bw, WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    bw.WriteInt(extensionDataStruct.timeOut);
    bw.WriteInt(extensionDataStruct.portNo);
    bw.WriteInt(extensionDataStruct.processingInterval);
    bw.WriteUInt(extensionDataStruct.clientAddress1);
    bw.WriteUInt(extensionDataStruct.clientAddress2);
    bw.WriteUInt(extensionDataStruct.clientAddress3);
    bw.WriteUInt(extensionDataStruct.clientAddress4);
    bw.WriteInt(extensionDataStruct.dummy);
  }

  protected void ReadExtensionData(BinaryReaderEx br, WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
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
  /// Creates one serialization object per item in the settings' extension list, choosing the type
  /// by ExtensionDataType and inserting it at the item's index. Character items also carry
  /// MaxTextLength from their CDC, which must therefore be a CharCDC. Types matched by default add
  /// nothing.
  /// </summary>
  private void PrepareExtensionInfo(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    WindOINV3.CDC.ExtensionBaseCDC extensionBase = null;
    ExtensionBaseSO extensionBaseSO = null;
    for (int ii = 0; ii < objProjectSettingCDC.ExtensionCDC.ExtensionItemNo; ii++)
    {
      extensionBase = objProjectSettingCDC.ExtensionCDC.ArrExtensionBaseClassArray[ii];
      switch (extensionBase.ExtensionDataType)
      {
        case WindOINV3.CDC.eExtensionDataType.EXTENSION_DATA_TYPE_IP_ADDRESS:
          extensionBaseSO = new IPV4AddressSO();
          this.extensionBaseClassArray.Insert(ii, (IPV4AddressSO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_INT16:
          extensionBaseSO = new INT16SO();
          this.extensionBaseClassArray.Insert(ii, (INT16SO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_INT32:
          extensionBaseSO = new INT32SO();
          this.extensionBaseClassArray.Insert(ii, (INT32SO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_UINT16:
          extensionBaseSO = new UINT16SO();
          this.extensionBaseClassArray.Insert(ii, (UINT16SO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_UINT32:
          extensionBaseSO = new UINT32SO();
          this.extensionBaseClassArray.Insert(ii, (UINT32SO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_BOOL:
          extensionBaseSO = new BOOLSO();
          this.extensionBaseClassArray.Insert(ii, (BOOLSO)extensionBaseSO);
          break;
        case WindOINV3.CDC.eExtensionDataType.E_CHAR:
          extensionBaseSO = new CharSO();
          ((CharSO)extensionBaseSO).maxTextLength = ((WindOINV3.CDC.CharCDC)extensionBase).MaxTextLength;
          this.extensionBaseClassArray.Insert(ii, (CharSO)extensionBaseSO);
          break;
        default:
          break;
      }
    }
  }

  /// <summary>
  /// Reverses SetDriverExtension by copying the seven extension values decoded from the binary
  /// block back into driver 0.
  /// </summary>
  private void GetDriverExtension(WindOINV3.CDC.ProjectSettingCDC objProjectSettingCDC)
  {
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.TimeOut = extensionDataStruct.timeOut;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.PortNo = extensionDataStruct.portNo;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ProcessingInterval = extensionDataStruct.processingInterval;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress1 = extensionDataStruct.clientAddress1;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress2 = extensionDataStruct.clientAddress2;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress3 = extensionDataStruct.clientAddress3;
    objProjectSettingCDC.LstCommunicationDriver[0].HostPortExtensionCDC.ClientAddress4 = extensionDataStruct.clientAddress4;
  }

  /// <summary>
  /// Adds one key per stored entry, made of index, slash and name, and maps it to the entry's
  /// externalCommDeviceNo. Entry 3 named PLC gives "3/PLC", and an unnamed entry 3 gives "3/3".
  /// Dictionary.Add throws ArgumentException if the caller's map already holds one of these keys.
  /// </summary>
  public void FillMapOfExternalDeviceNameAndExternalDeviceNo(ref Dictionary<string, int> mapOfExternalDeviceAndExternalDeviceNo)
  {
    string externalDeviceName = string.Empty;
    for (int ii = 0; ii < 32; ii++)
    {
      if (IPAddressList.Count > ii)
      {
        IP_ADDRESS_STRUCT ipAddressParameterStruct = IPAddressList[ii];
        externalDeviceName = Encoding.ASCII.GetString(ipAddressParameterStruct.deviceName).Trim('\0');
        if (string.IsNullOrEmpty(externalDeviceName))
        {
          externalDeviceName = ii.ToString();
        }
        string externalDeviceNameAndExternalDeviceNo = ii.ToString() + "/" + externalDeviceName;
        mapOfExternalDeviceAndExternalDeviceNo.Add(externalDeviceNameAndExternalDeviceNo, (int)ipAddressParameterStruct.externalCommDeviceNo);
        externalDeviceName = string.Empty;
      }
    }
  }
  #endregion
  /// <summary>
  /// Static, so every instance shares one value. GetProtocol sets it after each read, and
  /// GetIPAddressAndParameterInfo uses it for HostCom1 entries and for unrecognized port values.
  /// </summary>
  public static string protocol1 = string.Empty;
}
}
