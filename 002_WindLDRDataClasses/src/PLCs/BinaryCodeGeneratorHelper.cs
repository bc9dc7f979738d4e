using System;
using System.Collections.Generic;
using System.Globalization;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operand encoding shared by the code generators. An operand is a two-byte tag, low byte
    /// first: 0xC000 is followed by a 16-bit constant, 0xC001 by a 32-bit constant (low word
    /// first) and 0xC002 by a data register number. Any other tag is a device code taken from
    /// operand_table; BinaryCodeGeneratorBase.GetMnemonicOperand reads all of them back. The
    /// script tables also use 0xC003, a data register bit (register, then bit), and 0xC004, a
    /// temporary device of the script.
    /// </summary>
    public class BinaryCodeGeneratorHelper
    {
        private const ushort TagConstant16 = 0xC000;
        private const ushort TagConstant32 = 0xC001;
        private const ushort TagDataRegister = 0xC002;
        private const ushort TagDataRegisterBit = 0xC003;
        private const ushort TagTemporaryDevice = 0xC004;

        /// <summary>
        /// Timer/counter selection for operands that name no current or preset value: a T or C
        /// operand is then the contact.
        /// </summary>
        public int Timcnt = (int)EnumTimerCounterTypes.NA;

        /// <summary>
        /// Numbering mark of the octal devices in column 1 of operand_table.
        /// </summary>
        public int Cctal = 8;

        /// <summary>
        /// One row a device area: operand type, numbering (Cctal for octal, 10 for decimal),
        /// area base, lowest and highest offset, and the device number of offset 0. The table
        /// ends at a row whose operand type is 0. An internal relay is coded from 0x1000 by its
        /// number, M0000-M2557 and M8000-M8317 (GetOperandType gives InternalRelay for both), as
        /// the two rows of its codes read them back. A function block diagram's operand takes a
        /// code below 0x1FFF, as a block's input is 13 bits (FunctionBlock adds 0x2000 for an
        /// inverted input, 0x1FFF is an open one): the rows after them hold its devices whose
        /// codes above would carry 0x2000.
        /// </summary>
        public ushort[,] operand_table =
        {
            { (ushort)EnumOperandTypes.InputRelay, 8, 0x0000, 0, 0x07FF, 0 },
            { (ushort)EnumOperandTypes.OutputRelay, 8, 0x0800, 0, 0x07FF, 0 },
            { (ushort)EnumOperandTypes.InternalRelay, 8, 0x1000, 0, 0x07FF, 0 },
            { (ushort)EnumOperandTypes.SpecialInternalRelay, 8, 0x3000, 0, 0x03FF, 8000 },
            { (ushort)EnumOperandTypes.ShiftRegister, 10, 0x3400, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.Timer, 10, 0x3800, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.Counter, 10, 0x3C00, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.TimerCurrent, 10, 0x4000, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.TimerPreset, 10, 0x4400, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.CounterCurrent, 10, 0x4800, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.CounterPreset, 10, 0x4C00, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.LinkRegister, 10, 0x5000, 0, 0x0FFF, 0 },
            { (ushort)EnumOperandTypes.BlockRelay, 10, 0x6000, 0, 0x03FF, 0 },
            { (ushort)EnumOperandTypes.InternalRelay, 8, 0x2900, 0, 0x00FF, 8000 },
            { (ushort)EnumOperandTypes.InternalRelay, 8, 0x1800, 0, 0x00FF, 8000 },
            { (ushort)EnumOperandTypes.ShiftRegister, 10, 0x1900, 0, 0x00FF, 0 },
            { (ushort)EnumOperandTypes.Timer, 10, 0x1A00, 0, 0x00FF, 0 },
            { (ushort)EnumOperandTypes.Counter, 10, 0x1B00, 0, 0x00FF, 0 },
            { (ushort)EnumOperandTypes.BlockRelay, 10, 0x1C00, 0, 0x03E7, 0 },
            { 0, 0, 0, 0, 0, 0 }
        };

        /// <summary>
        /// Writes the code of operand into obmelioCode (at least 6 bytes) and returns its length,
        /// or 0 for an operand type that has no code. timcnt 4 reads a timer or counter's current
        /// value and 5 its preset, but with the data type Bit the timer or counter itself (its
        /// contact). A buffer of 2 bytes, as the FBD blocks pass for their settings, takes a
        /// constant's value or a data register's number alone. functionBlockOperand takes the
        /// device's first row whose code is below 0x1FFF (see operand_table).
        /// </summary>
        public int GetOperandObmelioCode(ref byte[] obmelioCode, EnumDataTypes dataType, int timcnt, EnumOperandTypes operandType, string operand, bool functionBlockOperand = false)
        {
            operand = operand.Trim();
            switch (operandType)
            {
                case EnumOperandTypes.Constant:
                    {
                        long value = long.Parse(operand, CultureInfo.InvariantCulture);
                        if (obmelioCode.Length < 4)
                        {
                            WriteWord(obmelioCode, 0, unchecked((ushort)value));
                            return 2;
                        }
                        if (dataType == EnumDataTypes.Double || dataType == EnumDataTypes.Long)
                        {
                            return WriteConstant32(obmelioCode, unchecked((uint)value));
                        }
                        WriteWord(obmelioCode, 0, TagConstant16);
                        WriteWord(obmelioCode, 2, unchecked((ushort)value));
                        return 4;
                    }
                case EnumOperandTypes.ConstantFloat:
                    {
                        float value = float.Parse(operand, CultureInfo.InvariantCulture);
                        return WriteConstant32(obmelioCode, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
                    }
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.ExtendedDataRegister:
                case EnumOperandTypes.ExtraDataRegister:
                case EnumOperandTypes.NonRetentiveDataRegister:
                    if (obmelioCode.Length < 4)
                    {
                        WriteWord(obmelioCode, 0, (ushort)GlobalFunctions.GetMonitorNumber(operand));
                        return 2;
                    }
                    WriteWord(obmelioCode, 0, TagDataRegister);
                    WriteWord(obmelioCode, 2, (ushort)GlobalFunctions.GetMonitorNumber(operand));
                    return 4;
            }

            if ((timcnt == 4 || timcnt == 5) && dataType != EnumDataTypes.Bit)
            {
                if (operandType == EnumOperandTypes.Timer)
                    operandType = timcnt == 4 ? EnumOperandTypes.TimerCurrent : EnumOperandTypes.TimerPreset;
                else if (operandType == EnumOperandTypes.Counter)
                    operandType = timcnt == 4 ? EnumOperandTypes.CounterCurrent : EnumOperandTypes.CounterPreset;
            }

            for (int row = 0; operand_table[row, 0] != 0; row++)
            {
                if (operand_table[row, 0] != (ushort)operandType)
                {
                    continue;
                }
                int number = (int)GlobalFunctions.GetMonitorNumber(operand) - operand_table[row, 5];
                if (operand_table[row, 1] == Cctal)
                {
                    number = number / 10 * 8 + number % 10;
                }
                int code = operand_table[row, 2] + operand_table[row, 3] + number;
                if (functionBlockOperand && code >= 0x1FFF)
                {
                    continue;
                }
                WriteWord(obmelioCode, 0, (ushort)code);
                return 2;
            }
            return 0;
        }

        public int GetOperandObmelioCode(ref byte[] obmelioCode, EnumDataTypes dataType, EnumTimerCounterTypes timcnt, EnumOperandTypes operandType, string operand)
        {
            return GetOperandObmelioCode(ref obmelioCode, dataType, (int)timcnt, operandType, operand);
        }

        /// <summary>
        /// A data register bit such as "D0100.05": the register number, then the bit number.
        /// </summary>
        public int GetDataRegisterBitObmelioCode(ref byte[] obmelioCode, EnumOperandTypes operandType, string operand)
        {
            string[] parts = operand.Trim().Split('.');
            WriteWord(obmelioCode, 0, TagDataRegisterBit);
            WriteWord(obmelioCode, 2, (ushort)GlobalFunctions.GetMonitorNumber(parts[0]));
            WriteWord(obmelioCode, 4, parts.Length > 1 ? ushort.Parse(parts[1], CultureInfo.InvariantCulture) : (ushort)0);
            return 6;
        }

        /// <summary>
        /// A temporary device of a script, "@" and its number.
        /// </summary>
        public int GetObmelioCodeForTemporaryDevice(ref byte[] obmelioCode, string operand)
        {
            WriteWord(obmelioCode, 0, TagTemporaryDevice);
            WriteWord(obmelioCode, 2, ushort.Parse(operand.Trim().Substring(1), CultureInfo.InvariantCulture));
            return 4;
        }

        /// <summary>
        /// Encodes the operand of the mnemonic operandOffset rows after ithCommand into that
        /// mnemonic's own code and returns the number of bytes written. dataType is the data type
        /// code of the instruction (0x20 and 0x30 make constants 32 bits).
        /// </summary>
        public int ProcessAllocationNumber(IMnemonicList mnemonicList, int ithCommand, int operandOffset, int timcnt, int dataType)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand + operandOffset);
            string operand = mnemonic.Operand;
            byte[] obmelioCode = new byte[6];
            int length = GetOperandObmelioCode(ref obmelioCode, (EnumDataTypes)dataType, timcnt, GlobalFunctions.GetOperandType(operand), operand);
            for (int i = 0; i < length; i++)
            {
                mnemonic.SetMachineCode(i, obmelioCode[i]);
            }
            mnemonic.MachineCodeBytes = (short)length;
            return length;
        }

        /// <summary>
        /// Timer and counter instructions: the device number goes into bytes 4-5 of the
        /// instruction, the preset into the code of the next mnemonic, and the device's attribute
        /// byte into its entry of the timer or counter information table, which machineCode
        /// returns whole. Attribute bits 0-1 are the time base (1 ms, 10 ms, 100 ms, 1 s) or the
        /// counter kind (adding, dual pulse, up/down), bit 2 marks a data register preset and
        /// bit 3 an off-delay timer or a double word counter.
        /// </summary>
        public void ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int operatorID,
            ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord,
            ref int mnemonicLength, ref byte[] machineCode, ref bool needTimerDataCopy, ref bool needCounterDataCopy)
        {
            IMnemonic instruction = mnemonicList.GetMnemonic(commandIndex);
            IMnemonic presetMnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
            ushort deviceNumber = (ushort)GlobalFunctions.GetMonitorNumber(instruction.Operand);
            instruction.SetMachineCode(4, GlobalFunctions.LOWBYTE(deviceNumber));
            instruction.SetMachineCode(5, GlobalFunctions.HIBYTE(deviceNumber));

            int attribute;
            bool doubleWord = false;
            switch (operatorID)
            {
                case 1021: attribute = 0; break;
                case 1020: attribute = 1; break;
                case 1019: attribute = 2; break;
                case 1022: attribute = 3; break;
                case 1323: attribute = 8; break;
                case 1322: attribute = 9; break;
                case 1321: attribute = 10; break;
                case 1320: attribute = 11; break;
                case 1023: attribute = 0; break;
                case 1033: attribute = 1; break;
                case 1034: attribute = 2; break;
                case 1324: attribute = 8; doubleWord = true; break;
                case 1325: attribute = 9; doubleWord = true; break;
                default: attribute = 10; doubleWord = true; break;
            }
            needTimerDataCopy = operatorID <= 1022 || (operatorID >= 1320 && operatorID <= 1323);
            needCounterDataCopy = !needTimerDataCopy;

            string preset = presetMnemonic.Operand;
            EnumOperandTypes presetType = GlobalFunctions.GetOperandType(preset);
            if (presetType != EnumOperandTypes.Constant)
            {
                attribute |= 4;
            }
            byte[] presetCode = new byte[6];
            mnemonicLength = GetOperandObmelioCode(ref presetCode, doubleWord ? EnumDataTypes.Double : EnumDataTypes.Word, Timcnt, presetType, preset);
            if (doubleWord && isEndianUpperWord && mnemonicLength == 6)
            {
                // The upper word comes first when the function area says so.
                byte low0 = presetCode[2], low1 = presetCode[3];
                presetCode[2] = presetCode[4];
                presetCode[3] = presetCode[5];
                presetCode[4] = low0;
                presetCode[5] = low1;
            }
            for (int i = 0; i < mnemonicLength; i++)
            {
                presetMnemonic.SetMachineCode(i, presetCode[i]);
            }

            List<byte> table = needTimerDataCopy ? timerInformationData : counterInformationData;
            machineCode = table.ToArray();
            if (deviceNumber < machineCode.Length)
            {
                machineCode[deviceNumber] = (byte)attribute;
            }
        }

        /// <summary>
        /// Data communication instructions: the command byte goes into byte 5 of the instruction
        /// and each operand row that follows is encoded into its own code. Returns the number of
        /// operand rows.
        /// </summary>
        public int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, byte commandByte)
        {
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(5, commandByte);
            int rows = 0;
            while (commandIndex + rows + 1 < mnemonicList.GetMnemonicCount()
                && mnemonicList.GetMnemonic(commandIndex + rows + 1).MnemonicCommand.Length == 0)
            {
                rows++;
                ProcessAllocationNumber(mnemonicList, commandIndex, rows, Timcnt, (int)EnumDataTypes.Word);
            }
            return rows;
        }

        private static int WriteConstant32(byte[] obmelioCode, uint value)
        {
            WriteWord(obmelioCode, 0, TagConstant32);
            WriteWord(obmelioCode, 2, (ushort)value);
            WriteWord(obmelioCode, 4, (ushort)(value >> 16));
            return 6;
        }

        private static void WriteWord(byte[] code, int index, ushort value)
        {
            code[index] = (byte)value;
            code[index + 1] = (byte)(value >> 8);
        }
    }
}
