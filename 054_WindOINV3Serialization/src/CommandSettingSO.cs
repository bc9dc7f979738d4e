/*
 * Holds one command's settings and moves them between a CommandSettingCDC and a binary stream.
 * SetConfigurationDataRange fills the state from a CDC: it builds one DataSettingBaseSO per data
 * setting and derives the RxD option bits and delimiters. GetData copies that state back into a
 * CDC. The two SerializeConfigurationData overloads write and read the configuration block in the
 * same byte order. The two SerializeIndexTableData overloads do the same for the separate 8-byte
 * index entry, which SetIndexTableRangeForCommand sets. GetObjectSize counts the same items the
 * configuration writer emits, so it needs the settings filled first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.DataSetting;
using static TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;
namespace WindOINV3.Serialization
{
	public class CommandSettingSO
	{
		/// <summary>
		/// The completed and status devices are looked up by name in SetConfigurationDataRange and
		/// are the first two items written and read in the configuration block.
		/// </summary>
		private DEVICE_STRUCT mCompletedDevice;
		private DEVICE_STRUCT mStatusDevice;
		/// <summary>
		/// Used only by the two private SerializeTriggerData overloads; the trigger data in the
		/// configuration block comes from objTriggerConditionManagerSO instead.
		/// </summary>
		private TRIGGERDATA mTriggerData;
		/// <summary>
		/// Holds the trigger byte size, the membrane switch byte and a padding byte, written right
		/// after the configuration range fields.
		/// </summary>
		private TRIGGER_INFO mTriggerInfo;
		/// <summary>
		/// Comment string written last, after the terminator; GetObjectSize counts it padded
		/// through Helper.Get4nAlignedTextLength.
		/// </summary>
		private string msRxDTxDComment;
		/// <summary>
		/// Written as an int after the data settings. All four bytes of -1 are 0xFF, so the reader
		/// sees a field type of 255, stops its loop and then skips the other three bytes.
		/// </summary>
		private int miTerminate;
		private string sTriggerConditionText;
		private string sTriggerConditionComment;
		private short nTriggerConditionTextSize;
		private short nTriggerConditionCommentSize;
		private short nDummy;
		/// <summary>
		/// Index table entry holding the command number, the command type and a pointer to the
		/// configuration data, serialized apart from the configuration block.
		/// </summary>
		private INDEX_TABLE_RANGE_STRUCT mIndexTableRangeStruct;
		/// <summary>
		/// Holds the timeout, the transmit wait, the summed command byte count, the RxD option
		/// bits, the start and end delimiters and the BCC digit count.
		/// </summary>
		private CONFIGURATION_DATA_RANGE_STRUCT mConfigurationDataRangeStruct;
		private List<byte> byBinaryCodeArray;
		/// <summary>
		/// One serializer per data setting, in write order. Both SetConfigurationDataRange and the
		/// reader append to it, and neither clears earlier entries.
		/// </summary>
		private List<DataSettingBaseSO> arrDataSettingBaseSO;
		private TriggerConditionManagerSO objTriggerConditionManagerSO;
		private DataSettingVariableDeviceSO objDataSettingVariableDeviceSO;
		/// <summary>
		/// mConfigurationDataRangeStruct, both device structs and mTriggerData keep their default
		/// values; only the index entry goes through its bool constructor.
		/// </summary>
		public CommandSettingSO()
		{
			msRxDTxDComment = "";
			sTriggerConditionText = "";
			sTriggerConditionComment = "";
			mTriggerInfo.m_nSizeOfTriggerCondition = 0;
			mTriggerInfo.m_nDummy = 0;
			nTriggerConditionTextSize = 0;
			nDummy = 0;
			miTerminate = -1;
			byBinaryCodeArray = new List<byte>();
			objDataSettingVariableDeviceSO = new DataSettingVariableDeviceSO();
			arrDataSettingBaseSO = new List<DataSettingBaseSO>();
			objTriggerConditionManagerSO = new TriggerConditionManagerSO();
			mIndexTableRangeStruct = new INDEX_TABLE_RANGE_STRUCT(dummy: true);
		}

		/// <summary>
		/// Stores the index entry as given; nothing here checks the pointer.
		/// </summary>
		public void SetIndexTableRangeForCommand(short no, short commandType, uint dataPointer)
		{
			mIndexTableRangeStruct.m_nTxDRxDNo = no;
			mIndexTableRangeStruct.m_nTxDRxDType = commandType;
			mIndexTableRangeStruct.m_uiSettingDataPointer = dataPointer;
		}

		/// <summary>
		/// Must run before GetObjectSize and SerializeConfigurationData on a new object, since both
		/// read what it fills. It clears neither arrDataSettingBaseSO nor m_nCommandBytes, so a
		/// second call adds the settings and their byte counts again. Any exception is logged, and
		/// whatever was set up to that point stays.
		/// </summary>
		public void SetConfigurationDataRange(CommandSettingCDC commandSettingCDC)
		{
			try
			{
				SerializationManager.Default.GetDeviceInfo(commandSettingCDC.strCompletedDeviceName, ref mCompletedDevice);
				SerializationManager.Default.GetDeviceInfo(commandSettingCDC.strStatusDeviceName, ref mStatusDevice);
				// Convert.ToByte throws OverflowException for values outside 0 to 255, which lands
				// in the catch before any data setting is added.
				mConfigurationDataRangeStruct.m_byRxDTimeOut = Convert.ToByte(commandSettingCDC.TimeOut);
				mConfigurationDataRangeStruct.m_byTransmitWait = Convert.ToByte(commandSettingCDC.TransmissionWait);
				int count = commandSettingCDC.arrDataSettingCDC.Count;
				for (int i = 0; i < count; i++)
				{
					// CreateParameterSO returns null for a type it does not list, and the SetData
					// call on that null then throws into the catch.
					DataSettingBaseSO dataSettingBaseSO = CreateParameterSO(commandSettingCDC.arrDataSettingCDC[i].DataSettingType);
					dataSettingBaseSO.SetData(commandSettingCDC.CommandType, commandSettingCDC.arrDataSettingCDC[i]);
					arrDataSettingBaseSO.Add(dataSettingBaseSO);
					// The running total is cast to short at each step, so a total above 32767
					// wraps negative. Example: settings of 3, 2 and 1 command bytes give 6.
					mConfigurationDataRangeStruct.m_nCommandBytes = (short)(mConfigurationDataRangeStruct.m_nCommandBytes + dataSettingBaseSO.GetCommandDataSize());
				}
				// Reads the CDC list directly, not the serializers built in the loop.
				SetRxDOption(commandSettingCDC);
				objTriggerConditionManagerSO.SetInputTriggerData(commandSettingCDC.objTriggerConditionCDC, "");
				// Taken after SetInputTriggerData, so the size reflects the trigger condition just
				// set.
				mTriggerInfo.m_nSizeOfTriggerCondition = (short)objTriggerConditionManagerSO.GetTriggerObjectSize();
				mTriggerInfo.m_MembraneSwitch = commandSettingCDC.MembraneSwitch;
				mTriggerInfo.m_nDummy = 0;
				msRxDTxDComment = commandSettingCDC.strComment;
			}
			catch (Exception ex)
			{
				TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Maps a CDC data setting type to its serializer; any type not listed gives null.
		/// </summary>
		private DataSettingBaseSO CreateParameterSO(eDataSettingType a_eDataSettingType)
		{
			DataSettingBaseSO result = null;
			switch (a_eDataSettingType)
			{
				default:
					result = null;
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR:
					result = new DataSettingConstCharSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:
					result = new DataSettingConstHexSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE:
					result = new DataSettingVariableDeviceSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR:
					result = new DataSettingSubCommandCharSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX:
					result = new DataSettingSubCommandHexSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_BCC:
					result = new DataSettingBCCSO();
					break;
				case eDataSettingType.E_DATA_SETTING_TYPE_SKIP:
					result = new DataSettingSkipSO();
					break;
			}

			return result;
		}

		/// <summary>
		/// Adds up everything SerializeConfigurationData writes: the trigger condition, the trigger
		/// info, the configuration range, both devices, each data setting, 4 for the int terminator
		/// and the padded comment. Marshal.SizeOf gives the structs' marshaled layout sizes. result
		/// is assigned only once, at the end of the sum, so if anything throws the error is logged
		/// and 0 is returned.
		/// </summary>
		public int GetObjectSize()
		{
			int result = 0;
			try
			{
				int dataSettingsSize = 0;
				int count = arrDataSettingBaseSO.Count;
				for (int i = 0; i < count; i++)
				{
					dataSettingsSize += arrDataSettingBaseSO[i].GetObjectSize();
				}

				result = objTriggerConditionManagerSO.GetTriggerObjectSize() + Marshal.SizeOf(mTriggerInfo) + (short)Marshal.SizeOf(mConfigurationDataRangeStruct) + Marshal.SizeOf(mCompletedDevice) + Marshal.SizeOf(mStatusDevice) + dataSettingsSize + 4 + Helper.Get4nAlignedTextLength(msRxDTxDComment);
			}
			catch (Exception ex)
			{
				TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}

			return result;
		}

		/// <summary>
		/// Marshaled size of the index entry struct, which does not depend on the values set in it.
		/// </summary>
		public int GetIndexTableSize()
		{
			return Marshal.SizeOf(mIndexTableRangeStruct);
		}

		/// <summary>
		/// Writes number, type and pointer in this order; the reader overload below uses the same
		/// order, so the two must change together.
		/// </summary>
		public void SerializeIndexTableData(ref BinaryWriterEx bw)
		{
			bw.WriteShort(mIndexTableRangeStruct.m_nTxDRxDNo);
			bw.WriteShort(mIndexTableRangeStruct.m_nTxDRxDType);
			bw.WriteUInt(mIndexTableRangeStruct.m_uiSettingDataPointer);
		}

		public void SerializeIndexTableData(ref BinaryReaderEx br)
		{
			mIndexTableRangeStruct.m_nTxDRxDNo = br.ReadShort();
			mIndexTableRangeStruct.m_nTxDRxDType = br.ReadShort();
			mIndexTableRangeStruct.m_uiSettingDataPointer = br.ReadUInt();
		}

		/// <summary>
		/// The field order here must match the reader overload below, field for field. Each data
		/// setting writes itself through WriteData, and the base class version writes the parameter
		/// type byte.
		/// </summary>
		public void SerializeConfigurationData(ref BinaryWriterEx bw)
		{
			SerializationManager.Default.WriteDeviceData(bw, mCompletedDevice);
			SerializationManager.Default.WriteDeviceData(bw, mStatusDevice);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byRxDTimeOut);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byTransmitWait);
			// The command byte total summed in SetConfigurationDataRange, written as a short.
			bw.WriteShort(mConfigurationDataRangeStruct.m_nCommandBytes);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byRxDOption);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byRxDStartDelimiter);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byRxDEndDelimiter);
			bw.WriteByte(mConfigurationDataRangeStruct.m_byBCCDigit);
			bw.WriteShort(mTriggerInfo.m_nSizeOfTriggerCondition);
			bw.WriteByte(mTriggerInfo.m_MembraneSwitch);
			bw.WriteByte(mTriggerInfo.m_nDummy);
			objTriggerConditionManagerSO.WriteTriggerData(ref bw);
			int count = arrDataSettingBaseSO.Count;
			for (int i = 0; i < count; i++)
			{
				arrDataSettingBaseSO[i].WriteData(ref bw);
			}

			// The reader recognises this terminator because its first byte, 255, is above 5.
			bw.WriteInt(miTerminate);
			bw.WriteString(msRxDTxDComment);
		}

		/// <summary>
		/// Reads the block written above. Data settings are read until a field type byte above 5
		/// appears: the loop reads that byte first and then lets the new serializer read the rest.
		/// Fields are assigned or appended only, so arrDataSettingBaseSO keeps any entries it
		/// already had.
		/// </summary>
		public void SerializeConfigurationData(ref BinaryReaderEx br)
		{
			mCompletedDevice = SerializationManager.Default.ReadDeviceData(br);
			mStatusDevice = SerializationManager.Default.ReadDeviceData(br);
			mConfigurationDataRangeStruct.m_byRxDTimeOut = br.ReadByte();
			mConfigurationDataRangeStruct.m_byTransmitWait = br.ReadByte();
			mConfigurationDataRangeStruct.m_nCommandBytes = br.ReadShort();
			mConfigurationDataRangeStruct.m_byRxDOption = br.ReadByte();
			mConfigurationDataRangeStruct.m_byRxDStartDelimiter = br.ReadByte();
			mConfigurationDataRangeStruct.m_byRxDEndDelimiter = br.ReadByte();
			mConfigurationDataRangeStruct.m_byBCCDigit = br.ReadByte();
			mTriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
			mTriggerInfo.m_MembraneSwitch = br.ReadByte();
			mTriggerInfo.m_nDummy = br.ReadByte();
			objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
			while (true)
			{
				byte fieldType = br.ReadByte();
				// fieldType is a byte, so fieldType < 0 is never true; only values above 5 end the loop.
				if (fieldType < 0 || fieldType > 5)
				{
					break;
				}

				DataSettingBaseSO dataSettingBaseSO;
				// Types 0 and 1 carry a display type byte right after the field type. Display type
				// 0 picks the char serializer and any other value the hex one, and the byte is
				// kept on the object for GetData. Other types use display type 0.
				if (fieldType == 0 || 1 == fieldType)
				{
					byte displayType = br.ReadByte();
					dataSettingBaseSO = CreateParameterSO(fieldType, displayType);
					dataSettingBaseSO.mbydisplayType = displayType;
				}
				else
				{
					byte a_byDisplayType = 0;
					dataSettingBaseSO = CreateParameterSO(fieldType, a_byDisplayType);
				}

				// Stores the field type read above on the object; GetData later switches on it.
				dataSettingBaseSO.SetParameterType(fieldType);
				dataSettingBaseSO.ReadData(ref br);
				arrDataSettingBaseSO.Add(dataSettingBaseSO);
			}

			// Skips the three remaining 0xFF bytes of the int terminator, whose first byte ended
			// the loop.
			for (int i = 0; i < 3; i++)
			{
				br.ReadByte();
			}

			msRxDTxDComment = br.ReadString();
		}

		/// <summary>
		/// Maps a field type byte from the stream to a serializer. Types 0 (constant) and 1
		/// (sub-command) split into char or hex by whether the display type is 0. Type 2 is BCC, 3
		/// and 4 are both variable device, and 5 is skip. Any other value gives null, though the
		/// caller passes only 0 to 5.
		/// </summary>
		private DataSettingBaseSO CreateParameterSO(byte a_byParameterType, byte a_byDisplayType)
		{
			DataSettingBaseSO result = null;
			switch (a_byParameterType)
			{
				case 0:
					if (a_byDisplayType == 0)
					{
						result = new DataSettingConstCharSO();
					}
					else
					{
						result = new DataSettingConstHexSO();
					}

					break;
				case 3:
				case 4:
					result = new DataSettingVariableDeviceSO();
					break;
				case 1:
					if (a_byDisplayType == 0)
					{
						result = new DataSettingSubCommandCharSO();
					}
					else
					{
						result = new DataSettingSubCommandHexSO();
					}

					break;
				case 2:
					result = new DataSettingBCCSO();
					break;
				case 5:
					result = new DataSettingSkipSO();
					break;
			}

			return result;
		}

		/// <summary>
		/// Derives the RxD option bits from the CDC settings. Bit 4 mirrors the
		/// clear-completed-device check, bit 0 marks a leading constant and bit 1 a trailing one.
		/// Bit 2 is added along with bit 1 when a BCC is last and follows a constant, and bit 3
		/// marks any checked variable device. Bits 0 to 2 are only ever set here, never cleared.
		/// </summary>
		private void SetRxDOption(CommandSettingCDC commandSettingCDC)
		{
			if (commandSettingCDC.eCheckClearCompletedDeviceAuto == eCheckState.E_CHECKED)
			{
				BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 4, a_bSettingValue: true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 4, a_bSettingValue: false);
			}

			int count = commandSettingCDC.arrDataSettingCDC.Count;
			DataSettingBaseCDC dataSettingBaseCDC = null;
			bool hasCheckedVariableDevice = false;
			// text carries over between branches; when a constant's data is empty, the delimiter
			// keeps its old value.
			string text = string.Empty;
			for (int i = 0; i < count; i++)
			{
				dataSettingBaseCDC = commandSettingCDC.arrDataSettingCDC[i];
				if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR == dataSettingBaseCDC.DataSettingType || eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == dataSettingBaseCDC.DataSettingType)
				{
					// Example: the settings const char "AB", variable device, const hex "1F2E" set
					// bit 0 with start delimiter 65 and bit 1 with end delimiter 0x2E. A single
					// constant setting is both first and last, so it sets both bits.
					if (i == 0)
					{
						BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 0, a_bSettingValue: true);
						if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR == dataSettingBaseCDC.DataSettingType)
						{
							text = ((DataSettingConstCharCDC)dataSettingBaseCDC).Data;
						}
						else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == dataSettingBaseCDC.DataSettingType)
						{
							text = ((DataSettingConstHexCDC)dataSettingBaseCDC).Data;
						}

						if (!string.IsNullOrEmpty(text))
						{
							mConfigurationDataRangeStruct.m_byRxDStartDelimiter = GetStartEndDelimeter(text, dataSettingBaseCDC.DataSettingType, a_bStarDelimeter: true);
						}
					}

					if (i == count - 1)
					{
						BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 1, a_bSettingValue: true);
						if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR == dataSettingBaseCDC.DataSettingType)
						{
							text = ((DataSettingConstCharCDC)dataSettingBaseCDC).Data;
						}
						else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == dataSettingBaseCDC.DataSettingType)
						{
							text = ((DataSettingConstHexCDC)dataSettingBaseCDC).Data;
						}

						if (!string.IsNullOrEmpty(text))
						{
							mConfigurationDataRangeStruct.m_byRxDEndDelimiter = GetStartEndDelimeter(text, dataSettingBaseCDC.DataSettingType, a_bStarDelimeter: false);
						}
					}
				}
				else if (eDataSettingType.E_DATA_SETTING_TYPE_BCC == dataSettingBaseCDC.DataSettingType)
				{
					// The digit count is taken from every BCC setting, so the last one in the list
					// wins.
					mConfigurationDataRangeStruct.m_byBCCDigit = (byte)((DataSettingBCCCDC)dataSettingBaseCDC).Digits;
					if (i == count - 1)
					{
						DataSettingBaseCDC precedingDataSettingCDC = null;
						// With the BCC alone in the list the index is -1, so no end delimiter is
						// taken.
						int precedingIndex = count - 2;
						if (precedingIndex >= 0)
						{
							precedingDataSettingCDC = commandSettingCDC.arrDataSettingCDC[precedingIndex];
						}

						if (precedingDataSettingCDC != null && (eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR == precedingDataSettingCDC.DataSettingType || eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == precedingDataSettingCDC.DataSettingType))
						{
							// Example: const hex "1F2E" followed by a BCC sets bits 1 and 2, with
							// end delimiter 0x2E.
							BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 1, a_bSettingValue: true);
							BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 2, a_bSettingValue: true);
							if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR == precedingDataSettingCDC.DataSettingType)
							{
								text = ((DataSettingConstCharCDC)precedingDataSettingCDC).Data;
							}
							else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == precedingDataSettingCDC.DataSettingType)
							{
								text = ((DataSettingConstHexCDC)precedingDataSettingCDC).Data;
							}

							if (!string.IsNullOrEmpty(text))
							{
								mConfigurationDataRangeStruct.m_byRxDEndDelimiter = GetStartEndDelimeter(text, precedingDataSettingCDC.DataSettingType, a_bStarDelimeter: false);
							}
						}
					}
				}
				else if (eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE == dataSettingBaseCDC.DataSettingType && eCheckState.E_CHECKED == ((DataSettingVariableDeviceCDC)dataSettingBaseCDC).CheckVariable && !hasCheckedVariableDevice)
				{
					hasCheckedVariableDevice = true;
				}
			}

			// Set after the loop so the bit is cleared when no checked variable device exists.
			BitOperations.SetBitAtPosition(ref mConfigurationDataRangeStruct.m_byRxDOption, 3, hasCheckedVariableDevice);
		}

		/// <summary>
		/// Returns the first or last byte of constant data as a delimiter. It returns 0 for other
		/// types, or when parsing throws, after logging the error.
		/// </summary>
		private byte GetStartEndDelimeter(string a_sData, eDataSettingType a_eDataSettingType, bool a_bStarDelimeter)
		{
			byte result = 0;
			try
			{
				switch (a_eDataSettingType)
				{
					case eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR:
					{
						int index = (a_bStarDelimeter ? 0 : (a_sData.Length - 1));
						result = (byte)a_sData.ToCharArray()[index];
						break;
					}
					case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:
					{
						List<byte> list = new List<byte>();
						string text = a_sData;
						// Odd-length hex gets a leading 0 so it splits into whole pairs. Example:
						// "A0D" becomes "0A0D", giving 0x0A and 0x0D, so the start delimiter is
						// 0x0A and the end delimiter is 0x0D.
						if (text.Length % 2 == 1)
						{
							text = "0" + text;
						}

						int byteCount = text.Length / 2;
						for (int j = 0; j < byteCount; j++)
						{
							list.Add(0);
						}

						string input = string.Empty;
						byte b = 0;
						for (int k = 0; k < byteCount; k++)
						{
							input = string.Empty + text[k * 2] + text[k * 2 + 1];
							// A non-hex character makes byte.Parse throw FormatException, and the
							// catch leaves the result at 0.
							b = byte.Parse(input, System.Globalization.NumberStyles.AllowHexSpecifier);
							list[k] = b;
						}

						result = ((!a_bStarDelimeter) ? list[byteCount - 1] : list[0]);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}

			return result;
		}

		/// <summary>
		/// Writes nothing unless TriggerType is 0. With 0 it writes the trigger device, type,
		/// option and data type, then the two sizes and the comment only when option bit 0 is set.
		/// </summary>
		private void SerializeTriggerData(BinaryWriterEx bw)
		{
			if (mTriggerData.TriggerType == 0)
			{
				SerializationManager.Default.WriteDeviceData(bw, mTriggerData.TriggerDeviceOrValue.DeviceStruct);
				bw.WriteByte(mTriggerData.TriggerType);
				bw.WriteByte(mTriggerData.ByOption);
				bw.WriteShort(mTriggerData.DataType);
				switch (mTriggerData.TriggerType)
				{
					case 2:
					case 6:
					{
						int count = byBinaryCodeArray.Count;
						for (int i = 0; i < count; i++)
						{
							bw.WriteByte(byBinaryCodeArray[i]);
						}

						bw.WriteShort(nTriggerConditionTextSize);
						bw.WriteShort(nTriggerConditionCommentSize);
						bw.WriteString(sTriggerConditionText);
						bw.WriteString(sTriggerConditionComment);
						break;
					}
					default:
					{
						if ((mTriggerData.ByOption & 1) > 0)
						{
							bw.WriteShort(nTriggerConditionTextSize);
							bw.WriteShort(nTriggerConditionCommentSize);
							bw.WriteString(sTriggerConditionComment);
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Copies the stored settings back into the CDC and rebuilds its data setting list from
		/// arrDataSettingBaseSO. Only bit 4 of the RxD option byte is read back;
		/// SetConfigurationDataRange derives the other bits and the delimiters again. An exception
		/// is logged and leaves the CDC partly filled.
		/// </summary>
		public void GetData(ref CommandSettingCDC commandSettingCDC)
		{
			try
			{
				DataSettingBaseCDC dataSettingBaseCDC = null;
				commandSettingCDC.CommandType = (eCommandType)mIndexTableRangeStruct.m_nTxDRxDType;
				if (BitOperations.GetBitAtPosition(mConfigurationDataRangeStruct.m_byRxDOption, 4))
				{
					commandSettingCDC.eCheckClearCompletedDeviceAuto = eCheckState.E_CHECKED;
				}
				else
				{
					commandSettingCDC.eCheckClearCompletedDeviceAuto = eCheckState.E_UNCHECKED;
				}

				commandSettingCDC.strCompletedDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mCompletedDevice);
				commandSettingCDC.strStatusDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mStatusDevice);
				commandSettingCDC.TimeOut = mConfigurationDataRangeStruct.m_byRxDTimeOut;
				commandSettingCDC.TransmissionWait = mConfigurationDataRangeStruct.m_byTransmitWait;
				commandSettingCDC.strComment = msRxDTxDComment;
				// Recomputed from the trigger manager, replacing the size read from the stream.
				mTriggerInfo.m_nSizeOfTriggerCondition = (short)objTriggerConditionManagerSO.GetTriggerObjectSize();
				objTriggerConditionManagerSO.GetInputTriggerData(commandSettingCDC.objTriggerConditionCDC);
				commandSettingCDC.MembraneSwitch = mTriggerInfo.m_MembraneSwitch;
				commandSettingCDC.arrDataSettingCDC.Clear();
				int count = arrDataSettingBaseSO.Count;
				for (int i = 0; i < count; i++)
				{
					// Chosen by the stored parameter type. Types 0 and 1 use the display type to
					// pick char or hex, 3 and 4 become a variable device with the real command
					// type, 2 is BCC, 5 is skip, and any other value falls back to const char.
					// Each filled object is copied through its copy constructor before it is
					// added.
					switch (arrDataSettingBaseSO[i].GetParameterType())
					{
						default:
						{
							dataSettingBaseCDC = new DataSettingConstCharCDC();
							arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
							commandSettingCDC.arrDataSettingCDC.Add(new DataSettingConstCharCDC((DataSettingConstCharCDC)dataSettingBaseCDC));
							break;
						}
						case 0:
						{
							if (arrDataSettingBaseSO[i].mbydisplayType == 0)
							{
								dataSettingBaseCDC = new DataSettingConstCharCDC();
								arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
								commandSettingCDC.arrDataSettingCDC.Add(new DataSettingConstCharCDC((DataSettingConstCharCDC)dataSettingBaseCDC));
							}
							else
							{
								dataSettingBaseCDC = new DataSettingConstHexCDC();
								arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
								commandSettingCDC.arrDataSettingCDC.Add(new DataSettingConstHexCDC((DataSettingConstHexCDC)dataSettingBaseCDC));
							}

							break;
						}
						case 3:
						case 4:
						{
							dataSettingBaseCDC = new DataSettingVariableDeviceCDC();
							arrDataSettingBaseSO[i].GetData(commandSettingCDC.CommandType, ref dataSettingBaseCDC);
							commandSettingCDC.arrDataSettingCDC.Add(new DataSettingVariableDeviceCDC((DataSettingVariableDeviceCDC)dataSettingBaseCDC));
							break;
						}
						case 1:
						{
							if (arrDataSettingBaseSO[i].mbydisplayType == 0)
							{
								dataSettingBaseCDC = new DataSettingSubCommandCharCDC();
								arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
								commandSettingCDC.arrDataSettingCDC.Add(new DataSettingSubCommandCharCDC((DataSettingSubCommandCharCDC)dataSettingBaseCDC));
							}
							else
							{
								dataSettingBaseCDC = new DataSettingSubCommandHexCDC();
								arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
								commandSettingCDC.arrDataSettingCDC.Add(new DataSettingSubCommandHexCDC((DataSettingSubCommandHexCDC)dataSettingBaseCDC));
							}

							break;
						}
						case 2:
						{
							dataSettingBaseCDC = new DataSettingBCCCDC();
							arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
							commandSettingCDC.arrDataSettingCDC.Add(new DataSettingBCCCDC((DataSettingBCCCDC)dataSettingBaseCDC));
							break;
						}
						case 5:
						{
							dataSettingBaseCDC = new DataSettingSkipCDC();
							arrDataSettingBaseSO[i].GetData(eCommandType.None, ref dataSettingBaseCDC);
							commandSettingCDC.arrDataSettingCDC.Add(new DataSettingSkipCDC((DataSettingSkipCDC)dataSettingBaseCDC));
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Always reads the device, trigger type, option and data type. Only when the type is 0 and
		/// option bit 0 is set does it also read the two sizes and the comment, in the order the
		/// writer overload uses.
		/// </summary>
		private void SerializeTriggerData(BinaryReaderEx br)
		{
			mTriggerData.TriggerDeviceOrValue.DeviceStruct = SerializationManager.Default.ReadDeviceData(br);
			mTriggerData.TriggerType = br.ReadByte();
			mTriggerData.ByOption = br.ReadByte();
			mTriggerData.DataType = br.ReadInt16();
			if (mTriggerData.TriggerType != 0)
			{
				return;
			}

			switch (mTriggerData.TriggerType)
			{
				case 2:
				case 6:
				{
					byBinaryCodeArray.Clear();
					int byteCount = mTriggerData.TriggerDeviceOrValue.ValueArray[0];
					for (int i = 0; i < byteCount; i++)
					{
						byBinaryCodeArray[i] = br.ReadByte();
					}

					nTriggerConditionTextSize = br.ReadShort();
					nTriggerConditionCommentSize = br.ReadShort();
					sTriggerConditionText = br.ReadString();
					sTriggerConditionComment = br.ReadString();
					break;
				}
				default:
				{
					if ((mTriggerData.ByOption & 1) > 0)
					{
						nTriggerConditionTextSize = br.ReadShort();
						nTriggerConditionCommentSize = br.ReadShort();
						sTriggerConditionComment = br.ReadString();
					}

					break;
				}
			}
		}
	}
}
