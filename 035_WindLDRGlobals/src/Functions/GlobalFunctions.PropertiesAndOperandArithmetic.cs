/*
 * Provides static helpers shared across the program: plain get/set properties over static fields
 * that hold process-wide flags, settings and callback delegates, and arithmetic that steps operand
 * addresses such as relays, timers, counters and register bits forward or back while keeping each
 * type's digit scheme. It also estimates byte counts from command operand strings, computes block
 * check values for serial frames, and supplies file, folder, text-truncation and update-launcher
 * utilities for the Windows Forms UI. The operand methods parse and rebuild strings through
 * GetOperandType, GetTimerCounterType, GetAllocationNumberValue and the TalviniaOctal conversion
 * helpers. None of the properties validate their input, so a value set by one caller is seen by
 * every other caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.APIS;

namespace WindLDR.Globals.Functions
{
	#region GlobalFunctions
	public partial class GlobalFunctions
	{
		#region Properties
		/// <summary>
		/// Each property below only reads or writes its static field, so its value is shared by the
		/// whole process and stays set until some caller changes it again.
		/// </summary>
		public static bool IsImportSecurityScreens
		{
			get
			{
				return isImportSecurityScreens;
			}
			set
			{
				isImportSecurityScreens = value;
			}
		}

		public static bool IsReuseScreen
		{
			get
			{
				return isReuseScreen;
			}
			set
			{
				isReuseScreen = value;
			}
		}

		public static bool IsSimulatorMode
		{
			get
			{
				return isSimulatorMode;
			}
			set
			{
				isSimulatorMode = value;
			}
		}

		public static bool IsNeedToRefreshHashForL2f
		{
			get
			{
				return isNeedToRefreshHashForL2f;
			}
			set
			{
				isNeedToRefreshHashForL2f = value;
			}
		}

		public static bool IsUseWindows1252InsteadOfANSI
		{
			get
			{
				return isUseWindows1252InsteadOfANSI;
			}
			set
			{
                isUseWindows1252InsteadOfANSI = value;
			}
		}

        public static bool IsUseWindows1258InsteadOfVietnameseUTF8
        {
            get
            {
                return isUseWindows1258InsteadOfVietnameseUTF8;
            }
            set
            {
                isUseWindows1258InsteadOfVietnameseUTF8 = value;
            }
        }
        
		public static bool IsImportFromWebPageEditor
		{
			get
			{
				return isImportFromWebPageEditor;
			}
			set
			{
				isImportFromWebPageEditor = value;
			}
		}

		public static bool IsCopyPaste
		{
			get
			{
				return isCopyPaste;
			}
			set
			{
				isCopyPaste = value;
			}
		}

		public static bool IsConvertingOldProject
		{
			get
			{
				return isConvertOldProject;
			}

			set
			{
				isConvertOldProject = value;
			}
		}

		public static bool IsConvertingOldProjectFromNV2
		{
			get
			{
				return isConvertOldProjectFromNV2;
			}
			set
			{
				isConvertOldProjectFromNV2 = value;
			}
		}

        public static bool IsConvertingOldProjectFromNV3
        {
            get
            {
                return isConvertOldProjectFromNV3;
            }
            set
            {
                isConvertOldProjectFromNV3 = value;
            }
        }

        public static bool IsNeedValidateCheck
        {
            get
            {
                return isNeedValidateCheck;
            }
            set
            {
                isNeedValidateCheck = value;
            }
        }

        public static bool IsUploadFromFT1ATouch
        {
            get
            {
                return isUploadFromFT1ATouch;
            }
            set
            {
                isUploadFromFT1ATouch = value;
            }
        }

        public static byte EndianForControlDevice
        {
            get
            {
                return endianForControlDevice;
            }
            set
            {
                endianForControlDevice = value;
            }
        }

		public static bool IsUploadFromHG3G4GHG5FWithNV2
		{
			get
			{
				return isUploadFromHG3G4GHG5FWithNV2;
			}
			set
			{
				isUploadFromHG3G4GHG5FWithNV2 = value;
			}
		}

        public static bool IsCompareProject
        {
            get
            {
                return isCompareProject;
            }
            set
            {
                isCompareProject = value;
            }
        }

		public static bool IsWNV4
		{
			get
			{
				return isWNV4;
			}
			set
			{
				isWNV4 = value;
			}
		}

		public static string TagFileNameForNV2
		{
			get
			{
				return tagFileNameForNV;
			}
			set
			{
				tagFileNameForNV = value;
			}
		}

		public static TALVINIAApplications ApplicationInvoker
		{
			get
			{
				return applicationInvoker;
			}
			set
			{
				applicationInvoker = value;
			}
		}

        public static string WnvIniFileName
        {
            get
            {
                return nvIniFileName;
            }
            set
            {
                nvIniFileName = value;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Setting any of these delegate properties replaces whatever delegate was stored before
        /// rather than adding another handler to it.
        /// </summary>
        public static UpdateProjectWindowOperandData RefreshOperandDataFromProjectWindow
		{
			get
			{
				return refreshOperandDataFromProjectWindow;
			}
			set
			{
				refreshOperandDataFromProjectWindow = value;
			}

		}

		/// <summary>
		/// Used to notify the communication settings has been updated.
		/// </summary>
		public static UpdateCommunicationSettings RefreshCommunicationSettings
		{
			get
			{
				return refreshCommunicationSettings;
			}
			set
			{
				refreshCommunicationSettings = value;
			}
		}

		public static RefreshScreen RefreshLadderScreen
		{
			get
			{
				return refreshLadderScreen;
			}
			set
			{
				refreshLadderScreen = value;
			}
		}

        #endregion

        #region internal static class methods

        /// <summary>
        /// Adds up a count from each operand string, chosen by the operand's first character; empty
        /// strings, '%', '&amp;' and any other prefix add nothing. Most cases read characters at
        /// fixed indexes, so an operand shorter than its case expects throws, and Convert throws on
        /// a non-digit character.
        /// </summary>
        public static int GetNumberOfBytes(String[] data, int commandID)
		{
			int nCounter = 0;
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].Length >= 1)
				{
					char operandPrefix = data[i][0];
					switch (operandPrefix)
					{
                        case '#':
							// For command 1194 the two characters at indexes 6 and 7 are read as a
							// two-digit decimal count.
							if (commandID == 1194)
							{
								//No 1194 (Upload the shift register range) 
								//	#S0016
								//	Shift register number (cnt.): 0 to 8246
								int shifNo = System.Convert.ToInt32(string.Concat(data[i][6].ToString(), data[i][7].ToString()));
								nCounter += shifNo;
							}
							else
							{
								//command 1178 (Upload up, down counter with high speed counter settings): 
								//#C271
								string[] values = data[i].Split(new char[] { ' ', '#' }, StringSplitOptions.RemoveEmptyEntries);
								int temp = 0;
								int.TryParse(values[1], out temp);
								nCounter+= temp;
							}
						break;

						case '[':		// [008]
							// Only the single digit at index 7 is used, so this case adds 0 to 9.
							int iNumber = System.Convert.ToInt32(data[i][7].ToString());
							nCounter += iNumber;
							break;
						case '"':
							string newStr = data[i].ToString();
							// The quoted text is measured in the system default encoding, so a
							// multibyte character counts as more than one byte; the 2 subtracted
							// are the two quote characters, e.g. a 4-character "AB" with its
							// quotes adds 2.
							Encoding enc = System.Text.Encoding.Default;
							byte[] bytes = enc.GetBytes(newStr);
							nCounter += bytes.Length - 2;
							break;
						case '<':			// <3 H0000>
						case '(':          // (n H Constant)
							// The part after the first space is read at fixed positions: index 1
							// is a one-digit multiplier and indexes 3 and 4 a two-digit count. For
							// "(A X2 10V)" the part is "X2 10V)", giving 2 × 10 = 20, plus 1 for
							// the 'V' unless the command is 1194, so 21.
							int cursor = data[i].IndexOf(" ") + 1;
							string lastOperand = data[i].Substring(cursor);
							string n = lastOperand[1].ToString();
							//Used for EV
							String nStr = String.Concat(lastOperand[3].ToString(), lastOperand[4].ToString());
							nCounter += System.Convert.ToInt32(n) * System.Convert.ToInt32(nStr);
							if (commandID != 1194 && lastOperand.IndexOf('V') > 0)
								nCounter++;
							break;
						case '%':          // (ASCII Text)
							break;
						case '\'':       // ('H from 1 to ZZ5) 
							// Integer division, so a 9-character operand adds 2.
							nCounter += data[i].Length / 4;
							break;
						case '&':
							break;
						default:
							break;
					}
				}
			}
			return nCounter;
		}

		/// <summary>
		/// Every key whose Text equals the symbol has its mapped value updated, not only the first
		/// match. Values must be Controls or the cast throws; only the values are changed, so
		/// enumerating the keys is not disturbed.
		/// </summary>
		public static void ManageComments(String symbol, String comment, Hashtable tagTable)
		{
			foreach (Control ctrl in tagTable.Keys)
			{
				if (ctrl.Text == symbol)
				{
					((Control)tagTable[ctrl]).Text = comment;
				}
			}
		}

		/// <summary>
		/// Increment the bit portion of the address.
		/// </summary>
		/// <param name="operandType"></param>
		/// <param name="allocationNumber"></param>
		/// <param name="bitNumber"></param>
		/// <param name="bit"></param>
		public static void IncrementBitAddress(EnumOperandTypes operandType, ref int allocationNumber, ref int bitNumber, int bit)
		{
			// Moves an address forward by a number of bits and writes the result back through the
			// ref parameters; types not listed leave both unchanged.
			switch (operandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
					// For relays the last decimal digit is a bit index 0 to 7 and the rest counts
					// bytes, so 17 plus 3 bits gives units 10, which carries to 22. A single carry
					// is enough while the incoming units digit is 0 to 7, since the sum stays
					// below 15.
					int tens = allocationNumber / 10;
					int units = allocationNumber % 10;
					tens += bit / 8;
					units += bit % 8;
					//If we've hit 8 or above in the "units" category then we need to carry over into "tens"
					if (units > 7)
					{
						tens++;
						units -= 8;
					}
					allocationNumber = (tens * 10) + units;
					break;

				case EnumOperandTypes.Timer:
				case EnumOperandTypes.Counter:
				case EnumOperandTypes.ShiftRegister:
					// These types number each point with a plain integer, so the count is added
					// directly.
					allocationNumber = allocationNumber + bit;
					break;

				case EnumOperandTypes.LinkRegisterBit:
				case EnumOperandTypes.DataRegisterBit:
					// A negative bit number means the operand has no bit part, and then nothing
					// changes. Otherwise bits run 0 to 15 per word: bit 14 plus 5 gives 19, so the
					// word rises by 1 and the bit becomes 3.
					if (bitNumber >= 0)
					{
						bitNumber += bit;
						if (bitNumber > 15)		//16-bit carry
						{
							allocationNumber += (int)bitNumber / 16;
							bitNumber = bitNumber % 16;
						}
					}
					break;

				default: break;
			}
		}

		/// <summary>
		/// Increment word address
		/// </summary>
		/// <param name="operandType"></param>
		/// <param name="allocationNumber"></param>
		/// <param name="numberOfWord"></param>
		/// <returns></returns>
		public static int IncrementWordAdress(EnumOperandTypes operandType, int allocationNumber, int numberOfWord)
		{

			// Returns the allocation number moved forward by numberOfWord words, using each type's
			// own numbering; bit types, special internal relays and unlisted types come back
			// unchanged.
			switch (operandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
					//increment data by NO. of words (20 bits in a address/word for relay I/O, internal, special types)
					allocationNumber += (20 * numberOfWord);
					break;

				case EnumOperandTypes.ShiftRegister:
					allocationNumber += (16 * numberOfWord);
					break;

				case EnumOperandTypes.Timer:
				case EnumOperandTypes.Counter:
				case EnumOperandTypes.DataRegister:
					//increment by 1 for each word
					allocationNumber += (1 * numberOfWord);
					break;

				case EnumOperandTypes.LinkRegister:
					//the first 128 (0~127) have 10 bits in each (word/address)
					if (allocationNumber < 1000)
					{
						int hundreds = allocationNumber / 100;
						int tens = (allocationNumber % 100) / 10;
						int units = allocationNumber % 10;
						hundreds += numberOfWord / 8 / 10;
						tens += (numberOfWord / 8) % 10;
						units += numberOfWord % 8;

						if (units > 7)//Add 1 to tens
						{
							tens += 1;
							units -= 8;
						}
						if (tens > 2)//Add 1 to hundreds
						{
							hundreds += 1;
							tens -= 3;
						}
						allocationNumber = (hundreds * 100) + (tens * 10) + units;
						if (allocationNumber > 727)
						{
							allocationNumber = 727;
						}
					}
					else
					{
						//the last 131 have 16 bits in each (word/address)
						int tens = allocationNumber / 10;
						int units = allocationNumber % 10;
						tens += numberOfWord / 8;
						units += numberOfWord % 8;
						if (units > 7)//Add 1 to tens
						{
							tens += 1;
							units -= 8;
						}
						if (tens > 131)
						{
							allocationNumber = 131 * 10 + 7;
						}
						else
						{
							allocationNumber = (tens * 10) + units;
						}
					}
					break;

				case EnumOperandTypes.LinkRegisterBit:
				case EnumOperandTypes.DataRegisterBit:
				case EnumOperandTypes.SpecialInternalRelay:
					break;

				default: break;
			}

			return allocationNumber;
		}
		
		/// <summary>
		/// Compute new value that is decremented by "decrementValue". 
		/// </summary>
		/// <param name="operand"></param>
		/// <param name="decrementValue"></param>
		/// <returns></returns>
		public static string DecrementOperand(string operand, uint decrementValue)
		{
			// Returns the operand text with its address or value lowered by decrementValue,
			// rebuilt with the same prefix and padding; parse errors reach the caller. Empty input
			// gives an empty string and SpecialType operands are returned unchanged.
			string decrementedValue = "";
			long newValue;
			EnumOperandTypes operandTypeGlobal = GetOperandType(operand);
			
			try
			{
				if (operand.Length < 1) return string.Empty;
				if (operandTypeGlobal == EnumOperandTypes.SpecialType) return operand;

				//Handle all 1 letter Contants
				if (operandTypeGlobal == EnumOperandTypes.Constant)
				{
					// '$' constants are hex and are written back as '$' followed by at least four
					// uppercase hex digits.
					if (operand.ToCharArray()[0] == '$')
					{
						decrementedValue = string.Format("{0:c}{1:X4}",
							operand.ToCharArray()[0], HexToInt(operand.Substring(1)) - decrementValue);
					}
					else if (IsWholeNumber(operand))
					{
						// An int minus a uint is computed as long, so "5" decremented by 7 gives
						// "-2"; constants are not clamped at zero.
						decrementedValue = string.Format("{0:d}", (int.Parse(operand) - decrementValue));
					}
					else
					{
						// Non-integer constants are parsed with the current culture's number
						// format and passed to FormatValue for output.
						decrementedValue = FormatValue(float.Parse(operand, NumberFormatInfo.CurrentInfo) - (float)decrementValue);
					}
					return decrementedValue;
				}

				//If we're not dealing with a constant, then the operand can't be less than 2 chars
				if (operand.Length < 2) return string.Empty;

				//Handle the type L bits
				if (operandTypeGlobal == EnumOperandTypes.LinkRegisterBit)
				{
					// Without a dot, the digits after the letter are parsed, decremented, passed
					// through TalviniaOctalToInteger and written as at least four hex digits.
					if (operand.IndexOf('.') == -1)
					{
						newValue = (int)TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) - decrementValue);
						decrementedValue = string.Format("{0:c}{1:X4}",
							operand[0], newValue);
					}
					else
					{
						uint iBitNumber;
						uint iNum;
						if (operand.IndexOf('.') < 0)
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = 0;
						}
						else
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
						}
						// The word part is converted from its octal-style numbering to a plain
						// integer, multiplied by 16 and added to the bit. After subtracting, the
						// total is clamped at zero and split back into a re-encoded word and a bit
						// 0 to 15.
						long newValue2 = (long)TalviniaOctalToInteger(iBitNumber) * 16 + iNum - decrementValue;
						if (newValue2 < 0) newValue2 = 0;
						decrementedValue = string.Format("{0:c}{1:d4}.{2:d2}",
							 operand[0], IntegerToTalviniaOctal((uint)(newValue2 / 16)), (int)(newValue2 % 16));
					}
				}
				else if (operandTypeGlobal == EnumOperandTypes.DataRegisterBit)//Handle the type D bits
				{
					if (operand.IndexOf('.') == -1)
					{
						newValue = int.Parse(operand.Substring(1)) - decrementValue;
						decrementedValue = string.Format("{0:c}{1:X4}",
							operand[0], newValue);
					}
					else
					{
						uint iBitNumber;
						uint iNum;
						if (operand.IndexOf('.') < 0)
						{
							iBitNumber = (uint)GetAllocationNumberValue(operand);
							iNum = 0;
						}
						else
						{
							iBitNumber = (uint)GetAllocationNumberValue(operand);
							iNum = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
						}
						// The word and bit are combined as word × 16 + bit. If the word part is 10
						// and the bit 3, decrementing by 5 gives 158, written as word 9 and bit 14
						// ("D0009.14").
						long newValue2 = (long)iBitNumber * 16 + iNum - decrementValue;
						if (newValue2 < 0) newValue2 = 0;
						decrementedValue = string.Format("{0:c}{1:d4}.{2:d2}",
							 operand[0], (uint)(newValue2 / 16), newValue2 % 16);
					}
				}
				else
				{
					// chars is the prefix length in front of the digits: 2 for analog and
					// high-speed counter types and for '#' operands, otherwise 1.
					int chars = 1;
					EnumOperandTypes operandType2 = GetTimerCounterType(operand);
					switch (operandType2)
					{
						case EnumOperandTypes.AnalogInput:
						case EnumOperandTypes.AnalogOutput:
						case EnumOperandTypes.HighSpeedCounterReset:
						case EnumOperandTypes.HighSpeedCounterInterrupt:
							chars = 2;
							string temp = operand.Substring(0, 2);
							break;
						default:
							temp = operand.Substring(0, 1);
							break;
					}

					if (operand[0] == '#') chars = 2;//High speed counter

					// Types that use the octal-style numbering are decremented as plain integers
					// and re-encoded; other types are decremented in decimal. Either result is
					// clamped at zero.
					if (ShouldBeInTalviniaOctalFormat(operandTypeGlobal))
					{
						newValue = IntegerToTalviniaOctal(TalviniaOctalToInteger(uint.Parse(operand.Substring(chars))) - decrementValue);
					}
					else
					{
						newValue = int.Parse(operand.Substring(chars)) - decrementValue;
					}

					if (newValue < 0) newValue = 0;

					// The output keeps the prefix and pads the number: '#' operands get two prefix
					// characters and four digits; timers, counters, shift registers and analog
					// inputs get three digits; everything else gets four. For a timer type not in
					// octal format, "T010" decremented by 3 gives "T007".
					if (operand[0] == '#')
					{
						decrementedValue = string.Format("{0:c}{1:c}{2:d4}",
							operand[0], operand[1], newValue);
					}
					else if ((operandTypeGlobal == EnumOperandTypes.Counter) ||
						(operandTypeGlobal == EnumOperandTypes.Timer))
					{
						decrementedValue = string.Format("{0}{1:d3}", operand.Substring(0, chars), newValue);
					}
					else if (operandTypeGlobal == EnumOperandTypes.ShiftRegister ||
						operandTypeGlobal == EnumOperandTypes.AnalogInput)
					{
						decrementedValue = string.Format("{0}{1:d3}", operand.Substring(0, chars), newValue);
					}
					else
					{
						decrementedValue = string.Format("{0}{1:d4}", operand.Substring(0, chars), newValue);
					}

				}
			}
			catch (System.Exception e)
			{
				// Failures propagate to the caller, whereas IncrementOperand catches them and
				// returns the input unchanged.
				throw e;
			}
			return decrementedValue;
		}

		/// <summary>
		/// Compute new value that is incremented by "incrementValue". 
		/// </summary>
		/// <param name="operand"></param>
		/// <param name="incrementValue"></param>
		/// <returns></returns>
		public static string IncrementOperand(string operand, uint incrementValue)
		{
			// Mirrors DecrementOperand, raising the value by incrementValue with the same parsing,
			// padding and clamping rules. Any exception makes it return the original operand, so a
			// caller cannot tell a failed parse from an operand that was left unchanged.
			string incrementedValue = "";
			try
			{
				long newValue;
				EnumOperandTypes operandType = GetOperandType(operand);

				if (operand.Length < 1) return string.Empty;
				if (operandType == EnumOperandTypes.SpecialType) return operand;

				//Handle all 1 letter Contants
				if (operandType == EnumOperandTypes.Constant)
				{
					if (operand.ToCharArray()[0] == '$')
					{
						incrementedValue = string.Format("{0:c}{1:X4}",
							operand.ToCharArray()[0], HexToInt(operand.Substring(1)) + incrementValue);
					}
					else if (IsWholeNumber(operand))
					{
						// For example, "9" incremented by 3 gives "12".
						incrementedValue = string.Format("{0:d}", (int.Parse(operand) + incrementValue));
					}
					else
					{
						incrementedValue = FormatValue(float.Parse(operand, NumberFormatInfo.CurrentInfo) + (float)incrementValue);
					}
					return incrementedValue;
				}

				//If we're not dealing with a constant, then the operand can't be less than 2 chars
				if (operand.Length < 2) return string.Empty;

				//Handle the type L bits
				if (operandType == EnumOperandTypes.LinkRegisterBit)
				{
					if (operand.IndexOf('.') == -1)
					{
						newValue = (int)TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) + incrementValue);
						incrementedValue = string.Format("{0:c}{1:X4}",
							operand[0], newValue);
					}
					else
					{
						uint iBitNumber;
						uint iNum;
						if (operand.IndexOf('.') < 0)
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = 0;
						}
						else
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
						}
						// Same word × 16 + bit arithmetic as the decrement, so bits past 15 carry
						// into the re-encoded word part.
						long newValue2 = (TalviniaOctalToInteger(iBitNumber) * 16) + iNum + incrementValue;
						if (newValue2 < 0) newValue2 = 0;
						incrementedValue = string.Format("{0:c}{1:d4}.{2:d2}",
							 operand[0], IntegerToTalviniaOctal((uint)newValue2 / 16), (int)(newValue2 % 16));
					}
				}
				else if (operandType == EnumOperandTypes.DataRegisterBit)//Handle the type D bits
				{
					if (operand.IndexOf('.') == -1)
					{
						// Without a dot, the allocation number from GetAllocationNumberValue is
						// increased and written as at least four hex digits.
						newValue = (uint)(int)(GetAllocationNumberValue(operand) + incrementValue);
						incrementedValue = string.Format("{0:c}{1:X4}", operand[0], newValue);
					}
					else
					{
						uint iBitNumber;
						uint iNum;
						if (operand.IndexOf('.') < 0)
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = 0;
						}
						else
						{
							iBitNumber = (ushort)GetAllocationNumberValue(operand);
							iNum = Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
						}
						// Word 9, bit 14, incremented by 5 gives 163, which splits into word 10
						// and bit 3 ("D0010.03").
						long newValue2 = iBitNumber * 16 + iNum + incrementValue;
						if (newValue2 < 0) newValue2 = 0;
						incrementedValue = string.Format("{0:c}{1:d4}.{2:d2}",
							 operand[0], (uint)newValue2 / 16, (int)(newValue2 % 16));
					}
				}
				else
				{
					int chars = 1;
					string operandPreffix = string.Empty;
					// An operand that GetOperandType already reports as AnalogInput takes a
					// two-character prefix without consulting GetTimerCounterType.
					if (operandType == EnumOperandTypes.AnalogInput)
					{
						chars = 2;
						operandPreffix = operand.Substring(0, 2);
					}
					else
					{
						EnumOperandTypes operandType2 = GetTimerCounterType(operand);
						switch (operandType2)
						{
							case EnumOperandTypes.AnalogInput:
							case EnumOperandTypes.AnalogOutput:
							case EnumOperandTypes.HighSpeedCounterReset:
							case EnumOperandTypes.HighSpeedCounterInterrupt:
								chars = 2;
								operandPreffix = operand.Substring(0, 2);
								break;

							default:
								operandPreffix = operand.Substring(0, 1);
								break;
						}
					}
					if (operand[0] == '#') chars = 2;//High speed counter

					if (ShouldBeInTalviniaOctalFormat(operandType))
					{
						newValue = IntegerToTalviniaOctal((TalviniaOctalToInteger(uint.Parse(operand.Substring(chars))) + incrementValue));
					}
					else
					{
						newValue = (int.Parse(operand.Substring(chars)) + incrementValue);
					}

					if (newValue < 0)
					{
						newValue = 0;
					}

					if (operand[0] == '#')
					{
						incrementedValue = string.Format("{0:c}{1:c}{2:d4}",
							operand[0], operand[1], newValue);
					}
					else if ((operandType == EnumOperandTypes.Counter) ||
						(operandType == EnumOperandTypes.Timer))
					{
						incrementedValue = string.Format("{0}{1:d3}", operandPreffix, newValue);
					}
					else if (operandType == EnumOperandTypes.ShiftRegister ||
						operandType == EnumOperandTypes.AnalogInput)//"R" or "S" with 1 num + 3
					{
						incrementedValue = string.Format("{0}{1:d3}", operandPreffix, newValue);
					}
					else
					{
						incrementedValue = string.Format("{0}{1:d4}", operandPreffix, newValue);
					}
				}
				return incrementedValue;
			}
			catch (System.Exception)
			{
				return operand;
			}
		}

		/// <summary>
		/// Shows only the file-name part; a PathTooLongException is logged and then an empty name
		/// is measured. Width is measured without padding, and a name that is too wide is cut by
		/// TruncateString and ends with OMIT_SYMBOL.
		/// </summary>
		public static String TruncateFileName(String fullyQualifiedFileName, Graphics graphics, Font font, int maxDisplayLength)
		{
			
			String fileName = String.Empty;
			
			
			try
			{
				fileName = Path.GetFileName(fullyQualifiedFileName);
			}
			catch (PathTooLongException e)
			{
				//Eat the exception. It's unlikely that this exception will occur, because
				//the fully qulified name is our own. However, if it does happen,
				//throwing exception might lead to a side effect in the control that is
				//using this function.
				System.Console.WriteLine(fullyQualifiedFileName + ": " + e.Message);
			}
			
			String truncatedFileName = fileName;
			Size proposedSize = new Size(maxDisplayLength, font.Height);
			Size measuredSize = TextRenderer.MeasureText(graphics, fileName, font, proposedSize, TextFormatFlags.NoPadding);
			
			if (measuredSize.Width > maxDisplayLength)
			{
				truncatedFileName = TruncateString(truncatedFileName, 
					graphics, font, maxDisplayLength) + OMIT_SYMBOL;
			}
			return truncatedFileName;
		}

		/// <summary>
		/// Same as TruncateFileName, but measures and cuts the whole path.
		/// </summary>
		public static String TruncateFilePath(String fullyQualifiedFilePath, 
			Graphics graphics, Font font, int maxDisplayLength)
		{
			String truncatedPath = fullyQualifiedFilePath;
			Size proposedSize = new Size(maxDisplayLength, font.Height);
			Size measuredSize = TextRenderer.MeasureText(graphics, 
				truncatedPath, font, proposedSize, TextFormatFlags.NoPadding);
			if (measuredSize.Width > maxDisplayLength)
			{
				truncatedPath = TruncateString
					(truncatedPath, graphics, font, maxDisplayLength) + OMIT_SYMBOL;
			}

			return truncatedPath;
		}
		
		/// <summary>
		/// Tries prefixes from the full string down to empty and returns the first one whose width
		/// plus OMIT_SYMBOL_WIDTH fits. If none fits, the empty prefix is returned. It costs one
		/// measurement per removed character, and the caller appends OMIT_SYMBOL.
		/// </summary>
		private static String TruncateString(String originalString, Graphics graphics, Font font, int maxDisplayLength)
		{
			Size proposedSize = new Size(maxDisplayLength, font.Height);
			
			String tempString = String.Empty;
			for(int i = originalString.Length; i >= 0; --i)
			{
				tempString = originalString.Substring(0 , i);
				int actualLength = TextRenderer.MeasureText(graphics, tempString, font, proposedSize, TextFormatFlags.NoPadding).Width + OMIT_SYMBOL_WIDTH;
				if(actualLength <= maxDisplayLength)
					break;
			}
			return tempString;
		}
		
		/// <summary>
		/// Adds a separator only when one is missing, so "C:\a" becomes "C:\a\" and "C:\a\" is
		/// returned as it is.
		/// </summary>
		public static String AppendDirectorySeparator(String filePath) 
		{
			String folderPath = filePath;
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			if (!folderPath.EndsWith(directorySeparatorChar.ToString())) 
			{
				return filePath + Path.DirectorySeparatorChar;
			} 
			return filePath;
		}
		
		/// <summary>
		/// Builds a path from the shell special folder with id 26, falling back to the current
		/// directory if that lookup fails. It appends the localized "Talvinia" folder and the
		/// WindLDR folder name, creating each one if needed, then the file name.
		/// </summary>
		public static String GetApplicationDataPathFor(String fileName)
		{
			XMLResourceManager manager = XMLResourceManager.Default;
			IntPtr pidl;
			String applicationPath = string.Empty;
			String newpath = manager.GetMLString("Talvinia");
			String winLDR = GetWindLDRFolderName();
			StringBuilder folderPath = new StringBuilder(1000);//max path 
			uint error = API.SHGetSpecialFolderLocation(IntPtr.Zero, 26, out pidl);
			if (error == 0)
			{
				API.SHGetPathFromIDList(pidl, folderPath);
			}
			else
			{
				folderPath.Append(Directory.GetCurrentDirectory().ToString());
			}
			applicationPath = folderPath.ToString();
			applicationPath = applicationPath + "\\" + newpath;
			if (!Directory.Exists(applicationPath))
				Directory.CreateDirectory(applicationPath);
			applicationPath = applicationPath + "\\" + winLDR;
			if (!Directory.Exists(applicationPath))
				Directory.CreateDirectory(applicationPath);
			applicationPath = applicationPath + "\\" + fileName;
			// A missing file is created empty. If that fails, the error is shown in a message box
			// and the path is still returned.
			if(!File.Exists(applicationPath)) 
			{
				try
				{
					StreamWriter sw = new StreamWriter(applicationPath);
					sw.Close();
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return applicationPath;
		}
		
		public static String GetDatFilePathForSymbolFactory() 
		{
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			// Returns the "Symbols" folder under the startup folder, without a trailing separator.
			return Application.StartupPath + directorySeparatorChar.ToString() + "Symbols";
		}
		
		/// <summary>
		/// BCC byte calculation
		/// </summary>
		/// <param name="commandData"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public static UInt32 CalculateBCC(byte[] commandData, int length)
		{
			// XOR of the first length bytes; length must not exceed the array. For example, 0x02
			// and 0x31 give 0x33. This matches the XOR case of the overload below.
			UInt32 BCC = 0;
			for (uint i = 0; i < length; i++)
			{
				BCC = BCC ^ (UInt32)commandData[i];
			}
			return BCC;
		}

		/// <summary>
		/// Chooses the check algorithm from bccSettings.CalcType; any unlisted type returns 0.
		/// </summary>
		public static UInt32 CalculateBCC(byte[] commandData, int length, BCCSettings bccSettings)
		{
			UInt32 BCC = 0;
			switch (bccSettings.CalcType)
			{
				case BCCSettings.CalculationType.XOR:
					{
						for (uint i = 0; i < length; i++)
						{
							BCC = BCC ^ (UInt32)commandData[i];
						}
					}
					break;
				case BCCSettings.CalculationType.ADD:
					{
						for (uint i = 0; i < length; i++)
						{
							// The sum is kept in 32 bits and not reduced to a byte.
							BCC = BCC + (UInt32)commandData[i];
						}
					}
					break;
				case BCCSettings.CalculationType.ADD_2Comp:
					{
						for (uint i = 0; i < length; i++)
						{
							BCC = BCC + (UInt32)commandData[i];
						}
						// Two's complement of the full 32-bit sum, so a sum of 0x10 becomes
						// 0xFFFFFFF0.
						BCC = (~BCC) + 1;
					}
					break;
				case BCCSettings.CalculationType.ModbusASCII:
					{
						// Reads the data as pairs of ASCII hex characters, so length must be even
						// or the second read runs past it. Characters 64 and above map to 10 to 15
						// ('A' 0x41 gives 1 + 9 = 10), so "3A" becomes byte 0x3A. The bytes are
						// summed and negated; a sum of 0x3A gives 0xFFFFFFC6, whose low byte C6 is
						// the LRC.
						int lrc = 0;
						int idx = 0;
						while (idx < length)
						{
							byte value;
							byte bval = commandData[idx++];
							if (bval >= 64)
								value = (byte)((bval & 0xF) + 9);
							else
								value = (byte)(bval & 0xF);
							byte lrcPart = (byte)(value << 4);

							bval = commandData[idx++];
							byte value2;
							if (bval >= 64)
								value2 = (byte)((bval & 0xF) + 9);
							else
								value2 = (byte)(bval & 0xF);
							lrcPart |= (byte)value2;

							lrc += lrcPart;
						}
						BCC = (UInt32)((~lrc) + 1);
					}
					break;
				// Standard Modbus CRC-16: starts at 0xFFFF and uses the reflected polynomial
				// 0xA001. Shifting right keeps the value within 16 bits.
				case BCCSettings.CalculationType.ModbusRTU:
					{
						// Initialize the CRC variable to an all ones value
						BCC = 0xFFFF;

						// Iterate through each uint8 of the message
						for (int i = 0; i < length; i++)
						{
							// XOR the current uint8 of the message with the CRC
							BCC = BCC ^ commandData[i];

							// Iterate through each bit of the current uint8
							for (int index = 0; index < 8; index++)
							{
								// If the LSB of the CRC is set...
								if ((BCC & 0x0001) != 0)
								{
									// Shift the CRC to the right by 1 bit...
									BCC = BCC >> 1;
									// ... and XOR the CRC with the polynomial.
									BCC = BCC ^ 0xA001;
								}
								else
								{
									// ... otherwise just shift the CRC to the right by 1 bit.
									BCC = BCC >> 1;
								}
							}
						}

						// Swaps the two CRC bytes, so a CRC of 0x1234 is returned as 0x3412.
						BCC = ((BCC << 8) & 0xFF00) | ((BCC >> 8) & 0xFF);
					}
					break;
			}

			return BCC;
		}

		// LaunchUpgradeCheck - Launch the upgrade check utility (with showSettings: its update settings, as the
		// panel editor's update settings button opens them)
		public static void LaunchUpgradeCheck(bool showMessage, bool showSettings = false)
		{
			// showSettings takes precedence, and showMessage is then ignored.
			if (showSettings)
			{
				RunUpdateCheckApplication("/MAINTENANCE");
				return;
			}

			String arguments = "/CHECK /WINDOI4";

			if (showMessage)
				arguments += " /SHOWMSG";

			RunUpdateCheckApplication(arguments);
		}

		// RunUpdateCheckApplication
		public static void RunUpdateCheckApplication(String arguments)
		{
			// Starts UpdateCheck.exe from a fixed subfolder of the startup folder without waiting
			// for it. A missing exe shows a localized error with its path, and any failure to
			// start shows an installation error; no exception escapes.
			String title = String.Empty;
			title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

			try
			{
				string exePath = Application.StartupPath.ToString() + "\\UpdateCheck\\UpdateCheck.exe";
				if (System.IO.File.Exists(exePath))
				{
					System.Diagnostics.Process.Start(exePath, arguments);
				}
				else
				{
					MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("FILE_ERROR_0"), exePath), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("INSTALLATION_ERROR_0"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creates or overwrites the file with the raw bytes; the writer's encoding does not affect
		/// byte arrays. Any exception is logged to the console and returns false.
		/// </summary>
		public static bool WriteDataToFile(byte[] fileData, String path)
		{
			bool isSuccessful = false;

			try
			{
				using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					BinaryWriter fileWriter = new BinaryWriter(fs, System.Text.Encoding.UTF8);
					if (fileWriter != null)
					{
						fileWriter.Write(fileData);
					}
					fs.Close();
					fileWriter.Close();
				}
				isSuccessful = true;
			}
			catch
			{
				isSuccessful = false;
				Console.WriteLine("Writing failed: File, {0}", path);
			}

			return isSuccessful;
		}

		/// <summary>
		/// Copies files and then subfolders recursively. File.Copy does not overwrite, so an
		/// existing destination file throws and the method returns false. A failed subfolder
		/// returns false at once, and files already copied stay in place.
		/// </summary>
		public static bool CopyFolder(string sourceFolder, string destFolder)
		{
			bool isSuccessful = false;
			XMLResourceManager manager = XMLResourceManager.Default;
			try
			{
				if (!Directory.Exists(destFolder))
					Directory.CreateDirectory(destFolder);

				string[] files = Directory.GetFiles(sourceFolder);
				foreach (string file in files)
				{
					string name = Path.GetFileName(file);
					string dest = Path.Combine(destFolder, name);
					File.Copy(file, dest);

					FileInfo info = new FileInfo(dest);

					// Turn off the read only attribute if it is set on the new file
					// If the read only file is copied with stop working correctly
					if ((info.Attributes & FileAttributes.ReadOnly) > 0)
					{
						info.Attributes ^= FileAttributes.ReadOnly;
					}
				}

				string[] folders = Directory.GetDirectories(sourceFolder);
				foreach (string folder in folders)
				{
					string name = Path.GetFileName(folder);
					string dest = Path.Combine(destFolder, name);
					if (!CopyFolder(folder, dest))
						return false;
				}

				isSuccessful = true;
			}
			catch (PathTooLongException ex)
			{
				// A path that is too long is shown as a warning, and the method still returns
				// false.
				MessageBox.Show(ex.Message, manager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch
			{
				Console.WriteLine("Error while copying directory");
				isSuccessful = false;
			}

			return isSuccessful;
		}
       
        
		/// <summary>
		/// Both ranges are inclusive; -1 means no instruction is selected.
		/// </summary>
		public static bool CheckForSingleColumnMultiOperandInstruction(int cursorType)
		{
			bool isFound = false;
			if (cursorType == -1) return isFound;//no instruction is selected

			//If it's one of our instructions that use multiple single operands
			if ((cursorType >= 1011 && cursorType <= 1025) ||
              (cursorType >= 1278 && cursorType <= 1284))
			{
				isFound = true;
			}
			return isFound;
		}

		/// <summary>
		/// For 0x1234, HIBYTE gives 0x12 and LOWBYTE gives 0x34; HIWORD and LOWWORD split a 32-bit
		/// value the same way.
		/// </summary>
		public static byte HIBYTE(ushort pWord)
		{
			return (byte)(pWord >> 8 & 0xFF);
		}

		public static byte LOWBYTE(ushort pWord)
		{
			return (byte)pWord;
		}

		public static ushort HIWORD(uint pDWord)
		{
			return (ushort)(pDWord >> 16 & 0xFFFF);
		}

		public static ushort LOWWORD(uint pDWord)
		{
			return (ushort)pDWord;
		}

		/// <summary>
		/// The high value is shifted into the top 16 bits and the low value added without masking,
		/// so (0x5678, 0x1234) gives 0x12345678; a low value outside 0 to 0xFFFF spills into the
		/// high half.
		/// </summary>
		public static UInt32 MakeLong(int low, int high)
		{
			return (UInt32)((high << 16) + low);
		}

		/// <summary>
		/// Link register bits are converted to a monitor number; all other operands return their
		/// allocation number.
		/// </summary>
		public static long GetMonitorNumber(String a_sOperand)
		{
			a_sOperand = a_sOperand.Trim();
			if (EnumOperandTypes.LinkRegisterBit == GetOperandType(a_sOperand))
			{
				int nBitIndex = 0;
				int nPointIndex = a_sOperand.IndexOf('.');
				if (0 == nPointIndex)
					return GetAllocationNumberValue(a_sOperand);
				else if (nPointIndex > -1)
					nBitIndex = Convert.ToInt16(a_sOperand.Substring(nPointIndex + 1));
				// 100 is taken off the allocation number and its hundreds digit picks an offset of
				// 70 per hundred, or 690 from 7 upward. Allocation 305 gives 205, offset 140,
				// leaving 65, which is converted from octal-style numbering, multiplied by 16,
				// added to the bit index and re-encoded.
				int number = (int)Convert.ToSingle(GetAllocationNumberValue(a_sOperand)) - 100;
				int bb = number / 100;
				if (bb <= 6)
					bb = bb * 70;
				else
					bb = 690;
				return (GlobalFunctions.IntegerToTalviniaOctal((GlobalFunctions.TalviniaOctalToInteger((uint)(number - bb)) * 16) + (uint)nBitIndex));
			}
			return GetAllocationNumberValue(a_sOperand);
		}

		/// <summary>
		/// A GroupBox that is disabled also disables its children. Moving the check box to the
		/// group's parent keeps it usable, and adding the group's offset keeps it in the same place
		/// on screen.
		/// </summary>
		public static void HandleCheckBoxWithGroupPanel(CheckBox chkBox, GroupBox grpPanel)
		{
			if (chkBox.Parent == grpPanel)//This event is triggered from CheckBox
			{
				grpPanel.Parent.Controls.Add(chkBox);
				chkBox.Location = new System.Drawing.Point((chkBox.Left + grpPanel.Left), (chkBox.Top + grpPanel.Top));
				// Brought to the front so the group box does not draw over it.
				chkBox.BringToFront();
			}
			grpPanel.Enabled = chkBox.Checked;
		}

		/// <summary>
		/// Points the custom HTML root at a "CustomHTML" folder beside the given file; null or
		/// empty input is ignored.
		/// </summary>
		public static void SetCustomHTMLFolderPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return;

			try
			{
				// For a root path, GetDirectoryName returns null, and the exception that follows
				// is caught and logged, leaving the folder unchanged.
				string editorRootPath = AppendDirectorySeparator(Path.GetDirectoryName(path)) + "CustomHTML";
				// Paths starting with a backslash are ignored.
				if (editorRootPath.StartsWith("\\"))
					return;

				CustomHTMLRootFolderPath = editorRootPath;//This is used in the CustomHTMLs (WindEdit) functions
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		#endregion

		/// <summary>
		/// "1.23.04" splits into "1.23" and "04". Strings with two or fewer parts are left
		/// unchanged, and parts after the third are dropped.
		/// </summary>
		public static void DivideSystemVerAndRevision(ref string systemVerStr, ref string revisionStr)
		{
			string[] arr = systemVerStr.Split('.');
			if (arr.Length > 2)
            {
				systemVerStr = arr[0] + "." + arr[1];
				revisionStr = arr[2];
            }
		}

        public static void GetIntValueForSystemVerAndRevision(ref int systemVer, ref int revision)
        {
            // The low 12 bits are printed as three hex digits and read back as decimal, and bits
            // 12 to 15 become the revision: 0x2120 gives systemVer 120 and revision 2. If those
            // hex digits include A to F, TryParse fails and systemVer becomes 0.
            int val = Convert.ToInt32(systemVer.ToString("X4"), 16);
            int.TryParse((val & 0xFFF).ToString("X3"), out systemVer);
            revision = (val & 0xF000) >> 12;
        }

        public static string GetMessageForSystemSoftwareDownloadProcess(string displayString, int revision, int systemVer, 
            string selectedRevisionStr, int systemVerSpecified)
        {
            // Versions are shown as value / 100 with two decimals in the current culture:
            // systemVer 120 with revision 2 shows as "1.20.02", and with revision 0 as "1.20". A
            // selected revision of "00" is left off.
            return string.Format(displayString,
					(revision == 0 ? ((float)systemVer / 100).ToString("F2") : ((float)systemVer / 100).ToString("F2") + "." + revision.ToString("00")), 
                    (selectedRevisionStr == "00" ? ((float)systemVerSpecified / 100).ToString("F2") : ((float)systemVerSpecified / 100).ToString("F2") + "." + selectedRevisionStr));
        }
    }
    #endregion
}
