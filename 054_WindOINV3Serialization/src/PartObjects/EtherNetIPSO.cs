/*
 * Saves and loads an EtherNet/IP data table as a binary file, and builds the read table of devices
 * that its modules use. SaveData writes a two-byte version header, then the serialized table, then
 * a read table from SetReadTable. SetReadTable walks scan-list connections and connection points
 * and registers each device range through AddReadTableDevice. ReadData reverses this and skips the
 * header, except for an uploaded file, which it rewrites with a header put in front. Both file
 * methods hold the same per-instance lock.
 */
using System;
using System.IO;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using System.Collections.Generic;
using System.Linq;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Serialization;
using WLRNV4CommonLibraries.EDS;

namespace WindOINV3.Serialization.PartObjects
{
    public class EtherNetIPSO : WindOINV3.Serialization.UniversalComProtocol.UniversalComProtocolSOBase//:SerializableObjectBase
    {
        /// <summary>
        /// Per-instance lock held by SaveData and ReadData, so the two never run at once on one
        /// instance; DeleteEDSFile and the read-table helpers do not take it.
        /// </summary>
        private object classLock = new object();

        #region public methods

        /// <summary>
        /// adds the device and the following devices to the ReadTable
        /// </summary>
        public void AddReadTableDevice(string cdcDevice, ReadTableSO readTableSO, uint deviceCount = 1)
        {
            DEVICE_STRUCT device = new DEVICE_STRUCT();
            // The device struct is passed by ref, so the lookup fills this local instance before
            // it is handed on together with the requested count.
            SerializationManager.Default.GetDeviceInfo(cdcDevice, ref device);
            AddDeviceToReadTable(device, readTableSO, true, deviceCount, false);
        }

        public void SaveData(EtherNetIPDataTable data, string filePath)
        {
            lock (classLock)
            {

                // Create truncates an existing file, so no old trailing bytes stay after the
                // new content.
                using (FileStream fs = File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    //save version of file
                    WriteVersion(fs);
                    EtherNetIPDataTableSerializerSerializer serializer = new EtherNetIPDataTableSerializerSerializer();
                    serializer.WriteEtherNetIPDataTable(data, fs);
                    //serialize read table, to read all relevant devices for the used ethernet ip modules
                    WriteReadTable(SetReadTable(data), fs);
                }
            }
        }

        public EtherNetIPDataTable ReadData(string path, bool isUpload)
        {
            lock (classLock)
            {
                EtherNetIPDataTable data = new EtherNetIPDataTable();
                
                FileInfo fi = new FileInfo(path);
                // A missing file is not an error: the freshly constructed, empty table is
                // returned.
                if (fi.Exists == true)
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open))
                    {
                        // Uploaded files start directly with table data, so the version short is
                        // skipped only for files written by SaveData.
                        if (!isUpload)
                            ReadVersion(fs);

                        EtherNetIPDataTableSerializerSerializer serializer = new EtherNetIPDataTableSerializerSerializer();
                        // Deserialization always uses version 3, the same value WriteVersion
                        // stores; the header just skipped is not checked.
                        data = (EtherNetIPDataTable)(object)serializer.ReadEtherNetIPDataTable(fs, (ushort)3);

                        if (isUpload)
                        {
                            // The whole file is copied from its first byte and written back after
                            // a new header, so it grows by two bytes and a later non-upload read
                            // can skip that header.
                            byte[] buffer = new byte[fs.Length];
                            fs.Position = 0;
                            fs.Read(buffer, 0, (int)fs.Length);
                            //overwrite file
                            fs.Position = 0;
                            WriteVersion(fs);
                            fs.Write(buffer, 0, buffer.Length);
                            fs.Close();
                        }
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// removes temporarily put EDS file from temp folder
        /// </summary>
        public void DeleteEDSFile(string tempPath)
        {
            string path = Path.GetDirectoryName(tempPath);
            // The removed folder sits beside the temp file: for a temp path in folder X, X plus
            // the separator plus the import folder name is deleted recursively with all its
            // contents.
            DirectoryInfo diSource = new DirectoryInfo(path + Path.DirectorySeparatorChar + EDSConstants.EDSImportFolder);
            if (diSource.Exists)
                diSource.Delete(true);
        }

        #region helper functions

        //serialize read table, to read all relevant devices for the used ethernet ip modules
        private ReadTableSO SetReadTable(EtherNetIPDataTable eipDataTable)
        {
            ReadTableSO readTableSO = new ReadTableSO();
            for (int i = 0; i < eipDataTable.etherNetIPScanList.Count(); i++)
            {
                for (int j = 0; j < eipDataTable.etherNetIPScanList[i].ConList.Count(); j++)
                {
                    // Each connection's control register is registered as five consecutive
                    // devices.
                    AddReadTableDevice(eipDataTable.etherNetIPScanList[i].ConList[j].ControlRegister, readTableSO, 5);

                    for (int c = 0; c < eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListIN.Count(); c++)
                    {
                        ushort count = 0;
                        // Size is cast to ushort, so a size above 65535 wraps before it becomes
                        // the uint count.
                        count = (ushort)eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListIN[c].Size;

                        AddReadTableDevice(eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListIN[c].Device, readTableSO,count);
                    }
                    for (int c = 0; c < eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListOUT.Count(); c++)
                    {
                        ushort count = 0;
                        count = (ushort)eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListOUT[c].Size;

                        AddReadTableDevice(eipDataTable.etherNetIPScanList[i].ConList[j].DeviceListOUT[c].Device, readTableSO, count);
                    }
                }
            }
            // Connection-point devices are added after every scan-list entry, each with its own
            // size as the count.
            for (int i = 0; i < eipDataTable.etherNetIPConnectionPointList.Count(); i++)
            {
                for (int j = 0; j < eipDataTable.etherNetIPConnectionPointList[i].DeviceList.Count(); j++)
                {
                    ushort count = 0;
                    count = (ushort)eipDataTable.etherNetIPConnectionPointList[i].DeviceList[j].Size;
                    AddReadTableDevice(eipDataTable.etherNetIPConnectionPointList[i].DeviceList[j].Device, readTableSO,count);
                }
            }
            return readTableSO;
        }

        private void WriteVersion(FileStream fileStream)
        {
            // Must match the version passed to ReadEtherNetIPDataTable in ReadData.
            ushort version = 3;
            List<byte> byteHeader = new List<byte>();
            // Low byte first: version 3 becomes the bytes 0x03, 0x00.
            byteHeader.Add((byte)(version & 0xff));
            byteHeader.Add((byte)((version & 0xff00) >> 8));
            BinaryWriterEx bWriter = new BinaryWriterEx(fileStream);
            bWriter.Write(byteHeader.ToArray());
        }
        private void ReadVersion(FileStream fileStream)
        {
            BinaryReaderEx br = new BinaryReaderEx(fileStream);
            // The value is read only to move the stream past the two header bytes and is then
            // discarded.
            br.ReadShort();
        }
        #endregion
        #endregion
    }
}
