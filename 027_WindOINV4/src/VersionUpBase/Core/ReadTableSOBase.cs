/*
 * Keeps a list of device records read from a binary stream and writes them back in the same field
 * order: DeviceID, PortNo, Bit and Dummy as bytes, then Address as a uint. One ReadData takes an
 * explicit record count. The other infers the count from the bytes left in the stream, leaving 4
 * bytes unread at the end. Both append to the list and never clear it. GetObjectSize reports the
 * list's size as record count times the marshaled size of a record.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Core
{
    public class ReadTableSOBase
    {
        private List<DEVICE_STRUCT> readDeviceList;
        public ReadTableSOBase()
        {
            readDeviceList = new List<DEVICE_STRUCT>();
        }

        public int GetObjectSize()
        {
            int length = 0;
            if (readDeviceList.Count > 0)
            {
                // The size comes from the marshaled size of the first record. For example, if a
                // record marshals to 8 bytes, 5 records give 40. An empty list gives 0.
                length = readDeviceList.Count * Marshal.SizeOf(readDeviceList[0]);
            }
            return length;
        }

        public void WriteData(BinaryWriterEx bw)
        {            
            // The writer is flushed before any record is written, and an empty list writes nothing
            // after that flush.
            bw.Flush();
            if (readDeviceList.Count > 0)
            {
                for (int i = 0; i < readDeviceList.Count; i++)
                {
                    bw.WriteByte(readDeviceList[i].DeviceID);
                    bw.WriteByte(readDeviceList[i].PortNo);
                    bw.WriteByte(readDeviceList[i].Bit);
                    bw.WriteByte(readDeviceList[i].Dummy);
                    bw.WriteUInt(readDeviceList[i].Address);
                }
            }            
        }
       
        public void ReadData(BinaryReaderEx br,int deviceCount)
        {
            DEVICE_STRUCT readDevice;
            for (int i = 0; i < deviceCount; i++)
            {
                // Each record is built fresh and then added to the list, so entries from earlier
                // reads stay in front of the new ones.
                readDevice = new DEVICE_STRUCT(false);
                readDevice.DeviceID = br.ReadByte();
                readDevice.PortNo = br.ReadByte();
                readDevice.Bit = br.ReadByte();
                readDevice.Dummy = br.ReadByte();
                readDevice.Address = br.ReadUInt(); 
                readDeviceList.Add(readDevice);
            }
        }

        public void ReadData(BinaryReaderEx br)
        {
            DEVICE_STRUCT readDevice = new DEVICE_STRUCT(false);
            int size = Marshal.SizeOf(readDevice);
            int streamLength = (int)br.BaseStream.Length;
            int streamPosition = (int)br.BaseStream.Position;
            // The 4 bytes at the end of the stream are excluded, and integer division drops any
            // partial record. For example, length 100, position 20 and size 8 give (100 - 20 - 4)
            // / 8 = 9 records. A negative result means no records are read.
            int deviceCount = (streamLength - streamPosition - 4) / size;
            for (int i = 0; i < deviceCount; i++)
            {
                readDevice = new DEVICE_STRUCT(false);
                readDevice.DeviceID = br.ReadByte();
                readDevice.PortNo = br.ReadByte();
                readDevice.Bit = br.ReadByte();
                readDevice.Dummy = br.ReadByte();
                readDevice.Address = br.ReadUInt();
                readDeviceList.Add(readDevice);
            }
        }
    }    
}
