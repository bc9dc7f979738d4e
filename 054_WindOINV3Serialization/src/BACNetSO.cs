/*
 * Writes a BACnet IP data table followed by a read table to a file, and loads the data table back
 * from a decrypted file into project settings. AddReadTableDevice resolves a device name and adds
 * that device to a given read table. Save and load share one lock per instance, so on one object
 * they never run at the same time.
 */
using System.IO;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.UniversalComProtocol;
using GartaVan.BACNet.DataClasses;
using GartaVan.BACNet.Interface;

namespace WindOINV3.Serialization
{
    public class BACNetSO : UniversalComProtocolSOBase
    {
        #region var

        /// <summary>
        /// Guards the file access in SaveBACNetData and ReadBACNetData, for this instance only.
        /// </summary>
        private object classLock = new object();

        #endregion

        #region Methods
        public void AddReadTableDevice(string cdcDevice, ReadTableSO readTableSO, uint deviceCount = 1)
        {
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT();
            // GetDeviceInfo fills deviceStruct by reference from the device name before the device
            // is added to the read table.
            SerializationManager.Default.GetDeviceInfo(cdcDevice, ref deviceStruct);
            this.AddDeviceToReadTable(deviceStruct, readTableSO, true, deviceCount);
        }

        public void SaveBACNetData(BACnetIPDataTable data, ReadTableSO so, string filePath)
        {
            lock (classLock)
            {
                // The file is truncated, so older and longer content cannot remain at the end of the file.
                using (FileStream stream = File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    var bacnetDataTableSerializerSerializer = new BACnetIPDataTableSerializerSerializer();
                    bacnetDataTableSerializerSerializer.WriteBACnetIPDataTable(data, stream);
                    // The read table follows the data table in the same stream, so anything
                    // reading this file must consume the data table first.
                    WriteReadTable(so, stream);
                }
            }
        }

        public void ReadBACNetData(string filePath, ProjectSettingCDC projectSettingCDC)
        {
            lock (classLock)
            {
                using (var readStream = Helper.DecryptFile(filePath))
                {

                    using (var reader = new BinaryReaderEx(readStream))
                    {

                        var bacnetDataTableSerializerSerializer = new BACnetIPDataTableSerializerSerializer();

                        // Only the data table is read back; a null result leaves the current
                        // BACNetDataTable unchanged.
                        var readTable =
                            bacnetDataTableSerializerSerializer.ReadBACnetIPDataTable(readStream, null, 0);
                        if(readTable != null)
                            projectSettingCDC.BACNetDataTable = (BACnetIPDataTable) readTable;
                    }
                }
            }
        }
        #endregion



    }
}
