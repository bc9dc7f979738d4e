/*
 * Serializes a set of logging and alarm settings into a binary layout, writing every field in a
 * fixed order so a reader must consume them in the same order. SaveData writes a SHA-256 hash
 * first, then five pointer values, the capacity block, the alarm, logging and operation data and
 * the maintenance settings, and then closes the stream. GetValueofHashCode builds that hash by
 * writing the capacity block and the alarm, logging and operation data into memory, so it must run
 * before SaveData. Every device structure is written or read through SerializationManager.Default,
 * so all of them share one encoding.
 */
using System;
using System.IO;
using System.Text;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using System.Security.Cryptography;

namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        /// <summary>
        /// Emits the alarm log settings as consecutive fixed-layout blocks: configuration ranges 1
        /// and 2, a print-out range, a CF output range, then one record per alarm block and sixteen
        /// message entries per block. There are no markers between blocks, so adding, removing or
        /// reordering a write shifts every later field for the reader.
        /// </summary>
        private void SaveAlarmLogSettingsData(BinaryWriterEx bw)
        {
            //ALARMCONFIGURERANGE1_STRUCT
            bw.Write(alarmConfgRange1Struct.BlockNoOfAlarmLog);
            bw.Write(alarmConfgRange1Struct.StorageMethodOrAlarmScreen);
            bw.WriteShort(alarmConfgRange1Struct.PopupScreenNo);
            bw.WriteShort(alarmConfgRange1Struct.CordinateX);
            bw.WriteShort(alarmConfgRange1Struct.CordinateY);
            bw.Write(alarmConfgRange1Struct.TextBrowserSetting);
            bw.Write(alarmConfgRange1Struct.BlinkBacklight);
            bw.WriteShort(alarmConfgRange1Struct.MonitoringPeriod);
            // These four device structures sit between configuration range 1 and range 2, and
            // their order is part of the layout.
            WriteDeviceData(bw, loggingStatusDeviceStruct);
            WriteDeviceData(bw, eraceTriggerDeviceStruct);
            WriteDeviceData(bw, monitorAccumulatedAlarmStruct);
            WriteDeviceData(bw, alarmStatusDeviceStruct);
            //ALARMCONFIGURERANGE2_STRUCT
            bw.Write(alarmConfgRange2Struct.BuzzerOption);
            bw.Write(alarmConfgRange2Struct.HistMode2);
            bw.Write(alarmConfgRange2Struct.RefScreenType);
            bw.Write(alarmConfgRange2Struct.CurrentMode);
            bw.Write(alarmConfgRange2Struct.BuzzerFlashing);
            bw.Write(alarmConfgRange2Struct.BuzzerFlashingLevel);
            // The padding is written element by element, so its length comes from the Dummy array
            // itself; changing that array's size changes the record size.
            for (int j = 0; j < alarmConfgRange2Struct.Dummy.Length; j++)
            {
                bw.Write(alarmConfgRange2Struct.Dummy[j]);
            }
            //ALARMCONFIGURERANGE3_STRUCT for printing
            bw.WriteUInt(alarmConfgRangePrintOut.Size);
            bw.WriteByte(alarmConfgRangePrintOut.Outputform);//Outputform
            bw.WriteByte(alarmConfgRangePrintOut.Additiontrigger);//Additiontrigger
            bw.Write(alarmConfgRangePrintOut.Addtionaltrigger2);
            for (int j = 0; j < alarmConfgRangePrintOut.Dummy.Length; j++)
            {
                bw.Write(alarmConfgRangePrintOut.Dummy[j]);
            }
            bw.WriteByte(alarmConfgRangePrintOut.PrintItem);
            bw.WriteByte(alarmConfgRangePrintOut.PrintOption);
            bw.WriteShort(alarmConfgRangePrintOut.LimitationOfFileNumberBatch);
            bw.WriteShort(alarmConfgRangePrintOut.LimitaionOfFileNumberRealTime);
            WriteDeviceData(bw, printingTriggerDeviceStruct);
            // The three printing trigger fields are replaced with fresh DEVICE_STRUCT(false)
            // values before being written. The file therefore always holds defaults here, and the
            // object's previous values in these fields are discarded.
            printingRealTimeTriggerDeviceStruct = new DEVICE_STRUCT(false);
            WriteDeviceData(bw, printingRealTimeTriggerDeviceStruct);
            printingAddDataToFileBatchDeviceStruct = new DEVICE_STRUCT(false);
            WriteDeviceData(bw, printingAddDataToFileBatchDeviceStruct);
            printingAddDataToFileRealTimeDeviceStruct = new DEVICE_STRUCT(false);
            WriteDeviceData(bw, printingAddDataToFileRealTimeDeviceStruct);

            //set default values to file names
            bw.Write(printingAlarmConfgRange.UseFileNameDeviceBatchFlag);
            bw.Write(printingAlarmConfgRange.AddDateTimeSettingBatch);
            bw.Write(printingAlarmConfgRange.dummy[0]);
            bw.Write(printingAlarmConfgRange.dummy[1]);
            // The batch file-name device is also reset to a default before writing. Two further
            // default device structures follow the real-time flags without any backing field.
            printingAlarmConfgRange.FileNameDeviceBatch = new DEVICE_STRUCT(false);
            WriteDeviceData(bw, printingAlarmConfgRange.FileNameDeviceBatch);
            bw.Write(printingAlarmConfgRange.UseFileNameDeviceRealTimeFlag);
            bw.Write(printingAlarmConfgRange.AddDateTimeSettingRealTime);
            bw.Write(printingAlarmConfgRange.dummy1[0]);
            bw.Write(printingAlarmConfgRange.dummy1[1]);
            WriteDeviceData(bw, new DEVICE_STRUCT(false));
            WriteDeviceData(bw, new DEVICE_STRUCT(false));
            printingAlarmConfgRange.FileNameDeviceRealTime = new DEVICE_STRUCT(false);
            WriteDeviceData(bw, printingAlarmConfgRange.FileNameDeviceRealTime);
            bw.WriteShort(alarmConfgRange4ForPrint.BatchFileSize);
            bw.WriteShort(alarmConfgRange4ForPrint.RealTimeFileSize);
            //ALARMCONFIGURERANGE3_STRUCT for CF output
            bw.WriteUInt(alarmConfgRangeCFOut.Size);
            // Unlike the print-out range, this range uses plain Write calls, so each field's width
            // follows its declared type through overload resolution rather than an explicit
            // WriteByte or WriteShort.
            bw.Write(alarmConfgRangeCFOut.Outputform);//Outputform
            bw.Write(alarmConfgRangeCFOut.Additiontrigger);//Additiontrigger
            bw.Write(alarmConfgRangeCFOut.Addtionaltrigger2);
            for (int j = 0; j < alarmConfgRangeCFOut.Dummy.Length; j++)
            {
                bw.Write(alarmConfgRangeCFOut.Dummy[j]);
            }
            bw.Write(alarmConfgRangeCFOut.PrintItem);
            bw.Write(alarmConfgRangeCFOut.PrintOption);
            bw.Write(alarmConfgRangeCFOut.LimitationOfFileNumberBatch);
            bw.Write(alarmConfgRangeCFOut.LimitaionOfFileNumberRealTime);

            WriteDeviceData(bw, cFOutputTriggerDeviceStruct);
            WriteDeviceData(bw, realTimeTriggerDeviceStruct);
            WriteDeviceData(bw, cFAddFileNameDeviceBatch);
            WriteDeviceData(bw, cFAddFileNameDeviceRealTime);

            // The CF block writes the stored file-name devices from alarmConfgRange1 as they are,
            // without resetting them as the print-out block does.
            bw.Write(alarmConfgRange1.UseFileNameDeviceBatchFlag);
            bw.Write(alarmConfgRange1.AddDateTimeSettingBatch);
            bw.Write(alarmConfgRange1.dummy[0]);
            bw.Write(alarmConfgRange1.dummy[1]);
            WriteDeviceData(bw, alarmConfgRange1.FileNameDeviceBatch);
            bw.Write(alarmConfgRange1.UseFileNameDeviceRealTimeFlag);
            bw.Write(alarmConfgRange1.AddDateTimeSettingRealTime);
            bw.Write(alarmConfgRange1.dummy1[0]);
            bw.Write(alarmConfgRange1.dummy1[1]);
            WriteDeviceData(bw, new DEVICE_STRUCT(false));
            WriteDeviceData(bw, new DEVICE_STRUCT(false));
            WriteDeviceData(bw, alarmConfgRange1.FileNameDeviceRealTime);
            bw.WriteShort(alarmConfgRange4ForCFOut.BatchFileSize);
            bw.WriteShort(alarmConfgRange4ForCFOut.RealTimeFileSize);
            // A file name is present only when its size is nonzero, so a reader must read the size
            // first to know whether the string follows. A size of zero leaves no string bytes at
            // all.
            if (alarmConfgRange4ForCFOut.BatchFileSize != 0)
            {
                bw.WriteString(alarmConfgRange4ForCFOut.BatchFileName);
            }
            if (alarmConfgRange4ForCFOut.RealTimeFileSize != 0)
            {
                bw.WriteString(alarmConfgRange4ForCFOut.RealTimeFileName);
            }
            //write alarmdata struct
            for (int i = 0; i < alarmConfgRange1Struct.BlockNoOfAlarmLog; i++)
            {
                // One record is written per alarm block, BlockNoOfAlarmLog in total;
                // alarmDataStruct must hold at least that many entries or indexing throws.
                bw.WriteShort(alarmDataStruct[i].Enable);
                bw.WriteShort(alarmDataStruct[i].State);
                bw.Write(alarmDataStruct[i].RegisterLogData);
                bw.Write(alarmDataStruct[i].Dummy);
                bw.WriteShort(alarmDataStruct[i].Lock);

                for (int j = 0; j < alarmDataStruct[i].Level.Length; j++)
                {
                    bw.WriteByte(alarmDataStruct[i].Level[j]);
                }

                // Bit 6 of StorageMethodOrAlarmScreen chooses the record shape: when set, all
                // sixteen source addresses of the block are written, otherwise only the first.
                // sourceAddressArray is laid out sixteen per block, so block 2, slot 3 is index
                // 2*16+3 = 35, and the array needs BlockNoOfAlarmLog*16 entries when the bit is
                // set.
                if (BitOperations.GetBitAtPosition((ushort)alarmConfgRange1Struct.StorageMethodOrAlarmScreen, BitNumber.Bit6))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        WriteDeviceData(bw, sourceAddressArray[(i * 16) + j]);

                    }
                }
                else
                {
                    WriteDeviceData(bw, sourceAddressArray[(i * 16) + 0]);

                }
            }
            //message data struct
            for (int i = 0; i < alarmConfgRange1Struct.BlockNoOfAlarmLog * 16; i++)
            {
                // Message entries are sixteen per block regardless of bit 6; with four blocks the
                // loop writes 64 pairs of MessageNo and DetailNo.
                bw.WriteShort(messageDataStructArray[i].MessageNo);
                bw.WriteShort(messageDataStructArray[i].DetailNo);
            }
        }
        /// <summary>
        /// Hashes the capacity block followed by the alarm, logging and operation data and stores
        /// the digest in hashCode. This is the same sequence SaveData writes after its pointers,
        /// except that the capacity Dummy field is not included.
        /// </summary>
        private void GetValueofHashCode()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriterEx bw = new BinaryWriterEx(ms))
                {
                    WriteCapacity(bw);
                    WriteAlarmLoggingOperationData(bw);
                    bw.Flush();
                    // The stream is rewound after flushing so ComputeHash reads from the start;
                    // without this it would hash nothing.
                    ms.Position = 0;
                    SHA256 sha256 = SHA256.Create();
                    hashCode = sha256.ComputeHash(ms);
                    // The global flag gates publishing. When it is clear, this call only sets it
                    // and leaves HashCodeForL2f unchanged, so the next call is the one that
                    // publishes. The stored hashCode is updated either way.
                    if (GlobalFunctions.IsNeedToRefreshHashForL2f)
                    {
                        SerializationManager.Default.HashCodeForL2f = hashCode;
                    }
                    else
                    {
                        GlobalFunctions.IsNeedToRefreshHashForL2f = true;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the whole settings file to the given stream and then closes the writer, which
        /// also closes filestream, so the caller cannot write to it afterwards. hashCode must
        /// already be set by GetValueofHashCode, because BinaryWriter.Write throws on a null array.
        /// </summary>
        public void SaveData(System.IO.FileStream filestream)
        {
            BinaryWriterEx l_binarywriter = new BinaryWriterEx(filestream);

            l_binarywriter.Flush();
            ((BinaryWriter)l_binarywriter).Write(hashCode);
            l_binarywriter.WriteUInt(loggingDataSettingsPointer);
            l_binarywriter.WriteUInt(loggingChannelDataSettingsPointer);
            l_binarywriter.WriteUInt(loggingOperationLogDataSettingPointer);
            l_binarywriter.WriteUInt(alarmDataPointer);
            l_binarywriter.WriteUInt(maintenanceDataPointer);
            // This capacity block matches the hashed sequence. The Dummy value written next falls
            // between it and the alarm data and is not part of the hash.
            WriteCapacity(l_binarywriter);
            l_binarywriter.WriteShort(capacityStruct.Dummy);
            WriteAlarmLoggingOperationData(l_binarywriter);

            //Write Maintenance Settings
            l_binarywriter.WriteShort(maintenanceConfigureStruct.NumberOfSettings);
            l_binarywriter.Write(maintenanceConfigureStruct.CurrentMode);
            l_binarywriter.Write(maintenanceConfigureStruct.Dummy);
            //maintenance settings data
            int MaintenanceTotal = maintenanceConfigureStruct.NumberOfSettings;

            // Writes one maintenance record per NumberOfSettings: a monitor device, then an
            // operating-time block and an operation-count block, each made of four flag bytes
            // followed by seven device structures. monitorDeviceStruct and both preventive
            // maintenance arrays need at least NumberOfSettings entries; a count of zero writes
            // only the header.
            for (int k = 0; k < MaintenanceTotal; k++)
            {
                WriteDeviceData(l_binarywriter, monitorDeviceStruct[k]);

                l_binarywriter.Write(preventiveMaintenanceForOperatingTime[k].m_bySettingFlag);
                l_binarywriter.Write(preventiveMaintenanceForOperatingTime[k].m_byOption);
                l_binarywriter.Write(preventiveMaintenanceForOperatingTime[k].m_byDataType);
                l_binarywriter.Write(preventiveMaintenanceForOperatingTime[k].m_byUseLevel);

                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperatingTime[k].m_CurrentValueDeviceStruct);

                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperatingTime[k].m_ReportDeviceLV1DeviceStruct);
                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperatingTime[k].m_ReportDeviceLV2DeviceStruct);
                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperatingTime[k].m_ReportDeviceLV3DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperatingTime[k].m_ThresholdValueOrDeviceLV1DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperatingTime[k].m_ThresholdValueOrDeviceLV2DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperatingTime[k].m_ThresholdValueOrDeviceLV3DeviceStruct);


                // The operation-count block mirrors the operating-time block field for field, so
                // any layout change must be applied to both.
                l_binarywriter.Write(preventiveMaintenanceForOperationCount[k].m_bySettingFlag);
                l_binarywriter.Write(preventiveMaintenanceForOperationCount[k].m_byOption);
                l_binarywriter.Write(preventiveMaintenanceForOperationCount[k].m_byDataType);
                l_binarywriter.Write(preventiveMaintenanceForOperationCount[k].m_byUseLevel);

                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperationCount[k].m_CurrentValueDeviceStruct);
                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperationCount[k].m_ReportDeviceLV1DeviceStruct);
                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperationCount[k].m_ReportDeviceLV2DeviceStruct);
                WriteDeviceData(l_binarywriter, preventiveMaintenanceForOperationCount[k].m_ReportDeviceLV3DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperationCount[k].m_ThresholdValueOrDeviceLV1DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperationCount[k].m_ThresholdValueOrDeviceLV2DeviceStruct);
                WriteDeviceData(l_binarywriter,
                                preventiveMaintenanceForOperationCount[k].m_ThresholdValueOrDeviceLV3DeviceStruct);
            }
            //close file         
            l_binarywriter.Close();
        }
        /// <summary>
        /// Writes the five capacity values in a fixed order. Both the hash and the saved file
        /// depend on this order, so changing it changes the hash as well as the layout.
        /// </summary>
        void WriteCapacity(BinaryWriterEx bw)
        {
            bw.WriteShort(capacityStruct.LKCapacity);
            bw.WriteShort(capacityStruct.LKRCapacity);
            bw.WriteShort(capacityStruct.AlarmCapacity);
            bw.WriteShort(capacityStruct.LoggingCapacity);
            bw.WriteShort(capacityStruct.OperationCapacity);
        }
        /// <summary>
        /// Reads a length-prefixed string and passes it through the ANSI code page numbered by
        /// GetACP. The string is encoded with that page, converted from it to the same page and
        /// decoded again, so characters the page cannot represent come back as the encoding's
        /// fallback replacement.
        /// </summary>
        string ReadDataLabelString(byte strDataSize, BinaryReaderEx l_binaryReader)
        {
            Encoding enc = System.Text.Encoding.GetEncoding(GetACP());
            return enc.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding(GetACP()), enc,
                                 System.Text.Encoding.GetEncoding(GetACP()).GetBytes(l_binaryReader.ReadString())));
        }
        /// <summary>
        /// Delegates to SerializationManager.Default so every device structure in this class is
        /// written in the manager's single layout.
        /// </summary>
        private void WriteDeviceData(BinaryWriterEx a_binaryWriter, DEVICE_STRUCT a_devicSstruct)
        {
            SerializationManager.Default.WriteDeviceData(a_binaryWriter, a_devicSstruct);
        }
        /// <summary>
        /// Replaces the caller's structure through ref with the one read by
        /// SerializationManager.Default, as the reading counterpart of WriteDeviceData.
        /// </summary>
        private void ReadDeviceData(BinaryReaderEx a_binaryReader, ref DEVICE_STRUCT a_devicSstruct)
        {
            a_devicSstruct = SerializationManager.Default.ReadDeviceData(a_binaryReader);
        }
    }
}
