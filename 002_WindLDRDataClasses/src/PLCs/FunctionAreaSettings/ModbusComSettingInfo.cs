/*
 * Turns a flat list of 16-bit Modbus setting words into parallel item-name and value strings for a
 * two-column list view. Words 0 and 1 select a request execution operand and an error status data
 * register, and word 2 can give the register number for the first. From word 3 on come fixed-size
 * request records: 4 words each, or 5 when the object is built as a Modbus TCP setting.
 * GetCommandRequestData and ListCommandRequestData walk those records and decode the function
 * code, master operand, size, slave number and slave address. They append each item and value
 * through ProcessValues to two list fields that every call recreates. CanonicalForm and
 * GetModbusAddressBank shape the address text, and FormatOperand shapes the execution operand.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	/// <summary>
	/// Class definition for modbus communication setting
	/// </summary>
	public class ModbusComSettingInfo
	{
		/// <summary>
		/// Word 0 is 0xFFFF for no execution operand, 0xFFFE for a D register numbered by word 2,
		/// and otherwise an M number. Word 1 is 0xFFFF or the error status D register. A record's
		/// first word holds the function code in its low nibble, a D/M flag in bit 7 and the slave
		/// number in its high byte. Then follow data size, master number, slave address minus one
		/// and, with TCP, a remote host number.
		/// </summary>
		private List<ushort> modbusInfo = new List<ushort>();
		private TagValidator tagValidator = TagValidator.Instance;

		/// <summary>
		/// Recreated by each listing call and returned through its out parameters. ProcessValues
		/// appends to both lists together, so they always have equal counts.
		/// </summary>
		private List<string> listRequestItems;
		private List<string> listRequestValues;

		private byte retryCycle;
		private byte receiveTimeOut;
		private int format;
		private IFunctionAreaSettings functionAreaSettings;
		private bool isModbusTcpSetting;
		/// <summary>
		/// Words per request record, fixed at construction: 4 from the five-argument constructor,
		/// and 5 when the six-argument constructor gets true.
		/// </summary>
		private int modbusRequestSize;


		/// <summary>
		/// Definition for Modbus request
		/// </summary>
		private const int MasterAllocNumber = 0;
		/// <summary>
		/// Field selectors for CanonicalForm. MasterAllocNumber and NoOperation share the value 0
		/// but are used in different switches.
		/// </summary>
		private const int Address = 1;
		private const int NoOperation = 0;
		private const int ReadCoilStatus = 1;
		private const int ReadInputStatus = 2;
		private const int ReadHoldingRegisters = 3;
		private const int ReadInputRegisters = 4;
		private const int ForceSingleCoil = 5;
		private const int PresetSingleRegister = 6;
		private const int ForceMultipleCoils = 7;
		private const int PresetMultipleRegisters = 8;

		/// <summary>
		/// Modbus request size in G3 word.
		/// </summary>
		private const int ModbusRequestSizeInWord = 4;
		/// <summary>
		/// A TCP record carries one more word at offset 4, the remote host number.
		/// </summary>
		private const int ModbusTcpRequestSizeInWord = 5;

		/// <summary>
		/// Initializes a new instance of the ModbusComSettingInfo class.
		/// </summary>
		/// <param name="retryCycle"></param>
		/// <param name="recieveTimeOut"></param>
		/// <param name="format"></param>
		/// <param name="functionAreaSettings"></param>
		/// <param name="modbusInfo"></param>
		public ModbusComSettingInfo(byte retryCycle, byte recieveTimeOut,
										int format,
										IFunctionAreaSettings functionAreaSettings,
										List<ushort> modbusInfo) 
		{
			this.retryCycle = retryCycle;
			this.receiveTimeOut = recieveTimeOut;
			this.format = format;
			this.functionAreaSettings = functionAreaSettings;
			// The list is kept by reference, so later changes the caller makes show up in the next
			// listing.
			this.modbusInfo = modbusInfo;
			this.modbusRequestSize = ModbusRequestSizeInWord;
		}

		/// <summary>
		/// Initializes a new instance of the ModbusComSettingInfo class with its target.
		/// </summary>
		/// <param name="retryCycle"></param>
		/// <param name="recieveTimeOut"></param>
		/// <param name="format"></param>
		/// <param name="functionAreaSettings"></param>
		/// <param name="modbusInfo"></param>
		/// <param name="isModbusTcp"></param>
		public ModbusComSettingInfo(byte retryCycle, byte recieveTimeOut,
										int format,
										IFunctionAreaSettings functionAreaSettings,
										List<ushort> modbusInfo,
										bool isModbusTcp)
			: this(retryCycle, recieveTimeOut, format, functionAreaSettings, modbusInfo)
		{
			this.isModbusTcpSetting = isModbusTcp;
			if (this.isModbusTcpSetting)
			{
				this.modbusRequestSize = ModbusTcpRequestSizeInWord;
			}
			else
			{
				this.modbusRequestSize = ModbusRequestSizeInWord;
			}
		}

		/// <summary>
		/// The property of retryCycle
		/// </summary>
		public byte RetryCycle
		{
			get { return retryCycle; }
			set { retryCycle = value; }
		}

		/// <summary>
		/// The property of receiveTimeOut
		/// </summary>
		public byte ReceiveTimeOut
		{
			get { return receiveTimeOut; }
			set { receiveTimeOut = value; }
		}

		/// <summary>
		/// The property of mode format
		/// </summary>
		public int Format
		{
			get { return format; }
			set { format = value; }
		}

		/// <summary>
		/// The property of function area setting
		/// </summary>
		public IFunctionAreaSettings FunctionAreaSettings
		{
			get { return functionAreaSettings; }
			set { functionAreaSettings = value; }
		}

		/// <summary>
		/// The property of modbus requirement
		/// </summary>
		public List<ushort> ModbusInfo
		{
			get { return modbusInfo; }
			set { modbusInfo = value; }
		}

		/// <summary>
		/// Generates table 3 list view 
		/// returns collection of Item &amp; Value to be added on list view control
		/// </summary>
		/// <param name="listItems"> List of Items to be filled</param>
		/// <param name="listValues">List of Values to be filled</param>
		public void GetCommandRequestData(out List<string> listItems, out List<string> listValues)
		{
			// Unlike ListCommandRequestData, this listing emits no remote host number and does not
			// remap function codes 7 and 8. It lists the status operands only when they are set.
			listRequestItems = new List<string>();
			listRequestValues = new List<string>();
			XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
			int totalWordCount = modbusInfo.Count;
			try
			{
				string msgString;
				string valueString;

				// For example, word 0 = 16 gives "M16" before FormatOperand; 0xFFFE takes the
				// register number from word 2 instead.
				int networkDisable = modbusInfo[0];
				IMonitorOperand networkDisableOperand = null;
				if (networkDisable != 0xFFFF)
				{
					if (networkDisable == 0xFFFE)
					{
						networkDisableOperand = new MonitorOperand("D" + modbusInfo[2].ToString());
					}
					else
					{
						networkDisableOperand = new MonitorOperand("M" + networkDisable.ToString());
					}
					networkDisableOperand = FormatOperand(networkDisableOperand);
				}

				int errorStatusDR = modbusInfo[1];
				IMonitorOperand errorStatusOperand = null;
				if (errorStatusDR != 0xFFFF)
				{
					errorStatusOperand = new MonitorOperand("D" + errorStatusDR.ToString());
					errorStatusOperand.OperandString = "D" + errorStatusOperand.AllocationNumber.ToString("0000");
				}

				// The stride follows the TCP flag; with 4-word requests, 15 words give
				// (15 - 3) / 4 = 3 requests.
				int numberofRequest = (totalWordCount - 3) / modbusRequestSize;
				int ReqNum = 1;
				// Each record starts at word 3 + loopCount * modbusRequestSize, so with 5-word TCP
				// records the second record starts at word 8.
				for (int loopCount = 0; loopCount < numberofRequest; loopCount++)
				{
					int funcCode = modbusInfo[3 + loopCount * modbusRequestSize] & 0x0F;
					// The masked code is never negative, so every record, including code 0, gets a
					// block of rows.
					if (funcCode >= NoOperation)
					{
						msgString = xmlResourceManager.GetMLString("IDS_REQ_NO") + ReqNum.ToString();
						valueString = string.Empty;
						ProcessValues(msgString, valueString);
						ReqNum++;

						msgString = xmlResourceManager.GetMLString("IDS_FUNCTION_CODE");
						valueString = funcCode.ToString();
						ProcessValues(msgString, valueString);

						// Bit 7 picks a D register, otherwise an M operand; either way the number
						// comes from the record's third word.
						int masterAllocNum = modbusInfo[3 + loopCount * modbusRequestSize] & 0x80;
						string tmpMasterAllocNum = string.Empty;
						if (masterAllocNum != 0)
						{
							tmpMasterAllocNum = "D" + modbusInfo[3 + loopCount * modbusRequestSize + 2].ToString();
						}
						else
						{
							tmpMasterAllocNum = "M" + modbusInfo[3 + loopCount * modbusRequestSize + 2].ToString();
						}
						tmpMasterAllocNum = CanonicalForm(MasterAllocNumber, funcCode, tmpMasterAllocNum);

						msgString = xmlResourceManager.GetMLString("IDS_MASTER_ALLOCATION_NUMBER");
						valueString = tmpMasterAllocNum;
						ProcessValues(msgString, valueString);

						string dataSize = modbusInfo[3 + loopCount * modbusRequestSize + 1].ToString();
						// Single-coil and single-register codes always show size 1, whatever the
						// stored word; code 0 shows an empty size.
						if (funcCode == ForceSingleCoil || funcCode == PresetSingleRegister)
						{
							dataSize = "1";
						}
						else if (funcCode <= NoOperation)
						{
							dataSize = string.Empty;
						}

						msgString = xmlResourceManager.GetMLString("IDS_DATA_SIZE");
						valueString = dataSize;

						ProcessValues(msgString, valueString);

						int slaveNoValue = (modbusInfo[3 + (loopCount) * modbusRequestSize] & 0xFF00) >> 8;
						msgString = xmlResourceManager.GetMLString("IDS_SLAVE_NO");
						valueString = (slaveNoValue).ToString();
						ProcessValues(msgString, valueString);

						// The stored address is zero-based, so a word value of 99 is shown as 100
						// and then placed in the bank for its code. For code 3 that gives 400100.
						slaveNoValue = modbusInfo[3 + (loopCount) * modbusRequestSize + 3] + 1;
						string tmpSlaveNoValue = (slaveNoValue).ToString();
						msgString = xmlResourceManager.GetMLString("IDS_SLAVE_ADDRESS");
						valueString = CanonicalForm(Address, funcCode, tmpSlaveNoValue);
						ProcessValues(msgString, valueString);

						// Each status operand advances by one per request, so consecutive requests
						// show consecutive operands.
						if (networkDisableOperand != null)
						{
							msgString = xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0");
							valueString = networkDisableOperand.OperandString;
							networkDisableOperand.IncrementOperand(1);
							ProcessValues(msgString, valueString);
						}

						if (errorStatusOperand != null)
						{
							msgString = xmlResourceManager.GetMLString("IDS_ERROR_STATUS");
							valueString = errorStatusOperand.OperandString;
							errorStatusOperand.IncrementOperand(1);
							ProcessValues(msgString, valueString);
						}

					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Assigning the out parameters in finally covers every path out of the try.
				listItems = listRequestItems;
				listValues = listRequestValues;
			}
		}

		/// <summary>
		/// Generates table 3 list view 
		/// returns collection of Item &amp; Value to be added on list view control
		/// </summary>
		/// <param name="listItems"> List of Items to be filled</param>
		/// <param name="listValues">List of Values to be filled</param>
		/// <param name="isSingleStatusDR"></param>
		public void ListCommandRequestData(out List<string> listItems, out List<string> listValues, bool isSingleStatusDR)
		{
			// Decodes records the same way as GetCommandRequestData, with three differences. Code
			// 0 records get "Unused" rows, and TCP records add the remote host number. Both status
			// rows appear for every record, showing "Unused" when unset.
			listRequestItems = new List<string>();
			listRequestValues = new List<string>();
			XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
			try
			{
				string msgString;
				string valueString;

				int networkDisable = modbusInfo[0];
				IMonitorOperand networkDisableOperand = null;
				if (networkDisable != 0xFFFF)
				{
					if (networkDisable == 0xFFFE)
					{
						networkDisableOperand = new MonitorOperand("D" + modbusInfo[2].ToString());
					}
					else
					{
						networkDisableOperand = new MonitorOperand("M" + networkDisable.ToString());
					}
					networkDisableOperand = FormatOperand(networkDisableOperand);
				}

				int errorStatusDR = modbusInfo[1];
				IMonitorOperand errorStatusOperand = null;
				if (errorStatusDR != 0xFFFF)
				{
					errorStatusOperand = new MonitorOperand("D" + errorStatusDR.ToString());
					errorStatusOperand.OperandString = "D" + errorStatusOperand.AllocationNumber.ToString("0000");
				}

				// GetNumberofCommands counts only whole records, so a trailing partial record is
				// not listed.
				int listCount = GetNumberofCommands();
				int ReqNum = 1;
				// The resource strings are fetched once, before the loop. mNaught and dRegChar are
				// the resource texts used as master operand prefixes in place of the literal
				// letters.
				string unUsedStr = xmlResourceManager.GetMLString("IDS_UNUSED_1", "Unused");
				string requestString = xmlResourceManager.GetMLString("IDS_REQ_NO");
				string functionCodeString = xmlResourceManager.GetMLString("IDS_FUNCTION_CODE");
				string masterAlloNumberString = xmlResourceManager.GetMLString("IDS_MASTER_ALLOCATION_NUMBER");
				string dataSizeString = xmlResourceManager.GetMLString("IDS_DATA_SIZE");
				string remoteHostNoString = xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1", "Remote Host No.");
				string slaveNoString = xmlResourceManager.GetMLString("IDS_SLAVE_NO");
				string slaveAddressString = xmlResourceManager.GetMLString("IDS_SLAVE_ADDRESS");
				string requestStatusString = xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0");
				string errorStatusString = xmlResourceManager.GetMLString("IDS_ERROR_STATUS");
				string mNaught = xmlResourceManager.GetMLString("M_0");
				string dRegChar = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D");
				
				for (int loopCount = 0; loopCount < listCount; loopCount++)
				{
					int funcCode = modbusInfo[3 + loopCount * modbusRequestSize] & 0x0F;
					if (funcCode == ForceMultipleCoils || funcCode == PresetMultipleRegisters)
					{
						// Multiple-coil and multiple-register requests are shown as 15 and 16;
						// CanonicalForm then puts 16 in the holding-register bank and 15 in
						// bank 0.
						funcCode += 8;
					}

					// Every code from 1 up, including the remapped 15 and 16, gets full rows; code
					// 0 takes the branch below.
					if (funcCode > 0)
					{
						msgString = requestString + ReqNum.ToString();
						valueString = string.Empty;
						ProcessValues(msgString, valueString);
						ReqNum++;

						msgString = functionCodeString;
						valueString = funcCode.ToString();
						ProcessValues(msgString, valueString);

						int masterAllocNum = modbusInfo[3 + loopCount * modbusRequestSize] & 0x80;
						string tmpMasterAllocNum = string.Empty;
						if (masterAllocNum != 0)
						{
							tmpMasterAllocNum = dRegChar + modbusInfo[3 + loopCount * modbusRequestSize + 2].ToString();
						}
						else
						{
							tmpMasterAllocNum = mNaught + modbusInfo[3 + loopCount * modbusRequestSize + 2].ToString();
						}
						tmpMasterAllocNum = CanonicalForm(MasterAllocNumber, funcCode, tmpMasterAllocNum);
						msgString = masterAlloNumberString;
						valueString = tmpMasterAllocNum;
						ProcessValues(msgString, valueString);

						string dataSize = modbusInfo[3 + loopCount * modbusRequestSize + 1].ToString();
						if (funcCode == ForceSingleCoil || funcCode == PresetSingleRegister)
						{
							dataSize = "1";
						}
						msgString = dataSizeString;
						valueString = dataSize;
						ProcessValues(msgString, valueString);

						if (isModbusTcpSetting)
						{
							// Only the low byte of the record's fifth word is used as the remote
							// host number.
							int remoteHostNo = (modbusInfo[3 + (loopCount * modbusRequestSize) + 4] & 0xFF);
							msgString = remoteHostNoString;
							valueString = remoteHostNo.ToString();
							ProcessValues(msgString, valueString);
						}

						int slaveNoValue = (modbusInfo[3 + loopCount * modbusRequestSize] & 0xFF00) >> 8;
						msgString = slaveNoString;
						valueString = slaveNoValue.ToString();
						ProcessValues(msgString, valueString);

						slaveNoValue = modbusInfo[3 + loopCount * modbusRequestSize + 3] + 1;
						string tmpSlaveNoValue = (slaveNoValue).ToString();
						msgString = slaveAddressString;
						valueString = CanonicalForm(Address, funcCode, tmpSlaveNoValue);
						ProcessValues(msgString, valueString);
					}
					else if (funcCode == NoOperation)
					{
						msgString = requestString + ReqNum.ToString();
						valueString = string.Empty;
						ProcessValues(msgString, valueString);
						ReqNum++;

						msgString = functionCodeString;
						valueString = funcCode.ToString();
						ProcessValues(msgString, valueString);

						msgString = masterAlloNumberString;
						valueString = unUsedStr;
						ProcessValues(msgString, valueString);

						msgString = dataSizeString;
						valueString = unUsedStr;
						ProcessValues(msgString, valueString);

						if (isModbusTcpSetting)
						{
							msgString = remoteHostNoString;
							valueString = unUsedStr;
							ProcessValues(msgString, valueString);
						}

						msgString = slaveNoString;
						valueString = unUsedStr;
						ProcessValues(msgString, valueString);

						msgString = slaveAddressString;
						valueString = unUsedStr;
						ProcessValues(msgString, valueString);
					}

					// These two rows are added for every record, whichever branch ran above, so
					// the execution operand also advances over unused records.
					msgString = requestStatusString;
					if (networkDisableOperand == null)
					{
						valueString = unUsedStr;
					}
					else
					{
						valueString = networkDisableOperand.OperandString;
						networkDisableOperand.IncrementOperand(1);
					}
					ProcessValues(msgString, valueString);

					msgString = errorStatusString;
					if (errorStatusOperand == null)
					{
						valueString = unUsedStr;
					}
					else
					{
						valueString = errorStatusOperand.OperandString;
						// With isSingleStatusDR set, every request shows the same error status
						// register.
						if (!isSingleStatusDR)
						{
							errorStatusOperand.IncrementOperand(1);
						}
					}

					ProcessValues(msgString, valueString);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				listItems = listRequestItems;
				listValues = listRequestValues;
			}
		}

		/// <summary>
		/// For example, 23 words with 5-word TCP records give (23 - 3) / 5 = 4. Fewer than 3 +
		/// modbusRequestSize words give 0.
		/// </summary>
		public int GetNumberofCommands()
		{
			return (modbusInfo.Count - 3) / modbusRequestSize;
		}

		/// <summary>
		/// OT_M operands get a four-digit number. Timer contacts are rebuilt with ".0" appended and
		/// shown as a four-digit D number, with ".00" added when the rebuilt operand is OT_T_B_C.
		/// Other types pass through unchanged.
		/// </summary>
		private IMonitorOperand FormatOperand(IMonitorOperand operand)
		{
			switch (operand.OperandType)
			{
				case EnumOperandTypes.OT_M:
					operand.OperandString = "M" + operand.AllocationNumber.ToString("0000");
					break;
				case EnumOperandTypes.OT_TIMER_CONTACT:
					operand = new MonitorOperand(operand.OperandString + ".0");
					if (operand.OperandType == EnumOperandTypes.OT_T_B_C)
					{
						operand.OperandString = String.Format("D{0:d4}.00", operand.AllocationNumber);

					}
					else
					{
						operand.OperandString = String.Format("D{0:d4}", operand.AllocationNumber);
					}
					break;
			}

			return operand;
		}

		/// <summary>
		/// An Address field with integer text and a code above 0 is fitted to its bank. Bank 0
		/// gives a six-digit zero-padded number, so "1" becomes "000001"; any other bank replaces
		/// the hundred-thousands part, so "100" under code 4 becomes "300100". Text already in its
		/// bank, code 0 or non-numeric text comes back unchanged. Master numbers go through
		/// MonitorOperand and the global allocation-number formatter.
		/// </summary>
		private string CanonicalForm(int fieldType, int functionCode, string strCellValue)
		{
			string result = strCellValue;

			switch (fieldType)
			{
				case MasterAllocNumber:
					IMonitorOperand masterOperand = new MonitorOperand(result);
					result = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(masterOperand.OperandString);
					break;

				case Address:
					if (!result.Equals(string.Empty) && functionCode > 0 && Int32.TryParse(result, out _))
					{
						int nNumber = Convert.ToInt32(result);
						int nBank = GetModbusAddressBank(functionCode);
						if (nBank == 0)
						{
							result = string.Format("{0:d6}", nNumber % 100000);
						}
						else if (nNumber/100000 != nBank)
						{
							result = string.Format("{0}", (nBank * 100000 + nNumber % 100000));
						}
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Codes not listed, including 5 and 15, fall to bank 0.
		/// </summary>
		private int GetModbusAddressBank(int funcCode)
		{
			// Code 2 maps to bank 1, code 4 to bank 3, and codes 3, 6, 8 and 16 to bank 4.
			// CanonicalForm multiplies the bank by 100000.
			switch (funcCode)
			{
				case 2:
					return 1;
				case 4:
					return 3;
				case 3:
				case 6:
				case 8:
				case 16:
					return 4;
				case 1:
				default:
					return 0;
			}
		}

		/// <summary>
		/// Adds the item and its value as a pair, so the two lists stay index-aligned.
		/// </summary>
		private void ProcessValues(string strItem, string strValue)
		{
			listRequestItems.Add(strItem);
			listRequestValues.Add(strValue);
		}
	}
}
