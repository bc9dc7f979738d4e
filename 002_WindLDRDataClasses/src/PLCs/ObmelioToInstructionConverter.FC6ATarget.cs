/*
 * Rebuilds mnemonic list entries from compiled instruction bytes for a few instructions with extra
 * parameter blocks: a pulse-output instruction with operation-mode settings, a text table, a
 * yearly timer and ARAMP. Each public entry point adds a head mnemonic from the InstructionInfo
 * and copies the instruction bytes at codeIndex. It then reads the ordinary operands through
 * plc.GetMnemonicOperand and decodes the trailing settings block field by field, mostly through
 * the private and public helpers below. codeIndex and a local addSize count move forward together
 * through the bytes, and programAddress is advanced by addSize at the end. Mnemonics with zero
 * machine-code bytes serve as display-only labels, so each byte is owned by just one entry.
 * TextTableImp works differently: it stores decoded strings in the ladder's text list, advances
 * programAddress from a size word and leaves codeIndex unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;


namespace WindLDR.DataClasses.PLCs
{
    internal partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// Decodes a 10-byte settings block starting at codeIndex: an operation-mode byte, one
        /// skipped byte, a 4-byte field whose low two bytes form a 16-bit value, and a 4-byte value
        /// whose word order depends on IsEndianUpperWord. It advances codeIndex and addSize by 10
        /// in total. The first numeric value registered in SymbolTable here does not replace the
        /// operand text.
        /// </summary>
        private static void MnemonicsForFT1APulsSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            // The two low bits of the mode byte choose the two flag strings: bit 0 gives the first
            // and bit 1 the second, so 3 gives "1","1". Any other value falls back to the same
            // output as 0.
            int operandValue = machineCode[codeIndex];
            switch (operandValue)
            {
                case 0:
                default:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
                    break;

                case 1:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
                    break;

                case 2:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
                    break;

                case 3:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
                    break;
            }

            //OPMode
            codeIndex += 1;
            // The helper above gets codeIndex by value, so the mode byte and the byte after it are
            // consumed only by these two steps.
            addSize += 1;

            //increment for NONUSED
            codeIndex += 1;
            addSize += 1;

            //Preset Value
            int pulseDis = machineCode[codeIndex];
            // The forward step and the step back cancel out, so the cursor stays on the field
            // start. The value is little-endian: bytes 0x10, 0x27 give 0x2710 = 10000.
            ++codeIndex; ++addSize;
            pulseDis = (machineCode[codeIndex] << 8 | pulseDis);
            codeIndex--; addSize--;
            IMnemonic obmelio = new Mnemonic(point, string.Empty, pulseDis.ToString());
            // All four bytes of the field go into the mnemonic, although only the low two are
            // decoded into the displayed value.
            obmelio.MachineCodeBytes = 0x4;
            plc.SymbolTable.CheckAndAdd(pulseDis.ToString());
            for (int i = 0; i < obmelio.MachineCodeBytes; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(obmelio);
            // The cursor moves to the next 4-byte field only after the copy, because the copy loop
            // indexes from the field start.
            codeIndex += 4;
            addSize += 4;

            //Present value
            byte[] start = new byte[4];
            int presentVal = 0;

            // The four bytes are gathered with the cursor moving forward and are combined only
            // after all of them are read.
            for (int i = 0; i < 4; i++)
            {
                start[i] = machineCode[codeIndex];
                codeIndex += 1; addSize += 1;
            }

            // For bytes 01 02 03 04, the upper-word layout gives 0x04030201, and the other layout
            // swaps the 16-bit halves to give 0x02010403. A top byte of 0x80 or more makes the int
            // negative.
            if (Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                presentVal = (start[3] << 24 | start[2] << 16 | start[1] << 8 | start[0]);
            else
                presentVal = (start[1] << 24 | start[0] << 16 | start[3] << 8 | start[2]);

            // The rewind lets the mnemonic copy the same four raw bytes that were just decoded,
            // and the cursor then moves past them again.
            codeIndex -= 4;
            addSize -= 4;
            IMnemonic mn = new Mnemonic(point, string.Empty, presentVal.ToString());
            mn.MachineCodeBytes = 0x4;
            plc.SymbolTable.CheckAndAdd(presentVal.ToString());
            for (int i = 0; i < mn.MachineCodeBytes; i++)
            {
                mn.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mn);
            // At this point the block has consumed 1 + 1 + 4 + 4 = 10 bytes, and addSize matches
            // codeIndex.
            codeIndex += 4;
            addSize += 4;
        }

        /// <summary>
        /// Decodes a 6-byte settings block: a mode byte, a skipped byte and two 16-bit
        /// little-endian values. codeIndex and addSize each grow by 6. These mnemonics never set
        /// MachineCodeBytes, so the copy loops use whatever count a new Mnemonic starts with.
        /// </summary>
        private static void MnemonicsForFT1AZRNSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            int operandValue = machineCode[codeIndex];
            switch (operandValue)
            {
                case 0:
                default:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
                    break;

                case 1:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
                    break;

                case 2:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
                    break;

                case 3:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
                    break;
            }
            //OPMode
            ++codeIndex;
            // The mode byte is consumed here, not in the helper, which receives codeIndex by
            // value.
            ++addSize;

            //increment for NONUSED
            ++codeIndex;
            ++addSize;

            //Pluse OutPut numbers
            int pulseDis = machineCode[codeIndex];
            ++codeIndex;
            ++addSize;
            // The low byte comes first: for example 0x02, 0x00 gives 2. The pre-increment and
            // decrement leave the cursor on the low byte, ready for the copy.
            pulseDis = (machineCode[codeIndex] << 8 | pulseDis);
            --codeIndex;
            --addSize;
            IMnemonic obmelio = new Mnemonic(point, string.Empty, pulseDis.ToString());
            plc.SymbolTable.CheckAndAdd(pulseDis.ToString());
            // The copy length comes from MachineCodeBytes as it was at construction, because
            // nothing in this method sets it.
            for (int i = 0; i < obmelio.MachineCodeBytes; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(obmelio);
            // Each value occupies exactly two bytes, whatever number of bytes the copy loop used.
            codeIndex +=2;
            addSize+=2;

            //Write to cnt 
            pulseDis = machineCode[codeIndex];
            ++codeIndex;
            ++addSize;
            pulseDis = (machineCode[codeIndex] << 8 | pulseDis);
            --codeIndex;
            --addSize;
            IMnemonic mno = new Mnemonic(point, string.Empty, pulseDis.ToString());
            plc.SymbolTable.CheckAndAdd(pulseDis.ToString());
            for (int i = 0; i < mno.MachineCodeBytes; i++)
            {
                mno.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mno);
            // The block ends after the second word, making 6 bytes in all.
            addSize += 2;
            codeIndex += 2;
        }
 
        /// <summary>
        /// Adds two mnemonics at the given point. The first shows the mode text and carries the two
        /// bytes at codeIndex. The second shows the second flag and carries no bytes. codeIndex is
        /// passed by value, so the caller must move past those bytes itself.
        /// </summary>
        private static void MnemonicsForReversibleControl(IMnemonicList mnemonicList, Point point, byte[] machineCode, PLC plc, int codeIndex, string OpModeValue, string ReversibleControlValue)
        {
            IMnemonic obmelio = new Mnemonic(point, string.Empty, OpModeValue);
            plc.SymbolTable.CheckAndAdd(OpModeValue);
            for (int i = 0; i < 2; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(obmelio);

            obmelio = new Mnemonic(point, string.Empty, ReversibleControlValue);
            plc.SymbolTable.CheckAndAdd(ReversibleControlValue);
            mnemonicList.AddMnemonic(obmelio);
        }

        /// <summary>
        /// Adds the mode mnemonic, which carries the two bytes at codeIndex, and then a byte-less
        /// mnemonic for the second flag. It has the same shape as the reversible-control helper.
        /// codeIndex is passed by value and is not advanced for the caller.
        /// </summary>
        private static void MnemonicsForOpModePulsCounting(IMnemonicList mnemonicList, Point point, byte[] machineCode, PLC plc, int codeIndex, string OpModeValue, string PulsCountingValue)
        {
            IMnemonic obmelio = new Mnemonic(point, string.Empty, OpModeValue);
            plc.SymbolTable.CheckAndAdd(OpModeValue);
            for (int i = 0; i < 2; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(obmelio);

            obmelio = new Mnemonic(point, string.Empty, PulsCountingValue);
            plc.SymbolTable.CheckAndAdd(PulsCountingValue);
            mnemonicList.AddMnemonic(obmelio);
        }

        /// <summary>
        /// Decodes the instruction whose settings block is read by the 6-byte ZRN-style helper. The
        /// head mnemonic takes its operand from the byte after the instruction code. The remaining
        /// NumberOfOperands - 1 operands follow, then the settings block, and programAddress grows
        /// by the total number of bytes consumed.
        /// </summary>
        public static void FT1AZrnImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addSize = 0;

            int i;
            //1 pass
            byte operandValue = machineCode[programAddress + offsetToInstCode + 1];
            // Only 0x08 and 0x09 map to "1" and "2". Any other byte leaves the operand empty
            // before it is registered in SymbolTable.
            string operand = string.Empty;
            switch (operandValue)
            {
                case 0x08:
                    operand = "1";
                    break;

                case 0x09:
                    operand = "2";
                    break;
            }
            operand = plc.SymbolTable.CheckAndAdd(operand);
            // The registered operand text returned by CheckAndAdd is what is shown, not the raw
            // mapping result.
            IMnemonic obmelio = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, operand);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            obmelio.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(obmelio);

            // addSize starts with the instruction bytes so that the final programAddress step
            // covers the head as well.
            addSize += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            //2 pass
            for (i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int operandLength = 0;
                // GetMnemonicOperand reports each operand's byte length through operandLength.
                // Both the copy and the cursor use that length, so operands of different sizes
                // stay aligned.
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandLength, 0);
                operand = plc.SymbolTable.CheckAndAdd(operand);

                // Operand rows are numbered after the head: operand 0 at programAddress + 1,
                // operand 1 at programAddress + 2, and so on.
                obmelio = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);
                for (int count = 0; count < operandLength; count++)
                {
                    obmelio.SetMachineCode(count, machineCode[codeIndex + count]);
                }
                obmelio.MachineCodeBytes = (short)operandLength;
                mnemonicList.AddMnemonic(obmelio);
                addSize += operandLength;
                codeIndex += operandLength;
            }
            
            // The settings mnemonics all share the first operand row point, and the helper adds
            // its 6 bytes to addSize and codeIndex.
            MnemonicsForFT1AZRNSettings(mnemonicList, new Point(programAddress + 1, 0), ref addSize, ref codeIndex, machineCode, plc);
            // programAddress is advanced in bytes, matching the instruction size plus operand
            // lengths plus the 6-byte settings block.
            programAddress += addSize;
        }

        /// <summary>
        /// TextTableImp
        /// </summary>
        public static void TextTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, CommonInterfaces.RungManagement.ILadder ladder)
        {
            // The ladder must also implement IProgramEditor, because both the text list and the
            // PLC settings are reached through that cast.
            CommonInterfaces.RungManagement.ITextTable textList = ((global::CommonInterfaces.IProgramEditor)ladder).TextList;
            // This word is a size in 4-byte units. The final step adds word * 4 + 4 bytes to
            // programAddress, so a word of 10 moves it 44 bytes.
            int TextTableAddress = Globals.Functions.GlobalFunctions.MakeWord(machineCode[programAddress + 2], machineCode[programAddress + 3]);

            // The number of text entries comes from the fourth byte after the instruction code.
            // Each entry has a 2-byte offset in a table starting 8 bytes after programAddress.
            int textCount = machineCode[programAddress + offsetToInstCode + 3];
            List<int> textHolder = new List<int>(textCount);
            for (int i = 0; i < textCount; ++i)
            {
                // Each offset is relative to programAddress and is stored as an absolute index
                // into machineCode. An offset of zero later means that the entry has no text.
                int offset = programAddress;
                offset += Globals.Functions.GlobalFunctions.MakeWord(machineCode[programAddress + 8 + 2 * i],
                    machineCode[programAddress + 8 + 2 * i + 1]);
                textHolder.Add(offset);
            }

            // The character set from the LCD settings of the two checked PLC types selects the
            // text encoding. For any other type the name stays empty when passed to GetEncoding.
            string sLanFEncodingName = string.Empty;
            if (Globals.Functions.GlobalFunctions.IsFT1A(Globals.Functions.GlobalFunctions.PLCType))
                sLanFEncodingName = Globals.Functions.GlobalFunctions.CharacterSetString(((FAS_FT1A)((global::CommonInterfaces.IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
            else if (Globals.Functions.GlobalFunctions.IsFC6ABrick(Globals.Functions.GlobalFunctions.PLCType))
                sLanFEncodingName = Globals.Functions.GlobalFunctions.CharacterSetString(((FAS_FC6A_Brick)((global::CommonInterfaces.IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);

            // textIndex is increased before the skip test, so text numbers stay 1-based and tied
            // to table position. With offsets [0x20, 0, 0x30], texts 1 and 3 are added and 2 is
            // not.
            int textIndex = 0;
            for (int i = 0; i < textCount; ++i)
            {
                bool isEmptyText = false;
                ++textIndex;
                // A zero offset points back to programAddress itself and marks an unused entry.
                if (textHolder[i] - programAddress == 0)
                    continue;

                int tempLength = 0;
                List<byte> tempBytes = new List<byte>();
                while (true)
                {
                    // Bytes are collected up to the first zero byte, which ends the string and is
                    // not added to it.
                    byte curByte = machineCode[textHolder[i] + tempLength++];
                    if (curByte == 0x00)
                    {
                        // The emptiness test always looks at the first four bytes of the text, not
                        // at the bytes around the terminator. Only four zero bytes at the start
                        // mark the entry as empty.
                        int temp = 0;
                        for (int j = 1; j < 4; ++j)
                            temp += machineCode[textHolder[i] + j];

                        if (temp != 0 || machineCode[textHolder[i]] != 0x00)
                            break;

                        isEmptyText = true;
                        break;

                    }
                    tempBytes.Add(curByte);
                }

                // A text whose first byte is zero but whose next bytes are not all zero passes
                // this test, and an empty string is stored for it.
                if (!isEmptyText)
                {
                    string tempStr = System.Text.Encoding.GetEncoding(sLanFEncodingName).GetString(tempBytes.ToArray());
                    textList.AddText(textIndex, tempStr);
                }
            }

            // codeIndex is left as it was; only programAddress moves past the table.
            programAddress += (TextTableAddress * 4 + 4);
        }

        /// <summary>
        /// Decodes a yearly timer: the head mnemonic, three operands, a parameter-count byte, a
        /// settings byte shown as two yes/no rows, and then ten bytes for each parameter. codeIndex
        /// advances inside the loops, and addSize is added to programAddress at the end.
        /// </summary>
        public static void YEARLYTimer(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addSize = 0;
            int i;

            //1 Pass
            IMnemonic obmelio = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            obmelio.MachineCodeBytes = (short)instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(obmelio);

            addSize += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            //2 Pass
            for (int index = 0; index < 3; index++)
            {
                int operandLength = 0;
                string operand = string.Empty;
                // The first operand is read with 0 as the last argument and the other two with
                // 255. This changes only how GetMnemonicOperand formats them.
                if (index == 0)
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandLength, 0);
                else
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandLength, 255);

                operand = plc.SymbolTable.CheckAndAdd(operand);
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);

                // Here the copy loop itself moves codeIndex, so the cursor advances by
                // operandLength even though MachineCodeBytes is fixed at 2.
                for (i = 0; i < operandLength; i++)
                {
                    obmelio.SetMachineCode(i, machineCode[codeIndex]);
                    codeIndex = codeIndex + 1;
                }
                obmelio.MachineCodeBytes = (short)2;
                mnemonicList.AddMnemonic(obmelio);
                addSize += operandLength;
            }
            // This byte sets how many parameter records the decoder at the end reads.
            byte newParameterNumbers = machineCode[codeIndex];
            plc.SymbolTable.CheckAndAdd(newParameterNumbers.ToString());
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, newParameterNumbers.ToString());
            obmelio.SetMachineCode(0, machineCode[codeIndex]);
            obmelio.MachineCodeBytes = (short)1;
            codeIndex = codeIndex + 1;
            mnemonicList.AddMnemonic(obmelio);
            addSize++;

            // The settings byte is passed as decimal text. programAddress is passed by ref but is
            // only used there to place the rows.
            ProcessDRandPulseYearlySetting(mnemonicList, machineCode[codeIndex].ToString(), ref programAddress);
            codeIndex += 1;
            addSize += 1;
            // Parameters are read only after the settings byte has been consumed, because the
            // helper starts at codeIndex.
            ProcessYearlyTimerParameterData(mnemonicList, machineCode, ref codeIndex, ref addSize, newParameterNumbers, new Point(programAddress + 1, 0));
            programAddress += addSize;
        }

        /// <summary>
        /// Shows bit 0 of the setting byte as the data register flag and bit 1 as the pulse output
        /// flag. It does this by turning the value into binary digits, parsing them as a decimal
        /// int and padding to two places.
        /// </summary>
        public static void ProcessDRandPulseYearlySetting(IMnemonicList mnemonicList, string operandValue, ref int programAddress)
        {
            int fromBase = 2;
            // For the value 2: binary "10" becomes the int 10, formatted as "10". Character 1 is
            // '0', so data register is No; character 0 is '1', so pulse output is Yes. The mapping
            // matches bits 0 and 1 only for values below 4; for 5, "101" puts bits 2 and 1 in
            // those positions.
            int toBase = Convert.ToInt32(Convert.ToString(Convert.ToInt32(operandValue), fromBase));
            string tempString = string.Format("{0:00}", toBase);

            string displayText = "Data Register  ";
            if (tempString[1] == '1')
                displayText += "Yes";
            else
                displayText += "No";

            IMnemonic obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, displayText);
            // The setting byte belongs to the first row only. The second row carries zero bytes,
            // so the byte is counted once.
            obmelio.MachineCodeBytes = 1;
            obmelio.SetMachineCode(0, Convert.ToByte(operandValue));
            mnemonicList.AddMnemonic(obmelio);

            displayText = "Pulse Output  ";
            if (tempString[0] == '1')
                displayText += "Yes";
            else
                displayText += "No";
            IMnemonic mnc = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, displayText);
            mnc.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnc);
        }

        /// <summary>
        /// Reads numberOfParameter records of ten bytes each. Every record gets a header row, four
        /// rows decoded from a flag byte, then ON and OFF data, each made of a 16-bit word and a
        /// two-byte pair. A count of zero adds nothing and leaves codeIndex unchanged.
        /// </summary>
        public static void ProcessYearlyTimerParameterData(IMnemonicList mnemonicList, byte[] machineCode, ref int codeIndex, ref int addSize, int numberOfParameter, Point point)
        {
            for (int index = 1; index <= numberOfParameter; index++)
            {
                IMnemonic obmelio = new Mnemonic(point, string.Empty, "Parameter " + index.ToString());
                obmelio.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(obmelio);

                // Bit 0 gives Yearly and bit 1 gives Monthly. Bits 2 and 5 choose the ON type, and
                // bits 3 and 4 choose the OFF type.
                int flagBits = machineCode[codeIndex];
                string flagString = "Yearly  ";
                if ((flagBits & 0x01) == 0x01)
                    flagString += "Yes";
                else
                    flagString += "No";
                obmelio = new Mnemonic(point, string.Empty, flagString);
                obmelio.SetMachineCode(0, machineCode[codeIndex]);
                obmelio.MachineCodeBytes = (short)1;
                mnemonicList.AddMnemonic(obmelio);

                flagString = "Monthly  ";
                if ((flagBits & 0x02) == 0x02)
                    flagString += "Yes";
                else
                    flagString += "No";

                obmelio = new Mnemonic(point, string.Empty, flagString);
                obmelio.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(obmelio);

                flagString = "ON Settings  ";
                bool isDOW = false;
                string tempString = string.Empty;
                // 0x20 takes priority over 0x04, so a flag byte of 0x24 shows EOM and does not set
                // the weekday form.
                if ((flagBits & 0x20) == 0x20)
                    tempString += "EOM";
                else if ((flagBits & 0x04) == 0x04)
                {
                    isDOW = true;
                    tempString += "DOW";
                }
                else
                    tempString += "Date";
                obmelio = new Mnemonic(point, string.Empty, flagString + tempString);
                obmelio.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(obmelio);

                flagString = "OFF Settings  ";
                bool isOffDOW = false;
                tempString = string.Empty;
                // Both bits 0x18 are needed for EOM. 0x10 alone gives On Duration, and 0x08 alone
                // gives DOW. For example, 0x0D shows Yearly Yes, Monthly No, ON DOW and OFF DOW.
                if ((flagBits & 0x18) == 0x18)
                    tempString += "EOM";
                else if ((flagBits & 0x10) == 0x10)
                    tempString += "On Duration";
                else if ((flagBits & 0x08) == 0x08)
                {
                    tempString += "DOW";
                    isOffDOW = true;
                }
                else
                    tempString += "Date";
                obmelio = new Mnemonic(point, string.Empty, flagString + tempString);
                obmelio.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(obmelio);

                // The flag byte and the byte after it are consumed together. Only the flag byte is
                // attached to a mnemonic.
                codeIndex += 2;
                addSize += 2;

                // The ON word is little-endian: bytes 0xE8, 0x07 give 2024. Its high byte goes to
                // machine-code slot 0 and its low byte to slot 8.
                int temp = (machineCode[codeIndex + 1] << 8 | machineCode[codeIndex]);
                obmelio = new Mnemonic(point, string.Empty, temp.ToString());
                obmelio.SetMachineCode(0, machineCode[codeIndex + 1]);
                obmelio.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(obmelio);
                codeIndex += 2;
                addSize += 2;

                // When the ON type is DOW, this byte is turned into week and weekday text.
                // Otherwise it is shown as a number.
                int month = machineCode[codeIndex];
                string dayString = string.Empty;
                if (isDOW)
                {
                    dayString = ConvertNumberToDayOfWeekString(month);
                }
                else
                    dayString = month.ToString();

                codeIndex += 1;
                addSize += 1;
                int day = machineCode[codeIndex];
                // The row text puts the second byte first, followed by the text made from the
                // first byte.
                obmelio = new Mnemonic(point, string.Empty, (day.ToString() + " " + dayString.ToString()));
                obmelio.SetMachineCode(0, machineCode[codeIndex - 1]);
                obmelio.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(obmelio);
                codeIndex += 1;
                addSize += 1;

                //Load parameter data : OFF date
                temp = (machineCode[codeIndex + 1] << 8 | machineCode[codeIndex]);
                // The OFF word and the pair after it follow the same layout as the ON data, but
                // use the OFF DOW flag.
                obmelio = new Mnemonic(point, string.Empty, temp.ToString());
                obmelio.SetMachineCode(0, machineCode[codeIndex + 1]);
                obmelio.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(obmelio);
                codeIndex += 2;
                addSize += 2;

                int offMonth = machineCode[codeIndex];
                string offDayString = string.Empty;

                if (isOffDOW)
                {
                    offDayString = ConvertNumberToDayOfWeekString(offMonth);
                }
                else
                    offDayString = offMonth.ToString();

                codeIndex += 1;
                addSize += 1;
                int offDay = machineCode[codeIndex];
                // With the OFF pair consumed, the record totals 2 + 2 + 2 + 2 + 2 = 10 bytes.
                obmelio = new Mnemonic(point, string.Empty, offDay.ToString() + " " + offDayString.ToString());
                obmelio.SetMachineCode(0, machineCode[codeIndex - 1]);
                obmelio.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(obmelio);
                codeIndex += 1;
                addSize += 1;
            }
        }

        /// <summary>
        /// Splits the low six bits of the number into two 3-bit groups. Bits 5 to 3 go to
        /// DateOfWeekNumber and bits 2 to 0 go to DateOfWeekString, and the two results are joined.
        /// </summary>
        public static string ConvertNumberToDayOfWeekString(int number)
        {
            // The binary digits are parsed as a decimal int so that "000000" can pad them to six
            // characters. The number 11 becomes "001011".
            int toBase = Convert.ToInt32(Convert.ToString(number, 2));

            string tempString = toBase.ToString("000000");
            int monthOrWeek = 0;

            string result = string.Empty;
            string monthOrWeekStr = string.Empty;

            // For "001011", the first group "001" gives 1 and the second group "011" gives 3. For
            // values of 64 or more the string is longer than six characters, and Substring(3) then
            // takes more than three digits.
            monthOrWeekStr = DateOfWeekNumber(Convert.ToInt32(tempString.Substring(0, 3), 2));

            string temp = tempString.Substring(3);
            monthOrWeek = Convert.ToInt32(temp, 2);

            result = monthOrWeekStr + DateOfWeekString(monthOrWeek);
            return result;
        }

		#region ARAMP

		/// <summary>
        /// ARAMP
        /// </summary>        
        public static void ARAMP(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addSize = 0;
            int i;

            //1 Pass                      
            byte opmode = machineCode[programAddress + offsetToInstCode + 0x01];
            string operand = plc.SymbolTable.CheckAndAdd(opmode.ToString());
            IMnemonic obmelio = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, operand);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                obmelio.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            obmelio.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(obmelio);
            addSize += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            //2 Pass
            for (int index = 0; index < instruction.NumberOfOperands - 1; index++)
            {
                int operandLength = 0;
                operand = string.Empty;
                // An empty operand is not registered in SymbolTable and is shown as empty.
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandLength, -1);
                if (operand != string.Empty)
                {
                    operand = plc.SymbolTable.CheckAndAdd(operand);
                }
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);
                // The cursor always moves two bytes per operand, while addSize below grows by
                // operandLength. The two stay equal only for 2-byte operands.
                for (i = 0; i < 2; i++)
                {
                    obmelio.SetMachineCode(i, machineCode[codeIndex]);
                    codeIndex += 1;
                }
                obmelio.MachineCodeBytes = (short)2;
                mnemonicList.AddMnemonic(obmelio);
                addSize += operandLength;
            }
            // The binary form has no padding, so its first character is '1' for any nonzero byte.
            // 5 gives "101", which shows mode 1 with Single; 4 gives "100", which shows Dual; and
            // 2 gives "10", which is too short and leaves Disabled.
            byte dataByte1 = machineCode[codeIndex];
            int fromBase = 2;
            //Convert the number stored in a specified string in base 10 (decimal) to a string representing the number in base 2 (binary).
            string operMode = System.Convert.ToString((int)dataByte1, fromBase);
            //Operation mode
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Operation Mode " + operMode[0]);
            obmelio.SetMachineCode(0, machineCode[codeIndex]);
            obmelio.MachineCodeBytes = (short)1;
            mnemonicList.AddMnemonic(obmelio);
            // The reversible-control row carries no bytes; the mode byte belongs to the row above.
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Reversible Control Disabled");
            obmelio.MachineCodeBytes = (short)0;
            if (operMode.Length >= 3)
            {
                if (operMode[2] != '0')
                    obmelio.Operand = "Reversible Control Single";
                else
                    obmelio.Operand = "Reversible Control Dual";
            }

            mnemonicList.AddMnemonic(obmelio);
            // The mode byte and the byte after it are consumed together.
            addSize++;
            codeIndex += 1;
            addSize++;
            codeIndex += 1;

            // The step count read here also sets how many times the step loop runs.
            int steps= machineCode[codeIndex];
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty,"Steps "+ steps);
            obmelio.MachineCodeBytes = (short)1;
            obmelio.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(obmelio);
            addSize++;
            codeIndex += 1;

            int startStep = machineCode[codeIndex];
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Start Step " + startStep);
            obmelio.MachineCodeBytes = (short)1;
            obmelio.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(obmelio);
            addSize++;
            codeIndex += 1;

            // The interrupt step field is four bytes. Only its first byte is shown and copied,
            // although MachineCodeBytes says 4.
            int interruptStep= machineCode[codeIndex];
            obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Interrupt Step " + interruptStep);
            obmelio.MachineCodeBytes = (short)4;
            obmelio.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(obmelio);
            // Only three of the four interrupt bytes are skipped here. The loop's leading
            // increment, or the final increment when there are no steps, consumes the fourth.
            addSize = addSize+3;
            codeIndex += 3;

            // Each step is 12 bytes: frequency word, change-time word, 4-byte preset, mode word
            // and next-step word.
            for(int j = 1; j <= steps;j++)
            {
                // On the first pass this consumes the last interrupt byte, and on later passes the
                // high byte of the previous step's next-step word.
                addSize++;
                codeIndex++;
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Step "+ j);
                obmelio.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(obmelio);

                //Set  steady pulse freqency value to 
                byte freSetByte1 = machineCode[codeIndex];
                // The frequency and change-time words are little-endian: bytes 0xE8, 0x03 give
                // 1000.
                addSize++;
                codeIndex++;
                byte freSetByte2 = machineCode[codeIndex];
                addSize++;
                codeIndex++;
                int steadyPulseFrequencyValue = (freSetByte2 << 8 | freSetByte1);
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Steady pulse frequency " + steadyPulseFrequencyValue);
                obmelio.SetMachineCode(0, freSetByte1);
                obmelio.SetMachineCode(1, freSetByte2);
                mnemonicList.AddMnemonic(obmelio);

                // Set frequency change time
                freSetByte1 = machineCode[codeIndex];
                addSize++;
                codeIndex++;
                freSetByte2 = machineCode[codeIndex];
                addSize++;
                codeIndex++;
                int FrequencyChangeTime = (freSetByte2 << 8 | freSetByte1);
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Frequency change time " + FrequencyChangeTime);
                obmelio.SetMachineCode(0, freSetByte1);
                obmelio.SetMachineCode(1, freSetByte2);
                mnemonicList.AddMnemonic(obmelio);

                //Set preset value to interrupt when reached
                byte[] start = new byte[4];
                int presentVal = 0;

                for (i = 0; i < 4; i++)
                {
                    start[i] = machineCode[codeIndex];
                    addSize += 1;
                    codeIndex += 1;
                }

                // The preset uses the same word-order rule as the pulse settings: bytes 01 02 03
                // 04 give 0x04030201 in the upper-word layout and 0x02010403 otherwise.
                if (Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                    presentVal = (start[3] << 24 | start[2] << 16 | start[1] << 8 | start[0]);
                else
                    presentVal = (start[1] << 24 | start[0] << 16 | start[3] << 8 | start[2]);
                

                // The rewind makes the mnemonic copy the four preset bytes that were just decoded.
                addSize -= 4;
                codeIndex -= 4;
                IMnemonic mn = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Preset value " + presentVal);
                mn.MachineCodeBytes = 0x4;
                plc.SymbolTable.CheckAndAdd(presentVal.ToString());
                for (i = 0; i < mn.MachineCodeBytes; i++)
                {
                    mn.SetMachineCode(i, machineCode[codeIndex + i]);
                }
                mnemonicList.AddMnemonic(mn);
                codeIndex += 4;
                addSize += 4;

                //Pulse mode setting
                freSetByte1 = machineCode[codeIndex];
                addSize++;
                codeIndex++;
                freSetByte2 = machineCode[codeIndex];
                addSize++;
                codeIndex++;
                // The mode word defaults to Forward and Acceleration First.
                int pulseMode = (freSetByte2 << 8 | freSetByte1);
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Direction Forward");
                IMnemonic speedDirection = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Acceleration First");
  
                // 1 reverses direction, 2 sets Acceleration Later, and 3 sets both. Any other
                // value keeps the defaults.
                if (pulseMode == 1)
                    obmelio.Operand = "Direction Reverse";
                else if (pulseMode == 2)
                    speedDirection.Operand = "Acceleration Later";
                else if (pulseMode == 3)
                {
                    speedDirection.Operand = "Acceleration Later";
                    obmelio.Operand = "Direction Reverse";
                }
                // Convert.ToByte throws an OverflowException if the mode word is above 255.
                obmelio.SetMachineCode(0, System.Convert.ToByte(pulseMode));
                mnemonicList.AddMnemonic(obmelio);

                speedDirection.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(speedDirection);                

                //Next step number after S marcro completed (step on complete control flag) to the step
                freSetByte1 = machineCode[codeIndex];
                // The high byte of the next-step word is read without moving the cursor; the next
                // pass or the final increment steps past it.
                addSize++;
                codeIndex++;
                freSetByte2 = machineCode[codeIndex];
                // The next-step number is little-endian: bytes 0x03, 0x00 give step 3.
                int StepHighPulsCounting = (freSetByte2 << 8 | freSetByte1);
                obmelio = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Next Step " + StepHighPulsCounting);
                obmelio.SetMachineCode(0, freSetByte1);
                obmelio.SetMachineCode(1, freSetByte2);
                mnemonicList.AddMnemonic(obmelio);
            }

            //Setting Data for end of the function
            addSize++;
            codeIndex += 1;
            programAddress += addSize;
        }

        #endregion ARAMP

    }
}
