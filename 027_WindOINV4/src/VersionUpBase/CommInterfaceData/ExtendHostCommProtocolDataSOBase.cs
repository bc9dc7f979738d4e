/*
 * Serializes a host communication protocol record: a fixed header, two device entries written
 * through the shared serialization manager, and, only when HostCommType is nonzero, a table of 64
 * device entries, each of four bytes and one unsigned 32-bit address. ReadData builds the table by
 * appending to deviceInfoStructList, which WriteData and GetObjectSize then index. Whenever
 * HostCommType is nonzero, the list must therefore hold 64 entries before writing and at least one
 * before sizing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
	public class ExtendHostCommProtocolDataSOBase: ProtocolDataBaseSOBase
	{
		protected PROTOCOL_DATA_STRUCT_SUBHOST protocolDataStruct;
		
		protected DEVICE_STRUCT monitorOutputAllErrorinformationStruct;
		
        protected DEVICE_STRUCT monitorOutputEachErrorinformationStruct;
        
        protected List<DEVICE_STRUCT> deviceInfoStructList;

        public ExtendHostCommProtocolDataSOBase()
        {
            protocolDataStruct = new PROTOCOL_DATA_STRUCT_SUBHOST(true);
            monitorOutputAllErrorinformationStruct = new DEVICE_STRUCT(true);
            monitorOutputEachErrorinformationStruct = new DEVICE_STRUCT(true);
            // The 64 is only an initial capacity; the list starts empty and gets its entries from
            // ReadData.
            deviceInfoStructList = new List<DEVICE_STRUCT>(64);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteInt(protocolDataStruct.HostCommType);
            bw.WriteByte(protocolDataStruct.Manufacture);
            bw.WriteByte(protocolDataStruct.Protocol2);
            bw.WriteByte(protocolDataStruct.Option);
            bw.WriteByte(protocolDataStruct.Dummy);

            SerializationManagerBase.Default.WriteDeviceData(bw, monitorOutputAllErrorinformationStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, monitorOutputEachErrorinformationStruct);

            // A zero HostCommType omits the table entirely, and ReadData and GetObjectSize apply
            // the same test so the three stay in step.
            if (protocolDataStruct.HostCommType != 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    bw.WriteByte(deviceInfoStructList[i].DeviceID);
                    bw.WriteByte(deviceInfoStructList[i].PortNo);
                    bw.WriteByte(deviceInfoStructList[i].Bit);
                    bw.WriteByte(deviceInfoStructList[i].Dummy);
                    bw.WriteUInt(deviceInfoStructList[i].Address);
                }
            }
		}
		public override void ReadData(BinaryReaderEx br)
		{
			protocolDataStruct.HostCommType = br.ReadInt32();
			protocolDataStruct.Manufacture = br.ReadByte();
			protocolDataStruct.Protocol2 = br.ReadByte();
            protocolDataStruct.Option = br.ReadByte();
            protocolDataStruct.Dummy = br.ReadByte();
            // The two monitor entries come before the table here and in WriteData; the order
            // matters because the stream has no markers.
            monitorOutputAllErrorinformationStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);
            monitorOutputEachErrorinformationStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);

            if (protocolDataStruct.HostCommType != 0)
            {
                // Entries are appended without clearing the list, so a second ReadData on the same
                // instance leaves 128 entries, of which WriteData writes only the first 64.
                for (int i = 0; i < 64; i++)
                {
                    DEVICE_STRUCT deviceInfoStruct = new DEVICE_STRUCT(true);
                    deviceInfoStruct.DeviceID = br.ReadByte();
                    deviceInfoStruct.PortNo = br.ReadByte();
                    deviceInfoStruct.Bit = br.ReadByte();
                    deviceInfoStruct.Dummy = br.ReadByte();
                    deviceInfoStruct.Address = br.ReadUInt();

                    deviceInfoStructList.Add(deviceInfoStruct);
                }
            }
        }
        public override uint GetObjectSize()
		{
            uint objectSize = (uint)Marshal.SizeOf(protocolDataStruct);

            if (protocolDataStruct.HostCommType != 0)
            {
                // The table size is the marshalled size of the first entry times 64, added to the
                // header struct's size; the two monitor entries are added below whether or not the
                // table is present.
                objectSize += (uint)(Marshal.SizeOf(deviceInfoStructList[0]) * 64);
            }

            objectSize += (uint)(Marshal.SizeOf(monitorOutputAllErrorinformationStruct) +
                            Marshal.SizeOf(monitorOutputEachErrorinformationStruct));

            return objectSize;
		}
    }
}
