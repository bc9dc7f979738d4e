/*
 * Builds ASCII command frames for a PLC, sends them over the base class's connection and turns the
 * replies into bits, bytes, words and status data. Every frame sent here starts with byte 0x05,
 * then the fixed device-number and order fields and a two-letter command, then ASCII digit or hex
 * fields, and ends with a two-character hex BCC from CalculateBCC over all earlier bytes and a
 * 0x0D terminator. Each frame goes out through a new ProtocolConversionModule, and replies pass
 * VerifyReply before any data is taken from them. Word reads align bit-device start addresses down
 * to a word boundary, reorder the hex characters of each word and decode ASCII hex into bytes.
 * Timer/counter values, operating status and scan time are built on top of ReadNWordOperand and
 * ReadOneBitOperand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Serialization;
using System.Data;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using System.Threading;
using System.Globalization;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
namespace WindLDR.PLCCommunication
{
	/// <summary>
	/// Protocol implementation whose frames all share the same device-number and order fields, and
	/// whose device codes are single ASCII characters placed in the I/O type position of a frame.
	/// </summary>
	class TouchProtocol : Protocol
	{
		/// <summary>
		/// Offset in the AD reply where three hex characters of the display system version start;
		/// ReadPlcFirmwareVersion copies exactly three bytes from here.
		/// </summary>
		const int IndexOfDisplaySystemVersionForADReply = 26;
		/// <summary>
		/// Offset in a reply where device data begins. ReadOneBitOperand reads its single digit
		/// here, and ReadNBytes copies word data from the same offset 7.
		/// </summary>
		const int IndexOfDeviceDataForCNReply = 7;
		const int IndexOfDeviceDataForCMReply = 7;

		/// <summary>
		/// Address stride of one 16-bit word for input, output and internal relays. Start addresses
		/// are aligned down to a multiple of 20 and write addresses step by 20 per word, e.g. relay
		/// 45 aligns to 40.
		/// </summary>
		const int incrementOfDevAddrFor16BitIQM = 20;
		/// <summary>
		/// Address stride of one 16-bit word for shift and block registers, e.g. register 37 aligns
		/// down to 32.
		/// </summary>
		const int incrementOfDevAddrFor16BitR = 16;

		/// <summary>
		/// Device codes sent as the I/O type character. Some values repeat across groups ('A' for
		/// both timer bit and timer current, 'C' for both counter bit and timer preset), so the
		/// command a code goes into decides what it selects.
		/// </summary>
		const char charForInputRelay = '1';
		const char charForOutputRelay = '2';
		const char charForInternalRelay = '3';
		const char charForShiftRegisterBit = 'F';
		const char charForShiftRegister = '4';
		const char charForBlockRelay = '5';

		const char charForTimerBit = 'A';
		const char charForCounterBit = 'C';

		const char charForTimerCurrent = 'A';
		const char charForCounterCurrent = 'B';
		const char charForTimerPreset = 'C';
		const char charForCounterPreset = 'D';
		const char charForAnalogInput = 'E';

		/// <summary>
		/// Data register code; WriteOneBitOperand also sends it for BlockBit operands.
		/// </summary>
		const char charForDataRegister = '0';

		/// <summary>
		/// Fixed two-byte ASCII fields copied into frames. DeviceNumber and Order follow the 0x05
		/// start byte in every frame, and PLCNumber is placed inside CI write frames.
		/// </summary>
		byte[] DeviceNumber = new byte[] { (byte)'0', (byte)'0' };
		byte[] Order = new byte[] { (byte)'F', (byte)'F' };
		byte[] PLCNumber = new byte[] { (byte)'0', (byte)'0' };

		public TouchProtocol(IConnection a_connection)
			: base(a_connection)
		{
		}

		#region Read

		/// <summary>
		/// Reads one bit with a CM command and returns 1 with monitorValue set, or -1 when the port
		/// cannot be opened, the operand type has no bit code, or the reply fails VerifyReply; on
		/// -1, monitorValue keeps its incoming value.
		/// </summary>
		protected override int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
		{
			// The port is opened on demand. Read methods pass false to InitializeCommunication and
			// write methods pass true.
			if (!m_connection.IsPortOpen && !InitializeCommunication(false))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}

			try
			{
				char internalOperandType;
				// Only these six operand types can be read as bits. Any other type returns -1
				// before a frame is built or sent.
				switch (a_monitorOperand.OperandType)
				{
					case EnumOperandTypes.InputRelay:
						internalOperandType = charForInputRelay;
						break;

					case EnumOperandTypes.OutputRelay:
						internalOperandType = charForOutputRelay;
						break;

					case EnumOperandTypes.InternalRelay:
						internalOperandType = charForInternalRelay;
						break;

					case EnumOperandTypes.ShiftRegister:
						internalOperandType = charForShiftRegisterBit;
						break;

					case EnumOperandTypes.TimerCurrent:
						internalOperandType = charForTimerBit;
						break;

					case EnumOperandTypes.CounterCurrent:
						internalOperandType = charForCounterBit;
						break;
					default:
						return -1;
				}
				// Frame layout: 0x05, device number, order, "CM", "01", '6', device code, four
				// '0', four-digit address, BCC, 0x0D.
				List<byte> command = new List<byte>();
				command.Add(Convert.ToByte(0x05));
				command.Add(DeviceNumber[0]);
				command.Add(DeviceNumber[1]);
				command.Add(Order[0]);
				command.Add(Order[1]);
				command.Add(Encoding.ASCII.GetBytes("C")[0]);
				command.Add(Encoding.ASCII.GetBytes("M")[0]);
				command.Add(Encoding.ASCII.GetBytes("0")[0]);
				command.Add(Encoding.ASCII.GetBytes("1")[0]);
				command.Add(Encoding.ASCII.GetBytes("6")[0]);
				command.Add(Encoding.ASCII.GetBytes(internalOperandType.ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes("0")[0]);
				command.Add(Encoding.ASCII.GetBytes("0")[0]);
				command.Add(Encoding.ASCII.GetBytes("0")[0]);
				command.Add(Encoding.ASCII.GetBytes("0")[0]);

				// The address is sent as four decimal digits, e.g. allocation 125 becomes "0125".
				byte[] opNMBytes = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
				command.Add(opNMBytes[0]);
				command.Add(opNMBytes[1]);
				command.Add(opNMBytes[2]);
				command.Add(opNMBytes[3]);

				// The BCC covers every byte added so far, including the leading 0x05, and is
				// appended as two uppercase hex characters.
				byte[] bccStr = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
				command.Add(bccStr[0]);
				command.Add(bccStr[1]);
				command.Add(Convert.ToByte(0x0D));
				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, command);

				// Waits for the configured gap before dispatching, as the other read paths do.
				Thread.Sleep(GetDelayBetweenCommunication());

				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
				int replyLength = opCodeReplyArray.Length;
				if (VerifyReply(opCodeReplyArray, replyLength))
				{
					// The data byte is an ASCII digit. Subtracting 48 (the code of '0') gives 0 or
					// 1, and any nonzero result becomes true.
					monitorValue = Convert.ToBoolean((int)opCodeReplyArray[IndexOfDeviceDataForCNReply] - 48);
					return 1;
				}

				return -1;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads noOfBytesToRead bytes of a word-addressed device with one CN frame and appends the
		/// decoded bytes to bytesRead. Returns 1 on a verified reply, otherwise -1. The range
		/// check, address alignment, word count and final decoding all depend on the operand type,
		/// so the helper methods must stay consistent with one another.
		/// </summary>
		protected override int ReadNBytes(IMonitorOperand monitorOperand, int noOfBytesToRead, List<byte> bytesRead)
		{

			if (!m_connection.IsPortOpen && !InitializeCommunication(false))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}
			char deviceChar = '\0';
			// Maps the operand type to its read device code. Types without a code return -1
			// without sending.
			if (!GetOpenradCharForReadWordDeviceCommand(monitorOperand, ref deviceChar))
			{
				return -1;
			}

			int allocationNumber = monitorOperand.AllocationNumber;
			// CheckDeviceNo returns the address unchanged only when the requested span fits below
			// the device maximum. Any other value means the read would run past the end, so it is
			// refused. Example: output relay 150 with 2 bytes gives 150 + 20 = 170 > 160, so it
			// returns 140 and the read fails.
			if (allocationNumber != CheckDeviceNo(deviceChar, (ushort)allocationNumber, noOfBytesToRead))
			{
				return -1;
			}

			int byteToRead = noOfBytesToRead;
			// Unaligned bit-device reads start at the word boundary below and fetch two more
			// bytes. Example: input relay 45 with 2 bytes becomes address 40 with 4 bytes.
			CalNoOfBytesAndAllocatoinNo(monitorOperand.OperandType, ref allocationNumber, ref byteToRead);

			byte[] opCodeArray = ReadNBytesCommand(deviceChar, allocationNumber, byteToRead);
			ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, opCodeArray);
			Thread.Sleep(GetDelayBetweenCommunication());
			byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
			int replyLength = opCodeReplyArray.Length;

			if (VerifyReply(opCodeReplyArray, replyLength))
			{
				// Number of reply words to keep. The enlarged byte count is used only when the
				// original address was unaligned.
				int noOfWordToReadValues = CalNoOfWordsToReadValues(monitorOperand, byteToRead, noOfBytesToRead);

				// Each word arrives as four ASCII hex characters.
				byte[] deviceDataArray = new byte[noOfWordToReadValues * 4];

				//for word up down
				if (monitorOperand.OperandType == EnumOperandTypes.InputRelay ||
					monitorOperand.OperandType == EnumOperandTypes.OutputRelay)
				{
					// For input or output relays at address 0 with more than one word, only the
					// first word's four characters are copied, and the next four are set to '0'
					// characters.
					if ((monitorOperand.AllocationNumber == 0) && (noOfWordToReadValues > 1))
					{
						Array.Copy(opCodeReplyArray, 7, deviceDataArray, 0, 4);
						for (int i = 4; i < 8; i++)
						{
							deviceDataArray[i] = (byte)'0';
						}
					}
					else
					{
						Array.Copy(opCodeReplyArray, 7, deviceDataArray, 0, noOfWordToReadValues * 4);
					}
				}
				else
				{
					Array.Copy(opCodeReplyArray, 7, deviceDataArray, 0, noOfWordToReadValues * 4);
				}


				//HL, LH convert
				byte[] tempH, tempL;
				tempH = new byte[2];
				tempL = new byte[2];
				// Swaps the first and second character pair of every four-character word, e.g.
				// "1234" becomes "3412", so the bytes of each word come out in reverse order when
				// decoded.
				for (int i = 0; ((i * 4) < deviceDataArray.Length); i++)
				{
					Array.Copy(deviceDataArray, (i * 4), tempH, 0, 2);
					Array.Copy(deviceDataArray, (i * 4) + 2, tempL, 0, 2);

					Array.Copy(tempL, 0, deviceDataArray, i * 4, 2);
					Array.Copy(tempH, 0, deviceDataArray, (i * 4) + 2, 2);
				}

				// Decodes the hex characters into bytes in the way the operand type needs,
				// including bit shifting for unaligned bit devices.
				SetReadValuesToList(monitorOperand, byteToRead, deviceDataArray, ref bytesRead, noOfBytesToRead);
				return 1;
			}
			else
			{
				// Only a failed verification reaches here; the reply length is written to the
				// console and -1 is returned.
				Console.WriteLine("ReadNBytes failed...." + replyLength);
			}
			return -1;
		}

		/// <summary>
		/// Builds a CN read frame: 0x05, device number, order, "CN", word count, 'E', device code,
		/// four '0', four-digit address, BCC, 0x0D.
		/// </summary>
		public override byte[] ReadNBytesCommand(char internalOperandType, int operandNumber, int noOfBytes)
		{
			List<byte> command = new List<byte>();
			command.Add(Convert.ToByte(0x05));
			command.Add(DeviceNumber[0]);
			command.Add(DeviceNumber[1]);
			command.Add(Order[0]);
			command.Add(Order[1]);
			command.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43
			command.Add(Encoding.ASCII.GetBytes("N")[0]);//0x4E
			// The count field holds words, not bytes, rounded up and written as two hex digits,
			// e.g. 5 bytes gives 3 words and "03", and 4 bytes gives "02".
			byte[] noOfBytes2ReadBCDStr = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", (noOfBytes % 2 == 0 ? (noOfBytes / 2) : (noOfBytes / 2 + 1))));
			command.Add(noOfBytes2ReadBCDStr[0]);
			command.Add(noOfBytes2ReadBCDStr[1]);
			command.Add(Encoding.ASCII.GetBytes("E")[0]);//0x45
			command.Add(Convert.ToByte(internalOperandType));  // #IO code
			command.Add(Convert.ToByte('0'));
			command.Add(Convert.ToByte('0'));
			command.Add(Convert.ToByte('0'));
			command.Add(Convert.ToByte('0'));

			byte[] allocationNoBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:D4}", operandNumber));
			command.Add(allocationNoBytes[0]);
			command.Add(allocationNoBytes[1]);
			command.Add(allocationNoBytes[2]);
			command.Add(allocationNoBytes[3]);
			char[] bcc = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
			command.Add((Encoding.ASCII.GetBytes(bcc[0].ToString()))[0]);
			command.Add((Encoding.ASCII.GetBytes(bcc[1].ToString()))[0]);
			command.Add(Convert.ToByte(0x0D));
			return command.ToArray();

		}

		/// <summary>
		/// Reads 2 × noOfWordsToRead bytes through ReadNBytes and combines each pair with
		/// GlobalFunctions.MakeWord. Returns true on success; on failure bytesRead gets nothing.
		/// </summary>
		protected override bool ReadNWordOperand(IMonitorOperand monitorOperand, int noOfWordsToRead, List<UInt16> bytesRead)
		{
			List<byte> noOfBytes = new List<byte>();

			int result = ReadNBytes(monitorOperand, 2 * noOfWordsToRead, noOfBytes);
			if (result > 0)
			{
				for (int i = 0; i < noOfWordsToRead; i++)
				{
					bytesRead.Add(GlobalFunctions.MakeWord(noOfBytes[i * 2], noOfBytes[i * 2 + 1]));
				}
			}

			return result > 0;
		}

		/// <summary>
		/// Under the sync lock, returns three values per operand: the word read from the matching
		/// "tC"/"cC" operand, the word read from the given operand, then the operand's bit as 0 or
		/// 1, giving 3 × a_iNoOfOperands entries. Returns null if the port cannot be opened or
		/// either word read fails.
		/// </summary>
		public override List<UInt32> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands)
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(false))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
					return null;
				}

				List<UInt32> returnData = new List<uint>();
				int AlNm = a_monitorOperand.AllocationNumber;
				// Builds a companion operand name with a three-digit number, e.g. timer allocation
				// 5 gives "tC005". Its second character 'C' makes the read mapping pick the
				// timer-current or counter-current code, while the caller's operand can map to the
				// other code.
				IMonitorOperand monitoreOperandForCTC = new MonitorOperand((a_monitorOperand.OperandType == EnumOperandTypes.TimerCurrent) ? "tC" + AlNm.ToString("000") : "cC" + AlNm.ToString("000"));
				List<UInt16> noOfBytesCTC_LSB_2words = new List<UInt16>();
				if (!ReadNWordOperand(monitoreOperandForCTC, a_iNoOfOperands, noOfBytesCTC_LSB_2words))
				{
					return null;
				}

				UInt16[] CTC_LSB_2words = new UInt16[a_iNoOfOperands];
				Array.Copy(noOfBytesCTC_LSB_2words.ToArray(), 0, CTC_LSB_2words, 0, a_iNoOfOperands);

				for (int i = 0; i < a_iNoOfOperands; ++i)
				{
					UInt16 msbLsbSwapValue;
					UInt16 msbLsbSwapValue2;

					// Swaps the high and low byte of each word, e.g. 0x1234 becomes 0x3412.
					msbLsbSwapValue = (UInt16)((CTC_LSB_2words[i] & 0x00ff) << 8);
					msbLsbSwapValue2 = (UInt16)((CTC_LSB_2words[i] & 0xff00) >> 8);
					CTC_LSB_2words[i] = (UInt16)(msbLsbSwapValue + msbLsbSwapValue2);
				}

				List<UInt16> noOfBytesCTC_MSB_2words = new List<UInt16>();
				if (!ReadNWordOperand(a_monitorOperand, a_iNoOfOperands, noOfBytesCTC_MSB_2words))
				{
					return null;
				}

				UInt16[] CTC_MSB_2words = new UInt16[a_iNoOfOperands];
				Array.Copy(noOfBytesCTC_MSB_2words.ToArray(), 0, CTC_MSB_2words, 0, a_iNoOfOperands);

				for (int i = 0; i < a_iNoOfOperands; ++i)
				{
					UInt16 msbLsbSwapValue;
					UInt16 msbLsbSwapValue2;

					msbLsbSwapValue = (UInt16)((CTC_MSB_2words[i] & 0x00ff) << 8);
					msbLsbSwapValue2 = (UInt16)((CTC_MSB_2words[i] & 0xff00) >> 8);
					CTC_MSB_2words[i] = (UInt16)(msbLsbSwapValue + msbLsbSwapValue2);
				}

				for (int i = 0; i < a_iNoOfOperands; ++i)
				{
					returnData.Add(CTC_LSB_2words[i]);
					returnData.Add(CTC_MSB_2words[i]);

					IMonitorOperand MO_TC_CS = new MonitorOperand(a_monitorOperand.OperandString);
					MO_TC_CS.AllocationNumber = a_monitorOperand.AllocationNumber + i;
					bool bit = false;
					// The bit read's return value is not checked, so a failed read adds 0.
					ReadOneBitOperand(MO_TC_CS, ref bit);

					// Builds the text "01" or "00" and parses its first two characters as hex,
					// giving 1 or 0.
					byte[] bItemData = new byte[3];
					bItemData[0] = (byte)'0';

					if (bit)
					{
						bItemData[1] = (byte)'1';
					}
					else
					{
						bItemData[1] = (byte)'0';
					}

					bItemData[2] = 0;
					string strTmp = System.Text.Encoding.ASCII.GetString(bItemData);
					returnData.Add((UInt32)(UInt16.Parse(strTmp.Substring(0, 2), System.Globalization.NumberStyles.HexNumber)));

				}
				return returnData;
			}
		}

		/// <summary>
		/// Sends no status frame of its own. It builds a status-shaped buffer from M8000, M8124,
		/// the PLC type and two words at D8005, adds a BCC and 0x0D, and copies it into byteStatus.
		/// The buffer is 43 bytes: four flag bytes, 9 reserved, 6 hex characters, 21 reserved, BCC
		/// and terminator. The return value is byteStatus.Length, not the number of bytes written.
		/// Any exception returns -1, including a byteStatus shorter than 43 or an empty word list
		/// after a failed D8005 read.
		/// </summary>
		protected override int ReadPLCOperatingStatus(ref byte[] byteStatus)
		{
			if (!m_connection.IsPortOpen && !InitializeCommunication(false))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}

			try
			{
				List<byte> deviceStatus = new List<byte>();

				//Operation Status....
				bool monitorValue = false;
				MonitorOperand monitorOperand = new MonitorOperand("M8000");
				ReadOneBitOperand(monitorOperand, ref monitorValue);
				if (monitorValue == true)
				{
					deviceStatus.Add(Convert.ToByte('0'));  // [0] PLC STOP	
				}
				else
				{
					deviceStatus.Add(Convert.ToByte('1'));  // PLC RUN
				}

				MonitorOperand monitorOperand2 = new MonitorOperand("M8124");
				ReadOneBitOperand(monitorOperand2, ref monitorValue);
				if (monitorValue)
				{
					deviceStatus.Add(Convert.ToByte('1'));  // [1] MONITOR MODE: ON
				}
				else
				{
					deviceStatus.Add(Convert.ToByte('0'));  // [1] MONITOR MODE: OFF	
				}

				//Error Status....
				deviceStatus.Add(Convert.ToByte('0'));
				// ReadPLCType sends an AD frame, so building this status costs one more round
				// trip.
				if (ReadPLCType() == EnumPLCTypes.FT1A)
				{
					deviceStatus.Add(Convert.ToByte('D'));  // [3] if FT1A then error code  X'CPU DOWN'
				}
				else
				{
					deviceStatus.Add(Convert.ToByte('0'));  // [3]
				}



				//Reserved....
				for (int j = 0; j < 9; j++)
				{
					deviceStatus.Add(Convert.ToByte('0')); // 1 Byte
				}

				MonitorOperand monitorOperand3 = new MonitorOperand("D8005");
				List<UInt16> noOfBytes = new List<UInt16>();
				ReadNWordOperand(monitorOperand3, 2, noOfBytes);

				// Each mask keeps one nibble in place without shifting. The first character of its
				// hex text is that nibble's digit, e.g. word 0x1234 gives 0x1000 → "1000" → '1',
				// and so on down to '4'. A zero nibble formats as "0".
				int byte1 = noOfBytes[0] & 0xF000;
				int byte2 = noOfBytes[0] & 0x0F00;
				int byte3 = noOfBytes[0] & 0x00F0;
				int byte4 = noOfBytes[0] & 0x000F;

				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte1))[0]);
				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte2))[0]);
				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte3))[0]);
				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte4))[0]);

				// Only the low two nibbles of the second D8005 word are used, e.g. 0x00AB gives
				// 'A' and 'B'.
				int byte5 = noOfBytes[1] & 0x00F0;
				int byte6 = noOfBytes[1] & 0x000F;

				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte5))[0]);
				deviceStatus.Add(Encoding.ASCII.GetBytes(string.Format("{0:X}", byte6))[0]);


				//Reserved....
				for (int i = 0; i < 21; i++)
				{
					deviceStatus.Add(Convert.ToByte('0')); // 1 Byte
				}

				// Unlike a sent frame, this buffer has no leading 0x05, so the BCC covers only the
				// status bytes.
				byte[] bcc = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(deviceStatus.ToArray())));
				deviceStatus.Add((byte)bcc[0]);
				deviceStatus.Add((byte)bcc[1]);
				deviceStatus.Add(Convert.ToByte(0x0D));

				for (int invalue = 0; invalue < deviceStatus.ToArray().Length; invalue++)
				{
					byteStatus[invalue] = deviceStatus[invalue];
				}

				return byteStatus.Length;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Builds the AD frame, which carries no data: 0x05, device number, order, "AD", BCC, 0x0D,
		/// ten bytes in all. ReadPlcFirmwareVersion and ReadPLCType both send it.
		/// </summary>
		protected override byte[] ReadPLCOperatingStatusCommand()
		{
			List<byte> command = new List<byte>();
			command.Add(Convert.ToByte(0x05));
			command.Add(DeviceNumber[0]);
			command.Add(DeviceNumber[1]);
			command.Add(Order[0]);
			command.Add(Order[1]);
			command.Add(Encoding.ASCII.GetBytes("A")[0]);
			command.Add(Encoding.ASCII.GetBytes("D")[0]);

			char[] bcc = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
			command.Add((Encoding.ASCII.GetBytes(bcc[0].ToString()))[0]);
			command.Add((Encoding.ASCII.GetBytes(bcc[1].ToString()))[0]);
			command.Add(Convert.ToByte(0x0D));
			return command.ToArray();
		}

		/// <summary>
		/// Under the sync lock, reads two words from D8023: the first is the current scan time and
		/// the second the maximum. Both decimal parts are set to 0. Returns false with the outputs
		/// untouched if the port cannot be opened or the read fails.
		/// </summary>
		public override bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(false))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
					return false;
				}

				MonitorOperand monitorOperand = new MonitorOperand("D8023");
				List<UInt16> noOfBytes = new List<UInt16>();
				if (!ReadNWordOperand(monitorOperand, 2, noOfBytes))
				{
					return false;
				}

				currentInt = noOfBytes.ToArray()[0];
				currentDec = 0;
				maximumInt = noOfBytes.ToArray()[1];
				maximumDec = 0;

				return true;
			}
		}

		/// <summary>
		/// Sends an AD frame and parses the three hex characters at
		/// IndexOfDisplaySystemVersionForADReply with a leading '0', e.g. characters '1','2','3'
		/// give hex 0123, which is 291. Returns -1 on port or reply failure.
		/// </summary>
		protected override int ReadPlcFirmwareVersion()
		{
			//For FT, the PLC Fimrware is equal to PLC Operating Status....
			int plcFirmwareVersion = -1;

			if (!m_connection.IsPortOpen && !InitializeCommunication(false))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}
			byte[] readPLCOperationStatusCommand = ReadPLCOperatingStatusCommand();
			ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, readPLCOperationStatusCommand);

			Thread.Sleep(GetDelayBetweenCommunication());
			byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
			int replyLength = opCodeReplyArray.Length;

			if (VerifyReply(opCodeReplyArray, replyLength))
			{
				char[] firmwareVersion2Bytes = new char[5];
				firmwareVersion2Bytes[0] = '0';
				Array.Copy(opCodeReplyArray, IndexOfDisplaySystemVersionForADReply, firmwareVersion2Bytes, 1, 3);
				firmwareVersion2Bytes[4] = '\0';

				plcFirmwareVersion = int.Parse(new string(firmwareVersion2Bytes), System.Globalization.NumberStyles.HexNumber);
			}
			else
			{
				return -1;
			}
			return plcFirmwareVersion;
		}

		#endregion

		#region Write

		/// <summary>
		/// Writes one bit with a CI frame. Returns 1 on a verified reply, and -1 on port failure,
		/// an unsupported type, a failed reply or any exception, since the catch block discards
		/// exceptions. No delay is inserted before dispatch here.
		/// </summary>
		protected override int WriteOneBitOperand(IMonitorOperand monitorOperand, bool operandValue)
		{
			if (!m_connection.IsPortOpen && !InitializeCommunication(true))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}
			try
			{
				byte[] bytesOpcodeArray = new byte[5];
				byte bytesOpWord8LSBCode = 0;
				// For BlockBit the bit number is written in hex, padded to two characters, and its
				// second character is kept, e.g. bit 11 gives "0B" and 'B', and bit 3 gives "03"
				// and '3'.
				if (monitorOperand.OperandType == EnumOperandTypes.BlockBit)
				{
					bytesOpcodeArray = System.Text.Encoding.ASCII.GetBytes(monitorOperand.AllocationNumber.ToString("0000"));
					bytesOpWord8LSBCode = (byte)(monitorOperand.BitNumber.ToString("X").PadLeft(2, '0')[1]);
				}
				else
				{
					bytesOpcodeArray = System.Text.Encoding.ASCII.GetBytes(monitorOperand.AllocationNumber.ToString("0000"));
				}
				char internalOperandType;
				switch (monitorOperand.OperandType)
				{
					case EnumOperandTypes.InputRelay:
						internalOperandType = charForInputRelay;
						break;

					case EnumOperandTypes.OutputRelay:
						internalOperandType = charForOutputRelay;
						break;

					case EnumOperandTypes.InternalRelay:
						internalOperandType = charForInternalRelay;
						break;

					case EnumOperandTypes.ShiftRegister:
						internalOperandType = charForShiftRegisterBit;
						break;

					case EnumOperandTypes.BlockBit:
						internalOperandType = charForDataRegister;
						break;

					default:
						return -1;
				}

				// Frame layout: 0x05, device number, order, "CI", "01", PLC number, mode ('E' for
				// BlockBit, otherwise '6'), device code, '0', bit character or '0', four '0',
				// four-digit address, four data characters, BCC, 0x0D.
				List<byte> opCodeArray = new List<byte>();
				opCodeArray.Add(Convert.ToByte(0x05));
				opCodeArray.Add(DeviceNumber[0]);
				opCodeArray.Add(DeviceNumber[1]);
				opCodeArray.Add(Order[0]);
				opCodeArray.Add(Order[1]);
				opCodeArray.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43
				opCodeArray.Add(Encoding.ASCII.GetBytes("I")[0]);//0x49
				opCodeArray.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				opCodeArray.Add(Encoding.ASCII.GetBytes("1")[0]);//0x31
				opCodeArray.Add(PLCNumber[0]);
				opCodeArray.Add(PLCNumber[1]);


				opCodeArray.Add(monitorOperand.OperandType == EnumOperandTypes.BlockBit ? Encoding.ASCII.GetBytes("E")[0] : Encoding.ASCII.GetBytes("6")[0]);  // #IO code

				opCodeArray.Add(Convert.ToByte(internalOperandType));  // #IO code
				opCodeArray.Add(Convert.ToByte('0'));

				if (monitorOperand.OperandType == EnumOperandTypes.BlockBit)
				{
					opCodeArray.Add(bytesOpWord8LSBCode);  //#16 bit, Word8 LSB contains 1 bit data
				}
				else
				{
					opCodeArray.Add(Convert.ToByte('0'));
				}


				opCodeArray.Add(Convert.ToByte('0'));
				opCodeArray.Add(Convert.ToByte('0'));
				opCodeArray.Add(Convert.ToByte('0'));
				opCodeArray.Add(Convert.ToByte('0'));

				opCodeArray.Add(bytesOpcodeArray[0]);
				opCodeArray.Add(bytesOpcodeArray[1]);
				opCodeArray.Add(bytesOpcodeArray[2]);
				opCodeArray.Add(bytesOpcodeArray[3]);

				opCodeArray.Add(Convert.ToByte('0'));
				opCodeArray.Add(Convert.ToByte('0'));
				opCodeArray.Add(Convert.ToByte('0'));
				// The bit value is the last of four data characters, so the field reads "0001" or
				// "0000".
				opCodeArray.Add(Convert.ToByte(operandValue ? '1' : '0'));

				char[] bcc = string.Format("{0:X2}", CalculateBCC(opCodeArray.ToArray())).ToCharArray();
				opCodeArray.Add(Encoding.ASCII.GetBytes(bcc[0].ToString())[0]);
				opCodeArray.Add(Encoding.ASCII.GetBytes(bcc[1].ToString())[0]);
				opCodeArray.Add(Convert.ToByte(0x0D));

				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, opCodeArray);
				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
				int replyLength = opCodeReplyArray.Length;
				if (VerifyReply(opCodeReplyArray, replyLength))
				{
					return 1;
				}
				else
				{
					return -1;
				}

			}
			catch (Exception)
			{
			}
			return -1;
		}

		/// <summary>
		/// Writes operandValue through one CI frame built by WriteNBytesCommand. Returns 1 on a
		/// verified reply, 0 when the reply fails, and -1 when the port cannot be opened or the
		/// type has no write code. The caller's operandValue array is reordered in place before it
		/// is sent.
		/// </summary>
		public override int WriteNBytes(IMonitorOperand monitorOperand, int operandNumber, byte[] operandValue)
		{
			if (!m_connection.IsPortOpen && !InitializeCommunication(true))
			{
				m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				return -1;
			}
			char deviceChar = '\0';
			if (!GetOpenradCharForWriteWordDeviceCommand(monitorOperand, ref deviceChar))
			{
				return -1;
			}

			byte[] MSB = new byte[2];
			byte[] LSB = new byte[2];
			// Bit devices swap each pair of bytes, e.g. {0x12,0x34} becomes {0x34,0x12}. Timer,
			// counter and data registers swap the two-byte halves of each four-byte group, e.g.
			// {1,2,3,4} becomes {3,4,1,2}. Leftover trailing bytes, arrays shorter than one group
			// and all other types are left as they are.
			switch (monitorOperand.OperandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
				case EnumOperandTypes.ShiftRegister:
					if (operandValue.Length >= 2)
					{
						for (int i = 0; i < operandValue.Length / 2; i++)
						{
							Array.Copy(operandValue, i * 2, MSB, 0, 1);
							Array.Copy(operandValue, i * 2 + 1, LSB, 0, 1);

							Array.Copy(MSB, 0, operandValue, i * 2 + 1, 1);
							Array.Copy(LSB, 0, operandValue, i * 2, 1);
						}
					}
					break;
				case EnumOperandTypes.TimerCurrent:
				case EnumOperandTypes.CounterCurrent:
				case EnumOperandTypes.DataRegister:
					if (operandValue.Length >= 4)
					{
						for (int i = 0; i < operandValue.Length / 4; i++)
						{
							Array.Copy(operandValue, i * 4, MSB, 0, 2);
							Array.Copy(operandValue, i * 4 + 2, LSB, 0, 2);

							Array.Copy(MSB, 0, operandValue, i * 4 + 2, 2);
							Array.Copy(LSB, 0, operandValue, i * 4, 2);
						}
					}
					break;
			}

			int allocationNumber = monitorOperand.AllocationNumber;
			// Only the start address is passed; WriteNBytesCommand works out the address of each
			// later word.
			byte[] opCodeArray = WriteNBytesCommand(deviceChar, allocationNumber, operandValue);
			ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, opCodeArray);
			byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();

			int replyLength = opCodeReplyArray.Length;
			int resultStatus = 0;

			if (VerifyReply(opCodeReplyArray, replyLength))
			{
				resultStatus = 1;
			}
			else
			{
				resultStatus = 0;
			}

			return resultStatus;
		}

		/// <summary>
		/// Builds one CI frame with a header, a word count of operandValue.Length / 2 as two hex
		/// digits, and one block per word. Each block holds the PLC number, 'E', the device code,
		/// "FF", four '0', a four-digit address and the word as four hex characters. An odd
		/// trailing byte is not sent.
		/// </summary>
		public override byte[] WriteNBytesCommand(char internalOperandType, int operandNumber, byte[] operandValue)
		{
			List<byte> command = new List<byte>();

			command.Add(Convert.ToByte(0x05));
			command.Add(DeviceNumber[0]);
			command.Add(DeviceNumber[1]);
			command.Add(Order[0]);
			command.Add(Order[1]);
			command.Add(Convert.ToByte(0x43));
			command.Add(Convert.ToByte(0x49));

			//DataByteLength....
			byte[] byteStream = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", operandValue.Length / 2));
			command.Add(byteStream[0]);
			command.Add(byteStream[1]);

			byte[] operandNumberStr = new byte[4];
			int operandNumberToWrite;
			// The address steps by 20 per word for input, output and internal relays, by 16 for
			// shift registers, and by 1 for word devices, e.g. internal relay 40 with 4 bytes
			// gives addresses 0040 and 0060. The write mapping can yield 'C' (charForCounterBit),
			// which matches the charForTimerPreset case and so steps by 1.
			for (int i = 0; i < operandValue.Length / 2; i++)
			{
				switch (internalOperandType)
				{
					case charForInputRelay:
					case charForOutputRelay:
					case charForInternalRelay:
						operandNumberStr = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:D4}", operandNumber + i * incrementOfDevAddrFor16BitIQM));
						break;

					case charForShiftRegister:
						operandNumberStr = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:D4}", operandNumber + i * incrementOfDevAddrFor16BitR));
						break;

					case charForDataRegister:
					case charForTimerCurrent:
					case charForCounterCurrent:
					case charForTimerPreset:
					case charForCounterPreset:
						operandNumberStr = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:D4}", operandNumber + i));
						break;
				}

				command.Add(PLCNumber[0]);
				command.Add(PLCNumber[1]);
				command.Add(Convert.ToByte(0x45));//Mode           E=0x45...Normal IO mode/Converted Openrad
				command.Add(Convert.ToByte(internalOperandType));

				command.Add(Convert.ToByte(0x46));//Word8 MSB
				command.Add(Convert.ToByte(0x46));//Word8 LSB

				command.Add(Convert.ToByte('0'));
				command.Add(Convert.ToByte('0'));
				command.Add(Convert.ToByte('0'));
				command.Add(Convert.ToByte('0'));


				command.Add(operandNumberStr[0]);
				command.Add(operandNumberStr[1]);
				command.Add(operandNumberStr[2]);
				command.Add(operandNumberStr[3]);

				byte[] currentOperandValue = new byte[2];
				Array.Copy(operandValue, i * 2, currentOperandValue, 0, 2);

				// Each byte becomes two hex characters, so {0x12,0xAB} is sent as "12AB".
				char[] MSB = string.Format("{0:X2}", currentOperandValue[0]).ToCharArray();
				char[] LSB = string.Format("{0:X2}", currentOperandValue[1]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(MSB[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(MSB[1].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(LSB[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(LSB[1].ToString())[0]);
			}

			char[] bcc = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
			command.Add(Encoding.ASCII.GetBytes(bcc[0].ToString())[0]);
			command.Add(Encoding.ASCII.GetBytes(bcc[1].ToString())[0]);
			command.Add(Convert.ToByte(0x0D));
			return command.ToArray();
		}

		#endregion

		/********************************************
		 * FT specific functions....
		 * ******************************************/
		public override bool VerifyReply(byte[] commandReply, int replyLength)
		{
			// Judges a reply by its first byte. 0x02 passes only if the BCC over all bytes except
			// the last three matches the two hex characters before the terminator. 0x06 passes,
			// and 0x15 fails without counting an error. Any other first byte counts an invalid
			// reply code. An empty reply increments the NG error count and fails, and replies of 1
			// to 3 bytes fail without counting. Example: a 12-byte 0x02 reply checks the BCC of
			// bytes 0 to 8 against bytes 9 and 10. Exceptions are rethrown.
			try
			{
				bool success = false;
				if (replyLength == 0)
				{
					m_CommError.IncrementNGErrorCount(7u);
					success = false;
					return false;
				}

				if (replyLength <= 3)
				{
					return false;
				}

				switch (commandReply[0])
				{
					case 0x02:
						{
							success = true;
							uint CalculatedBCC = CalculateBCC(commandReply, replyLength - 3);
							byte[] bccValue = new byte[] { commandReply[replyLength - 3], commandReply[replyLength - 2], 0 };
							uint BCC = UInt32.Parse(Encoding.ASCII.GetString(bccValue), System.Globalization.NumberStyles.HexNumber);
							if (CalculatedBCC != BCC)
							{
								m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
								success = false;
							}
						}
						break;
					case 0x06:
						success = true;
						break;
					case 0x15:
						success = false;
						break;
					default:
						m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
						success = false;
						break;
				}
				return success;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Connects through MakeConnectionWithPLC, then reports FT1A only if ReadPLCType identifies
		/// it; otherwise, or on any exception, returns Undefined.
		/// </summary>
		public override EnumPLCTypes GetPlcType()
		{
			try
			{
				EnumPLCTypes plcType = EnumPLCTypes.Undefined;

				if (MakeConnectionWithPLC())
				{

					if (ReadPLCType() == EnumPLCTypes.FT1A)
					{
						plcType = EnumPLCTypes.FT1A;
					}
					else
					{
						plcType = EnumPLCTypes.Undefined;
					}
					return plcType;
				}
				return plcType;
			}
			catch
			{
				return EnumPLCTypes.Undefined;
			}

		}

		/// <summary>
		/// Returns operandNumber when the span fits under the device maximum, otherwise the highest
		/// start that fits. The span is 10 addresses per byte for input, output and internal relays
		/// and 8 per byte for shift registers. Example: internal relay 1270 with 2 bytes gives 1290
		/// &gt; 1280, so it returns 1260, and shift register 120 with 2 bytes gives 136 &gt; 128,
		/// so it returns 112. Codes with no maximum set are returned unchanged.
		/// </summary>
		public override ushort CheckDeviceNo(char internalOperandType, ushort operandNumber, int noOfBytes)
		{
			ushort maxAllocationNumber = 0;

			switch (internalOperandType)
			{
				case charForInputRelay:
					maxAllocationNumber = 160;
					break;

				case charForOutputRelay:
					maxAllocationNumber = 160;
					break;

				case charForInternalRelay:
					// Internal relays at 8000 or above are checked against 8180; lower addresses
					// are checked against 1280.
					if (operandNumber >= 8000)
					{
						maxAllocationNumber = 8180;   //FT1A8180
					}
					else
					{
						maxAllocationNumber = 1280;  //FT1A1280
					}
					break;

				case charForShiftRegister:
					maxAllocationNumber = 128;

					if ((operandNumber + 8 * noOfBytes) > maxAllocationNumber)
					{
						return (ushort)(maxAllocationNumber - 8 * noOfBytes);
					}
					return operandNumber;
			}

			if (maxAllocationNumber == 0)
			{
				return operandNumber;
			}


			if ((operandNumber + 10 * noOfBytes) > maxAllocationNumber)
			{
				return (ushort)(maxAllocationNumber - 10 * noOfBytes);
			}
			return operandNumber;
		}

		/// <summary>
		/// Under the sync lock, sends a CZ frame ("CZ0C0E" plus fourteen '0') and returns whether
		/// the reply verifies. Returns false if the port cannot be opened.
		/// </summary>
		public override bool ClearError()
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(true))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
					return false;
				}
				List<byte> command = new List<byte>();
				command.Add(Convert.ToByte(0x05));
				command.Add(DeviceNumber[0]);
				command.Add(DeviceNumber[1]);
				command.Add(Order[0]);
				command.Add(Order[1]);
				command.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43
				command.Add(Encoding.ASCII.GetBytes("Z")[0]);//0x5A
				command.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				command.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43
				command.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				command.Add(Encoding.ASCII.GetBytes("E")[0]);//0x45

				for (int i = 0; i < 14; i++)
				{
					command.Add(Encoding.ASCII.GetBytes("0")[0]); ;
				}

				byte[] bcc = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
				command.Add(bcc[0]);
				command.Add(bcc[1]);
				command.Add(Convert.ToByte(0x0D));

				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, command);

				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
				int replyLength = opCodeReplyArray.Length;

				return VerifyReply(opCodeReplyArray, replyLength);
			}
		}

		/// <summary>
		/// Under the sync lock, sends an AA frame with '0' and the mode byte. The reply is not
		/// checked, and when the port cannot be opened the error is counted but the frame is still
		/// built and dispatched.
		/// </summary>
		public override void ChangeFTTouchMode(byte mode)
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(true))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				}

				List<byte> command = new List<byte>();
				command.Add(Convert.ToByte(0x05));
				command.Add(DeviceNumber[0]);
				command.Add(DeviceNumber[1]);
				command.Add(Order[0]);
				command.Add(Order[1]);
				command.Add(Encoding.ASCII.GetBytes("A")[0]);//0x41
				command.Add(Encoding.ASCII.GetBytes("A")[0]);//0x41
				command.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				command.Add(mode);//0x31-Monitor 0x30-Normal

				byte[] bcc = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
				command.Add(bcc[0]);
				command.Add(bcc[1]);
				command.Add(Convert.ToByte(0x0D));

				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, command);

				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();

			}
		}

		/// <summary>
		/// Under the sync lock, sends a BC frame with two-digit decimal fields taken from
		/// newDateTime[0], [1], [2], [4], [5] and [6], e.g. year 24 becomes "24"; index 3 is not
		/// sent. The list must have at least seven entries. Returns whether the reply verifies; a
		/// port failure is counted but the send still goes ahead.
		/// </summary>
		public override bool AdjustCalendarClock(List<ushort> newDateTime)
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(true))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				}

				List<byte> command = new List<byte>();
				command.Add(Convert.ToByte(0x05));
				command.Add(DeviceNumber[0]);
				command.Add(DeviceNumber[1]);
				command.Add(Order[0]);
				command.Add(Order[1]);
				command.Add(Encoding.ASCII.GetBytes("B")[0]);//0x42
				command.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43

				char[] year = string.Format("{0:D2}", newDateTime[0]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(year[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(year[1].ToString())[0]);

				char[] month = string.Format("{0:D2}", newDateTime[1]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(month[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(month[1].ToString())[0]);

				char[] date = string.Format("{0:D2}", newDateTime[2]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(date[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(date[1].ToString())[0]);

				char[] hours = string.Format("{0:D2}", newDateTime[4]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(hours[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(hours[1].ToString())[0]);

				char[] minutes = string.Format("{0:D2}", newDateTime[5]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(minutes[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(minutes[1].ToString())[0]);

				char[] seconds = string.Format("{0:D2}", newDateTime[6]).ToCharArray();
				command.Add(Encoding.ASCII.GetBytes(seconds[0].ToString())[0]);
				command.Add(Encoding.ASCII.GetBytes(seconds[1].ToString())[0]);

				byte[] bcc = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
				command.Add(bcc[0]);
				command.Add(bcc[1]);
				command.Add(Convert.ToByte(0x0D));

				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, command);

				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
				int replyLength = opCodeReplyArray.Length;

				return VerifyReply(opCodeReplyArray, replyLength);
			}
		}

		/// <summary>
		/// Reads M8125 without taking the sync lock and returns true only when the read succeeds
		/// and the bit is set.
		/// </summary>
		public override bool IsPLCRunning()
		{
			MonitorOperand monitorOperand = new MonitorOperand("M8125");
			int result = 0;
			bool monitorValue = false;
			result = ReadOneBitOperand(monitorOperand, ref monitorValue);
			if (result == 1)
			{
				return monitorValue;
			}
			return false;
		}

		/// <summary>
		/// Under the sync lock, sends a CY frame ("CY0R0S" plus twenty-eight '0') and maps one
		/// reply byte to the programming method.
		/// </summary>
		public override FT1AProgramType GetProgrammingMethod()
		{
			lock (sync)
			{
				if (!m_connection.IsPortOpen && !InitializeCommunication(true))
				{
					m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
				}

				List<byte> command = new List<byte>();
				command.Add(Convert.ToByte(0x05));
				command.Add(DeviceNumber[0]);
				command.Add(DeviceNumber[1]);
				command.Add(Order[0]);
				command.Add(Order[1]);
				command.Add(Encoding.ASCII.GetBytes("C")[0]);//0x43
				command.Add(Encoding.ASCII.GetBytes("Y")[0]);//0x59
				command.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				command.Add(Encoding.ASCII.GetBytes("R")[0]);//0x52
				command.Add(Encoding.ASCII.GetBytes("0")[0]);//0x30
				command.Add(Encoding.ASCII.GetBytes("S")[0]);//0x53

				for (int i = 0; i < 28; i++)
				{
					command.Add(Encoding.ASCII.GetBytes("0")[0]); ;
				}

				byte[] bcc = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
				command.Add(bcc[0]);
				command.Add(bcc[1]);
				command.Add(Convert.ToByte(0x0D));

				ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, command);

				byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
				int programDeviceNumVal = 6;
				FT1AProgramType programingMethodVal = FT1AProgramType.ULD;
				// ULD is also returned when verification fails or the reply is too short to reach
				// offset 6.
				if (!VerifyReply(opCodeReplyArray, opCodeReplyArray.Length) || opCodeReplyArray.Length <= programDeviceNumVal)
				{
					return programingMethodVal;
				}
				// The program method is read from byte 6 of the reply. An unknown value defaults
				// to ULD.
				switch (opCodeReplyArray[programDeviceNumVal])
				{
					case 0x30://0.StandardULDmemory1and2
						programingMethodVal = FT1AProgramType.ULD;
						break;
					case 0x31://1.ForceFlashat#0999to#1000
						programingMethodVal = FT1AProgramType.Flash;
						break;
				}
				return programingMethodVal;
			}
		}

		#region Private Methods
		/// <summary>
		/// Sends an AD frame and reports FT1A only when the reply verifies and bytes 5 and 6 are
		/// 0x34 and 0x30; any other reply, including a failed one, gives Undefined. It does not
		/// open the port itself, so callers must do that first.
		/// </summary>
		private EnumPLCTypes ReadPLCType()
		{
			byte[] readPLCOperationStatusCommand = ReadPLCOperatingStatusCommand();
			ProtocolConversionModule pcm = new ProtocolConversionModule(m_connection, readPLCOperationStatusCommand);

			Thread.Sleep(GetDelayBetweenCommunication());
			byte[] opCodeReplyArray = pcm.DispatchPacketAndGetReplyFromPLC().ToArray();
			int replyLength = opCodeReplyArray.Length;

			EnumPLCTypes plcType = EnumPLCTypes.Undefined;

			if (VerifyReply(opCodeReplyArray, replyLength))
			{
				if (opCodeReplyArray[5] == 0x34 && opCodeReplyArray[6] == 0x30)
				{
					plcType = EnumPLCTypes.FT1A;
				}
				else
				{
					plcType = EnumPLCTypes.Undefined;
				}
			}

			return plcType;
		}

		/// <summary>
		/// Maps an operand type to its code for word reads; returns false, leaving operandChar
		/// unchanged, for types without one. Timer and counter operands whose second character is
		/// 'C' (e.g. "tC005") get the timer-current or counter-current code; others get
		/// charForCounterBit or charForCounterPreset. Block registers and analog input can be read
		/// but not written.
		/// </summary>
		private bool GetOpenradCharForReadWordDeviceCommand(IMonitorOperand monitorOperand, ref char operandChar)
		{
			bool valueReceived = true;
			switch (monitorOperand.OperandType)
			{

				case EnumOperandTypes.InputRelay:
					operandChar = charForInputRelay;
					break;
				case EnumOperandTypes.OutputRelay:
					operandChar = charForOutputRelay;
					break;
				case EnumOperandTypes.InternalRelay:
					operandChar = charForInternalRelay;
					break;
				case EnumOperandTypes.ShiftRegister:
					operandChar = charForShiftRegister;
					break;
				case EnumOperandTypes.TimerCurrent:
					if (monitorOperand.OperandString[1] == 'C') //tC000
					{
						operandChar = charForTimerCurrent;
					}
					else
					{
						operandChar = charForCounterBit;
					}
					break;
				case EnumOperandTypes.CounterCurrent:
					if (monitorOperand.OperandString[1] == 'C') //cC000
					{
						operandChar = charForCounterCurrent;
					}
					else
					{
						operandChar = charForCounterPreset;
					}
					break;
				case EnumOperandTypes.DataRegister:
					operandChar = charForDataRegister;
					break;
				case EnumOperandTypes.BlockRegister:
					operandChar = charForBlockRelay;
					break;
				case EnumOperandTypes.AnalogInput:
					operandChar = charForAnalogInput;
					break;
				default:
					valueReceived = false;
					break;
			}
			return valueReceived;
		}

		/// <summary>
		/// Same mapping for word writes, except that the first character ('t' or 'c') picks the
		/// current-value code instead of the second. Block registers and analog input return false
		/// here.
		/// </summary>
		private bool GetOpenradCharForWriteWordDeviceCommand(IMonitorOperand monitorOperand, ref char operandChar)
		{
			bool valueReceived = true;
			switch (monitorOperand.OperandType)
			{

				case EnumOperandTypes.InputRelay:
					operandChar = charForInputRelay;
					break;
				case EnumOperandTypes.OutputRelay:
					operandChar = charForOutputRelay;
					break;
				case EnumOperandTypes.InternalRelay:
					operandChar = charForInternalRelay;
					break;
				case EnumOperandTypes.ShiftRegister:
					operandChar = charForShiftRegister;
					break;
				case EnumOperandTypes.TimerCurrent:
					if (monitorOperand.OperandString[0] == 't') //tC000
					{
						operandChar = charForTimerCurrent;
					}
					else
					{
						operandChar = charForCounterBit;
					}
					break;
				case EnumOperandTypes.CounterCurrent:
					if (monitorOperand.OperandString[0] == 'c') //cC000
					{
						operandChar = charForCounterCurrent;
					}
					else
					{
						operandChar = charForCounterPreset;
					}
					break;
				case EnumOperandTypes.DataRegister:
					operandChar = charForDataRegister;
					break;
				default:
					valueReceived = false;
					break;
			}
			return valueReceived;
		}

		/// <summary>
		/// Decodes noOfBytes pairs of ASCII hex characters into bytes, e.g. "3412" gives 0x34 then
		/// 0x12. deviceDataArray must hold at least 2 × noOfBytes characters, and non-hex
		/// characters make byte.Parse throw.
		/// </summary>
		private void GetHexValueFromASCIIBytes(int noOfBytes, byte[] deviceDataArray, ref List<byte> bytesRead)
		{
			for (int index = 0; index < noOfBytes; index++)
			{
				byte[] element = new byte[3];
				Array.Copy(deviceDataArray, (index * 2), element, 0, 2);
				element[2] = 0;
				String bytes = Encoding.ASCII.GetString(element);
				bytesRead.Add(byte.Parse(bytes, System.Globalization.NumberStyles.HexNumber));
			}
		}

		/// <summary>
		/// Moves an unaligned bit-device start address down to its word boundary and adds two bytes
		/// to cover the extra word, e.g. shift register 37 with 2 bytes becomes 32 with 4 bytes.
		/// Aligned addresses and word devices are left unchanged.
		/// </summary>
		private void CalNoOfBytesAndAllocatoinNo(EnumOperandTypes operandType, ref int allocationNumber, ref int noOfBytes)
		{
			switch (operandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
					if (allocationNumber % incrementOfDevAddrFor16BitIQM != 0)  // Not % 20=0
					{
						allocationNumber = (allocationNumber / incrementOfDevAddrFor16BitIQM) * incrementOfDevAddrFor16BitIQM;
						noOfBytes = noOfBytes + 2;
					}
					break;
				case EnumOperandTypes.ShiftRegister:
				case EnumOperandTypes.BlockRegister:
					if (allocationNumber % incrementOfDevAddrFor16BitR != 0)  // Not % 16=0
					{
						allocationNumber = (allocationNumber / incrementOfDevAddrFor16BitR) * incrementOfDevAddrFor16BitR;
						noOfBytes = noOfBytes + 2;
					}
					break;
				case EnumOperandTypes.MicroDataRegister:
				case EnumOperandTypes.TimerCurrent:
				case EnumOperandTypes.CounterCurrent:
				case EnumOperandTypes.DataRegister:
					break;
			}
		}

		/// <summary>
		/// Words to copy from the reply, as bytes divided by two and rounded up, using the enlarged
		/// count only for unaligned bit devices. Example: relay 45 asked for 2 bytes has an
		/// adjusted count of 4 and gives 2 words. MicroDataRegister and unlisted types give 0.
		/// </summary>
		private int CalNoOfWordsToReadValues(IMonitorOperand monitorOperand, int tempNoOfBytes, int noOfBytesToRead)
		{
			int noOfWordToReadValues = 0;
			switch (monitorOperand.OperandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
					if (monitorOperand.AllocationNumber % incrementOfDevAddrFor16BitIQM != 0)  // Not % 20=0
					{
						noOfWordToReadValues = (tempNoOfBytes % 2 == 0 ? (tempNoOfBytes / 2) : (tempNoOfBytes / 2 + 1));
					}
					else
					{
						noOfWordToReadValues = (noOfBytesToRead % 2 == 0 ? (noOfBytesToRead / 2) : (noOfBytesToRead / 2 + 1));
					}
					break;
				case EnumOperandTypes.ShiftRegister:
				case EnumOperandTypes.BlockRegister:
					if (monitorOperand.AllocationNumber % incrementOfDevAddrFor16BitR != 0)  // Not % 16=0
					{
						noOfWordToReadValues = (tempNoOfBytes % 2 == 0 ? (tempNoOfBytes / 2) : (tempNoOfBytes / 2 + 1));
					}
					else
					{
						noOfWordToReadValues = (noOfBytesToRead % 2 == 0 ? (noOfBytesToRead / 2) : (noOfBytesToRead / 2 + 1));
					}
					break;
				case EnumOperandTypes.TimerCurrent:
				case EnumOperandTypes.CounterCurrent:
				case EnumOperandTypes.DataRegister:
				case EnumOperandTypes.AnalogInput:
					noOfWordToReadValues = (noOfBytesToRead % 2 == 0 ? (noOfBytesToRead / 2) : (noOfBytesToRead / 2 + 1));
					break;
				case EnumOperandTypes.MicroDataRegister:
					break;
			}
			return noOfWordToReadValues;
		}

		/// <summary>
		/// Chooses the decoding by operand type. Bit devices go through the shifting decoder with
		/// their own stride; word devices decode exactly noOfBytesToRead bytes. MicroDataRegister
		/// and unlisted types add nothing.
		/// </summary>
		private void SetReadValuesToList(IMonitorOperand monitorOperand, int tempNoOfBytes, byte[] deviceDataArray, ref List<byte> bytesRead, int noOfBytesToRead)
		{
			switch (monitorOperand.OperandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
					GetHexValueFromASCIIBytesForBitDevice(monitorOperand, tempNoOfBytes, deviceDataArray, ref bytesRead, noOfBytesToRead, incrementOfDevAddrFor16BitIQM);
					break;
				case EnumOperandTypes.ShiftRegister:
				case EnumOperandTypes.BlockRegister:
					GetHexValueFromASCIIBytesForBitDevice(monitorOperand, tempNoOfBytes, deviceDataArray, ref bytesRead, noOfBytesToRead, incrementOfDevAddrFor16BitR);
					break;
				case EnumOperandTypes.TimerCurrent:
				case EnumOperandTypes.CounterCurrent:
				case EnumOperandTypes.DataRegister:
				case EnumOperandTypes.AnalogInput:
					GetHexValueFromASCIIBytes(noOfBytesToRead, deviceDataArray, ref bytesRead);
					break;
				case EnumOperandTypes.MicroDataRegister:
					break;
			}
		}

		/// <summary>
		/// Aligned reads decode noOfBytesToRead bytes directly. Unaligned reads decode all
		/// tempNoOfBytes bytes and then realign them. At 6 bytes or fewer, the bytes are read as a
		/// 64-bit value in BitConverter's byte order and shifted right by the offset within the
		/// word, and the low 32 bits are kept as four bytes. With more than 6 bytes, the first and
		/// last decoded bytes are dropped instead.
		/// </summary>
		private void GetHexValueFromASCIIBytesForBitDevice(IMonitorOperand monitorOperand, int tempNoOfBytes, byte[] deviceDataArray, ref List<byte> bytesRead, int noOfBytesToRead, int incrementOfDevAddr)
		{
			if (monitorOperand.AllocationNumber % incrementOfDevAddr != 0)
			{
				GetHexValueFromASCIIBytes(tempNoOfBytes, deviceDataArray, ref bytesRead);

				/*******************
				 * Convert 4 bytes to 64 bits value
				 * shift right one bit to get actual value starting from bits before 8
				 * shift right 2 bits to get actual value 
				 ******************/

				if (bytesRead.ToArray().Length <= 6) //stream outputRelay100 = new byte[]{ 0x30, 0x30, 0x30, 0x31 };
				{
					// Pads with zero bytes up to the 8 that ToUInt64 needs.
					while (bytesRead.ToArray().Length != 8)
					{
						bytesRead.Add(Convert.ToByte(0));  //stream outputRelay100 = new byte[]{ 0x30, 0x30, 0x30, 0x31, 0x0, 0x0, 0x0, 0x0 }
					}
					ulong inputValue = System.BitConverter.ToUInt64(bytesRead.ToArray(), 0);
					bytesRead.Clear();
					uint returnValue = 0;
					// Offsets 0 to 7 shift by the offset itself, and offsets 10 to 17 shift by two
					// less, so offset 10 maps to shift 8 and relay 45 (offset 5) shifts by 5.
					if ((monitorOperand.AllocationNumber % incrementOfDevAddr) >= 10)
					{
						returnValue = (uint)(inputValue >> ((monitorOperand.AllocationNumber % incrementOfDevAddr) - 2));
					}
					else
					{
						returnValue = (uint)(inputValue >> (monitorOperand.AllocationNumber % incrementOfDevAddr));
					}
					byte[] outDeviceDataArray = System.BitConverter.GetBytes(returnValue);
					bytesRead.Add(outDeviceDataArray[0]);
					bytesRead.Add(outDeviceDataArray[1]);
					bytesRead.Add(outDeviceDataArray[2]);
					bytesRead.Add(outDeviceDataArray[3]);
				}
				else //stream outputRelay150 = new byte[]{ 0x30, 0x30, 0x30, 0x31, 0x30, 0x30, 0x30, 0x31 }
				{
					// Keeps decoded bytes 1 to n−2, e.g. 8 decoded bytes leave bytes 1 to 6.
					byte[] byteArray = new byte[bytesRead.ToArray().Length - 2];
					Array.Copy(bytesRead.ToArray(), 1, byteArray, 0, byteArray.Length);
					bytesRead.Clear();

					for (int i = 0; i < byteArray.Length; i++)
					{
						bytesRead.Add(byteArray[i]);
					}
				}
			}
			else
			{
				GetHexValueFromASCIIBytes(noOfBytesToRead, deviceDataArray, ref bytesRead);
			}
		}
		#endregion
	}
}
