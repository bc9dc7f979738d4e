/*
 * Reads, writes and sizes an Ethernet interface record in two binary layouts, choosing between
 * them by comparing the shared SerializationManagerBase.Default.VersionNo against 1.5.0. For older
 * streams it hands reading to the base class and writes from the base struct, while newer streams
 * are read field by field into interfaceDataStructFromV150 and written back by WriteDataV150 in
 * the same order. The version number must be set on the shared manager before ReadData or
 * WriteData runs, since both consult it on every call. GetObjectSize does not check the version
 * and always reports the size of the 1.5.0 field list.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
	/// <summary>
	/// Extends the base Ethernet record with a second struct that carries the 1.5.0 layout,
	/// including the trailing Dummy1 and MaintenancePortNumber fields; subclasses reach it through
	/// the protected field and can override WriteDataV150.
	/// </summary>
	public class EthernetInterfaceSOBaseV150: EthernetInterfaceSOBase
    {
		/// <summary>
		/// Held per instance, so each record keeps its own values independently of other instances.
		/// </summary>
		protected INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150 interfaceDataStructFromV150;
		
        public EthernetInterfaceSOBaseV150()
        {
			// The struct is built here so that the array fields indexed by GetObjectSize and by
			// the read and write loops exist even when no data has been read yet.
			interfaceDataStructFromV150 = new INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150(true);
		}

		public override uint GetObjectSize()
		{
			// Adds up the marshalled size of each field in wire order rather than taking
			// Marshal.SizeOf of the whole struct, so any layout padding between fields is not
			// counted. Array fields count as one element's size times the number of elements the
			// read and write loops touch: 32 for HostNameArr, 2 for DummyArr, and 3, 18 and 4 for
			// DummyArray3, DummyArray2 and ID. Adding or removing a field in ReadData and
			// WriteDataV150 needs the same change here.
			return (uint)(Marshal.SizeOf(interfaceDataStructFromV150.NoOfNIC) +
				Marshal.SizeOf(interfaceDataStructFromV150.HostNameArr[0]) * 32 +
				Marshal.SizeOf(interfaceDataStructFromV150.PrimaryDNSServerAddress) +
				Marshal.SizeOf(interfaceDataStructFromV150.SecondaryDNSServerAddress) +
				Marshal.SizeOf(interfaceDataStructFromV150.AddressToHost) +
				Marshal.SizeOf(interfaceDataStructFromV150.ReferenceOrder) +
				Marshal.SizeOf(interfaceDataStructFromV150.Dummy) +
				Marshal.SizeOf(interfaceDataStructFromV150.DummyArr[0]) * 2 +
				Marshal.SizeOf(interfaceDataStructFromV150.ForbidWebServerFunction) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowMaintainanceEthernet) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowRemoteControlFunction) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowOnlySpecifiedIP) +
				Marshal.SizeOf(interfaceDataStructFromV150.PortNoOfRemoteControl) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddressForRemoteControl_PC1) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddressForRemoteControl_PC2) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddressForRemoteControl_PC3) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddressForRemoteControl_PC4) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddressForRemoteControl_PC5) +
				Marshal.SizeOf(interfaceDataStructFromV150.ConnectionTimeout) +
				Marshal.SizeOf(interfaceDataStructFromV150.ProcessingInterval) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowLogging) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowMemory) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowHMIDeviceMonitor) +
				Marshal.SizeOf(interfaceDataStructFromV150.AllowHostDeviceMonitor) +
				Marshal.SizeOf(interfaceDataStructFromV150.RemoteFunctionOptions) +
				Marshal.SizeOf(interfaceDataStructFromV150.DummyArray3[0]) * 3 +
				Marshal.SizeOf(interfaceDataStructFromV150.ParameterOfTerminatingRemoteFunction) +
				Marshal.SizeOf(interfaceDataStructFromV150.DummyArray2[0]) * 18 +
				Marshal.SizeOf(interfaceDataStructFromV150.DummyExtensionArr[0]) +
				Marshal.SizeOf(interfaceDataStructFromV150.DummyExtensionArr[1]) +
				Marshal.SizeOf(interfaceDataStructFromV150.ID[0]) * 4 +
				Marshal.SizeOf(interfaceDataStructFromV150.DataLinkLayerInformation) +
				Marshal.SizeOf(interfaceDataStructFromV150.IPAddress) +
				Marshal.SizeOf(interfaceDataStructFromV150.SubnetMask) +
				Marshal.SizeOf(interfaceDataStructFromV150.DefaultGateway) +
				Marshal.SizeOf(interfaceDataStructFromV150.DHCP) +
				Marshal.SizeOf(interfaceDataStructFromV150.Dummy1) +
				Marshal.SizeOf(interfaceDataStructFromV150.MaintenancePortNumber) +
				Marshal.SizeOf(interfaceDataStructFromV150.ForExtensionNIC));
		}
		public override void ReadData(BinaryReaderEx binaryReader)
		{
			// Any version ordered before 1.5.0 takes the older layout; equal or greater versions
			// fall through to the full field-by-field read below.
			if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsLess)
			{
				// The base class fills its own struct, not interfaceDataStructFromV150, so the
				// V150 struct keeps its constructor values for every field except the two set
				// next.
				base.ReadData(binaryReader);
				// The older layout has no Dummy1 or MaintenancePortNumber, so they get fixed
				// values here; the older branch of WriteData later writes these two from the V150
				// struct.
				interfaceDataStructFromV150.Dummy1 = 0;
				interfaceDataStructFromV150.MaintenancePortNumber = 2537; 
				return;
			}
            // From here each read must match WriteDataV150 in order and width, because the stream
            // has no field markers and one shifted read would misalign every later field.
            interfaceDataStructFromV150.NoOfNIC = binaryReader.ReadInt32();

            for (int i = 0; i < 32; i++)
            {
                interfaceDataStructFromV150.HostNameArr[i] = binaryReader.ReadByte();
            }

            interfaceDataStructFromV150.PrimaryDNSServerAddress = binaryReader.ReadInt32();
            interfaceDataStructFromV150.SecondaryDNSServerAddress = binaryReader.ReadInt32();
			interfaceDataStructFromV150.AddressToHost = binaryReader.ReadInt32();
            interfaceDataStructFromV150.ReferenceOrder = binaryReader.ReadByte();
			// Dummy and the DummyArr bytes are stored rather than skipped, so WriteDataV150 writes
			// them back unchanged.
			interfaceDataStructFromV150.Dummy = binaryReader.ReadByte();
			interfaceDataStructFromV150.DummyArr[0] = binaryReader.ReadByte();
			interfaceDataStructFromV150.DummyArr[1] = binaryReader.ReadByte();
            interfaceDataStructFromV150.ForbidWebServerFunction = binaryReader.ReadByte();
			interfaceDataStructFromV150.AllowMaintainanceEthernet = binaryReader.ReadByte();
            interfaceDataStructFromV150.AllowRemoteControlFunction = binaryReader.ReadByte();
            interfaceDataStructFromV150.AllowOnlySpecifiedIP = binaryReader.ReadByte();
            interfaceDataStructFromV150.PortNoOfRemoteControl = binaryReader.ReadInt32();
			interfaceDataStructFromV150.IPAddressForRemoteControl_PC1 = binaryReader.ReadInt32();
			interfaceDataStructFromV150.IPAddressForRemoteControl_PC2 = binaryReader.ReadInt32();
			interfaceDataStructFromV150.IPAddressForRemoteControl_PC3 = binaryReader.ReadInt32();
			interfaceDataStructFromV150.IPAddressForRemoteControl_PC4 = binaryReader.ReadInt32();
			interfaceDataStructFromV150.IPAddressForRemoteControl_PC5 = binaryReader.ReadInt32();
			// ConnectionTimeout and ProcessingInterval are 16-bit fields, read with ReadShort and
			// written with WriteShort.
			interfaceDataStructFromV150.ConnectionTimeout = binaryReader.ReadShort();
			interfaceDataStructFromV150.ProcessingInterval = binaryReader.ReadShort();
            interfaceDataStructFromV150.AllowLogging = binaryReader.ReadByte();
            interfaceDataStructFromV150.AllowMemory = binaryReader.ReadByte();
            interfaceDataStructFromV150.AllowHMIDeviceMonitor = binaryReader.ReadByte();
			interfaceDataStructFromV150.AllowHostDeviceMonitor = binaryReader.ReadByte();
            interfaceDataStructFromV150.RemoteFunctionOptions = binaryReader.ReadByte();
			for (int i = 0; i < 3; i++)
			{
				interfaceDataStructFromV150.DummyArray3[i] = binaryReader.ReadByte();
			}

            // Unlike the other fields this one is read by a helper method and written back by
            // SerializationManagerBase.Default.WriteDeviceData, so both sides must agree on its
            // encoding.
            interfaceDataStructFromV150.ParameterOfTerminatingRemoteFunction = GetParameterOfTerminatingRemoteFunction(binaryReader);

            // The 18 DummyArray2 bytes and the two DummyExtensionArr bytes are kept as well, so a
            // read followed by a write reproduces them.
            for (int i = 0; i < 18; i++)
            {
                interfaceDataStructFromV150.DummyArray2[i] = binaryReader.ReadByte();
            }

			interfaceDataStructFromV150.DummyExtensionArr[0] = binaryReader.ReadByte();
			interfaceDataStructFromV150.DummyExtensionArr[1] = binaryReader.ReadByte();

            for (int i = 0; i < 4; i++)
            {
                interfaceDataStructFromV150.ID[i] = binaryReader.ReadByte();
            }

            interfaceDataStructFromV150.DataLinkLayerInformation = binaryReader.ReadInt32();
            // IPAddress, SubnetMask and DefaultGateway are read as unsigned 32-bit values, while
            // the DNS and remote-control addresses above are signed; the writer uses the matching
            // WriteUInt and WriteInt.
            interfaceDataStructFromV150.IPAddress = binaryReader.ReadUInt32();
            interfaceDataStructFromV150.SubnetMask = binaryReader.ReadUInt32();
            interfaceDataStructFromV150.DefaultGateway = binaryReader.ReadUInt32();
            interfaceDataStructFromV150.DHCP = binaryReader.ReadByte();
            // Dummy1 and MaintenancePortNumber are the fields the older branch cannot read;
            // MaintenancePortNumber is a 16-bit unsigned value, read with ReadUShort.
            interfaceDataStructFromV150.Dummy1 = binaryReader.ReadByte();
            interfaceDataStructFromV150.MaintenancePortNumber = binaryReader.ReadUShort();
            interfaceDataStructFromV150.ForExtensionNIC = binaryReader.ReadInt32();
		}
		public override void WriteData(BinaryWriterEx binaryWriter)
		{
			// Below 1.5.0 the fields are written from the base class's interfaceDataStruct, in the
			// same sequence and widths as WriteDataV150.
			if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsLess)
			{
				binaryWriter.WriteInt(interfaceDataStruct.NoOfNIC);

				for (int i = 0; i < 32; i++)
				{
					binaryWriter.WriteByte(interfaceDataStruct.HostNameArr[i]);
				}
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
				{
					binaryWriter.WriteByte(interfaceDataStruct.DummyArray3[i]);
				}

				SerializationManagerBase.Default.WriteDeviceData(binaryWriter, interfaceDataStruct.ParameterOfTerminatingRemoteFunction);

				for (int i = 0; i < 18; i++)
				{
					binaryWriter.WriteByte(interfaceDataStruct.DummyArray2[i]);
				}
				binaryWriter.WriteByte(interfaceDataStruct.DummyExtensionArr[0]);
				binaryWriter.WriteByte(interfaceDataStruct.DummyExtensionArr[1]);
				for (int i = 0; i < 4; i++)
				{
					binaryWriter.WriteByte(interfaceDataStruct.ID[i]);
				}

				binaryWriter.WriteInt(interfaceDataStruct.DataLinkLayerInformation);
				binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
				binaryWriter.WriteUInt(interfaceDataStruct.SubnetMask);
				binaryWriter.WriteUInt(interfaceDataStruct.DefaultGateway);
				binaryWriter.WriteByte(interfaceDataStruct.DHCP);
				// Dummy1 and MaintenancePortNumber come from interfaceDataStructFromV150 even on
				// this branch, so after an older-format ReadData they carry the values 0 and 2537
				// set there.
				binaryWriter.WriteByte(interfaceDataStructFromV150.Dummy1);
				binaryWriter.WriteUShort(interfaceDataStructFromV150.MaintenancePortNumber);
				binaryWriter.WriteInt(interfaceDataStruct.ForExtensionNIC);
				// Returning here keeps the V150 writer from appending a second copy of the record.
				return;
			}

			// Calls through the virtual method so a subclass can replace the 1.5.0-and-later
			// layout without touching the version branch.
			this.WriteDataV150(binaryWriter);
		}

		/// <summary>
		/// Writes every field of interfaceDataStructFromV150 in the exact order and width that
		/// ReadData consumes them after its version check.
		/// </summary>
		protected virtual void WriteDataV150(BinaryWriterEx binaryWriter)
		{
            binaryWriter.WriteInt(interfaceDataStructFromV150.NoOfNIC);

			for (int i = 0; i < 32; i++)
			{
				binaryWriter.WriteByte(interfaceDataStructFromV150.HostNameArr[i]);
			}
			binaryWriter.WriteInt(interfaceDataStructFromV150.PrimaryDNSServerAddress);
			binaryWriter.WriteInt(interfaceDataStructFromV150.SecondaryDNSServerAddress);
			binaryWriter.WriteInt(interfaceDataStructFromV150.AddressToHost);

			binaryWriter.WriteByte(interfaceDataStructFromV150.ReferenceOrder);
			binaryWriter.WriteByte(interfaceDataStructFromV150.Dummy);
            binaryWriter.WriteByte(interfaceDataStructFromV150.DummyArr[0]);
			binaryWriter.WriteByte(interfaceDataStructFromV150.DummyArr[1]);
			binaryWriter.WriteByte(interfaceDataStructFromV150.ForbidWebServerFunction);
            binaryWriter.WriteByte(interfaceDataStructFromV150.AllowMaintainanceEthernet);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowRemoteControlFunction);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowOnlySpecifiedIP);
			binaryWriter.WriteInt(interfaceDataStructFromV150.PortNoOfRemoteControl);
			binaryWriter.WriteInt(interfaceDataStructFromV150.IPAddressForRemoteControl_PC1);
			binaryWriter.WriteInt(interfaceDataStructFromV150.IPAddressForRemoteControl_PC2);
			binaryWriter.WriteInt(interfaceDataStructFromV150.IPAddressForRemoteControl_PC3);
			binaryWriter.WriteInt(interfaceDataStructFromV150.IPAddressForRemoteControl_PC4);
			binaryWriter.WriteInt(interfaceDataStructFromV150.IPAddressForRemoteControl_PC5);
			binaryWriter.WriteShort(interfaceDataStructFromV150.ConnectionTimeout);
			binaryWriter.WriteShort(interfaceDataStructFromV150.ProcessingInterval);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowLogging);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowMemory);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowHMIDeviceMonitor);
			binaryWriter.WriteByte(interfaceDataStructFromV150.AllowHostDeviceMonitor);
			binaryWriter.WriteByte(interfaceDataStructFromV150.RemoteFunctionOptions);
			for (int i = 0; i < 3; i++)
			{
				binaryWriter.WriteByte(interfaceDataStructFromV150.DummyArray3[i]);
			}

			// Counterpart of GetParameterOfTerminatingRemoteFunction in ReadData.
			SerializationManagerBase.Default.WriteDeviceData(binaryWriter, interfaceDataStructFromV150.ParameterOfTerminatingRemoteFunction);

			for (int i = 0; i < 18; i++)
			{
				binaryWriter.WriteByte(interfaceDataStructFromV150.DummyArray2[i]);
			}
			binaryWriter.WriteByte(interfaceDataStructFromV150.DummyExtensionArr[0]);
			binaryWriter.WriteByte(interfaceDataStructFromV150.DummyExtensionArr[1]);
			for (int i = 0; i < 4; i++)
			{
				binaryWriter.WriteByte(interfaceDataStructFromV150.ID[i]);
			}

			binaryWriter.WriteInt(interfaceDataStructFromV150.DataLinkLayerInformation);
			binaryWriter.WriteUInt(interfaceDataStructFromV150.IPAddress);
			binaryWriter.WriteUInt(interfaceDataStructFromV150.SubnetMask);
            binaryWriter.WriteUInt(interfaceDataStructFromV150.DefaultGateway);
            binaryWriter.WriteByte(interfaceDataStructFromV150.DHCP);
            binaryWriter.WriteByte(interfaceDataStructFromV150.Dummy1);
            binaryWriter.WriteUShort(interfaceDataStructFromV150.MaintenancePortNumber);
            binaryWriter.WriteInt(interfaceDataStructFromV150.ForExtensionNIC);
		}
    }
}
