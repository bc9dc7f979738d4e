/*
 * Converts the Ethernet interface settings between a binary stream and an
 * INTERFACE_DATA_STRUCT_ETHERNET value, and reports how many bytes that record occupies. ReadData
 * and WriteData walk the same fields in the same order with the same widths, so a record written
 * here can be read back field for field. GetObjectSize adds up the marshaled sizes of those same
 * fields. If a field is added, removed or resized, all three methods must change together, or the
 * stream offsets and the reported size will no longer match.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using System.Windows.Forms;
using WindOINV4.NV4Converter;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
   /// <summary>
   /// Settings are kept in a single struct field, and the overridden read, write and size members
   /// all work against that one copy.
   /// </summary>
   public class EthernetInterfaceSOBase : InterfaceBaseSOBase
    {
        /// <summary>
        /// ReadData fills this struct in place and WriteData emits it unchanged, so whatever was
        /// last read is what gets written, unless other code edits it in between.
        /// </summary>
        protected INTERFACE_DATA_STRUCT_ETHERNET interfaceDataStruct;
       
       /// <summary>
       /// ReadData and WriteData index the struct's arrays without any checks, so those arrays must
       /// already exist before either method runs; the struct is built here through its bool-taking
       /// constructor.
       /// </summary>
       public EthernetInterfaceSOBase()
        {
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_ETHERNET(true);

        }
        /// <summary>
        /// Consumes one Ethernet record from the reader's current position, strictly in sequence.
        /// Any field read with the wrong width or out of order shifts every later field and leaves
        /// the stream at the wrong place for whatever is read next.
        /// </summary>
        public override void ReadData(BinaryReaderEx binaryReader)
        {
            // Four bytes are read here, matching the WriteInt in WriteData.
            interfaceDataStruct.NoOfNIC = binaryReader.ReadInt32();    //獲取在幾乎有乙太網路資訊被儲存

            // The host name is stored as a fixed 32-byte block, read byte by byte whatever its
            // text length.
            for (int i=0; i < 32; i++)
                interfaceDataStruct.HostNameArr[i] = binaryReader.ReadByte();

            interfaceDataStruct.PrimaryDNSServerAddress = binaryReader.ReadInt32();
            interfaceDataStruct.SecondaryDNSServerAddress = binaryReader.ReadInt32();
            interfaceDataStruct.AddressToHost = binaryReader.ReadInt32();
            // Reserved and dummy bytes are still read so the offsets of the later fields stay
            // aligned with the format.
            interfaceDataStruct.ReferenceOrder = binaryReader.ReadByte();
            interfaceDataStruct.Dummy = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr[0] = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr[1] = binaryReader.ReadByte();
            interfaceDataStruct.ForbidWebServerFunction = binaryReader.ReadByte();
            interfaceDataStruct.AllowMaintainanceEthernet = binaryReader.ReadByte();
            interfaceDataStruct.AllowRemoteControlFunction = binaryReader.ReadByte();
            interfaceDataStruct.AllowOnlySpecifiedIP = binaryReader.ReadByte();
            interfaceDataStruct.PortNoOfRemoteControl = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC1 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC2 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC3 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC4 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC5 = binaryReader.ReadInt32();
            // These two values are 2 bytes each, unlike the 4-byte ints around them.
            interfaceDataStruct.ConnectionTimeout = binaryReader.ReadShort();
            interfaceDataStruct.ProcessingInterval = binaryReader.ReadShort();
            interfaceDataStruct.AllowLogging = binaryReader.ReadByte();
            interfaceDataStruct.AllowMemory = binaryReader.ReadByte();
            interfaceDataStruct.AllowHMIDeviceMonitor = binaryReader.ReadByte();
            interfaceDataStruct.AllowHostDeviceMonitor = binaryReader.ReadByte();
            interfaceDataStruct.RemoteFunctionOptions = binaryReader.ReadByte();
            // The 3 padding bytes here and the 18 after the device data are read only to keep
            // positions in step with WriteData.
            for (int i=0; i < 3; i++)
                interfaceDataStruct.DummyArray3[i] = binaryReader.ReadByte();
            // The device structure is read through an overridable method, so a subclass can change
            // how this block is parsed; the rest of the record is read the same way regardless.
            interfaceDataStruct.ParameterOfTerminatingRemoteFunction = GetParameterOfTerminatingRemoteFunction(binaryReader);
            for (int i = 0; i < 18; i++)
                interfaceDataStruct.DummyArray2[i] = binaryReader.ReadByte();
            interfaceDataStruct.DummyExtensionArr[0] = binaryReader.ReadByte();
            interfaceDataStruct.DummyExtensionArr[1] = binaryReader.ReadByte();
            for (int i = 0; i < 4; i++)
                interfaceDataStruct.ID[i] = binaryReader.ReadByte();
            interfaceDataStruct.DataLinkLayerInformation = binaryReader.ReadInt32();
            // The address, mask and gateway are read as unsigned 32-bit values, while the DNS and
            // remote-control addresses above are signed ints.
            interfaceDataStruct.IPAddress = binaryReader.ReadUInt32();
            interfaceDataStruct.SubnetMask = binaryReader.ReadUInt32();
            interfaceDataStruct.DefaultGateway = binaryReader.ReadUInt32();            
            interfaceDataStruct.DHCP = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr1[0] = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr1[1] = binaryReader.ReadByte();
            interfaceDataStruct.DummyArr1[2] = binaryReader.ReadByte();
            // This is the last field of the record, so the reader ends up just past the Ethernet
            // block.
            interfaceDataStruct.ForExtensionNIC = binaryReader.ReadInt32();


           
        }

        /// <summary>
        /// By default this uses the shared serialization manager, passing true as its second
        /// argument.
        /// </summary>
        protected virtual  WindLDR.Globals.DEVICE_STRUCT GetParameterOfTerminatingRemoteFunction(BinaryReaderEx binaryReader)
        {
            return SerializationManagerBase.Default.ReadDeviceData(binaryReader, true);  
        }

        /// <summary>
        /// Mirrors ReadData field for field, so a record read and then written unchanged produces
        /// the same sequence of values.
        /// </summary>
        public override void WriteData(BinaryWriterEx binaryWriter)
        {


            binaryWriter.WriteInt(interfaceDataStruct.NoOfNIC);    //獲取在幾乎有乙太網路資訊被儲存

            for (int i = 0; i < 32; i++)
                binaryWriter.WriteByte(interfaceDataStruct.HostNameArr[i]);

            binaryWriter.WriteInt(interfaceDataStruct.PrimaryDNSServerAddress);
            binaryWriter.WriteInt(interfaceDataStruct.SecondaryDNSServerAddress);
            binaryWriter.WriteInt(interfaceDataStruct.AddressToHost);
            binaryWriter.WriteByte(interfaceDataStruct.ReferenceOrder);
            binaryWriter.WriteByte(interfaceDataStruct.Dummy);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr[0]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr[1]);
            binaryWriter.WriteByte(interfaceDataStruct.ForbidWebServerFunction);
            binaryWriter.WriteByte(interfaceDataStruct.AllowMaintainanceEthernet);
            binaryWriter.WriteByte(interfaceDataStruct.AllowRemoteControlFunction);
            binaryWriter.WriteByte(interfaceDataStruct.AllowOnlySpecifiedIP);
            binaryWriter.WriteInt(interfaceDataStruct.PortNoOfRemoteControl);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC1);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC2);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC3);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC4);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC5);
            binaryWriter.WriteShort(interfaceDataStruct.ConnectionTimeout);
            binaryWriter.WriteShort(interfaceDataStruct.ProcessingInterval);           
            binaryWriter.WriteByte(interfaceDataStruct.AllowLogging);
            binaryWriter.WriteByte(interfaceDataStruct.AllowMemory);
            binaryWriter.WriteByte(interfaceDataStruct.AllowHMIDeviceMonitor);
            binaryWriter.WriteByte(interfaceDataStruct.AllowHostDeviceMonitor);
            binaryWriter.WriteByte(interfaceDataStruct.RemoteFunctionOptions);
            for (int i = 0; i < 3; i++)
                binaryWriter.WriteByte(interfaceDataStruct.DummyArray3[i]);
            // The device structure is always written through the default manager, even when a
            // subclass overrides how it is read, so the two sides must stay compatible.
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, interfaceDataStruct.ParameterOfTerminatingRemoteFunction);
            for (int i = 0; i < 18; i++)
                binaryWriter.WriteByte(interfaceDataStruct.DummyArray2[i]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyExtensionArr[0]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyExtensionArr[1]);
            for (int i = 0; i < 4; i++)
                binaryWriter.WriteByte(interfaceDataStruct.ID[i]);
            binaryWriter.WriteInt(interfaceDataStruct.DataLinkLayerInformation);
            binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
            binaryWriter.WriteUInt(interfaceDataStruct.SubnetMask);
            binaryWriter.WriteUInt(interfaceDataStruct.DefaultGateway);
            binaryWriter.WriteByte(interfaceDataStruct.DHCP);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr1[0]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr1[1]);
            binaryWriter.WriteByte(interfaceDataStruct.DummyArr1[2]);
            // The trailing 4-byte value closes the record, matching the final read in ReadData.
            binaryWriter.WriteInt(interfaceDataStruct.ForExtensionNIC);


        }
        
        /// <summary>
        /// Adds up Marshal.SizeOf for each field, and multiplies an element's size by the element
        /// count for the fixed arrays. If the field types match the widths used for reading and
        /// writing, the fields before the device structure total 92 bytes: 4+32+12+4+4+4+20+4+5+3.
        /// The fields after it total 48 bytes: 18+2+4+4+12+1+3+4. That gives 140 plus the marshaled
        /// size of the device structure.
        /// </summary>
        public override UInt32 GetObjectSize()
        {
    

            // Marshal.SizeOf is applied to boxed values here, so each term is the unmanaged size
            // of that field's declared type, not the number of bytes the reader consumed.
            return (UInt32)(Marshal.SizeOf(interfaceDataStruct.NoOfNIC)     //獲取在幾乎有乙太網路資訊被儲存
                   + Marshal.SizeOf(interfaceDataStruct.HostNameArr[0]) * 32
                   + Marshal.SizeOf(interfaceDataStruct.PrimaryDNSServerAddress)
                   + Marshal.SizeOf(interfaceDataStruct.SecondaryDNSServerAddress)
                   + Marshal.SizeOf(interfaceDataStruct.AddressToHost)
                   + Marshal.SizeOf(interfaceDataStruct.ReferenceOrder)
                   + Marshal.SizeOf(interfaceDataStruct.Dummy)
                   + Marshal.SizeOf(interfaceDataStruct.DummyArr[0]) * 2
                   + Marshal.SizeOf(interfaceDataStruct.ForbidWebServerFunction)
                   + Marshal.SizeOf(interfaceDataStruct.AllowMaintainanceEthernet)
                   + Marshal.SizeOf(interfaceDataStruct.AllowRemoteControlFunction)
                   + Marshal.SizeOf(interfaceDataStruct.AllowOnlySpecifiedIP)
                   + Marshal.SizeOf(interfaceDataStruct.PortNoOfRemoteControl)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC1)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC2)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC3)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC4)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC5)
                   + Marshal.SizeOf(interfaceDataStruct.ConnectionTimeout)
                   + Marshal.SizeOf(interfaceDataStruct.ProcessingInterval)         
                   + Marshal.SizeOf(interfaceDataStruct.AllowLogging)
                   + Marshal.SizeOf(interfaceDataStruct.AllowMemory)
                   + Marshal.SizeOf(interfaceDataStruct.AllowHMIDeviceMonitor)
                   + Marshal.SizeOf(interfaceDataStruct.AllowHostDeviceMonitor)
                   + Marshal.SizeOf(interfaceDataStruct.RemoteFunctionOptions)
                   + Marshal.SizeOf(interfaceDataStruct.DummyArray3[0]) * 3
                   + Marshal.SizeOf(interfaceDataStruct.ParameterOfTerminatingRemoteFunction)
                   + Marshal.SizeOf(interfaceDataStruct.DummyArray2[0]) * 18
                   + Marshal.SizeOf(interfaceDataStruct.DummyExtensionArr[0])
                   + Marshal.SizeOf(interfaceDataStruct.DummyExtensionArr[1])
                   + Marshal.SizeOf(interfaceDataStruct.ID[0]) * 4
                   + Marshal.SizeOf(interfaceDataStruct.DataLinkLayerInformation)
                   + Marshal.SizeOf(interfaceDataStruct.IPAddress)
                   + Marshal.SizeOf(interfaceDataStruct.SubnetMask)
                   + Marshal.SizeOf(interfaceDataStruct.DefaultGateway)
                   + Marshal.SizeOf(interfaceDataStruct.DHCP)
                   + Marshal.SizeOf(interfaceDataStruct.DummyArr1[0])
                   + Marshal.SizeOf(interfaceDataStruct.DummyArr1[1])
                   + Marshal.SizeOf(interfaceDataStruct.DummyArr1[2])
                   + Marshal.SizeOf(interfaceDataStruct.ForExtensionNIC));
                   
        }
     
    }
}
