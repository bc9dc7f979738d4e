/*
 * Reads one logging-settings file, in fixed sequential order, from a caller-supplied stream into
 * this object's fields, arrays and lists. It starts with a hash and section pointers, then reads
 * up to 20 logging channels, an optional operation-log block, alarm-log settings with their
 * labels, and a variable number of maintenance entries. Each section's presence and length come
 * from counts, flags or sizes read just before it, so every read depends on all earlier reads
 * having consumed exactly the right number of bytes. The shared helpers ReadDeviceData,
 * ReadDataLabelString and ReadPrintCFOutputDataStructure decode the recurring sub-records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindOINV3;
using System.IO;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using DEVICE_STRUCT = WindLDR.Globals.DEVICE_STRUCT;

namespace WindOINV3.Serialization
{
    public partial class LoggingSettingsDataFileSO
    {
        /// <summary>
        /// Reads straight through the stream with no seeking, so the field order below is the file
        /// format; adding, removing or reordering a read shifts every later field. The reader is
        /// never disposed here, so the caller keeps ownership of the stream, and on return its
        /// position sits just after the last maintenance entry.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            // Reading starts at the stream's current position, not at offset zero, so the caller
            // must have positioned the stream at the start of the file.
            BinaryReaderEx reader = new BinaryReaderEx(filestream);

            // The first 32 bytes are taken as the hash, and nothing is checked against them here.
            hashCode = reader.ReadBytes(32);

            // The hash is published to the shared SerializationManager before anything else is
            // parsed, so it stays set even if a later read throws.
            SerializationManager.Default.HashCodeForL2f = hashCode;

            // Five 32-bit section pointers are stored as read. This method reads every section in
            // order and never uses these values to position the stream.
            loggingDataSettingsPointer = reader.ReadUInt32();
            loggingChannelDataSettingsPointer = reader.ReadUInt32();
            alarmDataPointer = reader.ReadUInt32();
            loggingOperationLogDataSettingPointer = reader.ReadUInt32();
            maintenanceDataPointer = reader.ReadUInt32();

            // Six 16-bit capacity values follow in this fixed order, including a padding value
            // kept in Dummy.
            capacityStruct.LKCapacity = reader.ReadInt16();
            capacityStruct.LKRCapacity = reader.ReadInt16();
            capacityStruct.AlarmCapacity = reader.ReadInt16();
            capacityStruct.LoggingCapacity = reader.ReadInt16();
            capacityStruct.OperationCapacity = reader.ReadInt16();
            capacityStruct.Dummy = reader.ReadInt16();

            // ReadDeviceData fills the referenced field in place, so the field receives the
            // decoded device directly rather than through a copy.
            ReadDeviceData(reader, ref eraseLoggingDataDevice);
            ReadDeviceData(reader, ref eraseOperationLogDataTrigger);

            // Four single bytes form one group, with the last one kept as padding in Dummy.
            loggingDataRangeStruct.CurrentMode = reader.ReadByte();
            loggingDataRangeStruct.LoggingOption = reader.ReadByte();
            loggingDataRangeStruct.CurrentModeOperationLog = reader.ReadByte();
            loggingDataRangeStruct.Dummy = reader.ReadByte();

            // BinaryReaderEx's own ReadUInt and ReadShort are used here, then 10 raw bytes are
            // kept as an array so the padding round-trips unchanged.
            loggingDataRangeStruct.clearLogData = reader.ReadUInt();
            loggingDataRangeStruct.OSDefaultEncoding = reader.ReadShort();
            loggingDataRangeStruct.dummyClearLogData = reader.ReadBytes(10);

            // Each label record has six single bytes and a 16-bit text id, then a string. The size
            // byte read first is handed to ReadDataLabelString, so it must come before the string
            // in the stream.
            powerOnStruct.SizeOfString = reader.ReadByte();
            powerOnStruct.DataType = reader.ReadByte();
            powerOnStruct.Digits = reader.ReadByte();
            powerOnStruct.Options = reader.ReadByte();
            powerOnStruct.FloatingDigits = reader.ReadByte();
            powerOnStruct.FloatingSymbol = reader.ReadByte();
            powerOnStruct.TextID = reader.ReadInt16();
            powerOnStruct.m_sString = ReadDataLabelString(powerOnStruct.SizeOfString, reader);

            // Same label layout as the block above. The six label blocks from here to
            // writeDeviceStruct follow one another with nothing between them.
            changeModeStruct.SizeOfString = reader.ReadByte();
            changeModeStruct.DataType = reader.ReadByte();
            changeModeStruct.Digits = reader.ReadByte();
            changeModeStruct.Options = reader.ReadByte();
            changeModeStruct.FloatingDigits = reader.ReadByte();
            changeModeStruct.FloatingSymbol = reader.ReadByte();
            changeModeStruct.TextID = reader.ReadInt16();
            changeModeStruct.m_sString = ReadDataLabelString(changeModeStruct.SizeOfString, reader);

            // Same label layout again. Only the target field differs between these blocks.
            changeScreenStruct.SizeOfString = reader.ReadByte();
            changeScreenStruct.DataType = reader.ReadByte();
            changeScreenStruct.Digits = reader.ReadByte();
            changeScreenStruct.Options = reader.ReadByte();
            changeScreenStruct.FloatingDigits = reader.ReadByte();
            changeScreenStruct.FloatingSymbol = reader.ReadByte();
            changeScreenStruct.TextID = reader.ReadInt16();
            changeScreenStruct.m_sString = ReadDataLabelString(changeScreenStruct.SizeOfString, reader);

            // Same label layout. The string length again comes from the SizeOfString byte read
            // first.
            pushSwitchesStruct.SizeOfString = reader.ReadByte();
            pushSwitchesStruct.DataType = reader.ReadByte();
            pushSwitchesStruct.Digits = reader.ReadByte();
            pushSwitchesStruct.Options = reader.ReadByte();
            pushSwitchesStruct.FloatingDigits = reader.ReadByte();
            pushSwitchesStruct.FloatingSymbol = reader.ReadByte();
            pushSwitchesStruct.TextID = reader.ReadInt16();
            pushSwitchesStruct.m_sString = ReadDataLabelString(pushSwitchesStruct.SizeOfString, reader);

            // Same label layout, read in the order the file stores these labels.
            changeUserStruct.SizeOfString = reader.ReadByte();
            changeUserStruct.DataType = reader.ReadByte();
            changeUserStruct.Digits = reader.ReadByte();
            changeUserStruct.Options = reader.ReadByte();
            changeUserStruct.FloatingDigits = reader.ReadByte();
            changeUserStruct.FloatingSymbol = reader.ReadByte();
            changeUserStruct.TextID = reader.ReadInt16();
            changeUserStruct.m_sString = ReadDataLabelString(changeUserStruct.SizeOfString, reader);

            // The last of the six fixed labels before the per-channel section.
            writeDeviceStruct.SizeOfString = reader.ReadByte();
            writeDeviceStruct.DataType = reader.ReadByte();
            writeDeviceStruct.Digits = reader.ReadByte();
            writeDeviceStruct.Options = reader.ReadByte();
            writeDeviceStruct.FloatingDigits = reader.ReadByte();
            writeDeviceStruct.FloatingSymbol = reader.ReadByte();
            writeDeviceStruct.TextID = reader.ReadInt16();
            writeDeviceStruct.m_sString = ReadDataLabelString(writeDeviceStruct.SizeOfString, reader);


            /////////////////////////////////////////////////Logging Channel setting-Header Data(initial index)/////////////////////
            for (int channelCount = 0; channelCount < 20; channelCount++)
            {
                // A fresh header is read for each slot and stored even when the slot turns out to
                // be empty.
                CHANNELDATA_HEADER_STRUCT temp = new CHANNELDATA_HEADER_STRUCT(false);
                temp.DevLogging = reader.ReadByte();
                temp.Dummy = reader.ReadByte();
                temp.NoOfData = reader.ReadShort();
                channelHeaderStruct[channelCount] = temp;
                
                // A slot whose three header fields are all zero has no body in the stream, so only
                // its header is read. If any field is nonzero, the whole channel body below must
                // follow.
                if ((temp.DevLogging != 0) || (temp.Dummy != 0) || (temp.NoOfData != 0))
                {                    
                    // Per-channel title and header string pointers are stored as read and are not
                    // used to seek.
                    titleStringSettingPointer[channelCount] = reader.ReadUInt();
                    headerStringSettingPointer[channelCount] = reader.ReadUInt();

                    // temp1 starts from the value already held for this channel. After its fields
                    // are overwritten it is written back only at the assignment further down,
                    // after several device reads.
                    CHANNELDATA_STRUCT1 temp1 = channelDataStructArray[channelCount];
                    temp1.option = reader.ReadShort();
                    temp1.dummy = reader.ReadShort();
                    temp1.noticePercentage = reader.ReadShort();
                    temp1.noticePercentage2 = reader.ReadUShort();
                    temp1.informationLogging = reader.ReadUInt();
                    temp1.samplingMethod = reader.ReadUInt();                    

                    // Every device below is read into its own new DEVICE_STRUCT before it is
                    // stored, so each array slot receives a separately built value.
                    DEVICE_STRUCT tempTriggerDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempTriggerDevice);    

                    triggerDeviceArray[channelCount] = tempTriggerDevice;

                    // Four bytes give the trigger device's data size, and the last three are
                    // padding kept in the dummy fields.
                    DEVICEDATASIZE_STRUCT tempDataSize = new DEVICEDATASIZE_STRUCT(false);
                    tempDataSize.deviceDataSize = reader.ReadByte();
                    tempDataSize.dummy1 = reader.ReadByte();
                    tempDataSize.dummy2 = reader.ReadByte();
                    tempDataSize.dummy3 = reader.ReadByte();

                    dataSizeTriggerDevice[channelCount] = tempDataSize;

                    DEVICE_STRUCT tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);                    

                    monitorStateDeviceArray[channelCount] = tempMonitorStateDevice;

                    // Four bytes are read and thrown away to skip a gap in the layout. Removing
                    // this loop would misalign every later channel field.
                    for (int iCount = 0; iCount < 4; iCount++)
                    {
                        reader.ReadByte();
                    }

                    // The updated channel settings are stored here, after the monitor device and
                    // the skipped bytes, instead of right after their own reads.
                    channelDataStructArray[channelCount] = temp1;

                    // Five devices follow in this order: sampling period, logging-data
                    // destination, used capacity, specific value and threshold limit. The
                    // operation-log section reads its matching five devices in the same order.
                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    samplingPeriodArray[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    destinationDeviceLoggingData[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    usedCapacityDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    specificValueDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    threshHoldLimitDeviceStruct[channelCount] = tempMonitorStateDevice;

                    // The shared print/CF output record is copied field by field into the
                    // channel's CHANNELDATA_STRUCT2. Its PrintOption value goes into the dummy
                    // field.
                    ALARMCONFIGURERANGE3_STRUCT tempPrintOrCF = ReadPrintCFOutputDataStructure(reader);
                    CHANNELDATA_STRUCT2 temp2 = new CHANNELDATA_STRUCT2(false);
                    temp2.size = tempPrintOrCF.Size;
                    temp2.outputform = tempPrintOrCF.Outputform;
                    temp2.additiontrigger = tempPrintOrCF.Additiontrigger;
                    temp2.dummy = tempPrintOrCF.PrintOption;
                    temp2.LimitationOfFileNumberBatch = tempPrintOrCF.LimitationOfFileNumberBatch;
                    temp2.LimitaionOfFileNumberRealTime = tempPrintOrCF.LimitaionOfFileNumberRealTime;
                    channelCFDataStructArray[channelCount] = temp2;

                    // Four devices follow: CF card trigger, real-time trigger, and the batch and
                    // real-time logging file-name devices, each stored in its own per-channel
                    // array.
                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    cFCardTriggerDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    realTimeTriggerDeviceStructArray[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    loggingFileNameDeviceBatch[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    loggingFileNameDeviceRealTime[channelCount] = tempMonitorStateDevice;

                    // This record is filled across interleaved reads: batch flags, the batch
                    // file-name device, real-time flags, two CSV path devices kept elsewhere, then
                    // the real-time file-name device. Its dummy and dummy1 arrays must already
                    // hold at least two elements each.
                    PRINTORCFDATA_STRUCT1 tempPrintorCFDataStructure1 = new PRINTORCFDATA_STRUCT1(false);
                    tempPrintorCFDataStructure1.UseFileNameDeviceBatchFlag = reader.ReadByte();
                    tempPrintorCFDataStructure1.AddDateTimeSettingBatch = reader.ReadByte();
                    tempPrintorCFDataStructure1.dummy[0] = reader.ReadByte();
                    tempPrintorCFDataStructure1.dummy[1] = reader.ReadByte();                  


                    // The batch file-name device is decoded straight into the record's field
                    // through ref.
                    ReadDeviceData(reader, ref tempPrintorCFDataStructure1.FileNameDeviceBatch);

                    // The real-time flag bytes come after the batch device, mirroring the batch
                    // flag layout.
                    tempPrintorCFDataStructure1.UseFileNameDeviceRealTimeFlag = reader.ReadByte();
                    tempPrintorCFDataStructure1.AddDateTimeSettingRealTime = reader.ReadByte();
                    tempPrintorCFDataStructure1.dummy1[0] = reader.ReadByte();
                    tempPrintorCFDataStructure1.dummy1[1] = reader.ReadByte();                    

                    // The two CSV path devices sit between the real-time flags and the real-time
                    // file-name device. They are stored in their own arrays, not in the record.
                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    storeFilePathOfCsvFileForBatch[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    storeFilePathOfCsvFileForRealTime[channelCount] = tempMonitorStateDevice;
                    // The real-time file-name device is the last field of the record, which is
                    // stored only after it has been read.
                    ReadDeviceData(reader, ref tempPrintorCFDataStructure1.FileNameDeviceRealTime);
                    cFCardChannelActionDataRangeStructArray[channelCount] = tempPrintorCFDataStructure1;


                    // Two 16-bit sizes come first and act as presence flags for the two file names
                    // that follow.
                    PRINTORCFDATA_STRUCT tempPrintCFData = new PRINTORCFDATA_STRUCT(false);
                    tempPrintCFData.BatchFileSize = reader.ReadShort();
                    tempPrintCFData.RealTimeFileSize = reader.ReadShort();

                    // A zero size means the stream holds no batch file name at all, so no string
                    // is read and the field keeps the value the constructor gave it. For example,
                    // sizes 0 and 12 mean only the real-time name is read.
                    if (tempPrintCFData.BatchFileSize != 0)
                    {
                        tempPrintCFData.BatchFileName = reader.ReadString();
                    }

                    if (tempPrintCFData.RealTimeFileSize != 0)
                    {
                        tempPrintCFData.RealTimeFileName = reader.ReadString();
                    }

                    channelCFFileNameData[channelCount] = tempPrintCFData;

                    // Four copy setting bytes are read in fixed order.
                    COPY_DETAILS_STRUCT tempCopyDetailsStruct = new COPY_DETAILS_STRUCT(false);
                    tempCopyDetailsStruct.copySetting = reader.ReadByte();
                    tempCopyDetailsStruct.copyOptionsSetting = reader.ReadByte();
                    tempCopyDetailsStruct.copyStartingPoint = reader.ReadByte();
                    tempCopyDetailsStruct.copyDataSetting = reader.ReadByte();

                    copyDetailsStruct[channelCount] = tempCopyDetailsStruct;

                    // Seven devices follow for the copy and clear settings. Each is stored in its
                    // own per-channel array in the order shown.
                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    copyDestnDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    numberofRowDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    startRowDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    startColumnPointDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    endColumnPointDeviceStruct[channelCount] = tempMonitorStateDevice;
                                        
                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    copyTriggerDeviceStruct[channelCount] = tempMonitorStateDevice;

                    tempMonitorStateDevice = new DEVICE_STRUCT(false);
                    ReadDeviceData(reader, ref tempMonitorStateDevice);
                    clearLogDataDeviceStruct[channelCount] = tempMonitorStateDevice;

                    // The padding byte counts come from the lengths of the dummy1 and dummy2
                    // arrays in channelNamesStruct, so those lengths define the layout.
                    for (int i = 0; i < this.channelNamesStruct.dummy1.Length; i++)
                    {
                        this.channelNamesStruct.dummy1[i] = reader.ReadByte();
                    }

                    for (int i = 0; i < this.channelNamesStruct.dummy2.Length; i++)
                    {
                        this.channelNamesStruct.dummy2[i] = reader.ReadByte();
                    }

                    this.channelNamesStruct.sizeOfChannelName = reader.ReadByte();
                    // The channel name is decoded as UTF-8, unlike the default-encoding strings
                    // elsewhere, so the writer must use the same encoding.
                    this.channelNamesStruct.channelName = reader.ReadString(Encoding.UTF8);

                    // The name record is stored into the channel's slot after its fields have been
                    // filled.
                    channelNamesStructArray[channelCount] = channelNamesStruct;


                    // This string-settings pointer is stored as read and is not used to seek.
                    stringSettingsPointer[channelCount] = reader.ReadUInt();

                    // When DevLogging is 1 and BitOperations reports the bit at position 8 of
                    // option as set, 12 extra bytes come before the data-log entries and are
                    // thrown away.
                    if (channelHeaderStruct[channelCount].DevLogging == 1 && WindOINV3.Common.BitOperations.GetBitAtPosition(channelDataStructArray[channelCount].option, 8) == true)
                    {
                        for (int iCount = 0; iCount < 12; iCount++)
                        {
                            reader.ReadByte();
                        }
                    }

                    // Under the same condition, one fewer data-log entry is read. For example,
                    // NoOfData 5 gives 4 entries when the condition holds and 5 otherwise.
                    int noOfChannels = 0;
                    if (channelHeaderStruct[channelCount].DevLogging == 1 && WindOINV3.Common.BitOperations.GetBitAtPosition(channelDataStructArray[channelCount].option, 8) == true)
                    {                        
                        noOfChannels = channelHeaderStruct[channelCount].NoOfData - 1;
                    }
                    else
                    {                       
                        noOfChannels = channelHeaderStruct[channelCount].NoOfData;
                    }
                    // If NoOfData is 0 and the condition holds, the count is -1 and the loop
                    // simply does not run.
                    for (int iCount = 0; iCount < noOfChannels; iCount++)
                    {
                        // Each entry holds a top device address, a 16-bit word count and padding
                        // whose size comes from the Dummy array length.
                        CHANNEL_DETAILS_DATALOG tempChannelDetailsForDatalogArray = new CHANNEL_DETAILS_DATALOG(false);

                        tempMonitorStateDevice = new DEVICE_STRUCT(false);
                        ReadDeviceData(reader, ref tempMonitorStateDevice);
                        tempChannelDetailsForDatalogArray.topDeviceAddress = tempMonitorStateDevice;

                        tempChannelDetailsForDatalogArray.numberOfWords = reader.ReadShort();

                        for (int i = 0; i < tempChannelDetailsForDatalogArray.Dummy.Length; i++)
                        {
                            tempChannelDetailsForDatalogArray.Dummy[i] = reader.ReadByte();
                        }

                        // Entries are appended, so any entries already in this channel's list stay
                        // ahead of the ones read here.
                        channelDetailArray[channelCount].channelDetailForDatalogArray.Add(tempChannelDetailsForDatalogArray);

                    }

                    // A new string-settings holder is appended for every non-empty channel.
                    // Entries are later looked up by channelCount, so its position in the list
                    // must equal channelCount.
                    STRINGS_LOGGING_SETTINGS stringChannel = new STRINGS_LOGGING_SETTINGS();
                    stringChannel.m_arrStringSet = new List<STRING_SET>();
                    arrStringSetForLoggingSettings.Add(stringChannel);

                    int strNoOfData = 0;

                    // Unlike the test above, this one checks only the option bit and ignores
                    // DevLogging.
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[channelCount].option, 8) == true)
                    {
                        strNoOfData = channelHeaderStruct[channelCount].NoOfData;
                    }
                    else
                    {
                        strNoOfData = channelHeaderStruct[channelCount].NoOfData + 1;
                    }

                    // The loop bound is inclusive, so strNoOfData + 1 string sets are read. For
                    // example, NoOfData 5 gives 6 sets when the bit is set and 7 when it is clear.
                    for (int i = 0; i <= strNoOfData; i++)
                    {
                        STRING_SET strSet = new STRING_SET();
                        strSet.SizeOfString = reader.ReadByte();
                        strSet.DataType = reader.ReadByte();
                        strSet.Digits = reader.ReadByte();
                        strSet.Options = reader.ReadByte();
                        strSet.FloatingDigits = reader.ReadByte();
                        strSet.FloatingSymbol = reader.ReadByte();
                        strSet.TextID = reader.ReadShort();
                        // The string is decoded with Encoding.Default, not through
                        // ReadDataLabelString, so SizeOfString is kept but not passed to the
                        // string read.
                        strSet.String = reader.ReadString(Encoding.Default);
                        arrStringSetForLoggingSettings[channelCount].m_arrStringSet.Add(strSet);
                    }
                }
            }

            ////////////////////////////////Logging Operation Log Data Settings////////////////////////////////////

            operationLogDataHeader.DevLogging = reader.ReadByte();
            // The operation-log header has the same three-field shape as a channel header.
            operationLogDataHeader.Dummy = reader.ReadByte();
            operationLogDataHeader.NoOfData = reader.ReadInt16();          

            // Unlike the channel test, only DevLogging decides here. A zero value means the whole
            // block up to the alarm section is absent.
            if (operationLogDataHeader.DevLogging != 0)
            {
                // A fresh settings record is created on each read, so no values from an earlier
                // call remain in it.
                operationLogDataSettingChannel = new CHANNELDATA_STRUCT1(false);

                // Title and header pointers are stored as read and are not used to seek.
                titleStringSettingPointerForOperationLogData = reader.ReadUInt32();
                headerStringSettingPointerForOperationLogData = reader.ReadUInt32();

                // The settings fields follow the same order and widths as a channel's settings
                // fields.
                operationLogDataSettingChannel.option = reader.ReadShort();
                operationLogDataSettingChannel.dummy = reader.ReadShort();
                operationLogDataSettingChannel.noticePercentage = reader.ReadShort();
                operationLogDataSettingChannel.noticePercentage2 = reader.ReadUShort();
                operationLogDataSettingChannel.informationLogging = reader.ReadUInt32();
                operationLogDataSettingChannel.samplingMethod = reader.ReadUInt32();

                // Trigger device, then its four-byte data size, then the monitor device, matching
                // the channel layout.
                ReadDeviceData(reader, ref operationLogTriggerDevice);
                operationLogDataSizeTriggerDevice.deviceDataSize = reader.ReadByte();
                operationLogDataSizeTriggerDevice.dummy1 = reader.ReadByte();
                operationLogDataSizeTriggerDevice.dummy2 = reader.ReadByte();
                operationLogDataSizeTriggerDevice.dummy3 = reader.ReadByte();

                ReadDeviceData(reader, ref operationLogMonitorDevice);

                // Four bytes are skipped, the same gap the channel block skips after its monitor
                // device.
                for (int iCount = 0; iCount < 4; iCount++)
                {
                    reader.ReadByte();
                }

                // Five devices follow, in the same order and slots as the five channel devices
                // from sampling period to threshold limit.
                ReadDeviceData(reader, ref operationLogSamplingPeriodDevice);
                ReadDeviceData(reader, ref operationLogDestinationNoOfLoggingDataDevice);
                ReadDeviceData(reader, ref operationLogDestinationRateOfUseDevice);
                ReadDeviceData(reader, ref operationLogDestinationNoOfLoggingDataOverDevice);
                ReadDeviceData(reader, ref operationLogDestinationRateOfUseOverDevice);

                // The print/CF record is mapped the same way as for a channel, with PrintOption
                // going into dummy.
                ALARMCONFIGURERANGE3_STRUCT tempPrintOrCF = ReadPrintCFOutputDataStructure(reader);
                this.operationLogDataCFOutput.size = tempPrintOrCF.Size;
                this.operationLogDataCFOutput.outputform = tempPrintOrCF.Outputform;
                this.operationLogDataCFOutput.additiontrigger = tempPrintOrCF.Additiontrigger;
                this.operationLogDataCFOutput.dummy = tempPrintOrCF.PrintOption;
                this.operationLogDataCFOutput.LimitationOfFileNumberBatch = tempPrintOrCF.LimitationOfFileNumberBatch;
                this.operationLogDataCFOutput.LimitaionOfFileNumberRealTime = tempPrintOrCF.LimitaionOfFileNumberRealTime;

                // Four devices match the channel's CF trigger, real-time trigger and the two
                // logging file-name devices.
                ReadDeviceData(reader, ref cFCardTriggerDeviceStructForOperationLog);
                ReadDeviceData(reader, ref realTimeTriggerDeviceOperationLog);
                ReadDeviceData(reader, ref deviceBatchForOperationLog);
                ReadDeviceData(reader, ref deviceRealTimeForOperationLog);

                // The batch flags, batch file-name device and real-time flags use the same
                // interleaved layout as the channel record.
                this.operationLogConfgRange.UseFileNameDeviceBatchFlag = reader.ReadByte();
                this.operationLogConfgRange.AddDateTimeSettingBatch = reader.ReadByte();
                this.operationLogConfgRange.dummy[0] = reader.ReadByte();
                this.operationLogConfgRange.dummy[1] = reader.ReadByte();              

                ReadDeviceData(reader, ref this.operationLogConfgRange.FileNameDeviceBatch);

                this.operationLogConfgRange.UseFileNameDeviceRealTimeFlag = reader.ReadByte();
                this.operationLogConfgRange.AddDateTimeSettingRealTime = reader.ReadByte();
                this.operationLogConfgRange.dummy1[0] = reader.ReadByte();
                this.operationLogConfgRange.dummy1[1] = reader.ReadByte();

                // These two devices fill the slots where the channel block keeps its CSV path
                // devices. Here both are read into one throwaway local, only to advance the
                // stream.
                DEVICE_STRUCT tempFileName = new DEVICE_STRUCT(false);
                ReadDeviceData(reader, ref tempFileName);
                ReadDeviceData(reader, ref tempFileName);

                // The real-time file-name device closes the record, as in the channel layout.
                ReadDeviceData(reader, ref this.operationLogConfgRange.FileNameDeviceRealTime);

                // As in the channel block, a zero size means the matching file name is absent from
                // the stream.
                operationLogFileNameData.BatchFileSize = reader.ReadShort();
                operationLogFileNameData.RealTimeFileSize = reader.ReadShort();

                if (operationLogFileNameData.BatchFileSize != 0)
                {
                    operationLogFileNameData.BatchFileName = reader.ReadString();
                }

                if (operationLogFileNameData.RealTimeFileSize != 0)
                {
                    operationLogFileNameData.RealTimeFileName = reader.ReadString();
                }

                // The four copy setting bytes are followed by six devices. The channel block reads
                // seven devices here, so the two layouts differ at this point.
                this.copyDetailsStructForOperationLogData.copySetting = reader.ReadByte();
                this.copyDetailsStructForOperationLogData.copyOptionsSetting = reader.ReadByte();
                this.copyDetailsStructForOperationLogData.copyStartingPoint = reader.ReadByte();
                this.copyDetailsStructForOperationLogData.copyDataSetting = reader.ReadByte();

                ReadDeviceData(reader, ref copyDestnDeviceStructForOperationLogData);
                ReadDeviceData(reader, ref numberofRowDeviceStructForOperationLogData);
                ReadDeviceData(reader, ref startRowDeviceStructForOperationLogData);
                ReadDeviceData(reader, ref startColumnPointDeviceStructForOperationLogData);
                ReadDeviceData(reader, ref endColumnPointDeviceStructForOperationLogData);
                ReadDeviceData(reader, ref copyTriggerDeviceStructForOperationLogData);

                // Eight bytes are read into a local array that is not kept, only to advance the
                // stream.
                byte[] day = new byte[8];

                for (int i = 0; i < 8; i++)
                {
                    day[i] = reader.ReadByte();
                }

                // The padding byte counts come from the dummy1 and dummy2 array lengths of the
                // operation-log name record.
                for (int i = 0; i < this.channelNameStructForOperationLog.dummy1.Length; i++)
                {
                    this.channelNameStructForOperationLog.dummy1[i] = reader.ReadByte();
                }
                for (int i = 0; i < this.channelNameStructForOperationLog.dummy2.Length; i++)
                {
                    this.channelNameStructForOperationLog.dummy2[i] = reader.ReadByte();
                }

                this.channelNameStructForOperationLog.sizeOfChannelName = reader.ReadByte();
                // This name is read with the reader's default ReadString, not the UTF-8 overload
                // used for channel names.
                this.channelNameStructForOperationLog.channelName = reader.ReadString();

                // Eight label records follow in fixed order, from sampling time to headerString.
                // Each passes its own size byte to ReadDataLabelString.
                samplingTime.SizeOfString = reader.ReadByte();
                samplingTime.DataType = reader.ReadByte();
                samplingTime.Digits = reader.ReadByte();
                samplingTime.Options = reader.ReadByte();
                samplingTime.FloatingDigits = reader.ReadByte();
                samplingTime.FloatingSymbol = reader.ReadByte();
                samplingTime.TextID = reader.ReadShort();
                samplingTime.m_sString = ReadDataLabelString(samplingTime.SizeOfString, reader);
                // Same label layout; the user label follows directly after sampling time.
                user.SizeOfString = reader.ReadByte();
                user.DataType = reader.ReadByte();
                user.Digits = reader.ReadByte();
                user.Options = reader.ReadByte();
                user.FloatingDigits = reader.ReadByte();
                user.FloatingSymbol = reader.ReadByte();
                user.TextID = reader.ReadShort();
                user.m_sString = ReadDataLabelString(user.SizeOfString, reader);
                // Same label layout for the screen number label.
                screenNo.SizeOfString = reader.ReadByte();
                screenNo.DataType = reader.ReadByte();
                screenNo.Digits = reader.ReadByte();
                screenNo.Options = reader.ReadByte();
                screenNo.FloatingDigits = reader.ReadByte();
                screenNo.FloatingSymbol = reader.ReadByte();
                screenNo.TextID = reader.ReadShort();
                screenNo.m_sString = ReadDataLabelString(screenNo.SizeOfString, reader);
                // Same label layout for the event name label.
                eventName.SizeOfString = reader.ReadByte();
                eventName.DataType = reader.ReadByte();
                eventName.Digits = reader.ReadByte();
                eventName.Options = reader.ReadByte();
                eventName.FloatingDigits = reader.ReadByte();
                eventName.FloatingSymbol = reader.ReadByte();
                eventName.TextID = reader.ReadShort();
                eventName.m_sString = ReadDataLabelString(eventName.SizeOfString, reader);
                // Same label layout for the part name label.
                partName.SizeOfString = reader.ReadByte();
                partName.DataType = reader.ReadByte();
                partName.Digits = reader.ReadByte();
                partName.Options = reader.ReadByte();
                partName.FloatingDigits = reader.ReadByte();
                partName.FloatingSymbol = reader.ReadByte();
                partName.TextID = reader.ReadShort();
                partName.m_sString = ReadDataLabelString(partName.SizeOfString, reader);
                // Same label layout for the device label.
                device.SizeOfString = reader.ReadByte();
                device.DataType = reader.ReadByte();
                device.Digits = reader.ReadByte();
                device.Options = reader.ReadByte();
                device.FloatingDigits = reader.ReadByte();
                device.FloatingSymbol = reader.ReadByte();
                device.TextID = reader.ReadShort();
                device.m_sString = ReadDataLabelString(device.SizeOfString, reader);
                // Same label layout for the changed-to label.
                changedTo.SizeOfString = reader.ReadByte();
                changedTo.DataType = reader.ReadByte();
                changedTo.Digits = reader.ReadByte();
                changedTo.Options = reader.ReadByte();
                changedTo.FloatingDigits = reader.ReadByte();
                changedTo.FloatingSymbol = reader.ReadByte();
                changedTo.TextID = reader.ReadShort();
                changedTo.m_sString = ReadDataLabelString(changedTo.SizeOfString, reader);
                // The last label of the operation-log block, written on fewer lines but read in
                // the same field order.
                headerString.SizeOfString = reader.ReadByte();
                headerString.DataType = reader.ReadByte();
                headerString.Digits = reader.ReadByte();
                headerString.Options = reader.ReadByte();
                headerString.FloatingDigits = reader.ReadByte();
                headerString.FloatingSymbol = reader.ReadByte(); headerString.TextID = reader.ReadShort();
                // The size byte read first on the line above is passed here, as in every label
                // before it.
                headerString.m_sString = ReadDataLabelString(headerString.SizeOfString, reader);
            }

            /////////////////////////////////Alarm Log Data//////////////////////////////////////////

            titleStringPointer = reader.ReadUInt32();
            // The alarm section is read whatever the earlier flags were. Both pointers are stored
            // as read, then the helper reads the alarm settings between them and the labels.
            headerStringPointer = reader.ReadUInt32();

            ReadAlarmLogSettingsData(reader);

            // Twelve alarm label records follow. These use the reader's own ReadString, so the
            // size byte is stored but not passed to the string read.
            chNoStruct.SizeOfString = reader.ReadByte();
            chNoStruct.DataType = reader.ReadByte();
            chNoStruct.Digits = reader.ReadByte();
            chNoStruct.Options = reader.ReadByte();
            chNoStruct.FloatingDigits = reader.ReadByte();
            chNoStruct.FloatingSymbol = reader.ReadByte();
            chNoStruct.TextID = reader.ReadInt16();
            chNoStruct.String = reader.ReadString();
            // Same layout as the channel-number label; only the target field changes.
            messageStruct.SizeOfString = reader.ReadByte();
            messageStruct.DataType = reader.ReadByte();
            messageStruct.Digits = reader.ReadByte();
            messageStruct.Options = reader.ReadByte();
            messageStruct.FloatingDigits = reader.ReadByte();
            messageStruct.FloatingSymbol = reader.ReadByte();
            messageStruct.TextID = reader.ReadInt16();
            messageStruct.String = reader.ReadString();
            // Same label layout, for occurrence time.
            occurenceTimeStruct.SizeOfString = reader.ReadByte();
            occurenceTimeStruct.DataType = reader.ReadByte();
            occurenceTimeStruct.Digits = reader.ReadByte();
            occurenceTimeStruct.Options = reader.ReadByte();
            occurenceTimeStruct.FloatingDigits = reader.ReadByte();
            occurenceTimeStruct.FloatingSymbol = reader.ReadByte();
            occurenceTimeStruct.TextID = reader.ReadInt16();
            occurenceTimeStruct.String = reader.ReadString();
            // Same label layout, for recovery time.
            recoveryTimeStruct.SizeOfString = reader.ReadByte();
            recoveryTimeStruct.DataType = reader.ReadByte();
            recoveryTimeStruct.Digits = reader.ReadByte();
            recoveryTimeStruct.Options = reader.ReadByte();
            recoveryTimeStruct.FloatingDigits = reader.ReadByte();
            recoveryTimeStruct.FloatingSymbol = reader.ReadByte();
            recoveryTimeStruct.TextID = reader.ReadInt16();
            recoveryTimeStruct.String = reader.ReadString();
            // Same label layout, for confirm time.
            confirmTimeStruct.SizeOfString = reader.ReadByte();
            confirmTimeStruct.DataType = reader.ReadByte();
            confirmTimeStruct.Digits = reader.ReadByte();
            confirmTimeStruct.Options = reader.ReadByte();
            confirmTimeStruct.FloatingDigits = reader.ReadByte();
            confirmTimeStruct.FloatingSymbol = reader.ReadByte();
            confirmTimeStruct.TextID = reader.ReadInt16();
            confirmTimeStruct.String = reader.ReadString();
            // Same label layout, for the time label.
            timeStruct.SizeOfString = reader.ReadByte();
            timeStruct.DataType = reader.ReadByte();
            timeStruct.Digits = reader.ReadByte();
            timeStruct.Options = reader.ReadByte();
            timeStruct.FloatingDigits = reader.ReadByte();
            timeStruct.FloatingSymbol = reader.ReadByte();
            timeStruct.TextID = reader.ReadInt16();
            timeStruct.String = reader.ReadString();
            // Same label layout, for the status label.
            statusStruct.SizeOfString = reader.ReadByte();
            statusStruct.DataType = reader.ReadByte();
            statusStruct.Digits = reader.ReadByte();
            statusStruct.Options = reader.ReadByte();
            statusStruct.FloatingDigits = reader.ReadByte();
            statusStruct.FloatingSymbol = reader.ReadByte();
            statusStruct.TextID = reader.ReadInt16();
            statusStruct.String = reader.ReadString();
            // Same label layout, for the occurrence label.
            occurenceStruct.SizeOfString = reader.ReadByte();
            occurenceStruct.DataType = reader.ReadByte();
            occurenceStruct.Digits = reader.ReadByte();
            occurenceStruct.Options = reader.ReadByte();
            occurenceStruct.FloatingDigits = reader.ReadByte();
            occurenceStruct.FloatingSymbol = reader.ReadByte();
            occurenceStruct.TextID = reader.ReadInt16();
            occurenceStruct.String = reader.ReadString();
            // Same label layout, for the recovery label.
            recoveryStruct.SizeOfString = reader.ReadByte();
            recoveryStruct.DataType = reader.ReadByte();
            recoveryStruct.Digits = reader.ReadByte();
            recoveryStruct.Options = reader.ReadByte();
            recoveryStruct.FloatingDigits = reader.ReadByte();
            recoveryStruct.FloatingSymbol = reader.ReadByte();
            recoveryStruct.TextID = reader.ReadInt16();
            recoveryStruct.String = reader.ReadString();
            // Same label layout, for the confirm label.
            confirmStruct.SizeOfString = reader.ReadByte();
            confirmStruct.DataType = reader.ReadByte();
            confirmStruct.Digits = reader.ReadByte();
            confirmStruct.Options = reader.ReadByte();
            confirmStruct.FloatingDigits = reader.ReadByte();
            confirmStruct.FloatingSymbol = reader.ReadByte();
            confirmStruct.TextID = reader.ReadInt16();
            confirmStruct.String = reader.ReadString();
            // The batch and real-time labels decode their strings with Encoding.Default, unlike
            // the ten alarm labels before them.
            batchStruct.SizeOfString = reader.ReadByte();
            batchStruct.DataType = reader.ReadByte();
            batchStruct.Digits = reader.ReadByte();
            batchStruct.Options = reader.ReadByte();
            batchStruct.FloatingDigits = reader.ReadByte();
            batchStruct.FloatingSymbol = reader.ReadByte();
            batchStruct.TextID = reader.ReadInt16();
            batchStruct.String = reader.ReadString(Encoding.Default);
            // Last alarm label, which also uses Encoding.Default.
            realTimeStruct.SizeOfString = reader.ReadByte();
            realTimeStruct.DataType = reader.ReadByte();
            realTimeStruct.Digits = reader.ReadByte();
            realTimeStruct.Options = reader.ReadByte();
            realTimeStruct.FloatingDigits = reader.ReadByte();
            realTimeStruct.FloatingSymbol = reader.ReadByte();
            realTimeStruct.TextID = reader.ReadInt16();
            realTimeStruct.String = reader.ReadString(Encoding.Default);

            ///reading maintenance configure////
            maintenanceConfigureStruct.NumberOfSettings = reader.ReadInt16();
            // A 16-bit setting count comes first, then two single bytes.
            maintenanceConfigureStruct.CurrentMode = reader.ReadByte();
            maintenanceConfigureStruct.Dummy = reader.ReadByte();

            // The signed count sets the loop length, so a value of zero or below reads no
            // maintenance entries.
            int NoOfSettings = maintenanceConfigureStruct.NumberOfSettings;

            // Each entry holds one monitor device and then two maintenance records. Appending one
            // item per list on each pass keeps index i lined up across the three lists.
            for (int i = 0; i < NoOfSettings; ++i)
            {
                // The monitor device is read into a new struct and appended, so entries read
                // earlier stay in the list.
                DEVICE_STRUCT monitorDevice = new DEVICE_STRUCT(false);

                ReadDeviceData(reader, ref monitorDevice);
                this.monitorDeviceStruct.Add(monitorDevice);

                // Four flag bytes come first, then seven devices in a fixed order: current value,
                // three report devices and three threshold devices.
                PREVENTIVE_MAINTENANCE_STRUCT preventiveMaintenanceStrct = new PREVENTIVE_MAINTENANCE_STRUCT(false);

                preventiveMaintenanceStrct.m_bySettingFlag = reader.ReadByte();
                preventiveMaintenanceStrct.m_byOption = reader.ReadByte();
                preventiveMaintenanceStrct.m_byDataType = reader.ReadByte();
                preventiveMaintenanceStrct.m_byUseLevel = reader.ReadByte();

                // Each device is decoded directly into the record's field through ref.
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_CurrentValueDeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ReportDeviceLV1DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ReportDeviceLV2DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ReportDeviceLV3DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ThresholdValueOrDeviceLV1DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ThresholdValueOrDeviceLV2DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct.m_ThresholdValueOrDeviceLV3DeviceStruct);

                // The first record of each entry goes to the operating-time list.
                this.preventiveMaintenanceForOperatingTime.Add(preventiveMaintenanceStrct);

                // The second record has the same layout as the first and goes to the
                // operation-count list.
                PREVENTIVE_MAINTENANCE_STRUCT preventiveMaintenanceStrct1 = new PREVENTIVE_MAINTENANCE_STRUCT(false);

                preventiveMaintenanceStrct1.m_bySettingFlag = reader.ReadByte();
                preventiveMaintenanceStrct1.m_byOption = reader.ReadByte();
                preventiveMaintenanceStrct1.m_byDataType = reader.ReadByte();
                preventiveMaintenanceStrct1.m_byUseLevel = reader.ReadByte();

                // These seven devices use the same order as in the first record.
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_CurrentValueDeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ReportDeviceLV1DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ReportDeviceLV2DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ReportDeviceLV3DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ThresholdValueOrDeviceLV1DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ThresholdValueOrDeviceLV2DeviceStruct);
                ReadDeviceData(reader, ref preventiveMaintenanceStrct1.m_ThresholdValueOrDeviceLV3DeviceStruct);

                // This append completes one entry.
                this.preventiveMaintenanceForOperationCount.Add(preventiveMaintenanceStrct1);                
            }
        }
    }
}
