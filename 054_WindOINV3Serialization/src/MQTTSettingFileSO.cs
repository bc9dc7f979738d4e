/*
 * Builds and loads an MQTT settings file named "project.<extension>" in a temporary folder. Saving
 * runs only when the OI type supports MQTT, the project enables it and a table exists; it first
 * adds the devices the MQTT table uses to the read table, then writes a version header, the
 * settings table and the read table. Loading can first put a version header in front of the raw
 * file, then decrypts it, skips the version and reads the settings table.
 */
using System.IO;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization.UniversalComProtocol;
using GartaVan.MQTT;
using GartaVan.MQTT.Interface;
using GartaVan.MQTT.Serialization;

namespace WindOINV3.Serialization
{
    public class MQTTSettingFileSO : UniversalComProtocolSOBase
    {
        /// <summary>
        /// Created once per instance; SetMQTTExtraInfoData adds to it on every save, and
        /// SaveMQTTData writes it after the settings table.
        /// </summary>
        private ReadTableSO MQTTReadTable;
        private byte[] readTableTerminate = new byte[8];
        /// <summary>
        /// Serializes writing and reading of the file within this instance.
        /// </summary>
        private object classLock = new object();

        public MQTTSettingFileSO()
        {
            this.MQTTReadTable = new ReadTableSO();
        }
        public void SaveMQTTSettingFileSO(ProjectSettingCDC projectSettingCDC, string temporaryFolderPath = "")
        {
            //validation occurs for oitype to enable serialize
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() && projectSettingCDC.EnableMQTT && projectSettingCDC.MQTTTableLocal != null)
            {
                string writePath = string.Empty;
                // An empty folder argument falls back to the serialization manager's temporary
                // folder.
                if (string.IsNullOrEmpty(temporaryFolderPath))
                {
                    writePath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
                }
                else
                {
                    writePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
                }
                string MQTTFileExtension = ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn();
                // Lowercasing gives the name "project.<extension>", the same name
                // ReadMQTTSettingFileSO opens.
                string fileName = writePath + "PROJECT".ToLowerInvariant() + "." + MQTTFileExtension;
                if (System.IO.File.Exists(fileName))
                {
                    // Setting the attributes to Normal clears read-only, which would otherwise
                    // make File.Open refuse to overwrite the file.
                    System.IO.File.SetAttributes(fileName, FileAttributes.Normal);
                }
                // The read table must be filled before SaveMQTTData writes it.
                SetMQTTExtraInfoData(projectSettingCDC.MQTTTableLocal);
                SaveMQTTData(projectSettingCDC.MQTTTableLocal, MQTTReadTable, fileName);
            }



        }

        public void SaveMQTTData(IMQTTTable mqttDataTable, ReadTableSO readTableSO, string filePath)
        {
            lock (classLock)
            {
                // Create truncates an existing file, so when new content is shorter than the old
                // file, no old trailing bytes remain after it.
                using (FileStream stream = File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    var mqttSerializer = new MQTTSettingsSerializer();
                    using (BinaryWriterEx binaryWriter = new BinaryWriterEx(stream))
                    {
                        binaryWriter.Flush();
                        // The current MQTT version goes first; the reader reads it back as a
                        // UInt16 before the table.
                        binaryWriter.Write(System.BitConverter.GetBytes(MQTTManager.Instance.FuncGetCurrentMQTTVersion()));
                        //save data table                      
                        mqttSerializer.WriteMQTTSettingsTable(mqttDataTable, stream);
                        //save read table for Read function requests
                        WriteReadTable(readTableSO, stream);
                        binaryWriter.Close();
                    }
                }
            }

        }

        public void ReadMQTTSettingFileSO(ProjectSettingCDC projectSettingCDC, bool isUpload)
        {
            lock (classLock)
            {
                // Always uses the serialization manager's temporary folder; unlike saving, no
                // other folder can be passed.
                string strFileName = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
                string MQTTFileExtension = ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn();

                // Assume the file will be present,
                strFileName = strFileName + "PROJECT".ToLowerInvariant() + "." + MQTTFileExtension;
                if (System.IO.File.Exists(strFileName))
                {
                    System.IO.File.SetAttributes(strFileName, FileAttributes.Normal);
                }
                var mqttSettings = new MQTTSettingsSerializer();
                using (var fileStream = File.Open(strFileName, FileMode.Open, FileAccess.ReadWrite))
                {
                    // On upload the whole file is read, the version bytes are written at offset 0,
                    // and the original content is written again from offset 2, so the stream
                    // starts with the two-byte header the reader expects.
                    if (isUpload)
                    {
                        // make header
                        var buffer = new byte[fileStream.Length];
                        var serializeMeta = System.BitConverter.GetBytes(MQTTManager.Instance.FuncGetCurrentMQTTVersion());

                        fileStream.Position = 0;
                        fileStream.Read(buffer, 0, (int)fileStream.Length);

                        fileStream.Position = 0;
                        fileStream.Write(serializeMeta, 0, serializeMeta.Length);
                        fileStream.Position = 2;
                        fileStream.Write(buffer, 0, buffer.Length);
                    }

                    fileStream.Position = 0;
                    // Decryption starts from position 0 and yields a stream that holds the header
                    // followed by the table.
                    using (var memoryStream = Helper.DecryptFile("." + MQTTFileExtension, fileStream))
                    {
                        using (var reader = new BinaryReaderEx(memoryStream))
                        {
                            // Read only to move past the version header; the value is not checked.
                            ushort nDataTableVersion = reader.ReadUInt16();
                            projectSettingCDC.MQTTTableLocal = mqttSettings.ReadMQTTSettingsTable(memoryStream);
                        }
                    }

                }
            }

        }

        /// <summary>
        /// This way of fetching are extra device information is done for ensuring previously created wpd can work with this new feature.
        /// In future version we can remove these extra lines and make it more efficient, as of now not possible.
        /// </summary>
        /// <param name="mqttTable"></param>
        private void SetMQTTExtraInfoData(IMQTTTable mqttTable)
        {
            // GetUsedDeviceAddress returns an object array whose element 1 must be a list of
            // (device name, count) tuples; any other shape throws InvalidCastException.
            foreach (var deviceInfo in (System.Collections.Generic.List<System.Tuple<string, int>>)((object[])mqttTable.GetUsedDeviceAddress())[1])
            {
                var deviceStruct = new WindLDR.Globals.DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(deviceInfo.Item1, ref deviceStruct);

                var readDeviceInfo = new READ_DEVICE_INFO(false);

                readDeviceInfo.m_byDeviceID = deviceStruct.DeviceID;
                readDeviceInfo.m_byPortNo = deviceStruct.PortNo;
                readDeviceInfo.m_byBit = deviceStruct.Bit;
                readDeviceInfo.m_uiAddress = deviceStruct.Address;

                // Item2 sets how many devices are added, starting at that address.
                MQTTReadTable.AddDevice(deviceStruct, readDeviceInfo, true, (uint)deviceInfo.Item2, false, false);
            }
        }
    }
}
