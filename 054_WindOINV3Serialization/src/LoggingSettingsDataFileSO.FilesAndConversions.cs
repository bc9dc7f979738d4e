/*
 * Reads and writes the project's log-settings file and the separate alarm-log-settings file, and
 * converts between the enum values held in memory and the bytes stored in those files. Each save
 * method follows the same order: first copy the source settings into this object's fields, then
 * clear the target file's attributes, then create or truncate the file and write it. The project
 * read method works the other way: it opens and parses the file first and then pushes the parsed
 * fields into the project through GetData. The alarm-log parser reads a long fixed sequence of
 * fields, and that sequence must match the byte layout the saving side writes. The paired Get*
 * helpers map each enum to a byte and back, and the word and byte helpers split integers.
 */
using System;
using System.IO;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization
{
    #region Log Settings

    public partial class LoggingSettingsDataFileSO
    {
        #region alarmLogStruct
        /// <summary>
        /// Every read advances the reader, so the fields must be consumed in exactly this order. If
        /// a field is added, removed or moved here without the same change on the writing side,
        /// every field after it is misread.
        /// </summary>
        private void ReadAlarmLogSettingsData(BinaryReaderEx l_binaryReader)
        {
            this.alarmConfgRange1Struct.BlockNoOfAlarmLog = l_binaryReader.ReadByte();
            this.alarmConfgRange1Struct.StorageMethodOrAlarmScreen = l_binaryReader.ReadByte();
            this.alarmConfgRange1Struct.PopupScreenNo = l_binaryReader.ReadInt16();
            this.alarmConfgRange1Struct.CordinateX = l_binaryReader.ReadInt16();
            this.alarmConfgRange1Struct.CordinateY = l_binaryReader.ReadInt16();
            this.alarmConfgRange1Struct.TextBrowserSetting = l_binaryReader.ReadByte();
            this.alarmConfgRange1Struct.BlinkBacklight = l_binaryReader.ReadByte();
            this.alarmConfgRange1Struct.MonitoringPeriod = l_binaryReader.ReadInt16();
            // Four device records follow the first configuration range: logging status, erase
            // trigger, accumulated-alarm monitor and alarm status, in that order.
            ReadDeviceData(l_binaryReader, ref loggingStatusDeviceStruct);
            ReadDeviceData(l_binaryReader, ref eraceTriggerDeviceStruct);
            ReadDeviceData(l_binaryReader, ref monitorAccumulatedAlarmStruct);
            ReadDeviceData(l_binaryReader, ref alarmStatusDeviceStruct);
            this.alarmConfgRange2Struct.BuzzerOption = l_binaryReader.ReadByte();
            this.alarmConfgRange2Struct.HistMode2 = l_binaryReader.ReadByte();
            this.alarmConfgRange2Struct.RefScreenType = l_binaryReader.ReadByte();
            this.alarmConfgRange2Struct.CurrentMode = l_binaryReader.ReadByte();
            this.alarmConfgRange2Struct.BuzzerFlashing = l_binaryReader.ReadByte();
            this.alarmConfgRange2Struct.BuzzerFlashingLevel = l_binaryReader.ReadByte();

            // The reserved bytes are kept in the struct, so Dummy must already be allocated with
            // its on-disk length.
            for (int i = 0; i < this.alarmConfgRange2Struct.Dummy.Length; i++)
            {
                this.alarmConfgRange2Struct.Dummy[i] = l_binaryReader.ReadByte();
            }
            // The print-output block uses the same layout as the CF-output block read further
            // down, so both go through ReadPrintCFOutputDataStructure.
            this.alarmConfgRangePrintOut = this.ReadPrintCFOutputDataStructure(l_binaryReader);
            // The four print device fields are reset to their defaults before ReadDeviceData fills
            // them by reference.
            this.printingTriggerDeviceStruct = (default(DEVICE_STRUCT));
            printingRealTimeTriggerDeviceStruct = default(DEVICE_STRUCT);
            this.printingAddDataToFileBatchDeviceStruct = (default(DEVICE_STRUCT));
            this.printingAddDataToFileRealTimeDeviceStruct = (default(DEVICE_STRUCT));
            ReadDeviceData(l_binaryReader, ref printingTriggerDeviceStruct);
            ReadDeviceData(l_binaryReader, ref printingRealTimeTriggerDeviceStruct);
            ReadDeviceData(l_binaryReader, ref printingAddDataToFileBatchDeviceStruct);
            ReadDeviceData(l_binaryReader, ref printingAddDataToFileRealTimeDeviceStruct);

            this.printingAlarmConfgRange.UseFileNameDeviceBatchFlag = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.AddDateTimeSettingBatch = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.dummy[0] = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.dummy[1] = l_binaryReader.ReadByte();
            ReadDeviceData(l_binaryReader, ref printingAlarmConfgRange.FileNameDeviceBatch);

            this.printingAlarmConfgRange.UseFileNameDeviceRealTimeFlag = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.AddDateTimeSettingRealTime = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.dummy1[0] = l_binaryReader.ReadByte();
            this.printingAlarmConfgRange.dummy1[1] = l_binaryReader.ReadByte();
            // A scratch device receives two records whose values are thrown away. The second read
            // overwrites the first, and the only effect is to move the reader past those bytes.
            var printdevice = new DEVICE_STRUCT(false);
            ReadDeviceData(l_binaryReader, ref printdevice);
            ReadDeviceData(l_binaryReader, ref printdevice);
            ReadDeviceData(l_binaryReader, ref printingAlarmConfgRange.FileNameDeviceRealTime);
            // Only the CF-output sizes further down decide whether a file name string follows;
            // these print sizes are stored but never gate a read.
            this.alarmConfgRange4ForPrint.BatchFileSize = l_binaryReader.ReadInt16();
            this.alarmConfgRange4ForPrint.RealTimeFileSize = l_binaryReader.ReadInt16();

            this.alarmConfgRangeCFOut = this.ReadPrintCFOutputDataStructure(l_binaryReader);
            ReadDeviceData(l_binaryReader, ref cFOutputTriggerDeviceStruct);
            ReadDeviceData(l_binaryReader, ref realTimeTriggerDeviceStruct);
            ReadDeviceData(l_binaryReader, ref cFAddFileNameDeviceBatch);
            ReadDeviceData(l_binaryReader, ref cFAddFileNameDeviceRealTime);

            this.alarmConfgRange1.UseFileNameDeviceBatchFlag = l_binaryReader.ReadByte();
            this.alarmConfgRange1.AddDateTimeSettingBatch = l_binaryReader.ReadByte();
            this.alarmConfgRange1.dummy[0] = l_binaryReader.ReadByte();
            this.alarmConfgRange1.dummy[1] = l_binaryReader.ReadByte();
            ReadDeviceData(l_binaryReader, ref alarmConfgRange1.FileNameDeviceBatch);

            this.alarmConfgRange1.UseFileNameDeviceRealTimeFlag = l_binaryReader.ReadByte();
            this.alarmConfgRange1.AddDateTimeSettingRealTime = l_binaryReader.ReadByte();
            this.alarmConfgRange1.dummy1[0] = l_binaryReader.ReadByte();
            this.alarmConfgRange1.dummy1[1] = l_binaryReader.ReadByte();
            // The same scratch device is reused here to skip two more records in the CF-output
            // section.
            ReadDeviceData(l_binaryReader, ref printdevice);
            ReadDeviceData(l_binaryReader, ref printdevice);
            ReadDeviceData(l_binaryReader, ref alarmConfgRange1.FileNameDeviceRealTime);
            this.alarmConfgRange4ForCFOut.BatchFileSize = l_binaryReader.ReadInt16();
            this.alarmConfgRange4ForCFOut.RealTimeFileSize = l_binaryReader.ReadInt16();

            // A name string is present only when its size field is nonzero. When the size is zero
            // nothing is read, and the name field keeps whatever value it already had.
            if (this.alarmConfgRange4ForCFOut.BatchFileSize != 0)
            {
                this.alarmConfgRange4ForCFOut.BatchFileName = l_binaryReader.ReadString();
            }
            if (this.alarmConfgRange4ForCFOut.RealTimeFileSize != 0)
            {
                this.alarmConfgRange4ForCFOut.RealTimeFileName = l_binaryReader.ReadString();
            }

            // The lists are padded before indexed assignment: 128 alarm slots, 2048 source
            // addresses (128 blocks × 16) and 2048 message entries. Add appends, so the indexes
            // below address only the first entries of each list.
            for (int i = 0; i < 128; i++)
            {
                this.alarmDataStruct.Add(default(ALARMDATA_STRUCT));
            }
            for (int i = 0; i < 2048; i++)
            {
                this.sourceAddressArray.Add(default(DEVICE_STRUCT));
            }
            for (int i = 0; i < 2048; i++)
            {
                this.messageDataStructArray.Add(default(MESSAGEDATA_STRUCT));
            }

            // BlockNoOfAlarmLog comes from a single byte. The indexes stay inside the padded lists
            // only while it is at most 128.
            for (int j = 0; j < this.alarmConfgRange1Struct.BlockNoOfAlarmLog; j++)
            {
                ALARMDATA_STRUCT key = new ALARMDATA_STRUCT(false);
                key.Enable = l_binaryReader.ReadInt16();
                key.State = l_binaryReader.ReadInt16();
                key.RegisterLogData = l_binaryReader.ReadByte();
                key.Dummy = l_binaryReader.ReadByte();
                key.Lock = l_binaryReader.ReadInt16();
                for (int level = 0; level < key.Level.Length; level++)
                {
                    key.Level[level] = l_binaryReader.ReadByte();
                }
                // Bit 6 of StorageMethodOrAlarmScreen chooses the source-address layout. When it
                // is set, each block stores 16 addresses; for block 2 they land at indexes 32 to
                // 47. When it is clear, only one address is stored, at j*16 (index 32 for block
                // 2), and the other 15 slots keep their default values.
                if (BitOperations.GetBitAtPosition(this.alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6))
                {
                    for (int s = 0; s < 16; s++)
                    {
                        DEVICE_STRUCT structSourceAddr = new DEVICE_STRUCT(false);
                        ReadDeviceData(l_binaryReader, ref structSourceAddr);
                        this.sourceAddressArray[j * 16 + s] = structSourceAddr;
                    }

                }
                else
                {
                    DEVICE_STRUCT structSourceAddr = new DEVICE_STRUCT(false);
                    ReadDeviceData(l_binaryReader, ref structSourceAddr);
                    this.sourceAddressArray[j * 16] = structSourceAddr;

                }

                this.alarmDataStruct[j] = key;
            }
            // Message entries are read for all 16 slots of every block, whatever bit 6 says. For
            // example, 3 blocks give 48 entries of two Int16 values each.
            for (int j = 0; j < this.alarmConfgRange1Struct.BlockNoOfAlarmLog * 16; j++)
            {
                MESSAGEDATA_STRUCT unionMessageNo = new MESSAGEDATA_STRUCT(false);
                unionMessageNo.MessageNo = l_binaryReader.ReadInt16();
                unionMessageNo.DetailNo = l_binaryReader.ReadInt16();
                this.messageDataStructArray[j] = unionMessageNo;
            }

        }

        /// <summary>
        /// Virtual, so a derived class can change how this block is parsed. The reserved bytes are
        /// read and discarded rather than stored, and their count comes from Dummy.Length of the
        /// freshly constructed struct.
        /// </summary>
        protected virtual ALARMCONFIGURERANGE3_STRUCT ReadPrintCFOutputDataStructure(BinaryReaderEx binaryReader)
        {
            ALARMCONFIGURERANGE3_STRUCT getPrintCFOutputRecipeInstructStruct = new ALARMCONFIGURERANGE3_STRUCT(true);
            getPrintCFOutputRecipeInstructStruct.Size = binaryReader.ReadUInt32();
            getPrintCFOutputRecipeInstructStruct.Outputform = binaryReader.ReadByte();
            getPrintCFOutputRecipeInstructStruct.Additiontrigger = binaryReader.ReadByte();
            getPrintCFOutputRecipeInstructStruct.Addtionaltrigger2 = binaryReader.ReadByte();
            for (int i = 0; i < getPrintCFOutputRecipeInstructStruct.Dummy.Length; i++)
            {
                binaryReader.ReadByte();
            }
            getPrintCFOutputRecipeInstructStruct.PrintItem = binaryReader.ReadByte();
            getPrintCFOutputRecipeInstructStruct.PrintOption = binaryReader.ReadByte();
            getPrintCFOutputRecipeInstructStruct.LimitationOfFileNumberBatch = binaryReader.ReadShort();
            getPrintCFOutputRecipeInstructStruct.LimitaionOfFileNumberRealTime = binaryReader.ReadShort();
            return getPrintCFOutputRecipeInstructStruct;
        }

        #endregion
        /// <summary>
        /// Characters outside ASCII cannot be encoded and are replaced with '?', one byte for each
        /// character.
        /// </summary>
        private static byte[] ConvertStringToByteArray(string sVal)
        {
            return System.Text.Encoding.ASCII.GetBytes(sVal);
        }

        #region Logging Settings
        /// <summary>
        /// SetData and GetValueofHashCode run before the file is opened, so the data is prepared
        /// even if opening then fails. An empty temporaryFolderPath falls back to the serialization
        /// manager's temporary folder. The file path is the folder, then projectName, then a dot
        /// and the configured extension.
        /// </summary>
        public void SaveLogSettingDataFileSO(ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            this.channelDataSettingCDC = projectCDC.ChannelDataSettingCDC;
            OperationLogDataCDC operationLogDataCDC = projectCDC.OperationLogDataCDC;
            SetData(projectCDC, projectName);
            GetValueofHashCode();
            FileStream l_LogSettingDataFileStream = null;
            string folderPath = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                folderPath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                folderPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }
            string l_sSETFileExtn = ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn();
            string l_sLogSettingDataFilePath = folderPath + projectName + "." + l_sSETFileExtn;
            // The attributes are set to Normal so that opening the file for writing does not fail
            // when an existing copy is read-only.
            if (File.Exists(l_sLogSettingDataFilePath))
            {
                FileInfo f = new FileInfo(l_sLogSettingDataFilePath);
                f.Attributes = FileAttributes.Normal;
            }
            // Create truncates an existing file, so no bytes from earlier content remain after
            // the written content.
            l_LogSettingDataFileStream = File.Open(l_sLogSettingDataFilePath, FileMode.Create, FileAccess.Write);
            // The finally block closes the stream even when SaveData throws.
            try
            {
                SaveData(l_LogSettingDataFileStream);
            }
            finally
            {
                l_LogSettingDataFileStream.Close();
            }
        }

        /// <summary>
        /// The alarm-log file is a 4-byte header followed by the settings body.
        /// SetAlarmLogSettingsData runs first so the fields hold the current settings before
        /// anything is written.
        /// </summary>
        public void SaveAlarmLogSettingDataFileSO(AlarmLogSettingsCDC alarmLogSettingsCDC, string alarmLogSettingsFilePath)
        {
            SetAlarmLogSettingsData(alarmLogSettingsCDC);
            if (File.Exists(alarmLogSettingsFilePath))
            {
                FileInfo f = new FileInfo(alarmLogSettingsFilePath);
                f.Attributes = FileAttributes.Normal;
            }
            FileStream lALSWriteStream = File.Open(alarmLogSettingsFilePath, FileMode.Create, FileAccess.Write);

            BinaryWriterEx bwALSWriter = null;
            try
            {
                bwALSWriter = new BinaryWriterEx(lALSWriteStream);
                bwALSWriter.Flush();
                // The first three header bytes are always 0, 0 and 6. The fourth comes from the
                // installed version, read from NV4.INI through the configuration database.
                bwALSWriter.WriteByte(0);
                //Write file version 
                bwALSWriter.WriteByte(0);
                bwALSWriter.WriteByte(6);
                string version = Convert.ToString(ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty));
                bwALSWriter.WriteByte(Get4thByteOfALSFileVersion(version));
                SaveAlarmLogSettingsData(bwALSWriter);
            }
            finally
            {
                // The writer is null only if its constructor threw; in that case only the stream
                // is closed.
                if (bwALSWriter != null)
                {
                    bwALSWriter.Close();
                }
                lALSWriteStream.Close();
            }
        }

        /// <summary>
        /// Compares the installed version with "1.11.0" and returns 1 when the comparison result is
        /// IsLess, IsBigger or IsOnlyCCDifferent; any other result gives 0. The same comparison may
        /// be evaluated up to three times.
        /// </summary>
        private byte Get4thByteOfALSFileVersion(string currentVersion)
        {
            byte fourthByte = 0;
            if (Helper.CompareVersion(currentVersion, "1.11.0") == WNVManagerConstants.VersionCompareResult.IsLess || Helper.CompareVersion(currentVersion, "1.11.0") == WNVManagerConstants.VersionCompareResult.IsBigger || Helper.CompareVersion(currentVersion, "1.11.0") == WNVManagerConstants.VersionCompareResult.IsOnlyCCDifferent)
            {
                fourthByte = 1;
            }
            return fourthByte;
        }

        /// <summary>
        /// The file is always taken from the serialization manager's temporary folder, and any
        /// rename check runs before the path is built. FileMode.Open throws if the file is missing.
        /// GetData runs only after the file has been parsed and closed, so it is skipped if reading
        /// throws.
        /// </summary>
        public void ReadLogSettingDataFileSO(ProjectCDC projectCDC, string projectName)
        {
            FileStream l_LogSettingDataFileStream = null;
            string l_sTempPrgFolderPath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            {
                string l_sSETFileExtn = ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn();
                SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, l_sTempPrgFolderPath, "." + l_sSETFileExtn);
                string l_sLogSettingDataFilePath = l_sTempPrgFolderPath + projectName + "." + l_sSETFileExtn;
                if (File.Exists(l_sLogSettingDataFilePath))
                {
                    // Setting the attributes to Normal on read also leaves the file writable for a
                    // later save.
                    FileInfo f = new FileInfo(l_sLogSettingDataFilePath);
                    f.Attributes = FileAttributes.Normal;
                }
                l_LogSettingDataFileStream = File.Open(l_sLogSettingDataFilePath, FileMode.Open, FileAccess.Read);
                try
                {
                    ReadData(l_LogSettingDataFileStream);
                }
                finally
                {
                    l_LogSettingDataFileStream.Close();
                }
            }
            GetData(projectCDC);
        }

        /// <summary>
        /// The caller supplies an open stream and a reader positioned at the start of the settings
        /// body, which is after the four header bytes written by SaveAlarmLogSettingDataFileSO. The
        /// stream is closed here only once parsing succeeds; isBlankDeviceExisted is passed on to
        /// GetAlarmLogSettingsData.
        /// </summary>
        public void ReadAlarmLogSettingDataFileSO(AlarmLogSettingsCDC alarmLogSettingsCDC, FileStream filestream, BinaryReaderEx binaryReader, ref bool isBlankDeviceExisted)
        {
            this.ReadAlarmLogSettingsData(binaryReader);
            filestream.Close();
            GetAlarmLogSettingsData(alarmLogSettingsCDC, ref isBlankDeviceExisted);
        }


        /// <summary>
        /// Maps enable to 1, disable to 0 and forbid to 2. Any other value falls through and gives
        /// 0, the same byte as disable.
        /// </summary>
        public byte GetDeviceLogging(eEnableStatus _eEnableStatus)
        {
            byte l_byEnableStatus = 0;
            switch (_eEnableStatus)
            {
                case eEnableStatus.E_ENABLE:
                    l_byEnableStatus = 1;
                    break;
                case eEnableStatus.E_DISABLE:
                    l_byEnableStatus = 0;
                    break;
                case eEnableStatus.Forbid:
                    l_byEnableStatus = 2;
                    break;
            }
            return l_byEnableStatus;
        }

        /// <summary>
        /// The reverse mapping. Bytes other than 0, 1 and 2 produce the value cast from -1, which
        /// callers can compare against.
        /// </summary>
        private eEnableStatus GetDeviceLogging(byte _EnableStatus)
        {
            eEnableStatus l_oEnableStatus = (eEnableStatus)(-1);
            switch (_EnableStatus)
            {
                case 0x01:
                    l_oEnableStatus = eEnableStatus.E_ENABLE;
                    break;
                case 0x00:
                    l_oEnableStatus = eEnableStatus.E_DISABLE;
                    break;
                case 0x02:
                    l_oEnableStatus = eEnableStatus.Forbid;
                    break;
            }
            return l_oEnableStatus;
        }

        /// <summary>
        /// Bytes 1, 2 and 3 map to the three starting points. Any other byte, including 0, gives
        /// the value cast from -1.
        /// </summary>
        private eCopyStartingPoint GetCopyStartingPointState(byte a_byCopyStartingPointMode)
        {
            eCopyStartingPoint l_CopyStartingPointState = (eCopyStartingPoint)(-1);
            switch (a_byCopyStartingPointMode)
            {
                case 0x01:
                    l_CopyStartingPointState = eCopyStartingPoint.NextPoint;
                    break;
                case 0x02:
                    l_CopyStartingPointState = eCopyStartingPoint.PointToBeAllocatedAfterCurrentTime;
                    break;
                case 0x03:
                    l_CopyStartingPointState = eCopyStartingPoint.PointToBeAllocatedEvery10Minute;
                    break;
            }
            return l_CopyStartingPointState;
        }

        /// <summary>
        /// An unknown starting point is written as 0, and the byte reader above turns 0 back into
        /// the value cast from -1.
        /// </summary>
        private byte GetCopyStartingPointState(eCopyStartingPoint _copyStartingPointMode)
        {
            byte l_byCopyStartingPointMode = 0;
            switch (_copyStartingPointMode)
            {
                case eCopyStartingPoint.NextPoint:
                    l_byCopyStartingPointMode = 0x01;
                    break;
                case eCopyStartingPoint.PointToBeAllocatedAfterCurrentTime:
                    l_byCopyStartingPointMode = 0x02;
                    break;
                case eCopyStartingPoint.PointToBeAllocatedEvery10Minute:
                    l_byCopyStartingPointMode = 0x03;
                    break;
            }
            return l_byCopyStartingPointMode;
        }


        /// <summary>
        /// Bits 0 to 3 encode the type, and bit 4 is set for hex display. For example, UBIN16(W)
        /// gives 0x02, or 0x12 when shown as hex.
        /// </summary>
        private byte GetDataType(eDataType a_eDataType, eDisplayType a_eDisplayType)
        {
            byte l_DataType = 0;
            switch (a_eDataType)
            {
                // Bits 1 set gives 0x02. Bits 4 to 7 stay clear because l_DataType starts at 0,
                // and bit 4 is decided later by the display type.
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, false);
                    }
                    break;
                // Bits 0 and 1 give 0x03.
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, false);
                    }
                    break;
                // Bit 0 alone gives 0x01.
                case eDataType.E_DT_BCD4:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, false);
                    }
                    break;
                // Bits 1 and 3 give 0x0A.
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, true);
                    }
                    break;
                // Bits 0, 1 and 3 give 0x0B.
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, true);
                    }
                    break;
                // Bits 0 and 3 give 0x09.
                case eDataType.E_DT_BCD8:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, true);
                    }
                    break;
                // Bits 0, 2 and 3 give 1 + 4 + 8 = 0x0D.
                case eDataType.E_DT_FLOAT32:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, true);
                    }
                    break;
                // Only bit 7 is set, giving 0x80.
                case eDataType.E_DT_STRING:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 4, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 5, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 6, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 7, true);
                    }
                    break;
                // Bits 1 and 6 give 2 + 64 = 0x42.
                case eDataType.POINTER:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 0, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 1, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 2, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 3, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 4, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 5, false);
                        BitOperations.SetBitAtPosition(ref l_DataType, 6, true);
                        BitOperations.SetBitAtPosition(ref l_DataType, 7, false);
                    }
                    break;
            }
            // A data type not listed above is still 0 at this point, so it comes out as 0x00, or
            // 0x10 with hex display.
            switch (a_eDisplayType)
            {
                case eDisplayType.NORMAL:
                    {
                        // For String, bit 4 is left as set above, so NORMAL display does not change
                        // 0x80.
                        if (a_eDataType != eDataType.E_DT_STRING)
                            BitOperations.SetBitAtPosition(ref l_DataType, 4, false);
                    }
                    break;
                // Hex display sets bit 4 for every type, String included. For example, String
                // becomes 0x90 and signed BIN16 becomes 0x13.
                case eDisplayType.E_HEX_DISPLAY:
                    {
                        BitOperations.SetBitAtPosition(ref l_DataType, 4, true);
                    }
                    break;
            }
            return l_DataType;
        }

        /// <summary>
        /// Decodes only the exact byte values listed below, so the encoding above round-trips for
        /// every type in normal display.
        /// </summary>
        public eDataType GetDataType(byte a_byDataType)
        {
            eDataType l_DataType = (eDataType)(-1);
            // Only UBIN16(W) and UBIN32(D) accept the hex-display bit (0x12, 0x1A). Hex
            // forms of the other types decode to -1.
            switch (a_byDataType)
            {
                case 0x02:
                case 0x12:
                    l_DataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 0x03:
                    l_DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 0x0A:
                case 0x1A:
                    l_DataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 0x0B:
                    l_DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 0x01:
                    l_DataType = eDataType.E_DT_BCD4;
                    break;
                case 0x09:
                    l_DataType = eDataType.E_DT_BCD8;
                    break;
                case 0x0D:
                    l_DataType = eDataType.E_DT_FLOAT32;
                    break;
                case 0x80:
                    l_DataType = eDataType.E_DT_STRING;
                    break;
                case 0x42:
                    l_DataType = eDataType.POINTER;
                    break;
                default:
                    l_DataType = (eDataType)(-1);
                    break;
            }
            return l_DataType;
        }


        /// <summary>
        /// Each symbol maps to its ASCII character byte; an unlisted symbol gives 0.
        /// </summary>
        private byte GetFloatingCharacterFromSymbol(eFloatingSymbol eFloatingSymbol)
        {
            byte floatingChar = 0;
            switch (eFloatingSymbol)
            {
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    floatingChar = (byte)'.';
                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    floatingChar = (byte)':';
                    break;
                case eFloatingSymbol.SemiColon:
                    floatingChar = (byte)';';
                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    floatingChar = (byte)',';
                    break;
                case eFloatingSymbol.SLASH:
                    floatingChar = (byte)'/';
                    break;
            }
            return floatingChar;
        }

        /// <summary>
        /// Unknown bytes fall back to the period symbol. The '-' case is listed explicitly but
        /// leaves that same default.
        /// </summary>
        private eFloatingSymbol GetSymbolFromFloatingCharacter(byte floatingChar)
        {
            eFloatingSymbol l_eFloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
            switch (floatingChar)
            {
                case (byte)'.':
                    l_eFloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
                    break;
                case (byte)':':
                    l_eFloatingSymbol = eFloatingSymbol.E_COLON_SYMBOL;
                    break;
                case (byte)';':
                    l_eFloatingSymbol = eFloatingSymbol.SemiColon;
                    break;
                case (byte)',':
                    l_eFloatingSymbol = eFloatingSymbol.E_COMMA_SYMBOL;
                    break;
                case (byte)'/':
                    l_eFloatingSymbol = eFloatingSymbol.SLASH;
                    break;
                case (byte)'-':
                    break;
            }
            return l_eFloatingSymbol;
        }

        /// <summary>
        /// Keeps the lower 16 bits, so 0x12345678 gives 0x5678.
        /// </summary>
        static public ushort LoWord(uint nValue)
        {
            return (ushort)(nValue & 0x0000FFFF);
        }
        /// <summary>
        /// Shifts the upper 16 bits down, so 0x12345678 gives 0x1234.
        /// </summary>
        static public ushort HiWord(uint nValue)
        {
            return (ushort)(nValue >> 16);
        }
        /// <summary>
        /// Keeps the lower 8 bits, so 0x1234 gives 0x34.
        /// </summary>
        static public byte LoByte(ushort nValue)
        {
            return (byte)(nValue & 0xFF);
        }
        /// <summary>
        /// Shifts the upper 8 bits down, so 0x1234 gives 0x12.
        /// </summary>
        static public byte HiByte(ushort nValue)
        {
            return (byte)(nValue >> 8);
        }
        #endregion
    }
    #endregion
}
