/*
 * Reads and writes the channel, operation-log and alarm-title sections of a logging settings data
 * file, and always writes them in the 1.7.0 layout. Each read override compares
 * SerializationManagerBase.Default.VersionNo with "1.7.0". Older files go through the base reader
 * and are then reshaped in memory: option bits are set, channel names get defaults, string sets
 * are normalised, and detail entries are built from the source device. Files at 1.7.0 or later are
 * parsed directly, in the same field order the write methods use. The 20 channel slots live in
 * parallel per-index lists and arrays that the readers, ReCalculateLoggingDataPointers and the
 * writers all share. The pointers stored in each record come from the loaded data, so
 * ReCalculateLoggingDataPointers has to run after reading or conversion and before the write
 * methods emit them.
 */
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Serialization;
using ALARMCONFIGURERANGE3_STRUCT = WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT;
using CHANNELDATA_STRUCT1 = WindOINV4.VersionUpBase.Structures.CHANNELDATA_STRUCT1;
using CHANNEL_DETAILS_DATALOG = WindOINV4.VersionUpBase.Structures.CHANNEL_DETAILS_DATALOG;
using CHANNEL_DETAILS_SETTINGS = WindOINV4.VersionUpBase.Structures.CHANNEL_DETAILS_SETTINGS;
using CHANNEL_NAME_STRUCT = WindOINV4.VersionUpBase.Structures.CHANNEL_NAME_STRUCT;
using COPY_DETAILS_STRUCT = WindOINV4.VersionUpBase.Structures.COPY_DETAILS_STRUCT;
using DEVICEDATASIZE_STRUCT = WindOINV4.VersionUpBase.Structures.DEVICEDATASIZE_STRUCT;
using PRINTORCFDATA_STRUCT = WindOINV4.VersionUpBase.Structures.PRINTORCFDATA_STRUCT;
using STRINGS_LOGGING_SETTINGS = WindOINV4.VersionUpBase.Structures.STRINGS_LOGGING_SETTINGS;
using STRING_SET = WindOINV4.VersionUpBase.Structures.STRING_SET;
using WindOINV4.TagManager;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.Functions;

namespace WindOINV4.NV4Converter.Core
{
    /// <summary>
    /// Every channel section has exactly 20 slots, and the loops below index both the inherited
    /// per-channel arrays and the lists built in the constructor with 0 to 19, so all of them must
    /// hold at least 20 entries.
    /// </summary>
    public class LoggingSettingsDataFileSOBaseV170: LoggingSettingsDataFileSOBase
    {
        /// <summary>
        /// Buffer that ReadChannelDataRangeV170 recreates for every channel it reads. The struct is
        /// copied into the list, and any array fields it holds are shared with that copy only.
        /// </summary>
        protected CHANNEL_NAME_STRUCT channelNamesStruct;
        /// <summary>
        /// One channel name per slot. The constructor fills it with defaults, either reader
        /// replaces entries per active channel, and WriteChannelDataRange writes them as they
        /// stand.
        /// </summary>
        protected List<CHANNEL_NAME_STRUCT> channelNamesStructArray;
        /// <summary>
        /// Per-channel value written right after the channel name. The V170 reader loads it from
        /// the file, but ReCalculateLoggingDataPointers overwrites it with the size of the channel
        /// detail block.
        /// </summary>
        protected List<uint> stringSettingsPointer;
        private byte[] dataSamplingDataAndTimeDummy;
        /// <summary>
        /// Per-channel holder whose channelDetailForDatalogArray lists one entry per source. Both
        /// readers only append to it, and the writer and the size calculation walk all of its
        /// entries.
        /// </summary>
        protected List<CHANNEL_DETAILS_SETTINGS> channelDetailArray;
        /// <summary>
        /// Name block of the operation log record, kept apart from the 20 channel names and read
        /// and written on its own.
        /// </summary>
        protected CHANNEL_NAME_STRUCT channelNameStructForOperationLog;

        public const byte DATA_SIZE_16_BIT = 2;
        public const byte DATA_SIZE_32_BIT = 10;
        /// <summary>
        /// Word counts that UpdateNumberOfWords assigns according to a string set's data type.
        /// </summary>
        public const Int16 NUMBER_OF_WORDS_IS_1 = 1;
        public const Int16 NUMBER_OF_WORDS_IS_2 = 2;

        /// <summary>
        /// Digit counts that UpdateCSVOutputStringData writes into a string set's Digits.
        /// DIGIT_DEFAULT (0) covers every type without its own case.
        /// </summary>
        public const byte DIGIT_IS_4 = 4;
        public const byte DIGIT_IS_5 = 5;
        public const byte DIGIT_IS_8 = 8;
        public const byte DIGIT_IS_10 = 10;
        public const byte DIGIT_DEFAULT = 0;

        /// <summary>
        /// Adds 20 real entries to each list rather than only reserving capacity, because the
        /// readers and the pointer calculation assign by index (list[i] = ...), which a List
        /// rejects when i is not below Count. channelNamesStruct is left holding the last default
        /// struct added, and its dummy array lengths later bound the operation-log name loops.
        /// </summary>
        public LoggingSettingsDataFileSOBaseV170()
        {
            channelNamesStructArray = new List<CHANNEL_NAME_STRUCT>(20);
            stringSettingsPointer = new List<uint>(20);
            dataSamplingDataAndTimeDummy = new byte[16];
            channelDetailArray = new List<CHANNEL_DETAILS_SETTINGS>(20);

            for (int index = 0; index < 20; index++)
            {
                channelNamesStruct = new CHANNEL_NAME_STRUCT(true);
                channelNamesStructArray.Add(channelNamesStruct);

                // new uint() is 0, so each slot starts with a zero pointer until it is read or
                // recalculated.
                uint stringSettingPointer = new uint();
                stringSettingsPointer.Add(stringSettingPointer);

                CHANNEL_DETAILS_SETTINGS channelDetailDataLogStruct = new CHANNEL_DETAILS_SETTINGS(true);
                channelDetailArray.Add(channelDetailDataLogStruct);
            }
            channelNameStructForOperationLog = new CHANNEL_NAME_STRUCT(true);
        }

        /// <summary>
        /// Read channel data range section
        /// </summary>
        /// <param name="br">Data binary reader</param>
        protected override void ReadChannelDataRange(BinaryReaderEx br)
        {
            // Only a version strictly below 1.7.0 takes the conversion path. Equal or newer
            // versions are parsed by ReadChannelDataRangeV170.
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The base reader fills the inherited per-channel arrays and string sets from the
                // older layout. The loop below then reshapes each active channel so that
                // WriteChannelDataRange can emit it in the 1.7.0 layout.
                base.ReadChannelDataRange(br);

                for (int index = 0; index < 20; index++)
                {
                    // A channel counts as active when either DevLogging or NoOfData is non-zero.
                    // Inactive slots are left as the base reader produced them, and the writer
                    // emits only their header.
                    if (channelHeaderStruct[index].DevLogging != 0 || channelHeaderStruct[index].NoOfData != 0)
                    {
                        //Get option from CSV
                        CHANNELDATA_STRUCT1 channelDataStruct1 = new CHANNELDATA_STRUCT1(true);
                        channelDataStruct1 = channelDataStructArray[index];

                        // OutPut data length: add Bit 8, Bit 7 and Bit 6
                        channelDataStruct1.Option = (Int16)(channelDataStruct1.Option + 448);
                        // Stored back so the changed Option reaches channelDataStructArray, which
                        // WriteChannelDataRange and the size helpers read.
                        channelDataStructArray[index] = channelDataStruct1;

                        //The structure of Channel Name in CSV can be used
                        CHANNEL_NAME_STRUCT channelNameStruct = new CHANNEL_NAME_STRUCT(true);
                        // The older channel name data is dropped. Each converted channel gets a
                        // default name struct, which is what WriteChannelDataRange writes and
                        // GetSizeOfChannelNameStruct measures.
                        channelNamesStructArray[index] = channelNameStruct;

                        //Update output string in OP String (Logging Settings) CSV
                        UpdateCSVOutputStringData(index);

                        // Clears the 16-byte buffer again for each converted channel.
                        for (int i = 0; i < dataSamplingDataAndTimeDummy.Length; i++)
                        {
                            dataSamplingDataAndTimeDummy[i] = Convert.ToByte(0);
                        }

                        // idx 0 is the first detail entry, the channel's own source device.
                        // UpdateNumberOfWords(index, idx) reads string set idx + 1, so string set
                        // 0 never supplies a word count and the list must hold at least two string
                        // sets. Word counts are taken after UpdateCSVOutputStringData has remapped
                        // the no-space types, so TimeNoSpace ends up as 2 words (TimeFor8BitMPU)
                        // and StringNoSpace as 1 word (E_DT_STRING).
                        int idx = 0;
                        // Created only for its GetDataType mapping from a string set's DataType
                        // byte to eDataType.
                        LoggingSettingsDataFileSO loggingSettingsDataFileSO = new LoggingSettingsDataFileSO();
                        CHANNEL_DETAILS_DATALOG channelDetailsDataLogStruct = new CHANNEL_DETAILS_DATALOG(false);

                        //Trigger device buffer
                        DEVICE_STRUCT actualSourceDeviceStructTrigger = new DEVICE_STRUCT(false);
                        // Despite the variable name, the first detail entry starts from the
                        // channel's source device, not from its trigger device.
                        actualSourceDeviceStructTrigger = sourceDeviceArray[index];
                        channelDetailsDataLogStruct.topDeviceAddress = actualSourceDeviceStructTrigger;

                        //Update number of words
                        channelDetailsDataLogStruct.numberOfWords = UpdateNumberOfWords(index, idx);

                        //Check sourceDevice Address of First parameter from CSV
                        string storedDeviceAdd = string.Empty;
                        // The address is resolved through the CDC store unless the project is
                        // being converted from NV3 and the source is an internal control device.
                        // In that case storedDeviceAdd stays empty, ChangeDevice is never called,
                        // and every entry keeps the source device exactly as read.
                        if ((GlobalFunctions.IsConvertingOldProjectFromNV3
                            && SerializationManagerBase.Default.IsInternalControlDevice(actualSourceDeviceStructTrigger.DeviceID)) == false)
                        {
                            //Get a device address that should be stored internally - Source Device
                            storedDeviceAdd = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(actualSourceDeviceStructTrigger, "ALL");
                            // GetDeviceInfo rewrites the local device struct through ref, using
                            // the stored address text obtained just above.
                            SerializationManager.Default.GetDeviceInfo(storedDeviceAdd, ref actualSourceDeviceStructTrigger);
                        }

                        // Assigned again because the ref call may have replaced the local after
                        // the first assignment to topDeviceAddress.
                        channelDetailsDataLogStruct.topDeviceAddress = actualSourceDeviceStructTrigger;
                        //Add first element to structure
                        channelDetailArray[index].channelDetailForDatalogArray.Add(channelDetailsDataLogStruct);

                        // Builds the remaining entries for idx 1 through NoOfData - 2, which gives
                        // NoOfData - 1 entries in total. For NoOfData 5 that is idx 0 to 3, four
                        // entries. With NoOfData 0 or 1 the loop does not run and the channel
                        // keeps only the first entry.
                        for (idx = 1; idx < channelHeaderStruct[index].NoOfData - 1; idx++)
                        {
                            //This is Data String Device
                            CHANNEL_DETAILS_DATALOG channelDetailsOtherDataLogStruct = new CHANNEL_DETAILS_DATALOG(false);
                            // String set idx is the one whose type gave the previous entry its
                            // word count. ChangeDevice updates storedDeviceAdd in place from that
                            // data type before this entry's device is looked up.
                            eDataType dataType = loggingSettingsDataFileSO.GetDataType(arrStringSetForLoggingSettings[index].StringSetList[idx].DataType);

                            //Update Device Pointer
                            if ((GlobalFunctions.IsConvertingOldProjectFromNV3
                                && SerializationManagerBase.Default.IsInternalControlDevice(actualSourceDeviceStructTrigger.DeviceID)) == false)
                            {
                                //Get a device address that should be stored internally - Data Parameter
                                NV3HelperFunctions.ChangeDevice(ref storedDeviceAdd, dataType, 0);

                                // Same ref lookup as for the first entry, now from the address
                                // ChangeDevice produced.
                                SerializationManager.Default.GetDeviceInfo(storedDeviceAdd, ref actualSourceDeviceStructTrigger);
                            }

                            channelDetailsOtherDataLogStruct.topDeviceAddress = actualSourceDeviceStructTrigger;
                            //Update number of words
                            channelDetailsOtherDataLogStruct.numberOfWords = UpdateNumberOfWords(index, idx);
                            // Appended after any entries already in the channel's list, so the
                            // channel ends up with NoOfData - 1 entries only if that list starts
                            // empty.
                            channelDetailArray[index].channelDetailForDatalogArray.Add(channelDetailsOtherDataLogStruct);
                        }

                        //Update Source Device Address
                        DEVICE_STRUCT actualSourceDeviceStructSource = new DEVICE_STRUCT(true);
                        // The channel's source device is reset to a default struct here, and its
                        // data size to 0 below. The resolved address now lives only in the detail
                        // entries.
                        sourceDeviceArray[index] = actualSourceDeviceStructSource;

                        //Update data size Source Device
                        DEVICEDATASIZE_STRUCT deviceDataSizeStructSource = new DEVICEDATASIZE_STRUCT(true);
                        // Copied, changed and stored back, the same pattern as the Option update.
                        deviceDataSizeStructSource = dataSizeSourceDevice[index];
                        deviceDataSizeStructSource.DeviceDataSize = 0;
                        dataSizeSourceDevice[index] = deviceDataSizeStructSource;
                    }
                }
            }
            else
                ReadChannelDataRangeV170(br);
        }

        /// <summary>
        /// Parses the 1.7.0 channel section: a header for each of the 20 slots, and for active
        /// slots a body in exactly the order WriteChannelDataRange writes it. Any change to the
        /// order on one side must be made on the other and in the size sums of
        /// ReCalculateLoggingDataPointers.
        /// </summary>
        private void ReadChannelDataRangeV170(BinaryReaderEx br)
        {
            for (int i = 0; i < 20; i++)
            {
                // Every slot has a header, even an inactive one, so all 20 headers are always
                // consumed.
                channelHeaderStruct[i] = ReadChannelDataHeaderStruct(br);

                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    // Both pointers are read back here, but ReCalculateLoggingDataPointers
                    // recomputes them from the loaded data.
                    titleStringSettingPointer[i] = br.ReadUInt();
                    headerStringSettingPointer[i] = br.ReadUInt();
                    channelDataStructArray[i] = ReadChannelDataStruct1(br);
                    triggerDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    dataSizeTriggerDevice[i] = ReadDeviceDataSizeStruct(br);
                    sourceDeviceArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    dataSizeSourceDevice[i] = ReadDeviceDataSizeStruct(br);
                    // The flag passed to ReadDeviceData is the negation of bit 0 of SamplingMethod
                    // in the channel data struct just read, so that struct has to come before this
                    // device in the stream.
                    samplingPeriodArray[i] = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(channelDataStructArray[i].SamplingMethod, 0));
                    destinationDeviceLoggingData[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    usedCapacityDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    specificValueDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    threshHoldLimitDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The print/CF output structure is converted with ReadChannelDataStruct2 and
                    // only the converted form is kept. The writer emits that form through
                    // WriteChannelDataStruct2.
                    ALARMCONFIGURERANGE3_STRUCT printCFOutputStruct = ReadPrintCFOutputDataStructure(br);
                    channelCFDataStructArray[i] = ReadChannelDataStruct2(printCFOutputStruct);
                    cfCardTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    realTimeTriggerDeviceStructArray[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    loggingFileNameDeviceBatch[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    loggingFileNameDeviceRealTime[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    cFCardChannelActionDataRangeStructArray[i] = ReadPrintCFDataStruct(br);
                    channelCFFileNameData[i] = ReadPrinterCFFileNameDataStruct(br);
                    copyDetailsStruct[i] = ReadCopyDetailsStruct(br);
                    copyDestDeviceStruct[i]= SerializationManagerBase.Default.ReadDeviceData(br);
                    // The flags for this and the two column devices come from CopyOptionsSetting
                    // bit 1 and CopyDataSetting bits 2 and 0 of the copy details read just before,
                    // which is why the copy details must come first.
                    numberOfRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStruct[i].CopyOptionsSetting), 1));
                    startRowDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    // The start column gets true only when CopyDataSetting has bit 2 set and bit 0
                    // clear, while the end column needs only bit 2. For example, a value of 4
                    // gives true for both, and 5 gives false for start and true for end.
                    startColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStruct[i].CopyDataSetting), 2) && !BitOperations.GetBitAtPosition(((UInt16)copyDetailsStruct[i].CopyDataSetting), 0));
                    endColumnPointDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStruct[i].CopyDataSetting), 2));
                    copyTriggerDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);
                    clearLogDataDeviceStruct[i] = SerializationManagerBase.Default.ReadDeviceData(br);

                    // Filled into a new channelNamesStruct for each channel, so its copy in the
                    // list keeps its own arrays.
                    channelNamesStruct = new CHANNEL_NAME_STRUCT(true);
                    // dummy1 and dummy2 are copied byte by byte, so the stream holds exactly as
                    // many bytes as the default struct's arrays have.
                    for (int j = 0; j < channelNamesStruct.dummy1.Length; j++)
                    {
                        channelNamesStruct.dummy1[j] = br.ReadByte();
                    }
                    for (int j = 0; j < channelNamesStruct.dummy2.Length; j++)
                    {
                        channelNamesStruct.dummy2[j] = br.ReadByte();
                    }
                    // The count byte is stored as read and is not passed to ReadString, which
                    // takes the name as UTF-8.
                    channelNamesStruct.sizeOfChannelName = br.ReadByte();
                    channelNamesStruct.channelName = br.ReadString(System.Text.Encoding.UTF8);
                    channelNamesStructArray[i] = channelNamesStruct;

                    // Read from the file, though ReCalculateLoggingDataPointers replaces it with
                    // the detail block size.
                    stringSettingsPointer[i] = br.ReadUInt();

                    // 備考データ(12-Byte)
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        // The 12 remark bytes are skipped, not stored, so WriteChannelDataRange
                        // writes 12 zero bytes in their place.
                        for (int j = 0; j < 12; j++)
                        {
                            br.ReadByte();
                        }
                    }

                    int iDataNoCount = 0;
                    // Bit 8 of Option also sets the number of detail entries: NoOfData - 1 when it
                    // is set, NoOfData otherwise. For NoOfData 5 that is 4 or 5 entries.
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        iDataNoCount = channelHeaderStruct[i].NoOfData - 1;
                    }
                    else
                    {
                        iDataNoCount = channelHeaderStruct[i].NoOfData;
                    }

                    for (int z = 0; z < iDataNoCount; z++)
                    {
                        // Each entry is a device, a 16-bit word count and the Dummy bytes. The
                        // writer repeats this layout, and GetSizeOfChannelDetailForDataLog counts
                        // 12 bytes per entry.
                        CHANNEL_DETAILS_DATALOG channelDetailsDataLogStruct = new CHANNEL_DETAILS_DATALOG(false);
                        DEVICE_STRUCT actualSourceDeviceStruct = new DEVICE_STRUCT(false);
                        actualSourceDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br);
                        channelDetailsDataLogStruct.topDeviceAddress = actualSourceDeviceStruct;
                        channelDetailsDataLogStruct.numberOfWords = br.ReadShort();

                        for (int j = 0; j < channelDetailsDataLogStruct.Dummy.Length; j++)
                        {
                            channelDetailsDataLogStruct.Dummy[j] = br.ReadByte();
                        }
                        // Appended, so entries read from the file follow any already in the
                        // channel's list.
                        channelDetailArray[i].channelDetailForDatalogArray.Add(channelDetailsDataLogStruct);
                    }

                    STRINGS_LOGGING_SETTINGS stringSetLoggingForChannel = new STRINGS_LOGGING_SETTINGS();
                    stringSetLoggingForChannel.StringSetList = new List<STRING_SET>();
                    // The base constructor pre-fills 20 holders, so the [i] below is channel i's
                    // own; the holder appended here is not used.
                    arrStringSetForLoggingSettings.Add(stringSetLoggingForChannel);

                    // Reads NoOfData + 1 string sets because j runs up to NoOfData inclusive: 6
                    // for NoOfData 5. ReCalculateLoggingDataPointers treats the last one
                    // separately when it computes the header pointer.
                    for (int j = 0; j <= channelHeaderStruct[i].NoOfData; j++)
                    {
                        STRING_SET stringData = new STRING_SET();
                        stringData = ReadStringSetStructV170(br);
                        arrStringSetForLoggingSettings[i].StringSetList.Add(stringData);
                    }
                }
            }
        }

        /// <summary>
        /// Reads six single bytes, a 16-bit TextID and the text in Encoding.Default, in the same
        /// order WriteStringSetStruct writes them. Object initialiser members are evaluated in the
        /// order written, so the member order here is the stream order.
        /// </summary>
        protected virtual STRING_SET ReadStringSetStructV170(BinaryReaderEx br)
        {
            return new STRING_SET()
            {
                SizeOfString = br.ReadByte(),
                DataType = br.ReadByte(),
                Digits = br.ReadByte(),
                Options = br.ReadByte(),
                FloatingDigits = br.ReadByte(),
                FloatingSymbol = br.ReadByte(),
                TextID = br.ReadShort(),
                String = br.ReadString(Encoding.Default)
            };
        }

        /// <summary>
        /// Read operation log data range section
        /// </summary>
        /// <param name="br">Data binary reader</param>
        protected override void ReadOperationLogDataRange(BinaryReaderEx br)
        {
            // Same version split as the channel section.
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadOperationLogDataRange(br);

                //Update Source Device Address for Operation Log
                if (operationLogDataHeader.DevLogging == 1)
                {
                    // The source device and its data size are reset to defaults, as for converted
                    // channels.
                    DEVICE_STRUCT actualSourceDeviceStructOpLog = new DEVICE_STRUCT(true);
                    operationLogSourceDevice = actualSourceDeviceStructOpLog;

                    //Update data size Operation Log Source Device
                    DEVICEDATASIZE_STRUCT deviceDataSizeStructOpLogSource = new DEVICEDATASIZE_STRUCT(true);
                    deviceDataSizeStructOpLogSource = operationLogDataSizeSourceDevice;
                    deviceDataSizeStructOpLogSource.DeviceDataSize = 0;
                    operationLogDataSizeSourceDevice = deviceDataSizeStructOpLogSource;

                    //The structure of Channel Name in CSV can be used
                    CHANNEL_NAME_STRUCT channelNameStruct = new CHANNEL_NAME_STRUCT(true);
                    // The older name data is replaced by a default name struct, which the writer
                    // then emits.
                    channelNameStructForOperationLog = channelNameStruct;

                    //Update string data in OperationLog
                    STRING_SET stringData = new STRING_SET();
                    // Each of the eight operation-log string sets goes through UpdateStringSet,
                    // which clears Digits, Options, FloatingDigits and FloatingSymbol and keeps
                    // the rest.
                    stringData = samplingTime;
                    samplingTime = UpdateStringSet(stringData);

                    stringData = user;
                    user = UpdateStringSet(stringData);

                    stringData = screenNo;
                    screenNo = UpdateStringSet(stringData);

                    stringData = eventName;
                    eventName = UpdateStringSet(stringData);

                    stringData = partName;
                    partName = UpdateStringSet(stringData);

                    stringData = device;
                    device = UpdateStringSet(stringData);

                    stringData = changedTo;
                    changedTo = UpdateStringSet(stringData);

                    stringData = headerString;
                    headerString = UpdateStringSet(stringData);
                }
            }
            else
                ReadOperationLogDataRangeV170(br);
        }

        /// <summary>
        /// Reads the 1.7.0 operation log record in the order WriteOperationLogDataRange writes it.
        /// A body follows the header only when DevLogging is non-zero; NoOfData is not consulted
        /// here.
        /// </summary>
        private void ReadOperationLogDataRangeV170(BinaryReaderEx br)
        {
            operationLogDataHeader = ReadChannelDataHeaderStruct(br);

            if (operationLogDataHeader.DevLogging != 0)
            {
                // Both pointers are recomputed by ReCalculateLoggingDataPointers from the loaded
                // data.
                titleStringSettingPointerForOperationLogData = br.ReadUInt32();
                headerStringSettingPointerForOperationLogData = br.ReadUInt32();
                operationLogDataSettingChannel = ReadChannelDataStruct1(br);
                operationLogTriggerDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDataSizeTriggerDevice = ReadDeviceDataSizeStruct(br);
                operationLogSourceDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDataSizeSourceDevice = ReadDeviceDataSizeStruct(br);
                // Same flag derivations as in the channel reader: SamplingMethod bit 0 here, and
                // the copy option and copy data bits further down.
                operationLogSamplingPeriodDevice = SerializationManagerBase.Default.ReadDeviceData(br, !BitOperations.GetBitAtPosition(operationLogDataSettingChannel.SamplingMethod, 0));
                operationLogDestinationNoOfLoggingDataDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationRateOfUseDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationNoOfLoggingDataOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogDestinationRateOfUseOverDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                ALARMCONFIGURERANGE3_STRUCT printCFOutputStructOperationLog = ReadPrintCFOutputDataStructure(br);
                operationLogDataCFOutput = ReadChannelDataStruct2(printCFOutputStructOperationLog);
                cfCardTriggerDeviceStructForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                realTimeTriggerDeviceOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                deviceBatchForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                deviceRealTimeForOperationLog = SerializationManagerBase.Default.ReadDeviceData(br);
                operationLogConfgRange = ReadPrintCFDataStruct(br);
                operationLogFileNameData = ReadPrinterCFFileNameDataStruct(br);
                copyDetailsStructForOperationLogData = ReadCopyDetailsStruct(br);
                copyDestDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                numberofRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStructForOperationLogData.CopyOptionsSetting), 1));
                startRowDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);
                startColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStructForOperationLogData.CopyDataSetting), 2) && !BitOperations.GetBitAtPosition(((UInt16)copyDetailsStructForOperationLogData.CopyDataSetting), 0));
                endColumnPointDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br, BitOperations.GetBitAtPosition(((UInt16)copyDetailsStructForOperationLogData.CopyDataSetting), 2));
                copyTriggerDeviceStructForOperationLogData = SerializationManagerBase.Default.ReadDeviceData(br);

                // Eight bytes are skipped here, and the writer puts eight zero bytes back in the
                // same position.
                for (int i = 0; i < 8; i++)
                {
                    br.ReadByte();
                }

                // The loop bounds come from channelNamesStruct, not from
                // channelNameStructForOperationLog. channelNamesStruct is always a struct built
                // with CHANNEL_NAME_STRUCT(true), either by the constructor or by the channel
                // reader.
                for (int i = 0; i < channelNamesStruct.dummy1.Length; i++)
                {
                    channelNameStructForOperationLog.dummy1[i] = br.ReadByte();
                }
                for (int i = 0; i < channelNamesStruct.dummy2.Length; i++)
                {
                    channelNameStructForOperationLog.dummy2[i] = br.ReadByte();
                }
                channelNameStructForOperationLog.sizeOfChannelName = br.ReadByte();
                // The operation log name is read as UTF-8, like the channel names.
                channelNameStructForOperationLog.channelName = br.ReadString(System.Text.Encoding.UTF8);
                // Eight string sets in a fixed order. The header pointer calculation sums only the
                // first seven.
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
        /// Read alarm title strings
        /// </summary>
        /// <param name="br">Data binary reader</param>
        protected override void ReadAlarmTitleStrings(BinaryReaderEx br)
        {
            // Pre-1.7.0 files keep the base reader's text and types, but UpdateStringSet clears
            // their display fields. Files at 1.7.0 or later are read as twelve string sets in a
            // fixed order.
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadAlarmTitleStrings(br);

                // UpdateStringSet edits and returns the instance it was given, so each pair below
                // clears the display fields of the same string set.
                STRING_SET stringData = new STRING_SET();
                stringData = chNoStruct;
                chNoStruct = UpdateStringSet(stringData);

                stringData = messageStruct;
                messageStruct = UpdateStringSet(stringData);

                stringData = occurenceTimeStruct;
                occurenceTimeStruct = UpdateStringSet(stringData);

                stringData = recoveryTimeStruct;
                recoveryTimeStruct = UpdateStringSet(stringData);

                stringData = confirmTimeStruct;
                confirmTimeStruct = UpdateStringSet(stringData);

                stringData = timeStruct;
                timeStruct = UpdateStringSet(stringData);

                stringData = statusStruct;
                statusStruct = UpdateStringSet(stringData);

                stringData = occurenceStruct;
                occurenceStruct = UpdateStringSet(stringData);

                stringData = recoveryStruct;
                recoveryStruct = UpdateStringSet(stringData);

                stringData = confirmStruct;
                confirmStruct = UpdateStringSet(stringData);

                stringData = batchStruct;
                batchStruct = UpdateStringSet(stringData);

                stringData = realTimeStruct;
                realTimeStruct = UpdateStringSet(stringData);
            }
            else
            {
                // This order is the stream order of the twelve alarm title string sets, and it
                // matches what the base writer must produce for them.
                chNoStruct = ReadStringSetStructV170(br);
                messageStruct = ReadStringSetStructV170(br);
                occurenceTimeStruct = ReadStringSetStructV170(br);
                recoveryTimeStruct = ReadStringSetStructV170(br);
                confirmTimeStruct = ReadStringSetStructV170(br);
                timeStruct = ReadStringSetStructV170(br);
                statusStruct = ReadStringSetStructV170(br);
                occurenceStruct = ReadStringSetStructV170(br);
                recoveryStruct = ReadStringSetStructV170(br);
                confirmStruct = ReadStringSetStructV170(br);
                batchStruct = ReadStringSetStructV170(br);
                realTimeStruct = ReadStringSetStructV170(br);
            }
        }

        /// <summary>
        /// Returns the byte size used as a body's title string pointer. It adds a constant 8, the
        /// marshalled sizes of the channel data struct, the two data size structs, the copy details
        /// and fourteen device structs, GetPrintCFOutputDataSize, the batch and real-time sizes
        /// held in fileSizeStruct, and the name block from GetSizeOfChannelNameStruct. The
        /// operation-log fields and the two new locals only supply their types' sizes, so channels
        /// and the operation log share the same sum. The channelNamesStruct parameter hides the
        /// field of the same name, so the caller's name struct is the one measured.
        /// </summary>
        protected UInt32 GetSingleChannelDataSize(PRINTORCFDATA_STRUCT fileSizeStruct, CHANNEL_NAME_STRUCT channelNamesStruct)
        {
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT();
            COPY_DETAILS_STRUCT copyDetailsStruct1 = new COPY_DETAILS_STRUCT(false);
            return Convert.ToUInt32(8 + Marshal.SizeOf(operationLogDataSettingChannel) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(operationLogDataSizeTriggerDevice) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(operationLogDataSizeSourceDevice) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) + GetPrintCFOutputDataSize() +
                     fileSizeStruct.BatchFileSize + fileSizeStruct.RealTimeFileSize + Marshal.SizeOf(copyDetailsStruct1) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) +
                     Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) + Marshal.SizeOf(deviceStruct) +
                     Marshal.SizeOf(deviceStruct) + GetSizeOfChannelNameStruct(channelNamesStruct));
        }

        /// <summary>
        /// Recomputes every stored offset from the in-memory data. It sets the channel section
        /// start, each active channel's title, string-setting and header pointers, the operation
        /// log section start, and the operation log's title and header pointers. The results depend
        /// on the detail entries and string sets, so it must run after any change to them.
        /// </summary>
        protected override void ReCalculateLoggingDataPointers()
        {
            // Logging data settings start right after the header size returned by GetHeaderSize.
            loggingDataSettingsPointer = GetHeaderSize();

            // The channel section starts after the fixed logging data range fields, twelve
            // DummyClearLogData elements, and the six string sets from powerOnStruct through
            // writeDeviceStruct, each sized by GetStringSetSize.
            loggingChannelDataSettingsPointer = Convert.ToUInt32(loggingDataSettingsPointer +
                                                Marshal.SizeOf(eraseLoggingDataDevice) +
                                                Marshal.SizeOf(eraseOperationLogDataTrigger) +
                                                Marshal.SizeOf(loggingDataRangeStruct.CurrentMode) +
                                                Marshal.SizeOf(loggingDataRangeStruct.LoggingOption) +
                                                Marshal.SizeOf(loggingDataRangeStruct.CurrentModeOperationLog) +
                                                Marshal.SizeOf(loggingDataRangeStruct.Dummy) +
                                                Marshal.SizeOf(loggingDataRangeStruct.ClearLogData) +
                                                (Marshal.SizeOf(loggingDataRangeStruct.DummyClearLogData[0]) * 12) + // modify binary file
                                                GetStringSetSize(powerOnStruct.String) + GetStringSetSize(changeModeStruct.String) +
                                                GetStringSetSize(changeScreenStruct.String) + GetStringSetSize(pushSwitchesStruct.String) +
                                                GetStringSetSize(changeUserStruct.String) + GetStringSetSize(writeDeviceStruct.String));

            // From here, the operation log section start is built up over all 20 channel records.
            loggingOperationLogDataSettingPointer = loggingChannelDataSettingsPointer;

            for (int i = 0; i < 20; i++)
            {
                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    // For an active channel, stringSettingsPointer holds the detail block size and
                    // title holds the fixed body size. The header pointer is title plus the detail
                    // size plus the sizes of every string set except the last. For example, bit 8
                    // set, four detail entries and six string sets give a detail size of 4 + 12 +
                    // 4 × 12 = 64. The header pointer is then title + 64 + the sizes of string
                    // sets 0 to 4.
                    stringSettingsPointer[i] = GetSizeOfChannelDetailForDataLog(channelDetailArray[i], channelDataStructArray[i]);
                    titleStringSettingPointer[i] = GetSingleChannelDataSize(channelCFFileNameData[i], channelNamesStructArray[i]);
                    headerStringSettingPointer[i] = titleStringSettingPointer[i] + stringSettingsPointer[i];

                    uint totalStringSetSize = 0;
                    // Count - 1 leaves out the last string set. The list must hold at least one
                    // string set, because its last entry is read further down.
                    for (Int32 idx = 0; idx < (arrStringSetForLoggingSettings[i].StringSetList).Count - 1; idx++)
                    {
                        totalStringSetSize += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[idx].String);
                    }
                    headerStringSettingPointer[i] += totalStringSetSize;

                    // The operation log start moves past the whole channel record: the header
                    // struct, the fixed body (the title value), the detail block and every string
                    // set, including the last.
                    loggingOperationLogDataSettingPointer += Convert.ToUInt32(Marshal.SizeOf(channelHeaderStruct[i]) + titleStringSettingPointer[i]);
                    loggingOperationLogDataSettingPointer += stringSettingsPointer[i];
                    loggingOperationLogDataSettingPointer += totalStringSetSize;
                    loggingOperationLogDataSettingPointer += GetStringSetSize(arrStringSetForLoggingSettings[i].StringSetList[(arrStringSetForLoggingSettings[i].StringSetList).Count - 1].String);
                }
                else
                {
                    // Inactive channels add only their header, matching the writer, which emits
                    // nothing else for them.
                    loggingOperationLogDataSettingPointer += Convert.ToUInt32(Marshal.SizeOf(channelHeaderStruct[i]));
                    titleStringSettingPointer[i] = 0;
                }
            }
            // Operation Log Data Setting.
            titleStringSettingPointerForOperationLogData = GetSingleChannelDataSize(operationLogFileNameData, channelNameStructForOperationLog);
            headerStringSettingPointerForOperationLogData = titleStringSettingPointerForOperationLogData + GetStringSetSize(samplingTime.String)
                                                            + GetStringSetSize(user.String) + GetStringSetSize(screenNo.String) + GetStringSetSize(eventName.String)
                                                            + GetStringSetSize(partName.String) + GetStringSetSize(device.String) + GetStringSetSize(changedTo.String);
        }

        /// <summary>
        /// The header size is a constant 20 bytes plus the marshalled size of capacityStruct. The
        /// method is virtual, so a derived class can change it.
        /// </summary>
        protected virtual uint GetHeaderSize()
        {
            return Convert.ToUInt32(20 +
                                    Marshal.SizeOf(capacityStruct));
        }

        /// <summary>
        /// Stored size of a string set: GetSizeV170() minus 4, plus the text length that
        /// Helper.Get4nAlignedTextLength returns for str. Every string set size in
        /// ReCalculateLoggingDataPointers comes from here.
        /// </summary>
        protected override uint GetStringSetSize(string str)
        {
            return (STRING_SET.GetSizeV170() - 4) + (uint)Helper.Get4nAlignedTextLength(str);
        }

        /// <summary>
        /// Size of the block WriteChannelDataRange writes after the channel name. It is 4 bytes for
        /// the stringSettingsPointer value, 12 more when Option bit 8 calls for the remark block,
        /// and 12 per detail entry. For example, no bit 8 and three entries give 4 + 3 × 12 = 40.
        /// </summary>
        protected uint GetSizeOfChannelDetailForDataLog(CHANNEL_DETAILS_SETTINGS channelDetail, CHANNELDATA_STRUCT1 channelDataStruct)
        {
            uint dataSize = 0;

            dataSize = 4;

            //備考データ(12-Byte)
            if (BitOperations.GetBitAtPosition(channelDataStruct.Option, 8))
            {
                dataSize = dataSize + 12;
            }

            for (int idx = 0; idx < (channelDetail.channelDetailForDatalogArray).Count; idx++)
            {
                dataSize = dataSize + 12;//Source 1-10
            }
            return dataSize;
        }

        /// <summary>
        /// Name block size: 20 fixed bytes plus the name's UTF-8 length as aligned by
        /// Helper.Get4nAlignedTextLength.
        /// </summary>
        private uint GetSizeOfChannelNameStruct(CHANNEL_NAME_STRUCT channelNameStruct)
        {
            return (uint)(20 +
                         (Helper.Get4nAlignedTextLength(channelNameStruct.channelName, Encoding.UTF8)));
        }

        /// <summary>
        /// Write channel data range section
        /// </summary>
        /// <param name="bw">Data binary writer</param>
        protected override void WriteChannelDataRange(BinaryWriterEx bw)
        {
            // Writes all 20 channel records. The field order must stay identical to
            // ReadChannelDataRangeV170 so that the output reads back through the 1.7.0 path.
            for (int i = 0; i < 20; i++)
            {
                // A non-zero DevLogging or NoOfData writes a body, the same rule the reader uses.
                if (channelHeaderStruct[i].DevLogging != 0 || channelHeaderStruct[i].NoOfData != 0)
                {
                    // The pointers written here are whatever ReCalculateLoggingDataPointers last
                    // stored, or the values as read if it has not run.
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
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
                    WriteChannelDataStruct2(bw, channelCFDataStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStructArray[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceBatch[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceRealTime[i]);
                    WritePrintCFDataStruct(bw, cFCardChannelActionDataRangeStructArray[i]);
                    WritePrinterCFFileNameDataStruct(bw, channelCFFileNameData[i]);
                    WriteCopyDetailsStruct(bw, copyDetailsStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, numberOfRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStruct[i]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, clearLogDataDeviceStruct[i]);

                    // Update latest: Channel Names (CSV)
                    for (int j = 0; j < channelNamesStructArray[i].dummy1.Length; j++)
                    {
                        bw.Write(channelNamesStructArray[i].dummy1[j]);
                    }
                    for (int j = 0; j < channelNamesStructArray[i].dummy2.Length; j++)
                    {
                        bw.Write(channelNamesStructArray[i].dummy2[j]);
                    }
                    bw.Write(channelNamesStructArray[i].sizeOfChannelName);
                    // The name is written as UTF-8, the encoding the V170 reader uses.
                    bw.WriteString(channelNamesStructArray[i].channelName, System.Text.Encoding.UTF8, 0);

                    // Update: string set (CSV)
                    bw.WriteUInt(stringSettingsPointer[i]);

                    // 備考データ(12-Byte)
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[i].Option, 8))
                    {
                        // The reader discards the remark bytes, so they are always written back as
                        // twelve zeros.
                        byte ttt = 0;
                        for (int j = 0; j < 12; j++)
                        {
                            bw.WriteByte(ttt);
                        }
                    }

                    // Update: Channel Detail (CSV).
                    for (int Source = 0; Source < channelDetailArray[i].channelDetailForDatalogArray.Count; Source++)
                    {
                        // Each detail entry is written as device, word count and Dummy bytes, the
                        // order the reader consumes them.
                        SerializationManagerBase.Default.WriteDeviceData(bw, channelDetailArray[i].channelDetailForDatalogArray[Source].topDeviceAddress);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[Source].numberOfWords);
                        bw.Write(channelDetailArray[i].channelDetailForDatalogArray[Source].Dummy);
                    }

                    // Output Strings
                    for (int j = 0; j < arrStringSetForLoggingSettings[i].StringSetList.Count; j++)
                    {
                        // Every string set in the list is written. A converted channel writes
                        // however many the base reader loaded, while a 1.7.0 channel writes the
                        // NoOfData + 1 it read.
                        WriteStringSetStruct(bw, arrStringSetForLoggingSettings[i].StringSetList[j]);
                    }
                }
                else
                {
                    // No valid data in channel_data_structure, written just the channelDataHeaderStructure.
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[i]);
                }
            }
        }

        /// <summary>
        /// Write operation log data range section
        /// </summary>
        /// <param name="bw">Data binary writer</param>
        protected override void WriteOperationLogDataRange(BinaryWriterEx bw)
        {
            // A body follows the header only for non-zero DevLogging, the same test
            // ReadOperationLogDataRangeV170 applies.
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
                WriteChannelDataStruct2(bw, operationLogDataCFOutput);
                SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStructForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceBatchForOperationLog);
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceRealTimeForOperationLog);
                WritePrintCFDataStruct(bw, operationLogConfgRange);
                WritePrinterCFFileNameDataStruct(bw, operationLogFileNameData);
                WriteCopyDetailsStruct(bw, copyDetailsStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, numberofRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, startColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, endColumnPointDeviceStructForOperationLogData);
                SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStructForOperationLogData);

                // Update: Operation Channel Names (CSV).
                byte ttt = 0;
                // Eight zero bytes fill the slot the reader skips.
                for (int i = 0; i < 8; i++)
                {
                    bw.Write(ttt);
                }

                // Name bytes and the eight string sets follow, in the order
                // ReadOperationLogDataRangeV170 reads them.
                for (int i = 0; i < channelNameStructForOperationLog.dummy1.Length; i++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy1[i]);
                }
                for (int i = 0; i < channelNameStructForOperationLog.dummy2.Length; i++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy2[i]);
                }
                bw.Write(channelNameStructForOperationLog.sizeOfChannelName);
                bw.WriteString(channelNameStructForOperationLog.channelName);

                // Update: string set (CSV).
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
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);
        }

        /// <summary>
        /// The field order matches ReadStringSetStructV170, and the text goes out through
        /// WriteString's overload without an encoding argument.
        /// </summary>
        protected override void WriteStringSetStruct(BinaryWriterEx bw, STRING_SET stringSet)
        {
            bw.Write(stringSet.SizeOfString);
            bw.Write(stringSet.DataType);
            bw.Write(stringSet.Digits);
            bw.Write(stringSet.Options);
            bw.Write(stringSet.FloatingDigits);
            bw.Write(stringSet.FloatingSymbol);
            bw.Write(stringSet.TextID);
            bw.WriteString(stringSet.String);
        }


        /// <summary>
        /// Normalises the data string sets of a converted channel, at indices 1 to NoOfData - 1, so
        /// the list must hold at least NoOfData entries; index 0 is skipped. It first maps
        /// StringNoSpace to E_DT_STRING and TimeNoSpace to TimeFor8BitMPU, then sets Digits from
        /// the resulting type. Entries are edited in place through the list indexer, so the changes
        /// reach the objects the writer later emits.
        /// </summary>
        private void UpdateCSVOutputStringData(int index)
        {
            //Skip Source data
            for (int idx = 1; idx < channelHeaderStruct[index].NoOfData; idx++)
            {
                //update dataType
                if (arrStringSetForLoggingSettings[index].StringSetList[idx].DataType == (int)eDataType.StringNoSpace)
                {
                    arrStringSetForLoggingSettings[index].StringSetList[idx].DataType = (byte)eDataType.E_DT_STRING;
                }
                else if (arrStringSetForLoggingSettings[index].StringSetList[idx].DataType == (int)eDataType.TimeNoSpace) //Time-Only No Space
                {
                    arrStringSetForLoggingSettings[index].StringSetList[idx].DataType = (byte)eDataType.TimeFor8BitMPU;
                }

                // Switches on the type after the remapping above. For example, TimeNoSpace lands
                // in the TimeFor8BitMPU case and gets 8 digits, Long and UTCTime get 10, and any
                // type without a case gets 0.
                switch (arrStringSetForLoggingSettings[index].StringSetList[idx].DataType)
                {
                    case (int)eDataType.BIN:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_5;
                        break;

                    case (int)eDataType.ADBinary:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_5;
                        break;

                    case (int)eDataType.Long:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_10;
                        break;

                    case (int)eDataType.RandomLong:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_10;
                        break;

                    case (int)eDataType.E_DT_WORD:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_4;
                        break;

                    case (int)eDataType.E_DT_FLOAT32:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_8;
                        break;

                    case (int)eDataType.UTCTime:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_10;
                        break;

                    case (int)eDataType.E_DT_STRING:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_4;
                        break;

                    case (int)eDataType.TimeFor8BitMPU:
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_IS_8;
                        break;

                    case (int)eDataType.E_DT_BCD4:
                    case (int)eDataType.Date:
                    case (int)eDataType.Time:
                    case (int)eDataType.E_DT_BIT:
                    case (int)eDataType.RandomBIN:
                    case (int)eDataType.RandomFloat:
                    default:
                        //default digits for the remaining data types
                        arrStringSetForLoggingSettings[index].StringSetList[idx].Digits = DIGIT_DEFAULT;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the word count for detail entry iIndex from the data type of string set iIndex +
        /// 1. BIN, E_DT_STRING, ADBinary and E_DT_WORD give 1; Long, TimeFor8BitMPU, RandomLong,
        /// E_DT_FLOAT32 and UTCTime give 2; every other type gives 0. For example, iIndex 0 reads
        /// string set 1, and if its type is E_DT_FLOAT32 the first entry gets 2.
        /// </summary>
        private Int16 UpdateNumberOfWords(int index, int iIndex)
        {
            // Stays 0 for types without a case, so such entries are written with a word count of
            // 0.
            Int16 numberOfWordsValue = 0;
            switch (arrStringSetForLoggingSettings[index].StringSetList[iIndex + 1].DataType)
            {
                case (int)eDataType.BIN:
                case (int)eDataType.E_DT_STRING:
                    numberOfWordsValue = (int)NUMBER_OF_WORDS_IS_1;//1
                    break;

                case (int)eDataType.ADBinary:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_1; //1
                    break;

                case (int)eDataType.Long:
                case (int)eDataType.TimeFor8BitMPU:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_2; //2
                    break;

                case (int)eDataType.RandomLong:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_2; //2
                    break;

                case (int)eDataType.E_DT_WORD:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_1; //1
                    break;

                case (int)eDataType.E_DT_FLOAT32:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_2; //2
                    break;

                case (int)eDataType.UTCTime:
                    numberOfWordsValue = NUMBER_OF_WORDS_IS_2; //2
                    break;

                case (int)eDataType.E_DT_BCD4:
                case (int)eDataType.Date:
                case (int)eDataType.Time:
                case (int)eDataType.E_DT_BIT:
                case (int)eDataType.RandomBIN:
                case (int)eDataType.RandomFloat:
                default:
                    //no change
                    break;
            }
            return numberOfWordsValue;
        }

        /// <summary>
        /// Clears Digits, Options, FloatingDigits and FloatingSymbol on the string set it is given
        /// and returns that same instance. SizeOfString, DataType, TextID and String are left as
        /// they were.
        /// </summary>
        private STRING_SET UpdateStringSet(STRING_SET outputStringData)
        {
            // set unsigned value
            outputStringData.Digits = 0;

            //Update String should be: Displayed Word(bytes) = 16-bit,Displayed Data Length(byte) = Left-Aligned
            outputStringData.Options = 0;

            //Update string is Unsigned
            outputStringData.FloatingDigits = 0;

            //If the data type is floating or random floating,　the data is not displayed and the method of display is dependent
            //on the setting values of decimal place and notation, and the character to be used to display unnecessary decimal
            //place should be the value configured in the Control Area.
            outputStringData.FloatingSymbol = 0; //In WindO/I　NV4 protocol is SPACE

            return outputStringData;
        }
    }
}
