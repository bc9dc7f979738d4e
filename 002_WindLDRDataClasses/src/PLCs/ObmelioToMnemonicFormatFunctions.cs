/*
 * Decodes compiled PLC machine code back into entries of a mnemonic list, with one static method
 * per instruction layout. A few methods fill settings, host or circuit lists instead of adding
 * mnemonics. Each decoder reads header bytes at programAddress + offsetToInstCode and adds an
 * operator entry holding instruction.MachineCodeSize bytes copied from codeIndex. It then adds one
 * entry per operand, whose text and byte length come from plc.GetMnemonicOperand and whose text is
 * passed through plc.SymbolTable.CheckAndAdd. Both ref cursors, programAddress and codeIndex, are
 * moved past the consumed bytes so the caller can decode the next instruction, so header bytes
 * must be read before a cursor moves. Entries added with zero machine-code bytes hold values taken
 * from header bits rather than from operand bytes.
 */
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.PLCs;
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using CommonClasses.DataClasses.PLCs;
using CommonInterfaces;

namespace WindLDR.DataClasses.PLCs
{
    partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// Operand data types. They are compared with the upper nibble of a header byte (masked
        /// with 0xf0) and passed to GetMnemonicOperand to choose how the operand bytes are decoded.
        /// </summary>
        const ushort WordType = 0x0000;
        const ushort IntegerType = 0x0010;
        const ushort DoubleType = 0x0020;
        const ushort LongType = 0x0030;
        const ushort FloatType = 0x0070;
        const ushort BitType = 0x00FF;

        /// <summary>
        /// Byte offsets within the instruction header, added to programAddress + offsetToInstCode.
        /// The decoders read offset 1 into subCode1, offset 2 into subCode2 and offset 3 into
        /// extendedCode, and SftlImp reads offset 3 into subCode2. A variable's name and the
        /// constant used to read it therefore differ.
        /// </summary>
        const int INST_CODE1 = 0x00;
        const int INST_CODE2 = 0x01;
        const int SUB_CODE1 = 0x02;
        const int SUB_CODE2 = 0x03;
        const int DATA_CODE = 0x04;

        /// <summary>
        /// Decodes an instruction whose operands all share the type in the upper nibble of header
        /// byte 1. Each operand gets the flag character 'R' when bit i*2 of header byte 3 is set
        /// and '-' otherwise, so operand 1 tests mask 0x04. The loop decodes NumberOfOperands - 1
        /// operands, and one more zero-byte entry is added only when bit 0x80 of header byte 2 is
        /// set.
        /// </summary>
        public static void MovImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            // All three header bytes are read up front, while programAddress still points at this
            // instruction's start; programAddress changes only on the last line.
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte extendedCode = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            // The operator entry is placed at programAddress and copies MachineCodeSize bytes
            // starting at codeIndex, which is then advanced past them.
            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int numberOfBytes = 0;
                // GetMnemonicOperand reports through numberOfBytes how many bytes this operand
                // occupies; that count drives both the byte copy and the advance of both cursors
                // below.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, (ushort)(subCode1 & 0xf0));
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Unlike the other decoders, operand entries here are positioned at the operand's
                // own start in codeIndex rather than at programAddress + 1 + i.
                int iTmp = codeIndex;
                if ((extendedCode & (0x01 << (i * 2))) > 0)
                {
                    mnemonic = new Mnemonic(new Point(iTmp, 0), string.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(iTmp, 0), string.Empty, operand, '-');
                }

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            // On FC6A brick PLCs two more bytes follow the operands. They are skipped and counted
            // in machineCodeIndex so programAddress also moves past them, but no entry is created
            // for them.
            if (plc.IsFC6ABrick())
            {
                machineCodeIndex += 2;
                codeIndex = codeIndex + 2;
            }

            // Bit 0x80 of header byte 2 marks an extra value held in its low seven bits; for
            // example 0x85 gives the text "5". The entry has no machine-code bytes and sits at
            // programAddress + 2, so neither cursor moves for it.
            if ((subCode2 & 0x80) > 0)
            {
                string expValue = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode2 & 0x7f));
                mnemonic = new Mnemonic(new Point(programAddress + SUB_CODE1, 0), string.Empty, expValue);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }

            // programAddress advances by the same total as codeIndex did: the operator bytes,
            // every operand's bytes and any FC6A padding.
            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Decodes an instruction with up to four operand slots, all typed by the upper nibble of
        /// header byte 1. Slots 0 and 2 are always encoded. Slots 1 and 3 are present only when
        /// header byte 3 has bit 0x08 (slot 1) or 0x10 (slot 3) set.
        /// </summary>
        public static void ImovImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte extendedCode = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int numberOfBytes = 0;
                bool hasOperand = true;
                // Slots 0 and 2 get 'R' or '-' from bit i of header byte 3, so slot 0 tests 0x01
                // and slot 2 tests 0x04; their entries are positioned at codeIndex.
                if (i == 0 || i == 2)
                {
                    string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, (ushort)(subCode1 & 0xf0));
                    operand = plc.SymbolTable.CheckAndAdd(operand);
                    if ((extendedCode & (0x01 << i)) > 0)
                    {
                        mnemonic = new Mnemonic(new Point(codeIndex, 0), string.Empty, operand, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(codeIndex, 0), string.Empty, operand, '-');
                    }
                }
                else
                {
                    // Division binds before the shift, so the mask is 0x08 << (i / 2): 0x08 for
                    // slot 1 and 0x10 for slot 3.
                    if ((extendedCode & (0x08 << i / 2)) > 0)
                    {
                        string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, (ushort)(subCode1 & 0xf0));
                        operand = plc.SymbolTable.CheckAndAdd(operand);
                        mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand);
                    }
                    else
                    {
                        // An absent optional slot still gets an entry, with no operand text and no
                        // machine-code bytes, so the list keeps one entry per slot. Setting
                        // hasOperand to false keeps both cursors where they are.
                        mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty);
                        hasOperand = false;
                    }
                }

                if (hasOperand)
                {
                    for (int j = 0; j < numberOfBytes; j++)
                    {
                        mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                    }
                    mnemonic.MachineCodeBytes = (short)numberOfBytes;
                    machineCodeIndex += numberOfBytes;
                    codeIndex = codeIndex + numberOfBytes;
                }

                mnemonicList.AddMnemonic(mnemonic);
            }

            // This is the same optional seven-bit value as in MovImp, but here it is placed at
            // programAddress + 5.
            if ((subCode2 & 0x80) > 0)
            {
                string expValue = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode2 & 0x7f));
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), string.Empty, expValue);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Decodes through AtobImp, then rewrites the operand of an earlier entry: "ADD" when
        /// header byte 3 is zero and "XOR" for any other value.
        /// </summary>
        public static void SumImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Header byte 3 must be read before AtobImp runs, because AtobImp moves programAddress
            // past the instruction.
            byte extendedCode = machineCode[programAddress + offsetToInstCode + SUB_CODE2];
            AtobImp(mnemonicList, instruction, ref programAddress, ref codeIndex, offsetToInstCode, machineCode, plc);
            IMnemonic mnemonic = new Mnemonic();
            int listCount = mnemonicList.GetMnemonicCount();
            // AtobImp adds one operator entry and then one entry per operand. The entry four
            // places from the end is therefore the operator entry when NumberOfOperands is three.
            int indFun = listCount - 4;
            mnemonic = mnemonicList.GetMnemonic(indFun);
            if (extendedCode == 0x00)
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("ADD");
            else
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("XOR");
        }

        /// <summary>
        /// Decodes an instruction whose operands all use the type from header byte 1. When
        /// isCompareInstruction is true on an FC5A or FT1A PLC, the operator entry's operand text
        /// is chosen from header byte 3 before the entry is added.
        /// </summary>
        public static void CmpImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc,bool isCompareInstruction)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte extendedCode = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            //Changed the instruction name based on Extended code for compare instructions.
            if ((plc.IsFc5a() & isCompareInstruction) || (plc.IsFT1A() & isCompareInstruction))
            {
                // Bit 0x08 takes priority and gives "OR". Otherwise "AND" needs bit 0x01 or 0x02
                // set with 0x04 clear. For example 0x09 gives OR and 0x02 gives AND, while 0x06 or
                // 0x00 leaves the operand unchanged.
                if ((extendedCode & 0x08) !=0)
                {
                    mnemonic.Operand = plc.SymbolTable.CheckAndAdd("OR");
                }
                else if ((extendedCode & 0x03)!=0 && (extendedCode & 0x04) == 0 )
                {
                    mnemonic.Operand = plc.SymbolTable.CheckAndAdd("AND");
                }
            }

            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int numberOfBytes = 0;
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, (ushort)(subCode1 & 0xf0));
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Here the flag bit is bit i (0x01, 0x02, ...), not the i*2 spacing used in MovImp
                // and CvdtImp; entries are positioned at programAddress + 1 + i.
                if ((extendedCode & (0x01 << i)) > 0)
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand, '-');
                }

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            // An optional seven-bit value from header byte 2, placed at programAddress + 5 with no
            // bytes.
            if ((subCode2 & 0x80) > 0)
            {
                string expValue = plc.SymbolTable.CheckAndAdd(string.Format("{0}",(subCode2 & 0x7f)));
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), string.Empty, expValue);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Decodes a conversion whose operator entry carries text built from the source type (upper
        /// nibble of header byte 1) and the destination type (upper nibble of header byte 3),
        /// joined by "TO".
        /// </summary>
        public static void CvdtImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte extendedCode = machineCode[programAddress + offsetToInstCode + SUB_CODE2];
            String sourceTypeText, destinationTypeText, tmpStr;

            // Any nibble not in the table falls back to "W", the same text as WordType. For
            // example, byte 1 = 0x20 and byte 3 = 0x71 give "D" and "F", so the operator text
            // becomes "DTOF".
            switch (subCode1 & 0xf0)
            {
                case WordType:
                    sourceTypeText = "W";
                    break;
                case IntegerType:
                    sourceTypeText = "I";
                    break;
                case DoubleType:
                    sourceTypeText = "D";
                    break;
                case LongType:
                    sourceTypeText = "L";
                    break;
                case FloatType:
                    sourceTypeText = "F";
                    break;
                default:
                    sourceTypeText = "W";
                    break;
            }

            switch (extendedCode & 0xf0)
            {
                case WordType:
                    destinationTypeText = "W";
                    break;
                case IntegerType:
                    destinationTypeText = "I";
                    break;
                case DoubleType:
                    destinationTypeText = "D";
                    break;
                case LongType:
                    destinationTypeText = "L";
                    break;
                case FloatType:
                    destinationTypeText = "F";
                    break;
                default:
                    destinationTypeText = "W";
                    break;
            }

            tmpStr = plc.SymbolTable.CheckAndAdd(sourceTypeText + "TO" + destinationTypeText);
            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, tmpStr);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int numberOfBytes = 0;
                string operand;
                // The first operand is decoded with the source type and every later operand with
                // the destination type.
                if (i == 0)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, extendedCode & 0xf0);
                }

                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Shift binds after multiplication, so the mask is 0x01 << (i * 2): 0x01 for
                // operand 0 and 0x04 for operand 1. These flags sit in the low nibble of header
                // byte 3, whose upper nibble holds the destination type.
                if ((extendedCode & (0x01 << i * 2)) > 0)
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, operand, '-');
                }

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            if ((subCode2 & 0x80) > 0)
            {
                string expValue = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode2 & 0x7f));
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), string.Empty, expValue);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Decodes one operand typed by the upper nibble of header byte 1. It then always adds a
        /// zero-byte entry at programAddress + 2 whose text is header byte 3 in decimal.
        /// </summary>
        public static void SftlImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            // Here subCode2 is read from offset 3, not offset 2 as in the other decoders.
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            int numberOfBytes = 0;
            string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
            operand = plc.SymbolTable.CheckAndAdd(operand);
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);

            for (int j = 0; j < numberOfBytes; j++)
            {
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            }
            mnemonic.MachineCodeBytes = (short)numberOfBytes;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += numberOfBytes;
            codeIndex = codeIndex + numberOfBytes;

            // The count entry has no machine-code bytes, so machineCodeIndex counts only the
            // operator bytes and the single operand.
            ushort shiftCount = subCode2;
            string expValue = plc.SymbolTable.CheckAndAdd(string.Format("{0}",shiftCount));
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), string.Empty, expValue);
            mnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic);

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Decodes NumberOfOperands operands (not NumberOfOperands - 1) with no flag characters and
        /// no optional trailing value, placing operand entry i at programAddress + i + 1.
        /// </summary>
        public static void AtobImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands; i++)
            {
                int numberOfBytes = 0;
                string operand;
                // With DoubleType, OperatorID 1115 decodes its third operand (i == 2) as WordType
                // (0x00) and OperatorID 1116 decodes its first operand that way. Every other case
                // uses the type from header byte 1.
                if (instruction.OperatorID == 1115 && ((subCode1 & 0xf0) == DoubleType))
                {
                    if (i == 2)
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, 0x00);
                    }
                    else
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                    }
                }
                else if (instruction.OperatorID == 1116 && ((subCode1 & 0xf0) == DoubleType))
                {
                    if (i == 0)
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, 0x00);
                    }
                    else
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                    }
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                }

                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Same layout as AtobImp without the OperatorID special cases: every operand uses the type
        /// from header byte 1.
        /// </summary>
        public static void HtobImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands; i++)
            {
                int numberOfBytes = 0;
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }
            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Reads no header bytes; every operand is decoded as WordType and placed at programAddress
        /// + i + 1.
        /// </summary>
        public static void PingImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands; i++)
            {
                int numberOfBytes = 0;
                string operand;
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, WordType);
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (short)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// The first operand is always decoded as DoubleType and the rest with the type from header
        /// byte 1.
        /// </summary>
        public static void StohImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int i;
            IMnemonic mnemonic;
            int machineCodeIndex = 0;
            byte subCode1 = machineCode[programAddress + offsetToInstCode + INST_CODE2];

            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (i = 0; i < instruction.NumberOfOperands; i++)
            {
                int numberOfBytes = 0;
                string operand;
                if (i == 0)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, DoubleType);
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref numberOfBytes, subCode1 & 0xf0);
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);

                for (int j = 0; j < numberOfBytes; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (byte)numberOfBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Adds no mnemonic entries. Instead it records one key matrix setup in the PLC's function
        /// area settings, then moves both cursors past the instruction and its operands.
        /// </summary>
        public static void KymtxImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machineCodeIndex = 0;
            IKeyMatrixSettings keySets = plc.GetFunctionAreaSettings().KeyMatrix;
            // Header byte 1 minus 0x04 selects the setting slot, so 0x04 selects slot 0 and 0x06
            // selects slot 2. The operator bytes are skipped, not copied anywhere.
            int keyMatrixRegNo = machineCode[programAddress + offsetToInstCode + INST_CODE2] - 0x04;

            keySets.KeySetEnabled[keyMatrixRegNo] = true;
            machineCodeIndex += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int numberOfBytes = 0;
                // Each operand is decoded as WordType text and then turned into a number by
                // GetAllocationNumberValue.
                int number = GlobalFunctions.GetAllocationNumberValue(
                    plc.GetMnemonicOperand(machineCode,
                    codeIndex, ref numberOfBytes, WordType));

                // The operand's position picks the field it fills; operands past the fifth are
                // still consumed but stored nowhere.
                switch (i)
                {
                    case 0: //First input
                        keySets.FirstInput[keyMatrixRegNo] = number;
                        break;
                    case 1: //First output
                        keySets.FirstOutput[keyMatrixRegNo] = number;
                        break;
                    case 2: //Number of inputs
                        keySets.NumberOfInputs[keyMatrixRegNo] = number;
                        break;
                    case 3: //Number of outputs
                        keySets.NumberOfOutputs[keyMatrixRegNo] = number;
                        break;
                    case 4: //Internal relays
                        keySets.InternalRelays[keyMatrixRegNo] = number;
                        break;
                    default:
                        break;
                }

                machineCodeIndex += numberOfBytes;
                codeIndex = codeIndex + numberOfBytes;
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Reads a remote host table and adds each entry to the ladder's RemoteHostList; like
        /// KymtxImp, it creates no mnemonic entries.
        /// </summary>
        public static void RemoteHostsImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            int machineCodeIndex = 0;
            IRemoteHostList remoteHosts = ((IProgramEditor)ladder).RemoteHostList;

            string address;

            // Header bytes 2 and 3 form a word that serves two purposes. It is the number of
            // entries, and it sizes a block of count * 2 bytes that is skipped, together with the
            // operator bytes and two more bytes, before the first entry is read.
            int wordNumberOfRemoteSettings = GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2], machineCode[programAddress + offsetToInstCode + 3]);

            machineCodeIndex = instruction.MachineCodeSize + 2 + (wordNumberOfRemoteSettings * 2);
            // codeIndex now points at the first entry. machineCodeIndex already includes the
            // skipped bytes, and each entry's size is added to both below.
            codeIndex = codeIndex + machineCodeIndex;

            List<byte> addressBytes = new List<byte>();
            int totalBytes = 0;
            for(int i=0; i<wordNumberOfRemoteSettings; i++)
            {
                int currentBytes = 0;
                // Each entry begins with a two-byte id followed by a one-byte address type, which
                // selects one of three address encodings.
                ushort id = GlobalFunctions.MakeWord(machineCode[codeIndex], machineCode[codeIndex + 1]);
                currentBytes += 2;
                byte addrType = machineCode[codeIndex + 2];
                currentBytes += 1;
                if(addrType == 0)
                {
                    // Type 0: four bytes, each written in decimal and joined with dots.
                    address = machineCode[codeIndex + 3].ToString() + "." +
                              machineCode[codeIndex + 4].ToString() + "." +
                              machineCode[codeIndex + 5].ToString() + "." +
                              machineCode[codeIndex + 6].ToString();
                    currentBytes += 4;
                }
                else if(addrType == 1)
                {
                    // Type 1: UTF-8 text ended by a zero byte. pos includes the terminator, so a
                    // leading zero byte gives an empty address and consumes one byte. addressBytes
                    // is cleared for each such entry because the list is shared across loop
                    // passes.
                    int pos = 0;
                    addressBytes.Clear();
                    do
                    {
                        byte data = machineCode[codeIndex + 3 + pos];
                        pos += 1;
                        if (data == 0)
                            break;
                        else
                            addressBytes.Add(data);
                    }while(true);
                    currentBytes += pos;
                    address = Encoding.UTF8.GetString(addressBytes.ToArray());
                }
                else
                {
                    // Any other type: four bytes turned into a UInt32 by BitConverter in the
                    // machine's byte order, then shown as "D" plus at least four digits, so 12
                    // becomes "D0012".
                    byte[] regAddress = new byte[4];
                    for (int j = 0; j < regAddress.Length; j++)
                        regAddress[j] = machineCode[codeIndex + 3 + j];
                    UInt32 regVal = BitConverter.ToUInt32(regAddress, 0);
                    address = "D" + string.Format("{0:0000}", regVal);
                    currentBytes += 4;
                }
                remoteHosts.AddRemoteHost(address, id, string.Empty);
                machineCodeIndex += currentBytes;
                codeIndex = codeIndex + currentBytes;
                totalBytes += currentBytes;
            }

            // On FT1A or FC6A the total consumed length is rounded up to a multiple of four, so 22
            // becomes 24. Otherwise one byte is added when the entry bytes alone sum to an odd
            // number. Both cursors move by the padding.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                int curOffset = machineCodeIndex % 4;
                if (curOffset != 0)
                {
                    machineCodeIndex += (4 - curOffset);
                    codeIndex= codeIndex + (4 - curOffset);
                }
            }
            else if(totalBytes % 2 == 1)
            {
                machineCodeIndex += 1;
                codeIndex = codeIndex + 1;
            }

            programAddress = programAddress + machineCodeIndex;
        }

        /// <summary>
        /// Skips a script table without decoding it. The word at programAddress + 2 and + 3 gives
        /// an entry count, and programAddress moves by count * 4 + 4, so 3 entries move it by 16.
        /// codeIndex is not touched.
        /// </summary>
        public static void ScriptTableImp(ref int programAddress, byte[] machineCode)
        {
            int numberOfScriptSettings = GlobalFunctions.MakeWord(machineCode[programAddress + 2], machineCode[programAddress + 3]);
            programAddress = programAddress + (numberOfScriptSettings * 4 + 4);
        }

        /// <summary>
        /// Loads the circuit table into ladder.CircuitTableList, then has the list regenerate its
        /// binary codes.
        /// </summary>
        public static void CircuitTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            int machineCodeIndex = 0;
            ICircuitTableList circuits = ladder.CircuitTableList;

            // Two counts are read. The word at programAddress + 2 sizes the advance of
            // programAddress. The word at programAddress + offsetToInstCode + 2 gives the number
            // of circuit entries to read and sizes the advance of codeIndex.
            int numberOfCircuitsInWords = GlobalFunctions.MakeWord(machineCode[programAddress + 2],
                machineCode[programAddress + 3]);

            int numberOfCircuits =
                GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2],
                machineCode[programAddress + offsetToInstCode + 3]);
            machineCodeIndex = instruction.MachineCodeSize + 2 + (numberOfCircuits * 4);
            // Entries start MachineCodeSize + 2 bytes after programAddress, without adding
            // offsetToInstCode. Each entry is two words, an offset then a value, so entry i begins
            // 4 * i bytes further on.
            int addressReachTillNowMachnCode = programAddress + instruction.MachineCodeSize + 2;

            // TotalCircuit is set from the entry count before any entry is added.
            circuits.TotalCircuit = numberOfCircuits;
            for (int i = 0; i < numberOfCircuits; i++)
            {
                ushort wordOffset = GlobalFunctions.MakeWord(machineCode[addressReachTillNowMachnCode],
                    machineCode[addressReachTillNowMachnCode + 1]);
                addressReachTillNowMachnCode += 2;

                ushort wordCircuitValue = GlobalFunctions.MakeWord(machineCode[addressReachTillNowMachnCode],
                    machineCode[addressReachTillNowMachnCode + 1]);
                addressReachTillNowMachnCode += 2;

                circuits.AddCircuit(wordOffset, wordCircuitValue);
            }
            // GenerateBinaryCodes runs once, after every entry has been added.
            circuits.GenerateBinaryCodes();

            // The two cursors move by different formulas. For example, with 3 in the first word, 3
            // circuits and a MachineCodeSize of 4, programAddress moves by 16 and codeIndex by 4 +
            // 2 + 12 = 18.
            programAddress = programAddress + (numberOfCircuitsInWords * 4 + 4);
            codeIndex = codeIndex + machineCodeIndex;
        }
    }
}
