/*
 * Reads one version of a binary logging and alarm settings layout by overriding the base class's
 * read steps. Each step pulls fields from a BinaryReaderEx in the exact order they sit in the
 * stream and stores them in instance fields. ReadAlarmConfigRange drives the alarm part: it reads
 * the first config block, then ReadAlarmConfigRange2Struct, the print and CF output blocks, and
 * finally ReadAlarmSettingDataRange and ReadAlarmTitleStrings. ReadChannelDataRange walks 20
 * channel slots and ReadOperationLogDataRange one operation log channel, each reading a body only
 * when its header marks it in use. Many device reads take a flag worked out from bits of fields
 * read just before them, so the order of the reads keeps the stream aligned.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using CHANNEL_DETAILS_DATALOG = WindOINV4.VersionUpBase.Structures.CHANNEL_DETAILS_DATALOG;
using MESSAGEDATA_STRUCT = WindOINV4.VersionUpBase.Structures.MESSAGEDATA_STRUCT;
using STRINGS_LOGGING_SETTINGS = WindOINV4.VersionUpBase.Structures.STRINGS_LOGGING_SETTINGS;
using STRING_SET = WindOINV4.VersionUpBase.Structures.STRING_SET;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.Core
{
    /// <summary>
    /// Keeps the base class's state and changes only how the listed ranges are read. Each override
    /// must consume exactly the bytes this layout holds, or every later read starts at the wrong
    /// offset.
    /// </summary>
    public class LoggingSettingsDataFileSOBaseV0113 : LoggingSettingsDataFileSOBaseV0112
    {

        /// <summary>
        /// Adds no state of its own, so all initial values come from the base constructor.
        /// </summary>
        public LoggingSettingsDataFileSOBaseV0113() : base()
        {
        }

        /// <summary>
        /// Reads the general logging range: two device records, a fixed block of scalar settings,
        /// then six string sets.
        /// </summary>
        protected override void ReadLoggingDataSettingsRange(BinaryReaderEx br)
        {
            // The two device records come before the range struct in the stream, so they must be
            // read first.
            eraseLoggingDataDevice = SerializationManagerBase.Default.ReadDeviceData(br);
            eraseOperationLogDataTrigger = SerializationManagerBase.Default.ReadDeviceData(br);

            // The range struct is read as four single bytes, an unsigned int, a short and ten
            // bytes kept in DummyClearLogData. That fixed sequence must match the stream field for
            // field.
            loggingDataRangeStructV0112.CurrentMode = br.ReadByte();
            loggingDataRangeStructV0112.LoggingOption = br.ReadByte();
            loggingDataRangeStructV0112.CurrentModeOperationLog = br.ReadByte();
            loggingDataRangeStructV0112.Dummy = br.ReadByte();
            loggingDataRangeStructV0112.ClearLogData = br.ReadUInt();
            loggingDataRangeStructV0112.osEncoding = br.ReadShort();
            loggingDataRangeStructV0112.DummyClearLogData = br.ReadBytes(10);

            // The six string sets follow in this fixed order: power on, change mode, change
            // screen, push switches, change user and write device.
            powerOnStruct = ReadStringSetStruct(br);
            changeModeStruct = ReadStringSetStruct(br);
            changeScreenStruct = ReadStringSetStruct(br);
            pushSwitchesStruct = ReadStringSetStruct(br);
            changeUserStruct = ReadStringSetStruct(br);
            writeDeviceStruct = ReadStringSetStruct(br);
        }

        /// <summary>
        /// Reads six single byte alarm settings and then the struct's padding bytes.
        /// </summary>
        protected override void ReadAlarmConfigRange2Struct(BinaryReaderEx br)
        {
            alarmConfigRange2StructV0112.BuzzerOption = br.ReadByte();
            alarmConfigRange2StructV0112.HistMode2 = br.ReadByte();
            alarmConfigRange2StructV0112.RefScreenType = br.ReadByte();
            alarmConfigRange2StructV0112.CurrentMode = br.ReadByte();
            alarmConfigRange2StructV0112.BuzzerScreenFlash = br.ReadByte();
            alarmConfigRange2StructV0112.BuzzerScreenFlashLevel = br.ReadByte();
            // The number of padding bytes read equals the length of the Dummy array the struct
            // already holds. Changing that array's size therefore changes how many bytes this step
            // consumes.
            for (int i = 0; i < alarmConfigRange2StructV0112.Dummy.Length; i++)
            {
                alarmConfigRange2StructV0112.Dummy[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// Reads the per channel logging settings for a fixed 20 slots, each slot starting with a
        /// header that says whether a body follows.
        /// </summary>
        protected override void ReadChannelDataRange(BinaryReaderEx br)
        {
            for (int i = 0; i < 20; i++)
            {

                channelHeaderStruct[i] = ReadChannelDataHeaderStruct(br);

                // A slot whose header has both DevLogging and NoOfData at zero has nothing after
                // its header. The per channel arrays at that index are left as they were.
                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    titleStringSettingPointer[i] = br.ReadUInt();
                    headerStringSettingPointer[i] = br.ReadUInt();
                    channelDataStructArray[i] = ReadChannelDataStruct1(br);
                    triggerDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    dataSizeTriggerDevice[i] = ReadDeviceDataSizeStruct(br);
                    sourceDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    dataSizeSourceDevice[i] = ReadDeviceDataSizeStruct(br);
                    // The flag passed here is the inverse of bit 0 of SamplingMethod, which comes
                    // from the channel data struct read just above. That struct must therefore be
                    // read before this device.
                    samplingPeriodArray[i] = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(channelDataStructArray[i].SamplingMethod, 0));
                    destinationDeviceLoggingData[i] = SerializationManagerBase.Default.ReadDeviceData(br);

                    usedCapacityDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    specificValueDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    threshHoldLimitDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);

                    channelCFDataStructArrayV0112[i] = ReadChannelDataStruct2(br);
                    cfCardTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    realTimeTriggerDeviceStructArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    loggingFileNameDeviceBatch[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    loggingFileNameDeviceRealTime[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    cFCardChannelActionDataRangeStructArrayV0112[i] = ReadPrintCFDataStruct(br);
                    channelCFFileNameData[i] = ReadPrinterCFFileNameDataStruct(br);

                    copyDetailsStruct[i] = ReadCopyDetailsStruct(br);
                    copyDestDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The flags for the row and column devices come from the copy details struct
                    // read just above. Here the flag is bit 1 of CopyOptionsSetting.
                    numberOfRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[i].CopyOptionsSetting, 1));
                    startRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The start column flag is true only when bit 2 of CopyDataSetting is set and
                    // bit 0 is clear, while the end column flag needs only bit 2. For example, a
                    // value of 4 makes both true, and 5 makes the start flag false and the end
                    // flag true.
                    startColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[i].CopyDataSetting, 2) && !BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[i].CopyDataSetting, 0));
                    endColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[i].CopyDataSetting, 2));
                    copyTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    clearLogDataDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);

                    channelNamesStruct = new WindOINV4.VersionUpBase.Structures.CHANNEL_NAME_STRUCT(true);
                    for (int k = 0; k < channelNamesStruct.dummy1.Length; k++)
                    {
                        channelNamesStruct.dummy1[k] = br.ReadByte();
                    }
                    for (int k = 0; k < channelNamesStruct.dummy2.Length; k++)
                    {
                        channelNamesStruct.dummy2[k] = br.ReadByte();
                    }
                    // The name is read as UTF-8 after a separate size byte. The size byte is
                    // stored but not passed to the string read.
                    channelNamesStruct.sizeOfChannelName = br.ReadByte();
                    channelNamesStruct.channelName = br.ReadString(Encoding.UTF8);
                    // A new channelNamesStruct is filled field by field and then stored for this
                    // channel, so no two channels share its arrays.
                    channelNamesStructArray[i] = channelNamesStruct;
                    stringSettingsPointer[i] = br.ReadUInt();

                    // When bit 8 of Option is set, twelve bytes sit here in the stream. They are
                    // read and dropped.
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        for (int k = 0; k < 12; k++)
                        {
                            br.ReadByte();
                        }
                    }

                    // Sets how many channel detail records follow. For example, with NoOfData at
                    // 5, a channel with DevLogging equal to 1 and bit 8 set reads 4 records, and
                    // any other channel reads 5.
                    int iterator = 0;
                    if (channelHeaderStruct[i].DevLogging == 1 && BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        iterator = channelHeaderStruct[i].NoOfData - 1;
                    }
                    else
                    {
                        iterator = channelHeaderStruct[i].NoOfData;
                    }

                    for (int ch_detailno = 0; ch_detailno < iterator; ch_detailno++)
                    {
                        // Each detail record is a device, a short word count and the padding bytes
                        // of the struct's Dummy array.
                        CHANNEL_DETAILS_DATALOG channelDetailsForDataLogging_struct = new CHANNEL_DETAILS_DATALOG(false);
                        DEVICE_STRUCT dv = new DEVICE_STRUCT(false);
                        dv = SerializationManagerBase.Default.ReadDeviceData(br);

                        channelDetailsForDataLogging_struct.topDeviceAddress = dv;
                        channelDetailsForDataLogging_struct.numberOfWords = br.ReadShort();
                        for (int k = 0; k < channelDetailsForDataLogging_struct.Dummy.Length; k++)
                        {
                            channelDetailsForDataLogging_struct.Dummy[k] = br.ReadByte();
                        }
                        // Records are appended to the list already held for channel i, so anything
                        // in it before this call stays in front.
                        channelDetailArray[i].channelDetailForDatalogArray.Add(channelDetailsForDataLogging_struct);
                    }

                    // A new empty string set list is appended for each channel that has a body,
                    // and the loop below fills it through index i.
                    STRINGS_LOGGING_SETTINGS stringsForLoggingSettings;
                    stringsForLoggingSettings = new STRINGS_LOGGING_SETTINGS();
                    stringsForLoggingSettings.StringSetList = new List<STRING_SET>();
                    arrStringSetForLoggingSettings.Add(stringsForLoggingSettings);

                    // The loop below runs from 0 through niterator inclusive, so it reads
                    // niterator plus one string sets. For example, with NoOfData at 3 it reads 4
                    // sets when bit 8 of Option is set and 5 when it is clear.
                    int niterator = 0;
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        niterator = channelHeaderStruct[i].NoOfData;
                    }
                    else
                    {
                        niterator = (channelHeaderStruct[i].NoOfData + 1);
                    }

                    for (int stry = 0; stry <= niterator; stry++)
                    {
                        STRING_SET stringSetStruct;
                        stringSetStruct = new STRING_SET();
                        stringSetStruct = ReadStringSetStructV170(br);
                        arrStringSetForLoggingSettings[i].StringSetList.Add(stringSetStruct);
                    }

                }
            }
        }

        /// <summary>
        /// Reads the single operation log channel, which follows the same outline as a logging
        /// channel but has its own destination devices and a fixed set of string sets.
        /// </summary>
        protected override void ReadOperationLogDataRange(BinaryReaderEx br)
        {
            operationLogDataHeader = ReadChannelDataHeaderStruct(br);
            // Only DevLogging decides whether a body follows here, whereas a logging channel also
            // reads a body when only NoOfData is nonzero.
            if (operationLogDataHeader.DevLogging != 0)
            {
                titleStringSettingPointerForOperationLogData = br.ReadUInt32();
                headerStringSettingPointerForOperationLogData = br.ReadUInt32();
                operationLogDataSettingChannel = ReadChannelDataStruct1(br);
                operationLogTriggerDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDataSizeTriggerDevice = ReadDeviceDataSizeStruct(br);
                operationLogSourceDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDataSizeSourceDevice = ReadDeviceDataSizeStruct(br);
                // As for logging channels, this flag is the inverse of bit 0 of SamplingMethod
                // from the channel data struct read just above.
                operationLogSamplingPeriodDevice = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(operationLogDataSettingChannel.SamplingMethod, 0));

                operationLogDestinationNoOfLoggingDataDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationRateOfUseDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationNoOfLoggingDataOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationRateOfUseOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);

                operationLogDataCFOutputV0112 = ReadChannelDataStruct2(br);
                cfCardTriggerDeviceStructForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                realTimeTriggerDeviceOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                deviceBatchForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                deviceRealTimeForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogConfgRangeV0112 = ReadPrintCFDataStruct(br);
                operationLogFileNameData = ReadPrinterCFFileNameDataStruct(br);


                copyDetailsStructForOperationLogData = ReadCopyDetailsStruct(br);
                copyDestDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                // The row and column device flags follow the same bit rules as for logging
                // channels, taken from the copy details read just above.
                numberofRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyOptionsSetting, 1));
                startRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                startColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 2) && !BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 0));
                endColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 2));
                copyTriggerDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);

                // Eight bytes sit here in the stream. They are read and dropped.
                for (int k = 0; k < 8; k++)
                {
                    br.ReadByte();
                }
                for (int k = 0; k < channelNamesStruct.dummy1.Length; k++)
                {
                    channelNameStructForOperationLog.dummy1[k] = br.ReadByte();
                }

                for (int k = 0; k < channelNamesStruct.dummy2.Length; k++)
                {
                    channelNameStructForOperationLog.dummy2[k] = br.ReadByte();
                }
                // As for logging channels, a size byte comes before a UTF-8 channel name.
                channelNameStructForOperationLog.sizeOfChannelName = br.ReadByte();
                channelNameStructForOperationLog.channelName = br.ReadString(Encoding.UTF8);
                // The eight string sets follow in this fixed order: sampling time, user, screen
                // number, event name, part name, device, changed to and header string.
                samplingTime = ReadStringSetStructV170(br);
                user = ReadStringSetStructV170(br);
                screenNo = ReadStringSetStructV170(br);
                eventName = ReadStringSetStructV170(br);
                partName = ReadStringSetStructV170(br);
                device = ReadStringSetStructV170(br);
                changedTo = ReadStringSetStructV170(br);
                headerString = ReadStringSetStructV170(br);
            }
        }

        /// <summary>
        /// Reads the whole alarm configuration. Blocks are read in stream order, and the block
        /// count and storage flags read first steer ReadAlarmSettingDataRange later on.
        /// </summary>
        protected override void ReadAlarmConfigRange(BinaryReaderEx br)
        {
            titleStringPointer = br.ReadUInt32();
            headerStringPointer = br.ReadUInt32();
            // BlockNoOfAlarmLog and StorageMethodOrAlarmScreen, read here, set how many alarm
            // blocks and source devices ReadAlarmSettingDataRange reads.
            alarmConfigRange1Struct.BlockNoOfAlarmLog = br.ReadByte();
            alarmConfigRange1Struct.StorageMethodOrAlarmScreen = br.ReadByte();
            alarmConfigRange1Struct.PopupScreenNo = br.ReadInt16();
            alarmConfigRange1Struct.CordinateX = br.ReadInt16();
            alarmConfigRange1Struct.CordinateY = br.ReadInt16();
            alarmConfigRange1Struct.TextBrowserSetting = br.ReadByte();
            alarmConfigRange1Struct.BlinkBacklight = br.ReadByte();
            alarmConfigRange1Struct.MonitoringPeriod = br.ReadInt16();
            loggingStatusDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            eraseTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            monitorAccumulatedAlarmStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            alarmStatusDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);

            // This is a virtual call, so it runs this class's override unless a further subclass
            // replaces it.
            ReadAlarmConfigRange2Struct(br);

            alarmConfigRangePrintOutV0112 = ReadPrintCFOutputDataStructure(br);
            printingTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            printingRealTimeTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            printingAddDataToFileBatchDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            printingAddDataToFileRealTimeDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            printingAlarmConfgRangeV0112 = ReadPrintCFDataStruct(br);
            // Two Int16 file sizes sit between the print data struct and the CF output block.
            alarmConfigRange4ForPrint.BatchFileSize = br.ReadInt16();
            alarmConfigRange4ForPrint.RealTimeFileSize = br.ReadInt16();
            alarmConfigRangeCFOutV0112 = ReadPrintCFOutputDataStructure(br);
            cfOutputTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            realTimeTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
            cfAddFileNameDeviceBatch = SerializationManagerBase.Default.ReadDeviceData(br);
            cfAddFileNameDeviceRealTime = SerializationManagerBase.Default.ReadDeviceData(br);
            alarmConfgRange1V0112 = ReadPrintCFDataStruct(br);
            alarmConfigRange4ForCFOut = ReadPrinterCFFileNameDataStruct(br);
            // This call must come after the first config block has been read, because it loops on
            // BlockNoOfAlarmLog.
            ReadAlarmSettingDataRange(br);
            ReadAlarmTitleStrings(br);
        }

        /// <summary>
        /// Reads the alarm blocks, their source devices and their message entries into lists that
        /// are first padded with placeholder entries.
        /// </summary>
        protected override void ReadAlarmSettingDataRange(BinaryReaderEx br)
        {
            // The 128 placeholder alarm entries let the loop below write block i by index rather
            // than append.
            for (int i = 0; i < 128; i++)
            {
                alarmDataStructV0112.Add(new ALARMDATA_STRUCT_V0112());
            }

            // Each of the 2048 placeholder message and source slots gives 16 slots to each of the
            // 128 alarm blocks. The later reads write into these slots by index.
            for (int i = 0; i < 2048; i++)
            {
                messageDataStructArray.Add(new MESSAGEDATA_STRUCT());
                sourceAddressArray.Add(new DEVICE_STRUCT(true));
            }
            // One block record is read for each block in BlockNoOfAlarmLog: Enable, State, a log
            // flag byte, a padding byte, Lock, then 16 level bytes.
            for (int i = 0; i < alarmConfigRange1Struct.BlockNoOfAlarmLog; i++)
            {

                ALARMDATA_STRUCT_V0112 alarmDataStruct = new ALARMDATA_STRUCT_V0112(false);
                alarmDataStruct.Enable = br.ReadInt16();
                alarmDataStruct.State = br.ReadInt16();
                alarmDataStruct.RegisterLogData = br.ReadByte();
                alarmDataStruct.Dummy = br.ReadByte();
                alarmDataStruct.Lock = br.ReadInt16();
                for (int j = 0; j < 16; j++)
                {
                    alarmDataStruct.Level[j] = br.ReadByte();
                }
                // With bit 6 of StorageMethodOrAlarmScreen set, each block reads 16 source devices
                // into slots i*16 to i*16+15. Otherwise it reads one device into slot i*16, and
                // the other 15 slots keep their placeholders. For example, block 2 fills slots 32
                // to 47 in the first case and only slot 32 in the second.
                if (BitOperations.GetBitAtPosition((ushort)alarmConfigRange1Struct.StorageMethodOrAlarmScreen, 6))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        sourceAddressArray[i * 16 + j] = SerializationManagerBase.Default.ReadDeviceData(br);
                    }
                }
                else
                {
                    sourceAddressArray[i * 16] = SerializationManagerBase.Default.ReadDeviceData(br);
                }

                alarmDataStructV0112[i] = alarmDataStruct;
            }

            // Message entries follow all block records, 16 per block, each being two Int16 values.
            // For example, 3 blocks read 48 entries into slots 0 to 47.
            for (int i = 0; i < alarmConfigRange1Struct.BlockNoOfAlarmLog * 16; i++)
            {
                MESSAGEDATA_STRUCT messageDataStruct = new MESSAGEDATA_STRUCT(false);
                messageDataStruct.MessageNo = br.ReadInt16();
                messageDataStruct.DetailNo = br.ReadInt16();
                messageDataStructArray[i] = messageDataStruct;
            }

        }
    }
}
