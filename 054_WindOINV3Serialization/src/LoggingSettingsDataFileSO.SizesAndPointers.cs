/*
 * Works out the byte sizes and offsets of a serialized logging-settings image by adding up
 * marshaled struct sizes, fixed byte counts and padded string lengths.
 * CalculateLoggingDataAndAlarmDataPointer walks the sections in order: a 52-byte prefix with the
 * capacity struct, the logging data settings, twenty channel blocks, the operation-log block and
 * the alarm block. Each section's end becomes the next pointer, ending at maintenanceDataPointer.
 * It also stores title and header string offsets measured from the start of each block. The helper
 * size methods supply the variable parts. It only reads instance fields and writes the pointer
 * fields, so every struct, string and list must hold its final value before it runs. SetTimeStamp
 * and GetStoreStatus turn UI choices into the bytes stored in the image.
 */
using global::WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.CDC;
using System;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.Global;
namespace WindOINV3.Serialization
{
	public partial class LoggingSettingsDataFileSO
	{
		/// <summary>
		/// The total depends only on the field types, because Marshal.SizeOf of a primitive gives
		/// the type's size whatever its value. That makes it 28 bytes of primitives plus eight
		/// DEVICE_STRUCT sizes, the same on every call. Dummy must have at least three elements,
		/// and dummy and dummy1 at least two, or the indexing throws.
		/// </summary>
		private uint GetPrintCFOutputDataSize()
		{
			// A default instance serves only as the argument for Marshal.SizeOf; its contents
			// never affect the result.
			DEVICE_STRUCT deviceStruct = default(DEVICE_STRUCT);
			return (uint)(Marshal.SizeOf<uint>(alarmConfgRangePrintOut.Size) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Outputform) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Additiontrigger) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Addtionaltrigger2) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Dummy[0]) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Dummy[1]) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.Dummy[2]) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.PrintItem) + Marshal.SizeOf<byte>(alarmConfgRangePrintOut.PrintOption) + Marshal.SizeOf<short>(alarmConfgRangePrintOut.LimitationOfFileNumberBatch) + Marshal.SizeOf<short>(alarmConfgRangePrintOut.LimitaionOfFileNumberRealTime) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<byte>(operationLogConfgRange.UseFileNameDeviceBatchFlag) + Marshal.SizeOf<byte>(operationLogConfgRange.AddDateTimeSettingBatch) + Marshal.SizeOf<byte>(operationLogConfgRange.dummy[0]) + Marshal.SizeOf<byte>(operationLogConfgRange.dummy[1]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<byte>(operationLogConfgRange.UseFileNameDeviceRealTimeFlag) + Marshal.SizeOf<byte>(operationLogConfgRange.AddDateTimeSettingRealTime) + Marshal.SizeOf<byte>(operationLogConfgRange.dummy1[0]) + Marshal.SizeOf<byte>(operationLogConfgRange.dummy1[1]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<short>(alarmConfgRange4ForPrint.BatchFileSize) + Marshal.SizeOf<short>(alarmConfgRange4ForPrint.RealTimeFileSize));
		}
		/// <summary>
		/// Matches the label exactly (ordinal, case-sensitive) against cumulative joins of
		/// localized resource strings and sets one more low bit per unit. Year gives 1, year+month
		/// gives 3, year+month+day gives 7, and so on up to 63 when seconds are included.
		/// </summary>
		public byte SetTimeStamp(string timeStamp)
		{
			// Starting at zero means null, empty or unrecognized labels, and labels whose "+"
			// joins differ (for example extra spaces), return 0.
			byte result = 0;
			// The resource strings are fetched on every call, so the match follows whatever
			// language the resource manager currently serves.
			if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
			}
			else if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
				BitOperations.SetBitAtPosition(ref result, 1, true);
			}
			else if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DAY_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
				BitOperations.SetBitAtPosition(ref result, 1, true);
				BitOperations.SetBitAtPosition(ref result, 2, true);
			}
			else if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DAY_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_HOUR_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
				BitOperations.SetBitAtPosition(ref result, 1, true);
				BitOperations.SetBitAtPosition(ref result, 2, true);
				BitOperations.SetBitAtPosition(ref result, 3, true);
			}
			else if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DAY_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_HOUR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MINUTE_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
				BitOperations.SetBitAtPosition(ref result, 1, true);
				BitOperations.SetBitAtPosition(ref result, 2, true);
				BitOperations.SetBitAtPosition(ref result, 3, true);
				BitOperations.SetBitAtPosition(ref result, 4, true);
			}
			else if (timeStamp == XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_YEAR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MONTH_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DAY_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_HOUR_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_MINUTE_50") + "+" + XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_SECONDS_50"))
			{
				BitOperations.SetBitAtPosition(ref result, 0, true);
				BitOperations.SetBitAtPosition(ref result, 1, true);
				BitOperations.SetBitAtPosition(ref result, 2, true);
				BitOperations.SetBitAtPosition(ref result, 3, true);
				BitOperations.SetBitAtPosition(ref result, 4, true);
				BitOperations.SetBitAtPosition(ref result, 5, true);
			}
			return result;
		}

		/// <summary>
		/// Channel blocks add the header struct only when a channel is not logging, so toggling
		/// DevLogging or changing any string shifts every pointer that follows.
		/// </summary>
		protected void CalculateLoggingDataAndAlarmDataPointer()
		{
			CHANNELDATA_HEADER_STRUCT channelDataHeader = new CHANNELDATA_HEADER_STRUCT(false);
			DEVICEDATASIZE_STRUCT deviceDataSize = new DEVICEDATASIZE_STRUCT(false);
			COPY_DETAILS_STRUCT copyDetails = new COPY_DETAILS_STRUCT(false);
			DEVICE_STRUCT deviceStruct = default(DEVICE_STRUCT);
			// Logging data settings begin after 52 fixed bytes and the marshaled capacity struct.
			this.loggingDataSettingsPointer = (uint)(52 + Marshal.SizeOf<CAPACITY_STRUCT>(this.capacityStruct));
			// The ten dummy clear-log bytes are counted as element size times 10, and six event
			// string sets follow, each padded by GetStringSetSize.
			this.loggingChannelDataSettingsPointer = (uint)(this.loggingDataSettingsPointer + Marshal.SizeOf<DEVICE_STRUCT>(this.eraseLoggingDataDevice) + Marshal.SizeOf<DEVICE_STRUCT>(this.eraseOperationLogDataTrigger) + Marshal.SizeOf<byte>(this.loggingDataRangeStruct.CurrentMode) + Marshal.SizeOf<byte>(this.loggingDataRangeStruct.LoggingOption) + Marshal.SizeOf<byte>(this.loggingDataRangeStruct.CurrentModeOperationLog) + Marshal.SizeOf<byte>(this.loggingDataRangeStruct.Dummy) + Marshal.SizeOf<uint>(this.loggingDataRangeStruct.clearLogData) + Marshal.SizeOf<short>(this.loggingDataRangeStruct.OSDefaultEncoding) + Marshal.SizeOf<byte>(this.loggingDataRangeStruct.dummyClearLogData[0]) * 10 + this.GetStringSetSize(powerOnStruct.String) + this.GetStringSetSize(changeModeStruct.String) + this.GetStringSetSize(changeScreenStruct.String) + this.GetStringSetSize(pushSwitchesStruct.String) + this.GetStringSetSize(changeUserStruct.String) + this.GetStringSetSize(writeDeviceStruct.String));
			// The operation-log offset starts where channel settings begin and grows by one block
			// per channel in the loop below.
			this.loggingOperationLogDataSettingPointer = this.loggingChannelDataSettingsPointer;
			// Exactly twenty channels are walked, so every per-channel array and list read here
			// must hold at least twenty entries.
			for (int i = 0; i < 20; i++)
			{
				// Only a DevLogging value of 1 counts as enabled here; any other value takes the
				// header-only branch.
				if (this.channelHeaderStruct[i].DevLogging == 1)
				{
					// A full channel block holds its header, two 4-byte fields, channel data,
					// trigger and device structs, the shared print/CF section, the channel's batch
					// and real-time file-name sizes, copy details, seven more device structs, the
					// channel name and the data-log detail entries.
					this.loggingOperationLogDataSettingPointer += (uint)(Marshal.SizeOf<CHANNELDATA_HEADER_STRUCT>(this.channelHeaderStruct[i]) + 4 + 4 + Marshal.SizeOf<CHANNELDATA_STRUCT1>(this.channelDataStructArray[i]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICEDATASIZE_STRUCT>(this.dataSizeTriggerDevice[i]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + 4 + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct)) + this.GetPrintCFOutputDataSize() + (uint)this.channelCFFileNameData[i].BatchFileSize + (uint)this.channelCFFileNameData[i].RealTimeFileSize + (uint)Marshal.SizeOf<COPY_DETAILS_STRUCT>(this.copyDetailsStruct[i]) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + this.GetSizeOfChannelNameStruct(this.channelNamesStructArray[i]) + this.GetSizeOfChannelDetailForDataLog(this.channelDetailArray[i], this.channelDataStructArray[i]);
					// Every string set of the channel counts toward the block size here, unlike
					// the header offset below, which leaves out the last one.
					int count = this.arrStringSetForLoggingSettings[i].m_arrStringSet.Count;
					for (int j = 0; j < count; j++)
					{
						this.loggingOperationLogDataSettingPointer += this.GetStringSetSize(this.arrStringSetForLoggingSettings[i].m_arrStringSet[j].String);
					}
				}
				else
				{
					// A disabled channel still occupies its header struct, so later channels keep
					// a fixed place in the sequence.
					this.loggingOperationLogDataSettingPointer += (uint)Marshal.SizeOf<CHANNELDATA_HEADER_STRUCT>(this.channelHeaderStruct[i]);
				}
			}
			// The alarm section starts right after the operation-log block.
			this.alarmDataPointer = this.loggingOperationLogDataSettingPointer;
			// The operation log counts as enabled for any non-zero DevLogging, a looser test than
			// the channels' comparison with 1.
			if (this.operationLogDataHeader.DevLogging != 0)
			{
				// Freshly built header, data-size and copy-details structs stand in only for their
				// marshaled sizes. The operation-log block then adds eight column string sets
				// after the channel name.
				this.alarmDataPointer += (uint)(Marshal.SizeOf<CHANNELDATA_HEADER_STRUCT>(channelDataHeader) + 4 + 4 + Marshal.SizeOf<CHANNELDATA_STRUCT1>(this.operationLogDataSettingChannel) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICEDATASIZE_STRUCT>(deviceDataSize) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + 4 + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct)) + this.GetPrintCFOutputDataSize() + (uint)this.operationLogFileNameData.BatchFileSize + (uint)this.operationLogFileNameData.RealTimeFileSize + (uint)Marshal.SizeOf<COPY_DETAILS_STRUCT>(copyDetails) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + this.GetSizeOfChannelNameStruct(this.channelNameStructForOperationLog) + this.GetStringSetSize(this.samplingTime.m_sString) + this.GetStringSetSize(this.user.m_sString) + this.GetStringSetSize(this.screenNo.m_sString) + this.GetStringSetSize(this.eventName.m_sString) + this.GetStringSetSize(this.partName.m_sString) + this.GetStringSetSize(this.device.m_sString) + this.GetStringSetSize(this.changedTo.m_sString) + this.GetStringSetSize(this.headerString.m_sString);
			}
			else
			{
				this.alarmDataPointer += (uint)Marshal.SizeOf<CHANNELDATA_HEADER_STRUCT>(this.operationLogDataHeader);
			}
			// The alarm block's fixed part is two 4-byte fields, four device structs, both range
			// structs, and two print/CF sections, each followed by its real-time and batch
			// file-name sizes.
			this.maintenanceDataPointer = this.alarmDataPointer + 4u + 4u + (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.loggingStatusDeviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.eraceTriggerDeviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.monitorAccumulatedAlarmStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.alarmStatusDeviceStruct) + (uint)Marshal.SizeOf<ALARMCONFIGURERANGE1_STRUCT>(this.alarmConfgRange1Struct) + (uint)Marshal.SizeOf<ALARMCONFIGURERANGE2_STRUCT>(this.alarmConfgRange2Struct) + this.GetPrintCFOutputDataSize() + (uint)this.alarmConfgRange4ForPrint.RealTimeFileSize + (uint)this.alarmConfgRange4ForPrint.BatchFileSize + this.GetPrintCFOutputDataSize() + (uint)this.alarmConfgRange4ForCFOut.RealTimeFileSize + (uint)this.alarmConfgRange4ForCFOut.BatchFileSize;
			// One alarm data record per alarm log block; if BlockNoOfAlarmLog were 10 and the
			// struct marshaled to 24 bytes, this would add 240.
			this.maintenanceDataPointer += (uint)(this.alarmConfgRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf<ALARMDATA_STRUCT>(this.alarmDataStruct[0]));
			// Bit 6 of StorageMethodOrAlarmScreen decides whether each block stores one source
			// device address or sixteen.
			if (!BitOperations.GetBitAtPosition((ushort)this.alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6))
			{
				this.maintenanceDataPointer += (uint)(this.alarmConfgRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf<DEVICE_STRUCT>(this.sourceAddressArray[0]));
			}
			else
			{
				this.maintenanceDataPointer += this.alarmConfgRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.sourceAddressArray[0]);
			}
			// Sixteen message entries per block are reserved whichever storage method bit 6
			// selects.
			this.maintenanceDataPointer += this.alarmConfgRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf<MESSAGEDATA_STRUCT>(this.messageDataStructArray[0]);
			// Twelve alarm column string sets, including batch and real-time, close the alarm
			// block.
			this.maintenanceDataPointer += (((((((((((this.GetStringSetSize(this.chNoStruct.String) + this.GetStringSetSize(this.messageStruct.String)) + this.GetStringSetSize(this.occurenceTimeStruct.String)) + this.GetStringSetSize(this.recoveryTimeStruct.String)) + this.GetStringSetSize(this.confirmTimeStruct.String)) + this.GetStringSetSize(this.timeStruct.String)) + this.GetStringSetSize(this.statusStruct.String)) + this.GetStringSetSize(this.occurenceStruct.String)) + this.GetStringSetSize(this.recoveryStruct.String)) + this.GetStringSetSize(this.confirmStruct.String)) + this.GetStringSetSize(this.batchStruct.String)) + this.GetStringSetSize(this.realTimeStruct.String));
			// The title offset is relative to the start of the alarm block. The leading 8 covers
			// the two 4-byte fields, and the same parts are summed as for the maintenance pointer,
			// only in a different order.
			this.titleStringPointer = (uint)(8 + Marshal.SizeOf<ALARMCONFIGURERANGE1_STRUCT>(this.alarmConfgRange1Struct) + Marshal.SizeOf<DEVICE_STRUCT>(this.loggingStatusDeviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(this.eraceTriggerDeviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(this.monitorAccumulatedAlarmStruct) + Marshal.SizeOf<DEVICE_STRUCT>(this.alarmStatusDeviceStruct) + Marshal.SizeOf<ALARMCONFIGURERANGE2_STRUCT>(this.alarmConfgRange2Struct)) + this.GetPrintCFOutputDataSize() + (uint)this.alarmConfgRange4ForPrint.BatchFileSize + (uint)this.alarmConfgRange4ForPrint.RealTimeFileSize + this.GetPrintCFOutputDataSize() + (uint)this.alarmConfgRange4ForCFOut.BatchFileSize + (uint)this.alarmConfgRange4ForCFOut.RealTimeFileSize;
			this.titleStringPointer += (uint)(this.alarmConfgRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf<ALARMDATA_STRUCT>(this.alarmDataStruct[0]));
			if (!BitOperations.GetBitAtPosition((ushort)this.alarmConfgRange1Struct.StorageMethodOrAlarmScreen, 6))
			{
				this.titleStringPointer += (uint)(this.alarmConfgRange1Struct.BlockNoOfAlarmLog * Marshal.SizeOf<DEVICE_STRUCT>(this.sourceAddressArray[0]));
			}
			else
			{
				this.titleStringPointer += this.alarmConfgRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf<DEVICE_STRUCT>(this.sourceAddressArray[0]);
			}
			this.titleStringPointer += this.alarmConfgRange1Struct.BlockNoOfAlarmLog * 16u * (uint)Marshal.SizeOf<MESSAGEDATA_STRUCT>(this.messageDataStructArray[0]);
			// The header offset skips the first ten column strings but not batch and real-time, so
			// it lands on the batch string set.
			this.headerStringPointer = this.titleStringPointer + ((((this.GetStringSetSize(this.chNoStruct.String) + ((uint)this.GetStringSetSize(this.messageStruct.String))) + ((uint)this.GetStringSetSize(this.occurenceTimeStruct.String))) + ((uint)this.GetStringSetSize(this.recoveryTimeStruct.String))) + ((uint)this.GetStringSetSize(this.confirmTimeStruct.String))) + ((uint)this.GetStringSetSize(this.timeStruct.String)) + ((uint)this.GetStringSetSize(this.statusStruct.String)) + ((uint)this.GetStringSetSize(this.occurenceStruct.String)) + ((uint)this.GetStringSetSize(this.recoveryStruct.String)) + ((uint)this.GetStringSetSize(this.confirmStruct.String));
			for (int i = 0; i < 20; i++)
			{
				if (this.channelHeaderStruct[i].DevLogging == 1)
				{
					// The offset is measured from the end of the channel header struct, with 8 for
					// the two 4-byte fields, and mirrors the full-block sum above up to the
					// channel name.
					this.titleStringSettingPointer[i] = (uint)(8 + Marshal.SizeOf<CHANNELDATA_STRUCT1>(this.channelDataStructArray[i]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICEDATASIZE_STRUCT>(this.dataSizeTriggerDevice[i]) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + 4 + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct)) + this.GetPrintCFOutputDataSize() + (uint)this.channelCFFileNameData[i].BatchFileSize + (uint)this.channelCFFileNameData[i].RealTimeFileSize + (uint)Marshal.SizeOf<COPY_DETAILS_STRUCT>(this.copyDetailsStruct[i]) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + this.GetSizeOfChannelNameStruct(this.channelNamesStructArray[i]);
					// This entry stores the size of the data-log detail section, not an offset;
					// the header offset below adds it to the title offset.
					this.stringSettingsPointer[i] = this.GetSizeOfChannelDetailForDataLog(this.channelDetailArray[i], this.channelDataStructArray[i]);
					this.headerStringSettingPointer[i] = this.titleStringSettingPointer[i] + this.stringSettingsPointer[i];
					int count = this.arrStringSetForLoggingSettings[i].m_arrStringSet.Count;
					uint stringSetSize = 0u;
					// The last string set is left out, so the header offset points at it; with an
					// empty list count - 1 is -1 and nothing is added.
					for (int j = 0; j < count - 1; j++)
					{
						stringSetSize += this.GetStringSetSize(this.arrStringSetForLoggingSettings[i].m_arrStringSet[j].String);
					}
					this.headerStringSettingPointer[i] += stringSetSize;
				}
				else
				{
					// Only the title offset is cleared for a disabled channel; its string-settings
					// and header entries keep whatever they held before.
					this.titleStringSettingPointer[i] = 0u;
				}
			}
			// Computed whether or not the operation log is enabled, using the same block layout as
			// a channel.
			this.titleStringSettingPointerForOperationLogData = (uint)(8 + Marshal.SizeOf<CHANNELDATA_STRUCT1>(this.operationLogDataSettingChannel) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICEDATASIZE_STRUCT>(this.operationLogDataSizeTriggerDevice) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + 4 + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct)) + this.GetPrintCFOutputDataSize() + (uint)this.operationLogFileNameData.BatchFileSize + (uint)this.operationLogFileNameData.RealTimeFileSize + (uint)Marshal.SizeOf<COPY_DETAILS_STRUCT>(copyDetails) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + (uint)Marshal.SizeOf<DEVICE_STRUCT>(deviceStruct) + this.GetSizeOfChannelNameStruct(this.channelNameStructForOperationLog);
			// Seven of the eight column strings are added, so the header offset points at
			// headerString, the last string set of the operation-log block.
			this.headerStringSettingPointerForOperationLogData = this.titleStringSettingPointerForOperationLogData + this.GetStringSetSize(this.samplingTime.m_sString) + this.GetStringSetSize(this.user.m_sString) + this.GetStringSetSize(this.screenNo.m_sString) + this.GetStringSetSize(this.eventName.m_sString) + this.GetStringSetSize(this.partName.m_sString) + this.GetStringSetSize(this.device.m_sString) + this.GetStringSetSize(this.changedTo.m_sString);
		}
		/// <summary>
		/// Size is a 4-byte base plus 12 bytes when bit 8 of option is set, plus 12 per detail
		/// entry; bit 8 set with three entries gives 4 + 12 + 36 = 52.
		/// </summary>
		public uint GetSizeOfChannelDetailForDataLog(CHANNEL_DETAILS_SETTINGS channelDetail, CHANNELDATA_STRUCT1 channelDataStruct)
		{
			uint size = 4u;
			if (BitOperations.GetBitAtPosition(channelDataStruct.option, 8))
			{
				size += 12u;
			}
			for (int i = 0; i < channelDetail.channelDetailForDatalogArray.Count; i++)
			{
				size += 12u;
			}
			return size;
		}
		/// <summary>
		/// Text is padded to the next multiple of 4 strictly above its byte count, so room always
		/// remains for the terminator. Five bytes give 5 + 2 + 1 = 8, eight bytes give 12, and an
		/// empty string gives 4. That padded length takes the place of 4 bytes of the fixed
		/// STRING_SET size.
		/// </summary>
		private uint GetStringSetSize(string str)
		{
			int alignment = 4;
			int terminatorLength = 1;
			int byteCount = Helper.GetByteCount(str, null);
			int padding = alignment - terminatorLength - byteCount % alignment;
			return STRING_SET.GetSize() - 4u + (uint)byteCount + (uint)padding + 1u;
		}
		/// <summary>
		/// Twenty fixed bytes plus the channel name's UTF-8 length, rounded to a multiple of 4 by
		/// the helper.
		/// </summary>
		private uint GetSizeOfChannelNameStruct(CHANNEL_NAME_STRUCT channelNameStruct)
		{
			return (uint)(20 + Helper.Get4nAlignedTextLength(channelNameStruct.channelName, Encoding.UTF8));
		}
		/// <summary>
		/// E_STORE maps to 1. E_NO_STORE and every other status map to 0.
		/// </summary>
		private byte GetStoreStatus(eStoreStatus eStoreStatus)
		{
			byte result = 0;
			if (eStoreStatus != eStoreStatus.E_STORE)
			{
				if (eStoreStatus == eStoreStatus.E_NO_STORE)
				{
					result = 0;
				}
			}
			else
			{
				result = 1;
			}
			return result;
		}
	}
}
