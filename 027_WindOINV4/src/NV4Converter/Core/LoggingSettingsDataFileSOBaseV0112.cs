/*
 * Reads and writes the V0112 layout of a binary logging-settings file, extending the V0111 base
 * with V0112 structures for logging data, channel CF output, alarm and operation-log settings.
 * Each Write method emits its range field by field in a fixed order. The ReCalculate methods
 * compute the offsets those ranges embed by summing Marshal.SizeOf of structures and
 * GetStringSetSize of string sets in the same order the writers use.
 * ReCalculateLoggingDataPointers must run before ReCalculateAlarmDataPointers, because the latter
 * starts from loggingOperationLogDataSettingPointer and
 * headerStringSettingPointerForOperationLogData, which the former sets. The Read helpers mirror
 * the matching writers field for field, so a change to one side has to be made on the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Core;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;

namespace WindOINV4.NV4Converter.Core
{
    /// <summary>
    /// Most of the state written here lives in inherited fields; this class adds V0112 structures
    /// for the channel CF output, print/CF file data, buzzer, alarm channel and logging range, and
    /// overrides the matching writers to use them.
    /// </summary>
    public class LoggingSettingsDataFileSOBaseV0112 : LoggingSettingsDataFileSOBaseV0111
    {
        protected LOGGING_DATA_SETTING_RANGE_STRUCT_V0112 loggingDataRangeStructV0112;
        protected ALARMCONFIGURERANGE2_STRUCT_V0112 alarmConfigRange2StructV0112;
        /// <summary>
        /// Starts empty; WriteAlarmSettingsChannel indexes it from 0 to BlockNoOfAlarmLog - 1, so
        /// it must hold at least that many entries before writing or the List indexer throws.
        /// </summary>
        protected List<ALARMDATA_STRUCT_V0112> alarmDataStructV0112;
        protected ALARMCONFIGURERANGE3_STRUCT_V0112 alarmConfigureRange3V0112;
        protected PRINTORCFDATA_STRUCT1_V0112 printCFDataStruct1V0112;
        protected CHANNELDATA_STRUCT2_V0112 channelDataStruct2V0112;
        /// <summary>
        /// Both per-channel V0112 lists are filled with 20 entries by IniChannelLogData, matching
        /// the fixed 20-channel loops in WriteChannelDataRange and ReCalculateLoggingDataPointers.
        /// </summary>
        protected List<CHANNELDATA_STRUCT2_V0112> channelCFDataStructArrayV0112;
        protected CHANNELDATA_STRUCT2_V0112 operationLogDataCFOutputV0112;
        protected List<PRINTORCFDATA_STRUCT1_V0112> cFCardChannelActionDataRangeStructArrayV0112;
        protected PRINTORCFDATA_STRUCT1_V0112 operationLogConfgRangeV0112;
        /// <summary>
        /// alarmConfigRangePrintOutV0112 feeds WriteAlarmPrintOutHeader and
        /// alarmConfigRangeCFOutV0112 feeds WriteAlarmCFHeader; both use the layout read by
        /// ReadPrintCFOutputDataStructure.
        /// </summary>
        protected ALARMCONFIGURERANGE3_STRUCT_V0112 alarmConfigRangePrintOutV0112;
        protected PRINTORCFDATA_STRUCT1_V0112 printingAlarmConfgRangeV0112;
        protected ALARMCONFIGURERANGE3_STRUCT_V0112 alarmConfigRangeCFOutV0112;
        protected PRINTORCFDATA_STRUCT1_V0112 alarmConfgRange1V0112;
        /// <summary>
        /// Initialised from SerializationManagerBase.Default.VersionNo when the instance is
        /// created, before the constructor body runs, so it keeps the version string in effect at
        /// that moment.
        /// </summary>
        string oldVersionNo = SerializationManagerBase.Default.VersionNo;
        /// <summary>
        /// Builds every V0112 structure the writers read, then pre-fills the two 20-entry channel
        /// lists so per-channel indexing works before any data is loaded.
        /// </summary>
        public LoggingSettingsDataFileSOBaseV0112()
        { 
            loggingDataRangeStructV0112 = new LOGGING_DATA_SETTING_RANGE_STRUCT_V0112(false);
            alarmDataStructV0112 = new List<ALARMDATA_STRUCT_V0112>();
            alarmConfigureRange3V0112 = new ALARMCONFIGURERANGE3_STRUCT_V0112(true);
            channelDataStruct2V0112 = new CHANNELDATA_STRUCT2_V0112(true);
            channelCFDataStructArrayV0112 = new List<CHANNELDATA_STRUCT2_V0112>(20);
            cFCardChannelActionDataRangeStructArrayV0112 = new List<PRINTORCFDATA_STRUCT1_V0112>(20);
            operationLogDataCFOutputV0112 = new CHANNELDATA_STRUCT2_V0112(true);
            alarmConfigRange2StructV0112 = new ALARMCONFIGURERANGE2_STRUCT_V0112(true);
            printCFDataStruct1V0112 = new PRINTORCFDATA_STRUCT1_V0112(true);
            alarmConfigRangePrintOutV0112 = new ALARMCONFIGURERANGE3_STRUCT_V0112(true);
            alarmConfigRangeCFOutV0112 = new ALARMCONFIGURERANGE3_STRUCT_V0112(true);
            alarmConfgRange1V0112 = new PRINTORCFDATA_STRUCT1_V0112(true);
            IniChannelLogData();
        }
        /// <summary>
        /// Adds one entry per channel index 0 to 19 to each list. The lists were created with
        /// capacity 20, which only reserves space, so without these Add calls they would be empty
        /// and WriteChannelDataRange would throw on channelCFDataStructArrayV0112[0].
        /// </summary>
        private void IniChannelLogData()
        {
            CHANNELDATA_STRUCT2_V0112 channelDataStructV0112 = new CHANNELDATA_STRUCT2_V0112(true);
            PRINTORCFDATA_STRUCT1_V0112 printOrCFDataStruct1V0112 = new PRINTORCFDATA_STRUCT1_V0112(true);
            for (int i = 0; i < 20; i++)
            {
                this.channelCFDataStructArrayV0112.Add(channelDataStructV0112);
                this.cFCardChannelActionDataRangeStructArrayV0112.Add(printOrCFDataStruct1V0112);
            }
        }
        
        /// <summary>
        /// Reads the fixed header in file order: a 32-byte hash, five 32-bit section pointers and
        /// six 16-bit capacities, 64 bytes in total, leaving the reader at the first byte after the
        /// header.
        /// </summary>
        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            hashCode = br.ReadBytes(32);
            loggingDataSettingsPointer = br.ReadUInt32();
            loggingChannelDataSettingsPointer = br.ReadUInt32();
            alarmDataPointer = br.ReadUInt32();
            loggingOperationLogDataSettingPointer = br.ReadUInt32();
            maintenanceDataPointer = br.ReadUInt32();
            // The capacities follow the pointers directly; the sixth value is read into Dummy so
            // the whole header length is consumed.
            capacityStruct.LKCapacity = br.ReadInt16();
            capacityStruct.LKRCapacity = br.ReadInt16();
            capacityStruct.AlarmCapacity = br.ReadInt16();
            capacityStruct.LoggingCapacity = br.ReadInt16();
            capacityStruct.OperationCapacity = br.ReadInt16();
            capacityStruct.Dummy = br.ReadInt16();
        }
        /// <summary>
        /// Reads one print or CF output header into a new structure. The number of padding bytes is
        /// taken from the Dummy array length set by the structure's constructor, and the field
        /// order matches WriteAlarmPrintOutHeader and WriteAlarmCFHeader.
        /// </summary>
        protected ALARMCONFIGURERANGE3_STRUCT_V0112 ReadPrintCFOutputDataStructure(BinaryReaderEx binaryReader)
        {
            ALARMCONFIGURERANGE3_STRUCT_V0112 alarmConfigurerange3StructV0112 = new ALARMCONFIGURERANGE3_STRUCT_V0112(true);
            alarmConfigurerange3StructV0112.Size = binaryReader.ReadUInt32();
            alarmConfigurerange3StructV0112.OutputForm = binaryReader.ReadByte();
            alarmConfigurerange3StructV0112.AdditionTrigger = binaryReader.ReadByte();
            alarmConfigurerange3StructV0112.Addtionaltrigger2 = binaryReader.ReadByte();
            for (int i = 0; i < alarmConfigurerange3StructV0112.Dummy.Length; i++)
            {
                alarmConfigurerange3StructV0112.Dummy[i] = binaryReader.ReadByte();
            }
            alarmConfigurerange3StructV0112.PrintItem = binaryReader.ReadByte();
            alarmConfigurerange3StructV0112.PrintOption = binaryReader.ReadByte();
            alarmConfigurerange3StructV0112.LimitationOfFileNumberBatch = binaryReader.ReadShort();
            alarmConfigurerange3StructV0112.LimitaionOfFileNumberRealTime = binaryReader.ReadShort();
            return alarmConfigurerange3StructV0112;
        }
        /// <summary>
        /// Reads a channel CF output structure in the order WriteChannelDataStruct2 writes it: a
        /// 32-bit size, three bytes, DummyArray.Length padding bytes, two bytes and two 16-bit
        /// file-number limits.
        /// </summary>
        protected CHANNELDATA_STRUCT2_V0112 ReadChannelDataStruct2(BinaryReaderEx binaryReader)
        {
            CHANNELDATA_STRUCT2_V0112 channelDataStruct2V0112 = new CHANNELDATA_STRUCT2_V0112(false);
            channelDataStruct2V0112.Size = binaryReader.ReadUInt32();
            channelDataStruct2V0112.Outputform = binaryReader.ReadByte();
            channelDataStruct2V0112.Additiontrigger = binaryReader.ReadByte();
            channelDataStruct2V0112.Additiontrigger2 = binaryReader.ReadByte();
            for (int i = 0; i < channelDataStruct2V0112.DummyArray.Length; i++)
            {
                channelDataStruct2V0112.DummyArray[i] = binaryReader.ReadByte();
            }
            channelDataStruct2V0112.DummyPrintItem = binaryReader.ReadByte();
            channelDataStruct2V0112.DummyPrintOption = binaryReader.ReadByte();
            channelDataStruct2V0112.LimitationOfFileNumberBatch = binaryReader.ReadShort();
            channelDataStruct2V0112.LimitaionOfFileNumberRealTime = binaryReader.ReadShort();
            return channelDataStruct2V0112;
        }
        /// <summary>
        /// Reads a print/CF file data block in the exact order WritePrintCFDataStruct writes it:
        /// batch flag, batch date-time setting, two padding bytes, three device entries, the
        /// real-time flag and date-time setting, two more padding bytes and the real-time file name
        /// device.
        /// </summary>
        protected PRINTORCFDATA_STRUCT1_V0112 ReadPrintCFDataStruct(BinaryReaderEx br)
        {
            PRINTORCFDATA_STRUCT1_V0112 printOrCFDataStruct1V0112 = new PRINTORCFDATA_STRUCT1_V0112(false);
            printOrCFDataStruct1V0112.UseFileNameDeviceBatchFlag = br.ReadByte();
            printOrCFDataStruct1V0112.AddDateTimeSettingBatch = br.ReadByte();
            printOrCFDataStruct1V0112.dummy[0] = br.ReadByte();
            printOrCFDataStruct1V0112.dummy[1] = br.ReadByte();
            printOrCFDataStruct1V0112.StoreFilePathBatchMode = SerializationManagerBase.Default.ReadDeviceData(br, true);
            printOrCFDataStruct1V0112.StoreFilePathRealTime = SerializationManagerBase.Default.ReadDeviceData(br, true);
            printOrCFDataStruct1V0112.FileNameDeviceBatch = SerializationManagerBase.Default.ReadDeviceData(br, true);
            printOrCFDataStruct1V0112.UseFileNameDeviceRealTimeFlag= br.ReadByte();
            printOrCFDataStruct1V0112.AddDateTimeSettingRealTime= br.ReadByte();
            printOrCFDataStruct1V0112.dummy1[0]= br.ReadByte();
            printOrCFDataStruct1V0112.dummy1[1]= br.ReadByte();
            printOrCFDataStruct1V0112.FileNameDeviceRealTime= SerializationManagerBase.Default.ReadDeviceData(br, true);
            return printOrCFDataStruct1V0112;
        }
        /// <summary>
        /// Writes all 20 channel records in index order. Each record's byte count must equal what
        /// ReCalculateLoggingDataPointers adds for that channel, because that sum decides where the
        /// operation-log range starts. The title, header and string-settings pointers written
        /// inside a record come from that method, so it has to run first.
        /// </summary>
        protected override void WriteChannelDataRange(BinaryWriterEx bw)
        {
            for (int i = 0; i < 20; i++)
            {
                // Channels with a non-zero DevLogging or NoOfData write their full record, the
                // rule the reader uses; others write just the header. ReCalculateLoggingDataPointers
                // uses the same test, so the two must stay in step.
                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    //Header for data log
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
                    // Title and header pointers come before the record body; they are the offsets
                    // computed for this channel in ReCalculateLoggingDataPointers.
                    bw.WriteUInt(titleStringSettingPointer[i]);
                    bw.WriteUInt(headerStringSettingPointer[i]);
                    WriteChannelDataStruct1(bw, channelDataStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, triggerDeviceArray[i]);
                    WriteDeviceDataSizeStruct(bw, dataSizeTriggerDevice[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, sourceDeviceArray[i]);
                    WriteDeviceDataSizeStruct(bw, dataSizeSourceDevice[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, samplingPeriodArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, destinationDeviceLoggingData[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, usedCapacityDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, specificValueDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, threshHoldLimitDeviceStruct[i]);
                    // The V0112 lists supply the channel CF output and the print/CF file data at
                    // these two positions; both were pre-filled in IniChannelLogData.
                    WriteChannelDataStruct2(bw, channelCFDataStructArrayV0112[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceBatch[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceRealTime[i]);
                    WritePrintCFDataStruct(bw, cFCardChannelActionDataRangeStructArrayV0112[i]);
                    WritePrinterCFFileNameDataStruct(bw, channelCFFileNameData[i]);
                    WriteCopyDetailsStruct(bw, copyDetailsStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, numberOfRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, clearLogDataDeviceStruct[i]);
                    // The two padding arrays are written byte by byte at their own lengths, before
                    // the name size and the name itself.
                    for (int j = 0; j < channelNamesStructArray[i].dummy1.Length; j++)
                    {
                        bw.Write(channelNamesStructArray[i].dummy1[j]);
                    }
                    for (int j = 0; j < channelNamesStructArray[i].dummy2.Length; j++)
                    {
                        bw.Write(channelNamesStructArray[i].dummy2[j]);
                    }
                    bw.Write(channelNamesStructArray[i].sizeOfChannelName);
                    // The channel name is written with UTF-8 encoding through the WriteString
                    // overload that takes an encoding and extra arguments, right after its size
                    // field.
                    bw.WriteString(channelNamesStructArray[i].channelName, System.Text.Encoding.UTF8, 0, false);
                    bw.WriteUInt(stringSettingsPointer[i]);
                    // When bit position 8 of the channel Option is set, 12 zero bytes are inserted
                    // before the channel details. With the bit clear nothing is written, so a
                    // reader must test the same bit to stay aligned.
                    byte _data = 0;
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            bw.WriteByte(_data);
                        }
                    }
                    // Each channel detail is a device entry, its word count and its Dummy field;
                    // the number of details comes from the list count, not from a stored field.
                    for (int j = 0; j < channelDetailArray[i].channelDetailForDatalogArray.Count; j++)
                    {
                        SerializationManagerBase.Default.WriteDeviceData(bw, channelDetailArray[i].channelDetailForDatalogArray[j].topDeviceAddress);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[j].numberOfWords);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[j].Dummy);
                    }
                    // String sets are written in list order; ReCalculateLoggingDataPointers
                    // handles the last one separately because headerStringSettingPointer points at
                    // it.
                    for (int j = 0; j < arrStringSetForLoggingSettings[i].StringSetList.Count; j++)
                    {
                        WriteStringSetStruct(bw, arrStringSetForLoggingSettings[i].StringSetList[j]);
                    }
                    
                }
                else
                {
                    //Header for data log
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
                }

            }
        }
        /// <summary>
        /// Writes a channel CF output structure for both the per-channel records and the
        /// operation-log range, in the order ReadChannelDataStruct2 reads.
        /// </summary>
        protected void WriteChannelDataStruct2(BinaryWriterEx bw, CHANNELDATA_STRUCT2_V0112 channelDataStruct2V0112)
        {
            bw.WriteUInt(channelDataStruct2V0112.Size);
            bw.Write(channelDataStruct2V0112.Outputform);
            bw.Write(channelDataStruct2V0112.Additiontrigger);
            bw.Write(channelDataStruct2V0112.Additiontrigger2);
            for (int i = 0; i < channelDataStruct2V0112.DummyArray.Length; i++)
            {
                bw.Write(channelDataStruct2V0112.DummyArray[i]);
            }
            bw.Write(channelDataStruct2V0112.DummyPrintItem);
            bw.Write(channelDataStruct2V0112.DummyPrintOption);
            bw.Write(channelDataStruct2V0112.LimitationOfFileNumberBatch);
            bw.Write(channelDataStruct2V0112.LimitaionOfFileNumberRealTime);
        }
        /// <summary>
        /// Writes the alarm range. titleStringPointer and headerStringPointer come first and are
        /// set by ReCalculateAlarmDataPointers; the 8 bytes they occupy are why that method starts
        /// titleStringPointer at 8. After the general settings and four status devices come the
        /// print block, the CF block, the per-block alarm data and finally 12 string sets.
        /// </summary>
        protected override void WriteAlarmConfigRange(BinaryWriterEx bw)
        {
            bw.WriteUInt(titleStringPointer);
            bw.WriteUInt(headerStringPointer);
            bw.Write(alarmConfigRange1Struct.BlockNoOfAlarmLog);
            bw.Write(alarmConfigRange1Struct.StorageMethodOrAlarmScreen);
            bw.WriteShort(alarmConfigRange1Struct.PopupScreenNo);
            bw.WriteShort(alarmConfigRange1Struct.CordinateX);
            bw.WriteShort(alarmConfigRange1Struct.CordinateY);
            bw.Write(alarmConfigRange1Struct.TextBrowserSetting);
            bw.Write(alarmConfigRange1Struct.BlinkBacklight);
            bw.WriteShort(alarmConfigRange1Struct.MonitoringPeriod);
            SerializationManagerBase.Default.WriteDeviceData(bw, loggingStatusDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, eraseTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, monitorAccumulatedAlarmStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, alarmStatusDeviceStruct);
            // The four V0112 alarm bytes and the buzzer bytes from WriteBuzzerV0112 are counted
            // together as Marshal.SizeOf(alarmConfigRange2StructV0112) in the title pointer
            // calculation.
            bw.Write(alarmConfigRange2StructV0112.BuzzerOption);
            bw.Write(alarmConfigRange2StructV0112.HistMode2);
            bw.Write(alarmConfigRange2StructV0112.RefScreenType);
            bw.Write(alarmConfigRange2StructV0112.CurrentMode);
            WriteBuzzerV0112(bw);
            // Print block: header, four trigger and file-name devices, print/CF file data and two
            // 16-bit file sizes, which together form the span GetPrintCFOutputDataSize measures.
            WriteAlarmPrintOutHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingRealTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingAddDataToFileBatchDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingAddDataToFileRealTimeDeviceStruct);
            WritePrintCFDataStruct(bw, printingAlarmConfgRangeV0112);
            bw.WriteShort(alarmConfigRange4ForPrint.BatchFileSize);
            bw.WriteShort(alarmConfigRange4ForPrint.RealTimeFileSize);
            // CF block: the same header layout, four devices and print/CF file data, then the file
            // name data from alarmConfigRange4ForCFOut in place of the two shorts.
            WriteAlarmCFHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfOutputTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfAddFileNameDeviceBatch);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfAddFileNameDeviceRealTime);
            WritePrintCFDataStruct(bw, alarmConfgRange1V0112);
            WritePrinterCFFileNameDataStruct(bw, alarmConfigRange4ForCFOut);
            WriteAlarmSettingsChannel(bw);
            // chNoStruct is the string set at titleStringPointer. The ten sets from chNoStruct to
            // confirmStruct are summed into headerStringPointer, so headerStringPointer lands on
            // batchStruct.
            WriteStringSetStruct(bw, chNoStruct);
            WriteStringSetStruct(bw, messageStruct);
            WriteStringSetStruct(bw, occurenceTimeStruct);
            WriteStringSetStruct(bw, recoveryTimeStruct);
            WriteStringSetStruct(bw, confirmTimeStruct);
            WriteStringSetStruct(bw, timeStruct);
            WriteStringSetStruct(bw, statusStruct);
            WriteStringSetStruct(bw, occurenceStruct);
            WriteStringSetStruct(bw, recoveryStruct);
            WriteStringSetStruct(bw, confirmStruct);
            WriteStringSetStruct(bw, batchStruct);
            WriteStringSetStruct(bw, realTimeStruct);
        }
        /// <summary>
        /// Writes the operation-log range. Only DevLogging decides whether the full record is
        /// written, unlike channel records, which also check NoOfData; ReCalculateAlarmDataPointers
        /// uses the same test when sizing this range.
        /// </summary>
        protected override void WriteOperationLogDataRange(BinaryWriterEx bw)
        {
            if (operationLogDataHeader.DevLogging != 0)
            {
                //Header for data log
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);
                bw.WriteUInt(titleStringSettingPointerForOperationLogData);
                bw.WriteUInt(headerStringSettingPointerForOperationLogData);
                WriteChannelDataStruct1(bw, operationLogDataSettingChannel);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogTriggerDevice);
                WriteDeviceDataSizeStruct(bw, operationLogDataSizeTriggerDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogSourceDevice);
                WriteDeviceDataSizeStruct(bw, operationLogDataSizeSourceDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogSamplingPeriodDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationRateOfUseDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataOverDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationRateOfUseOverDevice);
                // The V0112 operation-log CF output and print/CF file data structures are written
                // at these positions.
                WriteChannelDataStruct2(bw, operationLogDataCFOutputV0112);
                SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStructForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceBatchForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceRealTimeForOperationLog);
                WritePrintCFDataStruct(bw, operationLogConfgRangeV0112);
                WritePrinterCFFileNameDataStruct(bw, operationLogFileNameData);
                WriteCopyDetailsStruct(bw, copyDetailsStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, numberofRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStructForOperationLogData);
                // Eight zero bytes always follow the copy trigger device in an active
                // operation-log record, unlike channel records, where 12 zero bytes depend on an
                // Option bit.
                byte _data = 0;
                for (int i = 0; i < 8; i++)
                {
                    bw.Write(_data);
                }
                for (int i = 0; i < channelNameStructForOperationLog.dummy1.Length; i++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy1[i]);
                }
                for (int i = 0; i < channelNameStructForOperationLog.dummy2.Length; i++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy2[i]);
                }
                bw.Write(channelNameStructForOperationLog.sizeOfChannelName);
                // The name is written with the default WriteString overload, not the UTF-8
                // overload used for channel names.
                bw.WriteString(channelNameStructForOperationLog.channelName);
                // Eight string sets follow. headerStringSettingPointerForOperationLogData covers
                // the first seven, so the header pointer lands on headerString.
                WriteStringSetStruct(bw, samplingTime);
                WriteStringSetStruct(bw, user);
                WriteStringSetStruct(bw, screenNo);
                WriteStringSetStruct(bw, eventName);
                WriteStringSetStruct(bw, partName);
                WriteStringSetStruct(bw, device);
                WriteStringSetStruct(bw, changedTo);
                WriteStringSetStruct(bw, headerString);
            }
            else
            {
                //Header for data log
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);
            }
        }
        /// <summary>
        /// Writes the logging data settings: two erase trigger devices, the V0112 range fields and
        /// six string sets. ReCalculateLoggingDataPointers sizes this range as the two device
        /// sizes, Marshal.SizeOf(loggingDataRangeStructV0112) and the six string set sizes. The
        /// bytes written by these seven field writes must therefore equal that marshalled size.
        /// </summary>
        protected override void WriteLoggingDataSettingsRange(BinaryWriterEx bw)
        {
            SerializationManagerBase.Default.WriteDeviceData(bw, eraseLoggingDataDevice);
            SerializationManagerBase.Default.WriteDeviceData(bw, eraseOperationLogDataTrigger);
            bw.Write(loggingDataRangeStructV0112.CurrentMode);
            bw.Write(loggingDataRangeStructV0112.LoggingOption);
            bw.Write(loggingDataRangeStructV0112.CurrentModeOperationLog);
            bw.Write(loggingDataRangeStructV0112.Dummy);
            bw.WriteUInt(loggingDataRangeStructV0112.ClearLogData);
            bw.WriteShort(loggingDataRangeStructV0112.osEncoding);
            bw.Write(loggingDataRangeStructV0112.DummyClearLogData);

            WriteStringSetStruct(bw, powerOnStruct);
            WriteStringSetStruct(bw, changeModeStruct);
            WriteStringSetStruct(bw, changeScreenStruct);
            WriteStringSetStruct(bw, pushSwitchesStruct);
            WriteStringSetStruct(bw, changeUserStruct);
            WriteStringSetStruct(bw, writeDeviceStruct);
        }
        /// <summary>
        /// Writes a print/CF file data block. It is used for each channel, the operation log, the
        /// alarm print block and the alarm CF block, and ReadPrintCFDataStruct reads it back.
        /// </summary>
        protected void WritePrintCFDataStruct(BinaryWriterEx bw, PRINTORCFDATA_STRUCT1_V0112 printCFDataStruct1V0112)
        {
            bw.Write(printCFDataStruct1V0112.UseFileNameDeviceBatchFlag);
            bw.Write(printCFDataStruct1V0112.AddDateTimeSettingBatch);
            bw.Write(printCFDataStruct1V0112.dummy[0]);
            bw.Write(printCFDataStruct1V0112.dummy[1]);
            SerializationManagerBase.Default.WriteDeviceData(bw, printCFDataStruct1V0112.StoreFilePathBatchMode);
            SerializationManagerBase.Default.WriteDeviceData(bw, printCFDataStruct1V0112.StoreFilePathRealTime);
            SerializationManagerBase.Default.WriteDeviceData(bw, printCFDataStruct1V0112.FileNameDeviceBatch);
            bw.Write(printCFDataStruct1V0112.UseFileNameDeviceRealTimeFlag);
            bw.Write(printCFDataStruct1V0112.AddDateTimeSettingRealTime);
            bw.Write(printCFDataStruct1V0112.dummy1[0]);
            bw.Write(printCFDataStruct1V0112.dummy1[1]);
            SerializationManagerBase.Default.WriteDeviceData(bw, printCFDataStruct1V0112.FileNameDeviceRealTime);
        }

        /// <summary>
        /// Writes the two buzzer/screen-flash bytes followed by the Dummy padding at its own
        /// length. WriteAlarmConfigRange calls it right after the four V0112 alarm bytes.
        /// </summary>
        protected override void WriteBuzzerV0112(BinaryWriterEx bw)
        {
            bw.Write(alarmConfigRange2StructV0112.BuzzerScreenFlash);
            bw.Write(alarmConfigRange2StructV0112.BuzzerScreenFlashLevel);
            for (int i = 0; i < alarmConfigRange2StructV0112.Dummy.Length; i++)
            {
                bw.Write(alarmConfigRange2StructV0112.Dummy[i]);
            }
        }
        /// <summary>
        /// Writes per-block alarm data and then the message table. Each block writes one source
        /// device when bit position 6 of StorageMethodOrAlarmScreen is clear and 16 when it is set.
        /// sourceAddressArray holds 16 slots per block in either case, so block i starts at i * 16;
        /// for example, block 3 with the bit clear writes only sourceAddressArray[48].
        /// </summary>
        protected override void WriteAlarmSettingsChannel(BinaryWriterEx bw)
        {
            for (int i = 0; i < alarmConfigRange1Struct.BlockNoOfAlarmLog; i++)
            {
                bw.WriteShort(alarmDataStructV0112[i].Enable);
                bw.WriteShort(alarmDataStructV0112[i].State);
                bw.Write(alarmDataStructV0112[i].RegisterLogData);
                bw.Write(alarmDataStructV0112[i].Dummy);
                bw.WriteShort(alarmDataStructV0112[i].Lock);
                for (int j = 0; j < alarmDataStructV0112[i].Level.Length; j++)
                {
                    bw.WriteByte(alarmDataStructV0112[i].Level[j]);
                }
                if (BitOperations.GetBitAtPosition(alarmConfigRange1Struct.StorageMethodOrAlarmScreen, 6))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        SerializationManagerBase.Default.WriteDeviceData(bw, sourceAddressArray[i * 16 + j]);
                    }
                }
                else
                {
                    SerializationManagerBase.Default.WriteDeviceData(bw, sourceAddressArray[i * 16]);
                }
            }
            // The message table always has 16 entries per block, each written as two shorts; with
            // BlockNoOfAlarmLog = 2 that is 32 entries whatever bit 6 holds.
            for (int i = 0; i < (alarmConfigRange1Struct.BlockNoOfAlarmLog) * 16; i++)
            {
                bw.WriteShort(messageDataStructArray[i].MessageNo);
                bw.WriteShort(messageDataStructArray[i].DetailNo);
            }
        }
        /// <summary>
        /// Writes the alarm print header in the same field order that
        /// ReadPrintCFOutputDataStructure reads; all byte fields go through WriteByte.
        /// </summary>
        protected override void WriteAlarmPrintOutHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(alarmConfigRangePrintOutV0112.Size);
            bw.WriteByte(alarmConfigRangePrintOutV0112.OutputForm);
            bw.WriteByte(alarmConfigRangePrintOutV0112.AdditionTrigger);
            bw.WriteByte(alarmConfigRangePrintOutV0112.Addtionaltrigger2);
            for (int i = 0; i < alarmConfigRangePrintOutV0112.Dummy.Length; i++)
            {
                bw.WriteByte(alarmConfigRangePrintOutV0112.Dummy[i]);
            }
            bw.WriteByte(alarmConfigRangePrintOutV0112.PrintItem);
            bw.WriteByte(alarmConfigRangePrintOutV0112.PrintOption);
            bw.WriteShort(alarmConfigRangePrintOutV0112.LimitationOfFileNumberBatch);
            bw.WriteShort(alarmConfigRangePrintOutV0112.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Computes section offsets from the header onward. loggingDataSettingsPointer starts right
        /// after the header and loggingChannelDataSettingsPointer after the logging data settings
        /// range. loggingOperationLogDataSettingPointer is advanced past every channel record, so
        /// it ends where the operation-log range begins.
        /// </summary>
        protected override void ReCalculateLoggingDataPointers()
        {
            loggingDataSettingsPointer = GetHeaderSize();
            // These terms are the same items WriteLoggingDataSettingsRange writes, in the same
            // order.
            loggingChannelDataSettingsPointer = loggingDataSettingsPointer + (uint)Marshal.SizeOf(eraseLoggingDataDevice) + (uint)Marshal.SizeOf(eraseOperationLogDataTrigger) + (uint)Marshal.SizeOf(loggingDataRangeStructV0112) + GetStringSetSize(powerOnStruct.String) + GetStringSetSize(changeModeStruct.String) + GetStringSetSize(changeScreenStruct.String) + GetStringSetSize(pushSwitchesStruct.String) + GetStringSetSize(changeUserStruct.String) + GetStringSetSize(writeDeviceStruct.String);
            loggingOperationLogDataSettingPointer = loggingChannelDataSettingsPointer;
            for (int i = 0; i < 20; i++)
            {
                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    // For an active channel, stringSettingsPointer holds the channel detail size
                    // and titleStringSettingPointer holds the record size up to the title strings.
                    // The header pointer adds the detail size and every string set except the
                    // last, so it points at the last set. Example: title offset T, detail size D
                    // and three sets of 10, 12 and 14 bytes give a header pointer of T + D + 22.
                    // The channel then advances the running offset by its header struct size + T +
                    // D + 22 + 14.
                    stringSettingsPointer[i] = GetSizeOfChannelDetailForDataLog(channelDetailArray[i], channelDataStructArray[i]);
                    titleStringSettingPointer[i] = GetSingleChannelDataSize(channelCFFileNameData[i], channelNamesStructArray[i]);
                    headerStringSettingPointer[i] = titleStringSettingPointer[i] + stringSettingsPointer[i];
                    uint stringSetListSize = 0;
                    // An active channel needs at least one string set; with an empty list, Count -
                    // 1 is -1 and the index on the last-entry line throws.
                    for (int j = 0; j < arrStringSetForLoggingSettings[i].StringSetList.Count - 1; j++)
                    {
                        stringSetListSize += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[j].String);
                    }
                    headerStringSettingPointer[i] += stringSetListSize;

                    loggingOperationLogDataSettingPointer += (uint)Marshal.SizeOf(channelHeaderStruct[i]) + titleStringSettingPointer[i];
                    loggingOperationLogDataSettingPointer += stringSettingsPointer[i];
                    loggingOperationLogDataSettingPointer += stringSetListSize;
                    loggingOperationLogDataSettingPointer += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[arrStringSetForLoggingSettings[i].StringSetList.Count - 1].String);
                }
                else
                {
                    // An inactive channel occupies only its header structure, matching the
                    // header-only branch of WriteChannelDataRange. Its title pointer is reset to
                    // 0, while its header and string-settings pointers keep their earlier values.
                    loggingOperationLogDataSettingPointer += (uint)Marshal.SizeOf(channelHeaderStruct[i]);
                    titleStringSettingPointer[i] = 0;
                }
            }
            // The operation-log title offset comes from its file name data and channel name.
            // Adding the seven string sets from samplingTime to changedTo makes the header pointer
            // land on headerString, the eighth set written.
            titleStringSettingPointerForOperationLogData = GetSingleChannelDataSize(operationLogFileNameData, channelNameStructForOperationLog);
            headerStringSettingPointerForOperationLogData = titleStringSettingPointerForOperationLogData + GetStringSetSize(samplingTime.String) + GetStringSetSize(user.String) + GetStringSetSize(screenNo.String) + GetStringSetSize(eventName.String) + GetStringSetSize(partName.String) + GetStringSetSize(device.String) + GetStringSetSize(changedTo.String);
        }
        /// <summary>
        /// Returns the size of one print or CF output span: the V0112 header structure, eight
        /// device entries, the eight flag and padding bytes of a print/CF file data block and two
        /// 16-bit file sizes. Marshal.SizeOf on a single value-type field measures only its type,
        /// so taking sizes from operationLogConfgRange and alarmConfigRange4ForPrint does not
        /// depend on their values.
        /// </summary>
        protected override uint GetPrintCFOutputDataSize()
        {
            DEVICE_STRUCT oc = new DEVICE_STRUCT();
            return (uint)(Marshal.SizeOf(alarmConfigureRange3V0112) + Marshal.SizeOf(oc) + Marshal.SizeOf(oc) + Marshal.SizeOf(oc) + Marshal.SizeOf(oc)
                + Marshal.SizeOf(operationLogConfgRange.UseFileNameDeviceBatchFlag) + Marshal.SizeOf(operationLogConfgRange.AddDateTimeSettingBatch)
                + Marshal.SizeOf(operationLogConfgRange.dummy[0]) + Marshal.SizeOf(operationLogConfgRange.dummy[1])
                + Marshal.SizeOf(oc) + Marshal.SizeOf(operationLogConfgRange.UseFileNameDeviceRealTimeFlag) + Marshal.SizeOf(operationLogConfgRange.AddDateTimeSettingRealTime)
                + Marshal.SizeOf(operationLogConfgRange.dummy1[0]) + Marshal.SizeOf(operationLogConfgRange.dummy1[1])
                + Marshal.SizeOf(oc) + Marshal.SizeOf(oc) + Marshal.SizeOf(oc) + Marshal.SizeOf(alarmConfigRange4ForPrint.BatchFileSize) + Marshal.SizeOf(alarmConfigRange4ForPrint.RealTimeFileSize));
        }
        /// <summary>
        /// Writes the alarm CF header in the same field order as WriteAlarmPrintOutHeader. It is
        /// virtual, so a derived class can change this header alone without overriding all of
        /// WriteAlarmConfigRange.
        /// </summary>
        protected virtual void WriteAlarmCFHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(alarmConfigRangeCFOutV0112.Size);
            bw.Write(alarmConfigRangeCFOutV0112.OutputForm);
            bw.Write(alarmConfigRangeCFOutV0112.AdditionTrigger);
            bw.Write(alarmConfigRangeCFOutV0112.Addtionaltrigger2);
            for (int i = 0; i < alarmConfigRangeCFOutV0112.Dummy.Length; i++)
            {
                bw.WriteByte(alarmConfigRangeCFOutV0112.Dummy[i]);
            }
            bw.Write(alarmConfigRangeCFOutV0112.PrintItem);
            bw.Write(alarmConfigRangeCFOutV0112.PrintOption);
            bw.Write(alarmConfigRangeCFOutV0112.LimitationOfFileNumberBatch);
            bw.Write(alarmConfigRangeCFOutV0112.LimitaionOfFileNumberRealTime);
        }
        /// <summary>
        /// Sets the alarm range offset and the alarm title and header string pointers. It reads
        /// loggingOperationLogDataSettingPointer and headerStringSettingPointerForOperationLogData,
        /// so ReCalculateLoggingDataPointers has to run first.
        /// </summary>
        protected override void ReCalculateAlarmDataPointers()
        {
            CHANNELDATA_HEADER_STRUCT _struct = new CHANNELDATA_HEADER_STRUCT(false);
            alarmDataPointer = loggingOperationLogDataSettingPointer;
            // An active operation log spans its header structure, everything up to headerString,
            // and headerString itself. An inactive one is only its header, matching the two
            // branches of WriteOperationLogDataRange.
            if (operationLogDataHeader.DevLogging != 0)
            {
                alarmDataPointer += (uint)Marshal.SizeOf(_struct) + headerStringSettingPointerForOperationLogData + GetStringSetSize(headerString.String);
            }
            else
            {
                alarmDataPointer += (uint)Marshal.SizeOf(operationLogDataHeader);
            }
            // titleStringPointer is measured from the start of the alarm range. It adds 8 bytes
            // for the two pointers themselves, the general settings, four status devices, the
            // V0112 alarm bytes, one print span and one CF span, plus the CF file sizes taken as
            // values.
            titleStringPointer = 8 + (uint)Marshal.SizeOf(alarmConfigRange1Struct) + (uint)Marshal.SizeOf(loggingStatusDeviceStruct) + (uint)Marshal.SizeOf(eraseTriggerDeviceStruct) + (uint)Marshal.SizeOf(monitorAccumulatedAlarmStruct) + (uint)Marshal.SizeOf(alarmStatusDeviceStruct) + (uint)Marshal.SizeOf(alarmConfigRange2StructV0112) + GetPrintCFOutputDataSize() + GetPrintCFOutputDataSize() + (uint)alarmConfigRange4ForCFOut.BatchFileSize + (uint)alarmConfigRange4ForCFOut.RealTimeFileSize;
            ALARMDATA_STRUCT_V0112 alarmDatastruct1 = new ALARMDATA_STRUCT_V0112(true);
            // Per-block alarm data is counted at Marshal.SizeOf of ALARMDATA_STRUCT_V0112 per
            // block. Source devices and the message table then follow the same bit 6 rule as
            // WriteAlarmSettingsChannel. Example: BlockNoOfAlarmLog = 2 adds 2 source devices with
            // the bit clear or 32 with it set, and always 32 message entries.
            titleStringPointer += (uint)(alarmConfigRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf(alarmDatastruct1));
            if (!BitOperations.GetBitAtPosition(alarmConfigRange1Struct.StorageMethodOrAlarmScreen, 6))
            {
                titleStringPointer += (uint)(alarmConfigRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf(sourceAddressArray[0]));
            }
            else
            {
                titleStringPointer += alarmConfigRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf(sourceAddressArray[0]);
            }
            titleStringPointer += alarmConfigRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf(messageDataStructArray[0]);
            // headerStringPointer skips the ten string sets from chNoStruct to confirmStruct, so
            // it lands on batchStruct.
            headerStringPointer = titleStringPointer + GetStringSetSize(chNoStruct.String) + GetStringSetSize(messageStruct.String) + GetStringSetSize(occurenceTimeStruct.String) + GetStringSetSize(recoveryTimeStruct.String) + GetStringSetSize(confirmTimeStruct.String) + GetStringSetSize(timeStruct.String) + GetStringSetSize(statusStruct.String) + GetStringSetSize(occurenceStruct.String) + GetStringSetSize(recoveryStruct.String) + GetStringSetSize(confirmStruct.String);
        }


    }
}
