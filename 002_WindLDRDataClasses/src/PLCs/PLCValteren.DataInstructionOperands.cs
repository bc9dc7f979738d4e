using System;
using System.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MessageHandler;
using WindLDR.Globals.Constants;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.LadderCompiler;
using System.Diagnostics;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : PLC
    {
        #region Instruction Handling

        /// <summary>
        /// To process the instruction having the operand
        ///  - DGRD instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);

            // On the brick model only, the register data is packed into the upper nibble of
            // byte 5, and the lower nibble keeps what is already there. For example, register
            // data "3" gives 3 << 4 = 0x30, so a byte 5 of 0x02 becomes 0x32. Only the low
            // four bits of the value survive: 17 gives 0x110 & 0xF0 = 0x10.
            if (IsFc5aBrick())
            {
                // shift the register data into the upper nibble
                byte bPLCTypeData = mneModel.GetMachineCode(5);
                string sPLCTypeData = mneModel.GetRegisterData(0);
                // An empty register string leaves byte 5 untouched. A non-numeric or
                // overflowing string throws to the caller.
                if (sPLCTypeData.Length > 0)
                {
                    int iPLCTypeInt = Convert.ToInt32(sPLCTypeData);
                    mneModel.SetMachineCode(5, (byte)(((bPLCTypeData)) | (byte)(((iPLCTypeInt)) << 4 & 0xF0)));
                }
            }

            string Operand = mneModel.Operand;

            // The characters from index 3 on must parse as a number from 0 to 255. Anything
            // else throws, which skips the BIN flag and all three allocation steps, and the
            // exception reaches the caller.
            mneModel.SetMachineCode(7, Convert.ToByte(Operand.Substring(3).Trim()));
            // check for Operand BCD or BIN
            if (Operand.Contains("BIN"))                
                mneModel.SetMachineCode(7, (byte)(mneModel.GetMachineCode(7) | 0x08));

            // The three operands follow this instruction as separate mnemonics at offsets 1 to
            // 3.
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            // This is the number of following mnemonics consumed by this instruction. The caller
            // advances past them.
            return 3;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - DISP instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);        
            
            // This is the same nibble packing as in DGRD. Unparsable register text becomes 0, so
            // ORing it leaves byte 5 unchanged instead of throwing.
            if (IsFc5aBrick())
            {
                // shift the register data into the upper nibble
                byte bPLCTypeData = mneModel.GetMachineCode(5);
                string sPLCTypeData = mneModel.GetRegisterData(0);
                int iPLCTypeInt = 0;
                if (!int.TryParse(sPLCTypeData, out iPLCTypeInt)) { iPLCTypeInt = 0; }
                if (sPLCTypeData.Length > 0)
                {
                    mneModel.SetMachineCode(5, (byte)((bPLCTypeData) | (byte)((iPLCTypeInt) << 4 & 0xF0)));
                }
            }

            string Operand = mneModel.Operand;

            // The operand is expected as a three-letter prefix followed by a number from 0 to 255
            // in byte 7. Bits 0x08, 0x10 and 0x20 are then ORed on top of it.
            mneModel.SetMachineCode(7, Convert.ToByte(Operand.Substring(3)));
            // check for BIN
            if ("BIN" == Operand.Substring(0,3))
                mneModel.SetMachineCode(7, (byte)(mneModel.GetMachineCode(7) | 0x08));

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);

            // The mnemonic at offset 3 holds only switch text. Its code size is set to zero so it
            // emits no bytes of its own. Its text must be at least five characters long, because
            // indexes 0 and 4 are read.
            IMnemonic mne1Model2 = mnemonicList.GetMnemonic(commandIndex+3);
            mne1Model2.MachineCodeBytes = 0;
            string symboliOperand2 = mne1Model2.Operand;
            // set bit shift on/off
            if (symboliOperand2[0] == 'H')
                mneModel.SetMachineCode(7, (byte)(mneModel.GetMachineCode(7) | 0x20));
            // Set decimal Point sw on/off
            if (symboliOperand2[4] == 'H')
                mneModel.SetMachineCode(7, (byte)(mneModel.GetMachineCode(7) | 0x10));

            return 3;
        }

        /// <summary>
        /// Process the instruction having the operand
        /// - SFTL & SFTR instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        private int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // the first opening contains the operand constant 2
            // 2-constant value for operand
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            // The constant at offset 2 is folded into byte 7 of the instruction, and its own
            // mnemonic emits nothing. Only the low byte is kept, so 300 becomes 0x2C. Text outside
            // 0 to 65535 throws.
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex + 2);
            mneModel.MachineCodeBytes = 0;
            string symboliOperand = mneModel.Operand;
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, LOWBYTE(Convert.ToUInt16(symboliOperand)));
            return 2;
        }

        /// <summary>
        /// To process the SFTL type instruction operands for FC5a
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessFc5aTypeSFTLInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            // Operands 2 to 4 are processed with base type 0x00 instead of the default.
            ProcessAllocationNumber(mnemonicList, commandIndex, 2, 0x00);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3, 0x00);
            ProcessAllocationNumber(mnemonicList, commandIndex, 4, 0x00);

            return 4;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Compare - CMP>=, CMP> ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 3;
            /// is the flag to know if repeat characters are available
            bool RepeatCharFlag = false;
            /// current instruction in the code
            IMnemonic mneCmpModel = mnemonicList.GetMnemonic(commandIndex);
            /// check whether an instruction comparison control flag is available for CMP and APP respectively 
            if ((IsFc5a()) && (mneCmpModel.Operand.Contains(this.resourceManager.GetMLString("IDS_OR"))))
                mneCmpModel.SetMachineCode(7, Convert.ToByte((mneCmpModel.GetMachineCode(7) & (0xF7) | (0x08))));

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);

            // Each operand with repeat character 'R' sets its own bit in byte 7: 0x01 for operand
            // 1, 0x02 for operand 2 and 0x04 for operand 3.
            if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar == 'R')
            {
                mneCmpModel.SetMachineCode(7, Convert.ToByte((mneCmpModel.GetMachineCode(7) & (0xFE) | (0x1))));
                RepeatCharFlag = true;
            }

            ProcessAllocationNumber(mnemonicList, commandIndex, 2);

            if (mnemonicList.GetMnemonic(commandIndex + 2).RepeatChar == 'R')
            {
                mneCmpModel.SetMachineCode(7, Convert.ToByte((mneCmpModel.GetMachineCode(7) & (0xFD) | (0x2))));
                RepeatCharFlag = true;
            }

            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            if (mnemonicList.GetMnemonic(commandIndex + 3).RepeatChar == 'R')
            {
                mneCmpModel.SetMachineCode(7, Convert.ToByte((mneCmpModel.GetMachineCode(7) & (0xFB) | (0x4))));
                RepeatCharFlag = true;
            }
            //Symbol Base Types
            mneCmpModel.SetMachineCode(0x06, 0x1);
            //Repeat char processing
            if (RepeatCharFlag == true)
            {
                // The repeat count sits in the mnemonic right after the operands and emits no
                // bytes itself.
                mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 0;
                string symboliOperand3 = mnemonicList.GetMnemonic(commandIndex + 4).Operand;
                // An empty repeat count keeps byte 6 at 0x01, but that mnemonic is still counted
                // as consumed.
                if (symboliOperand3 != String.Empty)
                    mneCmpModel.SetMachineCode(0x06, Convert.ToByte(LOWBYTE(Convert.ToUInt16(symboliOperand3)) | (0x80)));
                
                iMnemCnt = iMnemCnt + 1;
            }
            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (IMOV instruction ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // The count stays at 4 even when an optional operand is absent, because its mnemonic
            // slot is still occupied.
            int iMnemCnt = 4;
            bool RepeatCharFlag = false;
            // The data type starts at 0x0D and grows by 4 for each optional operand present: 0x0D
            // with neither, 0x11 with one and 0x15 with both. It is written to byte 3 only at the
            // end.
            byte DataType = 0x0D;
            IMnemonic mneInstModel = mnemonicList.GetMnemonic(commandIndex);

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);

            if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar == 'R')
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xFE) | (0x1))));
                RepeatCharFlag = true;
            }

            // The optional operands at offsets 2 and 4 are silenced first. They are re-encoded
            // only when their operand type is specified, which also sets bit 0x08 or 0x10 of byte
            // 7.
            mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes = 0;

            // The optional operand type is checked before any of its bytes are encoded.
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 2).Operand) != EnumOperandTypes.NotSpecified)
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xF7) | (0x08))));
                ProcessAllocationNumber(mnemonicList, commandIndex, 2);
                DataType += 0x4;
            }

            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            if (mnemonicList.GetMnemonic(commandIndex + 3).RepeatChar == 'R')
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xFB) | (0x4))));
                RepeatCharFlag = true;
            }

            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 0;

            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 4).Operand) != EnumOperandTypes.NotSpecified)
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xEF) | (0x10))));
                ProcessAllocationNumber(mnemonicList, commandIndex, 4);
                DataType += 0x4;
            }

            mneInstModel.SetMachineCode(0x06, 0x1);

            if (RepeatCharFlag == true)
            {
                mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0;
                string symboliOperand3 = mnemonicList.GetMnemonic(commandIndex + 5).Operand;
                // ushort.Parse throws on an empty or non-numeric repeat count, unlike CMP, which
                // skips an empty count.
                mneInstModel.SetMachineCode(0x06, Convert.ToByte(LOWBYTE(ushort.Parse(symboliOperand3)) | (0x80)));
                iMnemCnt = iMnemCnt + 1;
            }

            mneInstModel.SetMachineCode(3, DataType);

            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Move - MOV ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 2;
            /// is the flag to know if repeat characters are available
            bool RepeatCharFlag = false;
            /// current instruction in the code
            IMnemonic mneInstModel = mnemonicList.GetMnemonic(commandIndex);

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);

            // Operand 1 repeating sets bit 0x01 and operand 2 repeating sets bit 0x04, the same
            // bit positions IMOV uses for its first and third operands.
            if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar == 'R')
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xFE) | (0x1))));
                RepeatCharFlag = true;
            }

            ProcessAllocationNumber(mnemonicList, commandIndex, 2);

            if (mnemonicList.GetMnemonic(commandIndex + 2).RepeatChar == 'R')
            {
                mneInstModel.SetMachineCode(0x07, Convert.ToByte((mneInstModel.GetMachineCode(0x07) & (0xFB) | (0x4))));
                RepeatCharFlag = true;
            }
            //Symbol Base Types
            mneInstModel.SetMachineCode(0x06, 0x1);
            //Repeat char processing
            if (RepeatCharFlag == true)
            {
                // The repeat count follows the two operands at offset 3 and is folded into byte 6
                // as count | 0x80.
                mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
                string symboliOperand2 = mnemonicList.GetMnemonic(commandIndex + 3).Operand;
                mneInstModel.SetMachineCode(0x06, Convert.ToByte(LOWBYTE(Convert.ToUInt16(symboliOperand2.ToString())) | (0x80)));

                iMnemCnt = iMnemCnt + 1;
            }
            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Sum type instructions)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessSumTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// current instruction in the code
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);

            string symboliOperand = mneModel.Operand;

            // The operand must be at least three characters long, because Substring(0,3) throws
            // otherwise. Only a leading XOR sets bit 0x01 of byte 7.
            if ("XOR" == symboliOperand.Substring(0,3))
                mneModel.SetMachineCode(0x7, (byte)(mneModel.GetMachineCode(7) | 0x01));
        
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            // Operand 2 is encoded with base type 0, and the other two with the default.
            ProcessAllocationNumber(mnemonicList, commandIndex, 2, 0);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            return 3;

        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Compare equal - CC==, CC<> ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 1;
            /// current instruction in the code
            IMnemonic mneCCModel = mnemonicList.GetMnemonic(commandIndex);
            // store the opcode as 07h in the first mnem
            mneCCModel.MachineCodeBytes = 07;
            /// store variable name from the mnemonic mneCCModel
            string operand = mneCCModel.Operand;
            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 0;
            string operand1 = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
            /// decimal value of the variable operand bit group 
            int monitorNumber = GlobalFunctions.GetAllocationNumberValue(operand);
            ///LOWBYTE constant used to extract the flag value as mentioned for the instruction
            mneCCModel.SetMachineCode(4, LOWBYTE((ushort)monitorNumber));
            ///  to specify the type of mnemonic
            byte mnemonicType = 0x19;
            /// if mnemonic is greater than or equal '>=' is as shown
            if (mneCCModel.MnemonicCommand.Equals("CC>="))
                ///  to specify the type of mnemonic
                mnemonicType += 0x2;
            /// determine whether the second operand is 16 bit(constant) or 32 bit (address)
            EnumOperandTypes symbolType = GlobalFunctions.GetOperandType(operand1);
            // For an operand type other than constant or address, monitorNumber keeps the first
            // operand's allocation number. Bytes 1 and 2 then repeat that value.
            switch (symbolType)
            {                
                    //if the second operand is constant
                case EnumOperandTypes.Constant:
                    ///get data value
                    monitorNumber = (Int16)GetMonitorNumber(operand1);
                    break;
                case EnumOperandTypes.Address:
                    ///extract data address
                    monitorNumber = (Int16)GetMonitorNumber(operand1);
                    ///in case of address operand
                    mnemonicType += 0x1;
                    break;
            }
            /// LOWBYTE constant used to extract the data value as mentioned for the instruction
            mneCCModel.SetMachineCode(1, LOWBYTE((ushort)monitorNumber));
            /// HIBYTE constant used to extract the data value as mentioned for the instruction
            mneCCModel.SetMachineCode(2, HIBYTE((ushort)monitorNumber));
            ///  set address type for double operand and to specify the type of mnemonic accordingly
            mneCCModel.SetMachineCode(6, mnemonicType);

            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Compare equal - DC==, DC<> ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 1;
            /// current instruction in the code
            IMnemonic mneDCModel = mnemonicList.GetMnemonic(commandIndex);
            // store the opcode as 08h in the first mnem
            mneDCModel.MachineCodeBytes = 08;
            /// store variable name from the mnemonic mneDCModel
            string operand = mneDCModel.Operand;
            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 0;
            string operand1 = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
            /// decimal value of the variable operand bit group 
            int monitorNumber = GlobalFunctions.GetAllocationNumberValue(operand);
            ///LOWBYTE constant used to extract the flag value as mentioned for the instruction
            mneDCModel.SetMachineCode(4, LOWBYTE((ushort)monitorNumber));
            ///HIBYTE constant used to extract the flag value as mentioned for the instruction
            mneDCModel.SetMachineCode(5, HIBYTE((ushort)monitorNumber));
            ///  to specify the type of mnemonic
            byte mnemonicType = 0x1D;
            /// if mnemonic is greater than or equal '>=' is as shown
            if (mneDCModel.MnemonicCommand.Equals("DC>="))
                ///to specify the type of mnemonic
                mnemonicType += 0x2;
            /// determine whether the second operand is 16 bit(constant) or 32 bit (address)
            EnumOperandTypes symbolType = GlobalFunctions.GetOperandType(operand1);
            // An operand type that is neither constant nor address leaves the first operand's
            // allocation number in bytes 1 and 2, as in CC.
            switch (symbolType)
            {
                ///if the second operand is constant
                case EnumOperandTypes.Constant:
                    ///get data value
                    monitorNumber = (Int16)GetMonitorNumber(operand1);
                    break;
                case EnumOperandTypes.Address:
                    ///extract data address
                    monitorNumber = (Int16)GetMonitorNumber(operand1);
                    ///in case of address operand
                    mnemonicType += 0x1;
                    break;
            }
            /// LOWBYTE constant used to extract the data value as mentioned for the instruction
            mneDCModel.SetMachineCode(1, LOWBYTE((ushort)monitorNumber));
            ///HIBYTE constant used to extract the data value as mentioned for the instruction
            mneDCModel.SetMachineCode(2, HIBYTE((ushort)monitorNumber));
            ///  set address type for double operand and to specify the type of mnemonic accordingly
            mneDCModel.SetMachineCode(7, mnemonicType);

            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a 
        ///  (Special Function - SFRD/SFWR)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessSFRTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 1;
            /// current instruction in the code
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);
            // store the opcode as 06h in the first mnem
            mneModel.MachineCodeBytes = 06;
            /// store variable name from the mnemonic mneModel
            string operand = mneModel.Operand;

            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 0;
            string operand1 = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
            /// decimal value of the variable operand bit group 
            int monitorNumber = (Int16)GetMonitorNumber(operand1);
            ///LOWBYTE constant used to extract the flag value as mentioned for the instruction
            mneModel.SetMachineCode(1, LOWBYTE((ushort)monitorNumber));
            /// decimal value of the variable operand bit group 
            monitorNumber = (Int16)GetMonitorNumber(operand);
            ///LOWBYTE constant used to extract the data value as mentioned for the instruction
            mneModel.SetMachineCode(3, LOWBYTE((ushort)monitorNumber));

            return iMnemCnt;
        }

        /// <summary>
        /// Process the instruction having the operand
        /// - SOT instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        private int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);

            // Non-brick models take the number from register data, and empty register data leaves
            // bytes 1 and 2 as they are. Brick models number SOT instructions sequentially, so the
            // result depends on the order in which the instructions are processed.
            if (!IsFc5aBrick())
            {
                // operand for SOT
                string symboliOperand = mneModel.GetRegisterData(0);
            
                if(symboliOperand.Length != 0)
                {
                    mneModel.SetMachineCode(1, LOWBYTE(Convert.ToUInt16(symboliOperand)));
                    mneModel.SetMachineCode(2, HIBYTE(Convert.ToUInt16(symboliOperand)));
                }
            }
            else
            {
                mneModel.SetMachineCode(1, LOWBYTE((ushort)nextSotNumber));
                mneModel.SetMachineCode(2, HIBYTE((ushort)nextSotNumber));
                // The counter is shared across calls and grows by one for each SOT encoded on a
                // brick model.
                nextSotNumber++;
            }

            mneModel.MachineCodeBytes = 0x5;
            // A return value of 0 means no following mnemonics are consumed.
            return 0;
        }

        /// <summary>
        /// Process the instruction having the operand
        /// - MCS,MCR ,JMP,JEND instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        private int ProcessMCSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            byte machineCodeByte3 = 0x0;
            // The placeholder operand only feeds the allocation lookup. For these commands the
            // address comes from the MCS/JMP table, which is indexed by command and model.
            string symboliOperand = "X0000";
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);
            // Convert.ToInt16 throws for table values above 0x7FFF.
            int monitorNumber = Convert.ToInt16(this.GetSubRoutine(ref machineCodeByte3, mneModel.MnemonicCommand, symboliOperand));
            mneModel.SetMachineCode(1, Convert.ToByte(LOWWORD(LOWBYTE((ushort)monitorNumber))));
            mneModel.SetMachineCode(2, Convert.ToByte(LOWWORD(HIBYTE((ushort)monitorNumber))));
            mneModel.SetMachineCode(3, Convert.ToByte(HIWORD(LOWBYTE((ushort)monitorNumber))));

            mneModel.MachineCodeBytes = 4;
            return 0;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - OUT, OUTN, SET, RST instructions
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessOUTTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int operatorID)
        {
            IMnemonic mneModel = mnemonicList.GetMnemonic(commandIndex);
            string symboliOperand = mneModel.Operand;

            // Dotted register bit operands use their own eight-byte layout and bypass the
            // subroutine table.
            if (GlobalFunctions.GetOperandType(symboliOperand) == EnumOperandTypes.DRBitAccess)
            {
                return ProcessDRBitAccessInstructionOperand(mnemonicList, commandIndex, operatorID);
            }

            byte machineCodeByte3 = 0x0;
            int monitorNumber = Convert.ToInt16(this.GetSubRoutine(ref machineCodeByte3, mneModel.MnemonicCommand, symboliOperand));
            // Byte 1 carries the bit number worked out by GetSubRoutine. Bytes 3 and 4 carry the
            // low and high bytes of the address.
            mneModel.SetMachineCode(1, machineCodeByte3);
            mneModel.SetMachineCode(3, Convert.ToByte(LOWWORD(LOWBYTE((ushort)monitorNumber))));
            mneModel.SetMachineCode(4, Convert.ToByte(LOWWORD(HIBYTE((ushort)monitorNumber))));
            mneModel.SetMachineCode(5, Convert.ToByte(HIWORD(LOWBYTE((ushort)monitorNumber))));

            mneModel.MachineCodeBytes = 6;
            return 0;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - LOD, LODN, AND, ANDN, OR, ORN, OTLD, OTLDN, STLD,STLDN,RSTLD,RSTLDN, OUT, OUTN, SET, RST instructions
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessDRBitAccessInstructionOperand(IMnemonicList mnemonicList, int ithCommand, int OperatorID)
        {
            byte SP, CC;
            // The operator ID selects the sub-opcode and the condition code. Unknown IDs fall back
            // to LOD, so they are encoded as a plain load and are not rejected.
            switch (OperatorID)
            {
                case 1003:
                    {
                        SP = SP_DRBIT_OUT;
                        CC = CC_OUT;
                    }
                    break;
                case 1004:
                    {
                        SP = SP_DRBIT_OUT;
                        CC = CC_OUTN;
                    }
                    break;
                case 1007:
                    {
                        SP = SP_DRBIT_OUT;
                        CC = CC_SET;
                    }
                    break;
                case 1008:
                    {
                        SP = SP_DRBIT_OUT;
                        CC = CC_RST;
                    }
                    break;
                case 1038:
                    {
                        SP = SP_DRBIT_LOD;
                        CC = CC_LOD;
                    }
                    break;
                case 1039:
                    {
                        SP = SP_DRBIT_LOD;
                        CC = CC_LODN;
                    }
                    break;
                case 1040:
                    {
                        SP = SP_DRBIT_AND;
                        CC = CC_AND;
                    }
                    break;
                case 1041:
                    {
                        SP = SP_DRBIT_AND;
                        CC = CC_ANDN;
                    }
                    break;
                case 1042:
                    {
                        SP = SP_DRBIT_AND;
                        CC = CC_OR;
                    }
                    break;
                case 1043:
                    {
                        SP = SP_DRBIT_AND;
                        CC = CC_ORN;
                    }
                    break;
                default:
                    {
                        SP = SP_DRBIT_LOD;
                        CC = CC_LOD;
                    }
                    break;

            }

            IMnemonic mneModel = mnemonicList.GetMnemonic(ithCommand);
            // These five header bytes are fixed apart from SP and CC, which come from the switch
            // above.
            mneModel.SetMachineCode(0, 0xEF);
            mneModel.SetMachineCode(1, SP);
            mneModel.SetMachineCode(2, 0xFE);
            mneModel.SetMachineCode(3, 5);
            mneModel.SetMachineCode(4, CC);

            string symboliOperand = mneModel.Operand;
            // The operand must contain a dot. The text before the dot gives the word number, and
            // the text after it gives the bit number. Without a dot, IndexOf returns -1 and
            // Substring(0, -1) throws.
            int dotIndex = symboliOperand.IndexOf('.');
            uint hiWord = (uint)GetMonitorNumber(symboliOperand.Substring(0, dotIndex));
            uint bitNo = (uint)GetMonitorNumber(symboliOperand.Substring(dotIndex + 1));

            // Only the low byte of the bit number is kept. The word number is stored little-endian
            // in bytes 6 and 7, and anything above 16 bits is dropped.
            mneModel.SetMachineCode(5, (byte)bitNo);
            mneModel.SetMachineCode(6, LOWBYTE(LOWWORD(hiWord)));
            mneModel.SetMachineCode(7, HIBYTE(LOWWORD(hiWord)));

            mneModel.MachineCodeBytes = 8;

            return 0;
        }


        /// <summary>
        /// Get the allocation Number based on the symboli Operand
        /// </summary>
        /// <param name="symboliOperand"></param>
        /// <returns></returns>
        private ushort GetSubRoutine(ref byte cBitNo, string strCommand, string symboliOperand)
        {
            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(symboliOperand);
            ushort doubleWord = 0;

            ushort[,] SubRoutine;
            
            // Output commands search a per-model range table. All other commands read a fixed
            // table indexed by command and model.
            if (strCommand == "OUT" || strCommand == "OUTN" || strCommand == "SET" || strCommand == "RST")
            {

                SubRoutine = new ushort[1, 1];
                int index = 0;

                switch (m_PLCType)
                {
                    case EnumPLCTypes.FC5A10:
                        {
                            SubRoutine = SubRoutineAddress10;

                        }
                        break;
                    case EnumPLCTypes.FC5A16:
                    case EnumPLCTypes.FC5A20:
                    case EnumPLCTypes.FC5A30:
                    case EnumPLCTypes.FC5A32:
                    case EnumPLCTypes.FC5A40:
                        {
                            SubRoutine = SubRoutineAddress40;

                        }; break;
                    case EnumPLCTypes.FC5A_D1616MRJ1:
                    default:
                        {
                            SubRoutine = SubRoutineAddressFc5aBrick;

                        }; break;
                }

                // Rows are scanned until a row whose operand-type column is 0xFF. The first row
                // matching both the type and the inclusive From..To range wins.
                while (SubRoutine[index, OperandType] != 0xFF)
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(symboliOperand);
                    if /* for MX. MY and MR */ (SubRoutine[index, OperandType] == (int)operandType && SubRoutine[index, this.From] <= allocationNumber && allocationNumber <= SubRoutine[index, this.To])
                    {
                        // Monitor bits use the plain offset from the range start as the bit
                        // number. Other types pass the offset through TalviniaOctalToInteger. Both
                        // results are reduced modulo 256.
                        if (operandType == EnumOperandTypes.MonitorBit)
                            cBitNo = (byte)((allocationNumber - SubRoutine[index, this.From]) % 256);
                        else
                            cBitNo = (byte)(WindLDR.Globals.Functions.GlobalFunctions.TalviniaOctalToInteger((uint)(allocationNumber - SubRoutine[index, this.From])) % 256);
                        
                        switch (strCommand)
                        {
                            case "OUT":
                                doubleWord = SubRoutine[index, this.DirectAdrOut];
                                return doubleWord;
                            case "OUTN":
                                doubleWord = SubRoutine[index, this.DirectAdrOutn];
                                return doubleWord;
                            case "SET":
                                doubleWord = SubRoutine[index, this.DirectAdrSet];
                                return doubleWord;
                            case "RST":
                                doubleWord = SubRoutine[index, this.DirectAdrRst];
                                return doubleWord;
                            default:
                                return doubleWord;
                        }

                        
                    }

                    // When no row matches, the method returns 0 and cBitNo keeps the value the
                    // caller passed in.
                    ++index;
                }
            }
            else 
            {
                // Model column 0 is FC5A10, column 1 is the FC5A16 to FC5A40 group, and column 2
                // is the brick model or any unknown model.
                int BaseTypeIndex = 0;

                switch (m_PLCType)
                {
                    case EnumPLCTypes.FC5A10:
                        {
                            BaseTypeIndex = 0;
                        }; break;
                    case EnumPLCTypes.FC5A16:
                    case EnumPLCTypes.FC5A20:
                    case EnumPLCTypes.FC5A30:
                    case EnumPLCTypes.FC5A32:
                    case EnumPLCTypes.FC5A40:
                        {
                            BaseTypeIndex = 1;
                        }; break;
                    case EnumPLCTypes.FC5A_D1616MRJ1:
                    default:
                        {
                            BaseTypeIndex = 2;
                        }; break;
                }
                int TypeIndex = 0;
                // An unrecognized command keeps TypeIndex 0 and therefore reads the MCS row.
                switch (strCommand)
                {
                    case "MCS": TypeIndex = 0; break;
                    case "MCR": TypeIndex = 1; break;
                    case "JMP": TypeIndex = 2; break;
                    case "JEND": TypeIndex = 3; break;
                } 
   
                doubleWord = Convert.ToUInt16(wSubRoutineAddressMcsJmp[TypeIndex, BaseTypeIndex]);
            }
               
            return doubleWord;
        }

        /// <summary>
        /// To get the chunk code for the given operand
        /// </summary>
        /// <param name="symboliOperand"></param>
        /// <returns></returns>
        public override byte GetOperandTypeChunkCode(string a_sOperand)
        {
            // Types not listed here return 0xFF. The field device output code is shared with the
            // brick firmware version constant, not a literal.
            switch (GlobalFunctions.GetOperandType(a_sOperand))
            {
                case EnumOperandTypes.NetworkInputVariable:
                    return 0;
                case EnumOperandTypes.NetworkOutputVariable:
                    return 1;
                case EnumOperandTypes.NetworkRelayVariable:
                    return 2;
                case EnumOperandTypes.MonitorBit:
                    return 3;
                case EnumOperandTypes.FieldDeviceInputVariable:
                    return 5;                
                case EnumOperandTypes.WordAccess:
                    return 0x08;
                case EnumOperandTypes.DottedAccess:
                    return 0x09;
                case EnumOperandTypes.Address:
                    return 0x0A;
                case EnumOperandTypes.FieldDeviceOutputVariable:
                    return FC5A_BRICK_SUPPORTED_FW_VER_CODE;
                case EnumOperandTypes.Constant:
                    return 14;
                default:
                    return (byte)0xFF;
            }
        }


        /// <summary>
        /// To process the instruction having the operand
        ///  - BCD instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);

            return 2;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - 9DSET instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            
            // The count starts at 6 and adds the code size of every continuation mnemonic, meaning
            // each following mnemonic with an empty command.
            int iMnemCnt = 6;
            IMnemonic mneModel100 = mnemonicList.GetMnemonic(ithCommand);
            byte bSymbolBaseTypes = (byte)(mneModel100.GetMachineCode(0x6) & (0x70));

            int i = 0x01;
            for (; ((ithCommand + i) < mnemonicList.GetMnemonicCount()) && (mnemonicList.GetMnemonic(ithCommand + i).MnemonicCommand.Length == 0x00); i++)
            {
                ProcessAllocationNumber(mnemonicList, ithCommand, i, bSymbolBaseTypes);
                iMnemCnt += mnemonicList.GetMnemonic(ithCommand + i).MachineCodeBytes;
            }

            int TotalPU;
            // After the loop, i is one past the last continuation mnemonic. j points at that last
            // one, and its bytes are appended to this instruction from byte 9 onward.
            int j = --i;
            TotalPU = mnemonicList.GetMnemonic(ithCommand + j).MachineCodeBytes;
            for (int k = 0x00; k < TotalPU; k++)
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(9 + k, mnemonicList.GetMnemonic(ithCommand + j).GetMachineCode(k));

            mneModel100.MachineCodeBytes = (byte)(mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes + TotalPU);
            // The last continuation's bytes are now emitted through this instruction, so its own
            // size is zeroed. iMnemCnt was summed before this point and still includes them.
            mnemonicList.GetMnemonic(ithCommand + j).MachineCodeBytes = 0;

            // Byte 8 holds the continuation count minus one. For example, four continuations store
            // 3.
            mneModel100.SetMachineCode(8, (byte)(--i));

            //Check for 64 data instructions.
            mneModel100.SetMachineCode(3, (byte)(iMnemCnt & 0xFF));
            mneModel100.SetMachineCode(4, (byte)(iMnemCnt >> 0x08));
            
            // The caller skips j following mnemonics, which is exactly the number of
            // continuations.
            return j;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - ASC instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            byte bSymbolBaseTypes = (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(0x5) & (0xF0));

            IMnemonic instructionModel = mnemonicList.GetMnemonic(commandIndex);
            InstructionInfo instructionInfo = GetInstructionInfo(instructionModel);

            string symboliOperand2 = mnemonicList.GetMnemonic(commandIndex + 1).Operand;

            // For operator 1098 with a constant first operand, base type 0 is forced on that
            // operand. Otherwise the upper nibble of byte 5 is not applied.
            if ((instructionInfo.OperatorID == 1098) && (EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(symboliOperand2)))
            {
                bSymbolBaseTypes = 0x00;
                ProcessAllocationNumber(mnemonicList, commandIndex, 1, bSymbolBaseTypes);
            }
            else
            {
                ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            }
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            return 3;

        }

        /// <summary>
        /// To do processing of instruction
        ///  - AND/AND=
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        private int ProcessANDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            IMnemonic currMne = mnemonicList.GetMnemonic(ithCommand);

            string symboliOperand2 = currMne.Operand;
            if (GlobalFunctions.GetOperandType(symboliOperand2) == EnumOperandTypes.DRBitAccess)
            {
                return ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
            }

            // Non-dotted operands store their operand information little-endian in bytes 2 and 3
            // of a four-byte instruction.
            ushort flgval = GetOperandInformation(symboliOperand2);
            currMne.SetMachineCode(2, LOWBYTE(flgval));
            currMne.SetMachineCode(3, HIBYTE(flgval));
            currMne.MachineCodeBytes = 4;
            return 0;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (IBMV instruction ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessIBMVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            ProcessAllocationNumber(mnemonicList, ithCommand, 1);

            ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            ProcessAllocationNumber(mnemonicList, ithCommand, 3);
            ProcessAllocationNumber(mnemonicList, ithCommand, 4);

            return 4;
        }

        /// <summary>
        /// To process the instruction having the operand for FC5a (Type Conversion - CVDT instruction ...)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            /// value used to find the number of mnemonic items that the instruction will occupy
            int iMnemCnt = 2;
            /// is the flag to know if repeat characters are available
            bool RepeatCharFlag = false;
            /// current instruction in the code
            IMnemonic mneInstModel = mnemonicList.GetMnemonic(ithCommand);
            /// store variable name from the mnemonic mneInstModel
            string operand = mneInstModel.Operand;

            // Character 0 of the operand selects the source type and character 3 selects the
            // destination type, so the operand must be at least four characters long. Any other
            // letter means Word.
            switch (operand[0])
            {
                case 'I':
                    mneInstModel.SetMachineCode(0x05, this.Integer);
                    break;
                case 'L':
                    mneInstModel.SetMachineCode(0x05, this.Long);
                    break;
                case 'D':
                    mneInstModel.SetMachineCode(0x05, this.Double);
                    break;
                case 'F':
                    mneInstModel.SetMachineCode(0x05, this.Float);
                    break;
                default:
                    mneInstModel.SetMachineCode(0x05, this.Word);
                    break;
            }

            switch (operand[3])
            {
                case 'I':
                    mneInstModel.SetMachineCode(0x07, this.Integer);
                    break;
                case 'L':
                    mneInstModel.SetMachineCode(0x07, this.Long);
                    break;
                case 'D':
                    mneInstModel.SetMachineCode(0x07, this.Double);
                    break;
                case 'F':
                    mneInstModel.SetMachineCode(0x07, this.Float);
                    break;
                default:
                    mneInstModel.SetMachineCode(0x07, this.Word);
                    break;
            }

            // The upper nibble of each type byte is passed as the data type of the matching
            // operand.
            byte DT1 = (byte)(mneInstModel.GetMachineCode(0x05) & (0xF0));

            ProcessAllocationNumber(mnemonicList, ithCommand, 1, DT1);

            // Here any repeat character other than '-' counts as repeat, whereas the other
            // instructions test only for 'R'.
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                mneInstModel.SetMachineCode(0x07, (byte)(mneInstModel.GetMachineCode(0x07) & 0xFE | 0x1));
                RepeatCharFlag = true;
            }

            // Setting bit 0x01 above does not change the upper nibble that is read here.
            byte DT2 = (byte)(mneInstModel.GetMachineCode(0x07) & (0xF0));

            ProcessAllocationNumber(mnemonicList, ithCommand, 2, DT2);

            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                mneInstModel.SetMachineCode(0x07, (byte)(mneInstModel.GetMachineCode(0x07) & 0xFB | 0x4));
                RepeatCharFlag = true;
            }

            mneInstModel.SetMachineCode(0x06, 0x1);
            //Repeat char processing
            if (RepeatCharFlag == true)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string symboliOperand3 = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                // The repeat count is ORed with 0x80. For example, 5 gives 0x85, and a count above
                // 255 throws in Convert.ToByte.
                mneInstModel.SetMachineCode(0x06, Convert.ToByte(Convert.ToInt32(symboliOperand3) | (0x80)));

                iMnemCnt = iMnemCnt + 1;
            }

            return iMnemCnt;
        }

        /// <summary>
        /// To process the instruction having the operand
        ///  - LOD instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            IMnemonic currMne = mnemonicList.GetMnemonic(commandIndex);

            string symboliOperand2 = currMne.Operand;
            // Dotted register bit operands switch to the eight-byte layout. Otherwise the operand
            // information goes little-endian into bytes 4 and 5 of a six-byte instruction.
            if (GlobalFunctions.GetOperandType(symboliOperand2) == EnumOperandTypes.DRBitAccess)
            {
                return ProcessDRBitAccessInstructionOperand(mnemonicList, commandIndex, OperatorID);
            }

            ushort machineCode4_5 = GetOperandInformation(symboliOperand2);            
            currMne.SetMachineCode(4, LOWBYTE(machineCode4_5));
            currMne.SetMachineCode(5, HIBYTE(machineCode4_5));
            currMne.MachineCodeBytes = 6;
            return 0;

        }
        #endregion
    }


}
