/*
 * Turns the machine code of an MSG instruction back into mnemonic rows. MSG reads the
 * instruction's own bytes, an enable byte and a parameter count, then hands each parameter to a
 * helper chosen by its type byte. Every helper first calls SetBasicParametersForMSG, which
 * consumes the common eight-byte header and returns the parameter size in four-byte units, then
 * reads its own fields. codeIndex and addSize are passed by ref through every helper and move
 * together, so each byte read must be counted in both. Text is decoded with the encoding chosen by
 * the FT1A LCD character setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Functions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs
{
	internal partial class ObmelioToMnemonicFormatFunctions
	{
		#region Static functions
		/// <summary>
		/// Decodes one MSG instruction starting at codeIndex, appends its rows to mnemonicList, and
		/// leaves codeIndex and programAddress just past the last byte consumed.
		/// </summary>
		public static void MSG(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress,
			ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
		{
			int addSize = 0;
			int i;

			// The casts to PLCFT1A and FAS_FT1A throw InvalidCastException for any other PLC type.
			// Text bytes are then decoded with the character set configured for the LCD.
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(GlobalFunctions.CharacterSetString(((FunctionAreaSettings.FAS_FT1A)((PLCFT1A)plc).GetFunctionAreaSettings()).LCDSetting.CharacterSetting));

			int count = 0;

			// The operand sits 8 bytes past the start of the instruction. count receives its
			// encoded length but is not used afterwards.
			string msgTopString = plc.GetMnemonicOperand(machineCode, codeIndex + 8, ref count, 0);
			if (msgTopString != string.Empty)
			{
				// A non-empty operand is replaced by the name CheckAndAdd returns. An empty
				// operand is kept as is.
				msgTopString = plc.SymbolTable.CheckAndAdd(msgTopString);
			}

			IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName/* operator name */, msgTopString);
			// The main row holds MachineCodeSize + 6 bytes. Moving codeIndex past them makes the
			// next byte the enable flag.
			for (i = 0; i < (instruction.MachineCodeSize + 6); i++)
				mnemonic2.SetMachineCode(i, machineCode[codeIndex + i]);
			mnemonic2.MachineCodeBytes = (short)(instruction.MachineCodeSize + 6);
			mnemonicList.AddMnemonic(mnemonic2);
			addSize += instruction.MachineCodeSize + 6;
			codeIndex += instruction.MachineCodeSize + 6;

			byte enableBit = machineCode[codeIndex];
			string strEnableBit = "-";
			// Only the value 1 shows "Yes". Any other value shows "-".
			if (enableBit == 1)
				strEnableBit = "Yes";

			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, strEnableBit);
			mnemonic.SetMachineCode(0, machineCode[codeIndex]);
			mnemonic.MachineCodeBytes = 1;

			mnemonicList.AddMnemonic(mnemonic);
			addSize += 1;
			codeIndex += 1;

			int parameterCount = machineCode[codeIndex];

			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, parameterCount.ToString());
			mnemonic1.SetMachineCode(0, machineCode[codeIndex]);
			// This row claims 3 bytes but sets only the first. The two bytes after the count are
			// skipped separately just below.
			mnemonic1.MachineCodeBytes = 3;

			mnemonicList.AddMnemonic(mnemonic1);
			addSize += 1;
			codeIndex += 1;

			addSize += 2;
			codeIndex += 2;

			// The type byte is not consumed here. The chosen helper reads it as the first byte of
			// the header.
			for (int count1 = 0; count1 < parameterCount; count1++)
			{
				switch ((Enums.MSGInstructionParametersType)machineCode[codeIndex])
				{
					case Enums.MSGInstructionParametersType.PlainText:
						PlainTextParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, encoding);
						break;

					case Enums.MSGInstructionParametersType.DateTime:
						DateTimeParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, "Activated Time");
						break;

					case Enums.MSGInstructionParametersType.Date_2:
						DateTimeParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, "Activated Date");
						break;

					case Enums.MSGInstructionParametersType.BarGraph:
						BarGraphParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, plc);

						break;

					case Enums.MSGInstructionParametersType.Date_1:
						DateTimeParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, "Current Date");

						break;

					case Enums.MSGInstructionParametersType.Time:
						DateTimeParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, "Current Time");

						break;

					case Enums.MSGInstructionParametersType.FormattedText:
						FormattedTextParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, encoding);

						break;

					case Enums.MSGInstructionParametersType.WordDevice:
						WordDeviceParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, plc);

						break;

					case Enums.MSGInstructionParametersType.BitDevice:
						BitDeviceParameter(mnemonicList,
							ref codeIndex, ref addSize, machineCode, programAddress, encoding, plc);

						break;
				}
			}

			// Advances programAddress by every byte consumed, so the next instruction starts after
			// the whole MSG. The helpers got programAddress by value, so all their rows use the
			// start address or start + 1.
			programAddress += addSize;

		}

		/// <summary>
		/// After the header this reads 8 bytes: a 4-byte operand field, then data type, format,
		/// size and one reserved byte.
		/// </summary>
		private static void WordDeviceParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, PLC plc)
		{
			SetBasicParametersForMSG("Word Device", mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);

			int i = 0;
			string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref i, 0);
			if (mnemonicOperand != string.Empty)
			{
				mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);
			}
			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, mnemonicOperand);
			for (int j = 0; j < i; j++)
				mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
			mnemonic.MachineCodeBytes = (short)i;
			mnemonicList.AddMnemonic(mnemonic);
			// The operand field always takes 4 bytes, whatever length i GetMnemonicOperand
			// reported.
			codeIndex += 2;
			addSize += 2;

			codeIndex += 2;
			addSize += 2;

			byte dataType = machineCode[codeIndex];

			// These rows carry a byte count but no machine code bytes.
			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, dataType.ToString());
			mnemonic1.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic1);
			codeIndex += 1;
			addSize += 1;

			byte decHex = machineCode[codeIndex];
			// The size byte is read one position ahead so that the format label can depend on it
			// before codeIndex reaches it.
			byte dataSize = machineCode[codeIndex + 1];

			string decHexString = "DEC(W)";
			// With dataSize 0 the format is decimal: decHex 32 gives "DEC(D)", and any value other
			// than 0, 16, 32 or 48 gives "DEC(F)". With a non-zero dataSize, decHex 0 gives
			// "HEX(W)" and every other value "HEX(D)".
			if (dataSize == 0)
			{
				switch (decHex)
				{
					case 00:
						decHexString = "DEC(W)";
						break;
					case 16:
						decHexString = "DEC(I)";
						break;
					case 32:
						decHexString = "DEC(D)";
						break;
					case 48:
						decHexString = "DEC(L)";
						break;
					default:
						decHexString = "DEC(F)";
						break;
				}
			}
			else
			{
				decHexString = decHex == 0 ? "HEX(W)" : "HEX(D)";
			}
			IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, decHexString);
			mnemonic2.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic2);
			codeIndex += 1;
			addSize += 1;

			IMnemonic mnemonic3 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, dataSize.ToString());
			mnemonic3.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic3);
			codeIndex += 1;
			addSize += 1;

			codeIndex += 1;   //Reserved
			addSize += 1;
		}

		/// <summary>
		/// Fixed fields take 16 bytes counting the header: 8 header, 4 operand, 1 value, 2 reserved
		/// and 1 length. Two text strings follow and fill the rest of the parameter.
		/// </summary>
		private static void BitDeviceParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, System.Text.Encoding encoding, PLC plc)
		{
			int totalLength = SetBasicParametersForMSG("Bit Device", mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);

			int i = 0;
			string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref i, 0);
			if (mnemonicOperand != string.Empty)
			{
				mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);
			}
			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, mnemonicOperand);
			for (int j = 0; j < i; j++)
				mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
			mnemonic.MachineCodeBytes = (short)i;
			mnemonicList.AddMnemonic(mnemonic);
			codeIndex += 2;
			addSize += 2;

			codeIndex += 2;
			addSize += 2;

			byte value = machineCode[codeIndex];

			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, value.ToString());
			mnemonic1.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic1);
			codeIndex += 1;
			addSize += 1;

			codeIndex += 2;   //Reserved
			addSize += 2;

			value = machineCode[codeIndex];
			// The length byte counts four-byte units, so 3 means 12 text bytes.
			int charSize = value * 4;

			IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, charSize.ToString());
			mnemonic2.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic2);
			codeIndex += 1;
			addSize += 1;

			byte[] bytArray = new byte[charSize];
			byte[] specialCharacter = new byte[charSize];
			// Scans the text bytes. A pair recognised by IsSpecialCharacter goes into
			// specialCharacter at positions k and k + 1, and any other byte goes into bytArray.
			// Both arrays stay index-aligned with the machine code.
			for (int k = 0; k < bytArray.Length; k++)
			{
				// The bounds checks keep the pair test from reading past the string's last slot or
				// past the end of machineCode.
				if (k < bytArray.Length - 1 && codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
				{
					specialCharacter[k] = machineCode[codeIndex];
					specialCharacter[k + 1] = machineCode[codeIndex + 1];
					// Skipping k and the extra codeIndex/addSize step consumes the pair's second
					// byte. bytArray keeps zeros at both pair positions.
					k++;
					codeIndex += 1;
					addSize += 1;
				}
				else
				{
					bytArray[k] = machineCode[codeIndex];
				}

				addSize += 1;
				codeIndex += 1;
			}

			IMnemonic mnemonic3 = CreateTextMnemonicForMSG(bytArray, encoding, programAddress);
			mnemonic3.SpecialCharacterBytes = specialCharacter;

			mnemonicList.AddMnemonic(mnemonic3);

			// This is what remains of the parameter. For example, totalLength 10 gives 40 bytes;
			// with charSize 12, 40 - (16 + 12) leaves 12 bytes for the second string.
			int lengthLeft = totalLength * 4 - (16 + charSize);
			bytArray = new byte[lengthLeft];
			specialCharacter = new byte[lengthLeft];
			for (int k = 0; k < bytArray.Length; k++)
			{
				if (k < bytArray.Length - 1 && codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
				{
					specialCharacter[k] = machineCode[codeIndex];
					specialCharacter[k + 1] = machineCode[codeIndex + 1];
					k++;
					codeIndex += 1;
					addSize += 1;
				}
				else
				{
					bytArray[k] = machineCode[codeIndex];
				}

				addSize += 1;
				codeIndex += 1;
			}

			IMnemonic mnemonic4 = CreateTextMnemonicForMSG(bytArray, encoding, programAddress);
			mnemonic4.SpecialCharacterBytes = specialCharacter;

			mnemonicList.AddMnemonic(mnemonic4);
		}

		/// <summary>
		/// After the header this reads 28 bytes: 4 operand, 1 subtype, 1 data type, 2 reserved,
		/// then five 4-byte values.
		/// </summary>
		private static void BarGraphParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, PLC plc)
		{
			SetBasicParametersForMSG("Bar Graph", mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);

			int i = 0;
			string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref i, 0);
			if (mnemonicOperand != string.Empty)
			{
				mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);
			}
			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, mnemonicOperand);
			for (int j = 0; j < i; j++)
				mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
			mnemonic.MachineCodeBytes = (short)i;
			mnemonicList.AddMnemonic(mnemonic);
			codeIndex += 2;
			addSize += 2;

			codeIndex += 2;
			addSize += 2;

			byte subType = machineCode[codeIndex];

			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, subType.ToString());
			mnemonic1.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic1);
			codeIndex += 1;
			addSize += 1;

			byte dataType = machineCode[codeIndex];
			string dataTypeString = "DEC(W)";
			// Uses the same codes as GetBarGraphValue: 0, 16 and 32 are matched, and every other
			// value is labelled "DEC(L)".
			switch (dataType)
			{
				case 0:
					dataTypeString = "DEC(W)";
					break;
				case 16:
					dataTypeString = "DEC(I)";
					break;
				case 32:
					dataTypeString = "DEC(D)";
					break;
				default:
					dataTypeString = "DEC(L)";
					break;
			}

			IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, dataTypeString);
			mnemonic2.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic2);
			codeIndex += 1;
			addSize += 1;

			codeIndex += 2;   //Reserved
			addSize += 2;

			// Each value slot is 4 bytes wide even when the data type decodes only two of them.
			// These value rows set no byte count.
			string maxValue = GetBarGraphValue(dataType, codeIndex, machineCode);
			IMnemonic mnemonic3 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, maxValue);
			mnemonicList.AddMnemonic(mnemonic3);
			codeIndex += 4;
			addSize += 4;

			maxValue = GetBarGraphValue(dataType, codeIndex, machineCode);
			IMnemonic mnemonic4 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, maxValue);
			mnemonicList.AddMnemonic(mnemonic4);
			codeIndex += 4;
			addSize += 4;

			maxValue = GetBarGraphValue(dataType, codeIndex, machineCode);
			IMnemonic mnemonic5 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, maxValue);
			mnemonicList.AddMnemonic(mnemonic5);
			codeIndex += 4;
			addSize += 4;

			maxValue = GetBarGraphValue(dataType, codeIndex, machineCode);
			IMnemonic mnemonic6 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, maxValue);
			mnemonicList.AddMnemonic(mnemonic6);
			codeIndex += 4;
			addSize += 4;

			maxValue = GetBarGraphValue(dataType, codeIndex, machineCode);
			IMnemonic mnemonic7 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, maxValue);
			mnemonicList.AddMnemonic(mnemonic7);
			codeIndex += 4;
			addSize += 4;
		}

		/// <summary>
		/// Date and time parameters share a layout that consists only of the header. The caller's
		/// label is the one thing that tells the four kinds apart.
		/// </summary>
		private static void DateTimeParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, string paramType)
		{
			SetBasicParametersForMSG(paramType, mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);
		}

		/// <summary>
		/// After the header this reads 4 skipped bytes, xCoord, yCoord and 2 skipped bytes, then
		/// charSize text bytes. When yCoord is 1 it reads a text-size byte and one more byte
		/// instead of the text.
		/// </summary>
		private static void FormattedTextParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, System.Text.Encoding encoding)
		{
			int totalLength = SetBasicParametersForMSG("Text with Effect", mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);

			// Subtracts the 8-byte header and the 8 fixed bytes. For example, totalLength 6 gives
			// 24 - 16 = 8 text bytes.
			int charSize = totalLength * 4 - 8 - 8;

			codeIndex += 4;
			addSize += 4;

			byte xCoord = machineCode[codeIndex];

			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, xCoord.ToString());
			mnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic);
			codeIndex += 1;
			addSize += 1;

			byte yCoord = machineCode[codeIndex];

			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, yCoord.ToString());
			mnemonic1.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic1);
			codeIndex += 1;
			addSize += 1;

			// This branch returns after 16 bytes counting the header, whatever totalLength says,
			// and adds no text row.
			if (yCoord == 1)
			{
				byte textSize = machineCode[codeIndex];

				IMnemonic textSizeMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, textSize.ToString());
				textSizeMnemonic.MachineCodeBytes = 1;
				mnemonicList.AddMnemonic(textSizeMnemonic);
				codeIndex += 1;
				addSize += 1;

				codeIndex += 1;
				addSize += 1;
				return;
			}
			codeIndex += 2;
			addSize += 2;

			byte[] bytArray = new byte[charSize];
			byte[] specialCharacter = new byte[charSize];
			// Uses the same special-character pairing as the bit-device strings.
			for (int i = 0; i < bytArray.Length; i++)
			{
				if (i < bytArray.Length - 1 && codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
				{
					specialCharacter[i] = machineCode[codeIndex];
					specialCharacter[i + 1] = machineCode[codeIndex + 1];
					i++;
					codeIndex += 1;
					addSize += 1;
				}
				else
				{
					bytArray[i] = machineCode[codeIndex];
				}
				addSize += 1;
				codeIndex += 1;
			}

			IMnemonic mnemonic2 = CreateTextMnemonicForMSG(bytArray, encoding, programAddress);
			mnemonic2.SpecialCharacterBytes = specialCharacter;

			mnemonicList.AddMnemonic(mnemonic2);
		}

		/// <summary>
		/// Builds a quoted text row at programAddress + 1. Trailing zero characters are trimmed
		/// from the display text only; every byte of bytArray is still stored as machine code.
		/// </summary>
		private static IMnemonic CreateTextMnemonicForMSG(byte[] bytArray, System.Text.Encoding encoding, int programAddress)
		{
			string text = encoding.GetString(bytArray);
			text = text.TrimEnd(new char[] { '\0' });

			IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, "\"" + text + "\"");
			for (int i = 0; i < bytArray.Length; i++)
			{
				mnemonic2.SetMachineCode(i, bytArray[i]);
			}
			mnemonic2.MachineCodeBytes = (short)bytArray.Length;

			return mnemonic2;
		}

		/// <summary>
		/// Reads the text bytes straight through with no pair scan, then picks between a plain text
		/// row and a special-character row.
		/// </summary>
		private static void PlainTextParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, System.Text.Encoding encoding)
		{
			int totalLength = SetBasicParametersForMSG("Text", mnemonicList, ref codeIndex, ref addSize, machineCode, programAddress);

			// Text fills the parameter after the 8-byte header. For example, size 5 gives 20 - 8 =
			// 12 bytes.
			int charSize = totalLength * 4 - 8;

			byte[] bytArray = new byte[charSize];
			for (int i = 0; i < bytArray.Length; i++)
			{
				bytArray[i] = machineCode[codeIndex];
				addSize += 1;
				codeIndex += 1;
			}

			string text = encoding.GetString(bytArray);
			text = text.TrimEnd(new char[] { '\0' });

			IMnemonic mnemonic2;
			// Only the first two bytes are tested. When they form a special character, the row
			// shows no text and the whole array is stored as special-character bytes. The test
			// expects at least two text bytes, that is, a size of 3 or more.
			if (GlobalFunctions.IsSpecialCharacter(bytArray[1], bytArray[0]))
			{
				mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, string.Empty);
				mnemonic2.SpecialCharacterBytes = bytArray;
			}
			else
				mnemonic2 = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, "\"" + text + "\"");

			for (int i = 0; i < bytArray.Length; i++)
			{
				mnemonic2.SetMachineCode(i, bytArray[i]);
			}

			mnemonic2.MachineCodeBytes = (short)charSize;
			mnemonicList.AddMnemonic(mnemonic2);
		}

		/// <summary>
		/// Decodes one bar-graph value at codeIndex with BitConverter, which uses the machine's
		/// byte order. Type 0 reads UInt16, 16 reads Int16, 32 reads UInt32, and any other type
		/// reads Int32. For example, bytes FF FF 00 00 give "65535" for type 0 and "-1" for type
		/// 16.
		/// </summary>
		private static string GetBarGraphValue(byte dataType, int codeIndex, byte[] machineCode)
		{
			string guiText = string.Empty;
			if (dataType == 0)
			{
				guiText = BitConverter.ToUInt16(machineCode, codeIndex).ToString();
			}
			else if (dataType == 16)
			{
				guiText = BitConverter.ToInt16(machineCode, codeIndex).ToString();
			}
			else if (dataType == 32)
			{
				guiText = BitConverter.ToUInt32(machineCode, codeIndex).ToString();
			}
			else
			{
				guiText = BitConverter.ToInt32(machineCode, codeIndex).ToString();
			}

			return guiText;
		}

		/// <summary>
		/// Consumes the common 8-byte header and adds two rows: the type label and the area
		/// coordinates. It returns the size byte, which the callers multiply by 4 to get the
		/// parameter's total byte length, header included.
		/// </summary>
		private static int SetBasicParametersForMSG(string type, IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress)
		{
			IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, type);
			mnemonic.SetMachineCode(0, machineCode[codeIndex]);
			addSize += 1;
			codeIndex += 1;

			int size = machineCode[codeIndex];
			mnemonic.SetMachineCode(1, machineCode[codeIndex]);
			addSize += 1;
			codeIndex += 1;

			// The label row claims 4 bytes but sets only the type and size. The 2 bytes after them
			// are skipped just below.
			mnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(mnemonic);
			addSize += 2;
			codeIndex += 2;

			byte x1 = machineCode[codeIndex];
			// Start values are divided by 8 and 16. End values are first reduced by 7 and 15 so
			// that the last covered cell is reported. For example, x1 16, y1 32, x2 39 and y2 47
			// give "(2, 2) (4, 2)".
			int startX = x1 / 8;
			addSize += 1;
			codeIndex += 1;

			byte y1 = machineCode[codeIndex];
			int startY = y1 / 16;
			addSize += 1;
			codeIndex += 1;

			byte x2 = machineCode[codeIndex];
			int endX = (x2 - 7) / 8;
			addSize += 1;
			codeIndex += 1;

			byte y2 = machineCode[codeIndex];
			int endY = (y2 - 15) / 16;
			addSize += 1;
			codeIndex += 1;

			string coordinates = string.Format("({0}, {1}) ({2}, {3})", startX, startY, endX, endY);

			IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(programAddress + 1, 0), string.Empty, coordinates);


			mnemonic1.SetMachineCode(0, x1);
			mnemonic1.SetMachineCode(1, y1);
			mnemonic1.SetMachineCode(2, x2);
			mnemonic1.SetMachineCode(3, y2);
			mnemonic1.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(mnemonic1);

			return size;
		}

		/// <summary>
		/// Maps 0 to 6 onto "Sun" through "Sat". Any other value gives an empty string.
		/// </summary>
		public static string DateOfWeekString(int value)
		{
			string dateOfWeek = string.Empty;
			switch (value)
			{
				case 0:
					dateOfWeek = "Sun";
					break;

				case 1:
					dateOfWeek = "Mon";
					break;

				case 2:
					dateOfWeek = "Tue";
					break;

				case 3:
					dateOfWeek = "Wed";
					break;

				case 4:
					dateOfWeek = "Thu";
					break;

				case 5:
					dateOfWeek = "Fri";
					break;

				case 6:
					dateOfWeek = "Sat";
					break;
			}

			return dateOfWeek;
		}

		/// <summary>
		/// Maps 1 to 5 onto ordinals and 6 onto "Last". Any other value gives an empty string.
		/// </summary>
		public static string DateOfWeekNumber(int value)
		{
			string dateOfWeek = string.Empty;
			switch (value)
			{
				case 1:
					dateOfWeek = "1st";
					break;

				case 2:
					dateOfWeek = "2nd";
					break;

				case 3:
					dateOfWeek = "3rd";
					break;

				case 4:
					dateOfWeek = "4th";
					break;

				case 5:
					dateOfWeek = "5th";
					break;

				case 6:
					dateOfWeek = "Last";
					break;
			}

			// The trailing space is always added, so a value outside 1 to 6 returns a single
			// space.
			return dateOfWeek + " ";
		}
		#endregion
	}
}
