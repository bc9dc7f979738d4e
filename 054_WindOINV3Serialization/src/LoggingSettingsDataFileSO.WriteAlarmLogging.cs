/*
 * Writes the logging, operation-log and alarm-log settings held in this object to a binary stream
 * as one fixed sequence of fields, so the order of the calls is the file layout. A reader has to
 * consume the fields in exactly this order. It starts with the erase devices and global range
 * flags, followed by six message string records. Next come twenty data-logging channel slots and
 * the operation-log block. It ends with the alarm pointers, the alarm settings written by
 * SaveAlarmLogSettingsData, and twelve alarm string records. One state change happens along the
 * way: OSDefaultEncoding is refreshed from the current ANSI code page before it is written.
 */
using System;

using System.Text;
using WindOINV3.Serialization;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        /// <param name="bw">binary writer stream</param>
        private void WriteAlarmLoggingOperationData(BinaryWriterEx bw)
        {

            // The two erase-related devices lead the section, ahead of the range flags, so any
            // reader finds them at the very start of this block.
            this.WriteDeviceData(bw, eraseLoggingDataDevice);
            this.WriteDeviceData(bw, eraseOperationLogDataTrigger);
            // The four range fields and clearLogData go out in declaration order with no length
            // prefix, so their widths are fixed by their field types.
            bw.Write(loggingDataRangeStruct.CurrentMode);
            bw.Write(loggingDataRangeStruct.LoggingOption);
            bw.Write(loggingDataRangeStruct.CurrentModeOperationLog);
            bw.Write(loggingDataRangeStruct.Dummy);
            bw.WriteUInt(loggingDataRangeStruct.clearLogData);
            // When the running system's default code page is a key in codePages, the mapped value
            // replaces OSDefaultEncoding on the stored struct before writing. The file then
            // records the current OS encoding, and the in-memory settings change as a side effect.
            // When the code page is not in the map, the value already held is written unchanged.
            if (codePages.ContainsKey(Encoding.Default.CodePage))
            {
                loggingDataRangeStruct.OSDefaultEncoding = codePages[Encoding.Default.CodePage];
            }
            bw.Write(loggingDataRangeStruct.OSDefaultEncoding);
            bw.Write(loggingDataRangeStruct.dummyClearLogData);
            // Each message string record is written as six header fields, then TextID, then the
            // string body. The same record shape repeats for changeMode, changeScreen,
            // pushSwitches, changeUser and writeDevice below.
            bw.Write(powerOnStruct.SizeOfString);
            bw.Write(powerOnStruct.DataType);
            bw.Write(powerOnStruct.Digits);
            bw.Write(powerOnStruct.Options);
            bw.Write(powerOnStruct.FloatingDigits);
            bw.Write(powerOnStruct.FloatingSymbol);
            // TextID goes out as the raw bytes from BitConverter.GetBytes, which follow the
            // machine's byte order and match the width of TextID's type. The later operation-log
            // and alarm records use WriteShort for the same field instead.
            bw.Write(BitConverter.GetBytes(powerOnStruct.TextID));
            bw.WriteString(powerOnStruct.String);
            // Change-mode record; it uses the same field order as the power-on record above.
            bw.Write(changeModeStruct.SizeOfString);
            bw.Write(changeModeStruct.DataType);
            bw.Write(changeModeStruct.Digits);
            bw.Write(changeModeStruct.Options);
            bw.Write(changeModeStruct.FloatingDigits);
            bw.Write(changeModeStruct.FloatingSymbol);
            bw.Write(BitConverter.GetBytes(changeModeStruct.TextID));
            bw.WriteString(changeModeStruct.String);
            bw.Write(changeScreenStruct.SizeOfString);
            bw.Write(changeScreenStruct.DataType);
            bw.Write(changeScreenStruct.Digits);
            bw.Write(changeScreenStruct.Options);
            bw.Write(changeScreenStruct.FloatingDigits);
            bw.Write(changeScreenStruct.FloatingSymbol);
            bw.Write(BitConverter.GetBytes(changeScreenStruct.TextID));
            bw.WriteString(changeScreenStruct.String);
            bw.Write(pushSwitchesStruct.SizeOfString);
            bw.Write(pushSwitchesStruct.DataType);
            bw.Write(pushSwitchesStruct.Digits);
            bw.Write(pushSwitchesStruct.Options);
            bw.Write(pushSwitchesStruct.FloatingDigits);
            bw.Write(pushSwitchesStruct.FloatingSymbol);
            bw.Write(BitConverter.GetBytes(pushSwitchesStruct.TextID));
            bw.WriteString(pushSwitchesStruct.String);
            bw.Write(changeUserStruct.SizeOfString);
            bw.Write(changeUserStruct.DataType);
            bw.Write(changeUserStruct.Digits);
            bw.Write(changeUserStruct.Options);
            bw.Write(changeUserStruct.FloatingDigits);
            bw.Write(changeUserStruct.FloatingSymbol);
            bw.Write(BitConverter.GetBytes(changeUserStruct.TextID));
            bw.WriteString(changeUserStruct.String);
            // Write-device record, the last of the six message records written before the channel
            // table.
            bw.Write(writeDeviceStruct.SizeOfString);
            bw.Write(writeDeviceStruct.DataType);
            bw.Write(writeDeviceStruct.Digits);
            bw.Write(writeDeviceStruct.Options);
            bw.Write(writeDeviceStruct.FloatingDigits);
            bw.Write(writeDeviceStruct.FloatingSymbol);
            bw.Write(BitConverter.GetBytes(writeDeviceStruct.TextID));
            bw.WriteString(writeDeviceStruct.String);
            // The channel table always has twenty slots, so every per-channel array indexed below
            // must hold at least twenty entries or this loop throws partway through the stream.
            for (int intIndex = 0; intIndex < 20; intIndex++)
            {
                // The three header fields are written for every slot, enabled or not, so a reader
                // can always step over a disabled channel by reading just these.
                bw.Write(channelHeaderStruct[intIndex].DevLogging);
                bw.Write(channelHeaderStruct[intIndex].Dummy);
                bw.WriteShort(channelHeaderStruct[intIndex].NoOfData);
                
                // The full channel body follows only when DevLogging is exactly 1. Any other
                // value, including 0, leaves the slot as the bare header.
                if (channelHeaderStruct[intIndex].DevLogging == 1)
                {
                    // The title and header string pointers come first in the body, ahead of the
                    // channel's option and sampling fields.
                    bw.WriteUInt(titleStringSettingPointer[intIndex]);
                    bw.WriteUInt(headerStringSettingPointer[intIndex]);
                    bw.WriteShort(channelDataStructArray[intIndex].option);
                    bw.WriteShort(channelDataStructArray[intIndex].dummy);
                    bw.WriteShort(channelDataStructArray[intIndex].noticePercentage);
                    bw.WriteUShort(channelDataStructArray[intIndex].noticePercentage2);
                    bw.WriteUInt(channelDataStructArray[intIndex].informationLogging);
                    bw.WriteUInt(channelDataStructArray[intIndex].samplingMethod);
                    // Trigger device; its four data-size bytes follow directly after it.
                    WriteDeviceData(bw, triggerDeviceArray[intIndex]);
                    bw.Write(dataSizeTriggerDevice[intIndex].deviceDataSize);
                    bw.Write(dataSizeTriggerDevice[intIndex].dummy1);
                    bw.Write(dataSizeTriggerDevice[intIndex].dummy2);
                    bw.Write(dataSizeTriggerDevice[intIndex].dummy3);
                    WriteDeviceData(bw, monitorStateDeviceArray[intIndex]);
                    // Four zero bytes pad the record after the monitor-state device, before the
                    // sampling-period device.
                    byte intHighAddress1 = 0;

                    for (int intDummyCount = 0; intDummyCount < 4; intDummyCount++)
                    {
                        bw.WriteByte(intHighAddress1);
                    }
                    // Five device records follow in a fixed order: sampling period, destination,
                    // used capacity, specific value and threshold limit.
                    WriteDeviceData(bw, samplingPeriodArray[intIndex]);
                    WriteDeviceData(bw, destinationDeviceLoggingData[intIndex]);
                    WriteDeviceData(bw, usedCapacityDeviceStruct[intIndex]);
                    WriteDeviceData(bw, specificValueDeviceStruct[intIndex]);
                    WriteDeviceData(bw, threshHoldLimitDeviceStruct[intIndex]);
                    // The CF card output block starts with its size as an unsigned int, then the
                    // output form and the two addition triggers.
                    bw.WriteUInt(channelCFDataStructArray[intIndex].size);
                    bw.Write(channelCFDataStructArray[intIndex].outputform);
                    bw.Write(channelCFDataStructArray[intIndex].additiontrigger);
                    bw.Write(channelCFDataStructArray[intIndex].additiontrigger2);
                    // The dummy2 array is written element by element with no count before it, so
                    // its current length sets how many bytes appear. The reader must assume the
                    // same length.
                    for (int intForCount = 0; intForCount < channelCFDataStructArray[intIndex].dummy2.Length; intForCount++)
                    {
                        bw.Write(channelCFDataStructArray[intIndex].dummy2[intForCount]);
                    }
                    bw.Write(channelCFDataStructArray[intIndex].dummy);
                    bw.Write(channelCFDataStructArray[intIndex].LimitationOfFileNumberBatch);
                    bw.Write(channelCFDataStructArray[intIndex].LimitaionOfFileNumberRealTime);
                    // Four device records follow: the CF card trigger, the real-time trigger, and
                    // the batch and real-time file-name devices.
                    WriteDeviceData(bw, cFCardTriggerDeviceStruct[intIndex]);
                    WriteDeviceData(bw, realTimeTriggerDeviceStructArray[intIndex]);
                    WriteDeviceData(bw, loggingFileNameDeviceBatch[intIndex]);
                    WriteDeviceData(bw, loggingFileNameDeviceRealTime[intIndex]);
                    // The batch flags and two reserved values come first, then the batch file-name
                    // device held inside the action struct.
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].UseFileNameDeviceBatchFlag);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].AddDateTimeSettingBatch);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].dummy[0]);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].dummy[1]);
                    WriteDeviceData(bw, cFCardChannelActionDataRangeStructArray[intIndex].FileNameDeviceBatch);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].UseFileNameDeviceRealTimeFlag);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].AddDateTimeSettingRealTime);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].dummy1[0]);
                    bw.Write(cFCardChannelActionDataRangeStructArray[intIndex].dummy1[0]);
                    // The two CSV store-path devices sit between the batch part and the real-time
                    // file-name device of the action struct. The operation-log block writes two
                    // empty devices in these same two slots.
                    WriteDeviceData(bw, storeFilePathOfCsvFileForBatch[intIndex]);
                    WriteDeviceData(bw, storeFilePathOfCsvFileForRealTime[intIndex]);
                    WriteDeviceData(bw, cFCardChannelActionDataRangeStructArray[intIndex].FileNameDeviceRealTime);
                    // Both file-name sizes are written first in every case. Each name follows only
                    // when its size is nonzero, so a reader uses the sizes to decide whether a
                    // name is present. For example, BatchFileSize 0 with RealTimeFileSize 5 writes
                    // only the real-time name.
                    bw.WriteShort(channelCFFileNameData[intIndex].BatchFileSize);
                    bw.WriteShort(channelCFFileNameData[intIndex].RealTimeFileSize);
                    if (channelCFFileNameData[intIndex].BatchFileSize != 0)
                        bw.WriteString(channelCFFileNameData[intIndex].BatchFileName);
                    if (channelCFFileNameData[intIndex].RealTimeFileSize != 0)
                        bw.WriteString(channelCFFileNameData[intIndex].RealTimeFileName);
                    // The four copy settings are written here. After them come seven device
                    // records: the copy destination, the row count, the start row, the start and
                    // end columns, the copy trigger, and the clear-log device.
                    bw.Write(copyDetailsStruct[intIndex].copySetting);
                    bw.Write(copyDetailsStruct[intIndex].copyOptionsSetting);
                    bw.Write(copyDetailsStruct[intIndex].copyStartingPoint);
                    bw.Write(copyDetailsStruct[intIndex].copyDataSetting);
                    WriteDeviceData(bw, copyDestnDeviceStruct[intIndex]);
                    WriteDeviceData(bw, numberofRowDeviceStruct[intIndex]);
                    WriteDeviceData(bw, startRowDeviceStruct[intIndex]);
                    WriteDeviceData(bw, startColumnPointDeviceStruct[intIndex]);
                    WriteDeviceData(bw, endColumnPointDeviceStruct[intIndex]);
                    WriteDeviceData(bw, copyTriggerDeviceStruct[intIndex]);
                    WriteDeviceData(bw, clearLogDataDeviceStruct[intIndex]);
                    // Both reserved arrays of the channel-name struct are written by their current
                    // lengths, again with no count in front.
                    for (int intForCount = 0; intForCount < channelNamesStructArray[intIndex].dummy1.Length; intForCount++)
                    {
                        bw.Write(channelNamesStructArray[intIndex].dummy1[intForCount]);
                    }
                    for (int intForCount = 0; intForCount < channelNamesStructArray[intIndex].dummy2.Length; intForCount++)
                    {
                        bw.Write(channelNamesStructArray[intIndex].dummy2[intForCount]);
                    }
                    // sizeOfChannelName comes before the name itself. The name is written with
                    // UTF-8 encoding, while most other strings in this method use the writer's
                    // default call or Encoding.Default.
                    bw.Write(channelNamesStructArray[intIndex].sizeOfChannelName);
                    bw.WriteString(channelNamesStructArray[intIndex].channelName, Encoding.UTF8, 0);
                    // The string-settings pointer closes the fixed part of the channel record.
                    bw.WriteUInt(stringSettingsPointer[intIndex]);
                    // When GetBitAtPosition reports position 8 of option as set, twelve zero bytes
                    // are added. When it is clear, nothing is written here, so the record length
                    // depends on that option bit.
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[intIndex].option, 8))
                    {
                        byte intHighAddress = 0;
                        for (int intDummyCount = 0; intDummyCount < 12; intDummyCount++)
                        {
                            bw.WriteByte(intHighAddress);
                        }
                    }
                    // One entry is written per element of channelDetailForDatalogArray: its top
                    // device, then numberOfWords and Dummy. No count is written in this loop, so
                    // an empty list adds nothing.
                    for (int intChannelDetailCount = 0; intChannelDetailCount < channelDetailArray[intIndex].channelDetailForDatalogArray.Count; intChannelDetailCount++)
                    {
                        this.WriteDeviceData(bw, channelDetailArray[intIndex].channelDetailForDatalogArray[intChannelDetailCount].topDeviceAddress);
                        bw.Write(channelDetailArray[intIndex].channelDetailForDatalogArray[intChannelDetailCount].numberOfWords);
                        bw.Write(channelDetailArray[intIndex].channelDetailForDatalogArray[intChannelDetailCount].Dummy);
                    }
                    // Every string setting of the channel is written in list order. Each one uses
                    // the six-field header shape, then TextID through the plain Write overload,
                    // then the string in Encoding.Default.
                    int arrayCount = arrStringSetForLoggingSettings[intIndex].m_arrStringSet.Count;
                    for (int intStringSetting = 0; intStringSetting < arrayCount; intStringSetting++)
                    {
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].SizeOfString);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].DataType);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].Digits);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].Options);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].FloatingDigits);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].FloatingSymbol);
                        bw.Write(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].TextID);                        
                        bw.WriteString(arrStringSetForLoggingSettings[intIndex].m_arrStringSet[intStringSetting].String, Encoding.Default, 0);
                    }
                }
            }
            // The operation-log block takes the full path for any nonzero DevLogging value. The
            // channel slots above, by contrast, require exactly 1.
            if (operationLogDataHeader.DevLogging != 0)
            {
                // The operation-log header fields match the channel header in order and types, so
                // this block begins in the same shape as a channel slot.
                bw.Write(operationLogDataHeader.DevLogging);
                bw.Write(operationLogDataHeader.Dummy);
                bw.WriteShort(operationLogDataHeader.NoOfData);
                bw.WriteUInt(titleStringSettingPointerForOperationLogData);
                bw.WriteUInt(headerStringSettingPointerForOperationLogData);
                bw.WriteShort(operationLogDataSettingChannel.option);
                bw.WriteShort(operationLogDataSettingChannel.dummy);
                bw.WriteShort(operationLogDataSettingChannel.noticePercentage);
                bw.WriteUShort(operationLogDataSettingChannel.noticePercentage2);
                bw.WriteUInt(operationLogDataSettingChannel.informationLogging);
                bw.WriteUInt(operationLogDataSettingChannel.samplingMethod);
                // Trigger device, then its four data-size bytes, then the monitor device. This
                // mirrors the channel record.
                WriteDeviceData(bw, operationLogTriggerDevice);
                bw.Write(operationLogDataSizeTriggerDevice.deviceDataSize);
                bw.Write(operationLogDataSizeTriggerDevice.dummy1);
                bw.Write(operationLogDataSizeTriggerDevice.dummy2);
                bw.Write(operationLogDataSizeTriggerDevice.dummy3);
                WriteDeviceData(bw, operationLogMonitorDevice);
                // The same four zero bytes as in the channel record follow the monitor device.
                byte intHighAddress1 = 0;
                for (int intDummyCount = 0; intDummyCount < 4; intDummyCount++)
                {
                    bw.WriteByte(intHighAddress1);
                }
                // Five destination-related devices take the five device slots that the channel
                // record uses for sampling period through threshold limit.
                WriteDeviceData(bw, operationLogSamplingPeriodDevice);
                WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataDevice);
                WriteDeviceData(bw, operationLogDestinationRateOfUseDevice);
                WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataOverDevice);
                WriteDeviceData(bw, operationLogDestinationRateOfUseOverDevice);
                // This CF output block has the channel's layout. Here, though, dummy and the two
                // file-number limits go through WriteShort, where the channel path uses the plain
                // Write overload.
                bw.WriteUInt(operationLogDataCFOutput.size);
                bw.Write(operationLogDataCFOutput.outputform);
                bw.Write(operationLogDataCFOutput.additiontrigger);
                bw.Write(operationLogDataCFOutput.additiontrigger2);
                for (int intForCount = 0; intForCount < operationLogDataCFOutput.dummy2.Length; intForCount++)
                {
                    bw.Write(operationLogDataCFOutput.dummy2[intForCount]);
                }
                bw.WriteShort(operationLogDataCFOutput.dummy);
                bw.WriteShort(operationLogDataCFOutput.LimitationOfFileNumberBatch);
                bw.WriteShort(operationLogDataCFOutput.LimitaionOfFileNumberRealTime);                
                // The operation-log counterparts of the channel's CF trigger, real-time trigger
                // and file-name devices are written in the same order.
                WriteDeviceData(bw, cFCardTriggerDeviceStructForOperationLog);
                WriteDeviceData(bw, realTimeTriggerDeviceOperationLog);
                WriteDeviceData(bw, deviceBatchForOperationLog);
                WriteDeviceData(bw, deviceRealTimeForOperationLog);
                // The batch flags and reserved values come before the batch file-name device, as
                // in the channel record.
                bw.Write(operationLogConfgRange.UseFileNameDeviceBatchFlag);
                bw.Write(operationLogConfgRange.AddDateTimeSettingBatch);
                bw.Write(operationLogConfgRange.dummy[0]);
                bw.Write(operationLogConfgRange.dummy[1]);
                WriteDeviceData(bw, operationLogConfgRange.FileNameDeviceBatch);
                bw.Write(operationLogConfgRange.UseFileNameDeviceRealTimeFlag);
                bw.Write(operationLogConfgRange.AddDateTimeSettingRealTime);
                bw.Write(operationLogConfgRange.dummy1[0]);
                bw.Write(operationLogConfgRange.dummy1[0]);
                // Two freshly constructed DEVICE_STRUCT(false) values fill the two slots where a
                // channel record writes its CSV store-path devices. This gives the operation-log
                // block the same sequence of slots.
                WriteDeviceData(bw, new DEVICE_STRUCT(false));
                WriteDeviceData(bw, new DEVICE_STRUCT(false));
                // The real-time file-name device is written after the two filler devices, in the
                // channel record's position for it.
                WriteDeviceData(bw, operationLogConfgRange.FileNameDeviceRealTime);
                // Size-gated file names work the same way as in the channel record: both sizes are
                // always written, and each name only when its size is nonzero.
                bw.WriteShort(operationLogFileNameData.BatchFileSize);
                bw.WriteShort(operationLogFileNameData.RealTimeFileSize);
                if (operationLogFileNameData.BatchFileSize != 0)
                    bw.WriteString(operationLogFileNameData.BatchFileName);
                if (operationLogFileNameData.RealTimeFileSize != 0)
                    bw.WriteString(operationLogFileNameData.RealTimeFileName);
                // The operation-log copy settings and six copy devices follow the channel order,
                // but this block has no clear-log device.
                bw.Write(copyDetailsStructForOperationLogData.copySetting);
                bw.Write(copyDetailsStructForOperationLogData.copyOptionsSetting);
                bw.Write(copyDetailsStructForOperationLogData.copyStartingPoint);
                bw.Write(copyDetailsStructForOperationLogData.copyDataSetting);
                WriteDeviceData(bw, copyDestnDeviceStructForOperationLogData);
                WriteDeviceData(bw, numberofRowDeviceStructForOperationLogData);
                WriteDeviceData(bw, startRowDeviceStructForOperationLogData);
                WriteDeviceData(bw, startColumnPointDeviceStructForOperationLogData);
                WriteDeviceData(bw, endColumnPointDeviceStructForOperationLogData);
                WriteDeviceData(bw, copyTriggerDeviceStructForOperationLogData);
                // Eight zero bytes follow the copy trigger device, at the point where a channel
                // record writes its clear-log device.
                byte tempdummy = 0;
                for (int intLoopCount = 0; intLoopCount < 8; intLoopCount++)
                {
                    bw.Write(tempdummy);
                }
                // The reserved arrays of the operation-log channel name are written by their
                // lengths, as in the channel record.
                for (int intForCount = 0; intForCount < channelNameStructForOperationLog.dummy1.Length; intForCount++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy1[intForCount]);
                }
                for (int intForCount = 0; intForCount < channelNameStructForOperationLog.dummy2.Length; intForCount++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy2[intForCount]);
                }
                bw.Write(channelNameStructForOperationLog.sizeOfChannelName);
                // The operation-log channel name uses the writer's default WriteString call, not
                // the explicit UTF-8 used for channel names.
                bw.WriteString(channelNameStructForOperationLog.channelName);
                // Eight string records follow, in order: sampling time, user, screen number, event
                // name, part name, device, changed-to and header. Each has the six header fields,
                // then TextID through WriteShort, then m_sString.
                bw.Write(samplingTime.SizeOfString);
                bw.Write(samplingTime.DataType);
                bw.Write(samplingTime.Digits);
                bw.Write(samplingTime.Options);
                bw.Write(samplingTime.FloatingDigits);
                bw.Write(samplingTime.FloatingSymbol);
                bw.WriteShort(samplingTime.TextID);
                bw.WriteString(samplingTime.m_sString);
                // User string record; it has the same shape as the sampling-time record.
                bw.Write(user.SizeOfString);
                bw.Write(user.DataType);
                bw.Write(user.Digits);
                bw.Write(user.Options);
                bw.Write(user.FloatingDigits);
                bw.Write(user.FloatingSymbol);
                bw.WriteShort(user.TextID);
                bw.WriteString(user.m_sString);
                // Screen-number string record.
                bw.Write(screenNo.SizeOfString);
                bw.Write(screenNo.DataType);
                bw.Write(screenNo.Digits);
                bw.Write(screenNo.Options);
                bw.Write(screenNo.FloatingDigits);
                bw.Write(screenNo.FloatingSymbol);
                bw.WriteShort(screenNo.TextID);
                bw.WriteString(screenNo.m_sString);
                // Event-name string record.
                bw.Write(eventName.SizeOfString);
                bw.Write(eventName.DataType);
                bw.Write(eventName.Digits);
                bw.Write(eventName.Options);
                bw.Write(eventName.FloatingDigits);
                bw.Write(eventName.FloatingSymbol);
                bw.WriteShort(eventName.TextID);
                bw.WriteString(eventName.m_sString);
                // Part-name string record.
                bw.Write(partName.SizeOfString);
                bw.Write(partName.DataType);
                bw.Write(partName.Digits);
                bw.Write(partName.Options);
                bw.Write(partName.FloatingDigits);
                bw.Write(partName.FloatingSymbol);
                bw.WriteShort(partName.TextID);
                bw.WriteString(partName.m_sString);
                // Device string record.
                bw.Write(device.SizeOfString);
                bw.Write(device.DataType);
                bw.Write(device.Digits);
                bw.Write(device.Options);
                bw.Write(device.FloatingDigits);
                bw.Write(device.FloatingSymbol);
                bw.WriteShort(device.TextID);
                bw.WriteString(device.m_sString);
                // Changed-to string record.
                bw.Write(changedTo.SizeOfString);
                bw.Write(changedTo.DataType);
                bw.Write(changedTo.Digits);
                bw.Write(changedTo.Options);
                bw.Write(changedTo.FloatingDigits);
                bw.Write(changedTo.FloatingSymbol);
                bw.WriteShort(changedTo.TextID);
                bw.WriteString(changedTo.m_sString);
                // The header record is the only operation-log string written with
                // Encoding.Default.
                bw.Write(headerString.SizeOfString);
                bw.Write(headerString.DataType);
                bw.Write(headerString.Digits);
                bw.Write(headerString.Options);
                bw.Write(headerString.FloatingDigits);
                bw.Write(headerString.FloatingSymbol);
                bw.WriteShort(headerString.TextID);
                bw.WriteString(headerString.m_sString, Encoding.Default, 0);
            }
            else
            {
                // When logging is off, only the three header fields are written. A reader must
                // check DevLogging before expecting any of the operation-log body.
                bw.Write(operationLogDataHeader.DevLogging);
                bw.Write(operationLogDataHeader.Dummy);
                bw.WriteShort(operationLogDataHeader.NoOfData);
            }
            // The title and header pointers are written in both cases, after the operation-log
            // block and before the alarm-log settings.
            bw.WriteUInt(titleStringPointer);
            bw.WriteUInt(headerStringPointer);
            SaveAlarmLogSettingsData(bw);

            // Twelve alarm column string records follow the alarm settings. Each uses the
            // six-field header, then TextID through WriteShort, then the string. They run from
            // channel number through real-time.
            bw.Write(chNoStruct.SizeOfString);
            bw.Write(chNoStruct.DataType);
            bw.Write(chNoStruct.Digits);
            bw.Write(chNoStruct.Options);
            bw.Write(chNoStruct.FloatingDigits);
            bw.Write(chNoStruct.FloatingSymbol);
            bw.WriteShort(chNoStruct.TextID);
            bw.WriteString(chNoStruct.String);
            // Message string record.
            bw.Write(messageStruct.SizeOfString);
            bw.Write(messageStruct.DataType);
            bw.Write(messageStruct.Digits);
            bw.Write(messageStruct.Options);
            bw.Write(messageStruct.FloatingDigits);
            bw.Write(messageStruct.FloatingSymbol);
            bw.WriteShort(messageStruct.TextID);
            bw.WriteString(messageStruct.String);
            // Occurrence-time string record.
            bw.Write(occurenceTimeStruct.SizeOfString);
            bw.Write(occurenceTimeStruct.DataType);
            bw.Write(occurenceTimeStruct.Digits);
            bw.Write(occurenceTimeStruct.Options);
            bw.Write(occurenceTimeStruct.FloatingDigits);
            bw.Write(occurenceTimeStruct.FloatingSymbol);
            bw.WriteShort(occurenceTimeStruct.TextID);
            bw.WriteString(occurenceTimeStruct.String);
            // Recovery-time string record.
            bw.Write(recoveryTimeStruct.SizeOfString);
            bw.Write(recoveryTimeStruct.DataType);
            bw.Write(recoveryTimeStruct.Digits);
            bw.Write(recoveryTimeStruct.Options);
            bw.Write(recoveryTimeStruct.FloatingDigits);
            bw.Write(recoveryTimeStruct.FloatingSymbol);
            bw.WriteShort(recoveryTimeStruct.TextID);
            bw.WriteString(recoveryTimeStruct.String);
            // Confirm-time string record.
            bw.Write(confirmTimeStruct.SizeOfString);
            bw.Write(confirmTimeStruct.DataType);
            bw.Write(confirmTimeStruct.Digits);
            bw.Write(confirmTimeStruct.Options);
            bw.Write(confirmTimeStruct.FloatingDigits);
            bw.Write(confirmTimeStruct.FloatingSymbol);
            bw.WriteShort(confirmTimeStruct.TextID);
            bw.WriteString(confirmTimeStruct.String);
            // Time string record.
            bw.Write(timeStruct.SizeOfString);
            bw.Write(timeStruct.DataType);
            bw.Write(timeStruct.Digits);
            bw.Write(timeStruct.Options);
            bw.Write(timeStruct.FloatingDigits);
            bw.Write(timeStruct.FloatingSymbol);
            bw.WriteShort(timeStruct.TextID);
            bw.WriteString(timeStruct.String);            
            // Status string record.
            bw.Write(statusStruct.SizeOfString);
            bw.Write(statusStruct.DataType);
            bw.Write(statusStruct.Digits);
            bw.Write(statusStruct.Options);
            bw.Write(statusStruct.FloatingDigits);
            bw.Write(statusStruct.FloatingSymbol);
            bw.WriteShort(statusStruct.TextID);
            bw.WriteString(statusStruct.String);
            // Occurrence string record.
            bw.Write(occurenceStruct.SizeOfString);
            bw.Write(occurenceStruct.DataType);
            bw.Write(occurenceStruct.Digits);
            bw.Write(occurenceStruct.Options);
            bw.Write(occurenceStruct.FloatingDigits);
            bw.Write(occurenceStruct.FloatingSymbol);
            bw.WriteShort(occurenceStruct.TextID);
            bw.WriteString(occurenceStruct.String);
            // Recovery string record.
            bw.Write(recoveryStruct.SizeOfString);
            bw.Write(recoveryStruct.DataType);
            bw.Write(recoveryStruct.Digits);
            bw.Write(recoveryStruct.Options);
            bw.Write(recoveryStruct.FloatingDigits);
            bw.Write(recoveryStruct.FloatingSymbol);
            bw.WriteShort(recoveryStruct.TextID);
            bw.WriteString(recoveryStruct.String);
            // Confirm string record.
            bw.Write(confirmStruct.SizeOfString);
            bw.Write(confirmStruct.DataType);
            bw.Write(confirmStruct.Digits);
            bw.Write(confirmStruct.Options);
            bw.Write(confirmStruct.FloatingDigits);
            bw.Write(confirmStruct.FloatingSymbol);
            bw.WriteShort(confirmStruct.TextID);
            bw.WriteString(confirmStruct.String);
            // Only the batch and real-time records, the last two, pass Encoding.Default
            // explicitly. The ten before them use the default WriteString call.
            bw.Write(batchStruct.SizeOfString);
            bw.Write(batchStruct.DataType);
            bw.Write(batchStruct.Digits);
            bw.Write(batchStruct.Options);
            bw.Write(batchStruct.FloatingDigits);
            bw.Write(batchStruct.FloatingSymbol);
            bw.WriteShort(batchStruct.TextID);
            bw.WriteString(batchStruct.String, Encoding.Default, 0);
            // The real-time record is the last field written by this method.
            bw.Write(realTimeStruct.SizeOfString);
            bw.Write(realTimeStruct.DataType);
            bw.Write(realTimeStruct.Digits);
            bw.Write(realTimeStruct.Options);
            bw.Write(realTimeStruct.FloatingDigits);
            bw.Write(realTimeStruct.FloatingSymbol);
            bw.WriteShort(realTimeStruct.TextID);
            bw.WriteString(realTimeStruct.String, Encoding.Default, 0);
        }
    }
}
