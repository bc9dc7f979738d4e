/*
 * Writes a data file's logging, operation-log and alarm settings as a binary stream in the V0112
 * layout, overriding read and write steps of LoggingSettingsDataFileSOBaseV0112 and working on the
 * structures it inherits. ReCalculateLoggingDataPointers adds up the sizes of what the write
 * methods emit and stores offsets and pointers in those shared fields. The write methods then put
 * those pointer values into the stream, so the pointers must be recalculated before the channel
 * and operation-log ranges are written. Every size sum in the recalculation has to follow the same
 * field order and conditions as the matching write method. Reading an alarm config moves buzzer
 * option bit 3 into a V0112 screen-flash field, and writing clears that bit again.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV4.NV4Converter.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Core;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindLDR.Globals;
using WindOINV3.Common;

namespace WindOINV4.NV4Converter.V0112.Core
{
    /// <summary>
    /// Declares no layout fields apart from oldVersionNo; every structure and pointer it reads or
    /// writes is inherited, and the overrides here only decide byte order and V0112-specific
    /// additions.
    /// </summary>
    public class LoggingSettingsDataFileSOV0112 : LoggingSettingsDataFileSOBaseV0112
    {

        #region Constants

        /// <summary>
        /// Values stored in BuzzerScreenFlash by ReadAlarmConfigRange2Struct: 2 when bit 3 of
        /// BuzzerOption is set, 0 when it is clear.
        /// </summary>
        private const byte currentModeFalse = 0;
        private const byte currentModeTrue = 2;

        #endregion

        #region Members
        /// <summary>
        /// variable which holds the version no of old fd
        /// </summary>
        private string oldVersionNo;
        #endregion

        #region Constructor
        public LoggingSettingsDataFileSOV0112()
        {
            // Keeps the shared serialization manager's VersionNo as it stands when this object is
            // built.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Method to read the alarm config range 2
        /// </summary>
        /// <param name="br"></param>
        protected override void ReadAlarmConfigRange2Struct(BinaryReaderEx br)
        {
            // The base fills alarmConfigRange2Struct first, and the V0112 fields below are derived
            // from it.
            base.ReadAlarmConfigRange2Struct(br);
            // Example: a BuzzerOption with bit 3 set, such as 0x0008, gives BuzzerScreenFlash 2;
            // with bit 3 clear it gives 0. WriteAlarmConfigRange clears this bit before writing
            // BuzzerOption, so in the V0112 output only the new field carries it.
            alarmConfigRange2StructV0112.BuzzerScreenFlash = BitOperations.GetBitAtPosition((ushort)alarmConfigRange2Struct.BuzzerOption,3) ? (byte)currentModeTrue : (byte)currentModeFalse;
            // The level is set to 2 whatever the source data holds.
            alarmConfigRange2StructV0112.BuzzerScreenFlashLevel = 2;
            // The padding is zeroed so no leftover bytes are carried into the V0112 alarm
            // structure.
            for (int i = 0; i < alarmConfigRange2StructV0112.Dummy.Length; i++)
            {
                alarmConfigRange2StructV0112.Dummy[i] = 0;
            }            
        }

        /// <summary>
        /// Method to write the channel data range
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteChannelDataRange(BinaryWriterEx bw)
        {
            // There are always 20 channel slots; ReCalculateLoggingDataPointers walks the same 20
            // slots with the same DevLogging test, so the offsets it computes match what is
            // written here.
            for (int i = 0; i < 20; i++)
            {
                // Only DevLogging == 1 writes the full channel block; any other value writes just
                // the header in the else branch, and the recalculation counts only the header size
                // for such a channel.
                if (channelHeaderStruct[i].DevLogging == 1)
                {
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
                    // The title and header pointers written here are the ones
                    // ReCalculateLoggingDataPointers stored for this channel, so stale values are
                    // written if it has not run first.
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
                    WriteChannelDataStruct2V0112(bw, channelCFDataStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceBatch[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceRealTime[i]);
                    WritePrintCFDataStructV0112(bw, cFCardChannelActionDataRangeStructArray[i]);
                    WritePrinterCFFileNameDataStruct(bw, channelCFFileNameData[i]);
                    WriteCopyDetailsStruct(bw, copyDetailsStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, numberOfRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, clearLogDataDeviceStruct[i]);
                    // The channel name record is written as dummy1 bytes, dummy2 bytes, the size
                    // byte, then the name text encoded as UTF-8.
                    for (int j = 0; j < channelNamesStructArray[i].dummy1.Length; j++)
                        bw.Write(channelNamesStructArray[i].dummy1[j]);
                    for (int j = 0; j < channelNamesStructArray[i].dummy2.Length; j++)
                        bw.Write(channelNamesStructArray[i].dummy2[j]);
                    bw.Write(channelNamesStructArray[i].sizeOfChannelName);
                    bw.WriteString(channelNamesStructArray[i].channelName, Encoding.UTF8, 0, false);
                    // stringSettingsPointer holds the channel-detail size that the recalculation
                    // got from GetSizeOfChannelDetailForDataLog.
                    bw.WriteUInt(stringSettingsPointer[i]);
                    byte j1 = 0;
                    // Option bit 8 picks between two layouts. When it is set, 12 zero bytes come
                    // before the channel details and no sampling string set is added afterwards.
                    // When it is clear, there is no padding, and one extra string set follows the
                    // details.
                    if (BitOperations.GetBitAtPosition((object)channelDataStructArray[i].Option, 8))
                    {
                        for (int j = 0; j < 12; j++)
                            bw.WriteByte(j1);
                    }
                    // Each channel-detail entry is written as its top device, its word count and
                    // its Dummy field, in that order.
                    for (int j = 0; j < channelDetailArray[i].channelDetailForDatalogArray.Count; j++)
                    {
                        SerializationManagerBase.Default.WriteDeviceData(bw, channelDetailArray[i].channelDetailForDatalogArray[j].topDeviceAddress);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[j].numberOfWords);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[j].Dummy);
                    }

                    if (!BitOperations.GetBitAtPosition((object)channelDataStructArray[i].Option, 8))
                    {
                        STRING_SET ss = new STRING_SET();
                        // With Option bit 5 set, the string set has no text: its size is the
                        // aligned length of an empty string and TextID is 1. Otherwise it carries
                        // the localized sampling date-and-time text and that text's aligned
                        // length. ReCalculateLoggingDataPointers builds the same string set, so
                        // the two must stay alike.
                        if (BitOperations.GetBitAtPosition((object)channelDataStructArray[i].Option, 5))
                        {
                            ss.SizeOfString = (byte)Helper.Get4nAlignedTextLength(string.Empty, null);
                            ss.TextID = 1;
                        }
                        else
                        {
                            ss.String = XMLResourceManager.Default.GetMLString("WNV_SAMPLING_DATA_AND_TIME");
                            ss.SizeOfString = (byte)Helper.Get4nAlignedTextLength(ss.String, null);
                        }
                        WriteStringSetStruct(bw, ss);
                    }
                    // Every list entry is written here, while the recalculation counts the last
                    // entry apart from the others.
                    for (int j = 0; j < arrStringSetForLoggingSettings[i].StringSetList.Count; j++)
                        WriteStringSetStruct(bw, arrStringSetForLoggingSettings[i].StringSetList[j]);
                }
                else
                {
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
                }
            }
        }

        /// <summary>
        /// Method to write the operation log data range
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteOperationLogDataRange(BinaryWriterEx bw)
        {
            // Any nonzero DevLogging writes the full operation-log block, and zero writes only its
            // header. The channel loop above instead requires exactly 1.
            if (operationLogDataHeader.DevLogging != 0)
            {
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
                WriteChannelDataStruct2V0112(bw, operationLogDataCFOutput);
                SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStructForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceBatchForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceRealTimeForOperationLog);
                WritePrintCFDataStructV0112(bw, operationLogConfgRange);
                WritePrinterCFFileNameDataStruct(bw, operationLogFileNameData);
                WriteCopyDetailsStruct(bw, copyDetailsStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, numberofRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStructForOperationLogData);
                // Eight zero bytes follow the copy trigger device, where a channel block writes
                // clearLogDataDeviceStruct instead.
                byte j = 0;
                for (int k = 0; k < 8; k++)
                    bw.Write(j);

                for (int k = 0; k < channelNameStructForOperationLog.dummy1.Length; k++)
                    bw.Write(channelNameStructForOperationLog.dummy1[k]);

                for (int k = 0; k < channelNameStructForOperationLog.dummy2.Length; k++)
                    bw.Write(channelNameStructForOperationLog.dummy2[k]);
                bw.Write(channelNameStructForOperationLog.sizeOfChannelName);
                bw.WriteString(channelNameStructForOperationLog.channelName);
                // The eight column string sets end with headerString. The recalculation points
                // headerStringSettingPointerForOperationLogData at it by adding the seven sets
                // written before it.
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
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);
            }
        }

        /// <summary>
        /// Method to write the alarm config range
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteAlarmConfigRange(BinaryWriterEx bw)
        {
            // Bit 3 moved into BuzzerScreenFlash when the config was read, so it is cleared before
            // BuzzerOption is written below. Because the field is passed by ref, the bit stays
            // cleared in memory after this call.
            BitOperations.SetBitAtPosition(ref alarmConfigRange2Struct.BuzzerOption, 3, false);
            bw.WriteUInt(titleStringPointer);
            bw.WriteUInt(headerStringPointer);
            // This block count also sets how many alarm blocks and message entries
            // WriteAlarmSettingsChannel writes further down.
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
            bw.Write(alarmConfigRange2Struct.BuzzerOption);

            bw.Write(alarmConfigRange2Struct.HistMode2);

            bw.Write(alarmConfigRange2Struct.RefScreenType);
            bw.Write(alarmConfigRange2Struct.CurrentMode);
            // The V0112 buzzer settings go between CurrentMode and the print-out header.
            WriteBuzzerV0112(bw);
            WriteAlarmPrintOutHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingRealTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingAddDataToFileBatchDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, printingAddDataToFileRealTimeDeviceStruct);
            // The printing file-name data and the CF-output file-name data further down share the
            // V0112 print/CF layout.
            WritePrintCFDataStructV0112(bw, printingAlarmConfgRange);
            bw.WriteShort(alarmConfigRange4ForPrint.BatchFileSize);
            bw.WriteShort(alarmConfigRange4ForPrint.RealTimeFileSize);
            WriteAlarmCFHeader(bw);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfOutputTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfAddFileNameDeviceBatch);
            SerializationManagerBase.Default.WriteDeviceData(bw, cfAddFileNameDeviceRealTime);
            WritePrintCFDataStructV0112(bw, alarmConfgRange1);
            WritePrinterCFFileNameDataStruct(bw, alarmConfigRange4ForCFOut);

            // The alarm blocks and message numbers come first, followed by the twelve alarm column
            // string sets in a fixed order.
            WriteAlarmSettingsChannel(bw);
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
        /// Method to write the alarm print out data 0112
        /// </summary>
        /// <param name="bw"></param>       
        private void WritePrintCFDataStructV0112(BinaryWriterEx bw, PRINTORCFDATA_STRUCT1 printerCFDataStruct)
        {
            // Layout: batch flag, batch date-time setting, two dummy bytes, batch file-name
            // device, real-time flag, real-time date-time setting, two dummy bytes, two blank
            // devices, then the real-time file-name device.
            bw.Write(printerCFDataStruct.UseFileNameDeviceBatchFlag);
            bw.Write(printerCFDataStruct.AddDateTimeSettingBatch);
            bw.Write(printerCFDataStruct.dummy[0]);
            bw.Write(printerCFDataStruct.dummy[1]);
            // This blank device is written twice, just before the real-time file-name device.
            // Nothing from the argument goes into those two entries.
            DEVICE_STRUCT d = new DEVICE_STRUCT(true);
            SerializationManagerBase.Default.WriteDeviceData(bw, printerCFDataStruct.FileNameDeviceBatch);
            bw.Write(printerCFDataStruct.UseFileNameDeviceRealTimeFlag);           
            bw.Write(printerCFDataStruct.AddDateTimeSettingRealTime);
            bw.Write(printerCFDataStruct.dummy1[0]);
            bw.Write(printerCFDataStruct.dummy1[1]);
            SerializationManagerBase.Default.WriteDeviceData(bw, d);
            SerializationManagerBase.Default.WriteDeviceData(bw, d);
            SerializationManagerBase.Default.WriteDeviceData(bw, printerCFDataStruct.FileNameDeviceRealTime);
        }

        /// <summary>
        /// Method to write the channel data struct
        /// </summary>
        /// <param name="bw"></param>
        private void WriteChannelDataStruct2V0112(BinaryWriterEx bw, CHANNELDATA_STRUCT2 channelDataStruct2)
        {
            // Size is recomputed from GetPrintCFOutputDataSize on every call instead of keeping
            // the stored value.
            channelDataStruct2.Size = GetPrintCFOutputDataSize();
            bw.WriteUInt(channelDataStruct2.Size);
            bw.Write(channelDataStruct2.Outputform);
            bw.Write(channelDataStruct2.Additiontrigger);
            // Additiontrigger2 and the padding bytes come from the channelDataStruct2V0112 field,
            // not from the argument. Nothing in this class changes that field, so every channel
            // and the operation log receive the same values.
            bw.Write(channelDataStruct2V0112.Additiontrigger2);
            for (int i = 0; i < channelDataStruct2V0112.DummyArray.Length; i++)
            {
                bw.Write(channelDataStruct2V0112.DummyArray[i]);
            }
            bw.Write(channelDataStruct2.Dummy);
            bw.Write(channelDataStruct2.LimitationOfFileNumberBatch);
            bw.Write(channelDataStruct2.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Method to write the logging data settings range
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteLoggingDataSettingsRange(BinaryWriterEx bw)
        {
            // This order must match the sum behind loggingChannelDataSettingsPointer: two devices,
            // a fixed part measured as Marshal.SizeOf(loggingDataRangeStructV0112), and six string
            // sets. The bytes written for the fixed fields below must therefore equal that
            // struct's marshalled size.
            SerializationManagerBase.Default.WriteDeviceData(bw, eraseLoggingDataDevice);
            SerializationManagerBase.Default.WriteDeviceData(bw, eraseOperationLogDataTrigger);
            bw.Write(loggingDataRangeStruct.CurrentMode);
            bw.Write(loggingDataRangeStruct.LoggingOption);
            bw.Write(loggingDataRangeStruct.CurrentModeOperationLog);
            bw.Write(loggingDataRangeStruct.Dummy);
            bw.WriteUInt(loggingDataRangeStruct.ClearLogData);
            // The V0112 encoding value goes in as a short between ClearLogData and the V0112
            // padding.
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
        /// Method to write the alarm settings channel
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteAlarmSettingsChannel(BinaryWriterEx bw)
        {
            // Each alarm block writes Enable, State, RegisterLogData, Dummy and Lock, then 16
            // bytes and its source devices. Source devices are indexed 16 per block.
            for (int i = 0; i < alarmConfigRange1Struct.BlockNoOfAlarmLog; i++)
            {
                bw.WriteShort(alarmDataStruct[i].Enable);
                bw.WriteShort(alarmDataStruct[i].State);
                bw.Write(alarmDataStruct[i].RegisterLogData);
                bw.Write(alarmDataStruct[i].Dummy);
                bw.WriteShort(alarmDataStruct[i].Lock);
                // Each block gets 16 bytes of value 1, whatever its stored settings are.
                byte dataType = 1;
                for (int j = 0; j < 16; j++)
                {
                    bw.WriteByte(dataType);
                }
                // With bit 6 of StorageMethodOrAlarmScreen set, every block writes its 16 source
                // devices. Block 2, for example, writes entries 32 to 47. With the bit clear, only
                // the block's first entry is written, so block 2 writes entry 32.
                if (BitOperations.GetBitAtPosition((ushort)alarmConfigRange1Struct.StorageMethodOrAlarmScreen, 6))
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
            // Each block has 16 message entries. For example, 3 blocks write 48 MessageNo/DetailNo
            // pairs, so messageDataStructArray and sourceAddressArray must hold at least
            // BlockNoOfAlarmLog * 16 entries.
            for (int i = 0; i < alarmConfigRange1Struct.BlockNoOfAlarmLog * 16; i++)
            {
                bw.WriteShort(messageDataStructArray[i].MessageNo);
                bw.WriteShort(messageDataStructArray[i].DetailNo);
            }
        }

        /// <summary>
        /// Method to write the buzzer settings 0112
        /// </summary>
        /// <param name="bw"></param> 
        protected override void WriteBuzzerV0112(BinaryWriterEx bw)
        {
            // The base layout is kept as is; WriteAlarmConfigRange calls this right after
            // CurrentMode.
            base.WriteBuzzerV0112(bw);
        }

        /// <summary>
        /// Method to write the alarm print out header
        /// </summary>
        /// <param name="bw"></param> 
        protected override void WriteAlarmPrintOutHeader(BinaryWriterEx bw)
        {
            // The size is recomputed on every write instead of using the stored value.
            alarmConfigRangePrintOut.Size = GetPrintCFOutputDataSize();
            bw.WriteUInt(alarmConfigRangePrintOut.Size);
            bw.WriteByte(alarmConfigRangePrintOut.OutputForm);
            bw.WriteByte(alarmConfigRangePrintOut.AdditionTrigger);
            // The V0112 second trigger and its padding go between AdditionTrigger and PrintItem.
            bw.WriteByte(alarmConfigRangePrintOutV0112.Addtionaltrigger2);

            for (int i = 0; i < alarmConfigRangePrintOutV0112.Dummy.Length; i++)
            {
                bw.WriteByte(alarmConfigRangePrintOutV0112.Dummy[i]);
            }
            bw.WriteByte(alarmConfigRangePrintOut.PrintItem);
            bw.WriteByte(alarmConfigRangePrintOut.PrintOption);
            bw.WriteShort(alarmConfigRangePrintOut.LimitationOfFileNumberBatch);
            bw.WriteShort(alarmConfigRangePrintOut.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Method to write the alarm cf header
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteAlarmCFHeader(BinaryWriterEx bw)
        {
            // The fields follow the same order as the print-out header, but the Write overloads
            // are picked by field type rather than fixed to byte or short writes.
            alarmConfigRangeCFOut.Size = GetPrintCFOutputDataSize();
            bw.WriteUInt(alarmConfigRangeCFOut.Size);
            bw.Write(alarmConfigRangeCFOut.OutputForm);
            bw.Write(alarmConfigRangeCFOut.AdditionTrigger);
            bw.Write(alarmConfigRangeCFOutV0112.Addtionaltrigger2);
            for (int i = 0; i < alarmConfigRangeCFOutV0112.Dummy.Length; i++)
            {
                bw.WriteByte(alarmConfigRangeCFOutV0112.Dummy[i]);
            }
            bw.Write(alarmConfigRangeCFOut.PrintItem);
            bw.Write(alarmConfigRangeCFOut.PrintOption);
            bw.Write(alarmConfigRangeCFOut.LimitationOfFileNumberBatch);
            bw.Write(alarmConfigRangeCFOut.LimitaionOfFileNumberRealTime);
        }

        /// <summary>
        /// Method to recalculate the logging data pointers
        /// </summary>
        protected override void ReCalculateLoggingDataPointers()
        {
            // The logging data settings range starts straight after the file header. Every pointer
            // computed here is written out later by the write methods, so this must run before
            // them.
            loggingDataSettingsPointer = GetHeaderSize();
            // The channel range starts after the fixed logging settings and the six event string
            // sets, summed in the order WriteLoggingDataSettingsRange writes them.
            loggingChannelDataSettingsPointer = (uint)(loggingDataSettingsPointer +
                Marshal.SizeOf(eraseLoggingDataDevice) +
                Marshal.SizeOf(eraseOperationLogDataTrigger) +
                Marshal.SizeOf(loggingDataRangeStructV0112) +
                GetStringSetSize(powerOnStruct.String) +
                GetStringSetSize(changeModeStruct.String) +
                GetStringSetSize(changeScreenStruct.String) +
                GetStringSetSize(pushSwitchesStruct.String) +
                GetStringSetSize(changeUserStruct.String) +
                GetStringSetSize(writeDeviceStruct.String));
            // The operation-log range starts where the channel range starts and grows by the size
            // of each of the 20 channel slots.
            loggingOperationLogDataSettingPointer = loggingChannelDataSettingsPointer;
            for (int i = 0; i < 20; i++)
            {
                if (channelHeaderStruct[i].DevLogging == 1)
                {
                    // stringSettingsPointer takes the channel-detail size, and the title pointer
                    // takes GetSingleChannelDataSize's result. The header pointer starts at their
                    // sum and later grows by the optional sampling string set and all list entries
                    // but the last. It therefore marks the start of the last string set, measured
                    // from the same base as the title pointer.
                    stringSettingsPointer[i] = GetSizeOfChannelDetailForDataLog(channelDetailArray[i], channelDataStructArray[i]);
                    titleStringSettingPointer[i] = GetSingleChannelDataSize(channelCFFileNameData[i], channelNamesStructArray[i]);
                    headerStringSettingPointer[i] = titleStringSettingPointer[i] + stringSettingsPointer[i];
                    uint size = 0;
                    // This repeats the Option bit 8 and bit 5 logic of WriteChannelDataRange, so
                    // the counted sampling string set is the one that is actually written.
                    if (!BitOperations.GetBitAtPosition((object)channelDataStructArray[i].Option, 8))
                    {
                        STRING_SET ss = new STRING_SET();
                        if (BitOperations.GetBitAtPosition((object)channelDataStructArray[i].Option, 5))
                        {
                            ss.SizeOfString = (byte)Helper.Get4nAlignedTextLength(string.Empty, null);
                            ss.TextID = 1;
                        }
                        else
                        {
                            ss.String = XMLResourceManager.Default.GetMLString("WNV_SAMPLING_DATA_AND_TIME");
                            ss.SizeOfString = (byte)Helper.Get4nAlignedTextLength(ss.String, null);
                        }
                        size += GetStringSetSize(ss.String);
                    }
                    // The last entry is left out here so the header pointer lands on it. Because
                    // it is then read directly at index Count - 1, the list must hold at least one
                    // entry.
                    for (int j = 0; j < arrStringSetForLoggingSettings[i].StringSetList.Count - 1; j++)
                    {
                        size += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[j].String);
                    }
                    headerStringSettingPointer[i] += size;
                    // An enabled channel adds its header size plus title, detail, extra strings
                    // and last string set. For example, header 40, title 500, detail 24, strings
                    // 60 and last set 16 would add 640.
                    loggingOperationLogDataSettingPointer +=
                        ((uint)Marshal.SizeOf(channelHeaderStruct[i]) +
                        titleStringSettingPointer[i]);
                    loggingOperationLogDataSettingPointer += stringSettingsPointer[i];
                    loggingOperationLogDataSettingPointer += size;
                    loggingOperationLogDataSettingPointer += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[arrStringSetForLoggingSettings[i].StringSetList.Count - 1].String);
                }
                else
                {
                    // A disabled channel takes up only its header in the stream, matching the
                    // header-only write, and its title pointer is reset to 0.
                    loggingOperationLogDataSettingPointer += (uint)Marshal.SizeOf(channelHeaderStruct[i]);
                    titleStringSettingPointer[i] = 0;
                }
            }

            // For the operation log, the header pointer is the title pointer plus the seven string
            // sets written before headerString, so it marks where headerString begins.
            titleStringSettingPointerForOperationLogData = GetSingleChannelDataSize(operationLogFileNameData, channelNameStructForOperationLog);
            headerStringSettingPointerForOperationLogData =
                titleStringSettingPointerForOperationLogData +
                GetStringSetSize(samplingTime.String) +
                GetStringSetSize(user.String) +
                GetStringSetSize(screenNo.String) +
                GetStringSetSize(eventName.String) +
                GetStringSetSize(partName.String) +
                GetStringSetSize(device.String) +
                GetStringSetSize(changedTo.String);
        }
        #endregion
    }
}
