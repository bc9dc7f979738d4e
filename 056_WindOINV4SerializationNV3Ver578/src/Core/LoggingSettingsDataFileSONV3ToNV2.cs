/*
 * Reads a V3 logging-settings binary block into the base class's fields, shaped as V2 structures,
 * and writes the V2 print and CF headers back out. The four read methods must consume the stream
 * in exactly the order the fields appear, since each read advances the shared BinaryReaderEx. Some
 * values are never read from the stream and are filled with empty devices or zeros instead, so
 * those reads consume no bytes. Print and CF header sizes read from the file are replaced with
 * totals from GetPrintCFOutputDataSize plus the file-name sizes, and the write methods emit those
 * recomputed sizes.
 */
namespace WindOINV4.SerializationNV3Ver578.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using Common = WindOINV3.Common;
	/// <summary>
	/// Class <code>LoggingSettingsDataFileSONV3ToNV2</code> is written to read from and write to the logging data setting
	/// on V3.
	/// </summary>
	public class LoggingSettingsDataFileSONV3ToNV2 : WindOINV4.VersionUpBase.Core.LoggingSettingsDataFileSOBase
	{		
		/// <summary>
		/// Upper bound of the channel loop in ReadChannelDataRange; every per-channel array indexed
		/// there must hold at least 20 elements, indices 0 to 19.
		/// </summary>
		private const int MAX_CHANNELS = 20;
		
		/// <summary>
		/// Define method <code>LoggingSettingsDataFileSONV3ToNV2</code> as its constructor.
		/// </summary>
		public LoggingSettingsDataFileSONV3ToNV2()
		{
		}
		#region Read Range

		/// <summary>
		/// Define method <code>ReadLoggingDataSettingsRange</code> to read the logging data range.
		/// </summary>
		/// <param name="br">BinaryReader object.</param>
		protected override void ReadLoggingDataSettingsRange(Common.HelperClasses.BinaryReaderEx br)
		{
			// Both device blocks come before the mode bytes in the stream, so they are read even
			// when the option bits later discard one of them.
			eraseLoggingDataDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
			eraseOperationLogDataTrigger = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
			
			//Save Log Settings
			loggingDataRangeStruct.CurrentMode = br.ReadByte();
			// Bit 1 of LoggingOption decides whether the erase device just read is kept; only
			// eraseLoggingDataDevice is reset, not eraseOperationLogDataTrigger.
			loggingDataRangeStruct.LoggingOption = br.ReadByte();
			//Use Erase Mode Trigger = false
			if ((Common.BitOperations.GetBitAtPosition(loggingDataRangeStruct.LoggingOption, 1)) == false)
			{
				// The device bytes were already consumed above, so replacing the value here does
				// not move the reader.
				eraseLoggingDataDevice = new WindLDR.Globals.DEVICE_STRUCT(false);
			}
			loggingDataRangeStruct.CurrentModeOperationLog = br.ReadByte();
			// Dummy is read to keep the stream aligned with the following string sets.
			loggingDataRangeStruct.Dummy = br.ReadByte();
			// ClearLogData and its 12-byte padding are not read from the stream. They are set to
			// zero so the V2 structure has defined values.
			loggingDataRangeStruct.ClearLogData = 0u;
			loggingDataRangeStruct.DummyClearLogData = new byte[12];
			
			// PowerOn
			powerOnStruct = ReadStringSetStruct(br);

			//OperationMode
			changeModeStruct = ReadStringSetStruct(br);

			//Screen
			changeScreenStruct = ReadStringSetStruct(br);

			//Sw
			pushSwitchesStruct = ReadStringSetStruct(br);

			//User
			changeUserStruct = ReadStringSetStruct(br);

			//WriteDevice
			writeDeviceStruct = ReadStringSetStruct(br);
			
		}
		
		/// <summary>
		/// Define method <code>ReadAlarmConfigRange</code> to read the alarm config range.
		/// </summary>
		/// <param name="br">BinaryReader object.</param>
		protected override void ReadAlarmConfigRange(Common.HelperClasses.BinaryReaderEx br)
		{
		//Alarm Configure Range
		titleStringPointer = br.ReadUInt32();
		// The two string pointers are stored as read and are not checked here.
		headerStringPointer = br.ReadUInt32();
		
		// Reads the fixed alarm block field by field: two bytes, three 16-bit values, two bytes,
		// then one 16-bit value, which is 12 bytes in all.
		alarmConfigRange1Struct.BlockNoOfAlarmLog = br.ReadByte();
		alarmConfigRange1Struct.StorageMethodOrAlarmScreen = br.ReadByte();
		alarmConfigRange1Struct.PopupScreenNo = br.ReadInt16();
		alarmConfigRange1Struct.CordinateX = br.ReadInt16();
		alarmConfigRange1Struct.CordinateY = br.ReadInt16();
		alarmConfigRange1Struct.TextBrowserSetting = br.ReadByte();
		alarmConfigRange1Struct.BlinkBacklight = br.ReadByte();
		alarmConfigRange1Struct.MonitoringPeriod = br.ReadInt16();
			
		// The four alarm device blocks come in a fixed order: logging status, erase trigger,
		// accumulated-alarm monitor, then alarm status.
		loggingStatusDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		eraseTriggerDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		monitorAccumulatedAlarmStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		alarmStatusDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
			
		ReadAlarmConfigRange2Struct(br);
			
		// Reads the 8-byte print header; its Size field is replaced below once the file-name sizes
		// are known.
		alarmConfigRangePrintOut = ReadPrintCFOutputDataStructure(br);
		printingTriggerDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		// No real-time trigger device is read for printing, so this stays an empty device and
		// consumes no bytes.
		printingRealTimeTriggerDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(false);
		
		printingAddDataToFileBatchDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		printingAddDataToFileRealTimeDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		
		// This override reads nothing from the stream and returns a zeroed structure, so the
		// reader position does not change here.
		printingAlarmConfgRange = ReadPrintCFDataStruct(br);
		
		// For the print path the two file-name sizes are read directly as 16-bit values, whereas
		// the CF path below reads them through ReadPrinterCFFileNameDataStruct.
		alarmConfigRange4ForPrint.BatchFileSize = br.ReadInt16();
		alarmConfigRange4ForPrint.RealTimeFileSize = br.ReadInt16();
			
		// The print size is the fixed layout size alone, with no file-name sizes added; the value
		// read at the header is discarded.
		alarmConfigRangePrintOut.Size = GetPrintCFOutputDataSize();
			
		alarmConfigRangeCFOut = ReadPrintCFOutputDataStructure(br);
		cfOutputTriggerDeviceStruct = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		// As with printing, the CF real-time trigger is not in the stream and stays an empty
		// device.
		realTimeTriggerDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(false);
			
		cfAddFileNameDeviceBatch = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
		cfAddFileNameDeviceRealTime = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);

		// Again consumes no bytes; only the file-name structure on the next line advances the
		// reader.
		alarmConfgRange1 = ReadPrintCFDataStruct(br);
		alarmConfigRange4ForCFOut = ReadPrinterCFFileNameDataStruct(br);
		// CF size is the fixed layout size plus both file-name sizes; for example, a fixed size S
		// with batch size 8 and real-time size 8 gives S + 16.
		alarmConfigRangeCFOut.Size = GetPrintCFOutputDataSize() + (uint)alarmConfigRange4ForCFOut.BatchFileSize + (uint)alarmConfigRange4ForCFOut.RealTimeFileSize;
		
		// Alarm setting data and then the title strings follow the CF block and must be read last.
		ReadAlarmSettingDataRange(br);
		ReadAlarmTitleStrings(br);
		}

		/// <summary>
		/// Define method <code>ReadChannelDataRange</code> to read the channel data config range.
		/// </summary>
		/// <param name="br">BinaryReader object.</param>
		protected override void ReadChannelDataRange(Common.HelperClasses.BinaryReaderEx br)
		{
			//Channel Section
			for (int i_ChannelCount = 0; i_ChannelCount < MAX_CHANNELS; i_ChannelCount++)
			{
				//Read channel header
				channelHeaderStruct[i_ChannelCount] = ReadChannelDataHeaderStruct(br);
				// A channel's body is present only when DevLogging or NoOfData is nonzero.
				// Otherwise only the header is consumed and that channel's array slots keep their
				// previous contents.
				if (channelHeaderStruct[i_ChannelCount].DevLogging != 0 ||
					channelHeaderStruct[i_ChannelCount].NoOfData != 0)
				{
					titleStringSettingPointer[i_ChannelCount] = br.ReadUInt();
					headerStringSettingPointer[i_ChannelCount] = br.ReadUInt();

					// SamplingMethod from this structure feeds the flag for the sampling-period
					// device read below, so this structure must be read first.
					channelDataStructArray[i_ChannelCount] = ReadChannelDataStruct1(br);

					triggerDeviceArray[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					// Each trigger and source device is followed by its own data-size structure,
					// in that order.
					dataSizeTriggerDevice[i_ChannelCount] = ReadDeviceDataSizeStruct(br);

					sourceDeviceArray[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					dataSizeSourceDevice[i_ChannelCount] = ReadDeviceDataSizeStruct(br);
					
					// Disable sample periodic device when default sampling setting was used
					samplingPeriodArray[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
						, !Common.BitOperations.GetBitAtPosition(channelDataStructArray[i_ChannelCount].SamplingMethod, 0));
					// The destination, used-capacity, specific-value and threshold devices follow
					// the sampling-period device in this fixed order.
					destinationDeviceLoggingData[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					usedCapacityDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					specificValueDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);						
					threshHoldLimitDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);

					//Print
					WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT printCFOutputDataStructure = ReadPrintCFOutputDataStructure(br);
					// The channel's print header was read just before this device; its size is
					// recomputed below before conversion.
					cfCardTriggerDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					// The real-time trigger is not read from the stream for channels and is set to
					// an empty device.
					realTimeTriggerDeviceStructArray[i_ChannelCount] = new WindLDR.Globals.DEVICE_STRUCT(false);
					loggingFileNameDeviceBatch[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					loggingFileNameDeviceRealTime[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					// Consumes no bytes; this override returns a zeroed structure without touching
					// the reader.
					cFCardChannelActionDataRangeStructArray[i_ChannelCount] =  ReadPrintCFDataStruct(br);
					channelCFFileNameData[i_ChannelCount] = ReadPrinterCFFileNameDataStruct(br);
					// The size read from the stream is replaced by the fixed layout size plus this
					// channel's batch and real-time file-name sizes.
					printCFOutputDataStructure.Size = GetPrintCFOutputDataSize() + (uint)channelCFFileNameData[i_ChannelCount].BatchFileSize + (uint)channelCFFileNameData[i_ChannelCount].RealTimeFileSize;
					// Conversion drops PrintItem; only Size, OutputForm, AdditionTrigger and
					// PrintOption are carried into the V2 structure.
					channelCFDataStructArray[i_ChannelCount] = ReadChannelDataStruct2(printCFOutputDataStructure);
					
					// Channel Copy
					copyDetailsStruct[i_ChannelCount] = ReadCopyDetailsStruct(br);
					copyDestDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
							
					// The number-of-row device gets the state of bit 1 of CopyOptionsSetting as
					// its flag.
					numberOfRowDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br, Common.BitOperations.GetBitAtPosition(copyDetailsStruct[i_ChannelCount].CopyOptionsSetting, 1));
					startRowDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);

					// The start-column flag is true only when bit 2 of CopyDataSetting is set and
					// bit 0 is clear. The end-column flag on the next read depends on bit 2 alone.
					startColumnPointDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
						, Common.BitOperations.GetBitAtPosition(copyDetailsStruct[i_ChannelCount].CopyDataSetting, 2) 
						&& !Common.BitOperations.GetBitAtPosition(copyDetailsStruct[i_ChannelCount].CopyDataSetting, 0));
					endColumnPointDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
						, Common.BitOperations.GetBitAtPosition(copyDetailsStruct[i_ChannelCount].CopyDataSetting, 2));
					copyTriggerDeviceStruct[i_ChannelCount] = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
					// The clear-log device is not in the stream and is left empty.
					clearLogDataDeviceStruct[i_ChannelCount] = new WindLDR.Globals.DEVICE_STRUCT(false);
					// Skips 32 bytes after the copy trigger so the string sets that follow line
					// up.
					br.ReadBytes(32);
					
					// Set Log
					WindOINV4.VersionUpBase.Structures.STRINGS_LOGGING_SETTINGS sInfo = new WindOINV4.VersionUpBase.Structures.STRINGS_LOGGING_SETTINGS();
					// A new string-set list is appended for this channel and then filled through
					// the list.
					sInfo.StringSetList = new List<WindOINV4.VersionUpBase.Structures.STRING_SET>();
					arrStringSetForLoggingSettings.Add(sInfo);
					// The loop runs while cnt <= NoOfData, so NoOfData + 1 string sets are read;
					// NoOfData = 3 reads four.
					for (int cnt = 0; cnt <= channelHeaderStruct[i_ChannelCount].NoOfData; cnt++)
					{
						arrStringSetForLoggingSettings[i_ChannelCount].StringSetList.Add(ReadStringSetStruct(br));
					}
				}
			}
		}

		/// <summary>
		/// Define method <code>ReadOperationLogDataRange</code> to read the operation log data range.
		/// </summary>
		/// <param name="br">BinaryReader object.</param>
		protected override void ReadOperationLogDataRange(Common.HelperClasses.BinaryReaderEx br)
		{
			operationLogDataHeader = ReadChannelDataHeaderStruct(br);
			// Unlike channels, the operation-log body is read only when DevLogging is nonzero;
			// NoOfData is not checked.
			if (operationLogDataHeader.DevLogging != 0)
			{
				titleStringSettingPointerForOperationLogData = br.ReadUInt32();
				headerStringSettingPointerForOperationLogData = br.ReadUInt32();
				
				// SamplingMethod bit 0 of this structure drives the sampling-period device flag
				// below, so it must be read first.
				operationLogDataSettingChannel = ReadChannelDataStruct1(br);
				
				operationLogTriggerDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				operationLogDataSizeTriggerDevice = ReadDeviceDataSizeStruct(br);

				operationLogSourceDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				operationLogDataSizeSourceDevice = ReadDeviceDataSizeStruct(br);
				// Disable sample periodic device when default sampling setting was used
				operationLogSamplingPeriodDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
					, !Common.BitOperations.GetBitAtPosition(operationLogDataSettingChannel.SamplingMethod, 0));
				// The four destination devices are read in a fixed order, each normal device
				// before its matching over device.
				operationLogDestinationNoOfLoggingDataDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				operationLogDestinationRateOfUseDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				operationLogDestinationNoOfLoggingDataOverDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				operationLogDestinationRateOfUseOverDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				
				//Print
				WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT printCFOutputDataStructure = ReadPrintCFOutputDataStructure(br);  
				// The print header was read just before; like the channel path, its size is
				// recomputed before conversion.
				cfCardTriggerDeviceStructForOperationLog = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				// No real-time trigger is read for the operation log; it is set to an empty
				// device.
				realTimeTriggerDeviceOperationLog = new WindLDR.Globals.DEVICE_STRUCT(false);
				
				deviceBatchForOperationLog = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				deviceRealTimeForOperationLog = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				// Consumes no bytes; it returns a zeroed structure and also supplies the byte
				// fields sized in GetPrintCFOutputDataSize.
				operationLogConfgRange = ReadPrintCFDataStruct(br);
				operationLogFileNameData = ReadPrinterCFFileNameDataStruct(br);
				printCFOutputDataStructure.Size = GetPrintCFOutputDataSize() + (uint)operationLogFileNameData.BatchFileSize + (uint)operationLogFileNameData.RealTimeFileSize;

				// The flag at bit position 2 of AdditionTrigger is copied to position 4, and
				// position 2 is then cleared. The previous value at position 4 is overwritten.
				// This must happen before ReadChannelDataStruct2, which copies AdditionTrigger as
				// it stands.
				Common.BitOperations.SetBitAtPosition(ref printCFOutputDataStructure.AdditionTrigger, 4, Common.BitOperations.GetBitAtPosition(printCFOutputDataStructure.AdditionTrigger, 2));
				Common.BitOperations.SetBitAtPosition(ref printCFOutputDataStructure.AdditionTrigger, 2, false);
				
				operationLogDataCFOutput = ReadChannelDataStruct2(printCFOutputDataStructure);
				
				copyDetailsStructForOperationLogData = ReadCopyDetailsStruct(br);
				copyDestDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				
				// Row and column flags use the same bit rules as in the channel loop, here taken
				// from the operation-log copy details.
				numberofRowDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br, Common.BitOperations.GetBitAtPosition(copyDetailsStructForOperationLogData.CopyOptionsSetting, 1));
				startRowDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);

				startColumnPointDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
					, Common.BitOperations.GetBitAtPosition(copyDetailsStructForOperationLogData.CopyDataSetting, 2) 
					&& !Common.BitOperations.GetBitAtPosition(copyDetailsStructForOperationLogData.CopyDataSetting, 0));
				endColumnPointDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br
					, Common.BitOperations.GetBitAtPosition(copyDetailsStructForOperationLogData.CopyDataSetting, 2));
				copyTriggerDeviceStructForOperationLogData = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br);
				// Skips 32 bytes before the string sets, as in the channel loop.
				br.ReadBytes(32);
				
				// Set Log
				samplingTime = ReadStringSetStruct(br);
				// The eight operation-log string sets are read in a fixed order: sampling time,
				// user, screen number, event name, part name, device, changed-to and header
				// string.
				user = ReadStringSetStruct(br);
				screenNo = ReadStringSetStruct(br);
				eventName = ReadStringSetStruct(br);
				partName = ReadStringSetStruct(br);
				device = ReadStringSetStruct(br);
				changedTo = ReadStringSetStruct(br);
				headerString = ReadStringSetStruct(br);
			}
		}
		#endregion Read Range
		#region Transform Between V3 and V2 when write
		/// <summary>
		/// Define method <code>ReadPrintCFOutputDataStructure</code> to read print configure structure. This method read 
		/// the print configure structure from file setting.
		/// </summary>
		/// <param name="binaryReader">BinaryReader object.</param>
		/// <returns>Return the print configure structures that has just been read.</returns>
		protected override WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT ReadPrintCFOutputDataStructure(Common.HelperClasses.BinaryReaderEx binaryReader)
		{
			// Consumes 8 bytes: a 32-bit size, then output form, addition trigger, print item and
			// print option, one byte each.
			WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT alarmCFOut3Struct = new WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT();
			alarmCFOut3Struct.Size = binaryReader.ReadUInt32();
			alarmCFOut3Struct.OutputForm = binaryReader.ReadByte();
			alarmCFOut3Struct.AdditionTrigger = binaryReader.ReadByte();
			alarmCFOut3Struct.PrintItem = binaryReader.ReadByte();
			alarmCFOut3Struct.PrintOption = binaryReader.ReadByte();
			return alarmCFOut3Struct;
		}

		/// <summary>
		/// Define method <code>ReadPrintCFDataStruct</code> to read print configure data structure but the AddFileName is set to false.
		/// </summary>
		/// <param name="br">BinaryReader object.</param>
		/// <returns>Return the print configure data structure that has just been read.</returns>
		protected override WindOINV4.VersionUpBase.Structures.PRINTORCFDATA_STRUCT1 ReadPrintCFDataStruct(Common.HelperClasses.BinaryReaderEx br)
		{
			// Reads nothing from the reader. Both the batch and real-time halves get zero flags,
			// zeroed padding and empty file-name devices, so callers' stream positions are
			// unchanged.
			WindOINV4.VersionUpBase.Structures.PRINTORCFDATA_STRUCT1 printCFDataStructure = new WindOINV4.VersionUpBase.Structures.PRINTORCFDATA_STRUCT1(false);

			printCFDataStructure.UseFileNameDeviceBatchFlag = 0;
			printCFDataStructure.AddDateTimeSettingBatch = 0;
			printCFDataStructure.dummy[0] = 0; 
			printCFDataStructure.dummy[1] = 0;
			printCFDataStructure.FileNameDeviceBatch = new WindLDR.Globals.DEVICE_STRUCT(false);

			printCFDataStructure.UseFileNameDeviceRealTimeFlag = 0;
			printCFDataStructure.AddDateTimeSettingRealTime = 0;
			printCFDataStructure.dummy1[0] = 0; 
			printCFDataStructure.dummy1[1] = 0;
			printCFDataStructure.FileNameDeviceRealTime = new WindLDR.Globals.DEVICE_STRUCT(false); 

			return printCFDataStructure;
		}

		/// <summary>
		/// Define method <code>ReadChannelDataStruct2</code> to convert alarm config range data structure V3 to channel data struct 2 V2.
		/// </summary>
		/// <param name="printCFOutputDataStructure">Alarm config range data structure V3.</param>
		/// <returns>Return channel data struct 2.</returns>
		protected override WindOINV4.VersionUpBase.Structures.CHANNELDATA_STRUCT2 ReadChannelDataStruct2(WindOINV4.VersionUpBase.Structures.ALARMCONFIGURERANGE3_STRUCT printCFOutputDataStructure)
		{
			// Pure conversion with no stream access. PrintOption is stored in the V2 Dummy field
			// and PrintItem is not carried over.
			WindOINV4.VersionUpBase.Structures.CHANNELDATA_STRUCT2 channelDataStruct2 = new WindOINV4.VersionUpBase.Structures.CHANNELDATA_STRUCT2(false);

			channelDataStruct2.Size = printCFOutputDataStructure.Size;
			channelDataStruct2.Outputform = printCFOutputDataStructure.OutputForm;
			channelDataStruct2.Additiontrigger = printCFOutputDataStructure.AdditionTrigger;
			channelDataStruct2.Dummy = printCFOutputDataStructure.PrintOption;
			return channelDataStruct2;
		}

		/// <summary>
		/// Define method <code>WriteChannelDataStruct2</code> to write channel data struct 2 V2 to the file write.
		/// </summary>
		/// <param name="bw">BinaryWriter object.</param>
		/// <param name="channelDataStruct2">Channel data struct 2.</param>
		protected override void WriteChannelDataStruct2(Common.HelperClasses.BinaryWriterEx bw, WindOINV4.VersionUpBase.Structures.CHANNELDATA_STRUCT2 channelDataStruct2)
		{
			// Writes the V2 channel print fields in the same order ReadChannelDataStruct2 fills
			// them: size first, then output form, addition trigger and the dummy byte.
			bw.WriteUInt(channelDataStruct2.Size);
			bw.Write(channelDataStruct2.Outputform);
			bw.Write(channelDataStruct2.Additiontrigger);
			bw.Write(channelDataStruct2.Dummy);
		}

		/// <summary>
		/// Define method <code>WriteAlarmCFHeader</code> to write alarm CF header to the file write.
		/// </summary>
		/// <param name="bw">BinaryWriter object.</param>
		protected override void WriteAlarmCFHeader(Common.HelperClasses.BinaryWriterEx bw)
		{
			// The size written here is the recomputed CF total set in ReadAlarmConfigRange, not
			// the value originally read.
			bw.WriteUInt(alarmConfigRangeCFOut.Size);
			bw.Write(alarmConfigRangeCFOut.OutputForm);
			bw.Write(alarmConfigRangeCFOut.AdditionTrigger);
			bw.Write(alarmConfigRangeCFOut.PrintItem);
			bw.Write(alarmConfigRangeCFOut.PrintOption);
		}

		/// <summary>
		/// Define method <code>WriteAlarmPrintOutHeader</code> to write alarm printout header V2 to the file write.
		/// </summary>
		/// <param name="bw">BinaryWriter object.</param>
		protected override void WriteAlarmPrintOutHeader(Common.HelperClasses.BinaryWriterEx bw)
		{
			// Emits the print header in the same order ReadPrintCFOutputDataStructure reads it,
			// using the size recomputed in ReadAlarmConfigRange.
			bw.WriteUInt(alarmConfigRangePrintOut.Size);
			bw.WriteByte(alarmConfigRangePrintOut.OutputForm);
			bw.WriteByte(alarmConfigRangePrintOut.AdditionTrigger);
			bw.WriteByte(alarmConfigRangePrintOut.PrintItem);
			bw.WriteByte(alarmConfigRangePrintOut.PrintOption);
		}

		/// <summary>
		///Method <code>GetPrintCFOutputDataSize</code> calculates size.
		/// </summary>
		/// <returns>uint.</returns>	
		protected override uint GetPrintCFOutputDataSize()
		{
			// deviceTest serves only as an argument for Marshal.SizeOf; its contents are never
			// used.
			WindLDR.Globals.DEVICE_STRUCT deviceTest = 
				default(WindLDR.Globals.DEVICE_STRUCT);
			// Marshal.SizeOf returns the unmanaged size of the argument's type, so the field
			// values never change the result. The total is 4 + 1 + 1 + 1 + 1 + 4 + 4 + 2 + 2 = 20
			// bytes plus six DEVICE_STRUCT sizes; a DEVICE_STRUCT of N bytes gives 20 + 6N.
			// Indexing dummy and dummy1 requires those arrays in operationLogConfgRange to exist
			// when this runs.
			return (uint)(Marshal.SizeOf<uint>(alarmConfigRangePrintOut.Size)
						+ Marshal.SizeOf<byte>(alarmConfigRangePrintOut.OutputForm)
						+ Marshal.SizeOf<byte>(alarmConfigRangePrintOut.AdditionTrigger)
						+ Marshal.SizeOf<byte>(alarmConfigRangePrintOut.PrintItem)
						+ Marshal.SizeOf<byte>(alarmConfigRangePrintOut.PrintOption)

						// Device of Alarm monitoring 
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)

						+ Marshal.SizeOf<byte>(operationLogConfgRange.UseFileNameDeviceBatchFlag)
						+ Marshal.SizeOf<byte>(operationLogConfgRange.AddDateTimeSettingBatch)
						+ Marshal.SizeOf<byte>(operationLogConfgRange.dummy[0])
						+ Marshal.SizeOf<byte>(operationLogConfgRange.dummy[1])
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)

						+ Marshal.SizeOf<byte>(operationLogConfgRange.UseFileNameDeviceRealTimeFlag)
						+ Marshal.SizeOf<byte>(operationLogConfgRange.AddDateTimeSettingRealTime)
						+ Marshal.SizeOf<byte>(operationLogConfgRange.dummy1[0])
						+ Marshal.SizeOf<byte>(operationLogConfgRange.dummy1[1])
						+ Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(deviceTest)

						+ Marshal.SizeOf<short>(alarmConfigRange4ForPrint.BatchFileSize)
						+ Marshal.SizeOf<short>(alarmConfigRange4ForPrint.RealTimeFileSize)
			);
		}
		#endregion Transform Between V3 and V2

	}//End of class
}//End of namespace
