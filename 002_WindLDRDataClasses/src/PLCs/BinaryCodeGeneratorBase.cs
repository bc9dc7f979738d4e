/*
 * Turns the mnemonic rows of a compiled ladder program into machine code by filling in bytes of
 * each instruction row and of the operand rows that follow it. Each Process method reads the
 * instruction row at the given index and a fixed or scanned number of rows after it, hands each
 * operand row to the shared helper, adds up the values the helper returns and stores half of that
 * total in byte 2 of the instruction row. Most of these methods return how many rows after the
 * instruction they read. Operand rows whose content is folded into the instruction row get their
 * MachineCodeBytes set to 0. GetMnemonicOperand works in the other direction, rebuilding operand
 * text from encoded bytes, and ConvertModbusMasterInstruction builds one request byte list per
 * Modbus key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Default implementation of IBinaryCodeGenerator. Every member is virtual apart from the
    /// DR-bit helper, so a derived class can replace the encoding of one instruction family and
    /// inherit the rest.
    /// </summary>
    public class BinaryCodeGeneratorBase : IBinaryCodeGenerator
    {
        /// <summary>
        /// Shared encoder that does the per-operand byte work (ProcessAllocationNumber,
        /// GetOperandObmelioCode, the TIM and TXD helpers) and supplies the Timcnt and Cctal
        /// constants and the operand_table read by GetMnemonicOperand. It is protected, so a
        /// derived class can swap it out.
        /// </summary>
        protected BinaryCodeGeneratorHelper helper;

        /// <summary>
        /// Used only by ProcessCMPTypeInstructionOperand, to fetch the localized text that marks
        /// the OR form of a comparison.
        /// </summary>
        protected XMLResourceManager resourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Each generator gets its own helper instance, so helper state is never shared between
        /// generators.
        /// </summary>
        public BinaryCodeGeneratorBase()
        {
            helper = new BinaryCodeGeneratorHelper();
        }

        /// <summary>
        /// Encodes the operand of a LOD-family instruction. A DR bit operand is fully rewritten by
        /// ProcessDRBitAccessInstructionOperand, which sets the opcode bytes. The instruction
        /// length then depends on the operator ID. Any other operand is encoded by the helper into
        /// a 6-byte buffer and copied into the row from byte 2. Returns 0 because no following rows
        /// are used.
        /// </summary>
        public virtual int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = mnemonic.Operand;
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.pDRBit)
            {
                int result = ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
                // These four operator IDs share opcode 115 in ProcessDRBitAccessInstructionOperand
                // and get a shorter encoding. Byte 2 becomes 2 and the row is 8 bytes long. Every
                // other ID gets byte 2 = 3 and two zero bytes at 8 and 9, which gives 10 bytes.
                if (operatorID == 1003 || operatorID == 1004 || operatorID == 1007 || operatorID == 1008)
                {
                    mnemonic.SetMachineCode(2, (byte)2);
                    mnemonic.MachineCodeBytes = 8;
                }
                else
                {
                    mnemonic.SetMachineCode(2, (byte)3);
                    mnemonic.SetMachineCode(8, (byte)0);
                    mnemonic.SetMachineCode(9, (byte)0);
                    mnemonic.MachineCodeBytes = 10;
                }
                return result;
            }
            byte[] operandCode = new byte[6];
            // The helper returns how many bytes of operandCode it filled. Only that many bytes are
            // copied, starting at offset 2, so bytes 0 and 1 of the row are left as they were.
            int operandObmelioCode = helper.GetOperandObmelioCode(ref operandCode, EnumDataTypes.NoDataType, 255, GlobalFunctions.GetOperandType(operand), operand);
            for (int i = 0; i < operandObmelioCode; i++)
            {
                mnemonic.SetMachineCode(i + 2, operandCode[i]);
            }
            return 0;
        }

        /// <summary>
        /// Operand "1" sets bit 0 of byte 7. Operand rows 1 to 3 are then passed to the helper with
        /// kind 4 and data type 0. Starting from 4, if each row adds 2, the total is 10 and byte 2
        /// becomes 5. Returns 3 for the three rows read.
        /// </summary>
        public virtual int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            if (mnemonic.Operand.Equals("1"))
            {
                mnemonic.SetMachineCode(7, (byte)((uint)mnemonic.GetMachineCode(7) | 1u));
            }
            for (int i = 0; i < 3; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// Puts the numeric operand into the low bits of byte 7 and keeps its high nibble, then
        /// encodes operand row 1. Operator 1341 passes kind 4 to the helper and every other
        /// operator passes kind 5. A negative operand returns 0 before any byte is changed. Text
        /// that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        public virtual int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            int consumedRows = 1;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // Bits 4 to 6 of byte 5 hold the data type that the helper receives for each operand
            // row. This same mask is repeated in most methods below.
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byte highNibble = (byte)(mnemonic.GetMachineCode(7) & 0xF0);
            int operandValue = Convert.ToInt32(mnemonic.Operand);
            if (operandValue < 0)
            {
                return 0;
            }
            mnemonic.SetMachineCode(7, (byte)(highNibble | (uint)operandValue));
            if (operatorID == 1341)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, dataType);
            }
            else
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 5, dataType);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// Same handling of the byte 7 count as ProcessFIEXTypeInstructionOperand. Rows 1 and 2 are
        /// encoded with kind 4 and rows 3 and 4 with kind 5, all with the instruction's data type.
        /// A negative operand returns 0 and writes nothing. Otherwise the method returns 4.
        /// </summary>
        public virtual int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int consumedRows = 4;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byte highNibble = (byte)(mnemonic.GetMachineCode(7) & 0xF0);
            int operandValue = Convert.ToInt32(mnemonic.Operand);
            if (operandValue < 0)
            {
                return 0;
            }
            mnemonic.SetMachineCode(7, (byte)(highNibble | (uint)operandValue));
            for (int i = 1; i < 3; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, 4, dataType);
            }
            for (int j = 3; j < 5; j++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, j, 5, dataType);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// The total starts at 2 rather than 4. Rows 1 and 2 use the instruction's data type, while
        /// rows 3 and 4 are always passed data type 0. Returns 4.
        /// </summary>
        public virtual int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, 4, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3, 4, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 4, 4, 0);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// Encodes operand rows 1 to 3 with kind 4 and data type 0, starting the byte total at 2.
        /// Returns 3.
        /// </summary>
        public virtual int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            for (int i = 0; i < 3; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// Encodes operand rows 1 and 2 with kind 4 and data type 0, starting the byte total at 4.
        /// Returns 2.
        /// </summary>
        public virtual int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            for (int i = 0; i < 2; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Most of the work is done by the helper. It reports the preset row length, an info byte
        /// array and whether that array goes into the timer list, the counter list or both. The
        /// method then sets the length of the preset row and the word count of the instruction.
        /// Returns 1, for the preset row.
        /// </summary>
        public virtual int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord)
        {
            int result = 1;
            bool needTimerDataCopy = false;
            bool needCounterDataCopy = false;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(commandIndex + 1);
            int mnemonicLength = 0;
            byte[] machineCode = null;
            helper.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, OperatorID, ref timerInformationData, ref counterInformationData, isEndianUpperWord, ref mnemonicLength, ref machineCode, ref needTimerDataCopy, ref needCounterDataCopy);
            // The preset row is 4 bytes longer than the helper reports. For example, a helper
            // length of 4 gives the row MachineCodeBytes 8, and byte 2 becomes 1 + 8/2 = 5.
            mnemonicLength += 4;
            mnemonic2.MachineCodeBytes = (short)mnemonicLength;
            mnemonic.SetMachineCode(2, (byte)(1 + mnemonicLength / 2));
            // The helper must set machineCode, because its Length is read here even when neither
            // copy flag is set. The copy writes through the list indexer, so each selected list
            // must already hold at least machineCode.Length entries. A shorter list throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < machineCode.Length; i++)
            {
                if (needTimerDataCopy)
                {
                    timerInformationData[i] = machineCode[i];
                }
                if (needCounterDataCopy)
                {
                    counterInformationData[i] = machineCode[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Gives each SOT instruction the next sequence number. The number is written little-endian
        /// into bytes 2 and 3, and the caller's counter is then incremented so the following SOT
        /// gets the next value. A counter above 65535 or below 0 makes Convert.ToUInt16 throw
        /// OverflowException. Returns 0.
        /// </summary>
        public virtual int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ref int nextSotNumber)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            ushort value = Convert.ToUInt16(nextSotNumber);
            mnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(value));
            mnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(value));
            nextSotNumber++;
            return 0;
        }

        /// <summary>
        /// The instruction's own operand is reduced to a monitor number and stored little-endian in
        /// bytes 4 and 5. The preset on the next row is then encoded in one of two ways, as a
        /// register or as a constant. An operand of any other type leaves the preset row and byte 2
        /// untouched. Returns 1, for the preset row.
        /// </summary>
        public virtual int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int result = 1;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(ithCommand + 1);
            string operand = mnemonic.Operand;
            string operand2 = mnemonic2.Operand;
            long monitorNumber = GlobalFunctions.GetMonitorNumber(operand);
            mnemonic.SetMachineCode(4, GlobalFunctions.LOWBYTE(Convert.ToUInt16(monitorNumber)));
            mnemonic.SetMachineCode(5, GlobalFunctions.HIBYTE(Convert.ToUInt16(monitorNumber)));
            switch (GlobalFunctions.GetOperandType(operand2))
            {
                case EnumOperandTypes.pDTDec:
                    {
                        // For a register preset, byte 1 of the instruction is lowered by 4.
                        // Convert.ToByte throws if byte 1 is below 4.
                        mnemonic.SetMachineCode(1, Convert.ToByte((uint)mnemonic.GetMachineCode(1) - 4u));
                        byte[] operandCode = new byte[6];
                        int operandObmelioCode = helper.GetOperandObmelioCode(ref operandCode, mnemonic.GetDataType(), helper.Timcnt, EnumOperandTypes.pDTDec, operand2);
                        for (int j = 0; j < operandObmelioCode; j++)
                        {
                            mnemonic2.SetMachineCode(j, operandCode[j]);
                        }
                        // Two zero bytes follow the encoded register. If the encoding is 4 bytes
                        // long, the preset row becomes 6 bytes and byte 2 becomes 6/2 + 1 = 4.
                        for (int k = 0; k < 2; k++)
                        {
                            mnemonic2.SetMachineCode(k + operandObmelioCode, 0);
                        }
                        operandObmelioCode += 2;
                        mnemonic2.MachineCodeBytes = Convert.ToInt16(operandObmelioCode);
                        mnemonic.SetMachineCode(2, (byte)(operandObmelioCode / 2 + 1));
                        break;
                    }
                // A constant preset always takes 4 bytes: the value as a little-endian 16-bit
                // word, then two zero bytes. Byte 2 of the instruction is fixed at 3.
                case EnumOperandTypes.Constant:
                    {
                        uint presetValue = (uint)GlobalFunctions.GetMonitorNumber(operand2);
                        mnemonic2.SetMachineCode(0, GlobalFunctions.LOWBYTE(Convert.ToUInt16(presetValue)));
                        mnemonic2.SetMachineCode(1, GlobalFunctions.HIBYTE(Convert.ToUInt16(presetValue)));
                        mnemonic2.SetMachineCode(2, 0);
                        mnemonic2.SetMachineCode(3, 0);
                        mnemonic2.MachineCodeBytes = 4;
                        mnemonic.SetMachineCode(2, 3);
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Encodes the instruction operand into the instruction row from byte 4 and sets that row's
        /// length to 4 plus the encoded length. The preset on the next row is then encoded. Byte 2
        /// becomes half of the operand length plus the preset length, so a 2-byte operand with a
        /// 4-byte constant preset gives 3. Returns 1.
        /// </summary>
        public virtual int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int result = 1;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(ithCommand + 1);
            string operand = mnemonic.Operand;
            string operand2 = mnemonic2.Operand;
            byte[] operandCode = new byte[6];
            int operandObmelioCode = helper.GetOperandObmelioCode(ref operandCode, mnemonic.GetDataType(), helper.Timcnt, GlobalFunctions.GetOperandType(operand), operand);
            for (int i = 0; i < operandObmelioCode; i++)
            {
                mnemonic.SetMachineCode(i + 4, operandCode[i]);
            }
            mnemonic.MachineCodeBytes = Convert.ToInt16(4 + operandObmelioCode);
            int presetLength = 0;
            // If the preset is neither a register nor a constant, presetLength stays 0 and the
            // preset row is given zero bytes.
            switch (GlobalFunctions.GetOperandType(operand2))
            {
                case EnumOperandTypes.pDTDec:
                    {
                        // For a register preset, byte 1 is lowered by 1, and the preset is encoded
                        // with the fixed kind 4 rather than helper.Timcnt. As in the CC form, it
                        // is followed by two zero bytes.
                        mnemonic.SetMachineCode(1, Convert.ToByte((uint)mnemonic.GetMachineCode(1) - 1u));
                        operandCode = new byte[6];
                        presetLength = helper.GetOperandObmelioCode(ref operandCode, mnemonic.GetDataType(), 4, EnumOperandTypes.pDTDec, operand2);
                        for (int k = 0; k < presetLength; k++)
                        {
                            mnemonic2.SetMachineCode(k, operandCode[k]);
                        }
                        for (int l = 0; l < 2; l++)
                        {
                            mnemonic2.SetMachineCode(l + presetLength, 0);
                        }
                        presetLength += 2;
                        break;
                    }
                case EnumOperandTypes.Constant:
                    {
                        ushort value = (ushort)GlobalFunctions.GetMonitorNumber(operand2);
                        mnemonic2.SetMachineCode(0, GlobalFunctions.LOWBYTE(value));
                        mnemonic2.SetMachineCode(1, GlobalFunctions.HIBYTE(value));
                        mnemonic2.SetMachineCode(2, 0);
                        mnemonic2.SetMachineCode(3, 0);
                        presetLength = 4;
                        break;
                    }
            }
            mnemonic2.MachineCodeBytes = Convert.ToInt16(presetLength);
            mnemonic.SetMachineCode(2, (byte)((operandObmelioCode + presetLength) / 2));
            return result;
        }

        /// <summary>
        /// Encodes a source (row 1) and a destination (row 2) using the instruction's data type.
        /// Operator 1333 encodes the destination with kind 4 and every other operator uses kind 5.
        /// A RepeatChar other than 45 on row 1 sets bit 0 of byte 7, and on row 2 sets bit 2. If
        /// either bit is set, row 3 holds the repeat count.
        /// </summary>
        public virtual int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int consumedRows = 2;
            bool isRepeated = false;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 1u));
                isRepeated = true;
            }
            int nDataType = 5;
            if (operatorID == 1333)
            {
                nDataType = 4;
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, nDataType, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 4u));
                isRepeated = true;
            }
            // The repeat row does not produce bytes of its own. Its number is stored in byte 6
            // with bit 7 set, so a count of 5 becomes 0x85, and one more row is reported as
            // consumed (3 instead of 2).
            if (isRepeated)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string operand = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                mnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(operand) | 0x80u));
                consumedRows++;
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// Works like the MOV form, with two more optional operand rows. Row 1 is the source, row 3
        /// is the destination, and rows 2 and 4 each hold a further operand. The row 2 and row 4
        /// slots are cleared first. They are encoded, and bit 3 or bit 4 of byte 7 is set, only
        /// when their operand is not of type pDecLD. Repeat flags on rows 1 and 3 set bits 0 and 2,
        /// and when either is set the count is taken from row 5.
        /// </summary>
        public virtual int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int consumedRows = 4;
            bool isRepeated = false;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0);
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 1u));
                isRepeated = true;
            }
            // MachineCodeBytes of the row is set to 0 before the optional encoding below,
            // whichever branch is taken.
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 2).Operand) != EnumOperandTypes.pDecLD)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xF7) | 8u));
                byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0);
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, 0);
            if (mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 4u));
                isRepeated = true;
            }
            mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 4).Operand) != EnumOperandTypes.pDecLD)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xEF) | 0x10u));
                byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);
            }
            if (isRepeated)
            {
                mnemonicList.GetMnemonic(ithCommand + 5).MachineCodeBytes = 0;
                string operand = mnemonicList.GetMnemonic(ithCommand + 5).Operand;
                // Unlike the MOV form, the repeat count is parsed with Convert.ToByte, so a count
                // above 255 throws here.
                mnemonic.SetMachineCode(6, (byte)(Convert.ToByte(operand) | 0x80u));
                consumedRows++;
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// Rows 1 to 3 are encoded with kind 4 and the instruction's data type. Row 4 uses
        /// helper.Timcnt with data type 255. Returns 4.
        /// </summary>
        public virtual int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            for (int i = 0; i < 3; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, i + 1, 4, dataType);
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, helper.Timcnt, 255);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// Encodes two compared values (rows 1 and 2, kind 4) and a result (row 3, kind 5). Each
        /// row with a RepeatChar other than 45 sets its own bit in byte 7: bit 0, bit 1 or bit 2.
        /// Any repeat reads the count from row 4 into byte 6 with bit 7 set and returns 4 instead
        /// of 3.
        /// </summary>
        public virtual int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int consumedRows = 3;
            bool isRepeated = false;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = mnemonic.Operand;
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            // The operand is compared with the localized text for the IDS_OR resource. On a match,
            // bit 3 of byte 7 is set, and the other bits of byte 7 are kept.
            if (operand.Equals(resourceManager.GetMLString("IDS_OR")))
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xF7) | 8u));
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 1u));
                isRepeated = true;
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFD) | 2u));
                isRepeated = true;
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 4u));
                isRepeated = true;
            }
            if (isRepeated)
            {
                mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
                string operand2 = mnemonicList.GetMnemonic(ithCommand + 4).Operand;
                mnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(operand2) | 0x80u));
                consumedRows++;
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// Rows 1 and 2 are encoded with data type 255 and rows 3 and 4 with data type 0, all with
        /// kind 4. The byte total starts at 2. Returns 4.
        /// </summary>
        public virtual int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 2;
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 255);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 255);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 4, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// Only row 1 is encoded. Row 2 gives no bytes of its own: its operand text is parsed as a
        /// byte and written over all of byte 7, so it must be a number from 0 to 255. Returns 2.
        /// </summary>
        public virtual int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, dataType);
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            string operand = mnemonicList.GetMnemonic(ithCommand + 2).Operand;
            mnemonic.SetMachineCode(7, Convert.ToByte(operand));
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Encodes a source (row 1, kind 4) and a destination (row 2, kind 5), both with the
        /// instruction's data type, starting the byte total at 2. Returns 2.
        /// </summary>
        public virtual int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 5, dataType);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Row 1 is encoded with helper.Timcnt and row 2 with kind 4, both using the instruction's
        /// data type. Returns 2.
        /// </summary>
        public virtual int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, dataType);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Handles a variable number of operand rows. The operand list ends at the first row with a
        /// non-empty MnemonicCommand or at the end of the list. The last operand row is encoded
        /// with kind 5 and the rows before it with helper.Timcnt. Example: three operand rows
        /// followed by another instruction. Rows 1 and 2 use Timcnt and row 3 uses kind 5. The loop
        /// ends with operandRow at 4, which is then lowered to 3.
        /// </summary>
        public virtual int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            int operandRow = 1;
            while (ithCommand + operandRow < mnemonicList.GetMnemonicCount() && mnemonicList.GetMnemonic(ithCommand + operandRow).MnemonicCommand.Length == 0)
            {
                // A row is the last operand either because it is the final row of the list or
                // because the next row starts a new instruction. The bounds check comes first, so
                // GetMnemonic is never asked for an index past the end.
                if (ithCommand + operandRow == mnemonicList.GetMnemonicCount() - 1 || mnemonicList.GetMnemonic(ithCommand + operandRow + 1).MnemonicCommand.Length != 0)
                {
                    byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, operandRow, 5, dataType);
                }
                else
                {
                    byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, operandRow, helper.Timcnt, dataType);
                }
                operandRow++;
            }
            // operandRow now indexes the last operand row. Its bytes are moved into the instruction from
            // byte 8 and the row itself is emptied.
            operandRow--;
            int machineCodeBytes2 = mnemonicList.GetMnemonic(ithCommand + operandRow).MachineCodeBytes;
            for (int i = 0; i < machineCodeBytes2; i++)
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8 + i, mnemonicList.GetMnemonic(ithCommand + operandRow).GetMachineCode(i));
            }
            // The instruction row grows by the copied byte count, and the source row's count is
            // set to 0 so that those bytes appear only once in the output.
            mnemonic.MachineCodeBytes = (byte)(mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes + machineCodeBytes2);
            mnemonicList.GetMnemonic(ithCommand + operandRow).MachineCodeBytes = 0;
            // Bytes 2 and 3 receive the word count as a little-endian 16-bit value. The write that
            // follows stores the same low byte in byte 2 again.
            mnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(byteCount / 2)));
            mnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(byteCount / 2)));
            // Byte 7 holds the operand row count minus one. With three operand rows it is 2, and
            // the method returns 3.
            mnemonic.SetMachineCode(7, (byte)(operandRow - 1));
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return operandRow;
        }

        /// <summary>
        /// Rows 1 and 2 are encoded with kind 4 and row 3 with kind 5. For operator 1098 only row 1
        /// is passed data type 0. All other rows, and row 1 for other operators, use the
        /// instruction's data type. Returns 3.
        /// </summary>
        public virtual int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byte dataType2 = (operatorID == 1098) ? (byte)0 : dataType;
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, dataType2);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, dataType);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// The data types are read from the operand text. The character at index 0 selects the
        /// source type in byte 5 and the character at index 3 selects the destination type in byte
        /// 7. The operand must therefore be at least 4 characters long. For example, 'D' at index 0
        /// and 'F' at index 3 give byte 5 = 32 and byte 7 = 112.
        /// </summary>
        public virtual int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int consumedRows = 2;
            bool isRepeated = false;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = mnemonic.Operand;
            switch (operand[0])
            {
                case 'I':
                    mnemonic.SetMachineCode(5, 16);
                    break;
                case 'D':
                    mnemonic.SetMachineCode(5, 32);
                    break;
                case 'L':
                    mnemonic.SetMachineCode(5, 48);
                    break;
                case 'F':
                    mnemonic.SetMachineCode(5, 112);
                    break;
                default:
                    mnemonic.SetMachineCode(5, 0);
                    break;
            }
            // Byte 7 is overwritten completely here. The repeat flags below are ORed into bits 0
            // and 2, which do not overlap the type value.
            switch (operand[3])
            {
                case 'I':
                    mnemonic.SetMachineCode(7, 16);
                    break;
                case 'D':
                    mnemonic.SetMachineCode(7, 32);
                    break;
                case 'L':
                    mnemonic.SetMachineCode(7, 48);
                    break;
                case 'F':
                    mnemonic.SetMachineCode(7, 112);
                    break;
                default:
                    mnemonic.SetMachineCode(7, 0);
                    break;
            }
            byte sourceDataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, sourceDataType);
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 1u));
                isRepeated = true;
            }
            // The destination type is taken back from byte 7 with the 0x70 mask after bit 0 may
            // have been set. All the type codes written above fit inside that mask, so the flag
            // does not change the type.
            byte dataType = (byte)(mnemonic.GetMachineCode(7) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 5, dataType);
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != 45)
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 4u));
                isRepeated = true;
            }
            if (isRepeated)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string operand2 = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                mnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(operand2) | 0x80u));
                consumedRows++;
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return consumedRows;
        }

        /// <summary>
        /// Byte 5 gets register data 0 in its high nibble when that data is present, so "2" ORs in
        /// 0x20. The operand text after its first 3 characters is parsed into byte 7. If the first
        /// 3 characters are "BIN", bit 3 is set too, so an operand "BIN4" gives byte 7 = 12. Rows 1
        /// and 2 are encoded with helper.Timcnt. Returns 3.
        /// </summary>
        public virtual int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte machineCode = mnemonic.GetMachineCode(5);
            string registerData = mnemonic.GetRegisterData(0);
            if (registerData.Length != 0)
            {
                mnemonic.SetMachineCode(5, (byte)(machineCode | ((Convert.ToInt16(registerData) << 4) & 0xF0)));
            }
            string operand = mnemonic.Operand;
            mnemonic.SetMachineCode(7, Convert.ToByte(operand.Substring(3, operand.Length - 3)));
            if (operand.Substring(0, 3).Equals("BIN"))
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) | 8u) & 0xFFu));
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, helper.Timcnt, 0);
            // Row 3 gives no bytes of its own. Its trimmed mnemonic text sets bit 5 of byte 7 when
            // its first character is 'H' and bit 4 when its fifth character is 'H'. The text must
            // therefore be at least 5 characters long.
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
            string text3 = mnemonicList.GetMnemonic(ithCommand + 3).GetMnemonicString(symbolTable).Trim();
            if (text3[0] == 'H')
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) | 0x20u) & 0xFFu));
            }
            if (text3[4] == 'H')
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) | 0x10u) & 0xFFu));
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// Follows the DISP layout. The high nibble of byte 5 comes from
        /// GlobalFunctions.GetNumberOfInstructionIndex(1079) instead of register data. The BIN
        /// check uses Contains, so "BIN" anywhere in the operand sets bit 3. Rows 1 to 3 are
        /// encoded with helper.Timcnt. Returns 3.
        /// </summary>
        public virtual int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte machineCode = mnemonic.GetMachineCode(5);
            string value = string.Empty;
            value = GlobalFunctions.GetNumberOfInstructionIndex(1079);
            mnemonic.SetMachineCode(5, (byte)(machineCode | ((Convert.ToInt16(value) << 4) & 0xF0)));
            string operand = mnemonic.Operand;
            mnemonic.SetMachineCode(7, Convert.ToByte(operand.Substring(3, operand.Length - 3)));
            if (operand.Contains("BIN"))
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) | 8u) & 0xFFu));
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, helper.Timcnt, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, helper.Timcnt, 0);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// A constant operand is converted to its allocation number value, and the low byte of that
        /// value goes into byte 7. Any other operand type leaves byte 7 as it was. Byte 2 is always
        /// 2. Returns 0.
        /// </summary>
        public virtual int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = mnemonic.Operand;
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Constant)
            {
                long allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(operand);
                mnemonic.SetMachineCode(7, (byte)allocationNumberValue);
            }
            mnemonic.SetMachineCode(2, 2);
            return 0;
        }

        /// <summary>
        /// Encodes the single jump operand on row 1 with helper.Timcnt, starting the byte total at
        /// 2. Returns 1.
        /// </summary>
        public virtual int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int byteCount = 2;
            byteCount += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, (byte)(byteCount / 2));
            return 1;
        }

        /// <summary>
        /// Computes a port offset from the operand and adds it to the value read from byte 5. The
        /// sum is passed to the helper. Byte 5 is not written here, and the helper's result is
        /// returned unchanged.
        /// </summary>
        public virtual int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte machineCode = mnemonic.GetMachineCode(5);
            byte portOffset = 0;
            switch (OperatorID)
            {
                case 1090:
                case 1091:
                    {
                        string operand = mnemonic.Operand;
                        // Operators 1090 and 1091 take a plain port number: "1" gives offset 0 and
                        // "2" gives offset 2.
                        portOffset = (byte)((Convert.ToInt16(operand) - 1) * 2);
                        break;
                    }
                default:
                    {
                        string operand = mnemonic.Operand;
                        int portNumber = 0;
                        // Other operators expect a letter followed by a digit. A leading 'C' adds
                        // 8 to the digit, so "C1" gives port 9 and offset (9 - 1) * 2 + 16 = 32.
                        // An operand shorter than 2 characters leaves the port at 0, which gives
                        // offset 14.
                        if (2 <= operand.Length)
                        {
                            if (operand[0] == 'C')
                            {
                                portNumber += 8;
                            }
                            portNumber += int.Parse(operand.Substring(1, 1));
                        }
                        portOffset = (byte)(((portNumber - 1) * 2) + 16);
                        break;
                    }
            }
            // The addition is done on a byte, so a sum above 255 wraps around.
            machineCode += portOffset;
            return helper.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, machineCode);
        }

        /// <summary>
        /// The operand is written as a little-endian 16-bit value into bytes 6 and 7, so 300
        /// becomes 0x2C, 0x01. An empty operand counts as 0. Rows 1 and 2 are encoded with
        /// helper.Timcnt. Returns 2.
        /// </summary>
        public virtual int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand = mnemonic.Operand;
            int operandValue = 0;
            if (operand.Length != 0)
            {
                operandValue = Convert.ToInt32(mnemonic.Operand);
            }
            mnemonic.SetMachineCode(6, (byte)(operandValue & 0xFF));
            mnemonic.SetMachineCode(7, (byte)((operandValue >> 8) & 0xFF));
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, 0);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Bytes 6 and 7 get the fixed values 129 and 1 whatever the operand is. Only row 1 is
        /// encoded. Returns 1.
        /// </summary>
        public virtual int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            mnemonic.SetMachineCode(6, 129);
            mnemonic.SetMachineCode(7, 1);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 0);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 1;
        }

        /// <summary>
        /// Encodes every following row with an empty MnemonicCommand using helper.Timcnt. Byte 7
        /// receives the number of such rows. With four operand rows the loop ends at 5 and is
        /// lowered to 4, so byte 7 is 4 and the method returns 4.
        /// </summary>
        public virtual int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            int operandRow = 1;
            while (commandIndex + operandRow < mnemonicList.GetMnemonicCount() && mnemonicList.GetMnemonic(commandIndex + operandRow).MnemonicCommand.Length == 0)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, operandRow, helper.Timcnt, 0);
                operandRow++;
            }
            operandRow--;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            mnemonic.SetMachineCode(7, (byte)operandRow);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return operandRow;
        }

        /// <summary>
        /// If the operand on row 1 is not a constant, bit 0 of byte 7 is set. Rows 1 to 4 are
        /// encoded with helper.Timcnt. Returns 4.
        /// </summary>
        public virtual int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            string operand = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            if (GlobalFunctions.GetOperandType(operand) != EnumOperandTypes.Constant)
            {
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 1u));
            }
            for (int i = 0; i < 4; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// Row 1 always gets data type 32, whatever byte 5 holds. Row 2 uses the instruction's own
        /// data type. Returns 2.
        /// </summary>
        public virtual int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 32);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, dataType);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Encodes rows 1 to 4 with helper.Timcnt and data type 0, starting the byte total at 2.
        /// Returns 4.
        /// </summary>
        public virtual int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            for (int i = 0; i < 4; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// The operand is parsed as a 16-bit integer and only its low byte is kept in byte 7. Rows
        /// 1 to 4 are then encoded. Returns 4.
        /// </summary>
        public virtual int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            int operandValue = Convert.ToInt16(mnemonic.Operand);
            mnemonic.SetMachineCode(7, (byte)operandValue);
            for (int i = 0; i < 4; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 4;
        }

        /// <summary>
        /// Adds an offset, chosen by operator and mode, to byte 5. Operator 1268 adds 1 for mode 2
        /// and 10 for mode 3, operator 1269 adds 1 and 9, and operator 1270 adds 1 only for mode 2.
        /// Any other mode or operator adds 0. Example: operator 1269 in mode 3 raises byte 5 by 9.
        /// </summary>
        public virtual int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            int mode = Convert.ToUInt16(mnemonic.Operand);
            int modeOffset = 0;
            switch (OperatorID)
            {
                case 1268:
                    modeOffset = ((mode == 2) ? 1 : ((mode == 3) ? 10 : 0));
                    break;
                case 1269:
                    modeOffset = ((mode == 2) ? 1 : ((mode == 3) ? 9 : 0));
                    break;
                case 1270:
                    modeOffset = ((mode == 2) ? 1 : 0);
                    break;
            }
            mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + modeOffset));
            for (int i = 0; i < 2; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// Row 1 keeps its own bytes. Its operand, truncated to a byte, goes into byte 0, and byte
        /// 1 is set to 0. Byte 2 of the instruction is always 4 / 2 = 2. Returns 1.
        /// </summary>
        public virtual int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            int operandValue = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)operandValue);
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, 0);
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(byteCount / 2));
            return 1;
        }

        /// <summary>
        /// Mode 2 adds 1 to byte 5 and mode 3 adds 4. Any other mode leaves byte 5 as it is. Rows 1
        /// to 3 are encoded with helper.Timcnt. Returns 3.
        /// </summary>
        public virtual int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            int mode = Convert.ToInt16(mnemonic.Operand);
            if (mode == 2)
            {
                mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + 1));
            }
            else if (mode == 3)
            {
                mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + 4));
            }
            for (int i = 0; i < 3; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// The mode and two channel numbers are packed into bytes 5 to 7, and the data rows are
        /// encoded. Rows 1, 2 and 4 are encoded. Rows 3 and 5 are looked up in the symbol table and
        /// give no bytes of their own. Returns 5.
        /// </summary>
        public virtual int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable)
        {
            int result = 5;
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand = mnemonic.Operand;
            byte machineCode = mnemonic.GetMachineCode(5);
            bool nDataType_WRITE;
            // The operand "WRITE" sets bit 6 of byte 5 and any other operand clears it. The data
            // type for the rows comes from bits 4 and 5 of byte 5 as read before this change. Bit
            // 6 lies outside that mask, so the change does not affect it.
            if (operand.Equals("WRITE"))
            {
                mnemonic.SetMachineCode(5, (byte)(machineCode | 0x40));
                nDataType_WRITE = true;
            }
            else
            {
                mnemonic.SetMachineCode(5, (byte)(machineCode & 0xBF));
                nDataType_WRITE = false;
            }
            // In write mode, row 1 is encoded with kind 4. In any other mode it is encoded with
            // kind 5.
            byteCount = ((!nDataType_WRITE) ? (byteCount + helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 5, machineCode & 0x30)) : (byteCount + helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, machineCode & 0x30)));
            byte value = 4;
            // Byte 7 is always rebuilt from 4. Bit 0 is added only when row 1's RepeatChar is 82,
            // which gives 5 or 4.
            if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar == 82)
            {
                mnemonic.SetMachineCode(7, (byte)(value | 1u));
            }
            else
            {
                mnemonic.SetMachineCode(7, (byte)(value & 0xFEu));
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, machineCode & 0x30);
            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
            string mnemonicString = mnemonicList.GetMnemonic(commandIndex + 3).GetMnemonicString(symbolTable);
            // Row 3's mnemonic text is looked up in the symbol table. Only the low 3 bits of the
            // allocation number are kept, in the low nibble of byte 5, and the high nibble is
            // preserved. For example, allocation number 10 stores 2.
            int allocationNumber = Convert.ToInt16(symbolTable.GetAllocationNumber(mnemonicString));
            byte machineCode2 = mnemonic.GetMachineCode(5);
            machineCode2 = (byte)((uint)machineCode2 & 0xF0u);
            mnemonic.SetMachineCode(5, (byte)(machineCode2 | (byte)((uint)allocationNumber & 7u)));
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 4, helper.Timcnt, machineCode & 0x30);
            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0;
            string mnemonicString2 = mnemonicList.GetMnemonic(commandIndex + 5).GetMnemonicString(symbolTable);
            int allocationNumber2 = Convert.ToInt16(symbolTable.GetAllocationNumber(mnemonicString2));
            mnemonic.SetMachineCode(6, (byte)allocationNumber2);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return result;
        }

        /// <summary>
        /// The operand "0-50000" sets bit 7 of byte 5. Register data 0, when present, is parsed as
        /// a byte and ORed into byte 5. Rows 1 to 5 are encoded with helper.Timcnt. Returns 5.
        /// </summary>
        public virtual int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            if (mnemonic.Operand.Equals("0-50000"))
            {
                byte machineCode = mnemonic.GetMachineCode(5);
                mnemonic.SetMachineCode(5, (byte)(machineCode | 0x80u));
            }
            byte machineCode2 = mnemonic.GetMachineCode(5);
            string registerData = mnemonic.GetRegisterData(0);
            if (!registerData.Equals(string.Empty))
            {
                mnemonic.SetMachineCode(5, (byte)(machineCode2 | Convert.ToByte(registerData)));
            }
            for (int i = 0; i < 5; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 5;
        }

        /// <summary>
        /// Byte 4 receives the number returned by
        /// GlobalFunctions.GetNumberOfInstructionIndex(1137), parsed as a byte. Rows 1 to 5 are
        /// encoded with the instruction's data type, except row 3, which is passed data type 0.
        /// Returns 5.
        /// </summary>
        public virtual int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 2;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte machineCode = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            string value = string.Empty;
            value = GlobalFunctions.GetNumberOfInstructionIndex(1137);
            mnemonic.SetMachineCode(4, Convert.ToByte(value));
            for (int i = 0; i < 5; i++)
            {
                byteCount = ((i == 2) ? (byteCount + helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0)) : (byteCount + helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, machineCode)));
            }
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 5;
        }

        /// <summary>
        /// Row 1 is encoded with data type 0. From row 2 onward, every row with an empty
        /// MnemonicCommand is encoded with the instruction's data type. Byte 7 holds (last row
        /// index - 1) / 2, the number of row pairs after row 1. For example, operand rows 1 to 5
        /// give last index 5, byte 7 = 2, and a return value of 5.
        /// </summary>
        public virtual int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 0);
            int operandRow = 2;
            int mnemonicCount = mnemonicList.GetMnemonicCount();
            while (commandIndex + operandRow < mnemonicCount && mnemonicList.GetMnemonic(commandIndex + operandRow).MnemonicCommand.Length == 0)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, operandRow, helper.Timcnt, dataType);
                operandRow++;
            }
            operandRow--;
            mnemonic.SetMachineCode(7, (byte)((operandRow - 1) / 2));
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return operandRow;
        }

        /// <summary>
        /// Only byte 5 is changed, and byte 2 is left as it is. A numeric operand n puts n - 1 in
        /// the high nibble, so "3" ORs in 0x20. An empty or non-numeric operand returns without any
        /// change. Returns 0 in both cases.
        /// </summary>
        public virtual int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte machineCode = mnemonic.GetMachineCode(5);
            string operand = mnemonic.Operand;
            if (string.IsNullOrEmpty(operand) || !GlobalFunctions.IsNumericValue(operand))
            {
                return 0;
            }
            int highNibble = (int.Parse(operand) - 1) << 4 & 0xF0;
            mnemonic.SetMachineCode(5, (byte)(((uint)highNibble | (uint)machineCode) & 0xFFu));
            return 0;
        }

        /// <summary>
        /// Handles several macro instructions, chosen by ID. Their parameters are written from byte
        /// 10 of the instruction row. IDs 1261 and 1291 to 1294, and any ID not listed, leave the
        /// row as it is and return 0.
        /// </summary>
        public virtual int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID, bool isFC5A)
        {
            int result = 0;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            switch (nInstID)
            {
                case 1050:
                    {
                        string operand3 = mnemonic.Operand;
                        mnemonic.SetMachineCode(10, Convert.ToByte(operand3));
                        break;
                    }
                // Register data 0, when present, becomes a monitor number and is stored
                // little-endian in bytes 10 and 11, or 0 when it is absent. Only when isFC5A is
                // set is register data 1 also parsed and stored in bytes 12 and 13.
                case 1295:
                    {
                        ushort value3;
                        if (mnemonic.GetRegisterData(0).Length != 0)
                        {
                            value3 = (ushort)GlobalFunctions.GetMonitorNumber(mnemonic.GetRegisterData(0));
                        }
                        else
                        {
                            value3 = 0;
                        }
                        mnemonic.SetMachineCode(10, GlobalFunctions.LOWBYTE(value3));
                        mnemonic.SetMachineCode(11, GlobalFunctions.HIBYTE(value3));
                        if (!isFC5A)
                        {
                            break;
                        }
                        if (mnemonic.GetRegisterData(1).Length != 0)
                        {
                            value3 = Convert.ToUInt16(mnemonic.GetRegisterData(1));
                        }
                        else
                        {
                            value3 = 0;
                        }
                        mnemonic.SetMachineCode(12, GlobalFunctions.LOWBYTE(value3));
                        mnemonic.SetMachineCode(13, GlobalFunctions.HIBYTE(value3));
                        break;
                    }
                case 1290:
                    {
                        // The operand is a bit mask, and only bits 0 to 6 are checked. Each set
                        // bit takes the next row in order. For example, mask 5 reads rows 1 and 2,
                        // stores their module codes in bytes 11 and 12, sets byte 2 to 9 and the
                        // length to 13, and returns 2.
                        int moduleMask = Convert.ToInt32(mnemonic.Operand);
                        mnemonic.SetMachineCode(10, (byte)moduleMask);
                        byte value = 0;
                        int moduleCount = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if ((moduleMask & (1 << i)) != 0)
                            {
                                string operand = mnemonicList.GetMnemonic(commandIndex + moduleCount + 1).Operand;
                                if (operand.Equals("L03A1"))
                                {
                                    value = 1;
                                }
                                else if (operand.Equals("L03AP1"))
                                {
                                    value = 2;
                                }
                                else if (operand.Equals("J2A1"))
                                {
                                    value = 3;
                                }
                                else if (operand.Equals("J4CN1"))
                                {
                                    value = 4;
                                }
                                else if (operand.Equals("J8C1"))
                                {
                                    value = 5;
                                }
                                else if (operand.Equals("J8AT1"))
                                {
                                    value = 6;
                                }
                                else if (operand.Equals("K1A1"))
                                {
                                    value = 7;
                                }
                                else if (operand.Equals("K2C1"))
                                {
                                    value = 8;
                                }
                                else if (operand.Equals("K4A1"))
                                {
                                    value = 9;
                                }
                                mnemonic.SetMachineCode(moduleCount + 11, value);
                                // Each module row gives no bytes of its own, because its code now
                                // sits in the instruction row.
                                mnemonicList.GetMnemonic(commandIndex + moduleCount + 1).MachineCodeBytes = 0;
                                moduleCount++;
                            }
                        }
                        mnemonic.SetMachineCode(2, (byte)(7 + moduleCount));
                        mnemonic.MachineCodeBytes = (short)(11 + moduleCount);
                        result = moduleCount;
                        break;
                    }
                case 1261:
                    break;
                case 1291:
                    break;
                case 1292:
                    break;
                case 1293:
                    break;
                case 1294:
                    break;
            }
            return result;
        }

        /// <summary>
        /// byte 5 is set to the operand plus 3, so "2" gives 5. An operand that cannot be parsed is
        /// treated as 1, which gives 4. Rows 1 to 5 are encoded with kind 4 and data type 0.
        /// Returns 5.
        /// </summary>
        public virtual int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int byteCount = 2;
            string operand = mnemonicList.GetMnemonic(commandID).Operand;
            int operandValue = 0;
            try
            {
                operandValue = Convert.ToInt32(operand);
            }
            catch
            {
                operandValue = 1;
            }
            byte value = (byte)(operandValue + 3);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(5, value);
            for (int i = 0; i < 5; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandID, i + 1, 4, 0);
            }
            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(byteCount / 2));
            return 5;
        }

        /// <summary>
        /// Fills a 6-byte parameter block from byte 10 and returns 3 for the three rows read. Rows
        /// 1 to 3 give no bytes of their own. Byte 2 is not set here.
        /// </summary>
        public virtual int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            byte channel = 0;
            try
            {
                // The channel is truncated to a byte, and an operand that cannot be parsed counts
                // as channel 0. Bit 7 is set when row 1's RepeatChar is 80, so channel 2 becomes
                // 0x82.
                channel = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID).Operand);
            }
            catch
            {
                channel = 0;
            }
            if (80 == mnemonicList.GetMnemonic(commandID + 1).RepeatChar)
            {
                channel |= 0x80;
            }
            mnemonicList.GetMnemonic(commandID).SetMachineCode(10, channel);
            byte dot = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 1).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(11, dot);
            mnemonicList.GetMnemonic(commandID + 1).MachineCodeBytes = 0;
            // Rows 2 and 3 are stored as little-endian 16-bit values, so a value of 1000 becomes
            // 0xE8, 0x03. Unlike the channel, these rows have no fallback, and text that cannot be
            // parsed throws.
            ushort cycle = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 2).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(12, (byte)(cycle & 0xFFu));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(13, (byte)((cycle >> 8) & 0xFFu));
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = 0;
            ushort hbNumber = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 3).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(14, (byte)(hbNumber & 0xFFu));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(15, (byte)((hbNumber >> 8) & 0xFFu));
            mnemonicList.GetMnemonic(commandID + 3).MachineCodeBytes = 0;
            return 3;
        }

        /// <summary>
        /// Rows 1 and 2 are encoded with helper.Timcnt and the instruction's data type. Two zero
        /// bytes are then added to the end of row 2, and the byte total grows by 2 to match. For
        /// example, a 4-byte row 2 gets zeros at bytes 4 and 5 and becomes 6 bytes long. Returns 2.
        /// </summary>
        public virtual int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int byteCount = 2;
            byte dataType = (byte)(mnemonicList.GetMnemonic(commandID).GetMachineCode(5) & 0x70);
            for (int i = 0; i < 2; i++)
            {
                byteCount += helper.ProcessAllocationNumber(mnemonicList, commandID, i + 1, helper.Timcnt, dataType);
            }
            byte rowLength = (byte)mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes;
            mnemonicList.GetMnemonic(commandID + 2).SetMachineCode(rowLength, 0);
            mnemonicList.GetMnemonic(commandID + 2).SetMachineCode(rowLength + 1, 0);
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = (byte)(rowLength + 2);
            byteCount += 2;
            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(byteCount / 2));
            return 2;
        }

        /// <summary>
        /// An operand starting with "XOR" sets bit 0 of byte 7, and the operand must be at least 3
        /// characters long. Rows 1 and 3 are encoded with kind 4 and the instruction's data type.
        /// Row 2 is encoded with helper.Timcnt and data type 0. Returns 3.
        /// </summary>
        public virtual int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            int byteCount = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte dataType = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            string operand = mnemonic.Operand;
            if ("XOR" == operand.Substring(0, 3))
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) | 1u) & 0xFFu));
            }
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, dataType);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, 0);
            byteCount += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3, 4, dataType);
            mnemonic.SetMachineCode(2, (byte)(byteCount / 2));
            return 3;
        }

        /// <summary>
        /// Leaves every row unchanged and returns 0. Derived generators can override it. The next
        /// five methods behave the same way.
        /// </summary>
        public virtual int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return 0;
        }

        public virtual int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex, string characterSetString)
        {
            return 0;
        }

        /// <summary>
        /// Decodes one encoded operand starting at index + addSize and returns its text. addSize is
        /// moved past the bytes it read, so repeated calls walk through a sequence of operands. The
        /// first two bytes form a little-endian tag, and the tag decides how many bytes follow and
        /// how to read them.
        /// </summary>
        public virtual string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype)
        {
            string operandText = string.Empty;
            ushort operandTag = (ushort)((machineCode[index + addSize + 1] << 8) | machineCode[index + addSize]);
            // Tag bytes 0x00, 0xC0 give 49152. The next two bytes hold a 16-bit value, shown
            // unsigned for Word and signed for Integer, so bytes FF FF show as 65535 or -1. Any
            // other data type leaves the text empty, and 4 bytes are consumed in every case.
            if (operandTag == 49152)
            {
                switch ((EnumDataTypes)datatype)
                {
                    case EnumDataTypes.Word:
                        operandText = ((ushort)((machineCode[index + addSize + 3] << 8) | machineCode[index + addSize + 2])).ToString();
                        break;
                    case EnumDataTypes.Integer:
                        {
                            short integerValue = (short)((machineCode[index + addSize + 3] << 8) | machineCode[index + addSize + 2]);
                            string value = $"{integerValue}";
                            operandText = $"{short.Parse(value)}";
                            break;
                        }
                }
                addSize += 4;
            }
            else if (operandTag == 49153)
            {
                switch ((EnumDataTypes)datatype)
                {
                    case EnumDataTypes.pDWORD:
                        {
                            uint lowWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]);
                            uint highWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5]);
                            uint unsignedValue = GlobalFunctions.MakeLong((int)lowWord, (int)highWord);
                            operandText = unsignedValue.ToString();
                            break;
                        }
                    case EnumDataTypes.Long:
                        {
                            uint lowWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]);
                            uint highWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5]);
                            uint longValue = GlobalFunctions.MakeLong((int)lowWord, (int)highWord);
                            operandText = $"{(int)longValue}";
                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            uint lowWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]);
                            uint highWord = GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5]);
                            uint value3 = GlobalFunctions.MakeLong((int)lowWord, (int)highWord);
                            operandText = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(value3), 0));
                            break;
                        }
                }
                addSize += 6;
            }
            else if (operandTag == 49154)
            {
                // With this tag, the two bytes after the tag are a register number, shown with a D
                // prefix, for example D100. 4 bytes are consumed.
                ushort registerNumber = (ushort)((machineCode[index + addSize + 3] << 8) | machineCode[index + addSize + 2]);
                operandText = $"D{registerNumber}";
                addSize += 4;
            }
            else
            {
                // Any other tag is looked up in helper.operand_table, one row after another, until
                // a row whose first column is 0. A row matches when the tag lies between column 2
                // + column 3 and column 2 + column 4, both ends included. The device number is the
                // tag's offset from column 2 + column 3.
                for (int i = 0; helper.operand_table[i, 0] != 0; i++)
                {
                    if (helper.operand_table[i, 2] + helper.operand_table[i, 3] > operandTag || operandTag > helper.operand_table[i, 2] + helper.operand_table[i, 4])
                    {
                        continue;
                    }
                    int deviceNumber = operandTag - (int)helper.operand_table[i, 2] - (int)helper.operand_table[i, 3];
                    // For rows whose type column equals helper.Cctal, the offset is split into
                    // groups of 8 and written with decimal spacing. For example, offset 19 is
                    // group 2, position 3, which gives 23. Column 5 is then added as a base.
                    if (helper.operand_table[i, 1] == helper.Cctal)
                    {
                        int groupIndex = deviceNumber / 8;
                        int groupOffset = deviceNumber % 8;
                        deviceNumber = groupIndex * 10 + groupOffset;
                    }
                    deviceNumber += (int)helper.operand_table[i, 5];
                    operandText = GlobalFunctions.GetOperandTypePrefix((EnumOperandTypes)helper.operand_table[i, 0]) + deviceNumber;
                    break;
                }
                // If no table row matched, operandText is still empty when it is formatted. A
                // single-word tag always consumes 2 bytes.
                operandText = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandText);
                addSize += 2;
            }
            return operandText;
        }

        /// <summary>
        /// Rebuilds the program's Modbus code table from its Modbus info table, one byte list per
        /// key. Each list holds a code byte chosen by the key, a zero byte, and then either a zero
        /// word or the word count followed by the words, all little-endian. This method returns
        /// true on every path, including when the code table is null.
        /// </summary>
        public virtual bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            Hashtable modbusInfoCode = program.GetModbusInfoCode();
            if (modbusInfoCode == null)
            {
                return true;
            }
            modbusInfoCode.Clear();
            try
            {
                Hashtable modbusInfo = program.GetModbusInfo();
                // The keys are sorted, and flag i of IsModbusMaserUsed is matched to the i-th key
                // in sorted order, not to the key's value. The flag array therefore needs at least
                // as many entries as there are keys. Keys whose entry is null are skipped.
                ArrayList arrayList = new ArrayList(modbusInfo.Keys);
                arrayList.Sort();
                for (int i = 0; i < arrayList.Count; i++)
                {
                    List<ushort> requestWords = (List<ushort>)modbusInfo[arrayList[i]];
                    if (requestWords == null)
                    {
                        continue;
                    }
                    List<byte> requestCode = new List<byte>();
                    int modbusKey = (int)arrayList[i];
                    if (IsModbusMaserUsed[i])
                    {
                        // Keys 2 to 10 each get their own first byte. Any other key adds none, so
                        // its list starts with the zero byte.
                        switch ((int)arrayList[i])
                        {
                            case 2:
                                requestCode.Add(117);
                                break;
                            case 3:
                                requestCode.Add(136);
                                break;
                            case 4:
                                requestCode.Add(137);
                                break;
                            case 5:
                                requestCode.Add(138);
                                break;
                            case 6:
                                requestCode.Add(139);
                                break;
                            case 7:
                                requestCode.Add(140);
                                break;
                            case 8:
                                requestCode.Add(145);
                                break;
                            case 9:
                                requestCode.Add(146);
                                break;
                            case 10:
                                requestCode.Add(147);
                                break;
                        }
                        requestCode.Add(0);
                        int count = requestWords.Count;
                        // A list of 3 or fewer words is stored with a zero word count.
                        if (count <= 3)
                        {
                            requestCode.Add(0);
                            requestCode.Add(0);
                            if (!modbusInfoCode.ContainsKey(modbusKey))
                            {
                                modbusInfoCode.Add(modbusKey, requestCode);
                            }
                            continue;
                        }
                        // Example: key 3 with 4 words gives 136, 0, 4, 0 and then two bytes per
                        // word, which is 12 bytes in all.
                        ushort value = (ushort)count;
                        requestCode.Add((byte)((uint)value & 0xFFu));
                        requestCode.Add((byte)(((uint)value & 0xFF00u) >> 8));
                        for (int j = 0; j < count; j++)
                        {
                            ushort value2 = requestWords[j];
                            requestCode.Add((byte)((uint)value2 & 0xFFu));
                            requestCode.Add((byte)(((uint)value2 & 0xFF00u) >> 8));
                        }
                        // If a key is already present, its first list is kept. Because the table
                        // was cleared above, only a duplicate key could cause this.
                        if (!modbusInfoCode.ContainsKey(modbusKey))
                        {
                            modbusInfoCode.Add(modbusKey, requestCode);
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a key that is not an int or a flag array that is too
                // short, ends the loop after a warning dialog. Lists added before the exception
                // stay in the table, and the method still returns true.
                System.Windows.Forms.MessageBox.Show("Unable to add Modbus Information in COD file.", "Compilation Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return true;
            }
        }

        /// <summary>
        /// Leaves every row unchanged and returns 0. Both this method and the next one are left for
        /// derived generators to override.
        /// </summary>
        public virtual int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return 0;
        }

        public virtual int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        /// <summary>
        /// Rewrites an instruction row for a bit inside a register. The operator ID selects the
        /// opcode for byte 0 and the sub-code for byte 4, and IDs not listed fall back to 112 and
        /// 17. Bytes 1 and 3 are set to 0. Byte 2 and the row length are left to the caller.
        /// </summary>
        protected int ProcessDRBitAccessInstructionOperand(IMnemonicList mnemonicList, int ithCommand, int OperatorID)
        {
            byte opcode = 0;
            byte subCode = 0;
            switch (OperatorID)
            {
                case 1003:
                    opcode = 115;
                    subCode = 23;
                    break;
                case 1004:
                    opcode = 115;
                    subCode = 24;
                    break;
                case 1007:
                    opcode = 115;
                    subCode = 25;
                    break;
                case 1008:
                    opcode = 115;
                    subCode = 26;
                    break;
                case 1039:
                    opcode = 112;
                    subCode = 18;
                    break;
                case 1040:
                    opcode = 114;
                    subCode = 19;
                    break;
                case 1041:
                    opcode = 114;
                    subCode = 20;
                    break;
                case 1042:
                    opcode = 114;
                    subCode = 21;
                    break;
                case 1043:
                    opcode = 114;
                    subCode = 22;
                    break;
                default:
                    opcode = 112;
                    subCode = 17;
                    break;
            }
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            mnemonic.SetMachineCode(0, opcode);
            mnemonic.SetMachineCode(1, 0);
            mnemonic.SetMachineCode(3, 0);
            mnemonic.SetMachineCode(4, subCode);
            string operand = mnemonic.Operand;
            // The operand must contain a '.', because without one Substring(0, -1) throws. The
            // text before the dot is converted to a monitor number, and the low 16 bits of that
            // number are stored little-endian in bytes 6 and 7. The text after the dot is
            // truncated to a byte and stored in byte 5.
            int dotIndex = operand.IndexOf('.');
            uint monitorNumber = (uint)GlobalFunctions.GetMonitorNumber(operand.Substring(0, dotIndex));
            uint monitorNumber2 = (uint)GlobalFunctions.GetMonitorNumber(operand.Substring(dotIndex + 1));
            mnemonic.SetMachineCode(5, (byte)monitorNumber2);
            mnemonic.SetMachineCode(6, GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(monitorNumber)));
            mnemonic.SetMachineCode(7, GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(monitorNumber)));
            return 0;
        }

        /// <summary>
        /// Encodes one function block operand into a new 6-byte buffer and returns how many of its
        /// bytes the helper filled. Word-bit and block relay operands are encoded with no data type
        /// and the functionBlockOperand flag. pDCBit is encoded as Word. Any other type returns 0
        /// with an all-zero buffer.
        /// </summary>
        public virtual int ProcessFunctionBlockOperand(OperandStruct operand, out byte[] mCode)
        {
            string allocationNumber = operand.AllocationNumber;
            mCode = new byte[6];
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            int result = 0;
            switch (operandType)
            {
                case EnumOperandTypes.pWXBit:
                case EnumOperandTypes.pWYBit:
                case EnumOperandTypes.pWRBit:
                case EnumOperandTypes.pWLBit:
                case EnumOperandTypes.pWMBit:
                case EnumOperandTypes.pWTBit:
                case EnumOperandTypes.pWCBit:
                case EnumOperandTypes.pWCBitAll:
                case EnumOperandTypes.BlockRelay:
                    result = helper.GetOperandObmelioCode(ref mCode, EnumDataTypes.NoDataType, 255, operandType, allocationNumber, functionBlockOperand: true);
                    break;
                case EnumOperandTypes.pDCBit:
                    result = helper.GetOperandObmelioCode(ref mCode, EnumDataTypes.Word, 255, operandType, allocationNumber);
                    break;
            }
            return result;
        }
    }
}
