/*
 * Converts encoded ladder machine code for several instruction groups (transmit, high-speed
 * counter, data-register bit, FIFO, shift register, pulse/PWM/ramp outputs and others) into
 * entries on an IMnemonicList. Each public method is given the byte array, a codeIndex into it and
 * a programAddress. It builds one mnemonic for the instruction word and then one per operand or
 * setting, resolving each operand string through the PLC symbol table before storing it. Both
 * cursors are passed by reference and left just past the bytes consumed, so the caller can
 * dispatch the next instruction straight away. The private FT1A helpers share the same cursor and
 * byte-count references as their callers and append mnemonics in the order the settings appear in
 * the code.
 */
using System;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;


namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// To do Conversion of obmelio to mnemonic format for some mnemonic codes of PLC
    /// </summary>
    internal partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// To do the conversion of obmelio code of txd instruction into mnemonic format
        /// </summary>
        public static void TxdImp(IMnemonicList mnemonicList,InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // addOffset totals every byte consumed (instruction word, header, addresses, commands)
            // and is added to programAddress only at the very end.
            int addOffset = 0, counter;
            string ch = string.Empty;

            // For CMD1/CMD2 the low five bits of the byte after the instruction code hold a free
            // entry number, and each pair of entries maps to one channel. For example, 0x25 & 0x1F
            // = 5, and 5 / 2 + 1 gives channel "3".
            if ((instruction.OperatorID == 1090) || (instruction.OperatorID == 1091))//CMD1 or CMD2
            {
                int freeEntryNo = machineCode[codeIndex + offsetToInstCode + 1] & 0x1F;
                ch = plc.SymbolTable.CheckAndAdd(string.Format("{0}", freeEntryNo / 2 + 1));

            }
            else  //CMD3
            {
                // For CMD3 the same byte is a biased port code whose base depends on the PLC
                // family, and each port again takes two consecutive codes.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // FT1A base is 0x26, so a byte of 0x28 gives (2 / 2) + 1 = port "2".
                    ch = ((machineCode[codeIndex + offsetToInstCode + 1] - 0x26) / 2 + 1).ToString();
                }
                else
                {
                    // Other families use base 0x10. The first eight slots become S1..S8 and the
                    // rest C1 and up. For example, 0x1A gives 10 / 2 = 5, which becomes "S6", and
                    // 0x22 gives 18 / 2 = 9, which becomes "C2".
                    int sAllNo = machineCode[codeIndex + offsetToInstCode + 1] - 0x10;
                    sAllNo /= 2;
                    if (sAllNo < 8)
                    {
                        ch = "S" + (sAllNo + 1).ToString();
                    }
                    else
                    {
                        ch = "C" + (sAllNo - 8 + 1).ToString();
                    }

                }

                // The CMD3 port name is registered as a new symbol with an explicit operand type
                // (Y on FT1A, unspecified otherwise) instead of going through CheckAndAdd, so its
                // type is fixed here.
                ISymbol symbol = new Symbol(ch, string.Empty, ch, true);


                EnumOperandFieldType xx = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? EnumOperandFieldType.Y : EnumOperandFieldType.Unspecified;
                symbol.SetSymbolType(xx);
                plc.SymbolTable.Add(symbol);
            }


            // The instruction-word mnemonic carries the channel or port as its operand and copies
            // MachineCodeSize raw bytes starting at codeIndex.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, ch);

            for (counter = 0; counter < instruction.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            // codeIndex now points at the three-byte transmit header: command index, slave
            // parameter and command-field length.
            codeIndex = codeIndex + instruction.MachineCodeSize;
            addOffset += instruction.MachineCodeSize;

            byte lCmdIndex1;
            byte mSlaveParam1;
            byte mLength;
            //				SAME PROCESSING FOR EITHER CMD1,CMD2,CMD3
            lCmdIndex1 = (byte)machineCode[codeIndex];
            mSlaveParam1 = (byte)machineCode[codeIndex + 1];
            mLength = (byte)machineCode[codeIndex + 2];
            //Slave Number
            string strOper;

            // The slave parameter is shown as a plain decimal number, and the mnemonic stores all
            // three header bytes, not only the slave byte.
            strOper = plc.SymbolTable.CheckAndAdd(string.Format("{0}", mSlaveParam1));
            mnemonic = new Mnemonic(new Point(codeIndex + 1, 0), string.Empty, strOper);
            //Add slave number to mnemonic list
            for (counter = 0; counter < 3; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = 3;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex = codeIndex + 3;
            addOffset += 3;
            int length;


            // Two address operands follow the header. GetMnemonicOperand reports through its ref
            // argument how many bytes each one used, and both the copy length and the cursor
            // advance depend on that count.
            for (counter = 0; counter < 2; counter++)
            {
                //Byte Address and Start Address
                int numOfBytesForAddress = 0;
                string stAddress = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, 0);
                stAddress = plc.SymbolTable.CheckAndAdd(stAddress);
                mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, stAddress);
                //Added Byte Address Start Address
                for (length = 0; length < numOfBytesForAddress; length++)
                {
                    mnemonic.SetMachineCode(length, machineCode[codeIndex + length]);
                }

                mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex = codeIndex + numOfBytesForAddress;//increment for parameters
                addOffset += numOfBytesForAddress;
            }




            //Processing for command field
            int tempoffset = 0;
            // Commands are decoded until the declared byte length is used up. GetCommOperand
            // returns how much of mLength one entry accounts for and moves tempoffset forward
            // through its ref argument. A length of zero produces no command mnemonics.
            for (counter = 0; mLength > 0; counter++)
            {
                //Get one instruction
                string operand = string.Empty;
                // initTempOffset remembers where this entry starts, so its mnemonic can be placed
                // there and its bytes copied from that point.
                int initTempOffset = tempoffset;

                mLength = (byte)(mLength - plc.GetCommOperand(machineCode, codeIndex + tempoffset, lCmdIndex1, ref operand, ref tempoffset));
                //Update command index


                operand = plc.SymbolTable.CheckAndAdd(operand);

                mnemonic = new Mnemonic(new Point(codeIndex + initTempOffset, 0), string.Empty, operand);
                // Bytes from the entry start through tempoffset + 1 are copied, so the two bytes
                // GetCommOperand has not yet passed are included. The mnemonic is then labelled as
                // 2 bytes.
                for (length = 0; length < tempoffset + 2 - initTempOffset; length++)
                {
                    mnemonic.SetMachineCode(length, machineCode[codeIndex + initTempOffset + length]);
                }

                mnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(mnemonic);
                // The extra 2 moves tempoffset past the bytes just copied, ready for the next
                // entry.
                tempoffset = tempoffset + 2;
            }
            // codeIndex and addOffset are advanced only once, after the loop, because tempoffset
            // was relative to the start of the command field.
            codeIndex = codeIndex + tempoffset;
            addOffset += tempoffset;
            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// Decodes a single-word instruction whose operand is a channel number taken from the upper
        /// nibble of the byte after the instruction code. For example, 0x30 &gt;&gt; 4 = 3, and
        /// adding 1 gives channel "4". The byte is located relative to programAddress, while the
        /// bytes copied into the mnemonic are relative to codeIndex.
        /// </summary>
        public static void HscrfImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addOffset = 0, counter;
            byte mChannel;

            mChannel = (byte)(machineCode[programAddress + offsetToInstCode + 1]);
            mChannel = (byte)((mChannel >> 4) & 0x0F);
            mChannel = (byte)(mChannel + 1);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, plc.SymbolTable.CheckAndAdd(mChannel.ToString()));
            for (counter = 0; counter < instruction.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            addOffset = addOffset + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;
            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// Builds a data-register bit operand from three bytes after the instruction code: the bit
        /// index, then a 16-bit word address assembled by MakeWord. The text is the localized
        /// register prefix, a four-digit address, a dot and a two-digit bit, so word 12 with bit 5
        /// becomes prefix + "0012.05". Both cursors advance by MachineCodeSize only, so all of
        /// these bytes must lie inside the instruction word.
        /// </summary>
        public static void DrbitImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
	    byte bitIndex = machineCode[codeIndex + offsetToInstCode + 1];

	    UInt16 wordAddress = GlobalFunctions.MakeWord((byte)machineCode[codeIndex + offsetToInstCode + 2],
							  (byte)machineCode[codeIndex + offsetToInstCode + 3]);

	    XMLResourceManager manager = XMLResourceManager.Default;

	    string strOperand = manager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + wordAddress.ToString("D4") + "." + bitIndex.ToString("00");
	    strOperand = plc.SymbolTable.CheckAndAdd(strOperand);

	    IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, strOperand);

	    for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

	    mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
	    mnemonicList.AddMnemonic(mnemonic);

	    codeIndex += instruction.MachineCodeSize;
	    programAddress += instruction.MachineCodeSize;
        }

        /// <summary>
        /// Emits an operand-less instruction mnemonic followed by NumberOfOperands - 1 operand
        /// mnemonics. The mask byte after the instruction code supplies its upper nibble as the
        /// decoding mask for every operand except the first, which is decoded with mask 0.
        /// </summary>
        public static void NrsImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addOffset = 0, counter;
            int i;
            byte mask;
            string operand;

            mask = (byte)machineCode[programAddress + offsetToInstCode + 1];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (counter = 0; counter < instruction.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            addOffset += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 1; i <= instruction.NumberOfOperands - 1; i++)
            {
                int numOfBytesForAddress = 0;
                if (i == 1)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, 0);
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, mask & 0xF0);
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Each operand is positioned at programAddress + i + 1. This is an ordering
                // position relative to the instruction, not the operand's byte address.
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);
                for (int j = 0; j < numOfBytesForAddress; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
                mnemonicList.AddMnemonic(mnemonic);
                addOffset += numOfBytesForAddress;
                codeIndex = codeIndex + numOfBytesForAddress;
            }

            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// The instruction-word mnemonic shows the register number read three bytes after the
        /// instruction code. The remaining NumberOfOperands - 1 operands are all decoded with the
        /// upper nibble of the mask byte. Cursors move by MachineCodeSize plus each operand's
        /// reported byte count.
        /// </summary>
        public static void FifofImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addOffset = 0, counter;
            byte regNo;
            byte mask;
            string operand;
            mask = (byte)machineCode[programAddress + offsetToInstCode + 1];
            regNo = (byte)machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, plc.SymbolTable.CheckAndAdd(regNo.ToString()));
            for (counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            addOffset = addOffset + instructionInfo.MachineCodeSize;
            codeIndex = codeIndex + instructionInfo.MachineCodeSize;

            for (counter = 0; counter < instructionInfo.NumberOfOperands - 1; counter++)
            {
                int numOfBytesForAddress = 0;
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, mask & 0xF0);

                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + 1 + counter, 0), string.Empty, operand);
                for (int i = 0; i < numOfBytesForAddress; i++)
                {
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
                }

                mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
                mnemonicList.AddMnemonic(mnemonic);

                addOffset += numOfBytesForAddress;
                codeIndex = codeIndex + numOfBytesForAddress;
            }

            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// Unlike the neighbouring methods, the instruction mnemonic has no operand and the loop
        /// covers all NumberOfOperands operands. The third operand (i == 2) is decoded with mask 0,
        /// and every other operand uses the upper nibble of the mask byte.
        /// </summary>
        public static void NDSRCImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            byte mask;
            int counter;
            int addOffset = 0;

            mask = (byte)machineCode[programAddress + offsetToInstCode + 1];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);
            for (counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            addOffset += instructionInfo.MachineCodeSize;
            codeIndex = codeIndex + instructionInfo.MachineCodeSize;

            for (int i = 0; i < instructionInfo.NumberOfOperands; i++)//excluding cmd
            {
                int numOfBytesForAddress = 0;
                string operand = string.Empty;
                if (i == 2)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, 0);
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, mask & 0xF0);
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand);
                for (int j = 0; j < numOfBytesForAddress; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
                mnemonicList.AddMnemonic(mnemonic);
                addOffset += numOfBytesForAddress;
                codeIndex = codeIndex + numOfBytesForAddress;
            }

            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// Decodes exactly like FifofImp: the register number comes from offsetToInstCode + 3 and
        /// is shown on the instruction word, and each remaining operand is decoded with the mask's
        /// upper nibble.
        /// </summary>
        public static void FiexImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int addOffset = 0, counter;

            byte mask;
            byte regNo;
            string operand;
            mask = (byte)machineCode[programAddress + offsetToInstCode + 1];
            regNo = (byte)machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, plc.SymbolTable.CheckAndAdd(regNo.ToString()));
            for (counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            addOffset = addOffset + instructionInfo.MachineCodeSize;
            codeIndex = codeIndex + instructionInfo.MachineCodeSize;

            for (counter = 0; counter < instructionInfo.NumberOfOperands - 1; counter++)
            {
                int numOfBytesForAddress = 0;
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, mask & 0xF0);

                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + 1 + counter, 0), string.Empty, operand);
                for (int i = 0; i < numOfBytesForAddress; i++)
                {
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
                }

                mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
                mnemonicList.AddMnemonic(mnemonic);

                addOffset += numOfBytesForAddress;
                codeIndex = codeIndex + numOfBytesForAddress;
            }

            programAddress = programAddress + addOffset;
        }

        /// <summary>
        /// Delegates all decoding to AtobImp, then overwrites the operand of the fourth-from-last
        /// mnemonic in the list with "0" when the byte at offsetToInstCode + 3 is zero and "1"
        /// otherwise. It therefore depends on the entries AtobImp leaves at the end of the list.
        /// </summary>
        public static void TADDImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            byte mask;
            IMnemonic mnemonic = new Mnemonic();
            int mneCnt;

            // The flag byte is read before AtobImp runs, because that call moves programAddress
            // past the instruction.
            mask = (byte)machineCode[programAddress + offsetToInstCode + 3];
            AtobImp(mnemonicList, instructionInfo, ref programAddress, ref codeIndex, offsetToInstCode, machineCode, plc);
            mneCnt = mnemonicList.GetMnemonicCount() - 4;
            mnemonic = mnemonicList.GetMnemonic(mneCnt);

            if (mask == 0)
            {
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("0");
            }
            else
            {
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("1");
            }
        }

        /// <summary>
        /// The single operand starts two bytes into the instruction and is decoded with mask 0xFF.
        /// The byte count written to addOffset is not used to move the cursors: index and
        /// programAddress advance by MachineCodeSize alone. This method resolves through the passed
        /// m_SymbolTable rather than plc.SymbolTable.
        /// </summary>
        public static void LoadGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ISymbolTable m_SymbolTable, ref int programAddress, ref int addOffset, ref int index, byte[] machineCode, PLC plc)
        {
            string operand1 = plc.GetMnemonicOperand(machineCode, index + 2, ref addOffset, (byte)0xFF);
            operand1 = m_SymbolTable.CheckAndAdd(operand1);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,operand1);
		   
            for (int counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[index + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            index = index + instructionInfo.MachineCodeSize;
            programAddress = programAddress + instructionInfo.MachineCodeSize;
        }

        /// <summary>
        /// Emits an operand-less mnemonic for the whole instruction word and advances both cursors
        /// by its size.
        /// </summary>
        public static void AndLoadGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int programAddress, ref int index, byte[] machineCode, PLC plc)
        {
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);
            for (int counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[index + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            index = index + instructionInfo.MachineCodeSize;
            programAddress = programAddress + instructionInfo.MachineCodeSize;
        }

        /// <summary>
        /// Reads two 16-bit words from the instruction: bytes 4–5 give the shift-register number,
        /// and bytes 6–7 give a second operand. For example, an address of 7 becomes the localized
        /// register prefix + "007".
        /// </summary>
        public static void SFRGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ISymbolTable m_SymbolTable, ref int programAddress, ref int index, byte[] machineCode, PLC plc)
        {
            int address;

            address = GlobalFunctions.MakeWord((byte)machineCode[index + 4], (byte)machineCode[index + 5]);

            XMLResourceManager manager = XMLResourceManager.Default;

            string operand2 = string.Format("{0}{1:d3}", manager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R"),
                (uint)address);

            operand2 = m_SymbolTable.CheckAndAdd(operand2);


            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,operand2);
            string operand1;
            EnumOperandTypes typenu;
            for (int counter = 0; counter < instructionInfo.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[index + counter]);
            }

            mnemonic.MachineCodeBytes = (short)instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            // The second word is first rendered in decimal, and the text is reformatted into
            // allocation-number form unless GetOperandType classifies it as K4 or K5.
            operand1 = string.Format("{0}",
                GlobalFunctions.MakeWord((byte)machineCode[index + 6], (byte)machineCode[index + 7]));

            typenu = GlobalFunctions.GetOperandType(operand1);
            if (typenu != EnumOperandTypes.K4 && typenu != EnumOperandTypes.K5)
            {
                operand1 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand1);
            }
            operand1 = m_SymbolTable.CheckAndAdd(operand1);

            // The second mnemonic is sized as 4 bytes, and both cursors then skip the instruction
            // word plus those 4 bytes.
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,operand1);
            mnemonic.MachineCodeBytes = (short)4;
            mnemonicList.AddMnemonic(mnemonic);

            index = index + instructionInfo.MachineCodeSize + 4;
            programAddress = programAddress + instructionInfo.MachineCodeSize + 4;
        }

        /// <summary>
        /// Runs the shift-register decoding on copies of the cursors, so the cursor changes made
        /// inside SFRGroupImp are discarded. Both real cursors then move forward by exactly 8 bytes
        /// for this PLC family.
        /// </summary>
        public static void FT1ASFRGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ISymbolTable m_SymbolTable, ref int programAddress, ref int index, byte[] machineCode, PLC plc)
        {
            int pIndex = index;
            int pAddress = programAddress;

            SFRGroupImp(mnemonicList, instructionInfo, m_SymbolTable, ref pAddress, ref pIndex, machineCode, plc);
            index = index + 8;
            programAddress = programAddress + 8;
        }

        /// <summary>
        /// Decodes pulse, PWM and ramp output instructions for FT1A. The byte after the instruction
        /// code is mapped to a channel: codes 0, 2 and 4 become "1"; 1, 3 and 5 become "2"; 10 and
        /// 11 become "3"; any other value becomes "4". NumberOfOperands - 1 operands are then
        /// decoded with mask 0, followed by a settings block chosen by OperatorID.
        /// </summary>
        public static void FT1APULS_PWM_RAMPImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
	    int addOffset = 0, counter;

	    byte channelNo = (byte)machineCode[programAddress + offsetToInstCode + 1];
	    string ch;
	    switch (channelNo)
	    {
	    case 0:
	    case 2:
	    case 4:
		ch = "1";
                    break;

	    case 1:
	    case 3:
	    case 5:
		ch = "2";
                    break;

	    case 10:
	    case 11:
		ch = "3";
                    break;

            default:
                    ch = "4";
		break;
	    }

	    ch = plc.SymbolTable.CheckAndAdd(ch);
	    IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, ch);

	    for (counter = 0; counter < instruction.MachineCodeSize; counter++)
            {
                mnemonic.SetMachineCode(counter, machineCode[codeIndex + counter]);
            }

	    mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
	    mnemonicList.AddMnemonic(mnemonic);

	    addOffset += instruction.MachineCodeSize;
	    codeIndex += instruction.MachineCodeSize;

	    for (counter = 0; counter < instruction.NumberOfOperands - 1; counter++)
            {
	    int numOfBytesForAddress = 0;
	    string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numOfBytesForAddress, 0);

	    operand = plc.SymbolTable.CheckAndAdd(operand);
	    mnemonic = new Mnemonic(new Point(programAddress + 1 + counter, 0), string.Empty, operand);
	    for (int i = 0; i < numOfBytesForAddress; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }

	    mnemonic.MachineCodeBytes = (short)numOfBytesForAddress;
	    mnemonicList.AddMnemonic(mnemonic);

	    codeIndex += numOfBytesForAddress;
	    addOffset += numOfBytesForAddress;
            }
	    // Each settings helper appends its own mnemonics at programAddress + 1 and advances
	    // codeIndex and addOffset itself. Any other OperatorID adds no settings and consumes no
	    // further bytes.
	    switch (instruction.OperatorID)
	    {
	    case (int)CoilTypes.PulseOutput:
		MnemonicsForFT1APulsSettings(mnemonicList,
					     new Point(programAddress + 1, 0),
					     ref addOffset,
					     ref codeIndex,
					     machineCode,
					     plc);
		break;

	    case (int)CoilTypes.PulseWidthModulation:
		MnemonicsForFT1APWMSettings(mnemonicList,
					    new Point(programAddress + 1, 0),
					    ref addOffset,
					    ref codeIndex,
					    machineCode,
					    plc);
		break;

	    case (int)CoilTypes.Ramp:
		MnemonicsForFT1ARAMPSettings(mnemonicList,
					     new Point(programAddress + 1, 0),
					     ref addOffset,
					     ref codeIndex,
					     machineCode,
					     plc);
		break;
	    }
	    // programAddress is updated only here, so it still holds the instruction start while the
	    // settings mnemonics above are positioned.
	    programAddress = programAddress + addOffset;
	}

        /// <summary>
        /// Decodes a 14-byte ramp settings block: a 2-byte ramp type, four 16-bit low-byte-first
        /// values and one 32-bit frequency. addSize is kept equal to the bytes consumed so the
        /// caller can advance programAddress.
        /// </summary>
        private static void MnemonicsForFT1ARAMPSettings(IMnemonicList mnemonicList,
						  Point point,
						  ref int addSize,
						  ref int codeIndex,
						  byte[] machineCode,
						  PLC plc)
	{
	    // The ramp type becomes two flag strings passed to MnemonicsForReversibleControl: the
	    // first is "0" for normal or "1" for reversed, and the second is "0", "1" or "2" for
	    // constant, acceleration/deceleration or acceleration only. Unrecognized values are
	    // treated like CONSTANT_NORMAL. That call receives codeIndex by value, so the cursor is
	    // stepped here.
	    int oneByteLogic = (int)machineCode[codeIndex];

	    switch (oneByteLogic)
	    {
	    case (int)EnumFT1ARampType.CONSTANT_NORMAL:
	    default:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
		break;

	    case (int)EnumFT1ARampType.CONSTANT_REVERSED:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
		break;

	    case (int)EnumFT1ARampType.ACC_DEC_NORMAL:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
		break;

	    case (int)EnumFT1ARampType.ACC_DEC_REVERSED:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
		break;

	    case (int)EnumFT1ARampType.ONLY_ACC_NORMAL:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "2");
		break;

	    case (int)EnumFT1ARampType.ONLY_ACC_REVERSED:
		MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "2");
		break;
	    }
	    // The two increments skip the 2-byte ramp type.
	    codeIndex++;
	    addSize++;
	    codeIndex++;
	    addSize++;

	    // Each 16-bit value is read low byte first. The cursor steps forward to fetch the high
	    // byte and then back, so the copy below starts at the value's first byte. For example,
	    // 0x10 followed by 0x02 gives 0x0210 = 528.
	    byte ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    byte hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    long finalBytecode = hdByteLogic << 8 | ldByteLogic;
	    // The mnemonic shows the decimal value, while the string returned by CheckAndAdd is not
	    // used. The copy loop takes as many bytes as the new mnemonic's MachineCodeBytes reports.
	    IMnemonic mnemonic = new Mnemonic(point, string.Empty, finalBytecode.ToString());
	    plc.SymbolTable.CheckAndAdd(finalBytecode.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //destination
	    ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    int preDefinedTarget = hdByteLogic << 8 | ldByteLogic;
	    mnemonic = new Mnemonic(point, string.Empty, preDefinedTarget.ToString());
	    plc.SymbolTable.CheckAndAdd(preDefinedTarget.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //acceleration time
	    ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    int accTime = hdByteLogic << 8 | ldByteLogic;
	    mnemonic = new Mnemonic(point, string.Empty, accTime.ToString());
	    plc.SymbolTable.CheckAndAdd(accTime.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //deceleration time
	    ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    int decTime = hdByteLogic << 8 | ldByteLogic;
	    mnemonic = new Mnemonic(point, string.Empty, decTime.ToString());
	    plc.SymbolTable.CheckAndAdd(decTime.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //Frequency

	    byte[] temparr = new byte[4];
	    int fRQEncValue = 0;
	    for (int i = 0; i < 4; i++)
	    {
		temparr[i] = (byte)machineCode[codeIndex];
		codeIndex++;
		addSize++;
	    }
	    if (GlobalFunctions.IsEndianUpperWord)
	    {
		fRQEncValue = temparr[3] << 24 | temparr[2] << 16 | temparr[1] << 8 | temparr[0];
	    }
	    else
	    {
		fRQEncValue = temparr[1] << 24 | temparr[0] << 16 | temparr[3] << 8 | temparr[2];
	    }
	    // The cursor is rewound by 4 so the raw bytes can be copied into the mnemonic, and then it
	    // is moved forward again.
	    codeIndex = codeIndex - 4;
	    addSize = addSize - 4;
	    mnemonic = new Mnemonic(point, string.Empty, fRQEncValue.ToString());
	    mnemonic.MachineCodeBytes = 4;
	    plc.SymbolTable.CheckAndAdd(fRQEncValue.ToString());
	    for (int i = 0; i < 4; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 4;
	    addSize = addSize + 4;
	}

        /// <summary>
        /// Decodes a 10-byte PWM settings block: a 2-byte mode, a 16-bit frequency, a 16-bit
        /// on-time and a 32-bit cyclic pulse count. Each value is appended as its own mnemonic at
        /// the same point, and addSize tracks the bytes consumed.
        /// </summary>
        private static void MnemonicsForFT1APWMSettings(IMnemonicList mnemonicList,
						  Point point,
						  ref int addSize,
						  ref int codeIndex,
						  byte[] machineCode,
						  PLC plc)
	{
	    // Only the first byte of the mode word selects the case, but both mode bytes are copied
	    // into the mnemonic.
	    int oneByteLogic = (int)machineCode[codeIndex];
	    IMnemonic mnemonic;
	    switch (oneByteLogic)
	    {
	    case (int)EnumFT1APWMMode.NORMAL_MODE:
		mnemonic = new Mnemonic(point, string.Empty, oneByteLogic.ToString());
		plc.SymbolTable.CheckAndAdd(oneByteLogic.ToString());
		break;

	    // This mode is not supported in WindLDR so we are converting 2 to 1.
	    case (int)EnumFT1APWMMode.NORMAL_TIMED_OUT_SINGLE_MODE:
		mnemonic = new Mnemonic(point, string.Empty, "1");
		// The symbol table still receives the original mode number even though the mnemonic shows
		// "1".
		plc.SymbolTable.CheckAndAdd(oneByteLogic.ToString());
		break;

	    default:
		mnemonic = new Mnemonic(point, string.Empty, oneByteLogic.ToString());
		plc.SymbolTable.CheckAndAdd(oneByteLogic.ToString());
		        break;
	    }
	    for (int i = 0; i < 2; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);

	    // The two increments move past the mode word to the frequency.
	    codeIndex++;
	    addSize++;
	    codeIndex++;
	    addSize++;

	    //frequency
	    byte ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    byte hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    int frqNo = hdByteLogic << 8 | ldByteLogic;
	    mnemonic = new Mnemonic(point, string.Empty, frqNo.ToString());
	    plc.SymbolTable.CheckAndAdd(frqNo.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);

	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //ONTM
	    ldByteLogic = (byte)machineCode[codeIndex];
	    codeIndex++;
	    addSize++;
	    hdByteLogic = (byte)machineCode[codeIndex];
	    codeIndex--;
	    addSize--;
	    int onTimeValue = hdByteLogic << 8 | ldByteLogic;
	    mnemonic = new Mnemonic(point, string.Empty, onTimeValue.ToString());
	    plc.SymbolTable.CheckAndAdd(onTimeValue.ToString());
	    for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);

	    codeIndex = codeIndex + 2;
	    addSize = addSize + 2;

	    //cyclic pulse
	    byte[] temparr = new byte[4];
	    int cycPulseValue = 0;
	    for (int i = 0; i < 4; i++)
	    {
		temparr[i] = (byte)machineCode[codeIndex];
		codeIndex++;
		addSize++;
	    }
	    if (GlobalFunctions.IsEndianUpperWord)
	    {
		cycPulseValue = temparr[3] << 24 | temparr[2] << 16 | temparr[1] << 8 | temparr[0];
	    }
	    else
	    {
		cycPulseValue = temparr[1] << 24 | temparr[0] << 16 | temparr[3] << 8 | temparr[2];
	    }
	    codeIndex = codeIndex - 4;
	    addSize = addSize - 4;
	    mnemonic = new Mnemonic(point, string.Empty, cycPulseValue.ToString());
	    mnemonic.MachineCodeBytes = 4;
	    plc.SymbolTable.CheckAndAdd(cycPulseValue.ToString());
	    for (int i = 0; i < 4; i++)
	    {
		mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
	    }
	    mnemonicList.AddMnemonic(mnemonic);
	    codeIndex = codeIndex + 4;
	    addSize = addSize + 4;
	}
    }
}
