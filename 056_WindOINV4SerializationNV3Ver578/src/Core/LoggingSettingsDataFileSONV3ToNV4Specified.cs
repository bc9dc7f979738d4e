/*
 * Writes logging settings in a fixed binary layout, covering up to 20 data-logging channels, one
 * operation-log block and a set of maintenance records. Before a channel's fields are written, the
 * device address of each stored item after the first is rebuilt. The rebuild starts from an
 * address string made from the first item's device. For each item, ChangeDevice is applied to that
 * string with a data type taken from the matching string set, and the result is parsed back into a
 * device struct. The write order inside each method is the layout itself, so moving, adding or
 * dropping any write shifts every field that follows.
 */
using System.Text;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase;
using WindOINV4.VersionUpBase.Core;
using WindLDR.Globals;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using WindOINV4.NV4Converter.Core;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    /// <summary>
    /// Overrides the base class's channel, operation-log and maintenance write steps. All data
    /// comes from fields filled in elsewhere on the base class.
    /// </summary>
    public class LoggingSettingsDataFileSONV3ToNV4Specified : LoggingSettingsDataFileSOBaseV0113
    {
        public LoggingSettingsDataFileSONV3ToNV4Specified()
        {
            
        }

        /// <summary>
        /// Always writes exactly 20 channel blocks, so every per-channel array used here must hold
        /// at least 20 entries. An enabled channel gets its full settings block and a disabled one
        /// gets only its header. The address rebuild changes channelDetailArray in place, so it
        /// also affects anything that reads those items after this call.
        /// </summary>
        protected override void WriteChannelDataRange(BinaryWriterEx bw)
        {
            for (int iCount = 0; iCount < 20; iCount++)
            {
                // Only the value 1 counts as enabled here, and any other value takes the
                // header-only branch. The operation-log method instead treats any nonzero value as
                // enabled.
                if (channelHeaderStruct[iCount].DevLogging == 1)
                {
                    // Item 0 of channelDetailForDatalogArray is read without a count check, so
                    // when NoOfData is positive the list must not be empty.
                    if (channelHeaderStruct[iCount].NoOfData > 0)
                    {
                        int index = 0;

                        DEVICE_STRUCT deviceAddressStruct = new DEVICE_STRUCT(false);
                        deviceAddressStruct = channelDetailArray[iCount].channelDetailForDatalogArray[0].topDeviceAddress;
                        // The first item's own device ID is saved here. Each parsed struct below
                        // gets this value put back, so every rebuilt item keeps the first item's
                        // internal ID, even when an external ID was used to build the string.
                        byte internalDeviceId = deviceAddressStruct.DeviceID;

                        // An internal control device is switched to its external device ID before
                        // the address string is built. The ID saved above is what ends up stored
                        // on the items.
                        if (SerializationManagerBase.Default.IsInternalControlDevice(deviceAddressStruct.DeviceID))
                        {
                            deviceAddressStruct.DeviceID = SerializationManagerBase.Default.InternalControlDeviceToExternalDevice(deviceAddressStruct.DeviceID);
                        }

                        // temp is passed to ChangeDevice by reference on every pass and never
                        // reset. Any change made for one item therefore carries into the string
                        // used for the next item.
                        string temp = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                deviceAddressStruct, "ALL");

                        // Every stored item after the first is remapped, so only the first item
                        // keeps its stored address. For example, with 5 stored items the
                        // items 1, 2, 3 and 4 change. With the remark (Option bit 8) one fewer
                        // item than NoOfData is stored.
                        index = 1;                        
                        // index also selects StringSetList[index], so the string set list must
                        // have at least as many entries as the detail list.
                        for (; index < channelDetailArray[iCount].channelDetailForDatalogArray.Count; index++)
                        {
                            // new eDataType() is the enum's zero value. A DataType code other than
                            // 0x02 or 0x0A keeps that value when it is passed to ChangeDevice.
                            eDataType eDataType = new eDataType();
                            switch (arrStringSetForLoggingSettings[iCount].StringSetList[index].DataType)
                            {
                                case 0x02:
                                    eDataType = eDataType.E_DT_BIT;
    
                                    break;
                                case 0x0A:
                                    
                                    eDataType = eDataType.E_DT_WORD;
                                    break;
                            }
                            // The item is read out, changed and assigned back by index. If the
                            // element type is a struct, that assignment is what makes the change
                            // stick.
                            var chd = channelDetailArray[iCount].channelDetailForDatalogArray[index];

                            NV3HelperFunctions.ChangeDevice(ref temp, eDataType, 0);

                            // GetDeviceInfo fills the whole struct from the string, replacing the
                            // DeviceID. The next line restores the saved internal ID.
                            SerializationManager.Default.GetDeviceInfo(temp, ref deviceAddressStruct);
                            deviceAddressStruct.DeviceID = internalDeviceId;
                            chd.topDeviceAddress = deviceAddressStruct;

                            channelDetailArray[iCount].channelDetailForDatalogArray[index] = chd;
                        }
                    }

                    //for channel header array
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[iCount]);
                    // The title and header string setting pointers come right after the channel
                    // header and before the first channel data struct.
                    bw.WriteUInt(titleStringSettingPointer[iCount]);
                    bw.WriteUInt(headerStringSettingPointer[iCount]);

                    WriteChannelDataStruct1(bw, channelDataStructArray[iCount]);

                    //for trigger device setting
                    SerializationManagerBase.Default.WriteDeviceData(bw, triggerDeviceArray[iCount]);

                    WriteDeviceDataSizeStruct(bw, dataSizeTriggerDevice[iCount]);
                    SerializationManagerBase.Default.WriteDeviceData(bw, sourceDeviceArray[iCount]);
                    WriteDeviceDataSizeStruct(bw, dataSizeSourceDevice[iCount]);                  
                    // The flag passed to WriteDeviceStructOrValue is true when bit 0 of
                    // SamplingMethod is clear. For example, SamplingMethod 0 gives true and 1
                    // gives false.
                    SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, samplingPeriodArray[iCount], !BitOperations.GetBitAtPosition(channelDataStructArray[iCount].SamplingMethod, 0));                                                          
                    SerializationManagerBase.Default.WriteDeviceData(bw, destinationDeviceLoggingData[iCount]);                                 
                    SerializationManagerBase.Default.WriteDeviceData(bw, usedCapacityDeviceStruct[iCount]);                   
                    SerializationManagerBase.Default.WriteDeviceData(bw, specificValueDeviceStruct[iCount]);                   
                    SerializationManagerBase.Default.WriteDeviceData(bw, threshHoldLimitDeviceStruct[iCount]);

                    WriteChannelDataStruct2(bw, channelCFDataStructArrayV0112[iCount]);
                                       
                    SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStruct[iCount]);

                    SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceStructArray[iCount]);                    
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceBatch[iCount]);                   
                    SerializationManagerBase.Default.WriteDeviceData(bw, loggingFileNameDeviceRealTime[iCount]);

                    WritePrintCFDataStruct(bw, cFCardChannelActionDataRangeStructArrayV0112[iCount]);
                    WritePrinterCFFileNameDataStruct(bw, channelCFFileNameData[iCount]);

                    WriteCopyDetailsStruct(bw, copyDetailsStruct[iCount]);

                    SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStruct[iCount]);
                    // The row count's flag is bit 1 of CopyOptionsSetting.
                    SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, numberOfRowDeviceStruct[iCount], BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[iCount].CopyOptionsSetting, 1));
                    SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStruct[iCount]);

                    // The start column's flag is true only when bit 2 of CopyDataSetting is set
                    // and bit 0 is clear. The end column on the next line needs only bit 2. For
                    // example, CopyDataSetting 0x4 gives true for both, while 0x5 gives false for
                    // the start column and true for the end column.
                    SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, startColumnPointDeviceStruct[iCount], (BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[iCount].CopyDataSetting, 2)) && !BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[iCount].CopyDataSetting, 0));
                    SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, endColumnPointDeviceStruct[iCount], (BitOperations.GetBitAtPosition((ushort)copyDetailsStruct[iCount].CopyDataSetting, 2)));

                    SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStruct[iCount]);
                    
                    SerializationManagerBase.Default.WriteDeviceData(bw, clearLogDataDeviceStruct[iCount]);
                    
                    // dummy1 and then dummy2 are written one element at a time. The number of
                    // bytes they add to the layout is set by the lengths of those arrays.
                    for (int iCounter = 0; iCounter < channelNamesStructArray[iCount].dummy1.Length; iCounter++)
                    {
                        bw.Write(channelNamesStructArray[iCount].dummy1[iCounter]);
                    }

                    for(int iCounter = 0 ; iCounter < channelNamesStructArray[iCount].dummy2.Length; iCounter++)
                    {
                        bw.Write(channelNamesStructArray[iCount].dummy2[iCounter]);
                    }

                    // The size value goes out before the name. The name uses the explicit UTF-8
                    // overload of WriteString, whereas the operation-log name uses the default
                    // overload.
                    bw.Write(channelNamesStructArray[iCount].sizeOfChannelName);
                    bw.WriteString(channelNamesStructArray[iCount].channelName, Encoding.UTF8, 0, false);
                    
                    bw.WriteUInt(stringSettingsPointer[iCount]);

                    byte dummy = 0;
                    // When bit 8 of Option is set, 12 zero bytes go in before the item list.
                    // Without that bit nothing is added.
                    if (BitOperations.GetBitAtPosition(channelDataStructArray[iCount].Option, 8))
                    {
                        for (int iDummyCounter = 0; iDummyCounter < 12; iDummyCounter++)
                        {
                            bw.WriteByte(dummy);
                        }
                    }

                    // Each item is written as its device data, then numberOfWords, then Dummy. For
                    // items after the first, this is the address rebuilt above.
                    for (int iCounter = 0; iCounter < channelDetailArray[iCount].channelDetailForDatalogArray.Count; iCounter++)
                    {
                        //for device struct
                        SerializationManagerBase.Default.WriteDeviceData(bw, channelDetailArray[iCount].channelDetailForDatalogArray[iCounter].topDeviceAddress);

                        //for number of words
                        bw.Write(channelDetailArray[iCount].channelDetailForDatalogArray[iCounter].numberOfWords);

                        //for dummy
                        bw.Write(channelDetailArray[iCount].channelDetailForDatalogArray[iCounter].Dummy);
                    }

                    // One string set struct is written for each entry in the channel's list, with
                    // no count in front. The reader must get the count from elsewhere.
                    for (int iCounter = 0; iCounter < arrStringSetForLoggingSettings[iCount].StringSetList.Count; iCounter++)
                    {
                        WriteStringSetStruct(bw, arrStringSetForLoggingSettings[iCount].StringSetList[iCounter]);
                    }
                }
                else
                {
                    //for data logging header           
                    WriteChannelDataHeaderStruct(bw, channelHeaderStruct[iCount]);
                }
            }
        }

        /// <summary>
        /// Writes the operation-log block. Any nonzero DevLogging counts as enabled and writes the
        /// full block, while zero writes only the header. The sequence follows the channel block,
        /// with these differences: four destination devices, no clear-log device, 8 unconditional
        /// zero bytes, and eight fixed string sets instead of a list.
        /// </summary>
        protected override void WriteOperationLogDataRange(BinaryWriterEx bw)
        {
            if (operationLogDataHeader.DevLogging != 0)
            {
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);

                bw.WriteUInt(titleStringSettingPointerForOperationLogData);
                bw.WriteUInt(headerStringSettingPointerForOperationLogData);

                WriteChannelDataStruct1(bw, operationLogDataSettingChannel);

                //for trigger device setting
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogTriggerDevice);

                WriteDeviceDataSizeStruct(bw, operationLogDataSizeTriggerDevice);
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogSourceDevice);
                WriteDeviceDataSizeStruct(bw, operationLogDataSizeSourceDevice);               
                // The flag is true when bit 0 of SamplingMethod is clear, as in the channel block.
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, operationLogSamplingPeriodDevice, !BitOperations.GetBitAtPosition(operationLogDataSettingChannel.SamplingMethod, 0));              
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataDevice);               
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationRateOfUseDevice);               
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationNoOfLoggingDataOverDevice);               
                SerializationManagerBase.Default.WriteDeviceData(bw, operationLogDestinationRateOfUseOverDevice);
                
                WriteChannelDataStruct2(bw, operationLogDataCFOutputV0112);               
                SerializationManagerBase.Default.WriteDeviceData(bw, cfCardTriggerDeviceStructForOperationLog);               
                SerializationManagerBase.Default.WriteDeviceData(bw, realTimeTriggerDeviceOperationLog);               
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceBatchForOperationLog);               
                SerializationManagerBase.Default.WriteDeviceData(bw, deviceRealTimeForOperationLog);


                WritePrintCFDataStruct(bw, operationLogConfgRangeV0112);
                WritePrinterCFFileNameDataStruct(bw, operationLogFileNameData);

                WriteCopyDetailsStruct(bw, copyDetailsStructForOperationLogData);

                SerializationManagerBase.Default.WriteDeviceData(bw, copyDestDeviceStructForOperationLogData);
                // The row count's flag is bit 1 of CopyOptionsSetting.
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, numberofRowDeviceStructForOperationLogData, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyOptionsSetting, 1));
                SerializationManagerBase.Default.WriteDeviceData(bw, startRowDeviceStructForOperationLogData);

                // The start column needs bit 2 set and bit 0 clear in CopyDataSetting. The end
                // column below needs only bit 2.
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, startColumnPointDeviceStructForOperationLogData, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 2) && !BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 0));
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, endColumnPointDeviceStructForOperationLogData, BitOperations.GetBitAtPosition((ushort)copyDetailsStructForOperationLogData.CopyDataSetting, 2));
                SerializationManagerBase.Default.WriteDeviceData(bw, copyTriggerDeviceStructForOperationLogData);

                // Eight zero bytes always go here, whatever the Option bits are. The channel
                // block's 12-byte padding, by contrast, depends on bit 8 of Option.
                byte dummy = 0;
                for (int iDummyCounter = 0; iDummyCounter < 8; iDummyCounter++)
                {
                    bw.Write(dummy);
                }

                for (int iCounter = 0; iCounter < channelNameStructForOperationLog.dummy1.Length; iCounter++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy1[iCounter]);
                }
                for (int iCounter = 0; iCounter < channelNameStructForOperationLog.dummy2.Length; iCounter++)
                {
                    bw.Write(channelNameStructForOperationLog.dummy2[iCounter]);
                }

                bw.Write(channelNameStructForOperationLog.sizeOfChannelName);
                // The default WriteString overload is used here, unlike the explicit UTF-8 call in
                // the channel block.
                bw.WriteString(channelNameStructForOperationLog.channelName);

                // The eight string sets are written in this fixed order with no count in front, so
                // the order must match the reader's.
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
                // When operation logging is disabled, only the header is written.
                WriteChannelDataHeaderStruct(bw, operationLogDataHeader);
            }
        }

        /// <summary>
        /// Writes the maintenance header and then one record per setting. Each record holds the
        /// monitor device, the operating-time entry and the operation-count entry.
        /// </summary>
        protected override void WriteMaintenanceConfigureRange(BinaryWriterEx bw)
        {
            // NumberOfSettings is written and then used as the loop bound. The monitor and both
            // preventive-maintenance arrays need at least that many entries. A value of zero or
            // less writes only these three header fields.
            bw.WriteShort(maintenanceConfigureStruct.NumberOfSettings);
            bw.Write(maintenanceConfigureStruct.CurrentMode);
            bw.Write(maintenanceConfigureStruct.Dummy);

            for (int iCounter = 0; iCounter < maintenanceConfigureStruct.NumberOfSettings; iCounter++)
            {
                SerializationManagerBase.Default.WriteDeviceData(bw, monitorDeviceStruct[iCounter]);

                bw.Write(preventiveMaintenanceForOperatingTime[iCounter].SettingFlag);
                bw.Write(preventiveMaintenanceForOperatingTime[iCounter].Option);
                bw.Write(preventiveMaintenanceForOperatingTime[iCounter].DataType);
                bw.Write(preventiveMaintenanceForOperatingTime[iCounter].UseLevel);

                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperatingTime[iCounter].CurrentValueDeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperatingTime[iCounter].ReportDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperatingTime[iCounter].ReportDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperatingTime[iCounter].ReportDeviceLV3DeviceStruct);

                // Bit 1 of the operating-time entry's Option sets the flag for all three threshold
                // levels together. For example, Option 0x02 gives true for LV1, LV2 and LV3, and
                // Option 0 gives false for all three.
                bool isConstValue = BitOperations.GetBitAtPosition((ushort)preventiveMaintenanceForOperatingTime[iCounter].Option, 1);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperatingTime[iCounter].ThresholdValueOrDeviceLV1DeviceStruct, isConstValue);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperatingTime[iCounter].ThresholdValueOrDeviceLV2DeviceStruct, isConstValue);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperatingTime[iCounter].ThresholdValueOrDeviceLV3DeviceStruct, isConstValue);

                bw.Write(preventiveMaintenanceForOperationCount[iCounter].SettingFlag);
                bw.Write(preventiveMaintenanceForOperationCount[iCounter].Option);
                bw.Write(preventiveMaintenanceForOperationCount[iCounter].DataType);
                bw.Write(preventiveMaintenanceForOperationCount[iCounter].UseLevel);

                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperationCount[iCounter].CurrentValueDeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperationCount[iCounter].ReportDeviceLV1DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperationCount[iCounter].ReportDeviceLV2DeviceStruct);
                SerializationManagerBase.Default.WriteDeviceData(bw, preventiveMaintenanceForOperationCount[iCounter].ReportDeviceLV3DeviceStruct);

                // The flag is recomputed from the operation-count entry's own Option, so the two
                // entries can choose independently.
                isConstValue = BitOperations.GetBitAtPosition((ushort)preventiveMaintenanceForOperationCount[iCounter].Option, 1);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperationCount[iCounter].ThresholdValueOrDeviceLV1DeviceStruct, isConstValue);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperationCount[iCounter].ThresholdValueOrDeviceLV2DeviceStruct, isConstValue);
                SerializationManagerBase.Default.WriteDeviceStructOrValue(bw, preventiveMaintenanceForOperationCount[iCounter].ThresholdValueOrDeviceLV3DeviceStruct, isConstValue);
            }
        }
    }
}
